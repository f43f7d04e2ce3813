namespace BRISATEC.PESQUISAS
{
    partial class Frm_PesqConctb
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtPesquisa = new System.Windows.Forms.TextBox();
            this.btnPesquisa = new System.Windows.Forms.Button();
            this.gvConctb = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancela = new System.Windows.Forms.Button();
            this.colConta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReduzida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvConctb)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPesquisa
            // 
            this.txtPesquisa.Location = new System.Drawing.Point(10, 12);
            this.txtPesquisa.Name = "txtPesquisa";
            this.txtPesquisa.Size = new System.Drawing.Size(560, 20);
            this.txtPesquisa.TabIndex = 0;
            this.txtPesquisa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPesquisa_KeyDown);
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Location = new System.Drawing.Point(580, 10);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new System.Drawing.Size(90, 23);
            this.btnPesquisa.TabIndex = 1;
            this.btnPesquisa.Text = "Pesquisar";
            this.btnPesquisa.UseVisualStyleBackColor = true;
            this.btnPesquisa.Click += new System.EventHandler(this.btnPesquisa_Click);
            // 
            // gvConctb
            // 
            this.gvConctb.AllowUserToAddRows = false;
            this.gvConctb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvConctb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colConta,
            this.colReduzida,
            this.colNome,
            this.colTipo});
            this.gvConctb.Location = new System.Drawing.Point(10, 42);
            this.gvConctb.MultiSelect = false;
            this.gvConctb.Name = "gvConctb";
            this.gvConctb.ReadOnly = true;
            this.gvConctb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConctb.Size = new System.Drawing.Size(660, 330);
            this.gvConctb.TabIndex = 2;
            this.gvConctb.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvConctb_CellDoubleClick);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(490, 382);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancela
            // 
            this.btnCancela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancela.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancela.Location = new System.Drawing.Point(585, 382);
            this.btnCancela.Name = "btnCancela";
            this.btnCancela.Size = new System.Drawing.Size(85, 23);
            this.btnCancela.TabIndex = 4;
            this.btnCancela.Text = "Cancelar";
            this.btnCancela.UseVisualStyleBackColor = true;
            // 
            // colConta
            // 
            this.colConta.DataPropertyName = "con_cod";
            this.colConta.HeaderText = "Conta";
            this.colConta.Name = "colConta";
            this.colConta.ReadOnly = true;
            this.colConta.Width = 130;
            // 
            // colReduzida
            // 
            this.colReduzida.DataPropertyName = "con_reduz";
            this.colReduzida.HeaderText = "Reduzida";
            this.colReduzida.Name = "colReduzida";
            this.colReduzida.ReadOnly = true;
            this.colReduzida.Width = 80;
            // 
            // colNome
            // 
            this.colNome.DataPropertyName = "con_nome";
            this.colNome.HeaderText = "Nome";
            this.colNome.Name = "colNome";
            this.colNome.ReadOnly = true;
            this.colNome.Width = 330;
            // 
            // colTipo
            // 
            this.colTipo.DataPropertyName = "con_tipo";
            this.colTipo.HeaderText = "Tipo";
            this.colTipo.Name = "colTipo";
            this.colTipo.ReadOnly = true;
            this.colTipo.Width = 50;
            // 
            // Frm_PesqConctb
            // 
            this.CancelButton = this.btnCancela;
            this.ClientSize = new System.Drawing.Size(680, 420);
            this.Controls.Add(this.txtPesquisa);
            this.Controls.Add(this.btnPesquisa);
            this.Controls.Add(this.gvConctb);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancela);
            this.Name = "Frm_PesqConctb";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pesquisa do Plano de Contas";
            this.Load += new System.EventHandler(this.Frm_PesqConctb_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvConctb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtPesquisa;
        private System.Windows.Forms.Button btnPesquisa;
        private System.Windows.Forms.DataGridView gvConctb;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancela;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConta;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReduzida;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipo;
    }
}
