namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    partial class Frm_CadCheques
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
            this.txtCheque = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBanco = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAgencia = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtConta = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEmitente = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtEmissao = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtVcto = new System.Windows.Forms.MaskedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtValor = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtObs = new System.Windows.Forms.TextBox();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.gvCheques = new System.Windows.Forms.DataGridView();
            this.colCheque = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBanco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmitente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVcto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvCheques)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cheque:";
            // 
            // txtCheque
            // 
            this.txtCheque.Location = new System.Drawing.Point(88, 10);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.Size = new System.Drawing.Size(90, 20);
            this.txtCheque.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(200, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Banco:";
            // 
            // txtBanco
            // 
            this.txtBanco.Location = new System.Drawing.Point(278, 10);
            this.txtBanco.Name = "txtBanco";
            this.txtBanco.Size = new System.Drawing.Size(60, 20);
            this.txtBanco.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(360, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Agência:";
            // 
            // txtAgencia
            // 
            this.txtAgencia.Location = new System.Drawing.Point(438, 10);
            this.txtAgencia.Name = "txtAgencia";
            this.txtAgencia.Size = new System.Drawing.Size(70, 20);
            this.txtAgencia.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Conta:";
            // 
            // txtConta
            // 
            this.txtConta.Location = new System.Drawing.Point(88, 40);
            this.txtConta.Name = "txtConta";
            this.txtConta.Size = new System.Drawing.Size(120, 20);
            this.txtConta.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(200, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "Emitente:";
            // 
            // txtEmitente
            // 
            this.txtEmitente.Location = new System.Drawing.Point(278, 40);
            this.txtEmitente.Name = "txtEmitente";
            this.txtEmitente.Size = new System.Drawing.Size(270, 20);
            this.txtEmitente.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 23);
            this.label6.TabIndex = 10;
            this.label6.Text = "Emissão:";
            // 
            // txtEmissao
            // 
            this.txtEmissao.Location = new System.Drawing.Point(88, 70);
            this.txtEmissao.Mask = "00/00/0000";
            this.txtEmissao.Name = "txtEmissao";
            this.txtEmissao.Size = new System.Drawing.Size(80, 20);
            this.txtEmissao.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(200, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 23);
            this.label7.TabIndex = 12;
            this.label7.Text = "Vencimento:";
            // 
            // txtVcto
            // 
            this.txtVcto.Location = new System.Drawing.Point(278, 70);
            this.txtVcto.Mask = "00/00/0000";
            this.txtVcto.Name = "txtVcto";
            this.txtVcto.Size = new System.Drawing.Size(80, 20);
            this.txtVcto.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(360, 73);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 23);
            this.label8.TabIndex = 14;
            this.label8.Text = "Valor:";
            // 
            // txtValor
            // 
            this.txtValor.Location = new System.Drawing.Point(438, 70);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(90, 20);
            this.txtValor.TabIndex = 15;
            this.txtValor.Text = "0";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 23);
            this.label9.TabIndex = 16;
            this.label9.Text = "Obs.:";
            // 
            // txtObs
            // 
            this.txtObs.Location = new System.Drawing.Point(88, 100);
            this.txtObs.Name = "txtObs";
            this.txtObs.Size = new System.Drawing.Size(460, 20);
            this.txtObs.TabIndex = 17;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(390, 140);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(85, 23);
            this.btnGravar.TabIndex = 18;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(485, 140);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(85, 23);
            this.btnSair.TabIndex = 19;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // gvCheques
            // 
            this.gvCheques.AllowUserToAddRows = false;
            this.gvCheques.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheque,
            this.colBanco,
            this.colEmitente,
            this.colVcto,
            this.colValor});
            this.gvCheques.Location = new System.Drawing.Point(10, 200);
            this.gvCheques.Name = "gvCheques";
            this.gvCheques.ReadOnly = true;
            this.gvCheques.RowHeadersVisible = false;
            this.gvCheques.Size = new System.Drawing.Size(560, 150);
            this.gvCheques.TabIndex = 20;
            // 
            // colCheque
            // 
            this.colCheque.DataPropertyName = "ch_cheque";
            this.colCheque.HeaderText = "Cheque";
            this.colCheque.Name = "colCheque";
            this.colCheque.ReadOnly = true;
            this.colCheque.Width = 80;
            // 
            // colBanco
            // 
            this.colBanco.DataPropertyName = "ch_banco";
            this.colBanco.HeaderText = "Banco";
            this.colBanco.Name = "colBanco";
            this.colBanco.ReadOnly = true;
            this.colBanco.Width = 60;
            // 
            // colEmitente
            // 
            this.colEmitente.DataPropertyName = "ch_emit";
            this.colEmitente.HeaderText = "Emitente";
            this.colEmitente.Name = "colEmitente";
            this.colEmitente.ReadOnly = true;
            this.colEmitente.Width = 200;
            // 
            // colVcto
            // 
            this.colVcto.DataPropertyName = "ch_vcto";
            this.colVcto.HeaderText = "Vencimento";
            this.colVcto.Name = "colVcto";
            this.colVcto.ReadOnly = true;
            this.colVcto.Width = 100;
            // 
            // colValor
            // 
            this.colValor.DataPropertyName = "ch_valor";
            this.colValor.HeaderText = "Valor";
            this.colValor.Name = "colValor";
            this.colValor.ReadOnly = true;
            this.colValor.Width = 100;
            // 
            // Frm_CadCheques
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(580, 400);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCheque);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBanco);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAgencia);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtConta);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtEmitente);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtEmissao);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtVcto);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtObs);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.gvCheques);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "Frm_CadCheques";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cheques do Pedido";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_CadCheques_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvCheques)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCheque;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBanco;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAgencia;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtConta;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEmitente;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MaskedTextBox txtEmissao;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MaskedTextBox txtVcto;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtValor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtObs;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridView gvCheques;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheque;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBanco;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmitente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVcto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValor;
    }
}
