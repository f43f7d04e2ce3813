namespace BRISATEC.PESQUISAS
{
    partial class Frm_PesqNotasPorNumero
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
            this.col_gvNotas_nf_serie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvNotas_nf_moddoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvNotas_nf_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvNotas_nf_clnome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvNotas_nf_totnota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNota = new System.Windows.Forms.TextBox();
            this.gvNotas = new System.Windows.Forms.DataGridView();
            this.btnSair = new System.Windows.Forms.Button();
            this.lbl_txtNota = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // txtNota
            this.txtNota.Location = new System.Drawing.Point(118, 8);
            this.txtNota.Name = "txtNota";
            this.txtNota.Size = new System.Drawing.Size(150, 20);
            this.txtNota.TabIndex = 0;
            this.txtNota.ReadOnly = true;
            // gvNotas
            this.gvNotas.Location = new System.Drawing.Point(8, 36);
            this.gvNotas.Name = "gvNotas";
            this.gvNotas.Size = new System.Drawing.Size(984, 180);
            this.gvNotas.TabIndex = 1;
            this.gvNotas.AllowUserToAddRows = false;
            this.gvNotas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvNotas.ReadOnly = true;
            this.gvNotas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvNotas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_gvNotas_nf_nota, this.col_gvNotas_nf_serie, this.col_gvNotas_nf_moddoc, this.col_gvNotas_nf_data, this.col_gvNotas_nf_clnome, this.col_gvNotas_nf_totnota });
            this.col_gvNotas_nf_nota.DataPropertyName = "nf_nota";
            this.col_gvNotas_nf_nota.HeaderText = "Nota";
            this.col_gvNotas_nf_nota.Name = "col_gvNotas_nf_nota";
            this.col_gvNotas_nf_nota.Width = 80;
            this.col_gvNotas_nf_serie.DataPropertyName = "nf_serie";
            this.col_gvNotas_nf_serie.HeaderText = "Série";
            this.col_gvNotas_nf_serie.Name = "col_gvNotas_nf_serie";
            this.col_gvNotas_nf_serie.Width = 50;
            this.col_gvNotas_nf_moddoc.DataPropertyName = "nf_moddoc";
            this.col_gvNotas_nf_moddoc.HeaderText = "Modelo";
            this.col_gvNotas_nf_moddoc.Name = "col_gvNotas_nf_moddoc";
            this.col_gvNotas_nf_moddoc.Width = 50;
            this.col_gvNotas_nf_data.DataPropertyName = "nf_data";
            this.col_gvNotas_nf_data.HeaderText = "Data";
            this.col_gvNotas_nf_data.Name = "col_gvNotas_nf_data";
            this.col_gvNotas_nf_data.Width = 90;
            this.col_gvNotas_nf_clnome.DataPropertyName = "nf_clnome";
            this.col_gvNotas_nf_clnome.HeaderText = "Participante";
            this.col_gvNotas_nf_clnome.Name = "col_gvNotas_nf_clnome";
            this.col_gvNotas_nf_clnome.Width = 250;
            this.col_gvNotas_nf_totnota.DataPropertyName = "nf_totnota";
            this.col_gvNotas_nf_totnota.HeaderText = "Total";
            this.col_gvNotas_nf_totnota.Name = "col_gvNotas_nf_totnota";
            this.col_gvNotas_nf_totnota.Width = 90;
            this.gvNotas.CellDoubleClick += this.gvNotas_CellDoubleClick;
            // btnSair
            this.btnSair.Location = new System.Drawing.Point(8, 228);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(100, 28);
            this.btnSair.TabIndex = 2;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            this.lbl_txtNota.AutoSize = true;
            this.lbl_txtNota.Location = new System.Drawing.Point(8, 11);
            this.lbl_txtNota.Name = "lbl_txtNota";
            this.lbl_txtNota.Text = "Nota";
            this.Controls.Add(this.txtNota);
            this.Controls.Add(this.lbl_txtNota);
            this.Controls.Add(this.gvNotas);
            this.Controls.Add(this.btnSair);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 264);
            this.Name = "Frm_PesqNotasPorNumero";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Notas por Número";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtNota;
        private System.Windows.Forms.DataGridView gvNotas;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Label lbl_txtNota;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_nota;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_serie;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_moddoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_clnome;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_totnota;
    }
}
