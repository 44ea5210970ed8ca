using SYDENOR.Cotizador.Comunes;
using SYDENOR.Cotizador.Logica;
using System.ServiceModel;

namespace SYDENOR.Cotizador.Services
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the class name "CotizadorGM" in code, svc and config file together.
    // NOTE: In order to launch WCF Test Client for testing this service, please select CotizadorGM.svc or CotizadorGM.svc.cs at the Solution Explorer and start debugging.
    public class CotizadorGM : ICotizadorGM
    {
        /// <summary>
        /// This is the only operation here that returns a Resultado; the other two pass back the
        /// logic layer's string unchanged.
        /// </summary>
        public Resultado GenerarCotizacionGM(CotizacionGM param)
        {
            return new CotizadorGMLogica().GenerarCotizacionGM(param);
        }

        public string ObtenerInfoDeduCoaseguro(int id_alcance_territorial, bool sn_dental, bool sn_grupo_familiar)
        {
            return new CotizadorGMLogica().ObtenerInfoDeduCoaseguro(id_alcance_territorial, sn_dental, sn_grupo_familiar);
        }

        /// <summary>
        /// Report data comes from CotizadorGMLogica, not from the auto report code the motorcycle
        /// service shares.
        /// </summary>
        public string ObtenerDatosRptOfertaGM(ReportParameter parametros)
        {
            return new CotizadorGMLogica().ObtenerDatosRptOfertaGM(parametros);
        }
    }
}
