namespace BRISATEC.FATURAMENTO
{
    partial class emite_Nfce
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
            this.gvItens = new System.Windows.Forms.DataGridView();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Produto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unitario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbTotal = new System.Windows.Forms.Label();
            this.lbCondic = new System.Windows.Forms.Label();
            this.txtCondic = new System.Windows.Forms.TextBox();
            this.btnNfce = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvItens)).BeginInit();
            this.SuspendLayout();
            // 
            // gvItens
            // 
            this.gvItens.AllowUserToAddRows = false;
            this.gvItens.AllowUserToDeleteRows = false;
            this.gvItens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvItens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvItens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.Produto,
            this.Quantidade,
            this.Unitario,
            this.Total});
            this.gvItens.Location = new System.Drawing.Point(10, 10);
            this.gvItens.Name = "gvItens";
            this.gvItens.ReadOnly = true;
            this.gvItens.Size = new System.Drawing.Size(620, 300);
            this.gvItens.TabIndex = 0;
            // 
            // Codigo
            // 
            this.Codigo.HeaderText = "Código";
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 80;
            // 
            // Produto
            // 
            this.Produto.HeaderText = "Produto";
            this.Produto.Name = "Produto";
            this.Produto.ReadOnly = true;
            this.Produto.Width = 220;
            // 
            // Quantidade
            // 
            this.Quantidade.HeaderText = "Quantidade";
            this.Quantidade.Name = "Quantidade";
            this.Quantidade.ReadOnly = true;
            // 
            // Unitario
            // 
            this.Unitario.HeaderText = "Unitário";
            this.Unitario.Name = "Unitario";
            this.Unitario.ReadOnly = true;
            this.Unitario.Width = 80;
            // 
            // Total
            // 
            this.Total.HeaderText = "Total";
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            this.Total.Width = 80;
            // 
            // lbTotal
            // 
            this.lbTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbTotal.Location = new System.Drawing.Point(10, 322);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new System.Drawing.Size(160, 20);
            this.lbTotal.TabIndex = 1;
            // 
            // lbCondic
            // 
            this.lbCondic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCondic.Location = new System.Drawing.Point(180, 322);
            this.lbCondic.Name = "lbCondic";
            this.lbCondic.Size = new System.Drawing.Size(60, 20);
            this.lbCondic.TabIndex = 2;
            this.lbCondic.Text = "Condição";
            // 
            // txtCondic
            // 
            this.txtCondic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCondic.Location = new System.Drawing.Point(245, 319);
            this.txtCondic.Name = "txtCondic";
            this.txtCondic.Size = new System.Drawing.Size(60, 20);
            this.txtCondic.TabIndex = 3;
            // 
            // btnNfce
            // 
            this.btnNfce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNfce.Location = new System.Drawing.Point(450, 318);
            this.btnNfce.Name = "btnNfce";
            this.btnNfce.Size = new System.Drawing.Size(85, 23);
            this.btnNfce.TabIndex = 4;
            this.btnNfce.Text = "NFC-e";
            this.btnNfce.UseVisualStyleBackColor = true;
            this.btnNfce.Click += new System.EventHandler(this.btnNfce_Click);
            // 
            // btnSair
            // 
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(545, 318);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(85, 23);
            this.btnSair.TabIndex = 5;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // emite_Nfce
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.gvItens);
            this.Controls.Add(this.lbTotal);
            this.Controls.Add(this.lbCondic);
            this.Controls.Add(this.txtCondic);
            this.Controls.Add(this.btnNfce);
            this.Controls.Add(this.btnSair);
            this.Name = "emite_Nfce";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Emite NFC-e";
            ((System.ComponentModel.ISupportInitialize)(this.gvItens)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView gvItens;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Produto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unitario;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.Label lbTotal;
        private System.Windows.Forms.Label lbCondic;
        private System.Windows.Forms.TextBox txtCondic;
        private System.Windows.Forms.Button btnNfce;
        private System.Windows.Forms.Button btnSair;
    }
}
