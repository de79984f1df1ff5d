using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace MIRALOR.Framework
{
    /// <summary>
    /// Lee las hojas de un libro de Excel (xls o xlsx) como tablas de texto
    /// </summary>
    public class CargaExcel
    {
        /// <summary>
        /// Condición que deben cumplir los renglones leídos, como "Where [Número Cuenta] is not null"; vacía no filtra
        /// </summary>
        public string Filtro { get; set; }

        /// <summary>
        /// Lee la hoja indicada del libro. El renglón 1 da los nombres de las columnas (un título vacío o repetido
        /// se nombra F y el número de la columna, así la columna B sin título es F2). Los valores quedan como texto:
        /// los números en cultura invariante, las fechas como dd/MM/yyyy y las celdas vacías como DBNull.
        /// Si el libro o la hoja no se pueden leer regresa una tabla vacía y registra el evento.
        /// </summary>
        /// <param name="archivo">Ruta del libro</param>
        /// <param name="hoja">Nombre de la hoja</param>
        public DataTable AbrirExcel(string archivo, string hoja)
        {
            DataTable tabla = new DataTable(hoja);
            try
            {
                using (FileStream flujo = File.OpenRead(archivo))
                using (IExcelDataReader lector = ExcelReaderFactory.CreateReader(flujo))
                {
                    while (lector.Name != hoja)
                    {
                        if (!lector.NextResult())
                        {
                            throw new ArgumentException("El libro no contiene la hoja " + hoja);
                        }
                    }
                    for (bool titulos = true; lector.Read(); titulos = false)
                    {
                        DataRow renglon = tabla.NewRow();
                        for (int i = 0; i < lector.FieldCount; i++)
                        {
                            object valor = lector.GetValue(i);
                            if (titulos)
                            {
                                string titulo = Convert.ToString(valor).Trim();
                                tabla.Columns.Add(titulo.Length == 0 || tabla.Columns.Contains(titulo) ? "F" + (i + 1) : titulo, typeof(string));
                            }
                            else if (valor is DateTime)
                            {
                                renglon[i] = ((DateTime)valor).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                            }
                            else if (valor != null)
                            {
                                renglon[i] = Convert.ToString(valor, CultureInfo.InvariantCulture);
                            }
                        }
                        if (!titulos)
                        {
                            tabla.Rows.Add(renglon);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(Filtro))
                {
                    string condicion = Regex.Replace(Filtro, @"^\s*where\s+", string.Empty, RegexOptions.IgnoreCase);
                    tabla = new DataView(tabla, condicion, null, DataViewRowState.CurrentRows).ToTable(hoja);
                }
            }
            catch (Exception ex)
            {
                LoggingBlock.RegistraEvento(enumTipoArchivo.UI, enumServicios.ManejoArchivos, enumActividad.Generica, enumPrioridad.Media, "Error al leer la hoja " + hoja + " del archivo " + archivo + ": " + ex.Message + " - " + ex.StackTrace, enumCategoria.Error);
                tabla = new DataTable(hoja);
            }
            return tabla;
        }
    }
}
