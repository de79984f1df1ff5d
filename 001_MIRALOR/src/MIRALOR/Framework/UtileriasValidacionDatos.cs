using System.Text.RegularExpressions;

namespace MIRALOR.Framework
{
    /// <summary>
    /// Validaciones para los principales tipos de datos que se ingresan para almacenar o actualizar en las tablas
    /// 2011/11/27
    /// </summary>
    public static class UtileriasValidacionDatos
    {
        /// <summary>
        /// Valida un string que sea considerado como un usuario de red, 
        /// permite letras mayúsculas, minusculas y guión medio (-) y bajo (_)
        /// </summary>
        /// <param name="valor">Valor dle usuario</param>
        /// <param name="Minimo">Longitud Mínima</param>
        /// <param name="Maximo">Longitud máxima</param>
        /// <returns>true= Es un valor válido, false=No es un valor válido</returns>
        public static bool ValidaUsuario(string valor, int Minimo, int Maximo)
        {
            //letras  
            Regex palabra = new Regex(@"^[A-Za-z0-9_\.\-]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);
            // A null valor makes IsMatch throw ArgumentNullException; this method has no null
            // shortcut.
            return palabra.IsMatch(valor);
        }

        /// <summary>
        /// Valida que el password contenga letras y numeros usando algunos caracteres especiales como _ @ - . , ; :
        /// 
        /// </summary>
        /// <param name="valor">string del password</param>
        /// <param name="Minimo">Longitud minima</param>
        /// <param name="Maximo">Longitud maxima</param>
        /// <returns>true= Es un valor válido, false=No es un valor válido</returns>
        public static bool ValidaPassword(string valor, int Minimo, int Maximo)
        {
            //letras  
            Regex palabra = new Regex(@"^(?=.*\d)(?=.*[a-z])(?=.*[A-Z])(?=.*[ñÑ@_\.,;:\-!¡#\$%&/=\s]).{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);
            return palabra.IsMatch(valor);
        }


        /// <summary>
        /// Valida que la cadena contenga solo caracteres de tipo a-z a-Z
        /// </summary>
        /// <param name="valor">string a evaluar</param>
        /// <param name="Minimo">Longitud minima</param>
        /// <param name="Maximo">Longitud máxima</param>
        /// <returns>true= Es un valor válido, false=No es un valor válido</returns>
        public static bool ValidaLetras(string valor, int Minimo, int Maximo)
        {
            //letras  
            Regex palabra = new Regex(@"^[A-Za-z]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);
            return palabra.IsMatch(valor);
        }

        /// <summary>
        /// Valida que la cadena contenga solo caracteres de tipo 0-10 a-z A-Z y reconoce las vocales con acento
        /// </summary>
        /// <param name="valor">string a evaluar</param>
        /// <param name="Minimo">Longitud minima</param>
        /// <param name="Maximo">Longitud máxima</param>
        /// <returns>true= Es un valor válido, false=No es un valor válido</returns>
        public static bool ValidaLetrasNumeros(string valor, int Minimo, int Maximo)
        {
            bool ret = false;
            // The null shortcut applies only when Minimo is 0; a null valor with Minimo above 0
            // still reaches IsMatch, which throws.
            if (Minimo == 0 && valor == null)
            {
                ret = true;
            }
            else
            {
                //letras  
                Regex palabra = new Regex(@"^[A-Za-z0-9ñÑáéíóúÁÉÍÓÚ]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);
                ret = palabra.IsMatch(valor);
            }
            return ret;

        }

        /// <summary>
        /// Valida que la cadena contenga solo caracteres de tipo 0-10 a-z A-Z y reconoce las vocales con acento, así como algunos caracteres especiales
        /// Adicional acepta amperson que represenata el signo &
        /// </summary>
        /// <param name="valor">string a evaluar</param>
        /// <param name="Minimo">Longitud minima</param>
        /// <param name="Maximo">Longitud máxima</param>
        /// <returns>true= Es un valor válido, false=No es un valor válido</returns>
        public static bool ValidaAlfanumericosAmperson(string valor, int Minimo, int Maximo)
        {
            bool ret = false;
            if (Minimo == 0 && valor == null)
            {
                ret = true;
            }
            else
            {
                //letras  
                Regex palabra = new Regex(@"^[A-Za-z0-9ñÑáéíóúÁÉÍÓÚ&_\.,:\-\{\}\[\]\+\*!¡¿\?#\$%'/\(\)=\s]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);
                ret = palabra.IsMatch(valor);
            }
            return ret;
        }

        /// <summary>
        /// Valida que la cadena contenga solo caracteres de tipo 0-10 a-z A-Z y reconoce las vocales con acento, así como algunos caracteres especiales
        /// </summary>
        /// <param name="valor">string a evaluar</param>
        /// <param name="Minimo">Longitud minima</param>
        /// <param name="Maximo">Longitud máxima</param>
        /// <returns>true= Es un valor válido, false=No es un valor válido</returns>
        public static bool ValidaAlfanumericos(string valor, int Minimo, int Maximo)
        {
            bool ret = false;
            if (Minimo == 0 && valor == null)
            {
                ret = true;
            }
            else
            {
                //letras  
                Regex palabra = new Regex(@"^[A-Za-z0-9ñÑáéíóúÁÉÍÓÚ@_\.,:\-\{\}\[\]\+\*!¡¿\?#\$%'/\(\)=\s]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);
                ret = palabra.IsMatch(valor);
            }
            return ret;
        }

        /// <summary>
        /// Valida que la cadena contenga solo caracteres de tipo 0-10 a-z A-Z y reconoce las vocales con acento, así como algunos caracteres especiales
        /// </summary>
        /// <param name="valor">string a evaluar</param>
        /// <param name="Minimo">Longitud minima</param>
        /// <param name="Maximo">Longitud máxima</param>
        /// <returns>true= Es un valor válido, false=No es un valor válido</returns>
        public static bool ValidaNombreRazonSocial(string valor, int Minimo, int Maximo)
        {
            bool ret = false;
            if (Minimo == 0 && valor == null)
            {
                ret = true;
            }
            else
            {
                //letras  
                Regex palabra = new Regex(@"^[A-Za-z0-9ñÑáéíóúÁÉÍÓÚ&@_\.,:\-\{\}\[\]\+\*!¡¿\?#\$%'/\(\)=\s]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);
                ret = palabra.IsMatch(valor);
            }
            return ret;
        }

        /// <summary>
        /// Valida que la cadena contenga solo dígitos 0-9
        /// </summary>
        /// <param name="valor">string a evaluar</param>
        /// <param name="Minimo">Longitud minima</param>
        /// <param name="Maximo">Longitud máxima</param>
        /// <returns>true= Es un valor válido, false=No es un valor válido</returns>
        public static bool ValidaNumeros(string valor, int Minimo, int Maximo)
        {
            // Used by ValidaTipoArchivo with limits 1 and 2, so only one or two digit type codes
            // pass.
            Regex palabra = new Regex(@"^[0-9]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);
            return palabra.IsMatch(valor);
        }


        /// <summary>
        /// Valida que la cadena sea considerada como un RFC
        /// </summary>
        /// <param name="valor">string a evaluar</param>
        /// <returns>true= Es un valor válido, false=No es un valor válido</returns>
        public static bool ValidaRFC(string valor)
        {
            // Three or four letters, &, or whitespace, then YYMMDD, then three alphanumerics;
            // "ABC850101XY1" passes. The day is not checked against the month, so 850231 passes.
            Regex palabra = new Regex(@"^([A-Za-z&\s]{3,4})(\d\d)(0[1-9]|1[012])(0[1-9]|[12]\d|30|31)(([a-zA-Z0-9]|[a-zA-Z]|[0-9]){3})$", RegexOptions.Compiled);
            return palabra.IsMatch(valor);
        }

        /// <summary>
        /// Valida que la cadena realmente sea una fecha, admitiendo formatos que usen /,-,.
        /// </summary>
        /// <param name="valor">string a evaluar</param>
        /// <returns>true= Es un valor válido, false=No es un valor válido</returns>
        public static bool ValidaFecha(string valor)
        {
            // The whole text must be the date. The year must be four digits and start with 1 to 9,
            // for example "5/3/2014" or "05-03-2014". The day is not checked against the month, so
            // 31/2/2014 passes.
            Regex palabra = new Regex(@"^((([1-9]|[1-2][0-9]|3[0-1]|0[1-9])[/ /.]([1-9]|1[0-2]|0[1-9])[/ /.]([1-9][0-9])\d\d)|(([1-9]|[1-2][0-9]|3[0-1]|0[1-9])[- /.](0[1-9]|1[0-2]|[1-9])[- /.]([1-9][0-9])\d\d))$", RegexOptions.Compiled);
            return palabra.IsMatch(valor);
        }

        /// <summary>
        /// Valida que la cadena contenga un valor considerado como un email
        /// </summary>
        /// <param name="valor">string a evaluar</param>
        /// <returns>true= Es un valor válido, false=No es un valor válido</returns>
        public static bool ValidaEmail(string valor)
        {
            Regex email = new Regex(@"^([0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])?@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$", RegexOptions.Compiled);
            return email.IsMatch(valor);
        }

        /// <summary>
        /// Evalúa si el valor está en el rango especificado
        /// </summary>
        /// <param name="valor">Valor a Evaluar</param>
        /// <param name="minValor">Valor Mínimo</param>
        /// <param name="maxValor">Valor Máximo</param>
        /// <returns>true= Está en el rango, false=No está en rango</returns>
        public static bool ValidaRango(decimal valor, decimal minValor, decimal maxValor)
        {
            bool ret = false;
            // Both limits are exclusive. If either limit is zero or below, minValor is ignored and
            // the lower bound becomes 0, so valor 0 is rejected.
            if (minValor > 0 && maxValor > 0)
            {
                if (valor > minValor && valor < maxValor)
                {
                    ret = true;
                }
            }
            else
            {
                if (valor > 0 && valor < maxValor)
                {
                    ret = true;
                }
            }
            return ret;
        }


        /// <summary>
        /// Evalúa si el valor está en el rango especificado
        /// </summary>
        /// <param name="valor">Valor a Evaluar</param>
        /// <param name="minValor">Valor Mínimo</param>
        /// <param name="maxValor">Valor Máximo</param>
        /// <returns>true= Está en el rango, false=No está en rango</returns>
        public static bool ValidaRangoIgualCero(decimal valor, decimal minValor, decimal maxValor)
        {
            bool ret = false;
            // When either limit is zero or below, the lower bound becomes 0, and valor 0 also passes
            // while minValor is not negative.
            if (minValor >0 && maxValor>0)
            {
                if (valor > minValor && valor < maxValor)
                {
                    ret = true;
                }
            }
            else
            {
                if (valor > 0 && valor < maxValor)
                {
                    ret = true;
                }
                else if(minValor>=0 && valor == 0)
                {
                    ret = true;
                }
            }
            return ret;

        }

        /// <summary>
        /// Valida que la cadena tenga un formato de GUI como el siguiente 3c9c0ac0-085c-443f-b935-e9e28e7c7bf4
        /// </summary>
        /// <param name="valor">string a evaluar</param>
        /// <returns>true= Es un valor válido, false=No es un valor válido</returns>
        public static bool ValidaGUI(string valor)
        {
            Regex palabra = new Regex(@"^[a-f0-9A-F]{8}-[a-f0-9A-F]{4}-[a-f0-9A-F]{4}-[a-f0-9A-F]{4}-[a-f0-9A-F]{12}$", RegexOptions.Compiled);
            return palabra.IsMatch(valor);
        }

        /// <summary>
        /// Valida que la cadena contenga solo caracteres de tipo 0-9 a-z A-Z, reconoce la ñ y las vocales con acento
        /// y admite espacios.
        /// </summary>
        /// <param name="valor">string a evaluar</param>
        /// <param name="Minimo">Longitud minima</param>
        /// <param name="Maximo">Longitud máxima</param>
        /// <returns>true= Es un valor válido, false=No es un valor válido</returns>
        public static bool ValidaLetrasNumerosEspacio(string valor, int Minimo, int Maximo)
        {
            bool ret = false;
            if (Minimo == 0 && valor == null)
            {
                ret = true;
            }
            else
            {
                //letras  
                Regex palabra = new Regex(@"^[A-Za-z0-9ñÑáéíóúÁÉÍÓÚ\s]{" + Minimo + "," + Maximo + "}$", RegexOptions.Compiled);
                ret = palabra.IsMatch(valor);
            }
            return ret;
        }
    }
}
