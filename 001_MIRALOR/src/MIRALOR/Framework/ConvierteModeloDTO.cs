using System.Collections.Generic;
using System.Reflection;

namespace MIRALOR.Framework
{
    /// <summary>
    /// Clase para convertir entidades en DTO
    /// </summary>
    /// <typeparam name="T2">Tipo de dato</typeparam>
    public static class ConvierteModeloDTO<T2> where T2 : new()
    {
        /// <summary>
        /// Convierte una entidad en un DTO
        /// </summary>
        /// <typeparam name="T1">Tipo de entidad original</typeparam>
        /// <param name="objFuente">Entidad original</param>
        /// <returns>Lista de DTO</returns>
        public static List<T2> AsignaValoresEntidad<T1>(List<T1> objFuente)
        {
            T2 objResultado = new T2();
            PropertyInfo propTemp;
            T1 obj;
            List<T2> lstResultados = new List<T2>();
            // A null objFuente throws, and an empty list gives an empty result. Each item's
            // runtime type decides which properties are read, so subclass properties are copied
            // too.
            for (int i = 0; i < objFuente.Count; i++)
            {
                obj = objFuente[i];
                // A new T2 for each item keeps the entries in the list from sharing one instance.
                objResultado = new T2();
                foreach (PropertyInfo prop in obj.GetType().GetProperties())
                {
                    propTemp = objResultado.GetType().GetProperty(prop.Name);
                    if (propTemp != null && propTemp.PropertyType == prop.PropertyType)
                    {
                        propTemp.SetValue(objResultado, prop.GetValue(obj, null), null);
                    }
                }
                lstResultados.Add(objResultado);
            }
            return lstResultados;
        }
    }
}
