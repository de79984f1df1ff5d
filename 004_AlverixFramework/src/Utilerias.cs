using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Alverix.Framework
{
    /// <summary>
    /// Stateless helpers for date text, tax rates, currency names, grid columns, date pickers and
    /// combo list sources.
    /// </summary>
    public class Utilerias
    {
        public Utilerias()
        { }

        /// <summary>
        /// Earliest year that ObtieneRangoAnios will ever list.
        /// </summary>
        private const int AñoBase = 2011;

        /// <summary>
        /// Formatea una fecha de acuerdo al criterio dd/mm/yyyy hh:mm:ss
        /// </summary>
        /// <param name="fecha">Parametro para la fecha a formatear</param>
        /// <returns>Regresa la fecha con el formato deseado</returns>
        public static string ObtieneFechaFormatoMexico(DateTime fecha)
        {
            string Fecha = string.Empty;

            // Day and month are padded to two digits and the year is written as is, so 5 March
            // 2024 gives "05/03/2024".
            Fecha = fecha.Day.ToString().PadLeft(2, '0') + "/" + fecha.Month.ToString().PadLeft(2, '0') + "/" + fecha.Year.ToString();
            // Uses the 24-hour clock with padded fields, e.g. " 14:07:09". A four-digit year gives
            // exactly 19 characters, the fixed layout that ConvierteFechaFormatoMexico reads back.
            Fecha = Fecha + " " + fecha.Hour.ToString().PadLeft(2, '0') + ":" + fecha.Minute.ToString().PadLeft(2, '0') + ":" + fecha.Second.ToString().PadLeft(2, '0');

            return Fecha;
        }

        /// <summary>
        /// Formatea una fecha y hora en formato mexicano en un formato reconocible para .NET Framework
        /// </summary>
        /// <param name="fecha">Fecha para formatear</param>
        /// <returns>Regresa la fecha en formato reconocible para .NET Framework</returns>
        public static DateTime ConvierteFechaFormatoMexico(string fecha)
        {
            // Reads fixed positions of "dd/MM/yyyy HH:mm:ss": day at 0, month at 3, year at 6,
            // hour at 11, minute at 14, second at 17. A string shorter than 19 characters throws
            // ArgumentOutOfRangeException, non-digit fields throw FormatException, and an
            // impossible date throws from the DateTime constructor.
            return new DateTime(Convert.ToInt32(fecha.Substring(6, 4)), Convert.ToInt32(fecha.Substring(3, 2)), Convert.ToInt32(fecha.Substring(0, 2)), Convert.ToInt32(fecha.Substring(11, 2)), Convert.ToInt32(fecha.Substring(14, 2)), Convert.ToInt32(fecha.Substring(17, 2)));
        }

        /// <summary>
        /// Obtiene una lista de los últimos 5 años
        /// </summary>
        /// <returns>Lista de tipo Año que contiene los últimos 5 años</returns>
        public List<Anio> ObtieneRangoAnios()
        {
            List<Anio> lstAños = new List<Anio>();
            Anio itemAnio;
            // Uses the local clock's year.
            int anioActual = DateTime.Now.Year;

            // Within five years of the base year the list stops at the base year, so it never goes
            // below 2011. For example, in 2013 it returns 2013, 2012, 2011.
            if ((anioActual - AñoBase) < 5)
            {
                for (int contador = 0; contador < 5; contador++)
                {
                    itemAnio = new Anio();
                    itemAnio.NumeroAnio = anioActual;
                    lstAños.Add(itemAnio);

                    // The check comes after the Add, so the base year itself is included.
                    if (anioActual == AñoBase)
                    {
                        break;
                    }

                    anioActual = anioActual - 1;
                }
            }
            else
            {
                // Otherwise it returns exactly five years, in descending order with the current
                // year first.
                for (int contador = 0; contador < 5; contador++)
                {
                    itemAnio = new Anio();
                    itemAnio.NumeroAnio = anioActual;
                    lstAños.Add(itemAnio);

                    anioActual = anioActual - 1;
                }
            }
            return lstAños;
        }

        /// <summary>
        /// Converts bare LF line endings to CRLF. A null argument throws.
        /// </summary>
        public static string UnixWindows(string contenido)
        {
            // Any CR anywhere means the text is returned untouched, even if some lines end in a
            // bare LF.
            if (contenido.IndexOf('\r') != -1)
                return contenido;

            char[] enter = { '\n' };
            // Splitting on LF and joining with CRLF turns "a\nb" into "a\r\nb". A trailing LF
            // becomes a trailing CRLF.
            string[] lines = contenido.Split(enter);
            return string.Join("\r\n", lines);
        }

        /// <summary>
        /// Este método permite obtener la IVA de un tipo de factura
        /// </summary>
        /// <param name="IdOpcion">Entero que corresponde al tipo de factura</param>
        /// <returns>Decimal con la tasa de IVA correspondiente a la factura</returns>
        public static double ObtieneIVA(int IdOpcion)
        {
            double IVA = 0.00;

            // Unknown ids, including 1 (listed as exempt in ListaIVA), keep the 0 default.
            switch (IdOpcion)
            {
                case 2:
                    IVA = 0.00;
                    break;
                case 3:
                    IVA = 0.11;
                    break;
                case 4:
                    IVA = 0.16;
                    break;
                case 5:
                    IVA = 0.04;
                    break;
            }

            return IVA;
        }

        /// <summary>
        /// Este método permite obtener la ISR de un tipo de factura
        /// </summary>
        /// <returns>Decimal con la tasa de ISR correspondiente a la factura</returns>
        public static double ObtieneISR()
        {
            // Fixed 10% whatever the invoice type.
            return 0.10;
        }

        /// <summary>
        /// Este método permite obtener la suma de las 2/3 de IVA de un tipo de factura
        /// </summary>
        /// <param name="IdOpcion">Entero que corresponde al tipo de factura</param>
        /// <returns>Decimal con la tasa de la suma de las 2/3 de IVA correspondiente a la factura</returns>
        public static double ObtieneDosTercerasPartesIVA(int IdOpcion)
        {
            double dosTercerasPartesIva = 0.00;

            // Types 3 and 4 give two thirds of the ObtieneIVA rate: 0.11 × 2/3 ≈ 0.0733 and 0.16 ×
            // 2/3 ≈ 0.106666. Type 5 and unknown ids give 0.
            switch (IdOpcion)
            {
                case 2: //Tasa Cero(0.0 % IVA)
                    dosTercerasPartesIva = 0.00;
                    break;
                case 3: //Zona Fronteriza 11 %
                    dosTercerasPartesIva = 0.0733;
                    break;
                case 4: //Tasa del 16 % 
                    dosTercerasPartesIva = 0.106666;
                    break;
                case 5: //4% IVA 
                    dosTercerasPartesIva = 0;
                    break;
                default:
                    dosTercerasPartesIva = 0.00;
                    break;
            }
            return dosTercerasPartesIva;
        }

        /// <summary>
        /// Id 1 gives 2% and id 2 gives 1.5%. Every other id gives 0.
        /// </summary>
        public static double ObtieneTazaImpuesto(int IdOpcion)
        {
            double tazaImpuesto = 0.00;
            switch (IdOpcion)
            {
                case 1:
                    tazaImpuesto = 0.02;
                    break;
                case 2:
                    tazaImpuesto = 0.015;
                    break;
            }
            return tazaImpuesto;
        }

        /// <summary>
        /// Este método permite obtener la descripcion de la moneda
        /// </summary>
        /// <param name="IdOpcion">Clave de la moneda</param>
        /// <returns>Cadena con la descripción de la moneda</returns>
        public static string ObtieneDescripcionMoneda(string IdOpcion)
        {
            string descripcionMoneda = string.Empty;

            switch (IdOpcion)
            {
                case "USD":
                    descripcionMoneda = "Dolar Americano";
                    break;
                case "CAD":
                    descripcionMoneda = "Dolar Canadiense";
                    break;
                case "EUR":
                    descripcionMoneda = "Euro";
                    break;
                case "GBP":
                    descripcionMoneda = "Libra Esterlina";
                    break;
                case "MXN":
                    descripcionMoneda = "Peso";
                    break;
                default:
                    // An unknown code is returned unchanged as its own description.
                    descripcionMoneda = IdOpcion;
                    break;
            }
            return descripcionMoneda;
        }

        public static string ObtieneDescripcionMonedaReporte(string IdOpcion)
        {
            string descripcionMoneda = string.Empty;

            // Plural names used for reports. An unknown code returns an empty string, unlike
            // ObtieneDescripcionMoneda.
            switch (IdOpcion)
            {
                case "USD":
                    descripcionMoneda = "Dolares Americanos";
                    break;
                case "CAD":
                    descripcionMoneda = "Dolares Canadienses";
                    break;
                case "EUR":
                    descripcionMoneda = "Euros";
                    break;
                case "GBP":
                    descripcionMoneda = "Libras Esterlinas";
                    break;
                case "MXN":
                    descripcionMoneda = "Pesos";
                    break;
            }
            return descripcionMoneda;
        }

        /// <summary>
        /// Redondea los decimales de una cantidad a 6 digitos como maximo, omitiendo decimales con ceros
        /// a la derecha
        /// </summary>
        /// <param name="cantidad">Valor a format</param>
        /// <returns>Valor con decimales formateados</returns>
        public static decimal FormateaCantidad(decimal cantidad)
        {
            // Looks for "." in the current-culture text of the amount. If none is found, the value
            // is treated as having no decimals.
            int Indice = cantidad.ToString().IndexOf(".");
            string valor = cantidad.ToString();

            int NumeroDecimales = 0;
            decimal Decimales = 0;

            if (Indice > -1)
            {
                // Counts the digits after the point, e.g. "12.3400" gives 4 digits and Decimales
                // 3400.
                NumeroDecimales = valor.Length - Indice - 1;
                // Read as decimal, so a fraction of up to 28 digits fits.
                Decimales = Convert.ToDecimal(valor.Substring(Indice + 1, valor.Length - Indice - 1));
            }

            // Net effect: an all-zero fraction is dropped (12.000 becomes 12). Any other fraction
            // keeps its digits, trailing zeros included (1.50 stays 1.50). More than six decimals
            // matches no case and returns the value unchanged.
            switch (NumeroDecimales)
            {
                case 0:
                    cantidad = Decimal.Round(cantidad, 0);
                    break;

                case 1:
                    if (Decimales >= 1 && Decimales <= 9)
                    {
                        cantidad = Decimal.Round(cantidad, 1);
                    }
                    else if (Decimales == 0)
                    {
                        cantidad = Decimal.Round(cantidad, 0);
                    }
                    else
                    {
                        cantidad = Decimal.Round(cantidad, NumeroDecimales);
                    }
                    break;

                case 2:
                    if (Decimales >= 10 && Decimales <= 99)
                    {
                        cantidad = Decimal.Round(cantidad, 2);
                    }
                    else if (Decimales == 0)
                    {
                        cantidad = Decimal.Round(cantidad, 0);
                    }
                    else
                    {
                        cantidad = Decimal.Round(cantidad, NumeroDecimales);
                    }
                    break;

                case 3:
                    if (Decimales >= 100 && Decimales <= 999)
                    {
                        cantidad = Decimal.Round(cantidad, 3);
                    }
                    else if (Decimales == 0)
                    {
                        cantidad = Decimal.Round(cantidad, 0);
                    }
                    else
                    {
                        cantidad = Decimal.Round(cantidad, NumeroDecimales);
                    }
                    break;

                case 4:
                    if (Decimales >= 1000 && Decimales <= 9999)
                    {
                        cantidad = Decimal.Round(cantidad, 4);
                    }
                    else if (Decimales == 0)
                    {
                        cantidad = Decimal.Round(cantidad, 0);
                    }
                    else
                    {
                        cantidad = Decimal.Round(cantidad, NumeroDecimales);
                    }
                    break;

                case 5:
                    if (Decimales >= 10000 && Decimales <= 99999)
                    {
                        cantidad = Decimal.Round(cantidad, 5);
                    }
                    else if (Decimales == 0)
                    {
                        cantidad = Decimal.Round(cantidad, 0);
                    }
                    else
                    {
                        cantidad = Decimal.Round(cantidad, NumeroDecimales);
                    }
                    break;

                case 6:
                    if (Decimales >= 100000 && Decimales <= 999999)
                    {
                        cantidad = Decimal.Round(cantidad, 6);
                    }
                    else if (Decimales == 0)
                    {
                        cantidad = Decimal.Round(cantidad, 0);
                    }
                    else
                    {
                        cantidad = Decimal.Round(cantidad, NumeroDecimales);
                    }
                    break;
            }

            return cantidad;
        }

        /// <summary>
        /// OpcionDecimales 1 truncates toward zero and anything else rounds half away from zero.
        /// For 2.345 to two places: truncation gives 2.34, rounding gives 2.35.
        /// </summary>
        public static decimal RegresaDecimalesXOpcion(decimal valor, Int16 OpcionDecimales, Int16 NumeroDecimales)
        {
            if (OpcionDecimales == 1)
            {
                decimal Dividendo = Convert.ToDecimal(Math.Pow(10, NumeroDecimales));

                // The truncation is done in decimal, so an exact amount such as 1.15 keeps its cents.
                return Math.Truncate(valor * Dividendo) / Dividendo;
            }
            else
            {
                // NumeroDecimales outside 0..28 throws ArgumentOutOfRangeException.
                return Math.Round(valor, NumeroDecimales, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Obtiene los estatus
        /// </summary>
        /// <returns>Lista de objetos</returns>
        public object[] ListaEstatus()
        {
            ComboboxItem item = new ComboboxItem();
            object[] lstEstatus = new object[2];

            item.Text = "Activo";
            item.Value = (int)enumEstatus.Activo;
            lstEstatus[0] = item;

            item = new ComboboxItem();
            item.Text = "Inactivo";
            item.Value = (int)enumEstatus.Inactivo;
            lstEstatus[1] = item;

            return lstEstatus;
        }

        /// <summary>
        /// Obtiene los estatus para clasificar los ingresos
        /// </summary>
        /// <returns>Lista de objetos</returns>
        public object[] ListaEstatusIngresos()
        {
            ComboboxItem item = new ComboboxItem();
            object[] lstEstatus = new object[2];

            item.Text = "Entrada";
            item.Value = 1;
            lstEstatus[0] = item;

            item = new ComboboxItem();
            item.Text = "Salida";
            // Salida is 0, not 2.
            item.Value = 0;
            lstEstatus[1] = item;

            return lstEstatus;
        }

        /// <summary>
        /// Obtiene los resultados por página
        /// </summary>
        /// <returns>Lista de objetos</returns>
        public object[] ListaResultadosPagina()
        {
            // Value is the option's position (1 to 6), not the page size. The size is only in
            // Text.
            ComboboxItem item = new ComboboxItem();
            object[] lstResultadosPagina = new object[6];

            item.Text = "10";
            item.Value = 1;
            lstResultadosPagina[0] = item;

            item = new ComboboxItem();
            item.Text = "20";
            item.Value = 2;
            lstResultadosPagina[1] = item;

            item = new ComboboxItem();
            item.Text = "50";
            item.Value = 3;
            lstResultadosPagina[2] = item;

            item = new ComboboxItem();
            item.Text = "100";
            item.Value = 4;
            lstResultadosPagina[3] = item;

            item = new ComboboxItem();
            item.Text = "200";
            item.Value = 5;
            lstResultadosPagina[4] = item;

            item = new ComboboxItem();
            item.Text = "500";
            item.Value = 6;
            lstResultadosPagina[5] = item;

            return lstResultadosPagina;
        }

        /// <summary>
        /// Genera el grid principal en el formato específico
        /// </summary>
        /// <param name="dgvRegistros">Control de grid</param>
        /// <returns>Control de grid formateado</returns>
        public static DataGridView GeneraFormatoGridView(DataGridView dgvRegistros)
        {
            dgvRegistros.AutoGenerateColumns = false;
            dgvRegistros.Columns.Clear();

            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.BackColor = Color.Aqua;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Replaces the whole header style rather than changing individual properties.
            dgvRegistros.ColumnHeadersDefaultCellStyle = cellStyle;

            return dgvRegistros;
        }

        /// <summary>
        /// Genera las columnas dinámicas de un control de grid
        /// </summary>
        /// <param name="nombreColumna">Texto que será el nombre de la columna. Será muy importante cuando se requiera saber la columna, celda o fila seleccionada</param>
        /// <param name="campo">Texto que hace una referencia directa al campo del dataset o datatable</param>
        /// <param name="header">Texto que será visible y enmarcará la columna</param>
        /// <param name="ancho">Número entero que almacena el tamaño de la columna en pixeles</param>
        /// <param name="alineacion">Especifica la distribución de los elementos de la celda en una cadena de un objeto DataGridView</param>
        /// <param name="descripcionEmergente">Texto que se muestra cuando el usuario coloca el cursor sobre la columna o celda</param>
        /// <param name="estado">Indica si la columna será visible o no.</param>
        /// <returns>Columna que será agregada a un control de grid</returns>
        public static DataGridViewTextBoxColumn GeneraColumna(string nombreColumna, string campo, string header, int ancho,
                                                                DataGridViewContentAlignment alineacion, string descripcionEmergente, bool estado)
        {
            DataGridViewTextBoxColumn columna = new DataGridViewTextBoxColumn();

            columna.Name = nombreColumna;
            columna.HeaderText = header;
            columna.DataPropertyName = campo;
            columna.Width = ancho;
            columna.DefaultCellStyle.Alignment = alineacion;
            // An empty description leaves the tooltip unset. Null is not equal to "", so it is
            // assigned.
            if (descripcionEmergente != "")
            {
                columna.ToolTipText = descripcionEmergente;
            }
            columna.Visible = estado;
            return columna;
        }

        /// <summary>
        /// Genera las columnas dinámicas de un control de grid
        /// </summary>
        /// <param name="nombreColumna">Texto que será el nombre de la columna. Será muy importante cuando se requiera saber la columna, celda o fila seleccionada</param>
        /// <param name="campo">Texto que hace una referencia directa al campo del dataset o datatable</param>
        /// <param name="header">Texto que será visible y enmarcará la columna</param>
        /// <param name="ancho">Número entero que almacena el tamaño de la columna en pixeles</param>
        /// <param name="alineacion">Especifica la distribución de los elementos de la celda en una cadena de un objeto DataGridView</param>
        /// <param name="estado">Indica si la columna será visible o no.</param>
        /// <param name="lectura">Indica si será de sólo lectura o no.</param>
        /// <returns>Columna que será agregada a un control de grid</returns>
        public static DataGridViewTextBoxColumn GeneraColumna(string nombreColumna, string campo, string header, int ancho,
                                                                DataGridViewContentAlignment alineacion, string descripcionEmergente, bool estado, bool lectura)
        {
            // Same as the previous overload, plus the ReadOnly flag.
            DataGridViewTextBoxColumn columna = new DataGridViewTextBoxColumn();

            columna.Name = nombreColumna;
            columna.HeaderText = header;
            columna.DataPropertyName = campo;
            columna.Width = ancho;
            columna.DefaultCellStyle.Alignment = alineacion;
            if (descripcionEmergente != "")
            {
                columna.ToolTipText = descripcionEmergente;
            }
            columna.Visible = estado;
            columna.ReadOnly = lectura;
            return columna;
        }

        /// <summary>
        /// Genera las columnas que contendrán imágenes de un control de grid
        /// </summary>
        /// <param name="nombreColumna">Texto que será el nombre de la columna. Será muy importante cuando se requiera saber la columna, celda o fila seleccionada</param>
        /// <param name="header">Texto que será visible y enmarcará la columna</param>
        /// <param name="ancho">Número entero que almacena el tamaño de la columna en pixeles</param>
        /// <param name="alineacion">Especifica la distribución de los elementos de la celda en una cadena de un objeto DataGridView</param>
        /// <param name="descripcionEmergente">Texto que se muestra cuando el usuario coloca el cursor sobre la columna o celda</param>
        /// <returns>Columna que será agregada a un control de grid</returns>
        public static DataGridViewImageColumn GeneraColumnaImagen(string nombreColumna, string header, int ancho,
                                                            DataGridViewContentAlignment alineacion, string descripcionEmergente)
        {
            // Read-only by default, with no default image.
            DataGridViewImageColumn columna = new DataGridViewImageColumn
            {
                Name = nombreColumna,
                HeaderText = header,
                Width = ancho,
                DefaultCellStyle = { Alignment = alineacion },
                ToolTipText = descripcionEmergente,
                Image = null,
                ReadOnly = true,
            };
            return columna;
        }

        /// <summary>
        /// Genera las columnas que contendrán imágenes de un control de grid
        /// </summary>
        /// <param name="nombreColumna">Texto que será el nombre de la columna. Será muy importante cuando se requiera saber la columna, celda o fila seleccionada</param>
        /// <param name="header">Texto que será visible y enmarcará la columna</param>
        /// <param name="ancho">Número entero que almacena el tamaño de la columna en pixeles</param>
        /// <param name="alineacion">Especifica la distribución de los elementos de la celda en una cadena de un objeto DataGridView</param>
        /// <param name="descripcionEmergente">Texto que se muestra cuando el usuario coloca el cursor sobre la columna o celda</param>
        /// <param name="Lectura">Indica si la columna es de sólo lectura o no</param>
        /// <returns>Columna que será agregada a un control de grid</returns>
        public static DataGridViewImageColumn GeneraColumnaImagen(string nombreColumna, string header, int ancho,
                                                            DataGridViewContentAlignment alineacion, string descripcionEmergente, bool Lectura)
        {
            // Builds the base image column, then overrides only ReadOnly.
            DataGridViewImageColumn columna = GeneraColumnaImagen(nombreColumna, header, ancho, alineacion, descripcionEmergente);

            columna.ReadOnly = Lectura;

            return columna;
        }

        /// <summary>
        /// Genera las columnas tipo checkbox en el tamaño deseado
        /// </summary>
        /// <param name="nombreColumna">Texto que será el nombre de la columna. Será muy importante cuando se requiera saber la columna, celda o fila seleccionada</param>
        /// <param name="campo">Texto que hace una referencia directa al campo del dataset o datatable</param>
        /// <param name="header">Texto que será visible y enmarcará la columna</param>
        /// <param name="ancho">Número entero que almacena el tamaño de la columna en pixeles</param>
        /// <param name="alineacion">Especifica la distribución de los elementos de la celda en una cadena de un objeto DataGridView</param>
        /// <param name="descripcionEmergente">Texto que se muestra cuando el usuario coloca el cursor sobre la columna o celda</param>
        /// <returns>Columna que será agregada a un control de grid</returns>
        public static DataGridViewCheckBoxColumn GeneraColumnaCheckBox(string nombreColumna, string campo, string header, int ancho,
                                                                DataGridViewContentAlignment alineacion, string descripcionEmergente)
        {
            DataGridViewCheckBoxColumn columna = new DataGridViewCheckBoxColumn();

            columna.Name = nombreColumna;
            columna.HeaderText = header;
            // An empty field name leaves the column unbound.
            if (campo != "")
            {
                columna.DataPropertyName = campo;
            }
            columna.Width = ancho;
            columna.DefaultCellStyle.Alignment = alineacion;
            if (descripcionEmergente != "")
            {
                columna.ToolTipText = descripcionEmergente;
            }
            // Always visible; this overload has no visibility parameter.
            columna.Visible = true;
            return columna;
        }

        //Despliega el mensaje al usuario cuando exista un error en el registro de datos 
        public static void MensajeErrorValidacion(string mensaje)
        {
            MessageBox.Show(mensaje, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Inicializa las fechas de búsqueda
        /// </summary>
        /// <param name="dtpActual">Control de fecha donde se colocará la fecha</param>
        public static void InicializaDataTimePickerConsulta(DateTimePicker dtpActual)
        {
            // Search dates are limited to the range from 2012 to today.
            dtpActual.MinDate = new DateTime(2012, 1, 1);
            // MaxDate is set before Value, so today always fits the allowed range.
            dtpActual.MaxDate = DateTime.Today;
            dtpActual.Value = DateTime.Today;
            dtpActual.CustomFormat = "dd/MM/yyyy";
            dtpActual.Format = DateTimePickerFormat.Custom;
        }

        /// <summary>
        /// Inicializa las fechas de búsqueda
        /// </summary>
        /// <param name="dtpActual">Control de fecha donde se colocará la fecha</param>
        public static void InicializaDataTimePicker(DateTimePicker dtpActual)
        {
            // MaxDate is not set here; the control keeps its current one.
            dtpActual.MinDate = new DateTime(1900, 1, 1);
            dtpActual.Value = DateTime.Today;
            dtpActual.CustomFormat = "dd/MM/yyyy";
            dtpActual.Format = DateTimePickerFormat.Custom;
        }

        /// <summary>
        /// Obtiene la lista de decimales
        /// </summary>
        /// <returns>Lista de tipo decimales</returns>
        public List<NumeroDecimales> ListaDecimales()
        {
            List<NumeroDecimales> lstDecimales = new List<NumeroDecimales>();
            NumeroDecimales itemDecimales = new NumeroDecimales();

            // Offers 2 to 6 decimals, matching the six-digit ceiling in FormateaCantidad.
            itemDecimales.Decimales = 2;
            lstDecimales.Add(itemDecimales);

            itemDecimales = new NumeroDecimales();
            itemDecimales.Decimales = 3;
            lstDecimales.Add(itemDecimales);

            itemDecimales = new NumeroDecimales();
            itemDecimales.Decimales = 4;
            lstDecimales.Add(itemDecimales);

            itemDecimales = new NumeroDecimales();
            itemDecimales.Decimales = 5;
            lstDecimales.Add(itemDecimales);

            itemDecimales = new NumeroDecimales();
            itemDecimales.Decimales = 6;
            lstDecimales.Add(itemDecimales);

            return lstDecimales;
        }

        /// <summary>
        /// Obtiene la lista de IVA
        /// </summary>
        /// <returns>Lista de tipo IVA</returns>
        public List<IVA> ListaIVA()
        {
            List<IVA> lstimpuestos = new List<IVA>();
            IVA itemImpuestos = new IVA();

            // PorcentajeIVA holds the type id that ObtieneIVA takes, not a percentage. Id 5 (4%)
            // is not listed.
            itemImpuestos.PorcentajeIVA = 1;
            itemImpuestos.TasaIVA = "Exento de IVA";
            lstimpuestos.Add(itemImpuestos);

            itemImpuestos = new IVA();
            itemImpuestos.PorcentajeIVA = 2;
            itemImpuestos.TasaIVA = "Tasa Cero";
            lstimpuestos.Add(itemImpuestos);

            itemImpuestos = new IVA();
            itemImpuestos.PorcentajeIVA = 3;
            itemImpuestos.TasaIVA = "Zona Fronteriza 11 %";
            lstimpuestos.Add(itemImpuestos);

            itemImpuestos = new IVA();
            itemImpuestos.PorcentajeIVA = 4;
            itemImpuestos.TasaIVA = "Tasa del 16 % ";
            lstimpuestos.Add(itemImpuestos);

            return lstimpuestos;
        }

        /// <summary>
        /// Valida si la cadena de entrada es de tipo entero
        /// </summary>
        /// <param name="cadena">Cadena de entrada con valor numérico</param>
        /// <returns>Indica si la cadena es un valor numérico</returns>
        public static bool ValidaNumeros(string cadena)
        {
            int numero = 0;
            // Parses with the current culture and accepts only values in the int range.
            return int.TryParse(cadena, out numero);
        }

        /// <summary>
        /// Valida que la cantidad de entrada cuente con numeros aceptados en monedas decimales.(0.00)
        /// </summary>
        /// <param name="cadena">cantidad de entrada con valor de tipo moneda.</param>
        /// <returns>Indica si la cadena es un valor numérico.</returns>
        public static bool ValidaMonetario(string cadena)
        {
            decimal monetario = 0;
            // Parses with the current culture, so the accepted separators depend on it.
            return decimal.TryParse(cadena, out monetario);
        }

        /// <summary>
        /// A BasicHttpBinding with transport security (HTTPS) and otherwise default settings.
        /// </summary>
        public static System.ServiceModel.BasicHttpBinding ObtieneBinding()
        {
            return new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport);
        }

        public static System.ServiceModel.EndpointAddress ObtieneEndPoint()
        {
            // The address is fixed in code; it is not read from configuration.
            return new System.ServiceModel.EndpointAddress("https://wcf.timbrado.example/ServicioCliente/Servicio.svc");
        }
    }


    /// <summary>
    /// Clase utilizada para almacenar la descripción del elemento
    /// </summary>
    public class ComboboxItem
    {
        /// <summary>
        /// Texto del item
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Valor del item
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Makes combo boxes display Text.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
