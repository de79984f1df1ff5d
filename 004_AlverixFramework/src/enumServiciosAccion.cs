/*
 * Service actions, each pinned to an explicit integer code; 0, the enum's default, matches no
 * member.
 */
namespace Alverix.Framework
{
    public enum enumServiciosAccion
    {
        Agregar=1,
        Eliminar=2,
        Consultar=3,
        Editar=4,
        Cancelar=5,
        EnviarCorreo=6,
        /// <summary>
        /// No member takes 7, so the codes are not contiguous.
        /// </summary>
        GenerarReporteCFDI= 8,
        ImportarArchivo= 9,
        ProcesarArchivo = 10,
        ValidarModulo = 11,
        ValidarModuloActividad= 12,
        GeneraFactura= 13
    }
}
