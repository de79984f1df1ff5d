using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace Alverix.Framework
{
    /// <summary>
    /// Clase que maneja metodos para la realizacion de respaldos de bases de datos
    /// </summary>
    public class Respalda
    {
        /// <summary>
        /// Obtiene o establece el directorio de respaldo
        /// </summary>
        public string DirectorioRespaldos { get; set; }
        /// <summary>
        /// Obtiene o establece el nombre de la base de datos
        /// </summary>
        public string NombreBD
        {
            get; set;
        }
        /// <summary>
        /// Obtiene o establece el tipo de autentificación
        /// </summary>
        public bool EsWindowsAutentification { get; set; }
        /// <summary>
        /// Obtiene o establece el objeto Progreso
        /// </summary>
        public ProgressBar Progreso { get; set; }
        public Respalda()
        {
        }
        /// <summary>
        /// Respalda una base de datos
        /// </summary>
        /// <returns>verdadero si es satisfactorio el respaldo</returns>
        public bool BaseDatos()
        {
            bool Satisfactoria = false;
            Archivos archivos = new Archivos();
            //Se obtienen las variables de configuracion generales
            string servidor = ConfigurationManager.AppSettings["ServidorBD"];
            string usuario = ConfigurationManager.AppSettings["UsuarioBD"];
            string clave = ConfigurationManager.AppSettings["ClaveBD"];
            // The backup name carries the database name plus date and time down to the second, for
            // example Ventas_20xx0304-H09M05S07.bak, so two backups in the same second would share
            // a file. DirectorioRespaldos must end in a path separator.
            string rutarespaldo = DirectorioRespaldos + NombreBD + "_" + DateTime.Now.ToString("yyyyMMdd") + "-H" + DateTime.Now.Hour.ToString().PadLeft(2, '0') + "M" + DateTime.Now.Minute.ToString().PadLeft(2, '0') + "S" + DateTime.Now.Second.ToString().PadLeft(2, '0') + ".bak";
            Microsoft.SqlServer.Management.Smo.Backup respaldo = new Microsoft.SqlServer.Management.Smo.Backup();
            BackupDeviceItem deviceItem = new BackupDeviceItem(rutarespaldo, DeviceType.File);
            Microsoft.SqlServer.Management.Common.SqlConnectionInfo ci = new Microsoft.SqlServer.Management.Common.SqlConnectionInfo(servidor, usuario, clave);
            // Initialize overwrites any backup sets already in the target file instead of
            // appending to it.
            respaldo.Initialize = true;
            respaldo.Checksum = true;
            respaldo.Action = BackupActionType.Database;
            //Descripcion del respaldo
            respaldo.BackupSetDescription = NombreBD + ": " + DateTime.Now.ToShortDateString();
            respaldo.BackupSetName = "Respaldo";
            //Releva si es un backup incremental
            respaldo.Incremental = false;
            //Recibe el nombre de la base de datos
            respaldo.Database = NombreBD;

            //Fecha de expiracion
            // The expiration is set about ten years ahead (3560 days), which keeps the set from
            // being overwritten before then by media checks that honour expiration.
            respaldo.ExpirationDate = DateTime.Now.AddDays(3560);

            //Se trunca el log sin guardar los registros.
            respaldo.LogTruncation = BackupTruncateLogType.TruncateOnly;
            // Se pasan los dispositivos del respaldo
            respaldo.Devices.Add(deviceItem);
            respaldo.FormatMedia = false;
            // Se configura la conexión
            ci.UseIntegratedSecurity = EsWindowsAutentification;
            // The timeout is in seconds and covers only opening the connection, not how long the
            // backup runs.
            ci.ConnectionTimeout = 120;
            ci.DatabaseName = NombreBD;
            try
            {
                // Se ejecuta el respaldo
                Microsoft.SqlServer.Management.Smo.Server sqlSQLServer = new Microsoft.SqlServer.Management.Smo.Server(new ServerConnection(ci));
                Microsoft.SqlServer.Management.Smo.Database sqlDB = sqlSQLServer.Databases[NombreBD];
                // The handlers are attached on each call, so calling BaseDatos twice on one
                // instance updates the bar twice per event.
                respaldo.PercentComplete += respaldo_PercentComplete;
                respaldo.Complete += respaldo_Complete;
                respaldo.SqlBackup(sqlSQLServer);
                // Success is reported only when SqlBackup returns without throwing; any failure is
                // logged and turns into false.
                Satisfactoria = true;
            }
            catch (Exception ex)
            {
                LoggingBlock.RegistraEvento(enumTipoArchivo.LogBD, enumServicios.RespaldoBD, enumActividad.Generica, enumPrioridad.Media,
                    ex.Message, enumCategoria.Error);
                Satisfactoria = false;
            }
            return Satisfactoria;
        }

        void respaldo_Complete(object sender, ServerMessageEventArgs e)
        {
            // Progreso must be set before BaseDatos runs, because both handlers write to it
            // without a null check.
            Progreso.Value = 100;
        }

        void respaldo_PercentComplete(object sender, PercentCompleteEventArgs e)
        {
            // The bar's Maximum must allow 100, or setting Value throws.
            Progreso.Value = e.Percent;
        }
    }
}
