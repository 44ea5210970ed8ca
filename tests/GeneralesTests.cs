/*
 * Tests the general and dynamic maintenance services against the database contents they expect.
 * They cover catalogs, parameters, mail written to a pickup directory, the valid-email registry,
 * error ids, encryption round trips, and generic inserts and updates on table 1. New GUIDs keep
 * the inserted values unique across runs.
 */
using Newtonsoft.Json.Linq;
using SYDENOR.Cotizador.Comunes;
using SYDENOR.Cotizador.Services;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace SYDENOR.Cotizador.Tests
{
    public class GeneralesTests
    {
        private readonly Generales generales = new Generales();
        private readonly MantenimientoDinamico mantenimiento = new MantenimientoDinamico();

        [Fact]
        public void CatalogosParametrosYPlantillas()
        {
            // Filtering modelo by parent 2 and the substring "b" must match exactly one row.
            Assert.Equal("CB500", generales.ObtenerListaCatalogo("modelo", 2, "b").Single().descripcion);
            // An option with no tabla row runs no catalog query, so the list is empty.
            Assert.Empty(generales.ObtenerListaCatalogo("no_existe"));
            Assert.Contains("\"valor\":0.15", generales.ObtenerParametrosGenerales(3, 1));
            Assert.Contains("SYDENOR", generales.ObtenerDatosPlantillaCorreo("COTIZACION"));
        }

        [Fact]
        public void EnviarCorreoEscribeElMensajeODevuelveCero()
        {
            string asunto = Guid.NewGuid().ToString();
            Assert.Equal(1, generales.EnviarCorreo(new Email { para = "cliente@correo.com", asunto = asunto, cuerpo = "Prima 650.00" }));
            // Mail delivery must be configured to write to the pickup directory this test scans;
            // the .eml files written there are searched for the recipient and subject headers.
            Assert.Contains(Directory.GetFiles("/tmp", "*.eml").Select(File.ReadAllText), correo => correo.Contains("To: cliente@correo.com\r\nSubject: " + asunto));
            // An unparseable address throws inside EnviarCorreo, which then returns 0.
            Assert.Equal(0, generales.EnviarCorreo(new Email { para = "no es correo" }));
        }

        [Fact]
        public void EmailsValidosErroresYEncriptacion()
        {
            string email = Guid.NewGuid() + "@correo.com";
            Assert.False(generales.ExistsValidEmail(email));
            Assert.Equal(1, generales.InsertValidEmail(email));
            // The second insert of the same address hits the conflict and affects no rows.
            Assert.Equal(0, generales.InsertValidEmail(email));
            Assert.True(generales.ExistsValidEmail(email));
            // Two consecutive error inserts must get consecutive ids.
            Assert.Equal(generales.InsertError(1, "Falla") + 1, generales.InsertError(1, "Otra falla"));
            Assert.DoesNotContain("correo", generales.Encriptar(email));
            Assert.Equal(email, generales.Desencriptar(generales.Encriptar(email)));
        }

        [Fact]
        public void MantenimientoDinamicoLeeInsertaYActualizaSoloColumnasDeLaTabla()
        {
            Assert.Contains("\"nombre\":\"modelo\"", mantenimiento.ObtenerInfoTabla(2));
            Assert.Equal("id_marca", (string)JArray.Parse(mantenimiento.ObtenerDatosColumna(2))[1]["column_name"]);
            Assert.Contains("\"descripcion\":\"Corolla\"", mantenimiento.ObtenerListaCatalogo(2));
            string marca = Guid.NewGuid().ToString();
            // Only descripcion is given, so table 1 must be able to supply the rest of the row.
            Assert.Equal(1, mantenimiento.InsertarRegistro(1, "{\"descripcion\": \"" + marca + "\"}"));
            // The new row's id is found through the catalog by its unique description.
            int id_marca = (int)JArray.Parse(mantenimiento.ObtenerCatalogo(1)).Single(catalogo => (string)catalogo["descripcion"] == marca)["id"];
            // descripcion is bound as @p0 and the id_marca filter as @p1.
            Assert.Equal(1, mantenimiento.ActualizarRegistro(1, "{\"descripcion\": \"" + marca + "!\"}", "{\"id_marca\": " + id_marca + "}"));
            Assert.Equal(id_marca, generales.ObtenerListaCatalogo("marca", null, marca + "!").Single().id);
            // nombre and id are not columns of table 1, so both calls return 0 without running
            // SQL.
            Assert.Equal(0, mantenimiento.InsertarRegistro(1, "{\"nombre\": \"x\"}"));
            Assert.Equal(0, mantenimiento.ActualizarRegistro(1, "{\"descripcion\": \"x\"}", "{\"id\": 1}"));
        }
    }
}
