using System;
using System.IO;
using System.IO.Compression;

namespace Alverix.Framework
{
    /// <summary>
    /// Operaciones sobre archivos y directorios; cada una regresa verdadero cuando se realizó
    /// </summary>
    public class Archivos
    {
        public Archivos()
        {
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        ~Archivos()
        {
            Dispose();
        }

        /// <summary>
        /// Crea el directorio si no existe
        /// </summary>
        /// <param name="ruta">Ruta del directorio</param>
        public bool CreaDirectorio(string ruta)
        {
            return Ejecuta(() => Directory.CreateDirectory(ruta));
        }

        /// <summary>
        /// Guarda los datos en el archivo indicado, reemplazándolo si existe
        /// </summary>
        public bool Guardar(byte[] datos, string ruta)
        {
            return Ejecuta(() => File.WriteAllBytes(ruta, datos));
        }

        /// <summary>
        /// Elimina el archivo si existe
        /// </summary>
        public bool Eliminar(string ruta)
        {
            return Ejecuta(() => File.Delete(ruta));
        }

        /// <summary>
        /// Cambia el nombre (o la ubicación) de un archivo
        /// </summary>
        public bool Renombrar(string origen, string destino)
        {
            return Ejecuta(() => File.Move(origen, destino));
        }

        /// <summary>
        /// Crea un archivo ZIP que contiene únicamente el archivo origen con el nombre de entrada indicado
        /// </summary>
        /// <param name="nombreEntrada">Nombre del archivo dentro del ZIP</param>
        /// <param name="origen">Archivo a comprimir</param>
        /// <param name="destinoZip">Ruta del ZIP a generar</param>
        public bool Comprimir(string nombreEntrada, string origen, string destinoZip)
        {
            return Ejecuta(() =>
            {
                using (ZipArchive zip = new ZipArchive(File.Create(destinoZip), ZipArchiveMode.Create))
                using (Stream entrada = zip.CreateEntry(nombreEntrada).Open())
                using (Stream archivo = File.OpenRead(origen))
                {
                    archivo.CopyTo(entrada);
                }
            });
        }

        private static bool Ejecuta(Action operacion)
        {
            try
            {
                operacion();
                return true;
            }
            catch (Exception ex)
            {
                LoggingBlock.RegistraEvento(enumTipoArchivo.LogFramework, enumServicios.ManejoArchivos, enumActividad.Generica, enumPrioridad.Media, ex.Message + " - " + ex.StackTrace, enumCategoria.Error);
                return false;
            }
        }
    }
}
