/*
 * Encrypts and decrypts strings with AES (RijndaelManaged), using a key chosen by name from the
 * KeyPublic value and a fixed IV, and returns the ciphertext as Base64. It can also produce a
 * Base64 SHA-256 hash. Every public operation resets the shared resultado flag to false and sets
 * it to true only on success, and each failure is logged through LoggingBlockLicencias.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Licencias
{
    public class EncriptacionLicencias
    {
        /// <summary>
        /// Reflects only the most recent call on this instance, so callers must read it before
        /// making another call.
        /// </summary>
        public bool resultado { get; set; }
        internal string Vector = "IV_PLACEHOLDER16";
        internal string Licencias = "KEY_PLACEHOLDER1";
        internal string ParametrosConfiguracion = "KEY_PLACEHOLDER2";

        public EncriptacionLicencias() { }

        /// <summary>
        /// Only suppresses finalization and releases nothing. The finalizer below calls it as well.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        ~EncriptacionLicencias() { Dispose(); }

        public string EncryptaCadena(KeyPublic KeyPublica, string Cadena)
        {
            // The key and IV are assigned before the try block, so an invalid key or IV throws to
            // the caller without being logged. Their UTF-8 byte lengths must be valid AES sizes:
            // 16, 24 or 32 for the key, and 16 for the IV.
            string Llav = Llave(KeyPublica.ToString());
            resultado = false;
            MemoryStream MemStream = null;
            CryptoStream CryptStream = null;
            StreamWriter SW = null;
            RijndaelManaged RM = new RijndaelManaged();
            RM.Key = Encoding.UTF8.GetBytes(Llav);
            RM.IV = Encoding.UTF8.GetBytes(Vector);
            try
            {
                ICryptoTransform Encrypt = RM.CreateEncryptor(RM.Key, RM.IV);
                MemStream = new MemoryStream();
                CryptStream = new CryptoStream(MemStream, Encrypt, CryptoStreamMode.Write);
                SW = new StreamWriter(CryptStream);
                SW.Write(Cadena);
                resultado = true;
            }
            catch (Exception ex)
            {
                LoggingBlockLicencias.RegistraEvento(enumTipoArchivoLicencias.LogEncriptar, enumServiciosLicencias.FrameWork, enumActividadLicencias.Encriptar, enumPrioridadLicencias.Alta, ex.Message + " - " + ex.StackTrace, enumCategoriaLicencias.Error);
            }
            finally
            {
                // Closing the writer flushes the text into the CryptoStream, which then writes the
                // final padded block. Without this step the output would be truncated.
                if (SW != null) { SW.Close(); }
                if (CryptStream != null) { CryptStream.Close(); }
                if (MemStream != null) { MemStream.Close(); }
                if (RM != null) { RM.Clear(); }
            }
            // MemoryStream.ToArray still returns the buffered bytes after the stream has been
            // closed.
            return Convert.ToBase64String(MemStream.ToArray());
        }

        public string DesEncryptaCadena(KeyPublic KeyPublica, string Cadena)
        {

            string Llav = Llave(KeyPublica.ToString());
            resultado = false;
            MemoryStream MemStream = null;
            CryptoStream CryptStream = null;
            RijndaelManaged RM = new RijndaelManaged();
            RM.Key = Encoding.UTF8.GetBytes(Llav);
            RM.IV = Encoding.UTF8.GetBytes(Vector);
            try
            {
                ICryptoTransform DesEncrypt = RM.CreateDecryptor(RM.Key, RM.IV);
                byte[] ByteArrayInp = Convert.FromBase64String(Cadena);
                // The argument only sets the initial capacity, and the stream grows as decrypted
                // bytes are written.
                MemStream = new MemoryStream(Cadena.Length);
                CryptStream = new CryptoStream(MemStream, DesEncrypt, CryptoStreamMode.Write);
                CryptStream.Write(ByteArrayInp, 0, ByteArrayInp.Length);
                // Closing here flushes the final block and strips the padding. A bad key or
                // corrupt input usually fails at this point and is logged.
                CryptStream.Close();
                resultado = true;
            }
            catch (Exception ex)
            {
                LoggingBlockLicencias.RegistraEvento(enumTipoArchivoLicencias.LogEncriptar, enumServiciosLicencias.FrameWork, enumActividadLicencias.Desencriptar, enumPrioridadLicencias.Alta, ex.Message + " - " + ex.StackTrace, enumCategoriaLicencias.Error);
            }
            finally
            {
                try
                {
                    if (CryptStream != null) { CryptStream.Close(); }
                    if (MemStream != null) { MemStream.Close(); }
                    if (RM != null) { RM.Clear(); }
                }
                catch { }
            }
            // The stream is still null when Base64 decoding or decryptor creation failed, so the
            // method returns an empty string.
            if (MemStream == null) { return string.Empty; }
            return Encoding.UTF8.GetString(MemStream.ToArray());
        }

        private string Llave(string tipo)
        {
            // Matches the exact text of the KeyPublic value. Any other name returns an empty key,
            // which the AES key setter rejects.
            switch (tipo)
            {
                case "Licencias": return Licencias;
                case "ParametrosConfiguracion": return ParametrosConfiguracion;
                default: return string.Empty;
            }
        }

        public string EncriptarSHA2(string cadena)
        {
            string Salida = string.Empty;
            SHA256 mySHA256 = new SHA256Managed();
            resultado = false;
            try
            {
                // The 32-byte digest always encodes to 44 Base64 characters. A null input throws
                // inside the try, so the method returns an empty string with resultado false.
                Salida = Convert.ToBase64String(mySHA256.ComputeHash(Encoding.UTF8.GetBytes(cadena)));
                resultado = true;
            }
            catch (Exception ex)
            {
                LoggingBlockLicencias.RegistraEvento(enumTipoArchivoLicencias.LogEncriptar, enumServiciosLicencias.Encriptacion, enumActividadLicencias.EncriptarSHA2, enumPrioridadLicencias.Alta, ex.Message + " - " + ex.StackTrace, enumCategoriaLicencias.Error);
            }
            return Salida;
        }
    }
}
