/*
 * Starts the application only with administrator rights. Without them it relaunches itself
 * elevated through the runas verb and exits. Once elevated, it works out the install directory
 * from the command line and stores the paths and the application identifier in VariablesGlobales.
 * It then creates the working folders and, when no stored entry is found, writes an initial set of
 * encrypted license entries before opening the main form. GeneraCarpetasTrabajo must run before
 * ValidaLicencia, because ValidaLicencia reads VariablesGlobales.Aplicacion.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;
using Licencias;
using Alverix.Seguridad;
using ContabilidadExpress;
using ContabilidadExpress.Genericos;

namespace ContabilidadExpress
{
    /// <summary>
    /// OperacionesGlobales passes typeof(Program) to LicenseManager, so this attribute selects the
    /// provider that judges every module license.
    /// </summary>
    [LicenseProvider(typeof(ProveedorLicencias))]
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                // Relaunch the application in elevated mode.
                ProcessStartInfo startInfo = new ProcessStartInfo(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
                startInfo.UseShellExecute = true;
                startInfo.Verb = "runas";
                try
                {
                    // The elevated copy enters Main again from the start. This instance only
                    // launches it.
                    Process.Start(startInfo);
                }
                catch (Exception)
                {
                    // If the launch throws, for example because elevation is refused, only a
                    // message is shown, and this instance still exits.
                    MessageBox.Show("Lo sentimos no se puede iniciar el sistema ya que requiere permisos de administrador");
                }
                Application.Exit();
                return;
            }

            GeneraCarpetasTrabajo();

            AbreAplicacion();
        }

        private static void AbreAplicacion()
        {
            ValidaLicencia();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new GeneraArchivos());
        }

        private static void GeneraCarpetasTrabajo()
        {
            string strDirectorioApp = string.Empty;
            try
            {
                // Removes quotes and the word "console" from the raw command line, then takes its
                // directory. For example, "C:\App\Prog.exe" in quotes becomes C:\App\Prog.exe,
                // then C:\App, and finally C:\App\ with the trailing backslash.
                strDirectorioApp = System.IO.Path.GetDirectoryName(Environment.CommandLine.Replace("console", " ").Replace("\"", "")) + @"\";
            }
            catch (Exception)
            {
                // If the command line cannot be parsed as a path, a fixed install folder is used
                // instead.
                strDirectorioApp = @"C:\Program Files\Empresa Ejemplo\ContabilidadExpress\";
            }

            // Every later path here is built by plain concatenation, so strDirectorioApp must end
            // with a backslash.
            VariablesGlobales.DirectorioLicencia = strDirectorioApp + "Licencias";
            VariablesGlobales.ArchivoLicencia = strDirectorioApp + "Licencias\\Licencia.lic";
            VariablesGlobales.Aplicacion = "yFNdFoSCP7dWTiHDWuq8elJ9EeiDxPCkrOSuyzuCscQvy726unEStop0U1iUf8";
            // Both this program and the licensing library receive the same identifier.
            VariablesGlobalesLicencias.Aplicacion = "yFNdFoSCP7dWTiHDWuq8elJ9EeiDxPCkrOSuyzuCscQvy726unEStop0U1iUf8";
            VariablesGlobales.DirectorioAplicacion = strDirectorioApp;

            MIRALOR.Framework.Archivos oArchivos = new MIRALOR.Framework.Archivos();
            oArchivos.CreaDirectorio(strDirectorioApp);
            oArchivos.CreaDirectorio(strDirectorioApp + "Logs");
            oArchivos.CreaDirectorio(strDirectorioApp + "Licencias");
            // The log path is set only after the Logs folder has been created.
            MIRALOR.Framework.LoggingBlock.RutaLogs = strDirectorioApp + "Logs\\";

            // These folders are fixed on drive C, whatever directory the program runs from.
            oArchivos.CreaDirectorio("C:\\Contabilidad Express");
            oArchivos.CreaDirectorio("C:\\Contabilidad Express\\ArchivosGenerados");
        }

        private static void ValidaLicencia()
        {
            Encriptacion oEncriptacion = new Encriptacion();
            EncriptacionLicencias oEncriptacionLicencias = new EncriptacionLicencias();
            string strTiempo = string.Empty;

            // Reads a stored entry under the application identifier. A null result is treated as
            // meaning nothing has been stored yet.
            strTiempo = Utilerias.LeeClave(VariablesGlobales.Aplicacion, "Jrp6F8wtZZ/Zlcv/uNHdijZjLSgyUJ/dQukC262NE4M=");
            if (strTiempo == null)
            {
                // The last of these three writes uses the same key that was just read, so later
                // runs find it and skip this block.
                Utilerias.AgregaClave(VariablesGlobales.Aplicacion, "P77EJKt8A8JrRmj6BPEZ9EihfCGjTCS+OXy+/1z0bAk=", "i14dNKp/5ftm93mUjxO3dIf14SGWvjWJUfrnE51SscI=");
                strTiempo = Utilerias.GeneraTiempo(0);
                Utilerias.AgregaClave(VariablesGlobales.Aplicacion, "cuR0LmSfXK8EvFJo/dNEIfoqWFKFjB8RqhIRpxCiY58=", oEncriptacion.EncryptaCadena(Alverix.Seguridad.KeyPublic.ParametrosConfiguracion, strTiempo));
                // GeneraTiempo is called again with a different argument, and this result is
                // encrypted with the licensing library's encryptor and parameters rather than the
                // general one.
                strTiempo = Utilerias.GeneraTiempo(15);
                Utilerias.AgregaClave(VariablesGlobales.Aplicacion, "Jrp6F8wtZZ/Zlcv/uNHdijZjLSgyUJ/dQukC262NE4M=", oEncriptacionLicencias.EncryptaCadena(Licencias.KeyPublic.ParametrosConfiguracion, strTiempo));
            }
        }
    }
}
