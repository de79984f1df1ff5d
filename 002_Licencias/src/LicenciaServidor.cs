using System;
using System.ComponentModel;

namespace Licencias
{
    /// <summary>
    /// Licencia que entrega ProveedorLicencias con el texto de la licencia validada
    /// </summary>
    public class LicenciaServidor : License
    {
        private string _LicenseKey;

        /// <summary>
        /// Crea la licencia del tipo indicado
        /// </summary>
        /// <param name="tipo">Tipo del objeto licenciado</param>
        /// <param name="key">Texto con la licencia</param>
        public LicenciaServidor(Type tipo, string key)
        {
            _LicenseKey = key;
        }

        /// <summary>
        /// Texto con la licencia
        /// </summary>
        public override string LicenseKey
        {
            get { return _LicenseKey; }
        }

        public override void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
