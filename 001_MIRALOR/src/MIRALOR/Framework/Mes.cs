/*
 * Pairs an integer Id with a Nombre, shaped like DocumentosContabilidad.
 */
namespace MIRALOR.Framework
{
    public class Mes
    {
        public Mes()
        {

        } 
        
        /// <summary>
        /// Assigns both arguments unchanged, with no range check on id.
        /// </summary>
        public Mes(int id, string nombre)
        {
            this.Id = id;
            this.Nombre = nombre;
        }

        public int Id { get; set; }
        public string Nombre { get; set; }
    }
}
