namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR
{
    partial class Pesq_FichaCredorCliente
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.btnPesqCli = new System.Windows.Forms.Button();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.btnConsulta = new System.Windows.Forms.Button();
            this.gvCreditos = new System.Windows.Forms.DataGridView();
            this.btnSair = new System.Windows.Forms.Button();
            this.lbSaldo = new System.Windows.Forms.Label();
            this.txtSaldo = new System.Windows.Forms.TextBox();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHistorico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPedido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCredito = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDebito = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaldo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvCreditos)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cliente:";
            // 
            // txtCliente
            // 
            this.txtCliente.Location = new System.Drawing.Point(70, 10);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Size = new System.Drawing.Size(70, 20);
            this.txtCliente.TabIndex = 1;
            this.txtCliente.Leave += new System.EventHandler(this.txtCliente_Leave);
            // 
            // btnPesqCli
            // 
            this.btnPesqCli.Location = new System.Drawing.Point(143, 9);
            this.btnPesqCli.Name = "btnPesqCli";
            this.btnPesqCli.Size = new System.Drawing.Size(28, 23);
            this.btnPesqCli.TabIndex = 2;
            this.btnPesqCli.Text = "...";
            this.btnPesqCli.UseVisualStyleBackColor = true;
            this.btnPesqCli.Click += new System.EventHandler(this.btnPesqCli_Click);
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(175, 10);
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Size = new System.Drawing.Size(330, 20);
            this.txtNome.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 23);
            this.label2.TabIndex = 4;
            this.label2.Text = "Período:";
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(70, 40);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(80, 20);
            this.txtDataI.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(160, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "até";
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(200, 40);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(80, 20);
            this.txtDataF.TabIndex = 7;
            // 
            // btnConsulta
            // 
            this.btnConsulta.Location = new System.Drawing.Point(300, 38);
            this.btnConsulta.Name = "btnConsulta";
            this.btnConsulta.Size = new System.Drawing.Size(90, 23);
            this.btnConsulta.TabIndex = 8;
            this.btnConsulta.Text = "Consultar";
            this.btnConsulta.UseVisualStyleBackColor = true;
            this.btnConsulta.Click += new System.EventHandler(this.btnConsulta_Click);
            // 
            // gvCreditos
            // 
            this.gvCreditos.AllowUserToAddRows = false;
            this.gvCreditos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvCreditos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colData,
            this.colTipo,
            this.colHistorico,
            this.colPedido,
            this.colCredito,
            this.colDebito,
            this.colSaldo});
            this.gvCreditos.Location = new System.Drawing.Point(10, 70);
            this.gvCreditos.Name = "gvCreditos";
            this.gvCreditos.ReadOnly = true;
            this.gvCreditos.RowHeadersVisible = false;
            this.gvCreditos.Size = new System.Drawing.Size(710, 320);
            this.gvCreditos.TabIndex = 9;
            // 
            // btnSair
            // 
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(10, 400);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(85, 23);
            this.btnSair.TabIndex = 10;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // lbSaldo
            // 
            this.lbSaldo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSaldo.Location = new System.Drawing.Point(560, 403);
            this.lbSaldo.Name = "lbSaldo";
            this.lbSaldo.Size = new System.Drawing.Size(55, 23);
            this.lbSaldo.TabIndex = 11;
            this.lbSaldo.Text = "Saldo:";
            // 
            // txtSaldo
            // 
            this.txtSaldo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSaldo.Location = new System.Drawing.Point(620, 400);
            this.txtSaldo.Name = "txtSaldo";
            this.txtSaldo.ReadOnly = true;
            this.txtSaldo.Size = new System.Drawing.Size(100, 20);
            this.txtSaldo.TabIndex = 12;
            this.txtSaldo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "cr_data";
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 80;
            // 
            // colTipo
            // 
            this.colTipo.DataPropertyName = "cr_tipo";
            this.colTipo.HeaderText = "Tipo";
            this.colTipo.Name = "colTipo";
            this.colTipo.ReadOnly = true;
            this.colTipo.Width = 40;
            // 
            // colHistorico
            // 
            this.colHistorico.DataPropertyName = "cr_histori";
            this.colHistorico.HeaderText = "Histórico";
            this.colHistorico.Name = "colHistorico";
            this.colHistorico.ReadOnly = true;
            this.colHistorico.Width = 280;
            // 
            // colPedido
            // 
            this.colPedido.DataPropertyName = "cr_pedido";
            this.colPedido.HeaderText = "Pedido";
            this.colPedido.Name = "colPedido";
            this.colPedido.ReadOnly = true;
            this.colPedido.Width = 60;
            // 
            // colCredito
            // 
            this.colCredito.DataPropertyName = "cr_credito";
            this.colCredito.HeaderText = "Crédito";
            this.colCredito.Name = "colCredito";
            this.colCredito.ReadOnly = true;
            this.colCredito.Width = 80;
            // 
            // colDebito
            // 
            this.colDebito.DataPropertyName = "cr_debito";
            this.colDebito.HeaderText = "Débito";
            this.colDebito.Name = "colDebito";
            this.colDebito.ReadOnly = true;
            this.colDebito.Width = 80;
            // 
            // colSaldo
            // 
            this.colSaldo.DataPropertyName = "cr_saldo";
            this.colSaldo.HeaderText = "Saldo";
            this.colSaldo.Name = "colSaldo";
            this.colSaldo.ReadOnly = true;
            this.colSaldo.Width = 80;
            // 
            // Pesq_FichaCredorCliente
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(730, 435);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCliente);
            this.Controls.Add(this.btnPesqCli);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDataI);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.btnConsulta);
            this.Controls.Add(this.gvCreditos);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.lbSaldo);
            this.Controls.Add(this.txtSaldo);
            this.Name = "Pesq_FichaCredorCliente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ficha do Saldo Credor do Cliente";
            ((System.ComponentModel.ISupportInitialize)(this.gvCreditos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.Button btnPesqCli;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.Button btnConsulta;
        private System.Windows.Forms.DataGridView gvCreditos;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Label lbSaldo;
        private System.Windows.Forms.TextBox txtSaldo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHistorico;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPedido;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCredito;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDebito;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaldo;
    }
}
