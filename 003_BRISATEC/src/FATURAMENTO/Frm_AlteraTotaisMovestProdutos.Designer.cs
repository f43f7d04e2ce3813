namespace BRISATEC.FATURAMENTO
{
    partial class Frm_AlteraTotaisMovestProdutos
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
            this.col_gvItens_est_cod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvItens_est_nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvItens_mov_valor1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvItens_mov_base = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvItens_mov_imp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvItens_mov_subtri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvItens_mov_icmsub = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvItens_mov_ipi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvItens_mov_vlpis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvItens_mov_vlcof = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvItens = new System.Windows.Forms.DataGridView();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // gvItens
            this.gvItens.Location = new System.Drawing.Point(8, 8);
            this.gvItens.Name = "gvItens";
            this.gvItens.Size = new System.Drawing.Size(984, 180);
            this.gvItens.TabIndex = 0;
            this.gvItens.AllowUserToAddRows = false;
            this.gvItens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvItens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvItens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_gvItens_est_cod, this.col_gvItens_est_nome, this.col_gvItens_mov_valor1, this.col_gvItens_mov_base, this.col_gvItens_mov_imp, this.col_gvItens_mov_subtri, this.col_gvItens_mov_icmsub, this.col_gvItens_mov_ipi, this.col_gvItens_mov_vlpis, this.col_gvItens_mov_vlcof });
            this.col_gvItens_est_cod.DataPropertyName = "est_cod";
            this.col_gvItens_est_cod.HeaderText = "Código";
            this.col_gvItens_est_cod.Name = "col_gvItens_est_cod";
            this.col_gvItens_est_cod.Width = 80;
            this.col_gvItens_est_nome.DataPropertyName = "est_nome";
            this.col_gvItens_est_nome.HeaderText = "Produto";
            this.col_gvItens_est_nome.Name = "col_gvItens_est_nome";
            this.col_gvItens_est_nome.Width = 200;
            this.col_gvItens_mov_valor1.DataPropertyName = "mov_valor1";
            this.col_gvItens_mov_valor1.HeaderText = "Total";
            this.col_gvItens_mov_valor1.Name = "col_gvItens_mov_valor1";
            this.col_gvItens_mov_valor1.Width = 80;
            this.col_gvItens_mov_base.DataPropertyName = "mov_base";
            this.col_gvItens_mov_base.HeaderText = "Base ICMS";
            this.col_gvItens_mov_base.Name = "col_gvItens_mov_base";
            this.col_gvItens_mov_base.Width = 80;
            this.col_gvItens_mov_imp.DataPropertyName = "mov_imp";
            this.col_gvItens_mov_imp.HeaderText = "ICMS";
            this.col_gvItens_mov_imp.Name = "col_gvItens_mov_imp";
            this.col_gvItens_mov_imp.Width = 70;
            this.col_gvItens_mov_subtri.DataPropertyName = "mov_subtri";
            this.col_gvItens_mov_subtri.HeaderText = "Base ST";
            this.col_gvItens_mov_subtri.Name = "col_gvItens_mov_subtri";
            this.col_gvItens_mov_subtri.Width = 80;
            this.col_gvItens_mov_icmsub.DataPropertyName = "mov_icmsub";
            this.col_gvItens_mov_icmsub.HeaderText = "ICMS ST";
            this.col_gvItens_mov_icmsub.Name = "col_gvItens_mov_icmsub";
            this.col_gvItens_mov_icmsub.Width = 70;
            this.col_gvItens_mov_ipi.DataPropertyName = "mov_ipi";
            this.col_gvItens_mov_ipi.HeaderText = "IPI";
            this.col_gvItens_mov_ipi.Name = "col_gvItens_mov_ipi";
            this.col_gvItens_mov_ipi.Width = 70;
            this.col_gvItens_mov_vlpis.DataPropertyName = "mov_vlpis";
            this.col_gvItens_mov_vlpis.HeaderText = "PIS";
            this.col_gvItens_mov_vlpis.Name = "col_gvItens_mov_vlpis";
            this.col_gvItens_mov_vlpis.Width = 70;
            this.col_gvItens_mov_vlcof.DataPropertyName = "mov_vlcof";
            this.col_gvItens_mov_vlcof.HeaderText = "COFINS";
            this.col_gvItens_mov_vlcof.Name = "col_gvItens_mov_vlcof";
            this.col_gvItens_mov_vlcof.Width = 70;
            // btnConfirma
            this.btnConfirma.Location = new System.Drawing.Point(8, 200);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(100, 28);
            this.btnConfirma.TabIndex = 1;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            this.Controls.Add(this.gvItens);
            this.Controls.Add(this.btnConfirma);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 236);
            this.Name = "Frm_AlteraTotaisMovestProdutos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Totais dos Produtos";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView gvItens;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvItens_est_cod;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvItens_est_nome;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvItens_mov_valor1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvItens_mov_base;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvItens_mov_imp;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvItens_mov_subtri;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvItens_mov_icmsub;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvItens_mov_ipi;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvItens_mov_vlpis;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvItens_mov_vlcof;
    }
}
