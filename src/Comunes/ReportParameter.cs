/*
 * Carries the quote id that each report data query filters on.
 */
namespace SYDENOR.Cotizador.Comunes
{
    public class ReportParameter
    {
        public int id_cotizacion { get; set; }
    }
}
