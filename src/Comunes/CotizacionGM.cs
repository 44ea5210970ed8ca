/*
 * Request for a cod_ramo 4 quote, priced as the chosen dedu_coaseguro premium times
 * num_asegurados.
 */
namespace SYDENOR.Cotizador.Comunes
{
    public class CotizacionGM
    {
        public string nombre { get; set; }
        public string email { get; set; }
        public int id_dedu_coaseguro { get; set; }
        public int num_asegurados { get; set; }
    }
}
