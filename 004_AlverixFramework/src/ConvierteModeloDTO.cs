using System.Collections.Generic;
using System.Reflection;

namespace Alverix.Framework
{
    /// <summary>
    /// Builds a new T2 for each source item, copying by the same name-and-type rule.
    /// </summary>
    public static class ConvierteModeloDTO<T2> where T2: new()
    {
        public static List<T2> AsignaValoresEntidad<T1>(List<T1> objFuente)
        {
            PropertyInfo propVariable;
            T1 objItemFuente;
            T2 objItemResultado = new T2();
            List<T2> lstObjResultado = new List<T2>();

            for (int indice = 0; indice < objFuente.Count; indice++)
            {
                objItemFuente = objFuente[indice];
                objItemResultado = new T2();

                //Crea el arreglo de las propiedades del objeto Entidad
                foreach (PropertyInfo ent in objItemFuente.GetType().GetProperties())
                {
                    //Recupera la misma propiedad de la instancia que se manda como retorno de la función
                    propVariable = objItemResultado.GetType().GetProperty(ent.Name);

                    //si la propiedad no es nula y el tipo de la propiedad recibida como origen es igual a la propiedad destino 
                    //asigna el valor a la nueva propiedad.
                    if (propVariable != null && propVariable.PropertyType == ent.PropertyType)
                    {
                        propVariable.SetValue(objItemResultado, ent.GetValue(objItemFuente, null), null);
                    }
                }

                lstObjResultado.Add(objItemResultado);
            }

            return lstObjResultado;
        }
    }
}
