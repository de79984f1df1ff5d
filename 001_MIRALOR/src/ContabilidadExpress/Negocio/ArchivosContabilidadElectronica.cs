/*
 * Converts an uploaded workbook into an accounting XML file, optionally sealed, and packs it into
 * a ZIP inside a per-day folder. GeneraArchivoSAT saves the bytes, reads header values from the
 * Configuracion sheet into DatosArchivo, then calls CargaRegistros, which fills the shared
 * Configuracion array and returns nested string arrays built from the sheets of the chosen type.
 * Those records go to a Contabilidad object for conversion, optional sealing and XML generation,
 * and GeneraNombreArchivo names the result. The methods share state through instance members
 * (ArchivoGuardado, manejoArchivos, DatosArchivo, Configuracion), so CargaRegistros depends on
 * GeneraArchivoSAT having set them first. The caller reads the outcome from the bool return plus
 * Mensaje, DatosArchivo and the ArchivoOrigen and ArchivoDestino paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MIRALOR.Framework;
using System.Data;
using System.IO;
using ContabilidadExpress.Entidades;
using Alverix.ContabilidadV1;

namespace ContabilidadExpress.Negocio
{
    /// <summary>
    /// One instance handles one conversion at a time, because each GeneraArchivoSAT call overwrites
    /// the shared members that CargaRegistros reads.
    /// </summary>
    public class ArchivosContabilidadElectronica
    {
        /// <summary>
        /// Holds the last user-facing result text. Failure paths and the success path both write
        /// it, so read it after every GeneraArchivoSAT call.
        /// </summary>
        public string Mensaje { get; set; }

        /// <summary>
        /// Certificado, LlavePrivada and Contraseña are only copied into the Contabilidad object
        /// after the conversion step succeeds. They are passed along unchanged and never checked
        /// here.
        /// </summary>
        public byte[] Certificado { get; set; }
        public byte[] LlavePrivada { get; set; }
        public string Contraseña { get; set; }

        /// <summary>
        /// Filled by CargaRegistros with the header values for the chosen file type and handed to
        /// the Agregar_Excel_* call. It holds 3 entries for CuentasContables, 5 for
        /// BalanzaComprobacion and 6 for the three request-based types.
        /// </summary>
        private string[] Configuracion { get; set; }
        /// <summary>
        /// Full path of the uploaded workbook as saved on disk. CargaRegistros opens every sheet
        /// from this path, and the file is deleted once the ZIP is built.
        /// </summary>
        private string ArchivoGuardado { get; set; }
        /// <summary>
        /// Created anew in each GeneraArchivoSAT call after the save succeeds. CargaRegistros sets
        /// its Filtro before each sheet read and clears it at the end.
        /// </summary>
        private CargaExcel manejoArchivos { get; set; }

        /// <summary>
        /// After a successful run, ArchivoOrigen still points to the timestamped XML, which has
        /// already been deleted. ArchivoDestino ends up pointing to the final ZIP without a
        /// timestamp.
        /// </summary>
        public string ArchivoOrigen { get; set; }
        public string ArchivoDestino { get; set; }
        /// <summary>
        /// When false, the GeneraSello call is skipped and the XML is generated straight from the
        /// converted data.
        /// </summary>
        public bool SellarXML { get; set; }

        /// <summary>
        /// Rebuilt on every run from the Configuracion sheet. On success it also carries the XML
        /// bytes, the numeric file type and the ZIP file name.
        /// </summary>
        public ContabilidadElectronica DatosArchivo { get; set; }

        public ArchivosContabilidadElectronica()
        {

        }

        /// <summary>
        /// Elimina recursos.
        /// </summary>
        public void Dispose()
        {
            // Releases no fields itself. The call only takes the instance off the finalization
            // queue, so the finalizer below does not run again after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Finaliza esta instancia.
        /// </summary>
        ~ArchivosContabilidadElectronica()
        {
            // The finalizer just routes to Dispose, which has nothing further to release.
            Dispose();
        }
       
        /// <summary>
        /// Returns true only when the upload was saved, header values and records were read, the
        /// Contabilidad steps all returned Codigo 0, and the XML and ZIP were written. Every other
        /// path returns false and leaves the reason in Mensaje. Exceptions thrown while reading the
        /// header are caught and logged, and exceptions thrown during conversion and file handling
        /// are caught too.
        /// </summary>
        public bool GeneraArchivoSAT(enumTipoArchivoContabilidad TipoArchivoContabilidad, string ruta, string NombreArchivo, byte[] archivo)
        {
            bool valido = false;

            // This single Archivos instance performs every directory, save, delete, compress and
            // rename step below. It is disposed only on the success path.
            Archivos oArchivo = new Archivos();

            // The folder name is yyyyMMdd built by hand from the current time. For example, Month
            // 3 and Day 5 pad to "03" and "05", giving ruta\ArchivosGenerados\ followed by the
            // four-digit year, "0305" and a trailing backslash. Every upload on the same day
            // shares this folder.
            string rutaguardado = ruta + @"\ArchivosGenerados\" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + @"\";
            // The result of CreaDirectorio is overwritten by the Guardar result two steps later,
            // so only the save decides whether processing continues.
            valido = oArchivo.CreaDirectorio(rutaguardado);
            // Keeps only the file-name part of the supplied name. For example,
            // "..\otra\plantilla.xlsx" becomes "plantilla.xlsx", so the save always lands inside
            // rutaguardado.
            NombreArchivo = Path.GetFileName(NombreArchivo);
            ArchivoGuardado = rutaguardado + NombreArchivo;
            
            // Removes any earlier upload with the same name in today's folder before writing, so
            // the workbook read below is always the new one.
            oArchivo.Eliminar(ArchivoGuardado);

            valido = oArchivo.Guardar(archivo, ArchivoGuardado);
            if (valido)
            {

                manejoArchivos = new CargaExcel();

                // The first sheet read happens on a fresh CargaExcel with no Filtro set yet.
                // Header values are taken by row position from the column named F2: row 0 is RFC,
                // row 1 is month, row 2 is year, and rows 3 to 5 depend on the type.
                DataTable dt = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.Configuracion.ToString());
                DatosArchivo = new ContabilidadElectronica();

                // Stays empty for every type except BalanzaComprobacion. GeneraNombreArchivo
                // receives it to choose between its two balance suffixes.
                string TipoEnvio = string.Empty;

                try
                {
                    // A workbook with fewer rows than a type needs throws an
                    // IndexOutOfRangeException on the first missing row. The catch below turns it
                    // into a per-type message and a false return.
                    DatosArchivo.RFC = dt.Rows[0]["F2"].ToString();
                    // The RFC later becomes the start of the XML and ZIP file names. Throwing here
                    // sends any RFC containing characters that are invalid in file names to the
                    // same catch as an unreadable header.
                    if (DatosArchivo.RFC.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    {
                        throw new FormatException("El RFC contiene caracteres no válidos para un nombre de archivo.");
                    }
                    DatosArchivo.Mes = Utilerias.ObtieneIdMes(dt.Rows[1]["F2"].ToString());
                    // Convert.ToInt32 throws FormatException for non-numeric text and
                    // OverflowException for values outside Int32. Both end in the catch below.
                    DatosArchivo.Anio = Convert.ToInt32(dt.Rows[2]["F2"].ToString());

                    // CuentasContables has no case, so for that type only RFC, month and year are
                    // read.
                    switch (TipoArchivoContabilidad)
                    {
                        case enumTipoArchivoContabilidad.BalanzaComprobacion:
                            DatosArchivo.TipoEnvio = Utilerias.ObtieneTipoEnvio(dt.Rows[3]["F2"].ToString());
                            DatosArchivo.FechaEnvio = dt.Rows[4]["F2"].ToString();
                            // When row 4 holds any text, FechaEnvio is replaced by the current
                            // date in dd/MM/yyyy form, and the sheet's own text is discarded. When
                            // the cell is empty, the empty string is kept.
                            if(DatosArchivo.FechaEnvio.Length > 0)
                            {
                                DatosArchivo.FechaEnvio = DateTime.Now.Day.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Year.ToString();
                            }
                            TipoEnvio = DatosArchivo.TipoEnvio;
                            break;
                        // Polizas and the two auxiliary report types read the same three header
                        // rows into the same three fields.
                        case enumTipoArchivoContabilidad.Polizas:
                            DatosArchivo.TipoSolicitud = Utilerias.ObtieneTipoSolicitud(dt.Rows[3]["F2"].ToString());
                            DatosArchivo.NumeroOrden = dt.Rows[4]["F2"].ToString();
                            DatosArchivo.NumeroTramite = dt.Rows[5]["F2"].ToString();
                            break;
                        case enumTipoArchivoContabilidad.ReporteAuxiliarCuentas:
                            DatosArchivo.TipoSolicitud = Utilerias.ObtieneTipoSolicitud(dt.Rows[3]["F2"].ToString());
                            DatosArchivo.NumeroOrden = dt.Rows[4]["F2"].ToString();
                            DatosArchivo.NumeroTramite = dt.Rows[5]["F2"].ToString();
                            break;
                        case enumTipoArchivoContabilidad.ReporteAuxiliarFolios:
                            DatosArchivo.TipoSolicitud = Utilerias.ObtieneTipoSolicitud(dt.Rows[3]["F2"].ToString());
                            DatosArchivo.NumeroOrden = dt.Rows[4]["F2"].ToString();
                            DatosArchivo.NumeroTramite = dt.Rows[5]["F2"].ToString();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // The message lists the header fields expected for the chosen type, which
                    // helps the user find the bad cell. A type not listed here leaves Mensaje
                    // unchanged, although the error is still logged.
                    switch (TipoArchivoContabilidad)
                    {
                        case enumTipoArchivoContabilidad.CuentasContables:
                            Mensaje = "Error al leer los valores del archivo en el RFC, Mes y Año, verifique y vuela a intentarlo";
                            break;
                        case enumTipoArchivoContabilidad.BalanzaComprobacion:
                            Mensaje = "Error al leer los valores del archivo en el RFC, Mes, Año, Tipo de Envío, Fecha de envío, verifique y vuela a intentarlo";
                            break;
                        case enumTipoArchivoContabilidad.Polizas:
                            Mensaje = "Error al leer los valores del archivo en el RFC, Mes, Año, Tipo de solicitud, Número de orden, Número de tramite, verifique y vuela a intentarlo";
                            break;
                        case enumTipoArchivoContabilidad.ReporteAuxiliarCuentas:
                            Mensaje = "Error al leer los valores del archivo en el RFC, Mes, Año, Tipo de solicitud, Número de orden, Número de tramite, verifique y vuela a intentarlo";
                            break;
                        case enumTipoArchivoContabilidad.ReporteAuxiliarFolios:
                            Mensaje = "Error al leer los valores del archivo en el RFC, Mes, Año, Tipo de solicitud, Número de orden, Número de tramite, verifique y vuela a intentarlo";
                            break;
                    }
                    // Logs the exception text and stack trace under the Error category. The method
                    // then returns false and skips all later steps, so nothing is converted and
                    // the saved workbook stays on disk.
                    LoggingBlock.RegistraEvento(enumTipoArchivo.UI, enumServicios.FrameWork, enumActividad.Generica, enumPrioridad.Media, " Error al leer la hoja de Excel: " + enumNombreTablasArchivosExcel.Configuracion.ToString() + " Descripción: " + ex.Message + " - " + ex.StackTrace, enumCategoria.Error);
                    return false;
                }
                finally
                {
                    // Runs on both paths. On the success path it clears the true left by Guardar,
                    // so from here on valido becomes true only after the XML step succeeds.
                    valido = false;
                }

                // Must run after the header read, because CargaRegistros copies DatosArchivo
                // values into Configuracion and opens sheets through manejoArchivos and
                // ArchivoGuardado. The Agregar_Excel_* calls below depend on that Configuracion.
                var registros = CargaRegistros(TipoArchivoContabilidad);

                Contabilidad contabilidad = new Contabilidad();
                // Each Contabilidad step returns a Respuesta, and Codigo 0 counts as success at
                // every check below.
                Respuesta respuesta = new Respuesta();

                // An empty list covers both a workbook with no usable rows and any read error
                // inside CargaRegistros. Both end in the same format message, which replaces any
                // Mensaje that CargaRegistros set.
                if (registros.Count > 0)
                {
                    try
                    {
                        // Each type has its own Agregar_Excel_* entry point. All of them receive
                        // the same Configuracion array and the record list shaped by
                        // CargaRegistros for that type.
                        switch (TipoArchivoContabilidad)
                        {
                            case enumTipoArchivoContabilidad.CuentasContables:
                                respuesta = contabilidad.Agregar_Excel_Catalogo(Configuracion, registros);
                                break;
                            case enumTipoArchivoContabilidad.BalanzaComprobacion:
                                respuesta = contabilidad.Agregar_Excel_Balanzas(Configuracion, registros);
                                break;
                            case enumTipoArchivoContabilidad.Polizas:
                                respuesta = contabilidad.Agregar_Excel_Poliza(Configuracion, registros);
                                break;
                            case enumTipoArchivoContabilidad.ReporteAuxiliarCuentas:
                                respuesta = contabilidad.Agregar_Excel_AuxiliarCuentas(Configuracion, registros);
                                break;
                            case enumTipoArchivoContabilidad.ReporteAuxiliarFolios:
                                respuesta = contabilidad.Agregar_Excel_AuxiliarFolios(Configuracion, registros);
                                break;
                        }

                        // Forces a full garbage collection between the conversion and the sealing
                        // steps.
                        GC.Collect();

                        valido = false;

                        if (respuesta.Codigo == 0)
                        {
                            // Credentials and RFC are set only after a successful conversion. They
                            // take effect only if GeneraSello runs.
                            contabilidad.CSD = Certificado;
                            contabilidad.LlavePrivadaCSD = LlavePrivada;
                            contabilidad.Contraseña = Contraseña;
                            contabilidad.RFC = DatosArchivo.RFC;

                            // When no seal is requested, respuesta still holds the successful
                            // result of the Agregar_Excel_* call, so the XML is generated unsealed.
                            if (SellarXML)
                            {
                                respuesta = contabilidad.GeneraSello((int)TipoArchivoContabilidad);
                            }

                            if (respuesta.Codigo == 0)
                            {
                                // The file type goes in as its enum integer value. The XML text
                                // comes back in respuesta.XMLRespuesta.
                                respuesta = contabilidad.GenerarXmlConSellado((int)TipoArchivoContabilidad);

                                if (respuesta.Codigo == 0)
                                {
                                    valido = true;
                                    Mensaje = "Archivo generado con éxito";
                                    DatosArchivo.TipoArchivo = (int)TipoArchivoContabilidad;
                                    // Stores the XML as UTF-8 bytes. These bytes are written to
                                    // disk below and stay in DatosArchivo.Archivo for the caller.
                                    DatosArchivo.Archivo = Encoding.UTF8.GetBytes(respuesta.XMLRespuesta);
                                }
                                else
                                {
                                    Mensaje = respuesta.Mensaje;
                                }
                                // The Contabilidad and Respuesta objects are disposed only when
                                // the sealing step, or its skip, succeeded. The other failure
                                // paths leave them to the garbage collector.
                                contabilidad.Dispose();
                                respuesta.Dispose();
                            }
                            else
                            {
                                // Sealing failed, so the error text from GeneraSello is passed
                                // through and valido stays false.
                                Mensaje = respuesta.Mensaje;
                            }
                        }
                        else
                        {
                            // Conversion failed, so the Agregar_Excel_* error text is passed
                            // through and no sealing or XML step runs.
                            Mensaje = respuesta.Mensaje;
                        }

                        if (valido)
                        {
                            //Guarda el archivo en el directorio y lo comprime en ZIP la información
                            NombreArchivo = GeneraNombreArchivo(TipoArchivoContabilidad, TipoEnvio, DatosArchivo.RFC, DatosArchivo.Anio.ToString(), DatosArchivo.Mes.ToString()) + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString().PadLeft(2,'0') + DateTime.Now.Second.ToString().PadLeft(2,'0');
                            
                            // The working name gets an H, mm, ss suffix in which the hour is not
                            // padded. For example, 9:05:07 gives "90507" and 14:05:07 gives
                            // "140507". This keeps the temporary XML and ZIP apart from the final
                            // ZIP, which has no time suffix.
                            ArchivoOrigen = rutaguardado + NombreArchivo + ".xml";
                            ArchivoDestino = rutaguardado + NombreArchivo + ".zip";

                            oArchivo.Guardar(DatosArchivo.Archivo, rutaguardado + NombreArchivo + ".xml");
                            // The time suffix is dropped here. The ZIP entry is named
                            // RFC+year+month+code+".xml", and the final ZIP takes the same base
                            // name.
                            NombreArchivo = GeneraNombreArchivo(TipoArchivoContabilidad, TipoEnvio, DatosArchivo.RFC, DatosArchivo.Anio.ToString(), DatosArchivo.Mes.ToString());
                            oArchivo.Comprimir(NombreArchivo + ".xml", ArchivoOrigen, ArchivoDestino);
                            // Deletes an earlier ZIP for the same RFC, period and type before the
                            // rename. A later run on the same day therefore replaces the earlier
                            // result instead of colliding with it.
                            oArchivo.Eliminar(rutaguardado + NombreArchivo + ".zip");
                            oArchivo.Renombrar(ArchivoDestino, rutaguardado + NombreArchivo + ".zip");
                            
                            // ArchivoDestino now points to the renamed ZIP. ArchivoOrigen keeps
                            // the timestamped XML path, which is deleted two steps later.
                            ArchivoDestino = rutaguardado + NombreArchivo + ".zip";
                            
                            // Removes the uploaded workbook and the temporary XML, so only the
                            // final ZIP remains in the day folder.
                            oArchivo.Eliminar(ArchivoGuardado);
                            oArchivo.Eliminar(ArchivoOrigen);

                            // The caller gets the final ZIP name without the folder, for example
                            // "ABC123004507PL.zip".
                            DatosArchivo.NombreArchivo = NombreArchivo + ".zip";
                            oArchivo.Dispose();
                            oArchivo = null;
                            valido = true;
                            Mensaje = "Archivo generado con éxito";
                        }

                        GC.Collect();

                    }
                    catch (Exception ex)
                    {
                        // Any exception from conversion, sealing, XML generation or the file steps
                        // lands here. The method then returns false with the exception message
                        // added to Mensaje, and any files already written are left in place.
                        valido = false;
                        Mensaje = "Ocurrió un error al Generar el XMl del archivo: " + ex.Message;
                    }

                }
                else
                {
                    Mensaje ="El archivo ingresado no tiene el formato correcto o no corresponde al tipo de archivo seleccionado. Si tiene dudas descargue de nuevo la plantilla que se encuentra en esta pantalla en la pestaña Plantillas.";
                    valido = false;
                }
            }
            else
            {
                // Only the Guardar result reaches this branch, since the CreaDirectorio result was
                // overwritten.
                Mensaje = "No se pudo guardar el archivo en la carpeta " + rutaguardado;
            }

            return valido;

        }

        /// <summary>
        /// Fills Configuracion with the header values for the type, then returns its records as
        /// nested arrays. CuentasContables and BalanzaComprobacion give one string[] per row. The
        /// other three types give object[2] items: the parent row strings first, then their child
        /// lists. A read error makes it return an empty list and set Mensaje. Types with no block
        /// below return an empty list and leave Configuracion unchanged.
        /// </summary>
        private List<object> CargaRegistros(enumTipoArchivoContabilidad TipoArchivo)
        {
            int indice = -1;

            List<object> registros = new List<object>();

            if (TipoArchivo == enumTipoArchivoContabilidad.CuentasContables)
            {
                Configuracion = new string[3];
                Configuracion[0] = DatosArchivo.RFC;
                Configuracion[1] = DatosArchivo.Mes.ToString();
                Configuracion[2] = DatosArchivo.Anio.ToString();

                // Only rows whose Número Cuenta column is not null are loaded, so blank lines at
                // the end of the sheet are dropped before the loop.
                manejoArchivos.Filtro = "Where [Número Cuenta] is not null";
                DataTable dt = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.CatalogoCuentasContables.ToString());

                
                try
                {

                    for (int f = 0; f < dt.Rows.Count; f++)
                    {
                        // The array length matches the sheet's column count. The exact column
                        // positions therefore matter to the Agregar_Excel_Catalogo call.
                        string[] registro = new string[dt.Columns.Count];
                        for (int c = 0; c < dt.Columns.Count; c++)
                        {
                            if (dt.Rows[f][c] != null)
                            {

                                // Column 0 keeps only the text before the first space. For
                                // example, "1101 Caja general" becomes "1101", and a value with no
                                // space is kept whole.
                                if (c == 0 && Convert.ToString(dt.Rows[f][c]).Length > 0)
                                {

                                    indice = -1;
                                    indice = Convert.ToString(dt.Rows[f][c]).IndexOf(" ");
                                    if (indice == -1)
                                    {
                                        registro[c] = Convert.ToString(dt.Rows[f][c]);
                                    }
                                    else
                                    {
                                        registro[c] = Convert.ToString(dt.Rows[f][c]).Substring(0, indice);
                                    }
                                }
                                else if (c == 5 && Convert.ToString(dt.Rows[f][c]).Length > 0)
                                {
                                    // Column 5 is compared after upper-casing and trimming. For
                                    // example, " acreedora" maps to "A", and any other non-empty
                                    // text maps to "D". An empty cell falls to the else branch and
                                    // stays an empty string.
                                    registro[c] = Convert.ToString(dt.Rows[f][c]).ToUpper().Trim() == "ACREEDORA" ? "A" : "D";
                                }
                                else
                                {
                                    registro[c] = Convert.ToString(dt.Rows[f][c]);
                                }

                            }
                        }
                        // Rows whose first column ends up empty are skipped instead of added as
                        // records.
                        if (registro[0].Length > 0)
                        {
                            registros.Add(registro);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The partial list is thrown away so that the caller sees zero records and
                    // reports a format error.
                    registros = new List<object>();
                    Mensaje = "Ocurrió un error al leer los datos del archivo: " + ex.Message;
                }

            }

            if (TipoArchivo == enumTipoArchivoContabilidad.BalanzaComprobacion)
            {
                Configuracion = new string[5];
                Configuracion[0] = DatosArchivo.RFC;
                Configuracion[1] = DatosArchivo.Mes.ToString();
                Configuracion[2] = DatosArchivo.Anio.ToString();
                Configuracion[3] = DatosArchivo.TipoEnvio;

                try
                {
                    // When the date conversion throws, the exception is swallowed and
                    // Configuracion[4] stays null. The balance is still processed without an
                    // FechaEnvio value.
                    Configuracion[4] = Utilerias.ObtieneCadenaFechaFormatoUSA(DatosArchivo.FechaEnvio);
                }
                catch { }

                manejoArchivos.Filtro = "Where [Número Cuenta] is not null";
                DataTable dt = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.BalanzaComprobacion.ToString());

                try
                {
                    for (int f = 0; f < dt.Rows.Count; f++)
                    {
                        string[] registro = new string[dt.Columns.Count];
                        for (int c = 0; c < dt.Columns.Count; c++)
                        {
                            if (dt.Rows[f][c] != null)
                            {
                                // Unlike the catalog, every cell is copied as text with no
                                // transformation.
                                registro[c] = Convert.ToString(dt.Rows[f][c]);
                            }
                        }

                        if (registro[0].Length > 0)
                        {
                            registros.Add(registro);
                        }
                    }
                }
                catch (Exception ex)
                {
                    registros = new List<object>();
                    Mensaje = "Ocurrió un error al leer los datos del archivo: " + ex.Message;
                }


            }

            if (TipoArchivo == enumTipoArchivoContabilidad.Polizas)
            {
                // The six header values follow a fixed order: RFC, month, year, TipoSolicitud,
                // NumeroOrden, NumeroTramite. The two auxiliary report blocks below fill the same
                // layout.
                Configuracion = new string[6];
                Configuracion[0] = DatosArchivo.RFC;
                Configuracion[1] = DatosArchivo.Mes.ToString();
                Configuracion[2] = DatosArchivo.Anio.ToString();
                Configuracion[3] = DatosArchivo.TipoSolicitud;
                Configuracion[4] = DatosArchivo.NumeroOrden;
                Configuracion[5] = DatosArchivo.NumeroTramite;

                manejoArchivos.Filtro = "Where [Número Póliza] is not null";
                // All eight sheets are read up front. Only the Polizas sheet is walked row by row,
                // and the other seven are searched per póliza and per account.
                DataTable dtpolizas = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.Polizas.ToString());
                DataTable dttransacciones = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.Transacciones.ToString());
                DataTable dtcheques = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.Cheques.ToString());
                DataTable dttransferencias = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.Transferencias.ToString());
                DataTable dtotrometodo = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.OtrosMetodosPagos.ToString());
                DataTable dtcomprobantes = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.ComprobanteNacional.ToString());
                DataTable dtotroscomprobantes = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.OtrosComprobantes.ToString());
                DataTable dtcomprobantesextranjeros = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.ComprobantesExtranjeros.ToString());


                // Each valid póliza row becomes item = {detallepoliza, transacciones}. Each
                // transaction is {dp, hijos}, where hijos holds six lists in this order: cheques,
                // transfers, other payment methods, CFDI receipts, other receipts and foreign
                // receipts.
                for (int p = 0; p < dtpolizas.Rows.Count; p++)
                {

                    if (dtpolizas.Rows[p][0] != null && dtpolizas.Rows[p][1] != null && dtpolizas.Rows[p][2] != null)
                    {
                        object[] item = new object[2];

                        object[] transaccion = new object[2];
                        object[] hijos = new object[6];


                        string[] detallepoliza = new string[3];
                        // Single quotes are doubled because the value is placed inside a quoted
                        // DataTable.Select literal. For example, A'12 becomes A''12, so the filter
                        // still parses and matches the original text.
                        string numeropoliza = dtpolizas.Rows[p][0].ToString().Replace("'", "''");
                        detallepoliza[0] = dtpolizas.Rows[p][0].ToString();
                        detallepoliza[1] = dtpolizas.Rows[p][1].ToString();
                        try
                        {
                            // The póliza date is converted by
                            // Utilerias.ObtieneCadenaFechaFormatoUSA. If that throws, the whole
                            // result is discarded and the method returns at once.
                            detallepoliza[2] = Utilerias.ObtieneCadenaFechaFormatoUSA(dtpolizas.Rows[p][2].ToString());
                        }
                        catch (Exception)
                        {
                            registros = new List<object>();
                            Mensaje = "Existe un error al leer la información de la hoja Polizas, corrija y vuelva a intentarlo";
                            return registros;
                        }

                        item[0] = detallepoliza;

                        // Finds the transaction rows whose Número Póliza matches this póliza.
                        // Their order follows DataTable.Select.
                        DataRow[] dsdetalle = dttransacciones.Select("[Número Póliza] ='" + numeropoliza + "'");

                        string[] dp = new string[7];
                        string numerocuenta = string.Empty;

                        List<object> transacciones = new List<object>();

                        for (int w = 0; w < dsdetalle.Length; w++)
                        {

                            transaccion = new object[2];
                            hijos = new object[6];

                            dp = new string[7];

                            try
                            {
                                // Columns 0 to 6 of each transaction row are copied in order.
                                // Column 2 supplies the account number that links the child
                                // sheets.
                                dp[0] = dsdetalle[w][0].ToString();
                                dp[1] = dsdetalle[w][1].ToString();
                                dp[2] = dsdetalle[w][2].ToString();
                                dp[3] = dsdetalle[w][3].ToString();
                                dp[4] = dsdetalle[w][4].ToString();
                                dp[5] = dsdetalle[w][5].ToString();
                                dp[6] = dsdetalle[w][6].ToString();

                                numerocuenta = dp[2].Replace("'", "''");
                                transaccion[0] = dp;

                                List<object> renglones = new List<object>();

                                string[] renglon = new string[11];
                                // Child rows must match both the póliza and the account of this
                                // transaction. Two transactions on the same account in one póliza
                                // therefore each get the same child rows.
                                DataRow[] drhijos = dtcheques.Select("[Número Póliza] ='" + numeropoliza + "' and [Número Cuenta] ='" + numerocuenta + "'");

                                for (int c = 0; c < drhijos.Length; c++)
                                {
                                    renglon = new string[11];
                                    try
                                    {
                                        // The child sheets copy column 0 and then continue from
                                        // column 4, so columns 1 to 3 are never passed on. A row
                                        // with fewer columns than expected throws and ends the
                                        // method with an empty list.
                                        renglon[0] = drhijos[c][0].ToString();
                                        renglon[1] = drhijos[c][4].ToString();
                                        // The bank columns pass through ObtieneCodigoBancoCadena
                                        // and the date column through
                                        // ObtieneCadenaFechaFormatoUSA. An exception in either
                                        // aborts the whole read.
                                        renglon[2] = Utilerias.ObtieneCodigoBancoCadena(drhijos[c][5].ToString());
                                        renglon[3] = drhijos[c][6].ToString();
                                        renglon[4] = drhijos[c][7].ToString();
                                        renglon[5] = Utilerias.ObtieneCadenaFechaFormatoUSA(drhijos[c][8].ToString());
                                        renglon[6] = drhijos[c][9].ToString();
                                        renglon[7] = drhijos[c][10].ToString();
                                        renglon[8] = drhijos[c][11].ToString();
                                        renglon[9] = drhijos[c][12].ToString();
                                        renglon[10] = drhijos[c][13].ToString();
                                        renglones.Add(renglon);
                                    }
                                    catch (Exception)
                                    {
                                        registros = new List<object>();
                                        Mensaje = "Existe un error al leer la información de la hoja Cheques, corrija y vuelva a intentarlo";
                                        return registros;
                                    }
                                }

                                // The list is stored and a new one is started, so each of the six
                                // hijos slots keeps its own list.
                                hijos[0] = renglones;
                                renglones = new List<object>();

                                renglon = new string[13];
                                drhijos = dttransferencias.Select("[Número Póliza] ='" + numeropoliza + "' and [Número Cuenta] ='" + numerocuenta + "'");

                                for (int x = 0; x < drhijos.Length; x++)
                                {
                                    renglon = new string[13];
                                    try
                                    {
                                        renglon[0] = drhijos[x][0].ToString();
                                        renglon[1] = drhijos[x][4].ToString();
                                        renglon[2] = Utilerias.ObtieneCodigoBancoCadena(drhijos[x][5].ToString());
                                        renglon[3] = drhijos[x][6].ToString();
                                        renglon[4] = drhijos[x][7].ToString();
                                        // Transfers convert two bank columns, 5 and 8, and take
                                        // their date from column 10.
                                        renglon[5] = Utilerias.ObtieneCodigoBancoCadena(drhijos[x][8].ToString());
                                        renglon[6] = drhijos[x][9].ToString();
                                        renglon[7] = Utilerias.ObtieneCadenaFechaFormatoUSA(drhijos[x][10].ToString());
                                        renglon[8] = drhijos[x][11].ToString();
                                        renglon[9] = drhijos[x][12].ToString();
                                        renglon[10] = drhijos[x][13].ToString();
                                        renglon[11] = drhijos[x][14].ToString();
                                        renglon[12] = drhijos[x][15].ToString();
                                        renglones.Add(renglon);
                                    }
                                    catch (Exception)
                                    {
                                        registros = new List<object>();
                                        Mensaje = "Existe un error al leer la información de la hoja Transferencias electrónicas, corrija y vuelva a intentarlo";
                                        return registros;
                                    }
                                }

                                hijos[1] = renglones;
                                renglones = new List<object>();


                                renglon = new string[8];
                                drhijos = dtotrometodo.Select("[Número Póliza] ='" + numeropoliza + "' and [Número Cuenta] ='" + numerocuenta + "'");

                                for (int z = 0; z < drhijos.Length; z++)
                                {
                                    renglon = new string[8];
                                    try
                                    {
                                        renglon[0] = drhijos[z][0].ToString();
                                        // Other payment methods convert column 4 through
                                        // ObtieneCodigoMetodoPagoCadena and take their date from
                                        // column 5.
                                        renglon[1] = Utilerias.ObtieneCodigoMetodoPagoCadena(drhijos[z][4].ToString());
                                        renglon[2] = Utilerias.ObtieneCadenaFechaFormatoUSA(drhijos[z][5].ToString());
                                        renglon[3] = drhijos[z][6].ToString();
                                        renglon[4] = drhijos[z][7].ToString();
                                        renglon[5] = drhijos[z][8].ToString();
                                        renglon[6] = drhijos[z][9].ToString();
                                        renglon[7] = drhijos[z][10].ToString();
                                        renglones.Add(renglon);
                                    }
                                    catch (Exception)
                                    {
                                        registros = new List<object>();
                                        Mensaje = "Existe un error al leer la información de la hoja Otros Métodos de Pago, corrija y vuelva a intentarlo";
                                        return registros;
                                    }
                                }

                                hijos[2] = renglones;
                                renglones = new List<object>();

                                renglon = new string[6];
                                drhijos = dtcomprobantes.Select("[Número Póliza] ='" + numeropoliza + "' and [Número Cuenta] ='" + numerocuenta + "'");

                                for (int m = 0; m < drhijos.Length; m++)
                                {
                                    renglon = new string[6];
                                    try
                                    {
                                        // CFDI receipts copy column 0 and columns 4 to 8 as plain
                                        // text, with no conversion.
                                        renglon[0] = drhijos[m][0].ToString();
                                        renglon[1] = drhijos[m][4].ToString();
                                        renglon[2] = drhijos[m][5].ToString();
                                        renglon[3] = drhijos[m][6].ToString();
                                        renglon[4] = drhijos[m][7].ToString();
                                        renglon[5] = drhijos[m][8].ToString();
                                        renglones.Add(renglon);
                                    }
                                    catch (Exception)
                                    {
                                        registros = new List<object>();
                                        Mensaje = "Existe un error al leer la información de la hoja Comprobantes CFDI, corrija y vuelva a intentarlo";
                                        return registros;
                                    }
                                }

                                hijos[3] = renglones;
                                renglones = new List<object>();

                                renglon = new string[7];
                                drhijos = dtotroscomprobantes.Select("[Número Póliza] ='" + numeropoliza + "' and [Número Cuenta] ='" + numerocuenta + "'");

                                for (int n = 0; n < drhijos.Length; n++)
                                {
                                    renglon = new string[7];
                                    try
                                    {
                                        renglon[0] = drhijos[n][0].ToString();
                                        renglon[1] = drhijos[n][4].ToString();
                                        renglon[2] = drhijos[n][5].ToString();
                                        renglon[3] = drhijos[n][6].ToString();
                                        renglon[4] = drhijos[n][7].ToString();
                                        renglon[5] = drhijos[n][8].ToString();
                                        renglon[6] = drhijos[n][9].ToString();
                                        renglones.Add(renglon);
                                    }
                                    catch (Exception)
                                    {
                                        registros = new List<object>();
                                        Mensaje = "Existe un error al leer la información de la hoja Otros Comprobantes, corrija y vuelva a intentarlo";
                                        return registros;
                                    }
                                }


                                hijos[4] = renglones;
                                renglones = new List<object>();

                                renglon = new string[6];
                                drhijos = dtcomprobantesextranjeros.Select("[Número Póliza] ='" + numeropoliza + "' and [Número Cuenta] ='" + numerocuenta + "'");

                                for (int l = 0; l < drhijos.Length; l++)
                                {
                                    renglon = new string[6];
                                    try
                                    {
                                        renglon[0] = drhijos[l][0].ToString();
                                        renglon[1] = drhijos[l][4].ToString();
                                        renglon[2] = drhijos[l][5].ToString();
                                        renglon[3] = drhijos[l][6].ToString();
                                        renglon[4] = drhijos[l][7].ToString();
                                        renglon[5] = drhijos[l][8].ToString();
                                        renglones.Add(renglon);
                                    }
                                    catch (Exception)
                                    {
                                        registros = new List<object>();
                                        Mensaje = "Existe un error al leer la información de la hoja Comprobantes Extranjeros, corrija y vuelva a intentarlo";
                                        return registros;
                                    }
                                }

                                hijos[5] = renglones;

                                // A transaction is added only after all six child sheets were read
                                // without error.
                                transaccion[1] = hijos;

                                transacciones.Add(transaccion);
                            }
                            catch (Exception)
                            {
                                // Catches errors in reading the transaction columns themselves.
                                // The child-sheet loops have their own handlers, which return
                                // before this one is reached.
                                registros = new List<object>();
                                Mensaje = "Existe un error al leer la información de la hoja Detalle de Poliza, corrija y vuelva a intentarlo";
                                return registros;
                            }

                        }

                        // A póliza with no matching transaction rows is still added, with an empty
                        // transaction list.
                        item[1] = transacciones;

                        registros.Add(item);

                        item = null;
                        transaccion = null;
                        hijos = null;

                        detallepoliza = null;
                        numeropoliza = null;

                        dsdetalle = null;

                        dp = null;
                        numerocuenta = null;
                    }
                }

                // The tables are disposed only when the loop finishes normally. The early error
                // returns above skip this step.
                dtpolizas.Dispose();
                dttransacciones.Dispose();
                dtcheques.Dispose();
                dttransferencias.Dispose();
                dtotrometodo.Dispose();
                dtcomprobantes.Dispose();
                dtotroscomprobantes.Dispose();
                dtcomprobantesextranjeros.Dispose();

            }

            if (TipoArchivo == enumTipoArchivoContabilidad.ReporteAuxiliarCuentas)
            {
                Configuracion = new string[6];
                Configuracion[0] = DatosArchivo.RFC;
                Configuracion[1] = DatosArchivo.Mes.ToString();
                Configuracion[2] = DatosArchivo.Anio.ToString();
                Configuracion[3] = DatosArchivo.TipoSolicitud;
                Configuracion[4] = DatosArchivo.NumeroOrden;
                Configuracion[5] = DatosArchivo.NumeroTramite;

                manejoArchivos.Filtro = "Where [Número Cuenta] is not null";
                DataTable dt = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.AuxiliarCuentas.ToString());
                DataTable dtdetallecuenta = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.DetalleAuxiliarCuentas.ToString());

                for (int p = 0; p < dt.Rows.Count; p++)
                {
                    // Each account row becomes item = {detallecuenta with columns 0 to 3, hijos},
                    // where hijos has a single list of detail rows.
                    if (dt.Rows[p][0] != null && dt.Rows[p][1] != null && dt.Rows[p][2] != null && dt.Rows[p][3] != null)
                    {
                        object[] item = new object[2];
                        object[] hijos = new object[1];

                        string[] detallecuenta = new string[4];
                        string numerocuenta = dt.Rows[p][0].ToString().Replace("'", "''");
                        detallecuenta[0] = dt.Rows[p][0].ToString();
                        detallecuenta[1] = dt.Rows[p][1].ToString();
                        detallecuenta[2] = dt.Rows[p][2].ToString();
                        detallecuenta[3] = dt.Rows[p][3].ToString();

                        item[0] = detallecuenta;

                        // Detail rows are matched by Número Cuenta only, with quotes doubled as
                        // for the pólizas above.
                        DataRow[] dsdetalle = dtdetallecuenta.Select("[Número Cuenta] ='" + numerocuenta + "'");

                        string[] dp = new string[7];

                        List<object> detalles = new List<object>();

                        for (int w = 0; w < dsdetalle.Length; w++)
                        {
                            // Each detail has five entries taken from columns 2 to 6. Column 4
                            // passes through ObtieneCadenaFechaFormatoUSA, and any failure
                            // discards all records.
                            dp = new string[5];
                            try
                            {
                                dp[0] = dsdetalle[w][2].ToString();
                                dp[1] = dsdetalle[w][3].ToString();
                                dp[2] = Utilerias.ObtieneCadenaFechaFormatoUSA(dsdetalle[w][4].ToString());
                                dp[3] = dsdetalle[w][5].ToString();
                                dp[4] = dsdetalle[w][6].ToString();
                                detalles.Add(dp);
                            }
                            catch (Exception)
                            {
                                registros = new List<object>();
                                Mensaje = "Existe un error al leer la información de la hoja Detalle de Cuentas, corrija y vuelva a intentarlo";
                                return registros;
                            }
                        }

                        hijos[0] = detalles;
                        item[1] = hijos;

                        // An account with no detail rows is still added, with an empty detail
                        // list.
                        registros.Add(item);

                        item = null;
                        hijos = null;

                        detallecuenta = null;
                        numerocuenta = null;

                        dsdetalle = null;

                        dp = null;
                    }
                }

                dt.Dispose();
                dtdetallecuenta.Dispose();

            }

            if (TipoArchivo == enumTipoArchivoContabilidad.ReporteAuxiliarFolios)
            {
                Configuracion = new string[6];
                Configuracion[0] = DatosArchivo.RFC;
                Configuracion[1] = DatosArchivo.Mes.ToString();
                Configuracion[2] = DatosArchivo.Anio.ToString();
                Configuracion[3] = DatosArchivo.TipoSolicitud;
                Configuracion[4] = DatosArchivo.NumeroOrden;
                Configuracion[5] = DatosArchivo.NumeroTramite;

                manejoArchivos.Filtro = "Where [Número Póliza] is not null";
                DataTable dtfoliospolizas = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.AuxiliarFolios.ToString());
                DataTable dtcomprobantes = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.ComprobanteNacional.ToString());
                DataTable dtotroscomprobantes = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.OtrosComprobantes.ToString());
                DataTable dtcomprobantesextranjeros = manejoArchivos.AbrirExcel(ArchivoGuardado, enumNombreTablasArchivosExcel.ComprobantesExtranjeros.ToString());

                for (int p = 0; p < dtfoliospolizas.Rows.Count; p++)
                {

                    // Columns 0 to 2 are checked, but only column 0 and the date in column 2 are
                    // kept. Column 1 is not passed on.
                    if (dtfoliospolizas.Rows[p][0] != null && dtfoliospolizas.Rows[p][1] != null && dtfoliospolizas.Rows[p][2] != null)
                    {
                        object[] item = new object[2];

                        // The three slots hold CFDI receipts, other receipts and foreign receipts,
                        // in that order. Unlike the Polizas block, rows here are matched by póliza
                        // only.
                        object[] hijos = new object[3];

                        string[] detallepoliza = new string[2];
                        string numeropoliza = dtfoliospolizas.Rows[p][0].ToString().Replace("'", "''");
                        detallepoliza[0] = dtfoliospolizas.Rows[p][0].ToString();
                        try
                        {
                            detallepoliza[1] = Utilerias.ObtieneCadenaFechaFormatoUSA(dtfoliospolizas.Rows[p][2].ToString());
                        }
                        catch (Exception)
                        {
                            registros = new List<object>();
                            Mensaje = "Existe un error al leer la información de la hoja Auxiliar de Folios, corrija y vuelva a intentarlo";
                            return registros;
                        }

                        item[0] = detallepoliza;

                        DataRow[] dtcomp = dtcomprobantes.Select("[Número Póliza] ='" + numeropoliza + "'");

                        List<object> comprobantes = new List<object>();

                        for (int x = 0; x < dtcomp.Length; x++)
                        {
                            string[] c = new string[6];
                            try
                            {
                                // CFDI receipt rows copy columns 2 to 7, with column 4 converted
                                // through ObtieneCodigoMetodoPagoCadena.
                                c[0] = dtcomp[x][2].ToString();
                                c[1] = dtcomp[x][3].ToString();
                                c[2] = Utilerias.ObtieneCodigoMetodoPagoCadena(dtcomp[x][4].ToString());
                                c[3] = dtcomp[x][5].ToString();
                                c[4] = dtcomp[x][6].ToString();
                                c[5] = dtcomp[x][7].ToString();
                                comprobantes.Add(c);
                            }
                            catch (Exception)
                            {
                                registros = new List<object>();
                                Mensaje = "Existe un error al leer la información de la hoja Comprobantes CFDI, corrija y vuelva a intentarlo";
                                return registros;
                            }
                        }
                        hijos[0] = comprobantes;


                        DataRow[] dtoc = dtotroscomprobantes.Select("[Número Póliza] ='" + numeropoliza + "'");
                        comprobantes = new List<object>();

                        for (int x = 0; x < dtoc.Length; x++)
                        {
                            string[] c = new string[7];
                            try
                            {
                                // Other-receipt rows copy columns 2 to 8, and the converted
                                // payment-method column is 5 instead of 4.
                                c[0] = dtoc[x][2].ToString();
                                c[1] = dtoc[x][3].ToString();
                                c[2] = dtoc[x][4].ToString();
                                c[3] = Utilerias.ObtieneCodigoMetodoPagoCadena(dtoc[x][5].ToString());
                                c[4] = dtoc[x][6].ToString();
                                c[5] = dtoc[x][7].ToString();
                                c[6] = dtoc[x][8].ToString();
                                comprobantes.Add(c);
                            }
                            catch (Exception)
                            {
                                registros = new List<object>();
                                Mensaje = "Existe un error al leer la información de Otros Comprobantes, corrija y vuelva a intentarlo";
                                return registros;
                            }
                        }

                        hijos[1] = comprobantes;

                        DataRow[] dtce = dtcomprobantesextranjeros.Select("[Número Póliza] ='" + numeropoliza + "'");
                        comprobantes = new List<object>();

                        for (int x = 0; x < dtce.Length; x++)
                        {
                            string[] c = new string[6];
                            try
                            {
                                // Foreign-receipt rows use the same layout as CFDI receipts:
                                // columns 2 to 7, with column 4 converted.
                                c[0] = dtce[x][2].ToString();
                                c[1] = dtce[x][3].ToString();
                                c[2] = Utilerias.ObtieneCodigoMetodoPagoCadena(dtce[x][4].ToString());
                                c[3] = dtce[x][5].ToString();
                                c[4] = dtce[x][6].ToString();
                                c[5] = dtce[x][7].ToString();
                                comprobantes.Add(c);
                            }
                            catch (Exception)
                            {
                                registros = new List<object>();
                                Mensaje = "Existe un error al leer la información de Comprobantes Extranjeros, corrija y vuelva a intentarlo";
                                return registros;
                            }
                        }

                        hijos[2] = comprobantes;
                        item[1] = hijos;

                        registros.Add(item);

                        item = null;
                        hijos = null;
                        detallepoliza = null;
                        numeropoliza = null;
                        dtcomp = null;
                    }
                }

                dtfoliospolizas.Dispose();
                dtcomprobantes.Dispose();
                dtotroscomprobantes.Dispose();
                dtcomprobantesextranjeros.Dispose();
            }

            // Clears the filter so that a later AbrirExcel call on this CargaExcel does not
            // inherit the last condition set here.
            manejoArchivos.Filtro = string.Empty;
            GC.Collect();

            return registros;

        }


        /// <summary>
        /// Builds the base file name as trimmed, upper-cased RFC, then the year padded to 4 digits,
        /// the month padded to 2 and a two-letter code for the type. For example, RFC " abc123 ",
        /// Anio "45", Mes "7" and Polizas give "ABC123004507PL".
        /// </summary>
        private string GeneraNombreArchivo(enumTipoArchivoContabilidad TipoArchivoContabilidad, string TipoEnvio, string RFC, string Anio, string Mes)
        {
            string Id = string.Empty;

            switch (TipoArchivoContabilidad)
            {
                case enumTipoArchivoContabilidad.CuentasContables:
                    Id = "CT";
                    break;
                case enumTipoArchivoContabilidad.BalanzaComprobacion:
                    // Only a TipoEnvio of exactly "N" selects "BN". Any other value, including an
                    // empty one, selects "BC".
                    if(TipoEnvio == "N")
                    {
                        Id = "BN";
                    }
                    else
                    {
                        Id = "BC";
                    }           
                    break;
                case enumTipoArchivoContabilidad.Polizas:
                    Id = "PL";
                    break;
                case enumTipoArchivoContabilidad.ReporteAuxiliarCuentas:
                    Id = "XC";
                    break;
                case enumTipoArchivoContabilidad.ReporteAuxiliarFolios:
                    Id = "XF";
                    break;
            }

            // A type with no case leaves Id empty, so the name ends right after the month.
            return RFC.Trim().ToUpper() + Anio.PadLeft(4, '0') + Mes.PadLeft(2, '0') + Id.Trim().ToUpper();
        }
    }
}
