using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace Alverix.Framework
{
    /// <summary>
    /// Restaura respaldos de base de datos
    /// </summary>
    public class Restaura
    {
        /// <summary>
        /// Obtiene o establece la ruta del archivo
        /// </summary>
        public string RutaArchivo { get; set; }
        /// <summary>
        /// Obtiene o establece el nombre de la base de datos
        /// </summary>
        public string NombreBD { get; set; }
        /// <summary>
        /// Obtiene o establece la ruta de los archivos de la base de datos
        /// </summary>
        public string ArchivosBD { get; set; }
        /// <summary>
        /// Obtiene o establece la cadena de conexion de la base de datos
        /// </summary>
        public string CadenaConexion { get; set; }
        /// <summary>
        /// Obtiene o establece el objeto ProgressBar
        /// </summary>
        public ProgressBar Progreso { get; set; }
        public Restaura()
        { }
        /// <summary>
        /// Cierra las conexiones de la base de datos
        /// </summary>
        /// <returns>verdadero si se ejecuto correctamente</returns>
        public bool CierraConexiones()
        {
            bool Ok = false;
            SqlCommand comando = new SqlCommand();
            SqlConnection conexion = new SqlConnection();
            conexion.ConnectionString = CadenaConexion;
            //Prepara comandos para cerrar las conexiones de la base de datos
            string script = "USE master ";
            // Doubling every closing bracket keeps a name containing ] inside the bracketed
            // identifier; a null name becomes an empty identifier.
            script = script + " ALTER DATABASE [" + (NombreBD ?? string.Empty).Replace("]", "]]") + "]";
            // WITH ROLLBACK IMMEDIATE rolls back open transactions and drops the other connections
            // at once instead of waiting for them, so the restore is not blocked by users still
            // connected.
            script = script + " SET OFFLINE WITH ROLLBACK IMMEDIATE ";
            // The script has no GO line break in it, so the split returns it as a single command;
            // the loop still skips empty pieces that a multi-batch script would leave behind.
            string[] commandStrings = ParseScriptToCommands(script);
            string comandoInstruccion = string.Empty;
            try
            {
                // The connection is opened here and released in the finally block.
                if (conexion.State != System.Data.ConnectionState.Open)
                {
                    conexion.Open();
                }
                comando.Connection = conexion;

                foreach (string textoComando in commandStrings)
                {
                    if (textoComando.Length > 0)
                    {
                        comando.CommandText = textoComando;
                        comando.ExecuteNonQuery();
                    }
                }
                Ok = true;
            }
            catch (SqlException Excepcion)
            {
                LoggingBlock.RegistraEvento(enumTipoArchivo.LogBD, enumServicios.RestauraBD, enumActividad.Generica, enumPrioridad.Media,
                    Excepcion.Message, enumCategoria.Error);
            }
            finally
            {
                comando.Dispose();
                conexion.Dispose();
            }
            return Ok;
        }
        /// <summary>
        /// Divide el script sql en comandos separados por GO
        /// </summary>
        /// <param name="strScript">script sql</param>
        /// <returns>Arreglo de cadena GO</returns>
        private string[] ParseScriptToCommands(string strScript)
        {
            // The split needs GO followed by CR LF; a GO at the end of the script or followed only
            // by LF is not treated as a separator.
            return Regex.Split(strScript, @"GO" + "\r\n", RegexOptions.IgnoreCase);
        }
        /// <summary>
        /// Restaura un respaldo de base de datos
        /// </summary>
        /// <returns>verdadero si se ejecuto correctamente la restauracion</returns>
        public bool BaseDatos()
        {
            bool Ok = false;
            //Configura el origen de los datos a respaldar
            Microsoft.SqlServer.Management.Smo.Restore restaura = new Microsoft.SqlServer.Management.Smo.Restore();
            BackupDeviceItem dispositivo = new BackupDeviceItem(RutaArchivo, DeviceType.File);
            //Pasamos los datos de la ruta de los dispositivos que se utilizara en la restauracion
            restaura.Devices.Add(dispositivo);
            //Recibimos la base de datos que sobre escribiremos
            restaura.Database = NombreBD;
            //Servidor de base de datos
            string servidor = ConfigurationManager.AppSettings["ServidorBD"];
            string sUsuario = ConfigurationManager.AppSettings["UsuarioBD"];
            string sclave = ConfigurationManager.AppSettings["ClaveBD"];
            Microsoft.SqlServer.Management.Smo.Server sqlSQLServer = new Microsoft.SqlServer.Management.Smo.Server(new ServerConnection(servidor, sUsuario, sclave));
            Microsoft.SqlServer.Management.Smo.Database sqlDB = sqlSQLServer.Databases[NombreBD];
            //Tipo de la restauracion sera una Database
            restaura.Action = RestoreActionType.Database;
            // The data and log files are moved to ArchivosBD under the database name, so
            // ArchivosBD must end in a path separator.
            string archivoMDF = ArchivosBD + NombreBD + ".mdf";
            string archivoLDF = ArchivosBD + NombreBD + ".ldf";
            Microsoft.SqlServer.Management.Smo.Database destinoBD = sqlSQLServer.Databases[NombreBD];
            // RelocateFile takes logical file names; the restore works only if the backup's
            // logical names are NombreBD and NombreBD_log.
            restaura.RelocateFiles.Add(new RelocateFile(NombreBD, archivoMDF));
            restaura.RelocateFiles.Add(new RelocateFile(NombreBD + "_log", archivoLDF));
            // ReplaceDatabase lets the restore overwrite an existing database of the same name,
            // including one taken offline by CierraConexiones.
            restaura.ReplaceDatabase = true;
            // Progress is reported in 10% steps, so the bar moves in tenths until Complete sets it
            // to 100.
            restaura.PercentCompleteNotification = 10;
            restaura.PercentComplete += restaurar_PercentComplete;
            restaura.Complete += restaurar_Complete;
            try
            {
                restaura.SqlRestore(sqlSQLServer);
                // The database is looked up again after the restore and set online; this throws if
                // it is not in the server's collection, and that failure is logged and returns
                // false even though the restore itself finished.
                sqlSQLServer.Databases[NombreBD].SetOnline();
                sqlSQLServer.Refresh();
                Ok = true;
            }
            catch (Exception ex)
            {
                LoggingBlock.RegistraEvento(enumTipoArchivo.LogBD, enumServicios.RestauraBD, enumActividad.Generica, enumPrioridad.Media,
                    ex.Message, enumCategoria.Error);
                Ok = false;
            }
            return Ok;
        }

        void restaurar_Complete(object sender, ServerMessageEventArgs e)
        {
            Progreso.Value = 100;
        }

        void restaurar_PercentComplete(object sender, PercentCompleteEventArgs e)
        {
            // Progreso must be set, and its Maximum must allow 100, before BaseDatos runs.
            Progreso.Value = e.Percent;
        }


    }
}
