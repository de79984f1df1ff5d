/*
 * Checks whether the running application holds a valid license for a given module. It returns true
 * or false and shows an informational message whenever the answer is no.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Licencias;
namespace ContabilidadExpress.Genericos
{
    public static class OperacionesGlobales
    {
        public static bool ValidaLicencia(string modulo)
        {
            // Starts as false, so an exception during the check also leaves the module denied.
            bool lbLicenciaValida = false;
            try
            {
                // The license file path and the module name are passed together as the context for
                // the check. Program fills in ArchivoLicencia at startup, which must happen before
                // this runs.
                string[] oLicenceContextKeyPublic ={ VariablesGlobales.ArchivoLicencia, modulo };
                License licences = null;
                VariablesGlobalesLicencias.Aplicacion = VariablesGlobales.Aplicacion;
                // LicenseManager.IsValid uses the LicenseProvider attribute declared on Program,
                // so that provider decides the result. The returned license object is not used
                // afterwards.
                lbLicenciaValida = LicenseManager.IsValid(typeof(Program), oLicenceContextKeyPublic, out licences);

                if (!lbLicenciaValida)
                    MessageBox.Show("Lo sentimos aun no tiene una licencia válida que le permita usar esta opción del sistema. Para comprar una por favor envíe un correo a la dirección soporte@contabilidad.example indicando el número de equipos de computo a los que se le instalarán y recibirá las instrucciones para la adquisición de las licencias.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                // A failure during validation shows the same message as a rejected license, and
                // the method returns false.
                MessageBox.Show("Lo sentimos aun no tiene una licencia válida que le permita usar esta opción del sistema. Para comprar una por favor envíe un correo a la dirección soporte@contabilidad.example indicando el número de equipos de computo a los que se le instalarán y recibirá las instrucciones para la adquisición de las licencias.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return lbLicenciaValida;
        }
    }
}
