/*
 * Checks the utility methods of both framework libraries and one model setter against fixed inputs
 * and exact expected results. Parallel test execution is turned off for the whole assembly because
 * one test reassigns the static log path.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using Alverix.Framework;
using ContabilidadExpress.Entidades;
using ContabilidadExpress.Modelos;
using MIRALOR.Framework;
using Xunit;

// RutaLogs y VariablesGlobales.Aplicacion son estáticas y algunas pruebas las cambian
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ContabilidadExpress.Tests
{
    /// <summary>
    /// Las utilerías de Alverix.Framework y de MIRALOR.Framework
    /// </summary>
    public class FrameworkTests
    {
        [Fact]
        public void FechasYRfcDeAlverixFramework()
        {
            // Formatting a date and parsing it back must return the same value down to the second.
            DateTime fecha = new DateTime(2024, 3, 5, 14, 7, 9);
            Assert.Equal(fecha, Alverix.Framework.Utilerias.ConvierteFechaFormatoMexico(Alverix.Framework.Utilerias.ObtieneFechaFormatoMexico(fecha)));
            // The expected text is compared exactly, including the doubled space before the second
            // slash.
            Assert.Equal("Jueves, 15 / febrero  / 2024", new Saludo().ObtieneFecha("es-MX", "/", "15/02/2024"));
            Assert.True(Alverix.Framework.UtileriasValidacionDatos.ValidaRFC("AAA010101AAA"));
            // The date digits 011301 put 13 in the month position, so this RFC must fail while the
            // 010101 one passes.
            Assert.False(Alverix.Framework.UtileriasValidacionDatos.ValidaRFC("AAA011301AAA"));
        }

        [Fact]
        public void ValidacionesDeAmbosFrameworksYDelModelo()
        {
            // Each array pairs the MIRALOR and Alverix versions of the same check, so the loop
            // runs identical assertions against both libraries.
            Func<string, bool>[] correos = { MIRALOR.Framework.UtileriasValidacionDatos.ValidaEmail, Alverix.Framework.UtileriasValidacionDatos.ValidaEmail };
            Func<string, bool>[] fechas = { MIRALOR.Framework.UtileriasValidacionDatos.ValidaFecha, Alverix.Framework.UtileriasValidacionDatos.ValidaFecha };
            Func<decimal, decimal, decimal, bool>[] rangos = { MIRALOR.Framework.UtileriasValidacionDatos.ValidaRangoIgualCero, Alverix.Framework.UtileriasValidacionDatos.ValidaRangoIgualCero };
            for (int i = 0; i < 2; i++)
            {
                Assert.True(correos[i]("nombre.apellido@dominio.com.mx"));
                // A 40-character string with no @ runs on a task with a 5-second limit, so an
                // expression that backtracks for too long fails the Wait instead of hanging the
                // run. The task finishes before i changes.
                Task<bool> sinArroba = Task.Run(() => correos[i](new string('a', 40)));
                Assert.True(sinArroba.Wait(5000));
                Assert.False(sinArroba.Result);
                Assert.True(fechas[i]("15/02/2024"));
                // A valid date embedded in other text must be rejected, so the match has to cover
                // the whole string.
                Assert.False(fechas[i]("pago 15/02/2024 ref"));
                // Both bounds are inclusive at 0, 5 lies inside 0 to 10, and 50 lies outside.
                Assert.True(rangos[i](0, 0, 10));
                Assert.True(rangos[i](5, 0, 10));
                Assert.False(rangos[i](50, 0, 10));
            }

            ContabilidadModelo modelo = new ContabilidadModelo { RFC = "AAA010101AAA" };
            Assert.False(modelo.ErrorEjecucion);
            // An invalid RFC makes the setter throw and set ErrorEjecucion, while the earlier
            // valid value is kept.
            Assert.ThrowsAny<Exception>(() => modelo.RFC = "AAA011301AAA");
            Assert.True(modelo.ErrorEjecucion);
            Assert.Equal("AAA010101AAA", modelo.RFC);
        }

        [Fact]
        public void CantidadesYServicioDeAlverixFramework()
        {
            Assert.Equal(1.15m, Alverix.Framework.Utilerias.RegresaDecimalesXOpcion(1.15m, 1, 2));
            // 2.345 must come back as 2.34, not 2.35.
            Assert.Equal(2.34m, Alverix.Framework.Utilerias.RegresaDecimalesXOpcion(2.345m, 1, 2));
            Assert.Equal(1m / 3m, Alverix.Framework.Utilerias.FormateaCantidad(1m / 3m));
            // Decimal equality ignores scale, so this passes whether or not the trailing zeros are
            // removed.
            Assert.Equal(12m, Alverix.Framework.Utilerias.FormateaCantidad(12.000m));
            Assert.Equal(BasicHttpSecurityMode.Transport, Alverix.Framework.Utilerias.ObtieneBinding().Security.Mode);
            Assert.Equal("https", Alverix.Framework.Utilerias.ObtieneEndPoint().Uri.Scheme);
        }

        [Fact]
        public void ArchivosImagenesEntidadesYBitacoraDeAlverixFramework()
        {
            // A unique temporary folder. The finally block deletes it and restores the original
            // log path, even when an assertion fails.
            string carpeta = Path.Combine(Path.GetTempPath(), "Framework" + Guid.NewGuid().ToString("N"));
            string rutaLogs = Alverix.Framework.LoggingBlock.RutaLogs;
            Directory.CreateDirectory(carpeta);
            try
            {
                File.WriteAllText(Path.Combine(carpeta, "uno.txt"), "1");
                File.WriteAllText(Path.Combine(carpeta, "dos.log"), "2");
                // File order is not guaranteed, so the names are sorted. Without a pattern both
                // files are listed; with *.txt only one is.
                Assert.Equal(new[] { "dos.log", "uno.txt" }, ObtieneArchivos.Lista(new StringBuilder(carpeta)).Cast<FileInfo>().Select(f => f.Name).OrderBy(n => n));
                Assert.Equal(new[] { "uno.txt" }, ObtieneArchivos.Lista(new StringBuilder(carpeta), new StringBuilder("*.txt")).Cast<FileInfo>().Select(f => f.Name));

                using (Bitmap imagen = new Bitmap(40, 30))
                using (MemoryStream flujo = new MemoryStream())
                {
                    imagen.Save(flujo, ImageFormat.Png);
                    // Save leaves the stream at its end, so it is rewound before the thumbnail
                    // reads it.
                    flujo.Position = 0;
                    // The result is 10 wide and 20 high, so the second argument sets the height
                    // and the third the width.
                    Assert.Equal(new Size(10, 20), new Imagenes().GeneraMiniatura(flujo, 20, 10).Size);
                }

                ContabilidadElectronica entidad = (ContabilidadElectronica)Alverix.Framework.UtileriasEntidad.AsignaValoresEntidad(new ContabilidadElectronica(), new { RFC = "AAA010101AAA", Mes = 3, Anio = "2024" });
                // Anio stays 0 because the string "2024" is not assigned to it, while the matching
                // RFC and Mes are copied.
                Assert.Equal(new object[] { "AAA010101AAA", 3, 0 }, new object[] { entidad.RFC, entidad.Mes, entidad.Anio });

                // The trailing separator is needed because the log file name is appended directly
                // to this path.
                Alverix.Framework.LoggingBlock.RutaLogs = carpeta + Path.DirectorySeparatorChar;
                Alverix.Framework.LoggingBlock.RegistraEvento(Alverix.Framework.enumTipoArchivo.LogBD, Alverix.Framework.enumServicios.FrameWork, Alverix.Framework.enumActividad.Generica, Alverix.Framework.enumPrioridad.Media, "primer evento", Alverix.Framework.enumCategoria.Error);
                Alverix.Framework.LoggingBlock.RegistraEvento(Alverix.Framework.enumTipoArchivo.LogBD, Alverix.Framework.enumServicios.FrameWork, Alverix.Framework.enumActividad.Generica, Alverix.Framework.enumPrioridad.Media, "segundo evento", Alverix.Framework.enumCategoria.Error);
                string bitacora = File.ReadAllText(Path.Combine(carpeta, "LogBD" + DateTime.Now.ToString("yyyyMMdd") + ".txt"));
                // (?s) lets .* cross line breaks, so this checks that both events land in the same
                // daily file, in the order written.
                Assert.Matches("(?s)Mensaje: primer evento.*Mensaje: segundo evento", bitacora);
            }
            finally
            {
                Alverix.Framework.LoggingBlock.RutaLogs = rutaLogs;
                Directory.Delete(carpeta, true);
            }
        }

        [Fact]
        public void DescripcionesEntidadesYPaginacionDeMiralorFramework()
        {
            // The description is looked up from the value's name string rather than from the value
            // itself.
            Assert.Equal("3.- Polizas", EnumHelper<enumTipoArchivoContabilidad>.GetEnumDescription(enumTipoArchivoContabilidad.Polizas.ToString()));
            ContabilidadElectronica entidad = (ContabilidadElectronica)MIRALOR.Framework.UtileriasEntidad.AsignaValoresEntidad(new ContabilidadElectronica(), new { RFC = "AAA010101AAA", Mes = 3, Anio = "2024" });
            Assert.Equal(new object[] { "AAA010101AAA", 3, 0 }, new object[] { entidad.RFC, entidad.Mes, entidad.Anio });
            // Page 3 with 10 per page skips 20 records. Page 0 yields 0 rather than a negative
            // count.
            Assert.Equal(20, MIRALOR.Framework.UtileriasPaginacion.NumeroRegistrosSaltar(3, 10));
            Assert.Equal(0, MIRALOR.Framework.UtileriasPaginacion.NumeroRegistrosSaltar(0, 10));
        }
    }
}
