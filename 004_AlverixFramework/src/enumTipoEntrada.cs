/*
 * Two entry kinds: Directa is set to 1, so Redireccion becomes 2.
 */
namespace Alverix.Framework
{
    public enum enumTipoEntrada
    {
        Directa=1,
        Redireccion
        
    }
}
