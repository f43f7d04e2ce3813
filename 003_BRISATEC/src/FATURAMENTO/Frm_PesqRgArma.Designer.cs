namespace BRISATEC.FATURAMENTO
{
    partial class Frm_PesqRgArma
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
            this.col_gvArmas_a_registro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvArmas_a_especie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvArmas_a_marca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvArmas_a_modelo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvArmas_a_nrarma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvArmas_a_validade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvArmas = new System.Windows.Forms.DataGridView();
            this.btnSair = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // gvArmas
            this.gvArmas.Location = new System.Drawing.Point(8, 8);
            this.gvArmas.Name = "gvArmas";
            this.gvArmas.Size = new System.Drawing.Size(984, 180);
            this.gvArmas.TabIndex = 0;
            this.gvArmas.AllowUserToAddRows = false;
            this.gvArmas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvArmas.ReadOnly = true;
            this.gvArmas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvArmas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_gvArmas_a_registro, this.col_gvArmas_a_especie, this.col_gvArmas_a_marca, this.col_gvArmas_a_modelo, this.col_gvArmas_a_nrarma, this.col_gvArmas_a_validade });
            this.col_gvArmas_a_registro.DataPropertyName = "a_registro";
            this.col_gvArmas_a_registro.HeaderText = "Registro";
            this.col_gvArmas_a_registro.Name = "col_gvArmas_a_registro";
            this.col_gvArmas_a_registro.Width = 120;
            this.col_gvArmas_a_especie.DataPropertyName = "a_especie";
            this.col_gvArmas_a_especie.HeaderText = "Espécie";
            this.col_gvArmas_a_especie.Name = "col_gvArmas_a_especie";
            this.col_gvArmas_a_especie.Width = 100;
            this.col_gvArmas_a_marca.DataPropertyName = "a_marca";
            this.col_gvArmas_a_marca.HeaderText = "Marca";
            this.col_gvArmas_a_marca.Name = "col_gvArmas_a_marca";
            this.col_gvArmas_a_marca.Width = 100;
            this.col_gvArmas_a_modelo.DataPropertyName = "a_modelo";
            this.col_gvArmas_a_modelo.HeaderText = "Modelo";
            this.col_gvArmas_a_modelo.Name = "col_gvArmas_a_modelo";
            this.col_gvArmas_a_modelo.Width = 100;
            this.col_gvArmas_a_nrarma.DataPropertyName = "a_nrarma";
            this.col_gvArmas_a_nrarma.HeaderText = "Nº Arma";
            this.col_gvArmas_a_nrarma.Name = "col_gvArmas_a_nrarma";
            this.col_gvArmas_a_nrarma.Width = 100;
            this.col_gvArmas_a_validade.DataPropertyName = "a_validade";
            this.col_gvArmas_a_validade.HeaderText = "Validade";
            this.col_gvArmas_a_validade.Name = "col_gvArmas_a_validade";
            this.col_gvArmas_a_validade.Width = 90;
            this.gvArmas.CellDoubleClick += this.gvArmas_CellDoubleClick;
            // btnSair
            this.btnSair.Location = new System.Drawing.Point(8, 200);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(100, 28);
            this.btnSair.TabIndex = 1;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            this.Controls.Add(this.gvArmas);
            this.Controls.Add(this.btnSair);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 236);
            this.Name = "Frm_PesqRgArma";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registros de Arma do Cliente";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView gvArmas;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvArmas_a_registro;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvArmas_a_especie;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvArmas_a_marca;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvArmas_a_modelo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvArmas_a_nrarma;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvArmas_a_validade;
    }
}
