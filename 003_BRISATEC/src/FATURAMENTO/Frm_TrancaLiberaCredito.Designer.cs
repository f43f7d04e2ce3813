namespace BRISATEC.FATURAMENTO
{
    partial class Frm_TrancaLiberaCredito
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
            this.txtLimite = new System.Windows.Forms.TextBox();
            this.txtAtraso = new System.Windows.Forms.TextBox();
            this.txtAberto = new System.Windows.Forms.TextBox();
            this.txtPedidos = new System.Windows.Forms.TextBox();
            this.txtRequisicoes = new System.Windows.Forms.TextBox();
            this.txtDisponivel = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.lbl_txtLimite = new System.Windows.Forms.Label();
            this.lbl_txtAtraso = new System.Windows.Forms.Label();
            this.lbl_txtAberto = new System.Windows.Forms.Label();
            this.lbl_txtPedidos = new System.Windows.Forms.Label();
            this.lbl_txtRequisicoes = new System.Windows.Forms.Label();
            this.lbl_txtDisponivel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // txtLimite
            this.txtLimite.Location = new System.Drawing.Point(118, 8);
            this.txtLimite.Name = "txtLimite";
            this.txtLimite.Size = new System.Drawing.Size(150, 20);
            this.txtLimite.TabIndex = 0;
            this.txtLimite.ReadOnly = true;
            // txtAtraso
            this.txtAtraso.Location = new System.Drawing.Point(390, 8);
            this.txtAtraso.Name = "txtAtraso";
            this.txtAtraso.Size = new System.Drawing.Size(150, 20);
            this.txtAtraso.TabIndex = 1;
            this.txtAtraso.ReadOnly = true;
            // txtAberto
            this.txtAberto.Location = new System.Drawing.Point(662, 8);
            this.txtAberto.Name = "txtAberto";
            this.txtAberto.Size = new System.Drawing.Size(150, 20);
            this.txtAberto.TabIndex = 2;
            this.txtAberto.ReadOnly = true;
            // txtPedidos
            this.txtPedidos.Location = new System.Drawing.Point(118, 36);
            this.txtPedidos.Name = "txtPedidos";
            this.txtPedidos.Size = new System.Drawing.Size(150, 20);
            this.txtPedidos.TabIndex = 3;
            this.txtPedidos.ReadOnly = true;
            // txtRequisicoes
            this.txtRequisicoes.Location = new System.Drawing.Point(390, 36);
            this.txtRequisicoes.Name = "txtRequisicoes";
            this.txtRequisicoes.Size = new System.Drawing.Size(150, 20);
            this.txtRequisicoes.TabIndex = 4;
            this.txtRequisicoes.ReadOnly = true;
            // txtDisponivel
            this.txtDisponivel.Location = new System.Drawing.Point(662, 36);
            this.txtDisponivel.Name = "txtDisponivel";
            this.txtDisponivel.Size = new System.Drawing.Size(150, 20);
            this.txtDisponivel.TabIndex = 5;
            this.txtDisponivel.ReadOnly = true;
            // btnOk
            this.btnOk.Location = new System.Drawing.Point(8, 68);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.lbl_txtLimite.AutoSize = true;
            this.lbl_txtLimite.Location = new System.Drawing.Point(8, 11);
            this.lbl_txtLimite.Name = "lbl_txtLimite";
            this.lbl_txtLimite.Text = "Limite de crédito";
            this.lbl_txtAtraso.AutoSize = true;
            this.lbl_txtAtraso.Location = new System.Drawing.Point(280, 11);
            this.lbl_txtAtraso.Name = "lbl_txtAtraso";
            this.lbl_txtAtraso.Text = "Em atraso";
            this.lbl_txtAberto.AutoSize = true;
            this.lbl_txtAberto.Location = new System.Drawing.Point(552, 11);
            this.lbl_txtAberto.Name = "lbl_txtAberto";
            this.lbl_txtAberto.Text = "Duplicatas em aberto";
            this.lbl_txtPedidos.AutoSize = true;
            this.lbl_txtPedidos.Location = new System.Drawing.Point(8, 39);
            this.lbl_txtPedidos.Name = "lbl_txtPedidos";
            this.lbl_txtPedidos.Text = "Pedidos";
            this.lbl_txtRequisicoes.AutoSize = true;
            this.lbl_txtRequisicoes.Location = new System.Drawing.Point(280, 39);
            this.lbl_txtRequisicoes.Name = "lbl_txtRequisicoes";
            this.lbl_txtRequisicoes.Text = "Requisições";
            this.lbl_txtDisponivel.AutoSize = true;
            this.lbl_txtDisponivel.Location = new System.Drawing.Point(552, 39);
            this.lbl_txtDisponivel.Name = "lbl_txtDisponivel";
            this.lbl_txtDisponivel.Text = "Disponível";
            this.Controls.Add(this.txtLimite);
            this.Controls.Add(this.lbl_txtLimite);
            this.Controls.Add(this.txtAtraso);
            this.Controls.Add(this.lbl_txtAtraso);
            this.Controls.Add(this.txtAberto);
            this.Controls.Add(this.lbl_txtAberto);
            this.Controls.Add(this.txtPedidos);
            this.Controls.Add(this.lbl_txtPedidos);
            this.Controls.Add(this.txtRequisicoes);
            this.Controls.Add(this.lbl_txtRequisicoes);
            this.Controls.Add(this.txtDisponivel);
            this.Controls.Add(this.lbl_txtDisponivel);
            this.Controls.Add(this.btnOk);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(820, 200);
            this.Name = "Frm_TrancaLiberaCredito";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Situação de Crédito do Cliente";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtLimite;
        private System.Windows.Forms.TextBox txtAtraso;
        private System.Windows.Forms.TextBox txtAberto;
        private System.Windows.Forms.TextBox txtPedidos;
        private System.Windows.Forms.TextBox txtRequisicoes;
        private System.Windows.Forms.TextBox txtDisponivel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lbl_txtLimite;
        private System.Windows.Forms.Label lbl_txtAtraso;
        private System.Windows.Forms.Label lbl_txtAberto;
        private System.Windows.Forms.Label lbl_txtPedidos;
        private System.Windows.Forms.Label lbl_txtRequisicoes;
        private System.Windows.Forms.Label lbl_txtDisponivel;
    }
}
