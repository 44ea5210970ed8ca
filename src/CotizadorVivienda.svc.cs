using SYDENOR.Cotizador.Comunes;
using SYDENOR.Cotizador.Logica;
using System.ServiceModel;

namespace SYDENOR.Cotizador.Services
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the class name "CotizadorVivienda" in code, svc and config file together.
    // NOTE: In order to launch WCF Test Client for testing this service, please select CotizadorVivienda.svc or CotizadorVivienda.svc.cs at the Solution Explorer and start debugging.
    public class CotizadorVivienda : ICotizadorVivienda
    {
        public Resultado GenerarPrimaCotizacion(CotizacionVivienda param)
        {
            return new CotizadorViviendaLogica().GenerarPrimaCotizacion(param);
        }

        /// <summary>
        /// This goes through GeneralesLogica as the auto and motorcycle services do; only the quote
        /// id and instalment count are passed, with no product type.
        /// </summary>
        public Resultado CalcularPrimaMensual(int id_cotizacion, int num_coutas)
        {
            return new GeneralesLogica().CalcularPrimaMensual(id_cotizacion, num_coutas);
        }

        /// <summary>
        /// Housing has its own report method, unlike ObtenerDatosRptCartaOferta, which autos and
        /// motorcycles share.
        /// </summary>
        public string ObtenerDatosRptCartaOfertaVivienda(ReportParameter parametros)
        {
            return new CotizadorViviendaLogica().ObtenerDatosRptCartaOfertaVivienda(parametros);
        }
    }
}
