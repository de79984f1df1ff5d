/*
 * Pairs an integer Id with a Nombre, set directly or through the two-argument constructor.
 */
namespace MIRALOR.Framework
{
    public class DocumentosContabilidad
    {
        public DocumentosContabilidad()
        {

        }

        /// <summary>
        /// Stores both arguments unchecked, so a null nombre stays null.
        /// </summary>
        public DocumentosContabilidad(int id, string nombre)
        {
            this.Id = id;
            this.Nombre = nombre;
        }

        public int Id { get; set; }
        public string Nombre { get; set; }
    }
}
