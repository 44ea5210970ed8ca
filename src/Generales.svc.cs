/*
 * Exposes general service operations (catalog lists, quote listings, general parameters, mail
 * templates and sending, a valid-email registry, error logging, quote data and text encryption) by
 * handing each call to a GeneralesLogica method. Every operation creates a new GeneralesLogica,
 * passes its arguments through unchanged and returns that method's result as is. The class
 * therefore holds no state between calls, and calls need no particular order. Any validation, data
 * access or exception comes from the logic layer, not from this class.
 */
using SYDENOR.Cotizador.Comunes;
using SYDENOR.Cotizador.Logica;
using System.Collections.Generic;
using System.ServiceModel;

namespace SYDENOR.Cotizador.Services
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the class name "Generales" in code, svc and config file together.
    // NOTE: In order to launch WCF Test Client for testing this service, please select Generales.svc or Generales.svc.cs at the Solution Explorer and start debugging.
    public class Generales : IGenerales
    {
        /// <summary>
        /// Does nothing and returns at once. It makes no call into the logic layer.
        /// </summary>
        public void DoWork()
        {
        }
        #region ObtenerListaCatalogo
        /// <summary>
        /// A null param1 or param2 is passed on as null, so the logic layer decides what an omitted
        /// filter means for the given opcion.
        /// </summary>
        public List<Catalogo> ObtenerListaCatalogo(string opcion, int? param1 = null, string param2 = null)
        {
            return new GeneralesLogica().ObtenerListaCatalogo(opcion, param1, param2);
        }
        #endregion ObtenerListaCatalogo

        #region ObtenerDatosCotizaciones (para listado de cotizaciones)
        public string ObtenerDatosCotizaciones(int cod_ramo)
        {
            return new GeneralesLogica().ObtenerDatosCotizaciones(cod_ramo);
        }
        #endregion ObtenerDatosCotizaciones (para listado de cotizaciones)

        #region ObtenerParametrosGenerales (de General)
        public string ObtenerParametrosGenerales(int cod_ramo, int id_parametro)
        {
            return new GeneralesLogica().ObtenerParametrosGenerales(cod_ramo, id_parametro);
        }
        #endregion ObtenerParametrosGenerales (de General)

        #region ObtenerDatosPlantillaCorreo (para los emails)
        public string ObtenerDatosPlantillaCorreo(string cod_plantilla)
        {
            return new GeneralesLogica().ObtenerDatosPlantillaCorreo(cod_plantilla);
        }
        #endregion ObtenerDatosPlantillaCorreo (para los emails)

        #region Envio de correos EnviarCorreo
        /// <summary>
        /// The int comes straight from GeneralesLogica.EnviarCorreo, and its meaning is set there,
        /// not here.
        /// </summary>
        public int EnviarCorreo(Email parametros)
        {
            return new GeneralesLogica().EnviarCorreo(parametros);
        }
        #endregion Envio de correos EnviarCorreo

        #region ExistsValidEmail
        public bool ExistsValidEmail(string email)
        {
            return new GeneralesLogica().ExistsValidEmail(email);
        }
        #endregion ExistsValidEmail

        #region InsertValidEmail
        /// <summary>
        /// No duplicate check happens at this level. Whether an address that is already stored is
        /// rejected depends only on GeneralesLogica.InsertValidEmail.
        /// </summary>
        public int InsertValidEmail(string email)
        {
            return new GeneralesLogica().InsertValidEmail(email);
        }
        #endregion InsertValidEmail

        #region Error
        public int InsertError(int id_cotizacion, string error)
        {
            return new GeneralesLogica().InsertError(id_cotizacion, error);
        } 
        #endregion Error

        #region ObtenerDatosCotizacion
        public string ObtenerDatosCotizacion(ReportParameter parametros)
        {
            return new GeneralesLogica().ObtenerDatosCotizacion(parametros);
        }
        #endregion ObtenerDatosCotizacion

        #region Utilidades
        /// <summary>
        /// Encriptar and Desencriptar hold no key or state of their own. The whole transformation
        /// happens inside GeneralesLogica.
        /// </summary>
        public string Encriptar(string texto)
        {
            return new GeneralesLogica().Encriptar(texto);
        }

        public string Desencriptar(string textoEncriptado)
        {
            return new GeneralesLogica().Desencriptar(textoEncriptado);
        } 
        #endregion Utilidades
    }
}
