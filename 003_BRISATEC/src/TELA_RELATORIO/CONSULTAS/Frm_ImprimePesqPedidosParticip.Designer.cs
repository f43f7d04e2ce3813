namespace BRISATEC.TELA_RELATORIO.CONSULTAS
{
    partial class Frm_ImprimePesqPedidosParticip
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ImprimePesqPedidosParticip));
            this.CL_PedidoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CL_PedidosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rptvPesqPedidos = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.CL_PedidoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CL_PedidosBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // CL_PedidoBindingSource
            // 
            this.CL_PedidoBindingSource.DataSource = typeof(CLASSE.CL_Pedido);
            // 
            // CL_PedidosBindingSource
            // 
            this.CL_PedidosBindingSource.DataSource = typeof(CLASSE.CL_Pedidos);
            // 
            // rptvPesqPedidos
            // 
            reportDataSource1.Name = "dsPedido";
            reportDataSource1.Value = this.CL_PedidoBindingSource;
            this.rptvPesqPedidos.LocalReport.DataSources.Add(reportDataSource1);
            this.rptvPesqPedidos.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPesqPedidosCliente.rdlc";
            this.rptvPesqPedidos.Location = new System.Drawing.Point(13, 13);
            this.rptvPesqPedidos.Name = "rptvPesqPedidos";
            this.rptvPesqPedidos.ServerReport.BearerToken = null;
            this.rptvPesqPedidos.Size = new System.Drawing.Size(939, 518);
            this.rptvPesqPedidos.TabIndex = 0;
            // 
            // Frm_ImprimePesqPedidosParticip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 543);
            this.Controls.Add(this.rptvPesqPedidos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_ImprimePesqPedidosParticip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Impressão da Pesquisa de Pedidos por Cliente - Frm_ImprimePesqPedidosParticip";
            this.Load += new System.EventHandler(this.Frm_ImprimePesqPedidosParticip_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CL_PedidoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CL_PedidosBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer rptvPesqPedidos;
        private System.Windows.Forms.BindingSource CL_PedidosBindingSource;
        private System.Windows.Forms.BindingSource CL_PedidoBindingSource;
    }
}
