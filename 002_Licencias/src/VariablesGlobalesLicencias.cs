namespace Licencias
{
    /// <summary>
    /// Variables globales utilizadas por la validación de licencias
    /// </summary>
    public static class VariablesGlobalesLicencias
    {
        /// <summary>
        /// Nombre de la aplicación que se esta ejecutando (Proyecto)
        /// </summary>
        public static string Aplicacion { get; set; }
    }
}
