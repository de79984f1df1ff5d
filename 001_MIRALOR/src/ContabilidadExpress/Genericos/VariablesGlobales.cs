/*
 * Static settings shared across the process. Program assigns the paths and the application
 * identifier at startup, and the license checks read them.
 */
using Licencias;

namespace ContabilidadExpress.Genericos
{
    public static class VariablesGlobales
    {
        public static string DirectorioLicencia { get; set; }
        public static string ArchivoLicencia { get; set; }
        public static string Aplicacion { get; set; }
        public static string DirectorioAplicacion { get; set; }
        public static string Mensaje { get; set; }
    }
}
