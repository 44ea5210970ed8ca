/*
 * Small PostgreSQL helper over Npgsql that every logic class uses. Each call opens its own
 * connection from the "Cotizador" connection string, binds the given values as parameters p0, p1
 * and so on, runs a single command and then disposes the command and the connection. Consultar
 * fills a DataTable, and the JSON and quote-saving helpers build on it; the scalar and non-query
 * helpers share the same private runner.
 */
using Newtonsoft.Json;
using Npgsql;
using SYDENOR.Cotizador.Comunes;
using System;
using System.Configuration;
using System.Data;

namespace SYDENOR.Cotizador.Logica
{
    public static class AccesoDatos
    {
        /// <summary>
        /// accion runs while the connection is still open, so any result that needs the connection
        /// must be fully read inside it; this is why Consultar fills its table within the lambda.
        /// </summary>
        private static T EjecutarComando<T>(string sql, object[] valores, Func<NpgsqlCommand, T> accion)
        {
            using (NpgsqlConnection conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Cotizador"].ConnectionString))
            using (NpgsqlCommand comando = new NpgsqlCommand(sql, conexion))
            {
                // The SQL must refer to values as @p0, @p1 and so on, in the order they are
                // passed. A null entry is sent as DBNull, so it becomes SQL NULL.
                for (int i = 0; i < valores.Length; i++)
                {
                    comando.Parameters.AddWithValue("p" + i, valores[i] ?? DBNull.Value);
                }
                conexion.Open();
                return accion(comando);
            }
        }

        public static DataTable Consultar(string sql, params object[] valores)
        {
            return EjecutarComando(sql, valores, comando =>
            {
                DataTable tabla = new DataTable();
                new NpgsqlDataAdapter(comando).Fill(tabla);
                return tabla;
            });
        }

        public static string ConsultarJson(string sql, params object[] valores)
        {
            return JsonConvert.SerializeObject(Consultar(sql, valores));
        }

        /// <summary>
        /// sql must be an INSERT; the appended RETURNING makes it yield the new row's id and
        /// premium. With INSERT ... SELECT, a source filter that matches nothing inserts zero rows,
        /// and that is reported as failure carrying the caller's mensaje.
        /// </summary>
        public static Resultado GuardarCotizacion(string sql, string mensaje, params object[] valores)
        {
            DataTable cotizacion = Consultar(sql + " RETURNING id_cotizacion, prima", valores);
            if (cotizacion.Rows.Count == 0)
            {
                return new Resultado { mensaje = mensaje };
            }
            // The casts require the two columns to come back as int and decimal.
            return new Resultado { exito = true, id_cotizacion = (int)cotizacion.Rows[0]["id_cotizacion"], prima = (decimal)cotizacion.Rows[0]["prima"] };
        }

        public static object Escalar(string sql, params object[] valores)
        {
            return EjecutarComando(sql, valores, comando => comando.ExecuteScalar());
        }

        public static int Ejecutar(string sql, params object[] valores)
        {
            return EjecutarComando(sql, valores, comando => comando.ExecuteNonQuery());
        }
    }
}
