namespace BRISATEC.SERVICOS
{
    partial class Frm_AtualizaVersao
    {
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
            this.label2 = new System.Windows.Forms.Label();
            this.txtTabela = new System.Windows.Forms.TextBox();
            this.txtCampo = new System.Windows.Forms.TextBox();
            this.btnAtualizar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Tabela:";
            // 
            // txtTabela
            // 
            this.txtTabela.Location = new System.Drawing.Point(80, 12);
            this.txtTabela.Name = "txtTabela";
            this.txtTabela.ReadOnly = true;
            this.txtTabela.Size = new System.Drawing.Size(250, 20);
            this.txtTabela.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "Campo:";
            // 
            // txtCampo
            // 
            this.txtCampo.Location = new System.Drawing.Point(80, 42);
            this.txtCampo.Name = "txtCampo";
            this.txtCampo.ReadOnly = true;
            this.txtCampo.Size = new System.Drawing.Size(250, 20);
            this.txtCampo.TabIndex = 2;
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.Location = new System.Drawing.Point(230, 75);
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new System.Drawing.Size(100, 28);
            this.btnAtualizar.TabIndex = 0;
            this.btnAtualizar.Text = "Atualizar";
            this.btnAtualizar.UseVisualStyleBackColor = true;
            this.btnAtualizar.Click += new System.EventHandler(this.btnAtualizar_Click);
            // 
            // Frm_AtualizaVersao
            // 
            this.ClientSize = new System.Drawing.Size(344, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTabela);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCampo);
            this.Controls.Add(this.btnAtualizar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_AtualizaVersao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Atualização de Versão";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
