/*
 * Only Factura is set to 1; each later member counts up, so ReciboDonatario is 8.
 */
namespace Alverix.Framework
{
    public enum enumTipoDocumento
    {
        Factura = 1,
        NotaCargo,
        NotaCredito,
        ReciboHonorarios,
        ReciboArrendamiento,
        CartaPorte,
        ReciboNomina,
        ReciboDonatario
    }
}
