/*
 * Adds no fields to CotizacionAutos; these requests are priced by the same logic and stored with
 * cod_ramo 2.
 */
namespace SYDENOR.Cotizador.Comunes
{
    public class CotizacionMotos : CotizacionAutos
    {
    }
}
