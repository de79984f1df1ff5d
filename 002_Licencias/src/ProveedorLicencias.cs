using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.IO.Compression;

namespace Licencias
{
    /// <summary>
    /// Proveedor del license para validar las licencias cuando se instancian los controles
    /// </summary>
    public class ProveedorLicencias : LicenseProvider
    {
        private string _Registrada;
        private bool bRevisada { get; set; }
        private DateTime FechaVigencia { get; set; }

        /// <summary>
        /// Indica si el archivo que contiene la licencia fue validada con anterioridad, de esta manera ya no es necesario volver a realizar la validación
        /// </summary>
        private static readonly RecolectorLicenciasServidor coleccionLicencias = new RecolectorLicenciasServidor();

        /// <summary>
        /// Clase privada donde se recolectan las licencias que son validad
        /// </summary>
        private sealed class RecolectorLicenciasServidor
        {
            /// <summary>
            /// Diccionario donde se guardarán los controles
            /// </summary>
            private IDictionary _licenciasRecolectadas;

            /// <summary>
            /// Contructor por default de la clase
            /// </summary>
            public RecolectorLicenciasServidor()
            {
                _licenciasRecolectadas = new HybridDictionary();
            }

            /// <summary>
            /// Inserta un nuevo control al diccionario local
            /// </summary>
            /// <param name="tipoObjeto">control a cachear</param>
            /// <param name="licencia">Archivo de licencias del producto</param>
            public void AgregarLicencia(Type tipoObjeto, LicenciaServidor licencia)
            {
                if (tipoObjeto == null)
                {
                    throw new ArgumentNullException("objectType");
                }

                if (licencia == null)
                {
                    throw new ArgumentNullException("objectType");
                }

                // Assignment replaces any license already stored for the type.
                _licenciasRecolectadas[tipoObjeto] = licencia;
            }

            /// <summary>
            /// Obtiene un control identificado por su tipo
            /// </summary>
            /// <param name="tipoObjeto">Tipo del control</param>
            /// <returns>Objeto control encontrado en el diccionario</returns>
            public LicenciaServidor ObtenerLicencia(Type tipoObjeto)
            {
                if (tipoObjeto == null)
                {
                    throw new ArgumentNullException("objectType");
                }

                // Shortcut only; the indexer also returns null for a type that is not present.
                if (_licenciasRecolectadas.Count == 0)
                {
                    return null;
                }

                return (LicenciaServidor)_licenciasRecolectadas[tipoObjeto];
            }

            /// <summary>
            /// Elimina una licencia del diccionario
            /// </summary>
            /// <param name="objectType">Tipo de objeto</param>
            public void EliminaLicencia(Type objectType)
            {
                if (objectType == null)
                {
                    throw new ArgumentNullException("objectType");
                }

                _licenciasRecolectadas.Remove(objectType);
            }

        }

        /// <summary>
        /// Registrada
        /// </summary>
        public string Registrada
        {
            get
            {
                // A null value becomes empty, so callers can read Length without a null check.
                if (_Registrada == null)
                {
                    _Registrada = string.Empty;
                }
                else
                {
                    // Decoding runs once per instance: bRevisada is never reset, so a value
                    // assigned later through the setter is returned as assigned. Steps in order:
                    // decrypt with ParametrosConfiguracion, drop six characters, Base64 decode,
                    // UTF-8, decrypt with Licencias.
                    if (!bRevisada && _Registrada.Length > 0)
                    {
                        EncriptacionLicencias ecripto = new EncriptacionLicencias();
                        _Registrada = ecripto.DesEncryptaCadena(KeyPublic.ParametrosConfiguracion, _Registrada);
                        _Registrada = _Registrada.Substring(0, _Registrada.Length - 6);
                        byte[] datosBase = Convert.FromBase64String(_Registrada);
                        string datosB = string.Empty;
                        datosB = UTF8Encoding.UTF8.GetString(datosBase);
                        _Registrada = ecripto.DesEncryptaCadena(KeyPublic.Licencias, datosB);
                        bRevisada = true;
                    }
                }

                return _Registrada;
            }

            set
            {
                _Registrada = value;
            }


        }

        /// <summary>
        /// Archivo de licencias del producto
        /// </summary>
        public string ArchivoLicencia { get; set; }

        /// <summary>
        /// Datos temporales de la licencia
        /// </summary>
        public string Temporal { get; set; }   

        /// <summary>
        /// Mensaje de la validación de la licencia
        /// </summary>
        public string Mensaje { get; set; }


        /// <summary>
        /// Permite crear una instancia de la clase <see cref="LicenciaServidor"/>.Este método puede ser sobrecargado por las clases que heredan
        /// </summary>
        /// <param name="tipo">Tipo del objeto a licenciar</param>
        /// <param name="key">Texto con la licencia</param>
        /// <returns>Objeto <see cref="LicenciaServidor"/> generado</returns>
        protected virtual LicenciaServidor CrearLicencia(Type tipo, string key)
        {
            return new LicenciaServidor(tipo, key);
        }

        /// <summary>
        /// Permite crear una instancia de la clase <see cref="LicenciaServidor"/>.Este método puede ser sobrecargado por las clases que heredan
        /// </summary>
        /// <param name="tipo">Tipo del objeto a licenciar</param>
        /// <returns>Objeto <see cref="LicenciaServidor"/> generado</returns>
        protected virtual LicenciaServidor CrearLicenciaVacia(Type tipo)
        {
            return new LicenciaServidor(tipo, string.Empty);
        }

        /// <summary>
        /// Obtiene la licencia solicitada
        /// </summary>
        /// <param name="contexto">Contexto de la licencia </param>
        /// <param name="tipo">Typo que genera la solicitud de la licencia</param>
        /// <param name="instancia">Instancia que genera la solicitud de la licencia</param>
        /// <param name="permitirExcepciones">Indica si se permiten generar excepciones</param>
        /// <returns>Objeto de como licencia del control</returns>
        public override License GetLicense(LicenseContext contexto, Type tipo, object instancia, bool permitirExcepciones)
        {

            LicenciaServidor licencia = null;
            string mensajeError = null;

            // At design time an empty license is returned without reading any file.
            if (contexto.UsageMode == LicenseUsageMode.Designtime)
            {
                licencia = CrearLicenciaVacia(tipo);
            }
            else
            {
                // The cache is static and keyed by Type, so every provider instance shares it;
                // once a type validates, later requests skip the file read, the check digits and
                // the expiry check.
                licencia = coleccionLicencias.ObtenerLicencia(tipo);

                if (licencia == null)
                {
                    // At run time instancia must be a string[] with the license file path at index
                    // 0 and the module name at index 1; anything else throws InvalidCastException
                    // or IndexOutOfRangeException.
                    string datosLicencia = ObtenerLicenciaDatos(((string[])instancia)[0], tipo);
                    if (datosLicencia != null && datosLicencia.Length > 0 && ValidaDatosLicencia(((string[])instancia)[1], datosLicencia, true))
                    {
                        LicenciaServidor licenciaServidor = CrearLicencia(tipo, datosLicencia);
                        if (LicenciaValida(licenciaServidor, out mensajeError))
                        {
                            licencia = licenciaServidor;
                            coleccionLicencias.AgregarLicencia(tipo, licencia);
                        }
                    }
                }
                else
                {
                    // A cached license is checked only for the module, with validaReglas false.
                    bool licenciaValida = ValidaDatosLicencia(((string[])instancia)[1], licencia.LicenseKey, false);

                    if (licenciaValida && LicenciaValida(licencia, out mensajeError) == false)
                    {
                        licencia = null;
                    }
                }
            }

            if (permitirExcepciones == true && licencia == null)
            {
                // The default LicenciaValida never sets mensajeError, so with it only this branch
                // runs, and the exception carries the provider rather than instancia.
                if (mensajeError == null)
                {

                    Mensaje = "La Licencia ingresada no es válida. Pongase en contacto con el proveedor para que le proporcione una de acuerdo a sus necesidades.";
                    throw new LicenseException(tipo, this, Mensaje);
                }
                else
                {

                     throw new LicenseException(tipo, instancia, mensajeError);
                }
            }

            return licencia;
        }

        /// <summary>
        /// Designado para validar la vigencia de la licencia
        /// </summary>
        /// <param name="contexto">Contexto de la licencia </param>
        /// <param name="tipo">Typo que genera la solicitud de la licencia</param>
        /// <param name="instancia">Instancia que genera la solicitud de la licencia</param>
        /// <param name="permitirExcepciones">Indica si se permiten generar excepciones</param>
        /// <returns>Objeto de como licencia del control</returns>
        public bool ValidaLicenciaServidor(LicenseContext contexto, Type tipo, object instancia, bool permitirExcepciones)
        {
            // The overload below returns true or throws, so this method returns true or propagates
            // a LicenseException.
            bool bValida = false;
            // ObtenerLicenciaDatos overwrites ArchivoLicencia with the path it read; saving and
            // restoring keeps the configured path, which ValidaLicenciaEquipo later deletes and
            // rewrites.
            string rutalicencia = this.ArchivoLicencia;

            string datosLicencia = ObtenerLicenciaDatos(((string[])instancia)[0], tipo);
            this.ArchivoLicencia = rutalicencia;

            if (Registrada.Length == 0)
            {
                bValida = ValidaLicenciaServidor(datosLicencia, rutalicencia, tipo, instancia, permitirExcepciones);
                if (bValida)
                {
                    ActualizaRegistros();
                }
            }
            else
            {

                // When the decoded registered value equals the file contents, true is returned
                // without check digits, expiry or service call.
                if (Registrada.Length > 0 && Registrada == datosLicencia)
                {
                    return true;
                }
                else
                {
                    bValida = ValidaLicenciaServidor(datosLicencia, rutalicencia, tipo, instancia, permitirExcepciones);
                    if (bValida)
                    {
                        ActualizaRegistros();
                    }

                }
            }

            return bValida;
        }

        /// <summary>
        /// Persists the expiry date from the last ValidaReglas run and the encoded license held in
        /// Temporal. Temporal is appended to, so each call adds the six-character suffix again; the
        /// Registrada getter drops exactly six trailing characters after its first decryption.
        /// </summary>
        private void ActualizaRegistros()
        {
            EncriptacionLicencias ecripto = new EncriptacionLicencias();
            // Day 5 and month 3 give "05/03/" followed by the year; the year is not padded.
            string fechaSerializar = FechaVigencia.Day.ToString().PadLeft(2, '0') + "/" + FechaVigencia.Month.ToString().PadLeft(2, '0') + "/" + FechaVigencia.Year;

            Utilerias.AgregaClave(VariablesGlobalesLicencias.Aplicacion, "Jrp6F8wtZZ/Zlcv/uNHdijZjLSgyUJ/dQukC262NE4M=", ecripto.EncryptaCadena(KeyPublic.ParametrosConfiguracion, fechaSerializar));

            Temporal += "ALX862";

            Utilerias.AgregaClave(VariablesGlobalesLicencias.Aplicacion, "xFCMBkSRR+wuVtvm/mBN0w==", ecripto.EncryptaCadena(KeyPublic.ParametrosConfiguracion, Temporal));
        }

        /// <summary>
        /// Designado para validar la vigencia de la licencia
        /// </summary>
        /// <param name="DatosLicencia">Cadena de la licencia</param>
        /// <param name="ActualizarNombreLicencia">Nombre de la licencia</param>
        /// <param name="tipo">Typo que genera la solicitud de la licencia</param>
        /// <param name="instancia">Instancia que genera la solicitud de la licencia</param>
        /// <param name="permitirExcepciones">Indica si se permiten generar excepciones</param>
        /// <returns>Objeto de como licencia del control</returns>
        public bool ValidaLicenciaServidor(string DatosLicencia, string ActualizarNombreLicencia, Type tipo, object instancia, bool permitirExcepciones)
        {
            // Returns true or throws LicenseException: a null licencia always ends in one of the
            // throws below. permitirExcepciones only decides whether Mensaje is reset to the
            // default text first; otherwise a non-empty Mensaje, such as one set by ValidaReglas,
            // is kept.
            bool bValida = false;

            LicenciaServidor licencia = null;
            string mensajeError = null;

            if (DatosLicencia != null && DatosLicencia.Length > 0 && ValidaReglas(DatosLicencia))
            {
                LicenciaServidor licenciaServidor = CrearLicencia(tipo, DatosLicencia);
                // Set before LicenciaValida runs, but a failure there leaves licencia null and
                // throws below.
                bValida = true;
                if (LicenciaValida(licenciaServidor, out mensajeError))
                {
                    licencia = licenciaServidor;
                    coleccionLicencias.AgregarLicencia(tipo, licencia);
                }

            }

            if (permitirExcepciones == true && licencia == null)
            {
                if (mensajeError == null)
                {

                    Mensaje = "La Licencia ingresada no es válida. Pongase en contacto con el proveedor para que le proporcione una de acuerdo a sus necesidades.";
                    throw new LicenseException(tipo, this, Mensaje);
                }
                else
                {

                    throw new LicenseException(tipo, instancia, mensajeError);
                }
            }

            if (licencia == null)
            {
                if (mensajeError == null)
                {
                    if (Mensaje == null)
                    {
                        Mensaje = "La Licencia ingresada no es válida. Pongase en contacto con el proveedor para que le proporcione una de acuerdo a sus necesidades.";
                    }
                    if (Mensaje == "")
                    {
                        Mensaje = "La Licencia ingresada no es válida. Pongase en contacto con el proveedor para que le proporcione una de acuerdo a sus necesidades.";
                    }

                    throw new LicenseException(tipo, this, Mensaje);
                }
                else
                {

                    throw new LicenseException(tipo, instancia, mensajeError);
                }
            }

            return bValida;
        }

        /// <summary>
        /// Método designado para obtener los datos de la licencia
        /// </summary>
        /// <param name="ruta">Ruta donde se encuentra la licencia</param>
        /// <param name="tipo">Tipo esperado de la licencia</param>
        /// <returns>Datos de la licencia</returns>
        protected virtual string ObtenerLicenciaDatos(string ruta, Type tipo)
        {
            string datoLicencia = null;
            Stream flujo = null;

            try
            {
                // This stream only proves the file can be opened; the contents are read through a
                // second stream from Abrir, which works because both open with FileShare.Read.
                // ConvertirStreamToByte closes that second stream.
                flujo = ObtenerLicenciaDatosStream(ruta, tipo);

                if (flujo != null)
                {
                    Stream archivo = Abrir(ruta);
                    byte[] datosBase = ConvertirStreamToByte(archivo);

                    // Reverse of GeneraLicencia: file bytes as UTF-8 Base64 text, then UTF-8 of
                    // the decoded bytes, then decryption with KeyPublic.Licencias. Malformed
                    // Base64 throws FormatException out of this method; the finally still closes
                    // flujo.
                    string datosB = Encoding.UTF8.GetString(datosBase);
                    datosBase = Convert.FromBase64String(datosB);
                    datosB = UTF8Encoding.UTF8.GetString(datosBase);

                    EncriptacionLicencias ecripto = new EncriptacionLicencias();
                    datoLicencia = ecripto.DesEncryptaCadena(KeyPublic.Licencias, datosB);
                    // Set only on success; callers that need the configured path restore it.
                    ArchivoLicencia = ruta;
                }
                else
                {
                    Mensaje = "Licencia no válida";
                }

            }
            finally
            {
                if (flujo != null)
                {
                    flujo.Close();
                    flujo = null;  
                }
            }

            return datoLicencia;
        }

        /// <summary>
        /// Permite abrir un archivo en modo de solo lectura
        /// </summary>
        /// <param name="ruta">Ruta del archivo</param>
        /// <returns>Objeto FileStream</returns>
        public FileStream Abrir(string ruta)
        {

            FileStream fs = null;
            try
            {
                // Returns null after logging if the file cannot be opened.
                fs = new FileStream(ruta, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (Exception exabrir)
            {
                LoggingBlockLicencias.RegistraEvento(enumTipoArchivoLicencias.LogLicencias,
                enumServiciosLicencias.FrameWork, enumActividadLicencias.Generica, enumPrioridadLicencias.Media,
                exabrir.Message + " - " + exabrir.StackTrace, enumCategoriaLicencias.Error);
            }

            return fs;
        }

        /// <summary>
        /// Convierte el objeto stream en un arreglo de bytes
        /// </summary>
        /// <param name="archivo">Objeto que contiene el archivo</param>
        /// <returns>Arreglo de bytes con el contenido del archivo</returns>
        private Byte[] ConvertirStreamToByte(Stream archivo)
        {
            Byte[] archivoBytes = null;
            try
            {
                // Closes the stream it is given. If Length or Read throws, the error is logged and
                // null or the array allocated so far is returned.
                archivoBytes = new Byte[archivo.Length];
                archivo.Read(archivoBytes, 0, archivoBytes.Length);
                archivo.Close();
            }
            catch (Exception exDeserealiza)
            {
                LoggingBlockLicencias.RegistraEvento(enumTipoArchivoLicencias.LogLicencias,
                enumServiciosLicencias.FrameWork, enumActividadLicencias.Generica, enumPrioridadLicencias.Media,
                exDeserealiza.Message + " - " + exDeserealiza.StackTrace, enumCategoriaLicencias.Error);
            }

            return archivoBytes;
        }

        /// <summary>
        /// Permite obtener la un objeto Stream, este método pude ser sobrecargado por clases que heredan
        /// </summary>
        /// <param name="ruta">Ruta donde se localiza el archivo</param>
        /// <param name="tipo">Tipo específico</param>
        /// <returns>Objeto de tipo Stream</returns>
        protected virtual Stream ObtenerLicenciaDatosStream(string ruta, Type tipo)
        {
            try
            {
                // Any failure, including a missing file, returns null, which ObtenerLicenciaDatos
                // treats as no license.
                if (File.Exists(ruta))
                {
                    return new FileStream(ruta, FileMode.Open, FileAccess.Read, FileShare.Read);
                }
                return null;

            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Permite validar la licencia, este método pude ser sobrecargado por clases que hereden
        /// </summary>
        /// <param name="licencia">objeto que contieen las propiedades de licencias</param>
        /// <param name="mensajeError">Mensaje de error</param>
        /// <returns>Valor booleano</returns>
        protected virtual bool LicenciaValida(LicenciaServidor licencia, out string mensajeError)
        {
            // The base version accepts every license; overrides set mensajeError to make
            // GetLicense throw with instancia.
            mensajeError = null;
            return true;
        }

        /// <summary>
        /// Genera los datos del archivo de licencias
        /// </summary>
        /// <param name="cadena">Licencia a serializar</param>
        public byte[] GeneraLicencia(string cadena)
        {
            byte[] datosR = null;
            EncriptacionLicencias ecripto = new EncriptacionLicencias();

            try
            {
                // Inverse of the decoding in ObtenerLicenciaDatos. Temporal receives the Base64
                // text as a side effect that ValidaReglas and ActualizaRegistros rely on. On
                // failure the error is logged, null is returned and Temporal is left unchanged.
                cadena = ecripto.EncryptaCadena(KeyPublic.Licencias, cadena);

                var datosBase = Convert.ToBase64String(UTF8Encoding.UTF8.GetBytes(cadena));
                Temporal = datosBase;
                datosR = UTF8Encoding.UTF8.GetBytes(datosBase);
            }
            catch (Exception exDeserealiza)
            {
                LoggingBlockLicencias.RegistraEvento(enumTipoArchivoLicencias.LogLicencias,
                enumServiciosLicencias.ManejoArchivos, enumActividadLicencias.Agregar, enumPrioridadLicencias.Alta,
                exDeserealiza.Message + " - " + exDeserealiza.StackTrace, enumCategoriaLicencias.Error);
            }

            return datosR;
        }

        /// <summary>
        /// Permite validar la licencia, este método pude ser sobrecargado por clases que heredan
        /// </summary>
        /// <param name="modulo">Nombre del módulo a validar</param>
        /// <param name="datosLicencia">Datos de la licencia</param>
        /// <param name="validaReglas">Indica si desea que solo valide los parámetros de la licencia sin checar el formato de esta</param>
        /// <returns>Valor booleano</returns>
        protected virtual bool ValidaDatosLicencia(string modulo, string datosLicencia, bool validaReglas)
        {
            bool bValida = false;

            // With validaReglas true this runs the full ValidaReglas with all its side effects.
            if (validaReglas)
            {
                bValida = ValidaReglas(datosLicencia);
            }
            else
            {
                bValida = true;
            }

            if (bValida)
            {
                bValida = false;
                // Field 4 of the first line holds '@'-separated entries; only the text before each
                // entry's first ',' is compared with modulo. Fewer than five '|' fields throws
                // IndexOutOfRangeException, which is not caught here.
                string[] licenciasValidar = datosLicencia.Split(new string[] { Environment.NewLine }, StringSplitOptions.None)[0].Split(new char[] { '|' })[4].Split(new char[] { '@' });
                string ltostring = string.Empty;
                for (int i = 0; i < licenciasValidar.Length; i++)
                {
                    string[] subs = licenciasValidar[i].Split(new char[] { ',' });
                    if (modulo == subs[0])
                    {
                        ltostring = subs[0];
                    }
                }

                // ltostring only records whether some entry matched; Mensaje is overwritten either
                // way.
                if (ltostring.Length > 0)
                {
                    bValida = true;
                    Mensaje = "Licencia válida";
                }
                else
                {
                    Mensaje = "La opción del sistema no esta disponible para la licencia adquirida.";
                }

            }

            return bValida;
        }

        /// <summary>
        /// Método designado para validar la licencia
        /// </summary>
        /// <param name="cadena">Cadena desencriptada de la licencia</param>
        /// <returns>Valor booleano indicando el estado de la licencia</returns>
        private bool ValidaReglas(string cadena)
        {
            // Besides checking, this sets FechaVigencia, Temporal and Mensaje, writes registry
            // values, and can call the web service and rewrite the license file; every caller gets
            // those effects.
            bool _b = false;

            string[] archivoCompleto = cadena.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            string[] campos = archivoCompleto[0].Split(new char[] { '|' });
            // Computed before the count check, so a short line yields an empty array instead of an
            // exception; modulos[1] is read only after the checks pass, and a missing item there
            // lands in the catch below.
            string[] modulos = campos.Length > 5 ? campos[5].Split(new char[] { ',' }) : new string[0];

            string texto = string.Empty;
            string soloNumeros = string.Empty;

            try
            {
                // The first line must have exactly seven '|' fields: 0–3 data, 4 the check digit
                // over the digits of fields 0–3, 5 a comma list whose item 1 is the expiry date, 6
                // the check digit over the digits of fields 0–5. Separators and other non-digits
                // are stripped before computing. Failing the count or either check returns false
                // without touching Mensaje, so it keeps its previous text.
                if (campos.Length != 7)
                {
                    return _b;
                }
                //primera parte
                texto = texto + campos[0] + "|";
                texto = texto + campos[1] + "|";
                texto = texto + campos[2] + "|";
                texto = texto + campos[3] + "|";

                System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(@"[^\d]");
                soloNumeros = re.Replace(texto, "");

                long _lgChecksum = DigitoVerificador(soloNumeros);

                if (campos[4] != _lgChecksum.ToString())
                {
                    return _b;
                }

                // Appending the computed value is the same as appending campos[4], since the
                // comparison above already required them to match.
                texto = texto + _lgChecksum + "|";
                texto = texto + campos[5] + "|";

                soloNumeros = re.Replace(texto, "");

                _lgChecksum = DigitoVerificador(soloNumeros);

                if (campos[6] != _lgChecksum.ToString())
                {
                    return false;
                }

                _b = true;

                if (_b)
                {

                    // Item 1 of field 5 is read as dd/MM/yyyy by position (day 0–1, month 3–4,
                    // year 6–9); ActualizaLicencia and ActualizaRegistros write the date in the
                    // same layout. An invalid date throws ArgumentOutOfRangeException, caught
                    // below as ArgumentException.
                    FechaVigencia = new DateTime(Convert.ToInt32(modulos[1].Substring(6, 4)), Convert.ToInt32(modulos[1].Substring(3, 2)), Convert.ToInt32(modulos[1].Substring(0, 2)));
                    if (!Utilerias.ChecarTiempo(FechaVigencia))
                    {
                        return false;
                    }
                    // A one-line file is activated through the web service. With two lines, the
                    // first two '|' fields of the second line are compared with
                    // Utilerias.ObtieneProcesador and Utilerias.ObtieneTM, and the service is
                    // called only on a mismatch. More lines fail.
                    if (archivoCompleto.Length == 1)
                    {
                        _b = ValidaLicenciaEquipo(archivoCompleto[0]);
                    }
                    else if (archivoCompleto.Length == 2)
                    {
                        campos = archivoCompleto[1].Split(new char[] { '|' });
                        if (Utilerias.ObtieneProcesador() == campos[0] && Utilerias.ObtieneTM() == campos[1])
                        {
                            Temporal = archivoCompleto[0] + Environment.NewLine + Utilerias.ObtieneLlave();
                            // GeneraLicencia replaces Temporal with the encoded form of this text;
                            // its return value is discarded because only that side effect is used,
                            // later by ActualizaRegistros.
                            GeneraLicencia(Temporal);
                            Mensaje = "La licencia ha sido activada correctamente";
                            _b = true;
                            ActualizaLicencia(FechaVigencia);
                        }
                        else
                        {
                            _b = ValidaLicenciaEquipo(archivoCompleto[0]);
                            if (_b)
                            {
                                ActualizaLicencia(FechaVigencia);
                            }
                        }
                    }
                    else
                    {
                        Mensaje = "No se pudo activar la licencia proporcionada";
                        _b = false;
                    }
                }
                else
                {
                    Mensaje = "No se pudo activar la licencia proporcionada";
                }
            }
            catch (ArgumentException)
            {
                Mensaje = "No se pudo activar la licencia proporcionada";
            }
            catch (Exception)
            {
                // This also catches the no-network exception thrown by ValidaLicenciaEquipo, so
                // its specific Mensaje is replaced by this generic one.
                Mensaje = "No se pudo activar la licencia proporcionada";
            }

            return _b;

        }

        /// <summary>
        /// Actualiza la clave en el registro para no realizar nuevamente la validación
        /// </summary>
        /// <param name="fechaVigencia">fecha de vigencia de la licencia</param>
        private void ActualizaLicencia(DateTime fechaVigencia)
        {
            // Actualiza el registro para que no se bloquee la aplicación
            EncriptacionLicencias ecripto = new EncriptacionLicencias();

            Utilerias.ActualizaClave(VariablesGlobalesLicencias.Aplicacion, "P77EJKt8A8JrRmj6BPEZ9EihfCGjTCS+OXy+/1z0bAk=", "1Wd8ibjaZbkaRKak9S198KZ1/kxLGAM9BTtVBsGF6bo=");
            string fechaSerializar = fechaVigencia.Day.ToString().PadLeft(2, '0') + "/" + fechaVigencia.Month.ToString().PadLeft(2, '0') + "/" + fechaVigencia.Year;
            Utilerias.ActualizaClave(VariablesGlobalesLicencias.Aplicacion, "Jrp6F8wtZZ/Zlcv/uNHdijZjLSgyUJ/dQukC262NE4M=", ecripto.EncryptaCadena(KeyPublic.ParametrosConfiguracion, fechaSerializar));
        }

        /// <summary>
        /// Valida la información de la licencia
        /// </summary>
        /// <param name="cadena">Cadena de las licencias validas</param>
        /// <returns>Valor booleano indicando si es valida</returns>
        private bool ValidaLicenciaEquipo(string cadena)
        {
            Mensaje = string.Empty;
            bool b = false;
            ServicioLicencias apListaCentros = new ServicioLicencias();
            AutenticarPeticion peticion = new AutenticarPeticion();
            LicenciaUsuario usuario = new LicenciaUsuario();
            peticion.Usuario = "<USUARIO_SERVICIO>";
            peticion.Contrasenia = "<CONTRASENIA_SERVICIO>";
            apListaCentros.Url = "http://servicios.example/Licencias/Validar.svc";

            // Thrown outside the try below, so the caller sees it.
            if (!Utilerias.RevisaConexionRed())
            {
                Mensaje = "Antes de activar la licencia es requisito que este conectado su adaptador de red y que tenga acceso a internet.";
                throw new Exception("Antes de activar la licencia es requisito que este conectado su adaptador de red y que tenga acceso a internet.");
            }

            try
            {
                // The text sent and, on success, written back is the license line plus the
                // Utilerias.ObtieneLlave line, in the encoding ObtenerLicenciaDatos reads.
                cadena = cadena + Environment.NewLine + Utilerias.ObtieneLlave();
                usuario.Licencia = GeneraLicencia(cadena);
                LicenciaRespuesta RespuestaListaCentros = apListaCentros.ValidaLicencia(peticion, usuario);
                // Only status code "000" rewrites the file; Mensaje takes the service description
                // whatever the code, even when the file write fails.
                if (RespuestaListaCentros.Estatus.Codigo == "000")
                {
                    try
                    {
                        // ArchivoLicencia must already hold the target path; a null path throws in
                        // the FileStream constructor, is logged below and leaves b false.
                        if (File.Exists(this.ArchivoLicencia))
                        {
                            File.Delete(this.ArchivoLicencia);
                        }
                        
                        using (FileStream destino = new FileStream(this.ArchivoLicencia, FileMode.Create, FileAccess.ReadWrite, FileShare.Delete))
                        {
                            destino.Write(usuario.Licencia, 0, usuario.Licencia.Length);
                        }
                        b = true;
                    }
                    catch (Exception exe)
                    {
                        LoggingBlockLicencias.RegistraEvento(enumTipoArchivoLicencias.LogLicencias, enumServiciosLicencias.ManejoArchivos,
                        enumActividadLicencias.Eliminar, enumPrioridadLicencias.Media, exe.Message + " - " + exe.StackTrace, enumCategoriaLicencias.Error);
                    }
                }
                Mensaje = RespuestaListaCentros.Estatus.Descripcion;
            }
            catch (Exception ex)
            {
                Mensaje = "Por favor intente activar de nueva cuenta su licencia ya que hubo un error al intentarlo";
                LoggingBlockLicencias.RegistraEvento(enumTipoArchivoLicencias.LogLicencias, enumServiciosLicencias.ManejoArchivos,
                enumActividadLicencias.Agregar, enumPrioridadLicencias.Alta, ex.Message + " - " + ex.StackTrace + (ex.InnerException == null ? "" : ex.InnerException.Message), enumCategoriaLicencias.Error);
            }

            return b;
        }

        /// <summary>
        /// Genera el digito verificador
        /// </summary>
        /// <param name="cadena">Cadena de caracteres</param>
        /// <returns>Valor numérico</returns>
        private long DigitoVerificador(string cadena)
        {
            // Weights run 2,3,4,5,6,7 and then restart at 2, because 8 is reset before it is used.
            int numdig = 2;
            long sumalDigito = 0;
            long digito = 0;
            char[] cadenaArreglo = cadena.ToCharArray();
            for (int i = 0; i < cadenaArreglo.Length; i++)
            {
                if (numdig == 8)
                {
                    numdig = 2;
                }
                // Convert.ToInt64 on a char yields its UTF-16 code, not its digit value, so '0'
                // adds 48 times its weight. For "12": 49·2 + 50·3 = 248, 248 % 11 = 6, result 11 −
                // 6 = 5.
                digito = Convert.ToInt64(cadenaArreglo[i]);
                digito = digito * numdig;
                sumalDigito = sumalDigito + digito;
                numdig = numdig + 1;
            }

            // The result lies in 1..11: a sum divisible by 11 gives 11, never 0. Callers compare
            // its decimal text, so a check field may need two characters.
            sumalDigito = 11 - (sumalDigito % 11);

            return sumalDigito;

        }
    }
}
