namespace BRISATEC.TELA_RELATORIO
{
    partial class Frm_RelProdutos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_RelProdutos));
            this.CL_EstBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rptvEst = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.CL_EstBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // CL_EstBindingSource
            // 
            this.CL_EstBindingSource.DataSource = typeof(CLASSE.CL_Est);
            // 
            // rptvEst
            // 
            this.rptvEst.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRelProdutos.rdlc";
            this.rptvEst.Location = new System.Drawing.Point(12, 12);
            this.rptvEst.Name = "rptvEst";
            this.rptvEst.ServerReport.BearerToken = null;
            this.rptvEst.Size = new System.Drawing.Size(1010, 499);
            this.rptvEst.TabIndex = 0;
            // 
            // Frm_RelProdutos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 523);
            this.Controls.Add(this.rptvEst);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_RelProdutos";
            this.Text = "Dorlanex - Relatório de Produtos - Frm_RelProdutos";
            this.Load += new System.EventHandler(this.Frm_RelProdutos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CL_EstBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource CL_EstBindingSource;
        private Microsoft.Reporting.WinForms.ReportViewer rptvEst;
    }
}
