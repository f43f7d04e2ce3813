namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    partial class Frm_CadCartao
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
            this.txtOperadora = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBandeira = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTransacao = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNsu = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAutoriza = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtParcelas = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtValor = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtVcto = new System.Windows.Forms.MaskedTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtObs = new System.Windows.Forms.TextBox();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Operadora:";
            // 
            // txtOperadora
            // 
            this.txtOperadora.Location = new System.Drawing.Point(105, 10);
            this.txtOperadora.Name = "txtOperadora";
            this.txtOperadora.Size = new System.Drawing.Size(200, 20);
            this.txtOperadora.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Bandeira:";
            // 
            // txtBandeira
            // 
            this.txtBandeira.Location = new System.Drawing.Point(105, 37);
            this.txtBandeira.Name = "txtBandeira";
            this.txtBandeira.Size = new System.Drawing.Size(200, 20);
            this.txtBandeira.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Transação:";
            // 
            // cmbTransacao
            // 
            this.cmbTransacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransacao.Items.AddRange(new object[] {
            "CREDITO",
            "DEBITO"});
            this.cmbTransacao.Location = new System.Drawing.Point(105, 64);
            this.cmbTransacao.Name = "cmbTransacao";
            this.cmbTransacao.Size = new System.Drawing.Size(200, 21);
            this.cmbTransacao.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "NSU:";
            // 
            // txtNsu
            // 
            this.txtNsu.Location = new System.Drawing.Point(105, 91);
            this.txtNsu.Name = "txtNsu";
            this.txtNsu.Size = new System.Drawing.Size(200, 20);
            this.txtNsu.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "Autorização:";
            // 
            // txtAutoriza
            // 
            this.txtAutoriza.Location = new System.Drawing.Point(105, 118);
            this.txtAutoriza.Name = "txtAutoriza";
            this.txtAutoriza.Size = new System.Drawing.Size(200, 20);
            this.txtAutoriza.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 23);
            this.label6.TabIndex = 10;
            this.label6.Text = "Parcelas:";
            // 
            // txtParcelas
            // 
            this.txtParcelas.Location = new System.Drawing.Point(105, 145);
            this.txtParcelas.Name = "txtParcelas";
            this.txtParcelas.Size = new System.Drawing.Size(200, 20);
            this.txtParcelas.TabIndex = 11;
            this.txtParcelas.Text = "1";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 175);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 23);
            this.label7.TabIndex = 12;
            this.label7.Text = "Valor Total:";
            // 
            // txtValor
            // 
            this.txtValor.Location = new System.Drawing.Point(105, 172);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(200, 20);
            this.txtValor.TabIndex = 13;
            this.txtValor.Text = "0";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 202);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 23);
            this.label8.TabIndex = 14;
            this.label8.Text = "1º Vencimento:";
            // 
            // txtVcto
            // 
            this.txtVcto.Location = new System.Drawing.Point(105, 199);
            this.txtVcto.Mask = "00/00/0000";
            this.txtVcto.Name = "txtVcto";
            this.txtVcto.Size = new System.Drawing.Size(200, 20);
            this.txtVcto.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 229);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 23);
            this.label9.TabIndex = 16;
            this.label9.Text = "Obs.:";
            // 
            // txtObs
            // 
            this.txtObs.Location = new System.Drawing.Point(105, 226);
            this.txtObs.Name = "txtObs";
            this.txtObs.Size = new System.Drawing.Size(200, 20);
            this.txtObs.TabIndex = 17;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(210, 265);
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
            this.btnSair.Location = new System.Drawing.Point(305, 265);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(85, 23);
            this.btnSair.TabIndex = 19;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // Frm_CadCartao
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOperadora);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBandeira);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbTransacao);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNsu);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtAutoriza);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtParcelas);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtVcto);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtObs);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "Frm_CadCartao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cartão do Pedido";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_CadCartao_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOperadora;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBandeira;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTransacao;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNsu;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAutoriza;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtParcelas;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtValor;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.MaskedTextBox txtVcto;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtObs;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnSair;
    }
}
