using System;
using System.Configuration;

namespace Alverix.Framework
{
    public static class UtileriasConfiguracion
    {
        /// <summary>
        /// Método que permite obtener el tipo de sistema en que se está trabajando
        /// </summary>
        /// <returns>String con la descripción del tipo de sistema</returns>
        public static string TipoAplicacion()
        {
            // Returns null when the "Servidor" key is missing.
            return ConfigurationManager.AppSettings["Servidor"];
        }

    }
}
