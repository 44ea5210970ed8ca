/*
 * Quotes for cod_ramo 4 built on dedu_coaseguro rows. The lookup lists the options for a
 * territorial scope with given dental and family flags. A quote copies the chosen option's sum and
 * its premium scaled by the insured count. The report joins the quote back to its option and to
 * alcance_territorial.
 */
using SYDENOR.Cotizador.Comunes;

namespace SYDENOR.Cotizador.Logica
{
    public class CotizadorGMLogica
    {
        public string ObtenerInfoDeduCoaseguro(int id_alcance_territorial, bool sn_dental, bool sn_grupo_familiar)
        {
            return AccesoDatos.ConsultarJson(
                "SELECT * FROM dedu_coaseguro WHERE id_alcance_territorial = @p0 AND sn_dental = @p1 AND sn_grupo_familiar = @p2 ORDER BY id_dedu_coaseguro",
                id_alcance_territorial, sn_dental, sn_grupo_familiar);
        }

        public Resultado GenerarCotizacionGM(CotizacionGM param)
        {
            // Counts below 1 are refused before any insert, because the premium is multiplied by
            // this value.
            if (param.num_asegurados < 1)
            {
                return new Resultado { mensaje = "El número de asegurados debe ser al menos 1" };
            }
            // @p2 is used both as the stored count and as the multiplier; for example, an option
            // premium of 150 with 3 insured stores 450. An unknown option id selects no row, so
            // nothing is inserted and GuardarCotizacion returns the given message.
            return AccesoDatos.GuardarCotizacion(
                "INSERT INTO cotizacion (cod_ramo, nombre, email, id_dedu_coaseguro, num_asegurados, suma_asegurada, prima) "
                + "SELECT 4, @p0, @p1, id_dedu_coaseguro, @p2, suma_asegurada, prima * @p2 FROM dedu_coaseguro WHERE id_dedu_coaseguro = @p3",
                "El deducible y coaseguro elegido no existe", param.nombre, param.email, param.num_asegurados, param.id_dedu_coaseguro);
        }

        public string ObtenerDatosRptOfertaGM(ReportParameter parametros)
        {
            return AccesoDatos.ConsultarJson(
                "SELECT c.*, d.deducible, d.coaseguro, a.descripcion AS alcance FROM cotizacion c JOIN dedu_coaseguro d USING (id_dedu_coaseguro) "
                + "JOIN alcance_territorial a USING (id_alcance_territorial) WHERE c.id_cotizacion = @p0", parametros.id_cotizacion);
        }
    }
}
