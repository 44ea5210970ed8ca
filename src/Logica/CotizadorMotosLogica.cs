/*
 * Motorcycle quotes use the vehicle pricing unchanged and are stored with cod_ramo 2.
 */
using SYDENOR.Cotizador.Comunes;

namespace SYDENOR.Cotizador.Logica
{
    public class CotizadorMotosLogica
    {
        public Resultado GenerarPrimaCotizacion(CotizacionMotos param)
        {
            return new CotizadorAutosLogica().GenerarPrimaCotizacion(param, 2);
        }
    }
}
