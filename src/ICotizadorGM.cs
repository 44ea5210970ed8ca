using SYDENOR.Cotizador.Comunes;
using System.ServiceModel;

namespace SYDENOR.Cotizador.Services
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the interface name "ICotizadorGM" in both code and config file together.
    [ServiceContract]
    public interface ICotizadorGM
    {
        /// <summary>
        /// This is named GenerarCotizacionGM rather than GenerarPrimaCotizacion like the other
        /// product contracts, and clients must call it by this name.
        /// </summary>
        [OperationContract]
        Resultado GenerarCotizacionGM(CotizacionGM param);

        [OperationContract]
        string ObtenerInfoDeduCoaseguro(int id_alcance_territorial, bool sn_dental, bool sn_grupo_familiar);

        [OperationContract]
        string ObtenerDatosRptOfertaGM(ReportParameter parametros);
    }
}
