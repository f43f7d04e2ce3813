namespace BRISATEC.OUTROS
{
    partial class Frm_ValidaNFceNaoAutorizada
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ValidaNFceNaoAutorizada));
            this.txtData = new System.Windows.Forms.MaskedTextBox();
            this.txtNota = new NumericBox.NumericBox();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.txtTotNota = new NumericBox.NumericBox();
            this.txtParticip = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtValidar = new System.Windows.Forms.Label();
            this.pgbValidando = new System.Windows.Forms.ProgressBar();
            this.txtValidando = new System.Windows.Forms.Label();
            this.btnValidar = new System.Windows.Forms.Button();
            this.btnExcluirInutilizar = new System.Windows.Forms.Button();
            this.btnExcluir = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(138, 12);
            this.txtData.Mask = "00/00/0000";
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(79, 20);
            this.txtData.TabIndex = 0;
            this.txtData.ValidatingType = typeof(System.DateTime);
            // 
            // txtNota
            // 
            this.txtNota.BackColor = System.Drawing.SystemColors.Window;
            this.txtNota.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtNota.Enabled = false;
            this.txtNota.Location = new System.Drawing.Point(138, 32);
            this.txtNota.Name = "txtNota";
            this.txtNota.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtNota.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota.Size = new System.Drawing.Size(79, 20);
            this.txtNota.TabIndex = 3;
            this.txtNota.Text = "0";
            // 
            // txtSerie
            // 
            this.txtSerie.Location = new System.Drawing.Point(220, 31);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.ReadOnly = true;
            this.txtSerie.Size = new System.Drawing.Size(48, 20);
            this.txtSerie.TabIndex = 4;
            // 
            // txtTotNota
            // 
            this.txtTotNota.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotNota.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotNota.Enabled = false;
            this.txtTotNota.Location = new System.Drawing.Point(138, 52);
            this.txtTotNota.Name = "txtTotNota";
            this.txtTotNota.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotNota.Size = new System.Drawing.Size(79, 20);
            this.txtTotNota.TabIndex = 5;
            this.txtTotNota.Text = "0,00";
            // 
            // txtParticip
            // 
            this.txtParticip.Location = new System.Drawing.Point(138, 72);
            this.txtParticip.Name = "txtParticip";
            this.txtParticip.ReadOnly = true;
            this.txtParticip.Size = new System.Drawing.Size(405, 20);
            this.txtParticip.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(97, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Data:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(69, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Participante:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(63, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Total da NFe:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(67, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Nota / Série:";
            // 
            // txtValidar
            // 
            this.txtValidar.AutoSize = true;
            this.txtValidar.ForeColor = System.Drawing.Color.Blue;
            this.txtValidar.Location = new System.Drawing.Point(140, 123);
            this.txtValidar.Name = "txtValidar";
            this.txtValidar.Size = new System.Drawing.Size(38, 13);
            this.txtValidar.TabIndex = 108;
            this.txtValidar.Text = "validar";
            this.txtValidar.Visible = false;
            // 
            // pgbValidando
            // 
            this.pgbValidando.Location = new System.Drawing.Point(138, 98);
            this.pgbValidando.Name = "pgbValidando";
            this.pgbValidando.Size = new System.Drawing.Size(405, 23);
            this.pgbValidando.TabIndex = 107;
            this.pgbValidando.Visible = false;
            // 
            // txtValidando
            // 
            this.txtValidando.AutoSize = true;
            this.txtValidando.Location = new System.Drawing.Point(45, 103);
            this.txtValidando.Name = "txtValidando";
            this.txtValidando.Size = new System.Drawing.Size(90, 13);
            this.txtValidando.TabIndex = 106;
            this.txtValidando.Text = "Validando NFC-e:";
            this.txtValidando.Visible = false;
            // 
            // btnValidar
            // 
            this.btnValidar.Location = new System.Drawing.Point(100, 163);
            this.btnValidar.Name = "btnValidar";
            this.btnValidar.Size = new System.Drawing.Size(124, 31);
            this.btnValidar.TabIndex = 109;
            this.btnValidar.Text = "Validar";
            this.btnValidar.UseVisualStyleBackColor = true;
            this.btnValidar.Click += new System.EventHandler(this.btnValidar_Click);
            // 
            // btnExcluirInutilizar
            // 
            this.btnExcluirInutilizar.Location = new System.Drawing.Point(232, 163);
            this.btnExcluirInutilizar.Name = "btnExcluirInutilizar";
            this.btnExcluirInutilizar.Size = new System.Drawing.Size(124, 31);
            this.btnExcluirInutilizar.TabIndex = 110;
            this.btnExcluirInutilizar.Text = "Excluir / Inutilizar";
            this.btnExcluirInutilizar.UseVisualStyleBackColor = true;
            this.btnExcluirInutilizar.Click += new System.EventHandler(this.btnExcluirInutilizar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(362, 163);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(124, 31);
            this.btnExcluir.TabIndex = 111;
            this.btnExcluir.Text = "Excluir Nota";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // Frm_ValidaNFceNaoAutorizada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 206);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.btnExcluirInutilizar);
            this.Controls.Add(this.btnValidar);
            this.Controls.Add(this.txtValidar);
            this.Controls.Add(this.pgbValidando);
            this.Controls.Add(this.txtValidando);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtParticip);
            this.Controls.Add(this.txtTotNota);
            this.Controls.Add(this.txtSerie);
            this.Controls.Add(this.txtNota);
            this.Controls.Add(this.txtData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_ValidaNFceNaoAutorizada";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Valida NFCe - Frm_ValidaNFceNaoAutorizada";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_ValidaNFceNaoAutorizada_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MaskedTextBox txtData;
        private NumericBox.NumericBox txtNota;
        private System.Windows.Forms.TextBox txtSerie;
        private NumericBox.NumericBox txtTotNota;
        private System.Windows.Forms.TextBox txtParticip;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label txtValidar;
        private System.Windows.Forms.ProgressBar pgbValidando;
        private System.Windows.Forms.Label txtValidando;
        private System.Windows.Forms.Button btnValidar;
        private System.Windows.Forms.Button btnExcluirInutilizar;
        private System.Windows.Forms.Button btnExcluir;
    }
}
