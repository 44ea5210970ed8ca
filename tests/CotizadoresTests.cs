/*
 * End-to-end tests of the quote services against the database contents they expect. Each test
 * creates quotes through a service class, then reads them back through the report methods using
 * the returned id. Expected premiums depend on the stored rates, parameters, options and plans.
 * Each test also checks that invalid requests are refused.
 */
using Newtonsoft.Json.Linq;
using SYDENOR.Cotizador.Comunes;
using SYDENOR.Cotizador.Services;
using System.Linq;
using Xunit;

namespace SYDENOR.Cotizador.Tests
{
    public class CotizadoresTests
    {
        [Fact]
        public void CotizacionAutosYMotosConCoberturasPermitidas()
        {
            CotizadorAutos autos = new CotizadorAutos();
            Assert.Contains("\"marca\":\"Toyota\"", autos.ObtenerInfoModelo(1));
            // Class 1, vehicle type 1 and tipo_emp 1 must allow exactly 3 coverages.
            Assert.Equal(3, JArray.Parse(autos.ObtenerCoberturasPermitidas(1, 1, 1)).Count);
            Resultado resultado = autos.GenerarPrimaCotizacion(new CotizacionAutos { id_modelo = 1, id_tipo_emp = 1, suma_asegurada = 20000, coberturas = new[] { 1, 3 } });
            ReportParameter reporte = new ReportParameter { id_cotizacion = resultado.id_cotizacion };
            Assert.Contains("\"modelo\":\"Corolla\"", autos.ObtenerDatosRptCartaOferta(reporte));
            // Report lines are ordered by id_cobertura, so coverage 1 comes before 3; together
            // they add up to the stored total of 650.
            Assert.Equal(new[] { 500m, 150m }, JArray.Parse(autos.ObtenerDatosRptOfertaCoberturas(reporte)).Select(cobertura => (decimal)cobertura["prima"]));
            Assert.Equal(650m, resultado.prima);
            CotizacionMotos moto = new CotizacionMotos { id_modelo = 3, id_tipo_emp = 1, suma_asegurada = 5000, coberturas = new[] { 4, 5 } };
            // Model 3 with coverages 4 and 5 goes through the shared vehicle pricing under
            // cod_ramo 2.
            Assert.Equal(250m, new CotizadorMotos().GenerarPrimaCotizacion(moto).prima);
            // Coverage 1 is not allowed for model 3, so fewer rows match than were requested and
            // nothing is saved.
            moto.coberturas = new[] { 4, 1 };
            Assert.False(new CotizadorMotos().GenerarPrimaCotizacion(moto).exito);
            // A null coverage list is treated as empty and refused.
            moto.coberturas = null;
            Assert.False(new CotizadorMotos().GenerarPrimaCotizacion(moto).exito);
        }

        [Fact]
        public void CotizacionViviendaConPrimaMinimaYPrimaMensual()
        {
            CotizadorVivienda vivienda = new CotizadorVivienda();
            Resultado resultado = vivienda.GenerarPrimaCotizacion(new CotizacionVivienda { valor_construccion = 100000, valor_contenido = 20000 });
            // The construction and contents rates together give 200 for an insured sum of 120000.
            Assert.Equal(200m, resultado.prima);
            Assert.Contains("\"suma_asegurada\":120000", vivienda.ObtenerDatosRptCartaOfertaVivienda(new ReportParameter { id_cotizacion = resultado.id_cotizacion }));
            // 200 / 7 = 28.571..., which rounds to 28.57.
            Assert.Equal(28.57m, vivienda.CalcularPrimaMensual(resultado.id_cotizacion, 7).prima);
            Assert.False(vivienda.CalcularPrimaMensual(resultado.id_cotizacion, 0).exito);
            // Id -1 matches no quote, so the premium scalar is null.
            Assert.False(vivienda.CalcularPrimaMensual(-1, 12).exito);
            // 10000 of construction alone prices below the minimum, so the minimum of 50 applies.
            Assert.Equal(50m, vivienda.GenerarPrimaCotizacion(new CotizacionVivienda { valor_construccion = 10000 }).prima);
            // All values are 0, so the insured sum is 0 and the request is refused before pricing.
            Assert.False(vivienda.GenerarPrimaCotizacion(new CotizacionVivienda()).exito);
        }

        [Fact]
        public void CotizacionGMSeGuardaYSeLista()
        {
            CotizadorGM gm = new CotizadorGM();
            Assert.Contains("\"id_dedu_coaseguro\":2,", gm.ObtenerInfoDeduCoaseguro(1, true, false));
            Resultado resultado = gm.GenerarCotizacionGM(new CotizacionGM { id_dedu_coaseguro = 2, num_asegurados = 3 });
            // Option 2 costs 150 per insured person, so 3 insured give 450.
            Assert.Equal(450m, resultado.prima);
            ReportParameter reporte = new ReportParameter { id_cotizacion = resultado.id_cotizacion };
            Assert.Contains("\"alcance\":\"Nacional\"", gm.ObtenerDatosRptOfertaGM(reporte));
            Assert.Contains("\"num_asegurados\":3", new Generales().ObtenerDatosCotizacion(reporte));
            // The cod_ramo 4 listing is newest first, so the quote just created is element 0.
            Assert.Equal(resultado.id_cotizacion, (int)JArray.Parse(new Generales().ObtenerDatosCotizaciones(4))[0]["id_cotizacion"]);
            // Option 99 does not exist, so nothing is inserted.
            Assert.False(gm.GenerarCotizacionGM(new CotizacionGM { id_dedu_coaseguro = 99, num_asegurados = 3 }).exito);
            // num_asegurados defaults to 0, which is refused.
            Assert.False(gm.GenerarCotizacionGM(new CotizacionGM { id_dedu_coaseguro = 2 }).exito);
        }

        [Fact]
        public void SolicitudVidaRemesa()
        {
            SolVidaRemesa remesa = new SolVidaRemesa();
            // Contains compares raw JSON text, so this depends on how the decimal premium is
            // serialized.
            Assert.Contains("\"prima\":28.0", remesa.ObtenerDatosPlan(2));
            Resultado resultado = remesa.GeneraSolicitudRemesa(new SolicitudVidaRemesa { id_plan_remesa = 2, beneficiario = "Juan" });
            Assert.Equal(28m, resultado.prima);
            // Depends on beneficiario being the last cotizacion column, directly before the joined
            // plan description.
            Assert.Contains("\"beneficiario\":\"Juan\",\"plan_remesa\":\"Plan plus\"", remesa.ObtenerDatosReporteSolicitud(new ReportParameter { id_cotizacion = resultado.id_cotizacion }));
            Assert.False(remesa.GeneraSolicitudRemesa(new SolicitudVidaRemesa { id_plan_remesa = 99 }).exito);
        }
    }
}
