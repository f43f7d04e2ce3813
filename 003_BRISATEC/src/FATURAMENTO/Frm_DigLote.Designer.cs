namespace BRISATEC.OUTROS
{
    partial class Frm_DigLote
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
            this.col_gvLotes_l_nrlote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvLotes_l_fabric = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvLotes_l_validade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvLotes_l_saldo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtProduto = new System.Windows.Forms.TextBox();
            this.txtNrLote = new System.Windows.Forms.TextBox();
            this.txtFabricacao = new System.Windows.Forms.MaskedTextBox();
            this.txtValidade = new System.Windows.Forms.MaskedTextBox();
            this.gvLotes = new System.Windows.Forms.DataGridView();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.lbl_txtProduto = new System.Windows.Forms.Label();
            this.lbl_txtNrLote = new System.Windows.Forms.Label();
            this.lbl_txtFabricacao = new System.Windows.Forms.Label();
            this.lbl_txtValidade = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // txtProduto
            this.txtProduto.Location = new System.Drawing.Point(118, 8);
            this.txtProduto.Name = "txtProduto";
            this.txtProduto.Size = new System.Drawing.Size(150, 20);
            this.txtProduto.TabIndex = 0;
            this.txtProduto.ReadOnly = true;
            // txtNrLote
            this.txtNrLote.Location = new System.Drawing.Point(390, 8);
            this.txtNrLote.Name = "txtNrLote";
            this.txtNrLote.Size = new System.Drawing.Size(150, 20);
            this.txtNrLote.TabIndex = 1;
            // txtFabricacao
            this.txtFabricacao.Location = new System.Drawing.Point(662, 8);
            this.txtFabricacao.Name = "txtFabricacao";
            this.txtFabricacao.Size = new System.Drawing.Size(90, 20);
            this.txtFabricacao.TabIndex = 2;
            this.txtFabricacao.Mask = "00/00/0000";
            // txtValidade
            this.txtValidade.Location = new System.Drawing.Point(874, 8);
            this.txtValidade.Name = "txtValidade";
            this.txtValidade.Size = new System.Drawing.Size(90, 20);
            this.txtValidade.TabIndex = 3;
            this.txtValidade.Mask = "00/00/0000";
            // gvLotes
            this.gvLotes.Location = new System.Drawing.Point(8, 36);
            this.gvLotes.Name = "gvLotes";
            this.gvLotes.Size = new System.Drawing.Size(984, 180);
            this.gvLotes.TabIndex = 4;
            this.gvLotes.AllowUserToAddRows = false;
            this.gvLotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvLotes.ReadOnly = true;
            this.gvLotes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvLotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_gvLotes_l_nrlote, this.col_gvLotes_l_fabric, this.col_gvLotes_l_validade, this.col_gvLotes_l_saldo });
            this.col_gvLotes_l_nrlote.DataPropertyName = "l_nrlote";
            this.col_gvLotes_l_nrlote.HeaderText = "Lote";
            this.col_gvLotes_l_nrlote.Name = "col_gvLotes_l_nrlote";
            this.col_gvLotes_l_nrlote.Width = 120;
            this.col_gvLotes_l_fabric.DataPropertyName = "l_fabric";
            this.col_gvLotes_l_fabric.HeaderText = "Fabricação";
            this.col_gvLotes_l_fabric.Name = "col_gvLotes_l_fabric";
            this.col_gvLotes_l_fabric.Width = 90;
            this.col_gvLotes_l_validade.DataPropertyName = "l_validade";
            this.col_gvLotes_l_validade.HeaderText = "Validade";
            this.col_gvLotes_l_validade.Name = "col_gvLotes_l_validade";
            this.col_gvLotes_l_validade.Width = 90;
            this.col_gvLotes_l_saldo.DataPropertyName = "l_saldo";
            this.col_gvLotes_l_saldo.HeaderText = "Saldo";
            this.col_gvLotes_l_saldo.Name = "col_gvLotes_l_saldo";
            this.col_gvLotes_l_saldo.Width = 90;
            this.gvLotes.CellDoubleClick += this.gvLotes_CellDoubleClick;
            // btnConfirma
            this.btnConfirma.Location = new System.Drawing.Point(8, 228);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(100, 28);
            this.btnConfirma.TabIndex = 5;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // btnAbandona
            this.btnAbandona.Location = new System.Drawing.Point(120, 228);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(100, 28);
            this.btnAbandona.TabIndex = 6;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            this.lbl_txtProduto.AutoSize = true;
            this.lbl_txtProduto.Location = new System.Drawing.Point(8, 11);
            this.lbl_txtProduto.Name = "lbl_txtProduto";
            this.lbl_txtProduto.Text = "Produto";
            this.lbl_txtNrLote.AutoSize = true;
            this.lbl_txtNrLote.Location = new System.Drawing.Point(280, 11);
            this.lbl_txtNrLote.Name = "lbl_txtNrLote";
            this.lbl_txtNrLote.Text = "Lote";
            this.lbl_txtFabricacao.AutoSize = true;
            this.lbl_txtFabricacao.Location = new System.Drawing.Point(552, 11);
            this.lbl_txtFabricacao.Name = "lbl_txtFabricacao";
            this.lbl_txtFabricacao.Text = "Fabricação";
            this.lbl_txtValidade.AutoSize = true;
            this.lbl_txtValidade.Location = new System.Drawing.Point(764, 11);
            this.lbl_txtValidade.Name = "lbl_txtValidade";
            this.lbl_txtValidade.Text = "Validade";
            this.Controls.Add(this.txtProduto);
            this.Controls.Add(this.lbl_txtProduto);
            this.Controls.Add(this.txtNrLote);
            this.Controls.Add(this.lbl_txtNrLote);
            this.Controls.Add(this.txtFabricacao);
            this.Controls.Add(this.lbl_txtFabricacao);
            this.Controls.Add(this.txtValidade);
            this.Controls.Add(this.lbl_txtValidade);
            this.Controls.Add(this.gvLotes);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnAbandona);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 264);
            this.Name = "Frm_DigLote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lote do Produto";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtProduto;
        private System.Windows.Forms.TextBox txtNrLote;
        private System.Windows.Forms.MaskedTextBox txtFabricacao;
        private System.Windows.Forms.MaskedTextBox txtValidade;
        private System.Windows.Forms.DataGridView gvLotes;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Label lbl_txtProduto;
        private System.Windows.Forms.Label lbl_txtNrLote;
        private System.Windows.Forms.Label lbl_txtFabricacao;
        private System.Windows.Forms.Label lbl_txtValidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvLotes_l_nrlote;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvLotes_l_fabric;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvLotes_l_validade;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvLotes_l_saldo;
    }
}
