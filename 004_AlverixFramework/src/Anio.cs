namespace Alverix.Framework
{
    /// <summary>
    /// Entidad para almacenar los últimos 5 años
    /// </summary>
    public class Anio
    {
        /// <summary>
        /// Needed so the class can be created with an object initializer or by generic code
        /// requiring new().
        /// </summary>
        public Anio()
        { }

        /// <summary>
        /// Propiedad que almacena el valor del año
        /// </summary>
        public int NumeroAnio { get; set; }
    }
}
