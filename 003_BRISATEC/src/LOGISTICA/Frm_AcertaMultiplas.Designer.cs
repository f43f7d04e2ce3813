namespace BRISATEC.LOGISTICA
{
    partial class Frm_AcertaMultiplas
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_AcertaMultiplas));
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAcertar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(75, 38);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(73, 20);
            this.txtDataF.TabIndex = 24;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Data Final:";
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(75, 12);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(73, 20);
            this.txtDataI.TabIndex = 22;
            this.txtDataI.ValidatingType = typeof(System.DateTime);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Data Inicial:";
            // 
            // btnAcertar
            // 
            this.btnAcertar.Location = new System.Drawing.Point(43, 65);
            this.btnAcertar.Name = "btnAcertar";
            this.btnAcertar.Size = new System.Drawing.Size(94, 33);
            this.btnAcertar.TabIndex = 30;
            this.btnAcertar.Text = "Acertar Múltiplas";
            this.btnAcertar.UseVisualStyleBackColor = true;
            this.btnAcertar.Click += new System.EventHandler(this.btnAcertar_Click);
            // 
            // Frm_AcertaMultiplas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(179, 110);
            this.Controls.Add(this.btnAcertar);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDataI);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_AcertaMultiplas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Acerta Múltiplas - Frm_AcertaMultiplas";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_AcertaMultiplas_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAcertar;
    }
}
