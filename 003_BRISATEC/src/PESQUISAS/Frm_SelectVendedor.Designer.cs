namespace BRISATEC.PESQUISAS
{
    partial class Frm_SelectVendedor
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
            this.gvVendedor = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvVendedor)).BeginInit();
            this.SuspendLayout();
            // 
            // gvVendedor
            // 
            this.gvVendedor.AllowUserToAddRows = false;
            this.gvVendedor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigo,
            this.colNome});
            this.gvVendedor.Location = new System.Drawing.Point(10, 10);
            this.gvVendedor.MultiSelect = false;
            this.gvVendedor.Name = "gvVendedor";
            this.gvVendedor.ReadOnly = true;
            this.gvVendedor.RowHeadersVisible = false;
            this.gvVendedor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvVendedor.Size = new System.Drawing.Size(400, 280);
            this.gvVendedor.TabIndex = 0;
            this.gvVendedor.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvVendedor_CellDoubleClick);
            this.gvVendedor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvVendedor_KeyDown);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(230, 300);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(325, 300);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(85, 23);
            this.btnSair.TabIndex = 2;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // colCodigo
            // 
            this.colCodigo.DataPropertyName = "con_cod";
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.Width = 70;
            // 
            // colNome
            // 
            this.colNome.DataPropertyName = "con_nome";
            this.colNome.HeaderText = "Nome";
            this.colNome.Name = "colNome";
            this.colNome.ReadOnly = true;
            this.colNome.Width = 300;
            // 
            // Frm_SelectVendedor
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(420, 335);
            this.Controls.Add(this.gvVendedor);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Frm_SelectVendedor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Selecione o Vendedor";
            ((System.ComponentModel.ISupportInitialize)(this.gvVendedor)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView gvVendedor;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNome;
    }
}
