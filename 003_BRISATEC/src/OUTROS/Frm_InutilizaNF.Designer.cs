namespace BRISATEC.OUTROS
{
    partial class Frm_InutilizaNF
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_InutilizaNF));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNota = new NumericBox.NumericBox();
            this.cmbTipo = new System.Windows.Forms.ComboBox();
            this.btn_abandona = new System.Windows.Forms.Button();
            this.btn_confirma = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nota Fiscal:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(49, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Tipo:";
            // 
            // txtNota
            // 
            this.txtNota.BackColor = System.Drawing.SystemColors.Window;
            this.txtNota.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtNota.Location = new System.Drawing.Point(83, 9);
            this.txtNota.Name = "txtNota";
            this.txtNota.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtNota.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota.Size = new System.Drawing.Size(78, 20);
            this.txtNota.TabIndex = 1;
            this.txtNota.Text = "0";
            // 
            // cmbTipo
            // 
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.Items.AddRange(new object[] {
            "",
            "NOTA FISCAL ELETRONICA",
            "NOTA FISCAL DE CONSUMIDOR ELETRONICA"});
            this.cmbTipo.Location = new System.Drawing.Point(83, 29);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(264, 21);
            this.cmbTipo.TabIndex = 2;
            // 
            // btn_abandona
            // 
            this.btn_abandona.Location = new System.Drawing.Point(247, 56);
            this.btn_abandona.Name = "btn_abandona";
            this.btn_abandona.Size = new System.Drawing.Size(100, 30);
            this.btn_abandona.TabIndex = 105;
            this.btn_abandona.Text = "Abandona";
            this.btn_abandona.UseVisualStyleBackColor = true;
            this.btn_abandona.Click += new System.EventHandler(this.btn_abandona_Click);
            // 
            // btn_confirma
            // 
            this.btn_confirma.Location = new System.Drawing.Point(83, 56);
            this.btn_confirma.Name = "btn_confirma";
            this.btn_confirma.Size = new System.Drawing.Size(100, 30);
            this.btn_confirma.TabIndex = 104;
            this.btn_confirma.Text = "Confirma";
            this.btn_confirma.UseVisualStyleBackColor = true;
            this.btn_confirma.Click += new System.EventHandler(this.btn_confirma_Click);
            // 
            // Frm_InutilizaNF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 94);
            this.Controls.Add(this.btn_abandona);
            this.Controls.Add(this.btn_confirma);
            this.Controls.Add(this.cmbTipo);
            this.Controls.Add(this.txtNota);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_InutilizaNF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Inutilização de Número de NF - Frm_InutilizaNF";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_InutilizaNF_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private NumericBox.NumericBox txtNota;
        private System.Windows.Forms.ComboBox cmbTipo;
        private System.Windows.Forms.Button btn_abandona;
        private System.Windows.Forms.Button btn_confirma;
    }
}
