/*
 * Report kinds counting up from CFDI at 1 to PruebaIngresoVehiculo at 5.
 */
namespace Alverix.Framework
{
    public enum enumTipoReporte
    {
        CFDI =1,
        Emitidos,
        IngresoVehiculo,
        ReporteIngresos,
        PruebaIngresoVehiculo
        
    }
}
