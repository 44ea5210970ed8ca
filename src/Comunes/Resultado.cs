/*
 * Outcome of a quote operation: on failure exito stays false and only mensaje may be set.
 */
namespace SYDENOR.Cotizador.Comunes
{
    public class Resultado
    {
        public bool exito { get; set; }
        public string mensaje { get; set; }
        public int id_cotizacion { get; set; }
        public decimal prima { get; set; }
    }
}
