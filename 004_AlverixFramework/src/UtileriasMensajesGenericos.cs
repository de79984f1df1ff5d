/*
 * Spanish error texts shown to the user, held as public static strings, one for each kind of
 * failure: bad request data, a generic processing failure, file generation, e-mail sending, no
 * file selected, missing permissions and bad e-mail addresses.
 */
namespace Alverix.Framework
{
    public static class UtileriasMensajesGenericos
    {
        /// <summary>
        /// These fields are not readonly, so an assignment anywhere changes the text that every
        /// later reader sees for the rest of the process.
        /// </summary>
        public static string ErrorPeticion = "La información recibida contiene errores. Corrija y vuelva a intentarlo. Si persiste el error envíe un correo al personal de soporte.";
        public static string ErrorGenerico = "Por el momento no es posible procesar su petición. Por favor, inténtelo más tarde. Si persiste el error envíe un correo al personal de soporte.";
        public static string ErrorGenericoArchivo = "Por el momento no es posible generar el archivo. Por favor, inténtelo más tarde. Si persiste el error envíe un correo al personal de soporte.";
        public static string ErrorGenericoEnvioCorreo = "Por el momento no es posible enviar el correo. Por favor, inténtelo más tarde. Si persiste el error envíe un correo al personal de soporte.";
        public static string ErrorArchivoVacio = "Seleccione el(los) archivo(s) antes de continuar.";
        public static string ErrorAutorizacion = "Lo sentimos pero no tiene los permisos suficientes para realizar la acción seleccionada. Consulte al Administrador del Sistema.";
        public static string ErrorEnviarEmail = "Error al enviar el documento. Revise que las direcciones de correo electrónico sean correctas.";
    }
}
