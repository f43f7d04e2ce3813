namespace BRISATEC.TELA_RELATORIO
{
    partial class Frm_RelArma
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_RelArma));
            this.CL_ArmaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rptvArma = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.CL_ArmaBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // CL_ArmaBindingSource
            // 
            this.CL_ArmaBindingSource.DataSource = typeof(CLASSE.CL_Arma);
            // 
            // rptvArma
            // 
            this.rptvArma.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRelArma.rdlc";
            this.rptvArma.Location = new System.Drawing.Point(12, 12);
            this.rptvArma.Name = "rptvArma";
            this.rptvArma.ServerReport.BearerToken = null;
            this.rptvArma.Size = new System.Drawing.Size(912, 504);
            this.rptvArma.TabIndex = 0;
            // 
            // Frm_RelArma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(936, 528);
            this.Controls.Add(this.rptvArma);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_RelArma";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Relatório de Arma - Frm_RelArma";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_RelArma_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CL_ArmaBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource CL_ArmaBindingSource;
        private Microsoft.Reporting.WinForms.ReportViewer rptvArma;
    }
}
