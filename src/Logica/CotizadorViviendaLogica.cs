/*
 * Housing quotes priced from parameters stored under cod_ramo 3: a construction rate (1), a
 * contents rate (2) and a minimum premium (3), each a percentage except the minimum. The computed
 * premium is saved as a cotizacion row, and the report returns that row as it is.
 */
using Newtonsoft.Json.Linq;
using SYDENOR.Cotizador.Comunes;
using System;

namespace SYDENOR.Cotizador.Logica
{
    public class CotizadorViviendaLogica
    {
        /// <summary>
        /// Takes valor from the first row of the JSON that GeneralesLogica returns for this
        /// parameter.
        /// </summary>
        private static decimal Parametro(int id_parametro)
        {
            return JArray.Parse(new GeneralesLogica().ObtenerParametrosGenerales(3, id_parametro))[0].Value<decimal>("valor");
        }

        public Resultado GenerarPrimaCotizacion(CotizacionVivienda param)
        {
            decimal suma_asegurada = param.valor_construccion + param.valor_contenido;
            if (suma_asegurada <= 0)
            {
                return new Resultado { mensaje = "La suma de los valores de construcción y contenido debe ser mayor que 0" };
            }
            // The minimum applies when it is higher. For example, with rates 0.15 and 0.25 and a
            // minimum of 50, 100000 and 20000 give 150 + 50 = 200, while 10000 and 0 give 15,
            // which is raised to 50.
            decimal prima = Math.Max(param.valor_construccion * Parametro(1) / 100 + param.valor_contenido * Parametro(2) / 100, Parametro(3));
            return AccesoDatos.GuardarCotizacion(
                "INSERT INTO cotizacion (cod_ramo, nombre, email, suma_asegurada, prima, valor_construccion, valor_contenido) "
                + "VALUES (3, @p0, @p1, @p2, @p3, @p4, @p5)",
                null, param.nombre, param.email, suma_asegurada, prima, param.valor_construccion, param.valor_contenido);
        }

        public string ObtenerDatosRptCartaOfertaVivienda(ReportParameter parametros)
        {
            return new GeneralesLogica().ObtenerDatosCotizacion(parametros);
        }
    }
}
