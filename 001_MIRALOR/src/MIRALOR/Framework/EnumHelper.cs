using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

namespace MIRALOR.Framework
{
    /// <summary>
    /// Clase estática para utilizar los enumeradores y convertirlos en una lista
    /// </summary>
    /// <typeparam name="T">Tipo del enumerador</typeparam>
    public static class EnumHelper<T>
    {
        /// <summary>
        /// Método estático que permite devolver la descripción del enumerador que se envía como parámetro
        /// si la descripción no existe devuelve el valor del enumerador
        /// </summary>
        /// <param name="value">valor del enumerador</param>
        /// <returns>Descripcion de dicho enumerador</returns>
        public static string GetEnumDescription(string value)
        {
            Type type = typeof(T);
            // Matches the enum member name while ignoring case with the current culture. A numeric
            // string never matches a name, so it gives an empty string.
            string Valor = Enum.GetNames(type).Where(f => f.Equals(value, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
            if (Valor == null)
            {
                return string.Empty;
            }

            var atributos = type.GetField(Valor).GetCustomAttributes(typeof(DescriptionAttribute), false);

            // Falls back to the member name as declared in the enum, not to the value that was
            // passed in.
            if (atributos.Length == 0)
            {
                return Valor;
            }
            else
            {
                return ((DescriptionAttribute)atributos[0]).Description;
            }
        }

    }
}
