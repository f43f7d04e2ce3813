namespace BRISATEC.OUTROS
{
    partial class Frm_DadosEntrega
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
            this.txtNome = new System.Windows.Forms.TextBox();
            this.txtEndereco = new System.Windows.Forms.TextBox();
            this.txtBairro = new System.Windows.Forms.TextBox();
            this.txtCidade = new System.Windows.Forms.TextBox();
            this.txtFone = new System.Windows.Forms.TextBox();
            this.txtVolumes = new System.Windows.Forms.TextBox();
            this.txtObs = new System.Windows.Forms.TextBox();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.lbl_txtNome = new System.Windows.Forms.Label();
            this.lbl_txtEndereco = new System.Windows.Forms.Label();
            this.lbl_txtBairro = new System.Windows.Forms.Label();
            this.lbl_txtCidade = new System.Windows.Forms.Label();
            this.lbl_txtFone = new System.Windows.Forms.Label();
            this.lbl_txtVolumes = new System.Windows.Forms.Label();
            this.lbl_txtObs = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // txtNome
            this.txtNome.Location = new System.Drawing.Point(118, 8);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(300, 20);
            this.txtNome.TabIndex = 0;
            // txtEndereco
            this.txtEndereco.Location = new System.Drawing.Point(540, 8);
            this.txtEndereco.Name = "txtEndereco";
            this.txtEndereco.Size = new System.Drawing.Size(300, 20);
            this.txtEndereco.TabIndex = 1;
            // txtBairro
            this.txtBairro.Location = new System.Drawing.Point(118, 36);
            this.txtBairro.Name = "txtBairro";
            this.txtBairro.Size = new System.Drawing.Size(150, 20);
            this.txtBairro.TabIndex = 2;
            // txtCidade
            this.txtCidade.Location = new System.Drawing.Point(390, 36);
            this.txtCidade.Name = "txtCidade";
            this.txtCidade.Size = new System.Drawing.Size(150, 20);
            this.txtCidade.TabIndex = 3;
            // txtFone
            this.txtFone.Location = new System.Drawing.Point(662, 36);
            this.txtFone.Name = "txtFone";
            this.txtFone.Size = new System.Drawing.Size(150, 20);
            this.txtFone.TabIndex = 4;
            // txtVolumes
            this.txtVolumes.Location = new System.Drawing.Point(118, 64);
            this.txtVolumes.Name = "txtVolumes";
            this.txtVolumes.Size = new System.Drawing.Size(150, 20);
            this.txtVolumes.TabIndex = 5;
            // txtObs
            this.txtObs.Location = new System.Drawing.Point(390, 64);
            this.txtObs.Name = "txtObs";
            this.txtObs.Size = new System.Drawing.Size(300, 20);
            this.txtObs.TabIndex = 6;
            // btnImprimir
            this.btnImprimir.Location = new System.Drawing.Point(8, 96);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(100, 28);
            this.btnImprimir.TabIndex = 7;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // btnAbandona
            this.btnAbandona.Location = new System.Drawing.Point(120, 96);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(100, 28);
            this.btnAbandona.TabIndex = 8;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            this.lbl_txtNome.AutoSize = true;
            this.lbl_txtNome.Location = new System.Drawing.Point(8, 11);
            this.lbl_txtNome.Name = "lbl_txtNome";
            this.lbl_txtNome.Text = "Nome";
            this.lbl_txtEndereco.AutoSize = true;
            this.lbl_txtEndereco.Location = new System.Drawing.Point(430, 11);
            this.lbl_txtEndereco.Name = "lbl_txtEndereco";
            this.lbl_txtEndereco.Text = "Endereço";
            this.lbl_txtBairro.AutoSize = true;
            this.lbl_txtBairro.Location = new System.Drawing.Point(8, 39);
            this.lbl_txtBairro.Name = "lbl_txtBairro";
            this.lbl_txtBairro.Text = "Bairro";
            this.lbl_txtCidade.AutoSize = true;
            this.lbl_txtCidade.Location = new System.Drawing.Point(280, 39);
            this.lbl_txtCidade.Name = "lbl_txtCidade";
            this.lbl_txtCidade.Text = "Cidade";
            this.lbl_txtFone.AutoSize = true;
            this.lbl_txtFone.Location = new System.Drawing.Point(552, 39);
            this.lbl_txtFone.Name = "lbl_txtFone";
            this.lbl_txtFone.Text = "Fone";
            this.lbl_txtVolumes.AutoSize = true;
            this.lbl_txtVolumes.Location = new System.Drawing.Point(8, 67);
            this.lbl_txtVolumes.Name = "lbl_txtVolumes";
            this.lbl_txtVolumes.Text = "Volumes";
            this.lbl_txtObs.AutoSize = true;
            this.lbl_txtObs.Location = new System.Drawing.Point(280, 67);
            this.lbl_txtObs.Name = "lbl_txtObs";
            this.lbl_txtObs.Text = "Observação";
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.lbl_txtNome);
            this.Controls.Add(this.txtEndereco);
            this.Controls.Add(this.lbl_txtEndereco);
            this.Controls.Add(this.txtBairro);
            this.Controls.Add(this.lbl_txtBairro);
            this.Controls.Add(this.txtCidade);
            this.Controls.Add(this.lbl_txtCidade);
            this.Controls.Add(this.txtFone);
            this.Controls.Add(this.lbl_txtFone);
            this.Controls.Add(this.txtVolumes);
            this.Controls.Add(this.lbl_txtVolumes);
            this.Controls.Add(this.txtObs);
            this.Controls.Add(this.lbl_txtObs);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnAbandona);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(848, 200);
            this.Name = "Frm_DadosEntrega";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dados de Entrega";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.TextBox txtEndereco;
        private System.Windows.Forms.TextBox txtBairro;
        private System.Windows.Forms.TextBox txtCidade;
        private System.Windows.Forms.TextBox txtFone;
        private System.Windows.Forms.TextBox txtVolumes;
        private System.Windows.Forms.TextBox txtObs;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Label lbl_txtNome;
        private System.Windows.Forms.Label lbl_txtEndereco;
        private System.Windows.Forms.Label lbl_txtBairro;
        private System.Windows.Forms.Label lbl_txtCidade;
        private System.Windows.Forms.Label lbl_txtFone;
        private System.Windows.Forms.Label lbl_txtVolumes;
        private System.Windows.Forms.Label lbl_txtObs;
    }
}
