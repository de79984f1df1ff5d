/*
 * Mail server kinds: Gmail is 1, then Local 2 and Externo 3.
 */
namespace Alverix.Framework
{
    public enum enumTipoServidorCorreo
    {
        Gmail= 1,
        Local,
        Externo
    }
}
