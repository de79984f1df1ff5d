/*
 * Holds one year number as a settable int, zero until assigned.
 */
namespace MIRALOR.Framework
{
    public class Anio
    {
        public Anio()
        {

        }

        public int NumeroAnio { get; set; }

    }
}
