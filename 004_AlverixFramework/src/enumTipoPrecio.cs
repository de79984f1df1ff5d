/*
 * Two price kinds: Folio is 1 and Timbre follows as 2.
 */
namespace Alverix.Framework
{
    public enum enumTipoPrecio
    {
        Folio = 1,
        Timbre
    }
}
