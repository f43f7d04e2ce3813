namespace BRISATEC.TELA_RELATORIO
{
    partial class Frm_PlanodeContas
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
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_PlanodeContas));
            this.CL_ConctbBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rptvPlanodeContas = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.CL_ConctbBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // CL_ConctbBindingSource
            // 
            this.CL_ConctbBindingSource.DataSource = typeof(CLASSE.CL_Conctb);
            // 
            // rptvPlanodeContas
            // 
            reportDataSource1.Name = "dsPlanodeContas";
            reportDataSource1.Value = this.CL_ConctbBindingSource;
            this.rptvPlanodeContas.LocalReport.DataSources.Add(reportDataSource1);
            this.rptvPlanodeContas.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPlanodeContas.rdlc";
            this.rptvPlanodeContas.Location = new System.Drawing.Point(12, 12);
            this.rptvPlanodeContas.Name = "rptvPlanodeContas";
            this.rptvPlanodeContas.ServerReport.BearerToken = null;
            this.rptvPlanodeContas.Size = new System.Drawing.Size(948, 467);
            this.rptvPlanodeContas.TabIndex = 0;
            this.rptvPlanodeContas.Visible = false;
            // 
            // Frm_PlanodeContas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 491);
            this.Controls.Add(this.rptvPlanodeContas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_PlanodeContas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Impressão do plano de contas  -  Frm_PlanodeContas";
            this.Load += new System.EventHandler(this.Frm_PlanodeContas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CL_ConctbBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer rptvPlanodeContas;
        private System.Windows.Forms.BindingSource CL_ConctbBindingSource;
    }
}
