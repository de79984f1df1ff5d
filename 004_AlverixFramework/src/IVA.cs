namespace Alverix.Framework
{
    /// <summary>
    /// Entidad para almacenar la lista de IVA
    /// </summary>
    public class IVA
    {
        /// <summary>
        /// PorcentajeIVA carries the tax type id used by ObtieneIVA.
        /// </summary>
        public IVA()
        { }

        /// <summary>
        /// Propiedad que almacena el número de porcentaje de IVA
        /// </summary>
        public int PorcentajeIVA { get; set; }

        /// <summary>
        /// Propiedad que almacena el tipo de tasa de IVA
        /// </summary>
        public string TasaIVA { get; set; }
    }
}
