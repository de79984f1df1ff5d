#region <<< USINGs >>>
using System;
using MIRALOR.Framework;
using ContabilidadExpress.Entidades;
using ContabilidadExpress.Negocio;
#endregion

namespace ContabilidadExpress
{
    public class ContabilidadBase
    {
        #region <<< PROPIEDADES >>>
        /// <summary>
        /// Propiedad para obtener el mensaje de retorno al guardar los cambios
        /// </summary>
        private string MensajeValidacion { get; set; }

        /// <summary>
        /// Propiedad para regresar el mensaje de retorno
        /// </summary>
        public string Mensaje { get; set; }

        /// <summary>
        /// Tipo de archivo, en esta cantidad se cuenta el archivo con el que se está trabajando
        /// </summary>
        public enumExtensionArchivoContabilidad TipoExtensionArchivo { get; set; }

        /// <summary>
        /// Tipo de archivo de contabilidad
        /// </summary>
        public enumTipoArchivoContabilidad TipoArchivoContabilidad { get; set; }

        /// <summary>
        /// Clase ContabilidadElectronica que puede contener toda la información del archivo
        /// </summary>
        public ContabilidadElectronica DatosArchivo
        {
            get; 
            set;
        }

        /// <summary>
        /// Ruta del archivo Temporal, este archivo contiene los datos que debe llevar el archivo final que se le pasará al SAT
        /// </summary>
        public string ArchivoOrigen
        {
            get;
            set;
        }

        /// <summary>
        /// Ruta del archivo destino, este archivo es el archivos que se le pasará al SAT
        /// </summary>
        public string ArchivoDestino
        {
            get;
            set;
        }
#endregion

        #region <<< MÉTODOS >>>
        /// <summary>
        /// Método que guarda el archivo ya sea en Excel u otro tipo, y lo guarda como Contabilidad Electrónica SAT
        /// </summary>
        /// <param name="NombreArchivo">Nombre del archivo en el que se guardará</param>
        /// <param name="archivoExcel">Datos del archivo en sí</param>
        /// <param name="ClavePublica">Datos de la clave publica en array de bytes</param>
        /// <param name="ClavePrivada">Datos de la clave privada en array de bytes</param>
        /// <param name="Contraseña">Contraseña de los certificados</param>
        /// <param name="TipoArchivo">Tipo de archivo enmbebido que puede generar el sistema</param>
        /// <param name="RutaTemporal">Ruta en base a donde se hará la generación de los archivos Origen y Destino</param>
        /// <returns>true= Si, false= No</returns>
        public bool Guardar(string NombreArchivo, byte[] archivoExcel, byte[] ClavePublica,
            byte[] ClavePrivada, string Contraseña, string TipoArchivo, string RutaTemporal)
        {
            bool GuardadoExitoso = false;
            ArchivosContabilidadElectronica negocio = new ArchivosContabilidadElectronica();
            // ValidaTipoArchivo also sets TipoArchivoContabilidad, and ValidaArchivo sets
            // TipoExtensionArchivo, so both checks must run before GeneraArchivoSAT reads those
            // values.
            if (ValidaTipoArchivo(TipoArchivo))
            {
                if (ValidaArchivo(NombreArchivo))
                {
                    negocio.Certificado = ClavePublica;
                    negocio.LlavePrivada = ClavePrivada;
                    negocio.Contraseña = Contraseña;
                    // DatosArchivo must be set before calling Guardar, or this line throws
                    // NullReferenceException.
                    negocio.SellarXML = DatosArchivo.SellarXML;

                    GuardadoExitoso = negocio.GeneraArchivoSAT(TipoArchivoContabilidad, RutaTemporal, NombreArchivo, archivoExcel);
                    // The business object's results are copied back before Dispose, so they stay
                    // readable after the business object is released.
                    DatosArchivo = negocio.DatosArchivo;
                    ArchivoOrigen = negocio.ArchivoOrigen;
                    ArchivoDestino = negocio.ArchivoDestino;
                    if (GuardadoExitoso)
                    {
                        Mensaje = "Archivo generado con éxito";
                    }
                    else
                    {
                        // A message from the business layer takes priority; the generic text is
                        // used only when it gave none.
                        if (negocio.Mensaje == null)
                        {
                            Mensaje = "No se pudo generar el archivo correctamente. Si el problema persiste pongase en contácto a la dirección soporte@soporte-contable.example";
                        }
                        else
                        {
                            Mensaje = negocio.Mensaje;
                        }
                    }
                    // Dispose is reached only when GeneraArchivoSAT returns normally; an exception
                    // skips it.
                    negocio.Dispose();
                    GC.Collect();
                }
                else
                {
                    Mensaje = "El archivo seleccionado no es un archivo con extensión válido";
                }
            }
            else
            {
                Mensaje = "El tipo de archivo no es válido";
            }
            return GuardadoExitoso;
        }
        #endregion
        #region <<< MÉTODOS PRIVADOS>>>
        /// <summary>
        /// Validacion del tipo de archivo con el que se está enviando 
        /// </summary>
        /// <param name="TipoArchivo">El tipo de archivo debe de ser numérico, justificado a la izquierda y el tipo debe de corresponder a los tipos existentes de archivos</param>
        /// <returns>true= Válido, false=No válido</returns>
        private bool ValidaTipoArchivo(string TipoArchivo)
        {
            bool ValidoTipoArchivo = false;
            // A null TipoArchivo throws here. A value made only of spaces passes this length check
            // but then fails ValidaNumeros after Trim.
            if (TipoArchivo.Length > 0)
            {
                ValidoTipoArchivo = UtileriasValidacionDatos.ValidaNumeros(TipoArchivo.Trim(), 1, 2);
                if (ValidoTipoArchivo)
                {
                    enumTipoArchivoContabilidad[] tipos = (enumTipoArchivoContabilidad[])Enum.GetValues(typeof(enumTipoArchivoContabilidad));
                    // The flag is reset so the result is true only when the number matches a
                    // declared enum value. For example, "3" passes only if an
                    // enumTipoArchivoContabilidad member equals 3.
                    ValidoTipoArchivo = false;
                    for (int i = 0; i < tipos.Length; i++)
                    {
                        if ((int)tipos[i] == Convert.ToInt32(TipoArchivo.Trim()))
                        {
                            TipoArchivoContabilidad = tipos[i];
                            ValidoTipoArchivo = true;
                            break;
                        }
                    }
                }
            }
            return ValidoTipoArchivo;
        }

        /// <summary>
        /// Valida que la extensión del nombre del archivo sea una de las admitidas (TXT, XML, XLS, XLSX)
        /// </summary>
        /// <param name="nombre">Nombre del archivo</param>
        /// <returns>true= La extensión es válida, false=La extensión no es válida</returns>
        private bool ValidaArchivo(string nombre)
        {
            bool ArchivoValido = false;
            // If there is no dot, LastIndexOf gives -1 and count becomes 0, so the whole name is
            // treated as the extension. A name ending in a dot leaves an empty extension, which is
            // rejected.
            int count = nombre.LastIndexOf(".") + 1;
            nombre = nombre.Substring(count, nombre.Length - count);

            // ToUpper uses the current culture; the comparison makes the extension
            // case-insensitive, so "datos.Xlsx" is accepted.
            switch (nombre.ToUpper())
            {
                case "TXT":
                    TipoExtensionArchivo = enumExtensionArchivoContabilidad.TXT;
                    ArchivoValido = true;
                    break;
                case "XML":
                    TipoExtensionArchivo = enumExtensionArchivoContabilidad.XML;
                    ArchivoValido = true;
                    break;
                case "XLS":
                    TipoExtensionArchivo = enumExtensionArchivoContabilidad.XLS;
                    ArchivoValido = true;
                    break;
                case "XLSX":
                    TipoExtensionArchivo = enumExtensionArchivoContabilidad.XLSX;
                    ArchivoValido = true;
                    break;
            }
            return ArchivoValido;
        }
        #endregion
    }
}
