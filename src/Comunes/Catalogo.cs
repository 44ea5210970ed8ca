/*
 * One id and description pair, as GeneralesLogica.ObtenerListaCatalogo builds it from each row.
 */
namespace SYDENOR.Cotizador.Comunes
{
    public class Catalogo
    {
        public int id { get; set; }
        public string descripcion { get; set; }
    }
}
