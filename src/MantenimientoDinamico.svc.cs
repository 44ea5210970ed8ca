using SYDENOR.Cotizador.Comunes;
using SYDENOR.Cotizador.Logica;
using System.ServiceModel;

namespace SYDENOR.Cotizador.Services
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the class name "MantenimientoDinamico" in code, svc and config file together.
    // NOTE: In order to launch WCF Test Client for testing this service, please select MantenimientoDinamico.svc or MantenimientoDinamico.svc.cs at the Solution Explorer and start debugging.
    public class MantenimientoDinamico : IMantenimientoDinamico
    {
        /// <summary>
        /// Every call creates a new MantenimientoDinamicoLogica, so no state carries over between
        /// operations.
        /// </summary>
        public string ObtenerListaCatalogo(int id_tabla)
        {
            return new MantenimientoDinamicoLogica().ObtenerListaCatalogo(id_tabla);
        }

        public string ObtenerDatosColumna(int id_tabla)
        {
            return new MantenimientoDinamicoLogica().ObtenerDatosColumna(id_tabla);
        }

        public string ObtenerInfoTabla(int id_tabla)
        {
            return new MantenimientoDinamicoLogica().ObtenerInfoTabla(id_tabla);
        }

        public string ObtenerCatalogo(int id_catalogo)
        {
            return new MantenimientoDinamicoLogica().ObtenerCatalogo(id_catalogo);
        }

        /// <summary>
        /// str_valores goes to the logic layer unchanged, so its format is set there, not here.
        /// </summary>
        public int InsertarRegistro(int id_tabla, string str_valores)
        {
            return new MantenimientoDinamicoLogica().InsertarRegistro(id_tabla, str_valores);
        }

        /// <summary>
        /// Both strings pass through as given, so which rows an update touches depends only on how
        /// the logic layer reads str_filtros.
        /// </summary>
        public int ActualizarRegistro(int id_tabla, string str_valores, string str_filtros)
        {
            return new MantenimientoDinamicoLogica().ActualizarRegistro(id_tabla, str_valores, str_filtros);
        }
    }
}
