using SYDENOR.Cotizador.Comunes;
using System.ServiceModel;

namespace SYDENOR.Cotizador.Services
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the interface name "ICotizadorMotos" in both code and config file together.
    [ServiceContract]
    public interface ICotizadorMotos
    {
        [OperationContract]
        Resultado GenerarPrimaCotizacion(CotizacionMotos param);

        [OperationContract]
        Resultado CalcularPrimaMensual(int id_cotizacion, int num_coutas);

        /// <summary>
        /// The report operation names match ICotizadorAutos, and the implementation serves both
        /// from the auto logic.
        /// </summary>
        [OperationContract]
        string ObtenerDatosRptCartaOferta(ReportParameter parametros);

        [OperationContract]
        string ObtenerDatosRptOfertaCoberturas(ReportParameter parametros);
    }
}
