namespace MIRALOR.Framework
{
    /// <summary>
    /// Utilerias para la paginación de registros
    /// </summary>
    public static class UtileriasPaginacion
    {
        /// <summary>
        /// Realiza el cálculo en base al tamaño de la página y el número de página para saber cuantos registros se saltarán para la paginación
        /// </summary>
        /// <param name="NumeroPagina">Número de página</param>
        /// <param name="TamañoPagina">Tamaño de la página</param>
        /// <returns>Regresa un valor Integer con el cálculo de cuantos registros se saltarán</returns>
        public static int NumeroRegistrosSaltar(int NumeroPagina, int TamañoPagina)
        {
            //en caso de ser la primera página usa cero para presentar del 1 al 10 
            if (NumeroPagina > 0)
            {
                NumeroPagina--;
            }
            // Page numbers start at 1, and page 0 is treated the same as page 1. With page 3 and
            // size 10, 20 records are skipped. A negative page gives a negative result.
            return NumeroPagina * TamañoPagina;
        }
    }
}
