/*
 * Checks input text and numbers against fixed formats and ranges, and each method returns true or
 * false. The length-bounded methods splice Minimo and Maximo into a {Minimo,Maximo} quantifier
 * anchored by ^ and $, so the whole string must use allowed characters and its length must fall
 * within that range. Some of them accept a null value when Minimo is 0. The others pass null to
 * Regex.IsMatch, which throws ArgumentNullException.
 */
using System.Text.RegularExpressions;

namespace Alverix.Framework
{
    public static class UtileriasValidacionDatos
    {
        public static bool ValidaUsuario(string valor, int Minimo, int Maximo)
        {
            // Only ASCII letters, digits, underscore, dot and hyphen are allowed. With Minimo 3
            // and Maximo 20, "user_01" matches but "user 01" fails on the space. If Minimo is
            // greater than Maximo, the Regex constructor throws ArgumentException.
            Regex rx = new Regex("^[A-Za-z0-9_\\.\\-]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);

            return rx.IsMatch(valor);
        }

        public static bool ValidaPassword(string valor, int Minimo, int Maximo)
        {
            // Lookaheads require at least one digit, one lowercase ASCII letter, one uppercase
            // ASCII letter and one character from the symbol set, which includes ñ, Ñ and
            // whitespace. The length range then applies to the whole string.
            Regex rx = new Regex("^(?=.*\\d)(?=.*[a-z])(?=.*[A-Z])(?=.*[ñÑ@_\\.,;:\\-!¡#\\$%&/=\\s]).{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);

            return rx.IsMatch(valor);
        }

        public static bool ValidaLetras(string valor, int Minimo, int Maximo)
        {
            Regex rx = new Regex("^[A-Za-z]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);

            return rx.IsMatch(valor);
        }

        public static bool ValidaLetrasNumeros(string valor, int Minimo, int Maximo)
        {
            bool retorno = false;
            // Null is accepted only when Minimo is 0. A null value with a larger Minimo reaches
            // IsMatch and throws. An empty string is still run through the pattern.
            if (Minimo == 0 && valor == null)
            {
                retorno = true;
            }
            else
            {
                Regex rx = new Regex("^[A-Za-z0-9ñÑáéíóúÁÉÍÓÚ]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);

                retorno = rx.IsMatch(valor);
            }

            return retorno;
        }

        public static bool ValidaAlfanumericosAmperson(string valor, int Minimo, int Maximo)
        {
            bool retorno = false;
            if (Minimo == 0 && valor == null)
            {
                retorno = true;
            }
            else
            {
                // This set allows & but not @. ValidaAlfanumericos allows @ but not &, and
                // ValidaNombreRazonSocial allows both.
                Regex rx = new Regex("^[A-Za-z0-9ñÑáéíóúÁÉÍÓÚ&_\\.,:\\-\\{\\}\\[\\]\\+\\*!¡¿\\?#\\$%'/\\(\\)=\\s]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);

                retorno = rx.IsMatch(valor);
            }

            return retorno;
        }

        public static bool ValidaAlfanumericos(string valor, int Minimo, int Maximo)
        {
            bool retorno = false;
            if (Minimo == 0 && valor == null)
            {
                retorno = true;
            }
            else
            {
                Regex rx = new Regex("^[A-Za-z0-9ñÑáéíóúÁÉÍÓÚ@_\\.,:\\-\\{\\}\\[\\]\\+\\*!¡¿\\?#\\$%'/\\(\\)=\\s]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);
                retorno = rx.IsMatch(valor);
            }

            return retorno;
        }

        public static bool ValidaNombreRazonSocial(string valor, int Minimo, int Maximo)
        {
            bool retorno = false;
            if (Minimo == 0 && valor == null)
            {
                retorno = true;
            }
            else
            {
                Regex rx = new Regex("^[A-Za-z0-9ñÑáéíóúÁÉÍÓÚ&@_\\.,:\\-\\{\\}\\[\\]\\+\\*!¡¿\\?#\\$%'/\\(\\)=\\s]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);

                retorno = rx.IsMatch(valor);
            }

            return retorno;
        }

        public static bool ValidaNumeros(string valor, int Minimo, int Maximo)
        {
            Regex rx = new Regex("^[0-9]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);

            return rx.IsMatch(valor);
        }

        /// <summary>
        /// The pattern takes 3 or 4 letters, &amp; or whitespace, then a two-digit year, month 01
        /// to 12, day 01 to 31 and three letters or digits. "ABCD800101XY1" matches, but a month of
        /// 13 fails.
        /// </summary>
        public static bool ValidaRFC(string valor)
        {
            //Expresion de validacion de RFC personas morales y fisicas.
            Regex rx = new Regex(@"^([A-Za-z&\s]{3,4})(\d\d)(0[1-9]|1[012])(0[1-9]|[12]\d|30|31)(([a-zA-Z0-9]|[a-zA-Z]|[0-9]){3})$", RegexOptions.Compiled);
            return rx.IsMatch(valor);
        }

        public static bool ValidaFecha(string valor)
        {
            // The whole text must be the date. Day 31 is accepted for any month; the year must be
            // 1000 to 9999.
            Regex rx = new Regex(@"^((([1-9]|[1-2][0-9]|3[0-1]|0[1-9])[/ /.]([1-9]|1[0-2]|0[1-9])[/ /.]([1-9][0-9])\d\d)|(([1-9]|[1-2][0-9]|3[0-1]|0[1-9])[- /.](0[1-9]|1[0-2]|[1-9])[- /.]([1-9][0-9])\d\d))$", RegexOptions.Compiled);
            return rx.IsMatch(valor);
        }

        public static bool ValidaEmail(string valor)
        {
            // The local part and each domain label must start and end with a letter or digit. Each
            // label before a dot needs at least two characters, and the last label must be 2 to 9
            // letters.
            Regex rx = new Regex(@"^([0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])?@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$", RegexOptions.Compiled);

            return rx.IsMatch(valor);
        }

        public static bool ValidaRango(decimal valor, decimal minValor, decimal maxValor)
        {
            bool retorno = false;

            // Both bounds are exclusive. If either limit is 0 or less, minValor is ignored and the
            // test becomes 0 < valor < maxValor. So (5, 0, 10) is true, (0, 0, 10) is false, and a
            // maxValor of 0 or less always gives false.
            if (minValor > 0 && maxValor > 0)
            {
                if (valor > minValor && valor < maxValor)
                {
                    retorno = true;
                }
            }
            else
            {
                if (valor > 0 && valor < maxValor)
                {
                    retorno = true;
                }
            }

            return retorno;
        }


        /// <summary>
        /// This works like ValidaRango, but 0 is also accepted when minValor is 0 or more and the
        /// two limits are not both positive. So (0, 0, 10) is true and (0, 1, 10) is false.
        /// </summary>
        public static bool ValidaRangoIgualCero(decimal valor, decimal minValor, decimal maxValor)
        {
            bool retorno = false;

            if (minValor > 0 && maxValor > 0)
            {
                if (valor > minValor && valor < maxValor)
                {
                    retorno = true;
                }
            }
            else if (valor > 0 && valor < maxValor)
            {
                retorno = true;
            }
            else if (minValor >= 0 && valor == 0)
            {
                retorno = true;
            }
            return retorno;
        }

        public static bool ValidaGUI(string valor)
        {
            // The pattern needs the 8-4-4-4-12 groups of hexadecimal digits, with no braces.
            Regex rx = new Regex(@"^[a-f0-9A-F]{8}-[a-f0-9A-F]{4}-[a-f0-9A-F]{4}-[a-f0-9A-F]{4}-[a-f0-9A-F]{12}$", RegexOptions.Compiled);
            return rx.IsMatch(valor);
        }

        public static bool ValidaLetrasNumerosEspacio(string valor, int Minimo, int Maximo)
        {
            bool retorno = false;
            if (Minimo == 0 && valor == null)
            {
                retorno = true;
            }
            else
            {
                Regex rx = new Regex("^[A-Za-z0-9ñÑáéíóúÁÉÍÓÚ\\s]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);

                retorno = rx.IsMatch(valor);
            }

            return retorno;
        }

        public static bool ValidaCURP(string valor)
        {
            // Exactly 18 characters are needed: 4 letters, 6 digits, 6 letters and 2 digits.
            Regex rx = new Regex(@"^[a-zA-Z]{4}\d{6}[a-zA-Z]{6}\d{2}$", RegexOptions.Compiled);
            return rx.IsMatch(valor);
        }
    }
}
