namespace Alverix.Framework
{
    /// <summary>
    /// Each log kind has its own explicit number, so adding one means taking the next free one.
    /// </summary>
    public enum enumTipoArchivo
    {
        LogBD =1,
        LogUI = 2,
        LogSello = 3,
        LogEncriptar = 4,
        LogServiciosWindows = 5,
        LogValidarCFDI=6, 
        LogTimbraSF=7,
        LogProcesaArchivo = 8,
        LogWCF = 9,
        LogFramework = 10,
        Error = 11,
        Evento = 12
    }
}
