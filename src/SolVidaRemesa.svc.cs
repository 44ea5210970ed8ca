using SYDENOR.Cotizador.Comunes;
using SYDENOR.Cotizador.Logica;
using System.ServiceModel;

namespace SYDENOR.Cotizador.Services
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the class name "SolVidaRemesa" in code, svc and config file together.
    // NOTE: In order to launch WCF Test Client for testing this service, please select SolVidaRemesa.svc or SolVidaRemesa.svc.cs at the Solution Explorer and start debugging.
    public class SolVidaRemesa : ISolVidaRemesa
    {
        /// <summary>
        /// Unlike the other services, one logic object is shared by every call on this service
        /// instance. How long it lives follows WCF's instancing mode for this service.
        /// </summary>
        SolVidaRemesaLogica objLogica = new SolVidaRemesaLogica();

        public void DoWork()
        {
        }
        public Resultado GeneraSolicitudRemesa(SolicitudVidaRemesa param)
        {
            return objLogica.GeneraSolicitudRemesa(param);
        }
        public string ObtenerDatosPlan(int id_plan_remesa)
        {
            return objLogica.ObtenerDatosPlan(id_plan_remesa);
        }

        public string ObtenerDatosReporteSolicitud(ReportParameter parametros)
        {
            return objLogica.ObtenerDatosReporteSolicitud(parametros);
        }

    }
}
