using SYDENOR.Cotizador.Comunes;
using SYDENOR.Cotizador.Logica;
using System.ServiceModel;

namespace SYDENOR.Cotizador.Services
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the class name "CotizadorAutos" in code, svc and config file together.
    // NOTE: In order to launch WCF Test Client for testing this service, please select CotizadorAutos.svc or CotizadorAutos.svc.cs at the Solution Explorer and start debugging.
    public class CotizadorAutos : ICotizadorAutos
    {
        #region ObtenerInfoModelo
        /// <summary>
        /// Each operation builds a fresh logic object, so nothing is kept in this class between
        /// calls.
        /// </summary>
        public string ObtenerInfoModelo(int id_modelo)
        {
            return new CotizadorAutosLogica().ObtenerInfoModelo(id_modelo);
        }
        #endregion ObtenerInfoModelo

        #region ObtenerCoberturasPermitidas
        public string ObtenerCoberturasPermitidas(int id_clase, int id_tipo_veh, int id_tipo_emp)
        {
            return new CotizadorAutosLogica().ObtenerCoberturasPermitidas(id_clase, id_tipo_veh, id_tipo_emp);
        }
        #endregion ObtenerCoberturasPermitidas

        #region GenerarPrimaCotizacion
        public Resultado GenerarPrimaCotizacion(CotizacionAutos param)
        {
            return new CotizadorAutosLogica().GenerarPrimaCotizacion(param);
        }
        #endregion GenerarPrimaCotizacion

        #region CalcularPrimaMensual
        /// <summary>
        /// Monthly premium comes from GeneralesLogica, which the motorcycle and housing services
        /// also use; a change there alters all three.
        /// </summary>
        public Resultado CalcularPrimaMensual(int id_cotizacion, int num_coutas)
        {
            return new GeneralesLogica().CalcularPrimaMensual(id_cotizacion, num_coutas);
        }
        #endregion CalcularPrimaMensual

        #region ObtenerDatosRptCartaOferta
        /// <summary>
        /// CotizadorMotos also serves both auto report operations through this same logic class.
        /// </summary>
        public string ObtenerDatosRptCartaOferta(ReportParameter parametros)
        {
            return new CotizadorAutosLogica().ObtenerDatosRptCartaOferta(parametros);
        } 
        #endregion ObtenerDatosRptCartaOferta

        #region ObtenerDatosRptOfertaCoberturas
        public string ObtenerDatosRptOfertaCoberturas(ReportParameter parametros)
        {
            return new CotizadorAutosLogica().ObtenerDatosRptOfertaCoberturas(parametros);
        }
        #endregion ObtenerDatosRptOfertaCoberturas
    }
}
