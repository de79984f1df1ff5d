/*
 * Builds a localized date line from a day-of-week name, day number, month name and year, joined by
 * a separator the caller passes in, and can also append a greeting. ObtieneSaludo always uses the
 * current date and reads the culture name from the "idioma" app setting. ObtieneFecha takes a
 * culture name, falling back to that setting when it is empty, and an optional day/month/year
 * string, falling back to today. Both build a CultureInfo, then call DiaFecha and MesFecha, which
 * look up the localized names and try to capitalize the first character. When the culture name
 * resolves to empty, both return an empty string.
 */
using System;
using System.Configuration;
using System.Globalization;

namespace Alverix.Framework
{
    /// <summary>
    /// Regresa un saludo con la fecha y la hora actual del sistema
    /// </summary>
    public class Saludo
    {
        /// <summary>
        /// Regresa la fecha con el formato estandar
        /// </summary>
        /// <param name="intDiaFecha">dia de la fecha</param>
        /// <param name="cultureInfo">Objeto cultureInfo</param>
        /// <returns>cadena del dia de la semana con formato</returns>
        private string DiaFecha(int intDiaFecha, CultureInfo cultureInfo)
        {
            string diaFecha = string.Empty;

            // The cases 0 to 6 match DayOfWeek values, Sunday being 0, and index DayNames
            // directly. Any other value leaves diaFecha empty, and the Substring call below then
            // throws ArgumentOutOfRangeException.
            switch (intDiaFecha)
            {
                case 0:
                    diaFecha = cultureInfo.DateTimeFormat.DayNames[0] + ", ";
                    break;
                case 1:
                    diaFecha = cultureInfo.DateTimeFormat.DayNames[1] + ", ";
                    break;
                case 2:
                    diaFecha = cultureInfo.DateTimeFormat.DayNames[2] + ", ";
                    break;
                case 3:
                    diaFecha = cultureInfo.DateTimeFormat.DayNames[3] + ", ";
                    break;
                case 4:
                    diaFecha = cultureInfo.DateTimeFormat.DayNames[4] + ", ";
                    break;
                case 5:
                    diaFecha = cultureInfo.DateTimeFormat.DayNames[5] + ", ";
                    break;
                case 6:
                    diaFecha = cultureInfo.DateTimeFormat.DayNames[6] + ", ";
                    break;
            }

            // Toma el primer caracter de la cadena Ej: sabado inicializa con S
            diaFecha = diaFecha.Substring(0, 1).ToUpper() + diaFecha.Substring(1, diaFecha.Length - 1);

            // The result keeps its trailing ", ", so callers append the day number straight after
            // it.
            return diaFecha;
        }
        /// <summary>
        /// Regresa la fecha del mes
        /// </summary>
        /// <param name="intMes">mes de la fecha</param>
        /// <param name="cultureInfo">Objeto cultureInfo</param>
        /// <returns>Cadena con formato del mes de la fecha</returns>
        private string MesFecha(int intMes, CultureInfo cultureInfo)
        {
            string mesFecha = string.Empty;
            // Month numbers 1 to 12 map to MonthNames index month minus one. A value outside that
            // range leaves the string empty, and the Substring below then throws.
            switch (intMes)
            {
                case 1:
                    mesFecha = " " + cultureInfo.DateTimeFormat.MonthNames[0] + " ";
                    break;
                case 2:
                    mesFecha = " " + cultureInfo.DateTimeFormat.MonthNames[1] + " ";
                    break;
                case 3:
                    mesFecha = " " + cultureInfo.DateTimeFormat.MonthNames[2] + " ";
                    break;
                case 4:
                    mesFecha = " " + cultureInfo.DateTimeFormat.MonthNames[3] + " ";
                    break;
                case 5:
                    mesFecha = " " + cultureInfo.DateTimeFormat.MonthNames[4] + " ";
                    break;
                case 6:
                    mesFecha = " " + cultureInfo.DateTimeFormat.MonthNames[5] + " ";
                    break;
                case 7:
                    mesFecha = " " + cultureInfo.DateTimeFormat.MonthNames[6] + " ";
                    break;
                case 8:
                    mesFecha = " " + cultureInfo.DateTimeFormat.MonthNames[7] + " ";
                    break;
                case 9:
                    mesFecha = " " + cultureInfo.DateTimeFormat.MonthNames[8] + " ";
                    break;
                case 10:
                    mesFecha = " " + cultureInfo.DateTimeFormat.MonthNames[9] + " ";
                    break;
                case 11:
                    mesFecha = " " + cultureInfo.DateTimeFormat.MonthNames[10] + " ";
                    break;
                case 12:
                    mesFecha = " " + cultureInfo.DateTimeFormat.MonthNames[11] + " ";
                    break;
            }

            // Because mesFecha starts with a space, uppercasing its first character changes
            // nothing. A lowercase name such as " enero " is returned as is.
            mesFecha = mesFecha.Substring(0, 1).ToUpper() + mesFecha.Substring(1, mesFecha.Length - 1);

            return mesFecha;

        }
        /// <summary>
        /// Compila el saludo
        /// </summary>
        /// <param name="separador">separador</param>
        /// <param name="saludoHora">saludo de la hora(Buenos dias) </param>
        /// <returns>Saludo</returns>
        public string ObtieneSaludo(string separador, string saludoHora)
        {
            string saludo = string.Empty;
            // If the setting is missing, ToString on the null value throws before the empty check
            // runs.
            string idioma = ConfigurationManager.AppSettings["idioma"].ToString();
            if (!string.IsNullOrEmpty(idioma))
            {
                CultureInfo cultureInfo;
                try
                {
                    cultureInfo = new CultureInfo(idioma);
                }
                catch (Exception)
                {
                    // If the configured name is not a valid culture, the fallback reads the
                    // "Idioma" setting and builds the culture again. An exception here is not
                    // caught.
                    cultureInfo = new CultureInfo(ConfigurationManager.AppSettings["Idioma"].ToString());
                }
                // DayOfWeek converts to 0 to 6, the range DiaFecha handles.
                int diaFecha = Convert.ToInt32(DateTime.Now.DayOfWeek);
                int mesFecha = DateTime.Now.Month;

                // MesFecha already pads the month with spaces, so a separator "de" yields "Sábado,
                // 5 de marzo  de " followed by the year. There are two spaces before the second
                // separator.
                saludo = DiaFecha(diaFecha, cultureInfo) + DateTime.Now.Day + " " + separador + MesFecha(mesFecha, cultureInfo) +
                 " " + separador + " " + DateTime.Now.Year.ToString();
                //añade mensaje para saludo de fecha
                saludo = saludo + " " + saludoHora + " ";
            }
            return saludo;

        }
        /// <summary>
        /// Obtiene la fecha enviada o la fecha local del sistema
        /// </summary>
        /// <param name="idioma">Idioma del saludo</param>
        /// <param name="separador">Separador</param>
        /// <param name="fechaOperacion">Fecha de Operacion</param>
        /// <returns>Fecha con Formato</returns>
        public string ObtieneFecha(string idioma, string separador, string fechaOperacion)
        {
            string saludo = string.Empty;
            int diaFecha = 0;
            int mesFecha = 0;
            int año = 0;

            // A null idioma throws here. An empty one is replaced by the configured culture.
            if (idioma.Length == 0)
            {
                idioma = ConfigurationManager.AppSettings["idioma"].ToString();
            }
            if (!string.IsNullOrEmpty(idioma))
            {
                CultureInfo cultureInfo;
                try
                {
                    cultureInfo = new CultureInfo(idioma);
                }
                catch (Exception)
                {
                    cultureInfo = new CultureInfo(ConfigurationManager.AppSettings["Idioma"].ToString());
                }
                // Any non-empty text is treated as a date and parsed. Only an empty string selects
                // today's date.
                if (fechaOperacion.ToString() != "")
                {
                    string[] fecha;
                    fecha = fechaOperacion.Split('/');
                    // The parts are read as day, month and year in that order. Fewer than three
                    // parts throws IndexOutOfRangeException, and non-numeric parts throw
                    // FormatException.
                    diaFecha = Convert.ToInt32(fecha[0]);
                    mesFecha = Convert.ToInt32(fecha[1]);
                    año = Convert.ToInt32(fecha[2]);

                    // The DateTime is built only to get the weekday, and it throws if the three
                    // numbers are not a real date. The printed day is the parsed integer, so "05"
                    // appears as 5.
                    DateTime fechaDada = new DateTime(año, mesFecha, diaFecha);
                    saludo = DiaFecha(Convert.ToInt32(fechaDada.DayOfWeek), cultureInfo) + diaFecha + " " + separador + MesFecha(mesFecha, cultureInfo) +
                        " " + separador + " " + año.ToString();
                }
                else
                {
                    // This branch produces the same text as ObtieneSaludo but without a greeting.
                    diaFecha = Convert.ToInt32(DateTime.Now.DayOfWeek);
                    mesFecha = DateTime.Now.Month;
                    saludo = DiaFecha(diaFecha, cultureInfo) + DateTime.Now.Day + " " + separador + MesFecha(mesFecha, cultureInfo) +
                            " " + separador + " " + DateTime.Now.Year.ToString();
                }
            }
            // The result is empty only when no culture name could be resolved.
            return saludo;

        }

    }
}
