using SYDENOR.Cotizador.Comunes;
using System.ServiceModel;

namespace SYDENOR.Cotizador.Services
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the interface name "ICotizadorVivienda" in both code and config file together.
    [ServiceContract]
    public interface ICotizadorVivienda
    {
        #region GenerarPrimaCotizacion
        [OperationContract]
        Resultado GenerarPrimaCotizacion(CotizacionVivienda param);
        #endregion GenerarPrimaCotizacion

        #region CalcularPrimaMensual
        [OperationContract]
        Resultado CalcularPrimaMensual(int id_cotizacion, int num_coutas);
        #endregion CalcularPrimaMensual

        #region ObtenerDatosRptCartaOfertaVivienda
        /// <summary>
        /// Unlike the auto and motorcycle contracts, the housing report has its own operation name,
        /// so a client cannot reuse the auto operation name here.
        /// </summary>
        [OperationContract]
        string ObtenerDatosRptCartaOfertaVivienda(ReportParameter parametros);
        #endregion ObtenerDatosRptCartaOfertaVivienda
    }
}
