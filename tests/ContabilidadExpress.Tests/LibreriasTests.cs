/*
 * Shared helpers and library tests: Dato loads test files, VerificaSello checks a seal with the
 * test certificate, and the tests cover an encryption round trip, signing with the test key and
 * storing values in the registry.
 */
using System;
using System.IO;
using System.Text;
using Alverix.Seguridad;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace ContabilidadExpress.Tests
{
    public class LibreriasTests
    {
        /// <summary>
        /// Files are read from the Datos folder beside the running test assembly.
        /// </summary>
        internal static byte[] Dato(string nombre)
        {
            return File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Datos", nombre));
        }

        internal static bool VerificaSello(string cadena, string sello)
        {
            X509Certificate cer = new X509CertificateParser().ReadCertificate(Dato("prueba.cer"));
            // Verification uses SHA-1 with RSA over the UTF-8 bytes of the string; the seal
            // arrives as base64.
            var verificador = SignerUtilities.GetSigner("SHA1WithRSA");
            verificador.Init(false, cer.GetPublicKey());
            byte[] datos = Encoding.UTF8.GetBytes(cadena);
            verificador.BlockUpdate(datos, 0, datos.Length);
            return verificador.VerifySignature(Convert.FromBase64String(sello));
        }

        [Fact]
        public void EncriptacionRecuperaElTextoCifrado()
        {
            Encriptacion encriptacion = new Encriptacion();
            string cifrado = encriptacion.EncryptaCadena(KeyPublic.ParametrosConfiguracion, "14/12/2026 ñandú");
            // The cipher text must differ from the input and decrypt back exactly, non-ASCII
            // letters included.
            Assert.NotEqual("14/12/2026 ñandú", cifrado);
            Assert.Equal("14/12/2026 ñandú", encriptacion.DesEncryptaCadena(KeyPublic.ParametrosConfiguracion, cifrado));
        }

        [Fact]
        public void SellaCadenaFirmaConLaLlaveDelCertificado()
        {
            Encriptacion encriptacion = new Encriptacion();
            string sello = encriptacion.SellaCadena("||1.3|AAA010101AAA|01|2024||", "12345678a", Dato("prueba.key"));
            // resultado reports whether the last signing succeeded.
            Assert.True(encriptacion.resultado);
            Assert.True(VerificaSello("||1.3|AAA010101AAA|01|2024||", sello));

            // A wrong password yields an empty string and resultado false rather than an
            // exception.
            Assert.Equal(string.Empty, encriptacion.SellaCadena("||1.3||", "otra", Dato("prueba.key")));
            Assert.False(encriptacion.resultado);
        }

        [Fact]
        public void UtileriasLicenciasGuardaYLeeValoresDelRegistro()
        {
            // A unique application name keeps this test's registry values apart from any others.
            string aplicacion = "PruebaLicencias" + Guid.NewGuid().ToString("N");
            Licencias.Utilerias.AgregaClave(aplicacion, "Jrp6F8wtZZ/Zl=", "valor");
            Assert.Equal("valor", Licencias.Utilerias.LeeClave(aplicacion, "Jrp6F8wtZZ/Zl="));
            Licencias.Utilerias.ActualizaClave(aplicacion, "Jrp6F8wtZZ/Zl=", "nuevo");
            Assert.Equal("nuevo", Licencias.Utilerias.LeeClave(aplicacion, "Jrp6F8wtZZ/Zl="));
            // A name never written reads back as null.
            Assert.Null(Licencias.Utilerias.LeeClave(aplicacion, "nunca"));
            // The values live under HKEY_CURRENT_USER\Software\<application>, which is removed
            // here.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + aplicacion);
        }
    }
}
