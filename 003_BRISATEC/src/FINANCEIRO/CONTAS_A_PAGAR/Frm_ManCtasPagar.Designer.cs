namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR
{
    partial class Frm_ManCtasPagar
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
            this.txtFornec = new System.Windows.Forms.TextBox();
            this.btnPesqFornec = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTitulo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtParc = new System.Windows.Forms.TextBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEmissao = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtVcto = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPgto = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtValor = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtVlPgto = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbBanco = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbCentro = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtHist = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtObs = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtLinDig = new System.Windows.Forms.TextBox();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnExcluir = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Fornecedor:";
            // 
            // txtFornec
            // 
            this.txtFornec.Location = new System.Drawing.Point(100, 10);
            this.txtFornec.Name = "txtFornec";
            this.txtFornec.Size = new System.Drawing.Size(70, 20);
            this.txtFornec.TabIndex = 1;
            // 
            // btnPesqFornec
            // 
            this.btnPesqFornec.Location = new System.Drawing.Point(173, 9);
            this.btnPesqFornec.Name = "btnPesqFornec";
            this.btnPesqFornec.Size = new System.Drawing.Size(28, 23);
            this.btnPesqFornec.TabIndex = 2;
            this.btnPesqFornec.Text = "...";
            this.btnPesqFornec.UseVisualStyleBackColor = true;
            this.btnPesqFornec.Click += new System.EventHandler(this.btnPesqFornec_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(210, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "Título:";
            // 
            // txtTitulo
            // 
            this.txtTitulo.Location = new System.Drawing.Point(290, 10);
            this.txtTitulo.Name = "txtTitulo";
            this.txtTitulo.Size = new System.Drawing.Size(90, 20);
            this.txtTitulo.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(395, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "Parcela:";
            // 
            // txtParc
            // 
            this.txtParc.Location = new System.Drawing.Point(450, 10);
            this.txtParc.Name = "txtParc";
            this.txtParc.Size = new System.Drawing.Size(40, 20);
            this.txtParc.TabIndex = 6;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(500, 8);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(70, 23);
            this.btnBuscar.TabIndex = 7;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 23);
            this.label4.TabIndex = 8;
            this.label4.Text = "Nome:";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(100, 40);
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Size = new System.Drawing.Size(470, 20);
            this.txtNome.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 23);
            this.label5.TabIndex = 10;
            this.label5.Text = "Emissão:";
            // 
            // txtEmissao
            // 
            this.txtEmissao.Location = new System.Drawing.Point(100, 70);
            this.txtEmissao.Name = "txtEmissao";
            this.txtEmissao.ReadOnly = true;
            this.txtEmissao.Size = new System.Drawing.Size(80, 20);
            this.txtEmissao.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(210, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 23);
            this.label6.TabIndex = 12;
            this.label6.Text = "Vencimento:";
            // 
            // txtVcto
            // 
            this.txtVcto.Location = new System.Drawing.Point(290, 70);
            this.txtVcto.Mask = "00/00/0000";
            this.txtVcto.Name = "txtVcto";
            this.txtVcto.Size = new System.Drawing.Size(80, 20);
            this.txtVcto.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(380, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 23);
            this.label7.TabIndex = 14;
            this.label7.Text = "Pagamento:";
            // 
            // txtPgto
            // 
            this.txtPgto.Location = new System.Drawing.Point(450, 70);
            this.txtPgto.Name = "txtPgto";
            this.txtPgto.ReadOnly = true;
            this.txtPgto.Size = new System.Drawing.Size(80, 20);
            this.txtPgto.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 103);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 23);
            this.label8.TabIndex = 16;
            this.label8.Text = "Valor:";
            // 
            // txtValor
            // 
            this.txtValor.Location = new System.Drawing.Point(100, 100);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(100, 20);
            this.txtValor.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(210, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 23);
            this.label9.TabIndex = 18;
            this.label9.Text = "Valor Pago:";
            // 
            // txtVlPgto
            // 
            this.txtVlPgto.Location = new System.Drawing.Point(290, 100);
            this.txtVlPgto.Name = "txtVlPgto";
            this.txtVlPgto.ReadOnly = true;
            this.txtVlPgto.Size = new System.Drawing.Size(100, 20);
            this.txtVlPgto.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 133);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 23);
            this.label10.TabIndex = 20;
            this.label10.Text = "Banco:";
            // 
            // cmbBanco
            // 
            this.cmbBanco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBanco.Location = new System.Drawing.Point(100, 130);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.Size = new System.Drawing.Size(280, 21);
            this.cmbBanco.TabIndex = 21;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 163);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(88, 23);
            this.label11.TabIndex = 22;
            this.label11.Text = "Centro Custo:";
            // 
            // cmbCentro
            // 
            this.cmbCentro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCentro.Location = new System.Drawing.Point(100, 160);
            this.cmbCentro.Name = "cmbCentro";
            this.cmbCentro.Size = new System.Drawing.Size(280, 21);
            this.cmbCentro.TabIndex = 23;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 193);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 23);
            this.label12.TabIndex = 24;
            this.label12.Text = "Histórico:";
            // 
            // txtHist
            // 
            this.txtHist.Location = new System.Drawing.Point(100, 190);
            this.txtHist.Name = "txtHist";
            this.txtHist.Size = new System.Drawing.Size(470, 20);
            this.txtHist.TabIndex = 25;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 223);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(88, 23);
            this.label13.TabIndex = 26;
            this.label13.Text = "Obs.:";
            // 
            // txtObs
            // 
            this.txtObs.Location = new System.Drawing.Point(100, 220);
            this.txtObs.Name = "txtObs";
            this.txtObs.Size = new System.Drawing.Size(470, 20);
            this.txtObs.TabIndex = 27;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 253);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(88, 23);
            this.label14.TabIndex = 28;
            this.label14.Text = "Linha Digit.:";
            // 
            // txtLinDig
            // 
            this.txtLinDig.Location = new System.Drawing.Point(100, 250);
            this.txtLinDig.Name = "txtLinDig";
            this.txtLinDig.Size = new System.Drawing.Size(470, 20);
            this.txtLinDig.TabIndex = 29;
            // 
            // btnGravar
            // 
            this.btnGravar.Enabled = false;
            this.btnGravar.Location = new System.Drawing.Point(300, 290);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(85, 23);
            this.btnGravar.TabIndex = 30;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Enabled = false;
            this.btnExcluir.Location = new System.Drawing.Point(390, 290);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(85, 23);
            this.btnExcluir.TabIndex = 31;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(485, 290);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(85, 23);
            this.btnSair.TabIndex = 32;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // Frm_ManCtasPagar
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(585, 325);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFornec);
            this.Controls.Add(this.btnPesqFornec);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTitulo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtParc);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtEmissao);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtVcto);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPgto);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtVlPgto);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cmbBanco);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbCentro);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtHist);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtObs);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtLinDig);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "Frm_ManCtasPagar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manutenção de Contas a Pagar";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_ManCtasPagar_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFornec;
        private System.Windows.Forms.Button btnPesqFornec;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTitulo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtParc;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEmissao;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MaskedTextBox txtVcto;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPgto;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtValor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtVlPgto;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbBanco;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbCentro;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtHist;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtObs;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtLinDig;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnExcluir;
        private System.Windows.Forms.Button btnSair;
    }
}
