/*
 * Drives ContabilidadBase.Guardar end to end for each of the five type codes used here and checks
 * the zipped XML it writes. Each test calls Genera, which loads a test workbook plus the test
 * certificate and key and writes under a temporary folder made for that instance. Xml then checks
 * the message, the official file name and the single zip entry, and returns the root element.
 * Atributos compares attributes in document order, so the tests also fix the order Guardar emits
 * them. The failure tests check that a bad password, type, extension or row leaves no destination
 * and no zip in the folder.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using ContabilidadExpress.Entidades;
using MIRALOR.Framework;
using Xunit;

namespace ContabilidadExpress.Tests
{
    /// <summary>
    /// Generación de los archivos a través de ContabilidadBase.Guardar, como la llama la ventana principal
    /// </summary>
    public class GeneraArchivoTests : IDisposable
    {
        /// <summary>
        /// Common prefix of the schema namespaces; each test appends its own part name to it.
        /// </summary>
        private const string Sat = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/";
        /// <summary>
        /// A new GUID per instance keeps tests that run in parallel from sharing or deleting each
        /// other's output, since xUnit builds one instance per test.
        /// </summary>
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "ContabilidadExpress" + Guid.NewGuid().ToString("N"));

        public GeneraArchivoTests()
        {
            // Created before any test runs so the output path inside it can be used.
            Directory.CreateDirectory(carpeta);
        }

        public void Dispose()
        {
            // The recursive delete removes the generated zips and any subfolder Guardar created.
            Directory.Delete(carpeta, true);
        }

        /// <summary>
        /// Runs Guardar as the main window does, with the test certificate and key and an output
        /// folder inside the temporary one; the default password is the one the signing test treats
        /// as correct.
        /// </summary>
        private ContabilidadBase Genera(string nombre, byte[] libro, string tipo, bool sellar = false, string contraseña = "12345678a")
        {
            ContabilidadBase contabilidad = new ContabilidadBase();
            // SellarXML decides whether Guardar signs the XML; only the signing test turns it on.
            contabilidad.DatosArchivo = new ContabilidadElectronica { SellarXML = sellar };
            bool generado = contabilidad.Guardar(nombre, libro, LibreriasTests.Dato("prueba.cer"), LibreriasTests.Dato("prueba.key"),
                contraseña, tipo, Path.Combine(carpeta, "Contabilidad Express"));
            // Guardar's return value must agree with its message: true exactly when the message is
            // the success text, false for every other message.
            Assert.Equal(contabilidad.Mensaje == "Archivo generado con éxito", generado);
            return contabilidad;
        }

        private ContabilidadBase Genera(string libro, string tipo, bool sellar = false, string contraseña = "12345678a")
        {
            // Convenience overload in which the workbook name is also the data file whose bytes
            // are sent.
            return Genera(libro, LibreriasTests.Dato(libro), tipo, sellar, contraseña);
        }

        /// <summary>
        /// El XML único dentro del zip, que debe llevar el nombre oficial
        /// </summary>
        private static XElement Xml(ContabilidadBase contabilidad, string nombreOficial)
        {
            // Checked first so that a failed generation reports its message instead of a missing
            // file.
            Assert.Equal("Archivo generado con éxito", contabilidad.Mensaje);
            // The official name joins RFC, year, month and a two-letter suffix for the type, e.g.
            // AAA010101AAA + 2024 + 01 + CT for the catalogue.
            Assert.EndsWith(nombreOficial + ".zip", contabilidad.ArchivoDestino);
            Assert.Equal(nombreOficial + ".zip", contabilidad.DatosArchivo.NombreArchivo);
            // The zip is opened from ArchivoDestino, so the file must exist where Guardar reports
            // it.
            using (ZipArchive zip = new ZipArchive(File.OpenRead(contabilidad.ArchivoDestino)))
            {
                // Assert.Single fails if the archive holds anything besides the one XML.
                ZipArchiveEntry entrada = Assert.Single(zip.Entries);
                Assert.Equal(nombreOficial + ".xml", entrada.FullName);
                using (Stream xml = entrada.Open())
                {
                    // Load reads the whole document before the stream and archive are disposed, so
                    // the returned element stays usable.
                    return XElement.Load(xml);
                }
            }
        }

        /// <summary>
        /// Los atributos del nodo, en orden, como nombre=valor
        /// </summary>
        private static void Atributos(XElement nodo, params string[] esperados)
        {
            // Namespace declarations are left out so prefixes do not count; comparing whole
            // sequences makes both order and count matter, so a missing, extra or reordered
            // attribute fails.
            Assert.Equal(esperados, nodo.Attributes().Where(a => !a.IsNamespaceDeclaration).Select(a => a.Name.LocalName + "=" + a.Value));
        }

        [Fact]
        public void CatalogoDeCuentas()
        {
            XElement raiz = Xml(Genera("Catalogo.xlsx", "1"), "AAA010101AAA202401CT");
            XNamespace ns = Sat + "CatalogoCuentas";
            Assert.Equal(ns + "Catalogo", raiz.Name);
            // The prefix is part of the expected output, and each type uses a different one.
            Assert.Equal("catalogocuentas", raiz.GetPrefixOfNamespace(ns));
            Atributos(raiz, "Version=1.3", "RFC=AAA010101AAA", "Mes=01", "Anio=2024");
            XElement[] ctas = raiz.Elements().ToArray();
            Assert.Equal(2, ctas.Length);
            Assert.Equal(ns + "Ctas", ctas[0].Name);
            Atributos(ctas[0], "CodAgrup=101.01", "NumCta=1101", "Desc=Caja", "Nivel=1", "Natur=D");
            // Optional attributes appear only when the row has them: SubCtaDe is on the second
            // account and absent from the first.
            Atributos(ctas[1], "CodAgrup=102.01", "NumCta=1102", "Desc=Bancos", "SubCtaDe=1100", "Nivel=2", "Natur=A");
        }

        [Fact]
        public void BalanzaDeComprobacion()
        {
            XElement raiz = Xml(Genera("Balanza.xlsx", "2"), "AAA010101AAA202403BC");
            XNamespace ns = Sat + "BalanzaComprobacion";
            Assert.Equal(ns + "Balanza", raiz.Name);
            Assert.Equal("BCE", raiz.GetPrefixOfNamespace(ns));
            // FechaModBal must be the day of generation, so it is compared with today's date
            // rather than a value from the workbook.
            Atributos(raiz, "Version=1.3", "RFC=AAA010101AAA", "Mes=03", "Anio=2024", "TipoEnvio=C", "FechaModBal=" + DateTime.Today.ToString("yyyy-MM-dd"));
            XElement[] ctas = raiz.Elements(ns + "Ctas").ToArray();
            Assert.Equal(2, ctas.Length);
            // SaldoFin is SaldoIni + Debe - Haber: 1000 + 500.5 - 200 = 1300.5; decimals are
            // written without trailing zeros.
            Atributos(ctas[0], "NumCta=1101", "SaldoIni=1000", "Debe=500.5", "Haber=200", "SaldoFin=1300.5");
            Atributos(ctas[1], "NumCta=1102", "SaldoIni=0", "Debe=500", "Haber=0", "SaldoFin=500");
        }

        [Fact]
        public void PolizasDelPeriodo()
        {
            XElement raiz = Xml(Genera("Polizas.xlsx", "3"), "AAA010101AAA202402PL");
            XNamespace ns = Sat + "PolizasPeriodo";
            Assert.Equal(ns + "Polizas", raiz.Name);
            Assert.Equal("PLZ", raiz.GetPrefixOfNamespace(ns));
            // With TipoSolicitud AF the root carries NumOrden, while the auxiliary reports below
            // carry NumTramite.
            Atributos(raiz, "Version=1.3", "RFC=AAA010101AAA", "Mes=02", "Anio=2024", "TipoSolicitud=AF", "NumOrden=ABC6912345/14");
            XElement[] polizas = raiz.Elements(ns + "Poliza").ToArray();
            Assert.Equal(2, polizas.Length);
            Atributos(polizas[0], "NumUnIdenPol=P-001", "Fecha=2024-02-15", "Concepto=Pago a proveedor");
            Atributos(polizas[1], "NumUnIdenPol=P-002", "Fecha=2024-02-20", "Concepto=Cobro");

            XElement[] transacciones = polizas[0].Elements(ns + "Transaccion").ToArray();
            Assert.Equal(2, transacciones.Length);
            Atributos(transacciones[0], "NumCta=1101", "DesCta=Caja", "Concepto=Pago", "Debe=0", "Haber=1160");
            // Bank fields are written as numeric codes, and this cheque node is the only child of
            // the first transaction.
            Atributos(transacciones[0].Elements().Single(), "Num=1023", "BanEmisNal=002", "CtaOri=012345678901234567", "Fecha=2024-02-15", "Benef=Proveedor SA", "RFC=BBB010101BBB", "Monto=1160", "Moneda=MXN", "TipCamb=1");
            // Child order is checked by name, since nodes built from different sheets of the same
            // transaction must come out in a fixed order.
            Assert.Equal(new[] { "CompNal", "CompNalOtr" }, transacciones[1].Elements().Select(e => e.Name.LocalName));
            Atributos(transacciones[1].Element(ns + "CompNalOtr"), "CFD_CBB_Serie=A", "CFD_CBB_NumFol=123", "RFC=BBB010101BBB", "MontoTotal=1160");

            XElement cobro = polizas[1].Elements(ns + "Transaccion").Single();
            // One transaction can carry several kinds of child at once; this fixes their order as
            // foreign receipt, transfer, then other payment method.
            Assert.Equal(new[] { "CompExt", "Transferencia", "OtrMetodoPago" }, cobro.Elements().Select(e => e.Name.LocalName));
            Atributos(cobro.Element(ns + "Transferencia"), "CtaOri=111", "BancoOriNal=012", "CtaDest=222", "BancoDestNal=014", "Fecha=2024-02-20", "Benef=Cliente SA", "RFC=CCC010101CCC", "Monto=500");
            Atributos(cobro.Element(ns + "OtrMetodoPago"), "MetPagoPol=04", "Fecha=2024-02-20", "Benef=Cliente SA", "RFC=CCC010101CCC", "Monto=500");
            Atributos(cobro.Element(ns + "CompExt"), "NumFactExt=INV-9", "TaxID=TAX1", "MontoTotal=500", "Moneda=USD", "TipCamb=17.05");
        }

        [Fact]
        public void AuxiliarDeCuentas()
        {
            XElement raiz = Xml(Genera("AuxiliarCuentas.xlsx", "4"), "AAA010101AAA202404XC");
            XNamespace ns = Sat + "AuxiliarCtas";
            Assert.Equal(ns + "AuxiliarCtas", raiz.Name);
            // Here the prefix equals the local name of the root.
            Assert.Equal("AuxiliarCtas", raiz.GetPrefixOfNamespace(ns));
            Atributos(raiz, "Version=1.3", "RFC=AAA010101AAA", "Mes=04", "Anio=2024", "TipoSolicitud=DE", "NumTramite=NT-55");
            XElement[] cuentas = raiz.Elements(ns + "Cuenta").ToArray();
            Assert.Equal(2, cuentas.Length);
            Atributos(cuentas[0], "NumCta=1101", "DesCta=Caja", "SaldoIni=1000", "SaldoFin=1300.5");
            XElement[] detalle = cuentas[0].Elements(ns + "DetalleAux").ToArray();
            Assert.Equal(2, detalle.Length);
            Atributos(detalle[0], "Fecha=2024-04-03", "NumUnIdenPol=P-001", "Concepto=Pago", "Debe=0", "Haber=1160");
            // Detail rows stay under the account they belong to: the first account holds two, the
            // second one.
            Atributos(detalle[1], "Fecha=2024-04-05", "NumUnIdenPol=P-003", "Concepto=Depósito", "Debe=1460.5", "Haber=0");
            Atributos(cuentas[1].Elements(ns + "DetalleAux").Single(), "Fecha=2024-04-10", "NumUnIdenPol=P-002", "Concepto=Cobro", "Debe=500", "Haber=0");
        }

        [Fact]
        public void AuxiliarDeFolios()
        {
            XElement raiz = Xml(Genera("AuxiliarFolios.xlsx", "5"), "AAA010101AAA202405XF");
            XNamespace ns = Sat + "AuxiliarFolios";
            Assert.Equal(ns + "RepAuxFol", raiz.Name);
            Assert.Equal("RepAux", raiz.GetPrefixOfNamespace(ns));
            Atributos(raiz, "Version=1.3", "RFC=AAA010101AAA", "Mes=05", "Anio=2024", "TipoSolicitud=CO", "NumTramite=NT-77");
            XElement[] folios = raiz.Elements(ns + "DetAuxFol").ToArray();
            Assert.Equal(2, folios.Length);
            Atributos(folios[0], "NumUnIdenPol=P-001", "Fecha=2024-05-06");
            Atributos(folios[0].Elements().Single(), "UUID_CFDI=6F9619FF-8B86-D011-B42D-00C04FC964FF", "MontoTotal=1160", "RFC=BBB010101BBB", "MetPagoAux=03");
            Atributos(folios[1], "NumUnIdenPol=P-002", "Fecha=2024-05-07");
            // As with policies, several receipt kinds can sit under one folio, in this order.
            Assert.Equal(new[] { "ComprNalOtr", "ComprExt" }, folios[1].Elements().Select(e => e.Name.LocalName));
            Atributos(folios[1].Element(ns + "ComprNalOtr"), "CFD_CBB_Serie=B", "CFD_CBB_NumFol=77", "MontoTotal=300", "RFC=CCC010101CCC", "MetPagoAux=01");
            Atributos(folios[1].Element(ns + "ComprExt"), "NumFactExt=INV-10", "TaxID=TAX2", "MontoTotal=200", "MetPagoAux=02", "Moneda=USD", "TipCamb=17.1");
        }

        [Fact]
        public void SelladoConElCSD()
        {
            // A wrong password with sealing on must stop generation before anything is written.
            ContabilidadBase rechazado = Genera("Catalogo.xlsx", "1", true, "incorrecta");
            Assert.Contains("contraseña", rechazado.Mensaje);
            Assert.Null(rechazado.ArchivoDestino);
            // Searches the whole folder, including any subfolder Guardar may create.
            Assert.Empty(Directory.GetFiles(carpeta, "*.zip", SearchOption.AllDirectories));

            XElement raiz = Xml(Genera("Catalogo.xlsx", "1", true), "AAA010101AAA202401CT");
            // The certificate number and the base64 of the .cer bytes are copied into the root.
            Assert.Equal("30001000000500003416", (string)raiz.Attribute("noCertificado"));
            Assert.Equal(Convert.ToBase64String(LibreriasTests.Dato("prueba.cer")), (string)raiz.Attribute("Certificado"));
            // The original string joins the root attribute values, then each account's, in emitted
            // order between double pipes and leaving out absent ones such as the first account's
            // SubCtaDe; the seal must verify against it with the certificate's public key.
            Assert.True(LibreriasTests.VerificaSello("||1.3|AAA010101AAA|01|2024|101.01|1101|Caja|1|D|102.01|1102|Bancos|1100|2|A||", (string)raiz.Attribute("Sello")));
        }

        [Fact]
        public void RechazaTipoExtensionYLibrosQueNoCorresponden()
        {
            // Type code 6 falls outside the five used in these tests and is refused.
            Assert.Equal("El tipo de archivo no es válido", Genera("Catalogo.xlsx", "6").Mensaje);
            // The extension is checked by name: valid workbook bytes named .pdf are still refused.
            Assert.Equal("El archivo seleccionado no es un archivo con extensión válido", Genera("Catalogo.pdf", LibreriasTests.Dato("Catalogo.xlsx"), "1").Mensaje);
            // Bytes that are not a workbook fail when the RFC, month and year are read; StartsWith
            // allows detail after the message.
            Assert.StartsWith("Error al leer los valores del archivo en el RFC, Mes y Año", Genera("Roto.xlsx", Encoding.UTF8.GetBytes("no es un libro"), "1").Mensaje);
            // A valid workbook of the wrong kind for the chosen type is refused with the format
            // message.
            Assert.StartsWith("El archivo ingresado no tiene el formato correcto", Genera("Balanza.xlsx", "1").Mensaje);
        }

        /// <summary>
        /// El libro de datos con un texto cambiado en todas sus hojas
        /// </summary>
        private static byte[] Cambia(string libro, string texto, string nuevo)
        {
            byte[] datos = LibreriasTests.Dato(libro);
            // Copying into an expandable stream is needed because Update mode rewrites the archive
            // and may change its length.
            MemoryStream flujo = new MemoryStream();
            flujo.Write(datos, 0, datos.Length);
            using (ZipArchive zip = new ZipArchive(flujo, ZipArchiveMode.Update))
            {
                // Only parts under xl/worksheets/ are rewritten, so the text must appear literally
                // there to be replaced.
                foreach (ZipArchiveEntry hoja in zip.Entries.Where(e => e.FullName.StartsWith("xl/worksheets/")))
                {
                    using (Stream contenido = hoja.Open())
                    {
                        // Reading all text first lets the replacement have a different length from
                        // the original.
                        byte[] xml = Encoding.UTF8.GetBytes(new StreamReader(contenido).ReadToEnd().Replace(texto, nuevo));
                        // Truncating first keeps old trailing bytes from surviving when the new
                        // XML is shorter.
                        contenido.SetLength(0);
                        contenido.Write(xml, 0, xml.Length);
                    }
                }
            }
            // Called after the archive is disposed, once its central directory is written; ToArray
            // still works on a closed MemoryStream.
            return flujo.ToArray();
        }

        [Fact]
        public void UnRenglonQueNoSeLeeDetieneLaGeneracion()
        {
            // Cuenta 1102 del auxiliar, segundo folio (fecha y comprobante) y segunda póliza
            foreach (ContabilidadBase rechazado in new[]
            {
                Genera("AuxiliarCuentas.xlsx", Cambia("AuxiliarCuentas.xlsx", "10/04/2024", "sin fecha"), "4"),
                Genera("AuxiliarFolios.xlsx", Cambia("AuxiliarFolios.xlsx", "Efectivo", "Trueque"), "5"),
                Genera("AuxiliarFolios.xlsx", Cambia("AuxiliarFolios.xlsx", "07/05/2024", "sin fecha"), "5"),
                Genera("Polizas.xlsx", Cambia("Polizas.xlsx", "20/02/2024", "sin fecha"), "3"),
            })
            {
                // One unreadable row in any sheet stops the whole file, not just that row.
                Assert.StartsWith("El archivo ingresado no tiene el formato correcto", rechazado.Mensaje);
                Assert.Null(rechazado.ArchivoDestino);
            }
            // None of the four attempts may leave a partial zip behind.
            Assert.Empty(Directory.GetFiles(carpeta, "*.zip", SearchOption.AllDirectories));
        }

        [Fact]
        public void SinArchivoDeLicenciaLaLicenciaNoEsValida()
        {
            Type program = typeof(ContabilidadBase).Assembly.GetType("ContabilidadExpress.Program");
            License licencia;
            // The licence path points into the fresh temporary folder, where no such file exists,
            // and is passed with the module name as the instance argument; the check for Program
            // must then report invalid.
            Assert.False(LicenseManager.IsValid(program, new[] { Path.Combine(carpeta, "Licencia.lic"), enumModulo.ContabilidadElectronica.ToString() }, out licencia));
        }
    }
}
