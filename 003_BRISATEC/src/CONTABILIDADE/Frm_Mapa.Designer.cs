namespace BRISATEC.CONTABILIDADE
{
    partial class Frm_Mapa
    {
        private System.ComponentModel.IContainer components = null;
        private Microsoft.Reporting.WinForms.ReportViewer rptvMapa;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Mapa));
            this.rptvMapa = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // rptvMapa
            // 
            this.rptvMapa.Location = new System.Drawing.Point(13, 13);
            this.rptvMapa.Name = "rptvMapa";
            this.rptvMapa.ServerReport.BearerToken = null;
            this.rptvMapa.Size = new System.Drawing.Size(743, 465);
            this.rptvMapa.TabIndex = 0;
            // 
            // Frm_Mapa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 490);
            this.Controls.Add(this.rptvMapa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_Mapa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Frm_Mapa";
            this.Load += new System.EventHandler(this.Frm_Mapa_Load);
            this.ResizeEnd += new System.EventHandler(this.Frm_Mapa_ResizeEnd);
            this.Resize += new System.EventHandler(this.Frm_Mapa_Resize);
            this.ResumeLayout(false);
        }
    }
}
