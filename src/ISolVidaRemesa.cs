using SYDENOR.Cotizador.Comunes;
using System.ServiceModel;

namespace SYDENOR.Cotizador.Services
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the interface name "ISolVidaRemesa" in both code and config file together.
    [ServiceContract]
    public interface ISolVidaRemesa
    {
        [OperationContract]
        void DoWork();
        /// <summary>
        /// This returns a Resultado like the quote operations do, while the plan and report lookups
        /// return strings.
        /// </summary>
        [OperationContract]
        Resultado GeneraSolicitudRemesa(SolicitudVidaRemesa param);
        [OperationContract]
        string ObtenerDatosPlan(int id_plan_remesa);
        [OperationContract]
        string ObtenerDatosReporteSolicitud(ReportParameter parametros);
    }
}
