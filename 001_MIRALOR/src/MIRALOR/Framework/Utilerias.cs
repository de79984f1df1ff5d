using System;
using System.Globalization;
using Alverix.ContabilidadV1;

namespace MIRALOR.Framework
{
    /// <summary>
    /// Conversiones de los valores del libro de Excel a los que piden los archivos de contabilidad
    /// electrónica. Un texto que no corresponde a ningún valor genera una excepción.
    /// </summary>
    public static class Utilerias
    {
        /// <summary>
        /// Número del mes (1 a 12) a partir de su nombre, en mayúsculas o minúsculas, o de su número
        /// </summary>
        public static int ObtieneIdMes(string mes)
        {
            return (int)ObtieneValor<Alverix.ContabilidadV1.Mes>(mes);
        }

        /// <summary>
        /// N o C a partir de N/Normal o C/Complementaria
        /// </summary>
        public static string ObtieneTipoEnvio(string tipoEnvio)
        {
            string valor = tipoEnvio.Trim().ToUpper();
            if (valor == "NORMAL" || valor == "COMPLEMENTARIA")
            {
                valor = valor.Substring(0, 1);
            }
            return ObtieneValor<TipoEnvio>(valor).ToString();
        }

        /// <summary>
        /// Clave del tipo de solicitud (AF, FC, DE o CO) con la que empieza el texto
        /// </summary>
        public static string ObtieneTipoSolicitud(string tipoSolicitud)
        {
            return ObtieneValor<TipoSolicitud>(tipoSolicitud.Trim().Substring(0, 2)).ToString();
        }

        /// <summary>
        /// Fecha dd/MM/yyyy, con o sin hora, en la forma yyyy-MM-dd
        /// </summary>
        public static string ObtieneCadenaFechaFormatoUSA(string fecha)
        {
            return DateTime.ParseExact(fecha.Trim().Split(' ')[0], "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Clave de tres dígitos del banco a partir de su nombre en Bancos; vacía si no hay banco
        /// </summary>
        public static string ObtieneCodigoBancoCadena(string banco)
        {
            return banco.Trim().Length == 0 ? string.Empty : ((int)ObtieneValor<Bancos>(banco)).ToString("000");
        }

        /// <summary>
        /// Clave de dos dígitos del método de pago a partir de su nombre en MetodosPago; vacía si no hay método
        /// </summary>
        public static string ObtieneCodigoMetodoPagoCadena(string metodoPago)
        {
            return metodoPago.Trim().Length == 0 ? string.Empty : ((int)ObtieneValor<MetodosPago>(metodoPago)).ToString("00");
        }

        /// <summary>
        /// Miembro del enumerador por su nombre (los espacios valen por guiones bajos, sin importar mayúsculas) o por su número
        /// </summary>
        private static T ObtieneValor<T>(string texto)
        {
            T valor = (T)Enum.Parse(typeof(T), texto.Trim().Replace(' ', '_'), true);
            if (!Enum.IsDefined(typeof(T), valor))
            {
                throw new ArgumentException("El valor " + texto + " no es válido para " + typeof(T).Name);
            }
            return valor;
        }
    }
}
