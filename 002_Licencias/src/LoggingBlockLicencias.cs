using System;
using System.IO;

namespace Licencias
{
    /// <summary>
    /// Registro de eventos de la validación de licencias
    /// </summary>
    public static class LoggingBlockLicencias
    {
        /// <summary>
        /// Registra el evento en el archivo del tipo y del día, en el directorio actual (por ejemplo LogLicencias20xx0304.txt); un error al registrar se ignora
        /// </summary>
        public static void RegistraEvento(enumTipoArchivoLicencias tipoArchivo, enumServiciosLicencias servicio, enumActividadLicencias actividad, enumPrioridadLicencias prioridad, string error, enumCategoriaLicencias categoria)
        {
            string archivo = tipoArchivo.ToString() + DateTime.Now.ToString("yyyyMMdd") + ".txt";
            string nl = Environment.NewLine;
            try
            {
                File.AppendAllText(archivo, "--------------------- ENCABEZADO ----------------------------" + nl
                    + "Fecha y Hora: " + DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond.ToString() + nl
                    + "Mensaje: " + error + nl + "Categoria: " + categoria + nl + "Actividad: " + actividad + nl
                    + "Prioridad: " + prioridad + nl + "Servicio: " + servicio + nl
                    + "Equipo: " + Environment.MachineName + nl + "Dominio: " + Environment.UserDomainName + nl
                    + "--------------------- PIE DE PAGINA ----------------------------" + nl + nl);
            }
            catch (Exception)
            {
            }
        }
    }
}
