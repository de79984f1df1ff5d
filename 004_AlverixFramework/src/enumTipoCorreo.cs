/*
 * Four mail categories with explicit codes 1 through 4.
 */
namespace Alverix.Framework
{
    public enum enumTipoCorreo
    {
        CFDI=1,
        Soporte=2,
        Ventas=3,
        Contacto=4
    }
}
