namespace BRISATEC.OUTROS
{
    partial class Frm_CadastraItensImportacao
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
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNome2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtQtde = new NumericBox.NumericBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtVenda = new NumericBox.NumericBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTanque = new NumericBox.NumericBox();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Código do produto:";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(135, 12);
            this.txtCodigo.MaxLength = 20;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(120, 20);
            this.txtCodigo.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Nome:";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(135, 40);
            this.txtNome.MaxLength = 120;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(370, 20);
            this.txtNome.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Complemento:";
            // 
            // txtNome2
            // 
            this.txtNome2.Location = new System.Drawing.Point(135, 68);
            this.txtNome2.MaxLength = 120;
            this.txtNome2.Name = "txtNome2";
            this.txtNome2.Size = new System.Drawing.Size(370, 20);
            this.txtNome2.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Quantidade:";
            // 
            // txtQtde
            // 
            this.txtQtde.Location = new System.Drawing.Point(135, 96);
            this.txtQtde.Name = "txtQtde";
            this.txtQtde.NoDigitsAfterDecimalSymbol = 4;
            this.txtQtde.Size = new System.Drawing.Size(120, 20);
            this.txtQtde.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "Preço de venda:";
            // 
            // txtVenda
            // 
            this.txtVenda.Location = new System.Drawing.Point(135, 124);
            this.txtVenda.Name = "txtVenda";
            this.txtVenda.NoDigitsAfterDecimalSymbol = 4;
            this.txtVenda.Size = new System.Drawing.Size(120, 20);
            this.txtVenda.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 155);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 23);
            this.label6.TabIndex = 10;
            this.label6.Text = "Tanque:";
            // 
            // txtTanque
            // 
            this.txtTanque.Location = new System.Drawing.Point(135, 152);
            this.txtTanque.Name = "txtTanque";
            this.txtTanque.NoDigitsAfterDecimalSymbol = 0;
            this.txtTanque.Size = new System.Drawing.Size(120, 20);
            this.txtTanque.TabIndex = 11;
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(320, 195);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(90, 23);
            this.btnConfirma.TabIndex = 12;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(415, 195);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(90, 23);
            this.btnSair.TabIndex = 13;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // Frm_CadastraItensImportacao
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(520, 230);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNome2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtQtde);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtVenda);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTanque);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnSair);
            this.Name = "Frm_CadastraItensImportacao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastrar item da importação";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNome2;
        private System.Windows.Forms.Label label4;
        private NumericBox.NumericBox txtQtde;
        private System.Windows.Forms.Label label5;
        private NumericBox.NumericBox txtVenda;
        private System.Windows.Forms.Label label6;
        private NumericBox.NumericBox txtTanque;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnSair;
    }
}
