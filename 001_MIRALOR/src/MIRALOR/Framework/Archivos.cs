namespace MIRALOR.Framework
{
    /// <summary>
    /// Operaciones sobre archivos y directorios; son las de Alverix.Framework.Archivos
    /// </summary>
    public class Archivos : Alverix.Framework.Archivos
    {
    }
}
