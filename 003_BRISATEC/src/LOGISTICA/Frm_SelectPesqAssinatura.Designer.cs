namespace BRISATEC.LOGISTICA
{
    partial class Frm_SelectPesqAssinatura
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
            this.label1 = new System.Windows.Forms.Label();
            this.dtDataI = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtDataF = new System.Windows.Forms.DateTimePicker();
            this.btnPesquisa = new System.Windows.Forms.Button();
            this.gvAssinaturas = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancela = new System.Windows.Forms.Button();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRevista = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEntregador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvAssinaturas)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "De:";
            // 
            // dtDataI
            // 
            this.dtDataI.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataI.Location = new System.Drawing.Point(60, 10);
            this.dtDataI.Name = "dtDataI";
            this.dtDataI.Size = new System.Drawing.Size(110, 20);
            this.dtDataI.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(180, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Até:";
            // 
            // dtDataF
            // 
            this.dtDataF.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataF.Location = new System.Drawing.Point(225, 10);
            this.dtDataF.Name = "dtDataF";
            this.dtDataF.Size = new System.Drawing.Size(110, 20);
            this.dtDataF.TabIndex = 3;
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Location = new System.Drawing.Point(350, 9);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new System.Drawing.Size(90, 23);
            this.btnPesquisa.TabIndex = 4;
            this.btnPesquisa.Text = "Pesquisar";
            this.btnPesquisa.UseVisualStyleBackColor = true;
            this.btnPesquisa.Click += new System.EventHandler(this.btnPesquisa_Click);
            // 
            // gvAssinaturas
            // 
            this.gvAssinaturas.AllowUserToAddRows = false;
            this.gvAssinaturas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvAssinaturas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigo,
            this.colData,
            this.colRevista,
            this.colEntregador,
            this.colCidade});
            this.gvAssinaturas.Location = new System.Drawing.Point(10, 45);
            this.gvAssinaturas.MultiSelect = false;
            this.gvAssinaturas.Name = "gvAssinaturas";
            this.gvAssinaturas.ReadOnly = true;
            this.gvAssinaturas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvAssinaturas.Size = new System.Drawing.Size(700, 320);
            this.gvAssinaturas.TabIndex = 5;
            this.gvAssinaturas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvAssinaturas_CellDoubleClick);
            this.gvAssinaturas.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvAssinaturas_CellFormatting);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(530, 375);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancela
            // 
            this.btnCancela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancela.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancela.Location = new System.Drawing.Point(625, 375);
            this.btnCancela.Name = "btnCancela";
            this.btnCancela.Size = new System.Drawing.Size(85, 23);
            this.btnCancela.TabIndex = 7;
            this.btnCancela.Text = "Cancelar";
            this.btnCancela.UseVisualStyleBackColor = true;
            // 
            // colCodigo
            // 
            this.colCodigo.DataPropertyName = "e_id";
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.Width = 70;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "e_dataenco";
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 85;
            // 
            // colRevista
            // 
            this.colRevista.DataPropertyName = "e_awb";
            this.colRevista.HeaderText = "Revista";
            this.colRevista.Name = "colRevista";
            this.colRevista.ReadOnly = true;
            this.colRevista.Width = 170;
            // 
            // colEntregador
            // 
            this.colEntregador.DataPropertyName = "entregador";
            this.colEntregador.HeaderText = "Entregador";
            this.colEntregador.Name = "colEntregador";
            this.colEntregador.ReadOnly = true;
            this.colEntregador.Width = 200;
            // 
            // colCidade
            // 
            this.colCidade.DataPropertyName = "e_cidade";
            this.colCidade.HeaderText = "Cidade";
            this.colCidade.Name = "colCidade";
            this.colCidade.ReadOnly = true;
            this.colCidade.Width = 150;
            // 
            // Frm_SelectPesqAssinatura
            // 
            this.CancelButton = this.btnCancela;
            this.ClientSize = new System.Drawing.Size(720, 410);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDataI);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtDataF);
            this.Controls.Add(this.btnPesquisa);
            this.Controls.Add(this.gvAssinaturas);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancela);
            this.Name = "Frm_SelectPesqAssinatura";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pesquisa de Assinaturas";
            this.Load += new System.EventHandler(this.Frm_SelectPesqAssinatura_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvAssinaturas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtDataI;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtDataF;
        private System.Windows.Forms.Button btnPesquisa;
        private System.Windows.Forms.DataGridView gvAssinaturas;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancela;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRevista;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEntregador;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCidade;
    }
}
