namespace BRISATEC.OUTROS
{
    partial class Frm_EtiquetaTroca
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
            this.components = new System.ComponentModel.Container();
            this.nudQtde = new System.Windows.Forms.NumericUpDown();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.lbl_nudQtde = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // nudQtde
            this.nudQtde.Location = new System.Drawing.Point(118, 8);
            this.nudQtde.Name = "nudQtde";
            this.nudQtde.Size = new System.Drawing.Size(80, 20);
            this.nudQtde.TabIndex = 0;
            this.nudQtde.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            // btnConfirma
            this.btnConfirma.Location = new System.Drawing.Point(8, 40);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(100, 28);
            this.btnConfirma.TabIndex = 1;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // btnAbandona
            this.btnAbandona.Location = new System.Drawing.Point(120, 40);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(100, 28);
            this.btnAbandona.TabIndex = 2;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            this.lbl_nudQtde.AutoSize = true;
            this.lbl_nudQtde.Location = new System.Drawing.Point(8, 11);
            this.lbl_nudQtde.Name = "lbl_nudQtde";
            this.lbl_nudQtde.Text = "Quantidade de etiquetas";
            this.Controls.Add(this.nudQtde);
            this.Controls.Add(this.lbl_nudQtde);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnAbandona);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Name = "Frm_EtiquetaTroca";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Etiqueta para Troca";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown nudQtde;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Label lbl_nudQtde;
    }
}
