namespace BRISATEC.FATURAMENTO
{
    partial class Dig_BicoFaturamento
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
            this.col_gvBicos_b_cod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvBicos_b_bomba = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvBicos_b_tanque = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvBicos_b_estnome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtProduto = new System.Windows.Forms.TextBox();
            this.gvBicos = new System.Windows.Forms.DataGridView();
            this.txtValor = new NumericBox.NumericBox();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.lbl_txtProduto = new System.Windows.Forms.Label();
            this.lbl_txtValor = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // txtProduto
            this.txtProduto.Location = new System.Drawing.Point(118, 8);
            this.txtProduto.Name = "txtProduto";
            this.txtProduto.Size = new System.Drawing.Size(300, 20);
            this.txtProduto.TabIndex = 0;
            this.txtProduto.ReadOnly = true;
            // gvBicos
            this.gvBicos.Location = new System.Drawing.Point(8, 36);
            this.gvBicos.Name = "gvBicos";
            this.gvBicos.Size = new System.Drawing.Size(984, 180);
            this.gvBicos.TabIndex = 1;
            this.gvBicos.AllowUserToAddRows = false;
            this.gvBicos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvBicos.ReadOnly = true;
            this.gvBicos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvBicos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_gvBicos_b_cod, this.col_gvBicos_b_bomba, this.col_gvBicos_b_tanque, this.col_gvBicos_b_estnome });
            this.col_gvBicos_b_cod.DataPropertyName = "b_cod";
            this.col_gvBicos_b_cod.HeaderText = "Bico";
            this.col_gvBicos_b_cod.Name = "col_gvBicos_b_cod";
            this.col_gvBicos_b_cod.Width = 60;
            this.col_gvBicos_b_bomba.DataPropertyName = "b_bomba";
            this.col_gvBicos_b_bomba.HeaderText = "Bomba";
            this.col_gvBicos_b_bomba.Name = "col_gvBicos_b_bomba";
            this.col_gvBicos_b_bomba.Width = 60;
            this.col_gvBicos_b_tanque.DataPropertyName = "b_tanque";
            this.col_gvBicos_b_tanque.HeaderText = "Tanque";
            this.col_gvBicos_b_tanque.Name = "col_gvBicos_b_tanque";
            this.col_gvBicos_b_tanque.Width = 60;
            this.col_gvBicos_b_estnome.DataPropertyName = "b_estnome";
            this.col_gvBicos_b_estnome.HeaderText = "Produto";
            this.col_gvBicos_b_estnome.Name = "col_gvBicos_b_estnome";
            this.col_gvBicos_b_estnome.Width = 250;
            // txtValor
            this.txtValor.Location = new System.Drawing.Point(540, 8);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(100, 20);
            this.txtValor.TabIndex = 2;
            this.txtValor.Text = "0";
            // btnConfirma
            this.btnConfirma.Location = new System.Drawing.Point(8, 228);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(100, 28);
            this.btnConfirma.TabIndex = 3;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // btnAbandona
            this.btnAbandona.Location = new System.Drawing.Point(120, 228);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(100, 28);
            this.btnAbandona.TabIndex = 4;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            this.lbl_txtProduto.AutoSize = true;
            this.lbl_txtProduto.Location = new System.Drawing.Point(8, 11);
            this.lbl_txtProduto.Name = "lbl_txtProduto";
            this.lbl_txtProduto.Text = "Produto";
            this.lbl_txtValor.AutoSize = true;
            this.lbl_txtValor.Location = new System.Drawing.Point(430, 11);
            this.lbl_txtValor.Name = "lbl_txtValor";
            this.lbl_txtValor.Text = "Valor abastecido";
            this.Controls.Add(this.txtProduto);
            this.Controls.Add(this.lbl_txtProduto);
            this.Controls.Add(this.gvBicos);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.lbl_txtValor);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnAbandona);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 264);
            this.Name = "Dig_BicoFaturamento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bico do Abastecimento";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtProduto;
        private System.Windows.Forms.DataGridView gvBicos;
        private NumericBox.NumericBox txtValor;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Label lbl_txtProduto;
        private System.Windows.Forms.Label lbl_txtValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvBicos_b_cod;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvBicos_b_bomba;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvBicos_b_tanque;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvBicos_b_estnome;
    }
}
