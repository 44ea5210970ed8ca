/*
 * Shared operations across quote branches: catalog lists driven by the tabla metadata, quote and
 * parameter lookups returned as JSON, and mail sending through the configured SMTP section. It
 * also keeps a registry of valid emails, logs errors, splits premiums into installments and
 * performs AES encryption with a key derived from configuration. The methods are independent of
 * one another, and all database work goes through AccesoDatos.
 */
using SYDENOR.Cotizador.Comunes;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net.Configuration;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;

namespace SYDENOR.Cotizador.Logica
{
    public class GeneralesLogica
    {
        /// <summary>
        /// opcion is looked up in tabla, whose campo_id, campo_descripcion and campo_padre values
        /// name the columns to read; no matching row yields an empty list. The description is cast
        /// to text so that ILIKE works on any column type, and param2 filters it as a substring,
        /// with null matching every row.
        /// </summary>
        public List<Catalogo> ObtenerListaCatalogo(string opcion, int? param1, string param2)
        {
            List<Catalogo> lista = new List<Catalogo>();
            foreach (DataRow registro in AccesoDatos.Consultar("SELECT * FROM tabla WHERE nombre = @p0", opcion).Rows)
            {
                string descripcion = "CAST(" + registro["campo_descripcion"] + " AS text)";
                string sql = "SELECT " + registro["campo_id"] + " AS id, " + descripcion + " AS descripcion FROM " + opcion
                    + " WHERE " + descripcion + " ILIKE '%' || @p0 || '%'";
                // The parent filter is added only when a parent id is given and the table declares
                // a parent column; otherwise the @p1 value is still bound.
                if (param1.HasValue && !registro.IsNull("campo_padre"))
                {
                    sql += " AND " + registro["campo_padre"] + " = @p1";
                }
                // ORDER BY 2 sorts by the description.
                foreach (DataRow fila in AccesoDatos.Consultar(sql + " ORDER BY 2", param2 ?? "", param1).Rows)
                {
                    // Convert.ToInt32 accepts any numeric id column type.
                    lista.Add(new Catalogo { id = Convert.ToInt32(fila["id"]), descripcion = (string)fila["descripcion"] });
                }
            }
            return lista;
        }

        public string ObtenerDatosCotizaciones(int cod_ramo)
        {
            // Newest first, with the id breaking ties between equal fecha values, so element 0 is
            // the latest quote of the branch.
            return AccesoDatos.ConsultarJson("SELECT * FROM cotizacion WHERE cod_ramo = @p0 ORDER BY fecha DESC, id_cotizacion DESC", cod_ramo);
        }

        public string ObtenerParametrosGenerales(int cod_ramo, int id_parametro)
        {
            return AccesoDatos.ConsultarJson("SELECT * FROM parametro WHERE cod_ramo = @p0 AND id_parametro = @p1", cod_ramo, id_parametro);
        }

        public string ObtenerDatosPlantillaCorreo(string cod_plantilla)
        {
            return AccesoDatos.ConsultarJson("SELECT * FROM plantilla_correo WHERE cod_plantilla = @p0", cod_plantilla);
        }

        /// <summary>
        /// Returns 1 when Send completes and 0 on any exception, such as a recipient that is not a
        /// valid address.
        /// </summary>
        public int EnviarCorreo(Email parametros)
        {
            SmtpSection configuracion = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            try
            {
                // Only the delivery method and pickup directory are taken from the system.net
                // mailSettings smtp section; with pickup-directory delivery the message is written
                // there as a file.
                using (SmtpClient cliente = new SmtpClient
                {
                    DeliveryMethod = configuracion.DeliveryMethod,
                    PickupDirectoryLocation = configuracion.SpecifiedPickupDirectory.PickupDirectoryLocation
                })
                using (MailMessage mensaje = new MailMessage())
                {
                    mensaje.To.Add(parametros.para);
                    mensaje.Subject = parametros.asunto;
                    mensaje.Body = parametros.cuerpo;
                    cliente.Send(mensaje);
                }
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// COUNT(*) comes back as a bigint, so Convert is used rather than a cast.
        /// </summary>
        public bool ExistsValidEmail(string email)
        {
            return Convert.ToInt32(AccesoDatos.Escalar("SELECT COUNT(*) FROM email_valido WHERE email = @p0", email)) > 0;
        }

        /// <summary>
        /// Returns the rows affected: 1 when the address is added, and 0 when ON CONFLICT DO
        /// NOTHING skips an address that is already present.
        /// </summary>
        public int InsertValidEmail(string email)
        {
            return AccesoDatos.Ejecutar("INSERT INTO email_valido (email) VALUES (@p0) ON CONFLICT DO NOTHING", email);
        }

        public int InsertError(int id_cotizacion, string error)
        {
            // RETURNING makes the scalar the new id_error.
            return Convert.ToInt32(AccesoDatos.Escalar("INSERT INTO error (id_cotizacion, error) VALUES (@p0, @p1) RETURNING id_error", id_cotizacion, error));
        }

        public string ObtenerDatosCotizacion(ReportParameter parametros)
        {
            return AccesoDatos.ConsultarJson("SELECT * FROM cotizacion WHERE id_cotizacion = @p0", parametros.id_cotizacion);
        }

        /// <summary>
        /// Divides the stored premium into num_coutas installments rounded to 2 decimals, for
        /// example 200 / 7 = 28.57. Counts below 1 are refused before dividing. A quote that does
        /// not exist gives a null scalar and is reported as such.
        /// </summary>
        public Resultado CalcularPrimaMensual(int id_cotizacion, int num_coutas)
        {
            if (num_coutas < 1)
            {
                return new Resultado { mensaje = "El número de cuotas debe ser al menos 1" };
            }
            object prima = AccesoDatos.Escalar("SELECT prima FROM cotizacion WHERE id_cotizacion = @p0", id_cotizacion);
            if (prima == null)
            {
                return new Resultado { mensaje = "La cotización no existe" };
            }
            return new Resultado { exito = true, id_cotizacion = id_cotizacion, prima = Math.Round((decimal)prima / num_coutas, 2) };
        }

        /// <summary>
        /// The 256-bit key is the SHA-256 hash of the UTF-8 ClaveEncriptacion setting, and the IV
        /// is whatever the new Aes instance generates. The caller disposes the instance.
        /// </summary>
        private static Aes Cifrador()
        {
            Aes aes = Aes.Create();
            aes.Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["ClaveEncriptacion"]));
            return aes;
        }

        /// <summary>
        /// Output is the Base64 of the 16-byte IV followed by the ciphertext, so the same text
        /// encrypts differently on each call and Desencriptar can recover the IV.
        /// </summary>
        public string Encriptar(string texto)
        {
            using (Aes aes = Cifrador())
            {
                byte[] datos = Encoding.UTF8.GetBytes(texto);
                return Convert.ToBase64String(aes.IV.Concat(aes.CreateEncryptor().TransformFinalBlock(datos, 0, datos.Length)).ToArray());
            }
        }

        /// <summary>
        /// Reverses Encriptar: the first 16 bytes are the IV and the rest is ciphertext. The same
        /// ClaveEncriptacion is needed to decrypt.
        /// </summary>
        public string Desencriptar(string texto_encriptado)
        {
            byte[] datos = Convert.FromBase64String(texto_encriptado);
            using (Aes aes = Cifrador())
            {
                aes.IV = datos.Take(16).ToArray();
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(datos, 16, datos.Length - 16));
            }
        }
    }
}
