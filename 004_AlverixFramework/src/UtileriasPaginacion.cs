namespace Alverix.Framework
{
    public static class UtileriasPaginacion
    {
        /// <summary>
        /// Obtiene el número de registros que se pasarán (SKIP) para paginación.
        /// </summary>
        /// <param name="NumeroPagina">Número de página</param>
        /// <param name="TamañoPagina">Entero con el tamaño de página</param>
        /// <returns>Entero con el número de registros que se saltarán</returns>
        public static int NumeroRegistrosSaltar(int NumeroPagina, int TamañoPagina)
        {

            // Pages are 1-based: page 3 with size 20 skips 40. Page 0 is left as is and skips 0;
            // negative pages give negative offsets.
            if (NumeroPagina > 0)
            {
                NumeroPagina = NumeroPagina - 1;
            }

            return NumeroPagina * TamañoPagina;
        }
    }
}
