using System.Reflection;

namespace Alverix.Framework
{
    /// <summary>
    /// Copies properties that share a name and have exactly the same type; others are skipped.
    /// </summary>
    public static class UtileriasEntidad
    {
        /// <summary>
        /// Copia los valores de una entidad a otra.
        /// </summary>
        /// <param name="objResultado">Modelo que se recibirá detro de la clase de entidad</param>
        /// <param name="objFuente">Modelo de origen de la información</param>
        /// <returns>Modelo de destino con los valores copiados</returns>
        public static object AsignaValoresEntidad(object objResultado, object objFuente)
        {
            PropertyInfo propVariable;

            //Crea el arreglo de las propiedades del objeto Entidad
            foreach (PropertyInfo ent in objFuente.GetType().GetProperties())
            {
                //Recupera la misma propiedad de la instancia que se manda como retorno de la función
                propVariable = objResultado.GetType().GetProperty(ent.Name);

                //si la propiedad no es nula y el tipo de la propiedad recibida como origen es igual a la propiedad destino 
                //asigna el valor a la nueva propiedad.
                if (propVariable != null && propVariable.PropertyType == ent.PropertyType)
                {
                    // Reference-type values are shared, not cloned. A property without a setter
                    // throws here.
                    propVariable.SetValue(objResultado, ent.GetValue(objFuente, null), null);
                }
            }

            return objResultado;
        }

        /// <summary>
        /// Same copy rule, but a property that fails to set is skipped silently and the loop
        /// continues.
        /// </summary>
        public static object AsignaValoresEntidadContinuaErrores(object objResultado, object objFuente)
        {
            PropertyInfo propVariable;

            //Crea el arreglo de las propiedades del objeto Entidad
            foreach (PropertyInfo ent in objFuente.GetType().GetProperties())
            {
                //Recupera la misma propiedad de la instancia que se manda como retorno de la función
                propVariable = objResultado.GetType().GetProperty(ent.Name);

                //si la propiedad no es nula y el tipo de la propiedad recibida como origen es igual a la propiedad destino 
                //asigna el valor a la nueva propiedad.
                if (propVariable != null && propVariable.PropertyType == ent.PropertyType)
                {
                    try
                    {
                        propVariable.SetValue(objResultado, ent.GetValue(objFuente, null), null);
                    }
                    catch
                    { }
                }
            }

            return objResultado;
        }
    }
}
