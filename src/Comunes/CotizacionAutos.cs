/*
 * Vehicle quote request: contact data, model id, id_tipo_emp, insured sum and chosen coverage ids,
 * which the pricing deduplicates.
 */
namespace SYDENOR.Cotizador.Comunes
{
    public class CotizacionAutos
    {
        public string nombre { get; set; }
        public string email { get; set; }
        public int id_modelo { get; set; }
        public int id_tipo_emp { get; set; }
        public decimal suma_asegurada { get; set; }
        public int[] coberturas { get; set; }
    }
}
