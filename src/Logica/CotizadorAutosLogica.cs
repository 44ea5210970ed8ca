/*
 * Vehicle quoting. The lookups return JSON rows for a model and for the coverages allowed to a
 * class, vehicle type and tipo_emp. GenerarPrimaCotizacion prices the selected coverages, stores
 * one cotizacion row and then one cotizacion_cobertura row per coverage under the new id. The two
 * report methods read those rows back for the offer letter.
 */
using SYDENOR.Cotizador.Comunes;
using System.Data;
using System.Linq;

namespace SYDENOR.Cotizador.Logica
{
    public class CotizadorAutosLogica
    {
        public string ObtenerInfoModelo(int id_modelo)
        {
            return AccesoDatos.ConsultarJson("SELECT m.*, ma.descripcion AS marca FROM modelo m JOIN marca ma USING (id_marca) WHERE m.id_modelo = @p0", id_modelo);
        }

        public string ObtenerCoberturasPermitidas(int id_clase, int id_tipo_veh, int id_tipo_emp)
        {
            return AccesoDatos.ConsultarJson("SELECT * FROM cobertura WHERE id_clase = @p0 AND id_tipo_veh = @p1 AND id_tipo_emp = @p2 ORDER BY id_cobertura",
                id_clase, id_tipo_veh, id_tipo_emp);
        }

        /// <summary>
        /// cod_ramo defaults to 1; CotizadorMotosLogica calls this method with 2.
        /// </summary>
        public Resultado GenerarPrimaCotizacion(CotizacionAutos param, int cod_ramo = 1)
        {
            // A null list becomes empty and duplicates are dropped, so the row-count check below
            // compares against distinct ids; for example {1, 1, 3} becomes {1, 3}.
            int[] coberturas = (param.coberturas ?? new int[0]).Distinct().ToArray();
            if (coberturas.Length == 0)
            {
                return new Resultado { mensaje = "Debe elegir al menos una cobertura" };
            }
            // Each coverage premium is suma_asegurada × tasa / 100, rounded to 2 decimals and
            // never lower than prima_minima. For example, 20000 at a tasa of 0.5 gives 100.00,
            // which is raised to 150 if prima_minima is 150. The int array is bound as a
            // PostgreSQL array for ANY.
            DataTable primas = AccesoDatos.Consultar(
                "SELECT c.id_cobertura, GREATEST(ROUND(@p0 * c.tasa / 100, 2), c.prima_minima) AS prima FROM cobertura c "
                + "JOIN modelo m ON m.id_clase = c.id_clase AND m.id_tipo_veh = c.id_tipo_veh "
                + "WHERE m.id_modelo = @p1 AND c.id_tipo_emp = @p2 AND c.id_cobertura = ANY(@p3)",
                param.suma_asegurada, param.id_modelo, param.id_tipo_emp, coberturas);
            // Only coverages that match the model's class and vehicle type and this tipo_emp come
            // back. Fewer rows than requested ids therefore means a disallowed id or an unknown
            // model, and nothing is saved.
            if (primas.Rows.Count != coberturas.Length)
            {
                return new Resultado { mensaje = "Hay coberturas no permitidas para el modelo y el tipo de emp" };
            }
            // The total is the sum of the per-coverage premiums, for example 500 + 150 = 650.
            decimal prima = (decimal)primas.Compute("SUM(prima)", null);
            // A plain VALUES insert returns its own row, so no failure message is supplied.
            Resultado resultado = AccesoDatos.GuardarCotizacion(
                "INSERT INTO cotizacion (cod_ramo, nombre, email, suma_asegurada, prima, id_modelo, id_tipo_emp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                null, cod_ramo, param.nombre, param.email, param.suma_asegurada, prima, param.id_modelo, param.id_tipo_emp);
            // The coverage lines are written after the header because they need its id_cotizacion,
            // and each keeps the premium computed above.
            foreach (DataRow fila in primas.Rows)
            {
                AccesoDatos.Ejecutar("INSERT INTO cotizacion_cobertura (id_cotizacion, id_cobertura, prima) VALUES (@p0, @p1, @p2)",
                    resultado.id_cotizacion, fila["id_cobertura"], fila["prima"]);
            }
            return resultado;
        }

        /// <summary>
        /// Offer letter header: the quote row joined to the descriptions of its modelo, marca and
        /// tipo_emp.
        /// </summary>
        public string ObtenerDatosRptCartaOferta(ReportParameter parametros)
        {
            return AccesoDatos.ConsultarJson(
                "SELECT c.*, ma.descripcion AS marca, m.descripcion AS modelo, m.anio, t.descripcion AS tipo_emp FROM cotizacion c "
                + "JOIN modelo m USING (id_modelo) JOIN marca ma USING (id_marca) JOIN tipo_emp t USING (id_tipo_emp) WHERE c.id_cotizacion = @p0",
                parametros.id_cotizacion);
        }

        /// <summary>
        /// Stored coverage lines ordered by id_cobertura, each with its description, rate and saved
        /// premium.
        /// </summary>
        public string ObtenerDatosRptOfertaCoberturas(ReportParameter parametros)
        {
            return AccesoDatos.ConsultarJson(
                "SELECT cb.descripcion, cb.tasa, cc.prima FROM cotizacion_cobertura cc JOIN cobertura cb USING (id_cobertura) "
                + "WHERE cc.id_cotizacion = @p0 ORDER BY cc.id_cobertura", parametros.id_cotizacion);
        }
    }
}
