namespace BRISATEC.LOGISTICA
{
    partial class Frm_PrevisaoGanho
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_PrevisaoGanho));
            this.CL_EntregaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cmbTipo = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbData = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbEntregadores = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbModelo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnPesquisa = new System.Windows.Forms.Button();
            this.rptvPrev = new Microsoft.Reporting.WinForms.ReportViewer();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbOrdem = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.CL_EntregaBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // CL_EntregaBindingSource
            // 
            this.CL_EntregaBindingSource.DataSource = typeof(CLASSE.CL_Entrega);
            // 
            // cmbTipo
            // 
            this.cmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.Items.AddRange(new object[] {
            "COMPLETO",
            "ENTREGADOR",
            "RESUMO COMPLETO",
            "RESUMO ENTREGADOR"});
            this.cmbTipo.Location = new System.Drawing.Point(588, 26);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(142, 21);
            this.cmbTipo.TabIndex = 26;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(554, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "Tipo:";
            // 
            // cmbData
            // 
            this.cmbData.DisplayMember = "descricao";
            this.cmbData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbData.FormattingEnabled = true;
            this.cmbData.Items.AddRange(new object[] {
            "DATA ENCOMENDA",
            "DATA RECEBIMENTO",
            "DATA ENTREGA"});
            this.cmbData.Location = new System.Drawing.Point(78, 26);
            this.cmbData.Name = "cmbData";
            this.cmbData.Size = new System.Drawing.Size(130, 21);
            this.cmbData.TabIndex = 24;
            this.cmbData.ValueMember = "codigo";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Data:";
            // 
            // cmbEntregadores
            // 
            this.cmbEntregadores.DisplayMember = "mec_codNome";
            this.cmbEntregadores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEntregadores.FormattingEnabled = true;
            this.cmbEntregadores.Location = new System.Drawing.Point(405, 5);
            this.cmbEntregadores.Name = "cmbEntregadores";
            this.cmbEntregadores.Size = new System.Drawing.Size(325, 21);
            this.cmbEntregadores.TabIndex = 22;
            this.cmbEntregadores.ValueMember = "mec_cod";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(329, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Entregadores:";
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(254, 7);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(73, 20);
            this.txtDataF.TabIndex = 20;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Data Final:";
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(78, 6);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(73, 20);
            this.txtDataI.TabIndex = 18;
            this.txtDataI.ValidatingType = typeof(System.DateTime);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Data Inicial:";
            // 
            // cmbModelo
            // 
            this.cmbModelo.DisplayMember = "descricao";
            this.cmbModelo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModelo.FormattingEnabled = true;
            this.cmbModelo.Items.AddRange(new object[] {
            "TODOS",
            "ASSINATURA",
            "BANCA",
            "ECOMMERCE",
            "VAREJO"});
            this.cmbModelo.Location = new System.Drawing.Point(405, 26);
            this.cmbModelo.Name = "cmbModelo";
            this.cmbModelo.Size = new System.Drawing.Size(142, 21);
            this.cmbModelo.TabIndex = 28;
            this.cmbModelo.ValueMember = "codigo";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(357, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Modelo:";
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Location = new System.Drawing.Point(747, 10);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new System.Drawing.Size(94, 33);
            this.btnPesquisa.TabIndex = 29;
            this.btnPesquisa.Text = "Pesquisar";
            this.btnPesquisa.UseVisualStyleBackColor = true;
            this.btnPesquisa.Click += new System.EventHandler(this.btnPesquisa_Click);
            // 
            // rptvPrev
            // 
            reportDataSource1.Name = "dsPgto";
            reportDataSource1.Value = this.CL_EntregaBindingSource;
            this.rptvPrev.LocalReport.DataSources.Add(reportDataSource1);
            this.rptvPrev.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvConsPgtoAwb.rdlc";
            this.rptvPrev.Location = new System.Drawing.Point(13, 60);
            this.rptvPrev.Name = "rptvPrev";
            this.rptvPrev.ServerReport.BearerToken = null;
            this.rptvPrev.Size = new System.Drawing.Size(828, 475);
            this.rptvPrev.TabIndex = 30;
            this.rptvPrev.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(210, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 31;
            this.label7.Text = "Ordem:";
            // 
            // cmbOrdem
            // 
            this.cmbOrdem.DisplayMember = "descricao";
            this.cmbOrdem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrdem.FormattingEnabled = true;
            this.cmbOrdem.Location = new System.Drawing.Point(254, 27);
            this.cmbOrdem.Name = "cmbOrdem";
            this.cmbOrdem.Size = new System.Drawing.Size(101, 21);
            this.cmbOrdem.TabIndex = 32;
            this.cmbOrdem.ValueMember = "codigo";
            // 
            // Frm_PrevisaoGanho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 547);
            this.Controls.Add(this.cmbOrdem);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.rptvPrev);
            this.Controls.Add(this.btnPesquisa);
            this.Controls.Add(this.cmbModelo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbTipo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbData);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbEntregadores);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDataI);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_PrevisaoGanho";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Consulta Previsão de Ganho - Frm_PrevisaoGanho";
            this.Load += new System.EventHandler(this.Frm_PrevisaoGanho_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_PrevisaoGanho_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.CL_EntregaBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbTipo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbData;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbEntregadores;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbModelo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnPesquisa;
        private Microsoft.Reporting.WinForms.ReportViewer rptvPrev;
        private System.Windows.Forms.BindingSource CL_EntregaBindingSource;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbOrdem;
    }
}
