/*
 * Housing quote request; the construction and contents values are added to form the insured sum
 * and are priced at separate rates.
 */
namespace SYDENOR.Cotizador.Comunes
{
    public class CotizacionVivienda
    {
        public string nombre { get; set; }
        public string email { get; set; }
        public decimal valor_construccion { get; set; }
        public decimal valor_contenido { get; set; }
    }
}
