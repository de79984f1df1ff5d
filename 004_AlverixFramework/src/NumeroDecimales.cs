namespace Alverix.Framework
{
    /// <summary>
    /// Entidad para almacenar la lista de decimales
    /// </summary>
    public class NumeroDecimales
    {
        /// <summary>
        /// Holds one decimal-place option for ListaDecimales.
        /// </summary>
        public NumeroDecimales()
        { }

        /// <summary>
        /// Propiedad que almacena el número de decimales
        /// </summary>
        public int Decimales { get; set; }
    }
}
