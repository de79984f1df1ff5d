using System;
using System.Globalization;
using System.Management;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace Licencias
{
    /// <summary>
    /// Utilerías de la validación de licencias: valores del registro, fechas de vigencia y datos del equipo
    /// </summary>
    public static class Utilerias
    {
        /// <summary>
        /// Agrega (o reemplaza) un valor en la clave de la aplicación
        /// </summary>
        public static void AgregaClave(string aplicacion, string nombre, string valor)
        {
            using (RegistryKey clave = Registry.CurrentUser.CreateSubKey(@"Software\" + aplicacion))
            {
                clave.SetValue(nombre, valor);
            }
        }

        /// <summary>
        /// Actualiza un valor en la clave de la aplicación
        /// </summary>
        public static void ActualizaClave(string aplicacion, string nombre, string valor)
        {
            AgregaClave(aplicacion, nombre, valor);
        }

        /// <summary>
        /// Lee un valor de la clave de la aplicación; null si nunca se escribió
        /// </summary>
        public static string LeeClave(string aplicacion, string nombre)
        {
            using (RegistryKey clave = Registry.CurrentUser.OpenSubKey(@"Software\" + aplicacion))
            {
                return clave == null ? null : (string)clave.GetValue(nombre);
            }
        }

        /// <summary>
        /// Fecha de hoy más los días indicados, como dd/MM/yyyy
        /// </summary>
        public static string GeneraTiempo(int dias)
        {
            return DateTime.Today.AddDays(dias).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Verdadero mientras hoy no haya pasado la fecha de vigencia
        /// </summary>
        public static bool ChecarTiempo(DateTime vigencia)
        {
            return DateTime.Today <= vigencia.Date;
        }

        /// <summary>
        /// Identificador del procesador como lo reporta Windows
        /// </summary>
        public static string ObtieneProcesador()
        {
            return ConsultaEquipo("SELECT ProcessorId FROM Win32_Processor", "ProcessorId");
        }

        /// <summary>
        /// Número de serie de la tarjeta madre como lo reporta Windows
        /// </summary>
        public static string ObtieneTM()
        {
            return ConsultaEquipo("SELECT SerialNumber FROM Win32_BaseBoard", "SerialNumber");
        }

        /// <summary>
        /// Llave del equipo: procesador y tarjeta madre separados por |
        /// </summary>
        public static string ObtieneLlave()
        {
            return ObtieneProcesador() + "|" + ObtieneTM();
        }

        /// <summary>
        /// Indica si hay una red disponible
        /// </summary>
        public static bool RevisaConexionRed()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        private static string ConsultaEquipo(string consulta, string propiedad)
        {
            try
            {
                using (ManagementObjectSearcher buscador = new ManagementObjectSearcher(consulta))
                {
                    foreach (ManagementObject objeto in buscador.Get())
                    {
                        return Convert.ToString(objeto[propiedad]).Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingBlockLicencias.RegistraEvento(enumTipoArchivoLicencias.LogLicencias, enumServiciosLicencias.FrameWork, enumActividadLicencias.Generica, enumPrioridadLicencias.Media, ex.Message + " - " + ex.StackTrace, enumCategoriaLicencias.Error);
            }
            return string.Empty;
        }
    }
}
