namespace BRISATEC.TELA_RELATORIO
{
    partial class Frm_ExibeRelatorio
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.rptvRelatorio = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // rptvRelatorio
            // 
            this.rptvRelatorio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptvRelatorio.Location = new System.Drawing.Point(0, 0);
            this.rptvRelatorio.Name = "rptvRelatorio";
            this.rptvRelatorio.ServerReport.BearerToken = null;
            this.rptvRelatorio.Size = new System.Drawing.Size(1127, 788);
            this.rptvRelatorio.TabIndex = 0;
            // 
            // Frm_ExibeRelatorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1127, 788);
            this.Controls.Add(this.rptvRelatorio);
            this.Name = "Frm_ExibeRelatorio";
            this.Text = "Relatório";
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer rptvRelatorio;
    }
}
