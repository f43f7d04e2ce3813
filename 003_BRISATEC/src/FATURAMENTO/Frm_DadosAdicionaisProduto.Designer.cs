namespace BRISATEC.OUTROS
{
    partial class Frm_DadosAdicionaisProduto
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtProduto = new System.Windows.Forms.TextBox();
            this.txtNome2 = new System.Windows.Forms.TextBox();
            this.txtNome3 = new System.Windows.Forms.TextBox();
            this.txtNome4 = new System.Windows.Forms.TextBox();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.lbl_txtProduto = new System.Windows.Forms.Label();
            this.lbl_txtNome2 = new System.Windows.Forms.Label();
            this.lbl_txtNome3 = new System.Windows.Forms.Label();
            this.lbl_txtNome4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // txtProduto
            this.txtProduto.Location = new System.Drawing.Point(118, 8);
            this.txtProduto.Name = "txtProduto";
            this.txtProduto.Size = new System.Drawing.Size(300, 20);
            this.txtProduto.TabIndex = 0;
            this.txtProduto.ReadOnly = true;
            // txtNome2
            this.txtNome2.Location = new System.Drawing.Point(540, 8);
            this.txtNome2.Name = "txtNome2";
            this.txtNome2.Size = new System.Drawing.Size(300, 20);
            this.txtNome2.TabIndex = 1;
            // txtNome3
            this.txtNome3.Location = new System.Drawing.Point(118, 36);
            this.txtNome3.Name = "txtNome3";
            this.txtNome3.Size = new System.Drawing.Size(300, 20);
            this.txtNome3.TabIndex = 2;
            // txtNome4
            this.txtNome4.Location = new System.Drawing.Point(540, 36);
            this.txtNome4.Name = "txtNome4";
            this.txtNome4.Size = new System.Drawing.Size(300, 20);
            this.txtNome4.TabIndex = 3;
            // btnConfirma
            this.btnConfirma.Location = new System.Drawing.Point(8, 68);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(100, 28);
            this.btnConfirma.TabIndex = 4;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // btnAbandona
            this.btnAbandona.Location = new System.Drawing.Point(120, 68);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(100, 28);
            this.btnAbandona.TabIndex = 5;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            this.lbl_txtProduto.AutoSize = true;
            this.lbl_txtProduto.Location = new System.Drawing.Point(8, 11);
            this.lbl_txtProduto.Name = "lbl_txtProduto";
            this.lbl_txtProduto.Text = "Produto";
            this.lbl_txtNome2.AutoSize = true;
            this.lbl_txtNome2.Location = new System.Drawing.Point(430, 11);
            this.lbl_txtNome2.Name = "lbl_txtNome2";
            this.lbl_txtNome2.Text = "Descrição 2";
            this.lbl_txtNome3.AutoSize = true;
            this.lbl_txtNome3.Location = new System.Drawing.Point(8, 39);
            this.lbl_txtNome3.Name = "lbl_txtNome3";
            this.lbl_txtNome3.Text = "Descrição 3";
            this.lbl_txtNome4.AutoSize = true;
            this.lbl_txtNome4.Location = new System.Drawing.Point(430, 39);
            this.lbl_txtNome4.Name = "lbl_txtNome4";
            this.lbl_txtNome4.Text = "Descrição 4";
            this.Controls.Add(this.txtProduto);
            this.Controls.Add(this.lbl_txtProduto);
            this.Controls.Add(this.txtNome2);
            this.Controls.Add(this.lbl_txtNome2);
            this.Controls.Add(this.txtNome3);
            this.Controls.Add(this.lbl_txtNome3);
            this.Controls.Add(this.txtNome4);
            this.Controls.Add(this.lbl_txtNome4);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnAbandona);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(848, 200);
            this.Name = "Frm_DadosAdicionaisProduto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dados Adicionais do Produto";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtProduto;
        private System.Windows.Forms.TextBox txtNome2;
        private System.Windows.Forms.TextBox txtNome3;
        private System.Windows.Forms.TextBox txtNome4;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Label lbl_txtProduto;
        private System.Windows.Forms.Label lbl_txtNome2;
        private System.Windows.Forms.Label lbl_txtNome3;
        private System.Windows.Forms.Label lbl_txtNome4;
    }
}
