/*
 * Requests for cod_ramo 5 based on plan_remesa rows. The plan lookup returns its row as JSON. A
 * request copies the plan's sum and premium into a new cotizacion together with the beneficiary.
 * The report joins the quote to its plan's description.
 */
using SYDENOR.Cotizador.Comunes;

namespace SYDENOR.Cotizador.Logica
{
    public class SolVidaRemesaLogica
    {
        public string ObtenerDatosPlan(int id_plan_remesa)
        {
            return AccesoDatos.ConsultarJson("SELECT * FROM plan_remesa WHERE id_plan_remesa = @p0", id_plan_remesa);
        }

        public Resultado GeneraSolicitudRemesa(SolicitudVidaRemesa param)
        {
            // An unknown plan id selects no row, so nothing is inserted and GuardarCotizacion
            // returns this message with exito false.
            return AccesoDatos.GuardarCotizacion(
                "INSERT INTO cotizacion (cod_ramo, nombre, email, id_plan_remesa, beneficiario, suma_asegurada, prima) "
                + "SELECT 5, @p0, @p1, id_plan_remesa, @p2, suma_asegurada, prima FROM plan_remesa WHERE id_plan_remesa = @p3",
                "El plan de remesa no existe", param.nombre, param.email, param.beneficiario, param.id_plan_remesa);
        }

        public string ObtenerDatosReporteSolicitud(ReportParameter parametros)
        {
            return AccesoDatos.ConsultarJson(
                "SELECT c.*, p.descripcion AS plan_remesa FROM cotizacion c JOIN plan_remesa p USING (id_plan_remesa) WHERE c.id_cotizacion = @p0",
                parametros.id_cotizacion);
        }
    }
}
