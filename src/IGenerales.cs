/*
 * Declares the WCF contract of the general service that Generales implements. Members marked
 * OperationContract become operations that clients can call. Their names, parameters and return
 * types fix the message shapes that clients see, so a change here alters the contract that clients
 * depend on.
 */
using SYDENOR.Cotizador.Comunes;
using System.Collections.Generic;
using System.ServiceModel;

namespace SYDENOR.Cotizador.Services
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the interface name "IGenerales" in both code and config file together.
    [ServiceContract]
    public interface IGenerales
    {
        /// <summary>
        /// Stays part of the contract even though its implementation is empty. Removing it changes
        /// the operations that clients see.
        /// </summary>
        [OperationContract]
        void DoWork();

        #region ObtenerListaCatalogo
        /// <summary>
        /// The C# default values on param1 and param2 are not carried into WCF service metadata.
        /// Clients that use a generated proxy therefore pass all three arguments, and only direct
        /// in-process callers get the defaults.
        /// </summary>
        [OperationContract]
        List<Catalogo> ObtenerListaCatalogo(string opcion, int? param1 = null, string param2 = null);
        #endregion ObtenerListaCatalogo

        #region ObtenerDatosCotizaciones (para listado de cotizaciones)
        [OperationContract]
        string ObtenerDatosCotizaciones(int cod_ramo);
        #endregion ObtenerDatosCotizaciones (para listado de cotizaciones)

        #region ObtenerParametrosGenerales (de General)
        string ObtenerParametrosGenerales(int cod_ramo, int id_parametro);
        #endregion ObtenerParametrosGenerales (de General)

        #region ObtenerDatosPlantillaCorreo (para los emails)
        [OperationContract]
        string ObtenerDatosPlantillaCorreo(string cod_plantilla);
        #endregion ObtenerDatosPlantillaCorreo (para los emails)

        #region Envio de correos EnviarCorreo
        [OperationContract]
        int EnviarCorreo(Email parametros);
        #endregion Envio de correos EnviarCorreo

        #region ExistsValidEmail
        [OperationContract]
        bool ExistsValidEmail(string email);
        #endregion ExistsValidEmail

        #region InsertValidEmail
        [OperationContract]
        int InsertValidEmail(string email);
        #endregion InsertValidEmail

        #region Error
        [OperationContract]
        int InsertError(int id_cotizacion, string error);
        #endregion Error

        #region ObtenerDatosCotizacion
        [OperationContract]
        string ObtenerDatosCotizacion(ReportParameter parametros);
        #endregion ObtenerDatosCotizacion

        #region Utilidades
        [OperationContract]
        string Encriptar(string texto);

        [OperationContract]
        string Desencriptar(string textoEncriptado);
        #endregion Utilidades
    }
}
