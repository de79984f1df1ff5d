/*
 * Provides symmetric string encryption and decryption, a SHA-256 digest and an RSA signature over
 * a text, all reporting success through the shared resultado flag. EncryptaCadena and
 * DesEncryptaCadena pick a key string by name through Llave, combine it with the fixed Vector IV,
 * and exchange ciphertext as Base64. SellaCadena decrypts a password-protected private key with
 * BouncyCastle and signs the text. Errors are logged through the framework logger and are not
 * rethrown, so a caller must read resultado right after each call, before another call on the same
 * instance overwrites it.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.IO;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Store;


namespace Alverix.Seguridad
{
    public class Encriptacion
    {
        #region Variables
        /// <summary>
        /// Set to false at the start of each public operation, or on its failure path, and to true
        /// only when that operation completes.
        /// </summary>
        public bool resultado { get; set; }
        #region Llaves de Encriptación

        /// <summary>
        /// Key strings are turned into bytes with UTF-8, so their byte length, not their character
        /// count, must be a valid AES key size (16, 24 or 32 bytes).
        /// </summary>
        internal String Certificado = "<CERTIFICADO_16>";

        internal String Correo = "<CORREO_KEY_016>";

        internal String BD = "<BD_KEY_16BYTES>";

        internal String Licencias = "<LICENCIAS_KEY1>";

        /// <summary>
        /// Used as the IV for every encryption and decryption, so it must encode to exactly 16
        /// UTF-8 bytes, the block size.
        /// </summary>
        internal String Vector = "<VECTOR_IV_16BY>";

        internal String ParametrosConfiguracion = "<PARAMETROS_KEY>";

        #endregion
        #endregion

        #region Constructor y destructor
        public Encriptacion()
        { }

        /// <summary>
        /// Holds no resources of its own; it only stops the finalizer from running again.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        ~Encriptacion()
        {
            Dispose();
        }
        #endregion
       
        #region métodos
        /// <summary>
        /// Returns the Base64 of the AES-CBC ciphertext of the UTF-8 text, using the key chosen by
        /// KeyPublica's string form.
        /// </summary>
        public String EncryptaCadena(KeyPublic KeyPublica, String Cadena)
        {
            string llave = Llave(KeyPublica.ToString());
            resultado = false;
            MemoryStream msEncrypt = null; 
            CryptoStream csEncrypt = null;
            StreamWriter swEncrypt = null;
            RijndaelManaged RMCrypto = null;

            RMCrypto = new RijndaelManaged();

            // Key and IV are assigned before the try, so a wrong-length key throws to the caller
            // instead of being logged.
            RMCrypto.Key = Encoding.UTF8.GetBytes(llave);
            RMCrypto.IV = Encoding.UTF8.GetBytes(Vector);


            try
            {
                ICryptoTransform encryptor = RMCrypto.CreateEncryptor(RMCrypto.Key, RMCrypto.IV);

                msEncrypt = new MemoryStream();
                csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);
                swEncrypt = new StreamWriter(csEncrypt);

                swEncrypt.Write(Cadena);
                resultado = true;
            }
            catch (Exception ex)
            {
                Alverix.Framework.LoggingBlock.RegistraEvento(Framework.enumTipoArchivo.Error, Framework.enumServicios.Encriptacion, Framework.enumActividad.CifradoCadena, Framework.enumPrioridad.__Alta_Critica, ex.Message + " - " + ex.StackTrace, Framework.enumCategoria.Seguridad);
            }
            finally
            {
                // Closing the writer first flushes the CryptoStream, which writes the final padded
                // block; ToArray is read only after this, and MemoryStream still returns its bytes
                // once closed.
                if (swEncrypt != null) swEncrypt.Close();
                if (csEncrypt != null) csEncrypt.Close();
                if (msEncrypt != null) msEncrypt.Close();
                if (RMCrypto != null) RMCrypto.Clear();
            }
            return Convert.ToBase64String(msEncrypt.ToArray());
        }

        /// <summary>
        /// Reverses EncryptaCadena with the same key name and Vector; returns an empty string
        /// whenever decryption fails.
        /// </summary>
        public String DesEncryptaCadena(KeyPublic KeyPublica, String Cadena)
        {
            string llave = Llave(KeyPublica.ToString());
            resultado = false;
            MemoryStream msDecrypt = null;
            CryptoStream csDecrypt = null;
            RijndaelManaged RMCrypto = null;

            RMCrypto = new RijndaelManaged();
            RMCrypto.Key = Encoding.UTF8.GetBytes(llave);
            RMCrypto.IV = Encoding.UTF8.GetBytes(Vector);

            try
            {
                ICryptoTransform decryptor = RMCrypto.CreateDecryptor(RMCrypto.Key, RMCrypto.IV);
                byte[] encryptedBytes = Convert.FromBase64String(Cadena);
                msDecrypt = new MemoryStream(Cadena.Length);
 
                // Write mode pushes ciphertext into the memory stream; the Close that follows
                // flushes the last block and strips the padding, so a wrong key or corrupted text
                // usually fails here.
                csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Write);
                csDecrypt.Write(encryptedBytes, 0, encryptedBytes.Length);
                csDecrypt.Close();
                resultado = true;
            }
            catch (Exception ex)
            {
                Alverix.Framework.LoggingBlock.RegistraEvento(Framework.enumTipoArchivo.Error, Framework.enumServicios.Encriptacion, Framework.enumActividad.DesCifradoCadena, Framework.enumPrioridad.__Alta_Critica, ex.Message + " - " + ex.StackTrace, Framework.enumCategoria.Seguridad);
            }
            finally
            {
                try
                {
                    if (csDecrypt != null) csDecrypt.Close();
                    if (msDecrypt != null) msDecrypt.Close();
                    if (RMCrypto != null) RMCrypto.Clear();
                }
                catch (Exception)
                {

                }                
            }
            // resultado stays false if Base64 decoding or padding removal threw, so a partial
            // plaintext is never returned.
            if (msDecrypt == null || !resultado) return string.Empty;
            return Encoding.UTF8.GetString(msDecrypt.ToArray());
        }

        /// <summary>
        /// Maps the string form of the key name to one of the key fields.
        /// </summary>
        private string Llave(string tipo)
        {
            switch (tipo)
            {
                case "Certificado":
                    return Certificado;
                case "Correo":
                    return Correo;
                case "BD":
                    return BD;
                case "ParametrosConfiguracion":
                    return ParametrosConfiguracion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the Base64 SHA-256 digest of the UTF-8 text, always 44 characters; a null input
        /// throws inside the try, is logged, and yields an empty string with resultado false.
        /// </summary>
        public string EncriptarSHA2(string cadena)
        {

            string result = string.Empty;

            SHA256 sha256 = new SHA256Managed();

            resultado = false;

            try
            {
                result = Convert.ToBase64String(sha256.ComputeHash(Encoding.UTF8.GetBytes(cadena)));
                resultado = true;
            }
            catch (Exception ex)
            {
                Alverix.Framework.LoggingBlock.RegistraEvento(Framework.enumTipoArchivo.Error, Framework.enumServicios.EncriptacionSHA2, Framework.enumActividad.EncriptarSHA2, Framework.enumPrioridad.__Alta_Critica, ex.Message + " - " + ex.StackTrace, Framework.enumCategoria.Seguridad);
            }

            return result;

        }

        /// <summary>
        /// Produces a Base64 SHA1withRSA signature of the text after removing CRLF pairs and
        /// trimming, so "a\r\nb " is signed as "ab".
        /// </summary>
        public string SellaCadena(string Cadena, string Contraseña, byte[] clavePrivada)
        {
            try
            {
                Cadena = Cadena.Replace("\r\n", "");
                Cadena = Cadena.Trim();

                // clavePrivada must be an encrypted private key that PrivateKeyFactory can open
                // with Contraseña; a wrong password throws and lands in the catch.
                var pk = PrivateKeyFactory.DecryptKey(Contraseña.ToCharArray(), clavePrivada);
                StringWriter swKey = new StringWriter();
                PemWriter pwKey = new PemWriter(swKey);
                pwKey.WriteObject(pk);
                swKey.Close();                

                ISigner signer = SignerUtilities.GetSigner("SHA1WithRSA");
                byte[] bytes = Encoding.UTF8.GetBytes(Cadena);

                signer.Init(true, pk);
                signer.BlockUpdate(bytes, 0, bytes.Length);

                string sello = Convert.ToBase64String(signer.GenerateSignature());
                resultado = true;
                return sello;
            }
            catch (Exception ex)
            {
                // Any failure, including the key decryption, returns an empty string with
                // resultado false after logging.
                resultado = false;
                Alverix.Framework.LoggingBlock.RegistraEvento(Framework.enumTipoArchivo.Evento, Framework.enumServicios.FirmaCertificadoFI, Framework.enumActividad.FirmaCertificado, Framework.enumPrioridad.__Alta_Critica, "Error al validar el Certificado con la Llave privada y la contraseña. Por favor corrijala e intente de nuevo" + ex.Message + " - " + ex.StackTrace, Framework.enumCategoria.Seguridad);
                return string.Empty;
            }
        }
        #endregion

    }
}
