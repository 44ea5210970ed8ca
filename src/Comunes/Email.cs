/*
 * Recipient, subject and plain body of a message that EnviarCorreo sends.
 */
namespace SYDENOR.Cotizador.Comunes
{
    public class Email
    {
        public string para { get; set; }
        public string asunto { get; set; }
        public string cuerpo { get; set; }
    }
}
