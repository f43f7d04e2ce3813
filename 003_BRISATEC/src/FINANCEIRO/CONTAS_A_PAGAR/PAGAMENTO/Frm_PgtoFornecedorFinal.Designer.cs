namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.PAGAMENTO
{
    partial class Frm_PgtoFornecedorFinal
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
            this.gvTitulos = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbBanco = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPgto = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtJurDesc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHistorico = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTotTitulos = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.colTitulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFornecedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVcto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaldo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAPagar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvTitulos)).BeginInit();
            this.SuspendLayout();
            // 
            // gvTitulos
            // 
            this.gvTitulos.AllowUserToAddRows = false;
            this.gvTitulos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTitulo,
            this.colParc,
            this.colFornecedor,
            this.colVcto,
            this.colSaldo,
            this.colAPagar});
            this.gvTitulos.Location = new System.Drawing.Point(10, 10);
            this.gvTitulos.Name = "gvTitulos";
            this.gvTitulos.ReadOnly = true;
            this.gvTitulos.RowHeadersVisible = false;
            this.gvTitulos.Size = new System.Drawing.Size(620, 220);
            this.gvTitulos.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 243);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "Banco:";
            // 
            // cmbBanco
            // 
            this.cmbBanco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBanco.Location = new System.Drawing.Point(110, 240);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.Size = new System.Drawing.Size(300, 21);
            this.cmbBanco.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 273);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "Data Pgto:";
            // 
            // txtPgto
            // 
            this.txtPgto.Location = new System.Drawing.Point(110, 270);
            this.txtPgto.Mask = "00/00/0000";
            this.txtPgto.Name = "txtPgto";
            this.txtPgto.Size = new System.Drawing.Size(80, 20);
            this.txtPgto.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 303);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "Juros/Desc.(-):";
            // 
            // txtJurDesc
            // 
            this.txtJurDesc.Location = new System.Drawing.Point(110, 300);
            this.txtJurDesc.Name = "txtJurDesc";
            this.txtJurDesc.Size = new System.Drawing.Size(100, 20);
            this.txtJurDesc.TabIndex = 6;
            this.txtJurDesc.Text = "0";
            this.txtJurDesc.Leave += new System.EventHandler(this.txtJurDesc_Leave);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 333);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 23);
            this.label4.TabIndex = 7;
            this.label4.Text = "Histórico:";
            // 
            // txtHistorico
            // 
            this.txtHistorico.Location = new System.Drawing.Point(110, 330);
            this.txtHistorico.Name = "txtHistorico";
            this.txtHistorico.Size = new System.Drawing.Size(520, 20);
            this.txtHistorico.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(440, 243);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 23);
            this.label5.TabIndex = 9;
            this.label5.Text = "Títulos:";
            // 
            // txtTotTitulos
            // 
            this.txtTotTitulos.Location = new System.Drawing.Point(530, 240);
            this.txtTotTitulos.Name = "txtTotTitulos";
            this.txtTotTitulos.ReadOnly = true;
            this.txtTotTitulos.Size = new System.Drawing.Size(100, 20);
            this.txtTotTitulos.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(440, 273);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 23);
            this.label6.TabIndex = 11;
            this.label6.Text = "Total a Pagar:";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(530, 270);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(100, 20);
            this.txtTotal.TabIndex = 12;
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(450, 365);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(85, 23);
            this.btnConfirma.TabIndex = 13;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(545, 365);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(85, 23);
            this.btnSair.TabIndex = 14;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // colTitulo
            // 
            this.colTitulo.DataPropertyName = "dup_cod";
            this.colTitulo.HeaderText = "Título";
            this.colTitulo.Name = "colTitulo";
            this.colTitulo.ReadOnly = true;
            this.colTitulo.Width = 90;
            // 
            // colParc
            // 
            this.colParc.DataPropertyName = "dup_parc";
            this.colParc.HeaderText = "Parc.";
            this.colParc.Name = "colParc";
            this.colParc.ReadOnly = true;
            this.colParc.Width = 45;
            // 
            // colFornecedor
            // 
            this.colFornecedor.DataPropertyName = "dup_nome";
            this.colFornecedor.HeaderText = "Fornecedor";
            this.colFornecedor.Name = "colFornecedor";
            this.colFornecedor.ReadOnly = true;
            this.colFornecedor.Width = 230;
            // 
            // colVcto
            // 
            this.colVcto.DataPropertyName = "dup_vcto";
            this.colVcto.HeaderText = "Vencimento";
            this.colVcto.Name = "colVcto";
            this.colVcto.ReadOnly = true;
            this.colVcto.Width = 85;
            // 
            // colSaldo
            // 
            this.colSaldo.DataPropertyName = "dup_saldo";
            this.colSaldo.HeaderText = "Saldo";
            this.colSaldo.Name = "colSaldo";
            this.colSaldo.ReadOnly = true;
            this.colSaldo.Width = 75;
            // 
            // colAPagar
            // 
            this.colAPagar.DataPropertyName = "dup_vlpgto";
            this.colAPagar.HeaderText = "A Pagar";
            this.colAPagar.Name = "colAPagar";
            this.colAPagar.ReadOnly = true;
            this.colAPagar.Width = 75;
            // 
            // Frm_PgtoFornecedorFinal
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.gvTitulos);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbBanco);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPgto);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtJurDesc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtHistorico);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTotTitulos);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Frm_PgtoFornecedorFinal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pagamento de Fornecedores";
            ((System.ComponentModel.ISupportInitialize)(this.gvTitulos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView gvTitulos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbBanco;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtPgto;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtJurDesc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtHistorico;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTotTitulos;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitulo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFornecedor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVcto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaldo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAPagar;
    }
}
