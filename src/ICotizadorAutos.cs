using SYDENOR.Cotizador.Comunes;
using System.ServiceModel;

namespace SYDENOR.Cotizador.Services
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the interface name "ICotizadorAutos" in both code and config file together.
    [ServiceContract]
    public interface ICotizadorAutos
    {
        /// <summary>
        /// Operation names become each message's action, so renaming one here breaks clients built
        /// against the current contract.
        /// </summary>
        [OperationContract]
        string ObtenerInfoModelo(int id_modelo);

        [OperationContract]
        string ObtenerCoberturasPermitidas(int id_clase, int id_tipo_veh, int id_tipo_emp);

        /// <summary>
        /// ICotizadorMotos and ICotizadorVivienda use the same name, but each contract is separate,
        /// so the different parameter types do not clash.
        /// </summary>
        [OperationContract]
        Resultado GenerarPrimaCotizacion(CotizacionAutos param);

        [OperationContract]
        Resultado CalcularPrimaMensual(int id_cotizacion, int num_coutas);

        [OperationContract]
        string ObtenerDatosRptCartaOferta(ReportParameter parametros);

        [OperationContract]
        string ObtenerDatosRptOfertaCoberturas(ReportParameter parametros);
    }
}
