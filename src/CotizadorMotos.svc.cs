using SYDENOR.Cotizador.Comunes;
using SYDENOR.Cotizador.Logica;
using System.ServiceModel;

namespace SYDENOR.Cotizador.Services
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the class name "CotizadorMotos" in code, svc and config file together.
    // NOTE: In order to launch WCF Test Client for testing this service, please select CotizadorMotos.svc or CotizadorMotos.svc.cs at the Solution Explorer and start debugging.
    public class CotizadorMotos : ICotizadorMotos
    {
        public Resultado GenerarPrimaCotizacion(CotizacionMotos param)
        {
            return new CotizadorMotosLogica().GenerarPrimaCotizacion(param);
        }

        /// <summary>
        /// This is the same GeneralesLogica call the auto and housing services make, so all three
        /// compute monthly premiums the same way.
        /// </summary>
        public Resultado CalcularPrimaMensual(int id_cotizacion, int num_coutas)
        {
            return new GeneralesLogica().CalcularPrimaMensual(id_cotizacion, num_coutas);
        }

        /// <summary>
        /// Motorcycle reports are built by CotizadorAutosLogica, so a change to those auto report
        /// methods also changes what this service returns.
        /// </summary>
        public string ObtenerDatosRptCartaOferta(ReportParameter parametros)
        {
            return new CotizadorAutosLogica().ObtenerDatosRptCartaOferta(parametros);
        }

        public string ObtenerDatosRptOfertaCoberturas(ReportParameter parametros)
        {
            return new CotizadorAutosLogica().ObtenerDatosRptOfertaCoberturas(parametros);
        }
    }
}
