namespace BRISATEC.FATURAMENTO
{
    partial class Frm_PesqPreNota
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
            this.col_gvNotas_nf_nota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvNotas_nf_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvNotas_nf_clnome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvNotas_nf_totnota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvNotas = new System.Windows.Forms.DataGridView();
            this.btnSair = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // gvNotas
            this.gvNotas.Location = new System.Drawing.Point(8, 8);
            this.gvNotas.Name = "gvNotas";
            this.gvNotas.Size = new System.Drawing.Size(984, 180);
            this.gvNotas.TabIndex = 0;
            this.gvNotas.AllowUserToAddRows = false;
            this.gvNotas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvNotas.ReadOnly = true;
            this.gvNotas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvNotas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_gvNotas_nf_nota, this.col_gvNotas_nf_data, this.col_gvNotas_nf_clnome, this.col_gvNotas_nf_totnota });
            this.col_gvNotas_nf_nota.DataPropertyName = "nf_nota";
            this.col_gvNotas_nf_nota.HeaderText = "Nota";
            this.col_gvNotas_nf_nota.Name = "col_gvNotas_nf_nota";
            this.col_gvNotas_nf_nota.Width = 80;
            this.col_gvNotas_nf_data.DataPropertyName = "nf_data";
            this.col_gvNotas_nf_data.HeaderText = "Data";
            this.col_gvNotas_nf_data.Name = "col_gvNotas_nf_data";
            this.col_gvNotas_nf_data.Width = 90;
            this.col_gvNotas_nf_clnome.DataPropertyName = "nf_clnome";
            this.col_gvNotas_nf_clnome.HeaderText = "Cliente";
            this.col_gvNotas_nf_clnome.Name = "col_gvNotas_nf_clnome";
            this.col_gvNotas_nf_clnome.Width = 300;
            this.col_gvNotas_nf_totnota.DataPropertyName = "nf_totnota";
            this.col_gvNotas_nf_totnota.HeaderText = "Total";
            this.col_gvNotas_nf_totnota.Name = "col_gvNotas_nf_totnota";
            this.col_gvNotas_nf_totnota.Width = 90;
            this.gvNotas.CellDoubleClick += this.gvNotas_CellDoubleClick;
            // btnSair
            this.btnSair.Location = new System.Drawing.Point(8, 200);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(100, 28);
            this.btnSair.TabIndex = 1;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            this.Controls.Add(this.gvNotas);
            this.Controls.Add(this.btnSair);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 236);
            this.Name = "Frm_PesqPreNota";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pesquisa Pré-Nota";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView gvNotas;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_nota;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_clnome;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_totnota;
    }
}
