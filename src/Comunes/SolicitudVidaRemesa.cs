/*
 * Request based on a plan_remesa row, which supplies the sum and premium; it is stored with
 * cod_ramo 5.
 */
namespace SYDENOR.Cotizador.Comunes
{
    public class SolicitudVidaRemesa
    {
        public string nombre { get; set; }
        public string email { get; set; }
        public int id_plan_remesa { get; set; }
        public string beneficiario { get; set; }
    }
}
