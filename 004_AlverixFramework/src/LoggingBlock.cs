using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Alverix.Framework
{
    /// <summary>
    /// Maneja funciones de registro de eventos
    /// </summary>
    public static class LoggingBlock
    {
        /// <summary>
        /// Obtiene o registra la ruta donde se almacenaran los archivos de registro
        /// </summary>
        public static string RutaLogs { get; set; }

        /// <summary>
        /// Registra un evento en los logs
        /// </summary>
        /// <param name="tipoArchivo">Tipo de Archivo</param>
        /// <param name="servicio">Motivo del evento</param>
        /// <param name="actividad">Actividad</param>
        /// <param name="prioridad">Prioridad</param>
        /// <param name="error">Texto de error</param>
        /// <param name="categoria">Categoria</param>
        public static void RegistraEvento(enumTipoArchivo tipoArchivo, enumServicios servicio, enumActividad actividad, enumPrioridad prioridad, string error, enumCategoria categoria)
        {
            // The file name is the enum name followed by the date as yyyyMMdd, so every event of
            // one type on one day lands in the same file; for example LogBD on a 4 March gives
            // LogBD20xx0304.txt. Year is not padded, so years below 1000 would shorten the name.
            string nombreArchivo = tipoArchivo.ToString() + DateTime.Now.Year + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + ".txt";
            StreamWriter sw = null;
            // RutaLogs is joined with no separator, so it must end in a path separator; a null
            // RutaLogs gives a bare file name in the current directory.
            string archivo = RutaLogs + nombreArchivo;
            try
            {
                // Both branches give a writer at the end of the file; the check only decides
                // between appending to today's file and starting a new one.
                if (File.Exists(archivo))
                {
                    sw = File.AppendText(archivo);
                }
                else
                {
                    sw = File.CreateText(archivo);
                }
                sw.WriteLine(Formato(servicio.ToString(), actividad.ToString(), prioridad.ToString(), error, categoria.ToString()));
                sw.Flush();
            }
            catch (Exception)
            {
                // Any failure to log is swallowed so that logging never breaks the caller,
                // including the catch blocks of the backup and restore code that call into it.
                return;
            }
            finally
            {
                // The finally runs after the early return above, so the writer is closed on both
                // the success and the failure path.
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Define el formato en el que se registraran los eventos
        /// </summary>
        /// <param name="servicio">Servicio</param>
        /// <param name="actividad">Actividad</param>
        /// <param name="prioridad">Prioridad</param>
        /// <param name="error">Detalle del error</param>
        /// <param name="categoria">Categoria</param>
        /// <returns></returns>
        static string Formato(string servicio, string actividad, string prioridad, string error, string categoria)
        {
            StringBuilder informacion = new StringBuilder();
            informacion.Append("--------------------- ENCABEZADO ----------------------------");
            informacion.Append(Environment.NewLine);
            // Milliseconds are appended after the full date and time because the default DateTime
            // string carries only seconds, so two events in the same second can still be told
            // apart.
            informacion.Append("Fecha y Hora: " + DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond.ToString());
            informacion.Append(Environment.NewLine);
            informacion.Append("Mensaje: " + error);
            informacion.Append(Environment.NewLine);
            informacion.Append("Categoria: " + categoria);
            informacion.Append(Environment.NewLine);
            informacion.Append("Actividad: " + actividad);
            informacion.Append(Environment.NewLine);
            informacion.Append("Prioridad: " + prioridad);
            informacion.Append(Environment.NewLine);
            informacion.Append("Servicio: " + servicio);
            informacion.Append(Environment.NewLine);
            informacion.Append("Equipo: " + Environment.MachineName);
            informacion.Append(Environment.NewLine);
            informacion.Append("Dominio: " + Environment.UserDomainName);
            informacion.Append(Environment.NewLine);
            informacion.Append("--------------------- PIE DE PAGINA ----------------------------");
            informacion.Append(Environment.NewLine);
            return informacion.ToString();

        }
    }
}
