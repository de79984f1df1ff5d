/*
 * Checks the program's first start and the templates it ships. The first test swaps the
 * application name so that the private ValidaLicencia writes its registry values under a throwaway
 * key, then checks those values and that a second call leaves them unchanged. RevisaPlantilla
 * opens each template workbook through CargaExcel and checks that its Configuracion sheet and data
 * sheets have at least the rows, columns and titled columns required; the last test lists those
 * needs for each file type.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Alverix.Seguridad;
using ContabilidadExpress.Genericos;
using Licencias;
using MIRALOR.Framework;
using Xunit;
using static MIRALOR.Framework.enumNombreTablasArchivosExcel;

namespace ContabilidadExpress.Tests
{
    /// <summary>
    /// El primer inicio del programa y las plantillas que entrega la pestaña Plantillas
    /// </summary>
    public class ProgramTests
    {
        [Fact]
        public void PrimerInicioGuardaLosTiemposUnaSolaVez()
        {
            string aplicacion = VariablesGlobales.Aplicacion;
            // Registry values are stored under this name, so a unique one isolates the test; the
            // old name is kept for the restore.
            VariablesGlobales.Aplicacion = "PruebaInicio" + Guid.NewGuid().ToString("N");
            // ValidaLicencia is private and static, so it is reached by reflection and invoked
            // with no target and no arguments.
            MethodInfo validaLicencia = typeof(ContabilidadBase).Assembly.GetType("ContabilidadExpress.Program").GetMethod("ValidaLicencia", BindingFlags.NonPublic | BindingFlags.Static);
            string[] claves = { "P77EJKt8A8JrRmj6BPEZ9EihfCGjTCS+OXy+/1z0bAk=", "cuR0LmSfXK8EvFJo/dNEIfoqWFKFjB8RqhIRpxCiY58=", "Jrp6F8wtZZ/Zlcv/uNHdijZjLSgyUJ/dQukC262NE4M=" };
            try
            {
                validaLicencia.Invoke(null, null);
                string[] valores = claves.Select(c => Licencias.Utilerias.LeeClave(VariablesGlobales.Aplicacion, c)).ToArray();
                // The first value is fixed, so it is compared exactly as stored.
                Assert.Equal("i14dNKp/5ftm93mUjxO3dIf14SGWvjWJUfrnE51SscI=", valores[0]);
                // The second and third values are encrypted with different libraries and
                // parameters; once decrypted they must equal GeneraTiempo(0) and GeneraTiempo(15).
                Assert.Equal(Licencias.Utilerias.GeneraTiempo(0), new Encriptacion().DesEncryptaCadena(Alverix.Seguridad.KeyPublic.ParametrosConfiguracion, valores[1]));
                Assert.Equal(Licencias.Utilerias.GeneraTiempo(15), new EncriptacionLicencias().DesEncryptaCadena(Licencias.KeyPublic.ParametrosConfiguracion, valores[2]));

                // A second start must not rewrite any of the three values.
                validaLicencia.Invoke(null, null);
                Assert.Equal(valores, claves.Select(c => Licencias.Utilerias.LeeClave(VariablesGlobales.Aplicacion, c)));
            }
            finally
            {
                // Passing false avoids an exception if the key was never created, so the restore
                // below still runs.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + VariablesGlobales.Aplicacion, false);
                VariablesGlobales.Aplicacion = aplicacion;
            }
        }

        /// <summary>
        /// Revisa la plantilla del tipo: los renglones de Configuracion que lee GeneraArchivoSAT y, por cada hoja que
        /// abre CargaRegistros, cuántas columnas lee por posición y los títulos por los que filtra o busca
        /// </summary>
        private static void RevisaPlantilla(enumTipoArchivoContabilidad tipo, int renglonesConfiguracion, params (enumNombreTablasArchivosExcel hoja, int columnas, string[] titulos)[] hojas)
        {
            // Templates sit beside the test assembly in a Plantillas folder, one per type, named
            // after the enum value.
            string libro = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plantillas", tipo + ".xlsx");
            CargaExcel excel = new CargaExcel();
            DataTable configuracion = excel.AbrirExcel(libro, Configuracion.ToString());
            // The Configuracion sheet must expose a column named F2 and at least the given number
            // of rows.
            Assert.True(configuracion.Columns.Contains("F2"), tipo.ToString());
            Assert.True(configuracion.Rows.Count >= renglonesConfiguracion, tipo.ToString());
            foreach (var h in hojas)
            {
                DataTable tabla = excel.AbrirExcel(libro, h.hoja.ToString());
                // Sheets read by position need at least this many columns; extra ones are allowed.
                Assert.True(tabla.Columns.Count >= h.columnas, tipo + ": " + h.hoja);
                // Titled columns must exist by exact name, and Assert.All reports each one that is
                // missing.
                Assert.All(h.titulos, titulo => Assert.True(tabla.Columns.Contains(titulo), tipo + ": " + h.hoja + " sin " + titulo));
            }
        }

        [Fact]
        public void LasPlantillasTienenLoQueLeeCadaTipo()
        {
            const string cuenta = "Número Cuenta", poliza = "Número Póliza";
            // In each tuple the number is the minimum column count for the sheet and the array
            // holds the titles filtered or searched on.
            RevisaPlantilla(enumTipoArchivoContabilidad.CuentasContables, 3, (CatalogoCuentasContables, 6, new[] { cuenta }));
            RevisaPlantilla(enumTipoArchivoContabilidad.BalanzaComprobacion, 5, (BalanzaComprobacion, 5, new[] { cuenta }));
            // Policy sheets below the policy level are matched on both policy number and account
            // number.
            RevisaPlantilla(enumTipoArchivoContabilidad.Polizas, 6,
                (Polizas, 3, new[] { poliza }),
                (Transacciones, 7, new[] { poliza }),
                (Cheques, 14, new[] { poliza, cuenta }),
                (Transferencias, 16, new[] { poliza, cuenta }),
                (OtrosMetodosPagos, 11, new[] { poliza, cuenta }),
                (ComprobanteNacional, 9, new[] { poliza, cuenta }),
                (OtrosComprobantes, 10, new[] { poliza, cuenta }),
                (ComprobantesExtranjeros, 9, new[] { poliza, cuenta }));
            RevisaPlantilla(enumTipoArchivoContabilidad.ReporteAuxiliarCuentas, 6,
                (AuxiliarCuentas, 4, new[] { cuenta }),
                (DetalleAuxiliarCuentas, 7, new[] { cuenta }));
            // The same receipt sheets need one column fewer here than for policies and are matched
            // on policy number only.
            RevisaPlantilla(enumTipoArchivoContabilidad.ReporteAuxiliarFolios, 6,
                (AuxiliarFolios, 3, new[] { poliza }),
                (ComprobanteNacional, 8, new[] { poliza }),
                (OtrosComprobantes, 9, new[] { poliza }),
                (ComprobantesExtranjeros, 8, new[] { poliza }));
        }
    }
}
