namespace BRISATEC.CADASTROS
{
    partial class Dig_Frete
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
            this.txtTransp = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtConhecimento = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEmissao = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtVencimento = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtValor = new NumericBox.NumericBox();
            this.txtNomeTransp = new System.Windows.Forms.TextBox();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Transportadora:";
            // 
            // txtTransp
            // 
            this.txtTransp.Location = new System.Drawing.Point(125, 12);
            this.txtTransp.MaxLength = 10;
            this.txtTransp.Name = "txtTransp";
            this.txtTransp.Size = new System.Drawing.Size(110, 20);
            this.txtTransp.TabIndex = 1;
            this.txtTransp.Leave += new System.EventHandler(this.txtTransp_Leave);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Conhecimento:";
            // 
            // txtConhecimento
            // 
            this.txtConhecimento.Location = new System.Drawing.Point(125, 40);
            this.txtConhecimento.MaxLength = 15;
            this.txtConhecimento.Name = "txtConhecimento";
            this.txtConhecimento.Size = new System.Drawing.Size(110, 20);
            this.txtConhecimento.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Emissão:";
            // 
            // txtEmissao
            // 
            this.txtEmissao.Location = new System.Drawing.Point(125, 68);
            this.txtEmissao.Mask = "00/00/0000";
            this.txtEmissao.Name = "txtEmissao";
            this.txtEmissao.Size = new System.Drawing.Size(110, 20);
            this.txtEmissao.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Vencimento:";
            // 
            // txtVencimento
            // 
            this.txtVencimento.Location = new System.Drawing.Point(125, 96);
            this.txtVencimento.Mask = "00/00/0000";
            this.txtVencimento.Name = "txtVencimento";
            this.txtVencimento.Size = new System.Drawing.Size(110, 20);
            this.txtVencimento.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "Valor do frete:";
            // 
            // txtValor
            // 
            this.txtValor.Location = new System.Drawing.Point(125, 124);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(110, 20);
            this.txtValor.TabIndex = 9;
            // 
            // txtNomeTransp
            // 
            this.txtNomeTransp.Location = new System.Drawing.Point(240, 12);
            this.txtNomeTransp.Name = "txtNomeTransp";
            this.txtNomeTransp.ReadOnly = true;
            this.txtNomeTransp.Size = new System.Drawing.Size(270, 20);
            this.txtNomeTransp.TabIndex = 10;
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(320, 175);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(90, 23);
            this.btnConfirma.TabIndex = 11;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(415, 175);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(90, 23);
            this.btnSair.TabIndex = 12;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // Dig_Frete
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(520, 210);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTransp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtConhecimento);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtEmissao);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtVencimento);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.txtNomeTransp);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnSair);
            this.Name = "Dig_Frete";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Digitação do frete";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTransp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtConhecimento;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox txtEmissao;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox txtVencimento;
        private System.Windows.Forms.Label label5;
        private NumericBox.NumericBox txtValor;
        private System.Windows.Forms.TextBox txtNomeTransp;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnSair;
    }
}
