namespace MIRALOR.Framework
{
    /// <summary>
    /// Registro de eventos; entrega cada evento a Alverix.Framework.LoggingBlock, con la misma ruta de archivos
    /// </summary>
    public static class LoggingBlock
    {
        /// <summary>
        /// Ruta donde se almacenan los archivos de registro; debe terminar en separador
        /// </summary>
        public static string RutaLogs
        {
            get { return Alverix.Framework.LoggingBlock.RutaLogs; }
            set { Alverix.Framework.LoggingBlock.RutaLogs = value; }
        }

        /// <summary>
        /// Registra un evento; cada enumerador se entrega por su número
        /// </summary>
        public static void RegistraEvento(enumTipoArchivo tipoArchivo, enumServicios servicio, enumActividad actividad, enumPrioridad prioridad, string error, enumCategoria categoria)
        {
            Alverix.Framework.LoggingBlock.RegistraEvento((Alverix.Framework.enumTipoArchivo)tipoArchivo, (Alverix.Framework.enumServicios)servicio, (Alverix.Framework.enumActividad)actividad, (Alverix.Framework.enumPrioridad)prioridad, error, (Alverix.Framework.enumCategoria)categoria);
        }
    }
}
