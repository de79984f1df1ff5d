/*
 * Four update kinds, each with an explicit code from 1 to 4.
 */
namespace Alverix.Framework
{
    public enum enumTipoActualizacion
    {
        Descargado = 1,
        Enviado = 2,
        Impreso= 3,
        Cancelacion = 4
    }
}
