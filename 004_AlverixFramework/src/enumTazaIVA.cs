/*
 * IVA rate kinds with explicit values 1, 2 and 4, skipping 3.
 */
namespace Alverix.Framework
{
    public enum enumTazaIVA
    {
        Excento = 1,
        Cero = 2,
        General = 4
    }
}
