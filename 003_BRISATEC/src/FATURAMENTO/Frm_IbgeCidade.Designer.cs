namespace BRISATEC.OUTROS
{
    partial class Frm_IbgeCidade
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
            this.col_gvCidades_munnome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvCidades_ufcod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvCidades_muncoddv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCidade = new System.Windows.Forms.TextBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.gvCidades = new System.Windows.Forms.DataGridView();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.lbl_txtCidade = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // txtCidade
            this.txtCidade.Location = new System.Drawing.Point(118, 8);
            this.txtCidade.Name = "txtCidade";
            this.txtCidade.Size = new System.Drawing.Size(150, 20);
            this.txtCidade.TabIndex = 0;
            // btnPesquisar
            this.btnPesquisar.Location = new System.Drawing.Point(8, 228);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(100, 28);
            this.btnPesquisar.TabIndex = 1;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = true;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // gvCidades
            this.gvCidades.Location = new System.Drawing.Point(8, 36);
            this.gvCidades.Name = "gvCidades";
            this.gvCidades.Size = new System.Drawing.Size(984, 180);
            this.gvCidades.TabIndex = 2;
            this.gvCidades.AllowUserToAddRows = false;
            this.gvCidades.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvCidades.ReadOnly = true;
            this.gvCidades.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvCidades.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_gvCidades_munnome, this.col_gvCidades_ufcod, this.col_gvCidades_muncoddv });
            this.col_gvCidades_munnome.DataPropertyName = "munnome";
            this.col_gvCidades_munnome.HeaderText = "Cidade";
            this.col_gvCidades_munnome.Name = "col_gvCidades_munnome";
            this.col_gvCidades_munnome.Width = 300;
            this.col_gvCidades_ufcod.DataPropertyName = "ufcod";
            this.col_gvCidades_ufcod.HeaderText = "UF";
            this.col_gvCidades_ufcod.Name = "col_gvCidades_ufcod";
            this.col_gvCidades_ufcod.Width = 60;
            this.col_gvCidades_muncoddv.DataPropertyName = "muncoddv";
            this.col_gvCidades_muncoddv.HeaderText = "IBGE";
            this.col_gvCidades_muncoddv.Name = "col_gvCidades_muncoddv";
            this.col_gvCidades_muncoddv.Width = 90;
            this.gvCidades.CellDoubleClick += this.gvCidades_CellDoubleClick;
            // btnAbandona
            this.btnAbandona.Location = new System.Drawing.Point(120, 228);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(100, 28);
            this.btnAbandona.TabIndex = 3;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            this.lbl_txtCidade.AutoSize = true;
            this.lbl_txtCidade.Location = new System.Drawing.Point(8, 11);
            this.lbl_txtCidade.Name = "lbl_txtCidade";
            this.lbl_txtCidade.Text = "Cidade";
            this.Controls.Add(this.txtCidade);
            this.Controls.Add(this.lbl_txtCidade);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.gvCidades);
            this.Controls.Add(this.btnAbandona);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 264);
            this.Name = "Frm_IbgeCidade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cidade (IBGE)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtCidade;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridView gvCidades;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Label lbl_txtCidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvCidades_munnome;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvCidades_ufcod;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvCidades_muncoddv;
    }
}
