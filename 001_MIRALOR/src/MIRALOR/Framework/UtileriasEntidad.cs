using System.Reflection;

namespace MIRALOR.Framework
{
    /// <summary>
    /// Utilerias para entidades de parametros
    /// 27/12/2011
    /// </summary>
    public static class UtileriasEntidad
    {
        /// <summary>
        /// Este método permite asignar los valores de una entidad a ya otra entidad diferente, su finalidad 
        /// se basa en que varias entidades tienen las mismas propiedades casi en su totalidad, si necesitas clonar tus datos
        /// este método es ideal
        /// </summary>

        /// <param name="objResultado">Objeto a resultado tiene la información total y la retorna sin importar que tipo de entidad sea, 
        /// es un objeto genérico</param>
        /// <param name="objFuente">Es la fuente de datos, la cual tiene la información a clonar</param>
        /// <returns>Regresa una entidad con la información clonada</returns>
        public static object AsignaValoresEntidad(object objResultado, object objFuente)
        {
            PropertyInfo propTemp;
            // Copies only properties whose name and exact type match on both objects. Nullable and
            // non-nullable forms of the same type count as different types and are skipped. A
            // property with no setter, or no getter, throws here and stops the copy partway
            // through.
            foreach (PropertyInfo prop in objFuente.GetType().GetProperties())
            {
                // GetProperty by name is case-sensitive and throws AmbiguousMatchException if the
                // target type has more than one property with that name.
                propTemp = objResultado.GetType().GetProperty(prop.Name);
                if (propTemp != null && propTemp.PropertyType == prop.PropertyType)
                {
                    propTemp.SetValue(objResultado, prop.GetValue(objFuente, null), null);
                }
            }
            // The same object that was passed in is returned, now changed in place.
            return objResultado;
        }
        /// <summary>
        /// Este método permite asignar los valores de una entidad a ya otra entidad diferente, su finalidad 
        /// se basa en que varias entidades tienen las mismas propiedades casi en su totalidad, si necesitas clonar tus datos
        /// este método es ideal, pero a diferencia del otro, el cual si llega a tener algún error de conversión no siga con la asignación de entidades,
        /// éste método asigna, ignora las que no son iguales y continua con la clonación sin detenerlo.
        /// </summary>

        /// <param name="objResultado">Objeto a resultado tiene la información total y la retorna sin importar que tipo de entidad sea, 
        /// es un objeto genérico</param>
        /// <param name="objFuente">Es la fuente de datos, la cual tiene la información a clonar</param>
        /// <returns>Regresa una entidad con la información clonada</returns>
        public static object AsignaValoresEntidadContinuaErrores(object objResultado, object objFuente)
        {
            PropertyInfo propTemp;
            foreach (PropertyInfo prop in objFuente.GetType().GetProperties())
            {
                propTemp = objResultado.GetType().GetProperty(prop.Name);
                if (propTemp != null && propTemp.PropertyType == prop.PropertyType)
                {
                    try
                    {
                        propTemp.SetValue(objResultado, prop.GetValue(objFuente, null), null);
                    }
                    catch
                    {
                        //si hay un error lo ignora y sigue
                    }
                }
            }
            return objResultado;
        }

    }
}
