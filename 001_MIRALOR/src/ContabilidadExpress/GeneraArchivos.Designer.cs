namespace ContabilidadExpress
{
    partial class GeneraArchivos
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabGenerar = new System.Windows.Forms.TabPage();
            this.tabPlantillas = new System.Windows.Forms.TabPage();
            this.lblTipoArchivo = new System.Windows.Forms.Label();
            this.cboTipoArchivo = new System.Windows.Forms.ComboBox();
            this.lblArchivo = new System.Windows.Forms.Label();
            this.txtArchivo = new System.Windows.Forms.TextBox();
            this.btnArchivo = new System.Windows.Forms.Button();
            this.chkSellarXML = new System.Windows.Forms.CheckBox();
            this.lblCertificado = new System.Windows.Forms.Label();
            this.txtCertificado = new System.Windows.Forms.TextBox();
            this.btnCertificado = new System.Windows.Forms.Button();
            this.lblLlave = new System.Windows.Forms.Label();
            this.txtLlave = new System.Windows.Forms.TextBox();
            this.btnLlave = new System.Windows.Forms.Button();
            this.lblContraseña = new System.Windows.Forms.Label();
            this.txtContraseña = new System.Windows.Forms.TextBox();
            this.btnGenerar = new System.Windows.Forms.Button();
            this.txtMensaje = new System.Windows.Forms.TextBox();
            this.lblPlantilla = new System.Windows.Forms.Label();
            this.cboPlantilla = new System.Windows.Forms.ComboBox();
            this.btnGuardarPlantilla = new System.Windows.Forms.Button();
            this.lblPlantillaGuardada = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabGenerar.SuspendLayout();
            this.tabPlantillas.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabGenerar);
            this.tabControl.Controls.Add(this.tabPlantillas);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabGenerar
            // 
            this.tabGenerar.Controls.Add(this.lblTipoArchivo);
            this.tabGenerar.Controls.Add(this.cboTipoArchivo);
            this.tabGenerar.Controls.Add(this.lblArchivo);
            this.tabGenerar.Controls.Add(this.txtArchivo);
            this.tabGenerar.Controls.Add(this.btnArchivo);
            this.tabGenerar.Controls.Add(this.chkSellarXML);
            this.tabGenerar.Controls.Add(this.lblCertificado);
            this.tabGenerar.Controls.Add(this.txtCertificado);
            this.tabGenerar.Controls.Add(this.btnCertificado);
            this.tabGenerar.Controls.Add(this.lblLlave);
            this.tabGenerar.Controls.Add(this.txtLlave);
            this.tabGenerar.Controls.Add(this.btnLlave);
            this.tabGenerar.Controls.Add(this.lblContraseña);
            this.tabGenerar.Controls.Add(this.txtContraseña);
            this.tabGenerar.Controls.Add(this.btnGenerar);
            this.tabGenerar.Controls.Add(this.txtMensaje);
            this.tabGenerar.Name = "tabGenerar";
            this.tabGenerar.Padding = new System.Windows.Forms.Padding(3);
            this.tabGenerar.Text = "Generar";
            this.tabGenerar.UseVisualStyleBackColor = true;
            // 
            // tabPlantillas
            // 
            this.tabPlantillas.Controls.Add(this.lblPlantilla);
            this.tabPlantillas.Controls.Add(this.cboPlantilla);
            this.tabPlantillas.Controls.Add(this.btnGuardarPlantilla);
            this.tabPlantillas.Controls.Add(this.lblPlantillaGuardada);
            this.tabPlantillas.Name = "tabPlantillas";
            this.tabPlantillas.Padding = new System.Windows.Forms.Padding(3);
            this.tabPlantillas.Text = "Plantillas";
            this.tabPlantillas.UseVisualStyleBackColor = true;
            // 
            // lblTipoArchivo
            // 
            this.lblTipoArchivo.Location = new System.Drawing.Point(12, 15);
            this.lblTipoArchivo.Name = "lblTipoArchivo";
            this.lblTipoArchivo.Size = new System.Drawing.Size(115, 20);
            this.lblTipoArchivo.Text = "Tipo de archivo:";
            // 
            // cboTipoArchivo
            // 
            this.cboTipoArchivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoArchivo.Location = new System.Drawing.Point(130, 12);
            this.cboTipoArchivo.Name = "cboTipoArchivo";
            this.cboTipoArchivo.Size = new System.Drawing.Size(390, 21);
            // 
            // lblArchivo
            // 
            this.lblArchivo.Location = new System.Drawing.Point(12, 48);
            this.lblArchivo.Name = "lblArchivo";
            this.lblArchivo.Size = new System.Drawing.Size(115, 20);
            this.lblArchivo.Text = "Libro de Excel:";
            // 
            // txtArchivo
            // 
            this.txtArchivo.Location = new System.Drawing.Point(130, 45);
            this.txtArchivo.Name = "txtArchivo";
            this.txtArchivo.Size = new System.Drawing.Size(300, 20);
            // 
            // btnArchivo
            // 
            this.btnArchivo.Location = new System.Drawing.Point(440, 43);
            this.btnArchivo.Name = "btnArchivo";
            this.btnArchivo.Size = new System.Drawing.Size(80, 24);
            this.btnArchivo.Text = "Examinar...";
            this.btnArchivo.Click += new System.EventHandler(this.btnArchivo_Click);
            // 
            // chkSellarXML
            // 
            this.chkSellarXML.Location = new System.Drawing.Point(130, 78);
            this.chkSellarXML.Name = "chkSellarXML";
            this.chkSellarXML.Size = new System.Drawing.Size(200, 20);
            this.chkSellarXML.Text = "Sellar XML";
            // 
            // lblCertificado
            // 
            this.lblCertificado.Location = new System.Drawing.Point(12, 110);
            this.lblCertificado.Name = "lblCertificado";
            this.lblCertificado.Size = new System.Drawing.Size(115, 20);
            this.lblCertificado.Text = "Certificado (.cer):";
            // 
            // txtCertificado
            // 
            this.txtCertificado.Location = new System.Drawing.Point(130, 107);
            this.txtCertificado.Name = "txtCertificado";
            this.txtCertificado.Size = new System.Drawing.Size(300, 20);
            // 
            // btnCertificado
            // 
            this.btnCertificado.Location = new System.Drawing.Point(440, 105);
            this.btnCertificado.Name = "btnCertificado";
            this.btnCertificado.Size = new System.Drawing.Size(80, 24);
            this.btnCertificado.Text = "Examinar...";
            this.btnCertificado.Click += new System.EventHandler(this.btnCertificado_Click);
            // 
            // lblLlave
            // 
            this.lblLlave.Location = new System.Drawing.Point(12, 142);
            this.lblLlave.Name = "lblLlave";
            this.lblLlave.Size = new System.Drawing.Size(115, 20);
            this.lblLlave.Text = "Llave privada (.key):";
            // 
            // txtLlave
            // 
            this.txtLlave.Location = new System.Drawing.Point(130, 139);
            this.txtLlave.Name = "txtLlave";
            this.txtLlave.Size = new System.Drawing.Size(300, 20);
            // 
            // btnLlave
            // 
            this.btnLlave.Location = new System.Drawing.Point(440, 137);
            this.btnLlave.Name = "btnLlave";
            this.btnLlave.Size = new System.Drawing.Size(80, 24);
            this.btnLlave.Text = "Examinar...";
            this.btnLlave.Click += new System.EventHandler(this.btnLlave_Click);
            // 
            // lblContraseña
            // 
            this.lblContraseña.Location = new System.Drawing.Point(12, 174);
            this.lblContraseña.Name = "lblContraseña";
            this.lblContraseña.Size = new System.Drawing.Size(115, 20);
            this.lblContraseña.Text = "Contraseña:";
            // 
            // txtContraseña
            // 
            this.txtContraseña.PasswordChar = '*';
            this.txtContraseña.Location = new System.Drawing.Point(130, 171);
            this.txtContraseña.Name = "txtContraseña";
            this.txtContraseña.Size = new System.Drawing.Size(300, 20);
            // 
            // btnGenerar
            // 
            this.btnGenerar.Location = new System.Drawing.Point(130, 205);
            this.btnGenerar.Name = "btnGenerar";
            this.btnGenerar.Size = new System.Drawing.Size(120, 30);
            this.btnGenerar.Text = "Generar";
            this.btnGenerar.Click += new System.EventHandler(this.btnGenerar_Click);
            // 
            // txtMensaje
            // 
            this.txtMensaje.Multiline = true;
            this.txtMensaje.ReadOnly = true;
            this.txtMensaje.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMensaje.Location = new System.Drawing.Point(12, 245);
            this.txtMensaje.Name = "txtMensaje";
            this.txtMensaje.Size = new System.Drawing.Size(508, 90);
            // 
            // lblPlantilla
            // 
            this.lblPlantilla.Location = new System.Drawing.Point(12, 15);
            this.lblPlantilla.Name = "lblPlantilla";
            this.lblPlantilla.Size = new System.Drawing.Size(115, 20);
            this.lblPlantilla.Text = "Plantilla:";
            // 
            // cboPlantilla
            // 
            this.cboPlantilla.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPlantilla.Location = new System.Drawing.Point(130, 12);
            this.cboPlantilla.Name = "cboPlantilla";
            this.cboPlantilla.Size = new System.Drawing.Size(390, 21);
            // 
            // btnGuardarPlantilla
            // 
            this.btnGuardarPlantilla.Location = new System.Drawing.Point(130, 45);
            this.btnGuardarPlantilla.Name = "btnGuardarPlantilla";
            this.btnGuardarPlantilla.Size = new System.Drawing.Size(150, 30);
            this.btnGuardarPlantilla.Text = "Guardar plantilla...";
            this.btnGuardarPlantilla.Click += new System.EventHandler(this.btnGuardarPlantilla_Click);
            // 
            // lblPlantillaGuardada
            // 
            this.lblPlantillaGuardada.Location = new System.Drawing.Point(12, 90);
            this.lblPlantillaGuardada.Name = "lblPlantillaGuardada";
            this.lblPlantillaGuardada.Size = new System.Drawing.Size(508, 40);
            this.lblPlantillaGuardada.Text = "";
            // 
            // GeneraArchivos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 372);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "GeneraArchivos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contabilidad Express";
            this.tabControl.ResumeLayout(false);
            this.tabGenerar.ResumeLayout(false);
            this.tabGenerar.PerformLayout();
            this.tabPlantillas.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabGenerar;
        private System.Windows.Forms.TabPage tabPlantillas;
        private System.Windows.Forms.Label lblTipoArchivo;
        private System.Windows.Forms.ComboBox cboTipoArchivo;
        private System.Windows.Forms.Label lblArchivo;
        private System.Windows.Forms.TextBox txtArchivo;
        private System.Windows.Forms.Button btnArchivo;
        private System.Windows.Forms.CheckBox chkSellarXML;
        private System.Windows.Forms.Label lblCertificado;
        private System.Windows.Forms.TextBox txtCertificado;
        private System.Windows.Forms.Button btnCertificado;
        private System.Windows.Forms.Label lblLlave;
        private System.Windows.Forms.TextBox txtLlave;
        private System.Windows.Forms.Button btnLlave;
        private System.Windows.Forms.Label lblContraseña;
        private System.Windows.Forms.TextBox txtContraseña;
        private System.Windows.Forms.Button btnGenerar;
        private System.Windows.Forms.TextBox txtMensaje;
        private System.Windows.Forms.Label lblPlantilla;
        private System.Windows.Forms.ComboBox cboPlantilla;
        private System.Windows.Forms.Button btnGuardarPlantilla;
        private System.Windows.Forms.Label lblPlantillaGuardada;
    }
}
