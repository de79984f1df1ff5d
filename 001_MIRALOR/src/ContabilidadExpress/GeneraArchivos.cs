/*
 * Fills both drop-downs with every member of enumTipoArchivoContabilidad, then waits for button
 * clicks. The Generar tab collects a workbook path and, when sealing, a certificate, key and
 * password. It checks the license and the required fields, reads the files as bytes and hands them
 * to ContabilidadBase.Guardar together with the chosen type and the working folder, then shows the
 * result in txtMensaje. The Plantillas tab copies the chosen type's workbook from the Plantillas
 * folder beside the executable to a path the user picks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MIRALOR.Framework;
using ContabilidadExpress.Entidades;
using ContabilidadExpress.Genericos;
using ContabilidadExpress.Modelos;

namespace ContabilidadExpress
{
    /// <summary>
    /// Ventana principal: genera el archivo de contabilidad electrónica a partir del libro de Excel
    /// (pestaña Generar) y entrega las plantillas de los libros (pestaña Plantillas)
    /// </summary>
    public partial class GeneraArchivos : Form
    {
        /// <summary>
        /// Carpeta de trabajo que crea Program; ahí quedan los archivos generados
        /// </summary>
        private const string RutaContabilidad = @"C:\Contabilidad Express";

        public GeneraArchivos()
        {
            InitializeComponent();
            ContabilidadModelo modelo = new ContabilidadModelo();
            // Each item's Id is the member's number and its Nombre is the member's description, so
            // the combos show descriptions while SelectedValue holds the number.
            modelo.ListaDocumentos = Enum.GetValues(typeof(enumTipoArchivoContabilidad)).Cast<enumTipoArchivoContabilidad>()
                .Select(t => new DocumentosContabilidad((int)t, EnumHelper<enumTipoArchivoContabilidad>.GetEnumDescription(t.ToString())));
            // LlenaDocumentos makes a separate list for each combo, so choosing a type on one tab
            // does not move the selection on the other.
            LlenaDocumentos(cboTipoArchivo, modelo.ListaDocumentos);
            LlenaDocumentos(cboPlantilla, modelo.ListaDocumentos);
        }

        private static void LlenaDocumentos(ComboBox combo, IEnumerable<DocumentosContabilidad> documentos)
        {
            combo.DisplayMember = "Nombre";
            combo.ValueMember = "Id";
            combo.DataSource = documentos.ToList();
        }

        private static void SeleccionaArchivo(TextBox destino, string filtro)
        {
            using (OpenFileDialog dialogo = new OpenFileDialog { Filter = filtro })
            {
                if (dialogo.ShowDialog() == DialogResult.OK)
                {
                    destino.Text = dialogo.FileName;
                }
            }
        }

        private void btnArchivo_Click(object sender, EventArgs e)
        {
            SeleccionaArchivo(txtArchivo, "Libros de Excel (*.xls;*.xlsx)|*.xls;*.xlsx");
        }

        private void btnCertificado_Click(object sender, EventArgs e)
        {
            SeleccionaArchivo(txtCertificado, "Certificado (*.cer)|*.cer");
        }

        private void btnLlave_Click(object sender, EventArgs e)
        {
            SeleccionaArchivo(txtLlave, "Llave privada (*.key)|*.key");
        }

        private void btnGenerar_Click(object sender, EventArgs e)
        {
            if (!OperacionesGlobales.ValidaLicencia(enumModulo.ContabilidadElectronica.ToString()))
            {
                return;
            }
            bool sellar = chkSellarXML.Checked;
            // The workbook is always required; the certificate and key are required only when
            // sealing, and text that is only spaces counts as empty. The password is not checked
            // here.
            if (txtArchivo.Text.Trim().Length == 0 || (sellar && (txtCertificado.Text.Trim().Length == 0 || txtLlave.Text.Trim().Length == 0)))
            {
                txtMensaje.Text = Alverix.Framework.UtileriasMensajesGenericos.ErrorArchivoVacio;
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                ContabilidadBase contabilidad = new ContabilidadBase();
                contabilidad.DatosArchivo = new ContabilidadElectronica { SellarXML = sellar };
                // The type travels as the text of its number, so the second member goes as "1". A
                // missing or locked file throws an IOException while the bytes are read, before
                // Guardar runs.
                bool generado = contabilidad.Guardar(Path.GetFileName(txtArchivo.Text), File.ReadAllBytes(txtArchivo.Text),
                    sellar ? File.ReadAllBytes(txtCertificado.Text) : null, sellar ? File.ReadAllBytes(txtLlave.Text) : null,
                    txtContraseña.Text, cboTipoArchivo.SelectedValue.ToString(), RutaContabilidad);
                // On success the output file path goes on the line after the message.
                txtMensaje.Text = generado ? contabilidad.Mensaje + Environment.NewLine + contabilidad.ArchivoDestino : contabilidad.Mensaje;
            }
            catch (IOException ex)
            {
                txtMensaje.Text = ex.Message;
            }
            finally
            {
                // Runs even when reading a file fails, so the wait cursor never stays on.
                Cursor = Cursors.Default;
            }
        }

        private void btnGuardarPlantilla_Click(object sender, EventArgs e)
        {
            // For example, a member named Catalogo gives Catalogo.xlsx, which is both the
            // suggested name and the template file looked up under Plantillas.
            string plantilla = ((enumTipoArchivoContabilidad)(int)cboPlantilla.SelectedValue).ToString() + ".xlsx";
            using (SaveFileDialog dialogo = new SaveFileDialog { FileName = plantilla, Filter = "Libro de Excel (*.xlsx)|*.xlsx" })
            {
                if (dialogo.ShowDialog() == DialogResult.OK)
                {
                    // Passing true replaces a file that already exists at the chosen path.
                    File.Copy(Path.Combine(Application.StartupPath, "Plantillas", plantilla), dialogo.FileName, true);
                    lblPlantillaGuardada.Text = "Plantilla guardada en " + dialogo.FileName;
                }
            }
        }
    }
}
