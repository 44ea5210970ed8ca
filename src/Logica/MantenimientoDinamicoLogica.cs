/*
 * Generic table maintenance driven by the tabla metadata. An id_tabla resolves to a table name,
 * and that table's column names and data types are read from information_schema for the current
 * schema. Rows are listed as JSON. Inserts and updates take JSON objects of column and value
 * pairs, refuse any key that is not a column of the table, and cast each bound value to its
 * column's type.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SYDENOR.Cotizador.Logica
{
    public class MantenimientoDinamicoLogica
    {
        /// <summary>
        /// Columns in table order; an unknown id_tabla finds no name and so returns no rows.
        /// </summary>
        private const string sql_columnas = "SELECT column_name, data_type, is_nullable FROM information_schema.columns "
            + "WHERE table_schema = current_schema() AND table_name = (SELECT nombre FROM tabla WHERE id_tabla = @p0) ORDER BY ordinal_position";

        private static string NombreTabla(int id_tabla)
        {
            return Convert.ToString(AccesoDatos.Escalar("SELECT nombre FROM tabla WHERE id_tabla = @p0", id_tabla));
        }

        private static Dictionary<string, string> TiposColumna(int id_tabla)
        {
            // Maps each column name to its information_schema data_type, which is used both to
            // check the JSON keys and as the CAST target.
            return AccesoDatos.Consultar(sql_columnas, id_tabla).Rows.Cast<DataRow>().ToDictionary(fila => (string)fila["column_name"], fila => (string)fila["data_type"]);
        }

        private static string Asignaciones(IEnumerable<string> columnas, Dictionary<string, string> tipos, int primer_parametro, string separador)
        {
            return string.Join(separador, columnas.Select((columna, i) => columna + " = CAST(@p" + (primer_parametro + i) + " AS " + tipos[columna] + ")"));
        }

        public string ObtenerListaCatalogo(int id_tabla)
        {
            return AccesoDatos.ConsultarJson("SELECT * FROM " + NombreTabla(id_tabla) + " ORDER BY 1");
        }

        public string ObtenerDatosColumna(int id_tabla)
        {
            return AccesoDatos.ConsultarJson(sql_columnas, id_tabla);
        }

        public string ObtenerInfoTabla(int id_tabla)
        {
            return AccesoDatos.ConsultarJson("SELECT * FROM tabla WHERE id_tabla = @p0", id_tabla);
        }

        /// <summary>
        /// Reuses the general catalog builder with the resolved table name and no parent or text
        /// filter, so every row that has a description comes back as id and descripcion JSON.
        /// </summary>
        public string ObtenerCatalogo(int id_catalogo)
        {
            return JsonConvert.SerializeObject(new GeneralesLogica().ObtenerListaCatalogo(NombreTabla(id_catalogo), null, null));
        }

        /// <summary>
        /// Returns the number of rows inserted, or 0 without running anything when a key is not a
        /// column of the table.
        /// </summary>
        public int InsertarRegistro(int id_tabla, string str_valores)
        {
            Dictionary<string, object> valores = JsonConvert.DeserializeObject<Dictionary<string, object>>(str_valores);
            Dictionary<string, string> tipos = TiposColumna(id_tabla);
            if (!valores.Keys.All(tipos.ContainsKey))
            {
                return 0;
            }
            // Keys and values come from the same dictionary, so @pi lines up with column i. The
            // CAST lets JSON strings and numbers go into typed columns.
            string sql = "INSERT INTO " + NombreTabla(id_tabla) + " (" + string.Join(", ", valores.Keys) + ") VALUES ("
                + string.Join(", ", valores.Keys.Select((columna, i) => "CAST(@p" + i + " AS " + tipos[columna] + ")")) + ")";
            return AccesoDatos.Ejecutar(sql, valores.Values.ToArray());
        }

        public int ActualizarRegistro(int id_tabla, string str_valores, string str_filtros)
        {
            Dictionary<string, object> valores = JsonConvert.DeserializeObject<Dictionary<string, object>>(str_valores);
            Dictionary<string, object> filtros = JsonConvert.DeserializeObject<Dictionary<string, object>>(str_filtros);
            Dictionary<string, string> tipos = TiposColumna(id_tabla);
            if (!valores.Keys.Concat(filtros.Keys).All(tipos.ContainsKey))
            {
                return 0;
            }
            string sql = "UPDATE " + NombreTabla(id_tabla) + " SET " + Asignaciones(valores.Keys, tipos, 0, ", ")
                + " WHERE " + Asignaciones(filtros.Keys, tipos, valores.Count, " AND ");
            return AccesoDatos.Ejecutar(sql, valores.Values.Concat(filtros.Values).ToArray());
        }
    }
}
