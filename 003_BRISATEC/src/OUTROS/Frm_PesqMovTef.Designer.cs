namespace BRISATEC.PESQUISAS
{
    partial class Frm_PesqMovTef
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
            this.col_gvMovtef_t_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvMovtef_t_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvMovtef_t_hora = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvMovtef_t_doc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvMovtef_t_formanome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvMovtef_t_band = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvMovtef_t_nsu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvMovtef_t_vlrpago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.gvMovtef = new System.Windows.Forms.DataGridView();
            this.btnSelecionar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.lbl_txtDataI = new System.Windows.Forms.Label();
            this.lbl_txtDataF = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // txtDataI
            this.txtDataI.Location = new System.Drawing.Point(118, 8);
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(90, 20);
            this.txtDataI.TabIndex = 0;
            this.txtDataI.Mask = "00/00/0000";
            // txtDataF
            this.txtDataF.Location = new System.Drawing.Point(330, 8);
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(90, 20);
            this.txtDataF.TabIndex = 1;
            this.txtDataF.Mask = "00/00/0000";
            // btnPesquisar
            this.btnPesquisar.Location = new System.Drawing.Point(8, 228);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(100, 28);
            this.btnPesquisar.TabIndex = 2;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = true;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // gvMovtef
            this.gvMovtef.Location = new System.Drawing.Point(8, 36);
            this.gvMovtef.Name = "gvMovtef";
            this.gvMovtef.Size = new System.Drawing.Size(984, 180);
            this.gvMovtef.TabIndex = 3;
            this.gvMovtef.AllowUserToAddRows = false;
            this.gvMovtef.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvMovtef.ReadOnly = true;
            this.gvMovtef.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMovtef.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_gvMovtef_t_id, this.col_gvMovtef_t_data, this.col_gvMovtef_t_hora, this.col_gvMovtef_t_doc, this.col_gvMovtef_t_formanome, this.col_gvMovtef_t_band, this.col_gvMovtef_t_nsu, this.col_gvMovtef_t_vlrpago });
            this.col_gvMovtef_t_id.DataPropertyName = "t_id";
            this.col_gvMovtef_t_id.HeaderText = "Id";
            this.col_gvMovtef_t_id.Name = "col_gvMovtef_t_id";
            this.col_gvMovtef_t_id.Width = 60;
            this.col_gvMovtef_t_data.DataPropertyName = "t_data";
            this.col_gvMovtef_t_data.HeaderText = "Data";
            this.col_gvMovtef_t_data.Name = "col_gvMovtef_t_data";
            this.col_gvMovtef_t_data.Width = 80;
            this.col_gvMovtef_t_hora.DataPropertyName = "t_hora";
            this.col_gvMovtef_t_hora.HeaderText = "Hora";
            this.col_gvMovtef_t_hora.Name = "col_gvMovtef_t_hora";
            this.col_gvMovtef_t_hora.Width = 60;
            this.col_gvMovtef_t_doc.DataPropertyName = "t_doc";
            this.col_gvMovtef_t_doc.HeaderText = "Documento";
            this.col_gvMovtef_t_doc.Name = "col_gvMovtef_t_doc";
            this.col_gvMovtef_t_doc.Width = 80;
            this.col_gvMovtef_t_formanome.DataPropertyName = "t_formanome";
            this.col_gvMovtef_t_formanome.HeaderText = "Forma";
            this.col_gvMovtef_t_formanome.Name = "col_gvMovtef_t_formanome";
            this.col_gvMovtef_t_formanome.Width = 150;
            this.col_gvMovtef_t_band.DataPropertyName = "t_band";
            this.col_gvMovtef_t_band.HeaderText = "Bandeira";
            this.col_gvMovtef_t_band.Name = "col_gvMovtef_t_band";
            this.col_gvMovtef_t_band.Width = 100;
            this.col_gvMovtef_t_nsu.DataPropertyName = "t_nsu";
            this.col_gvMovtef_t_nsu.HeaderText = "NSU";
            this.col_gvMovtef_t_nsu.Name = "col_gvMovtef_t_nsu";
            this.col_gvMovtef_t_nsu.Width = 100;
            this.col_gvMovtef_t_vlrpago.DataPropertyName = "t_vlrpago";
            this.col_gvMovtef_t_vlrpago.HeaderText = "Valor";
            this.col_gvMovtef_t_vlrpago.Name = "col_gvMovtef_t_vlrpago";
            this.col_gvMovtef_t_vlrpago.Width = 90;
            this.gvMovtef.CellDoubleClick += this.gvMovtef_CellDoubleClick;
            // btnSelecionar
            this.btnSelecionar.Location = new System.Drawing.Point(120, 228);
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Size = new System.Drawing.Size(100, 28);
            this.btnSelecionar.TabIndex = 4;
            this.btnSelecionar.Text = "Selecionar";
            this.btnSelecionar.UseVisualStyleBackColor = true;
            this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
            // btnSair
            this.btnSair.Location = new System.Drawing.Point(232, 228);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(100, 28);
            this.btnSair.TabIndex = 5;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            this.lbl_txtDataI.AutoSize = true;
            this.lbl_txtDataI.Location = new System.Drawing.Point(8, 11);
            this.lbl_txtDataI.Name = "lbl_txtDataI";
            this.lbl_txtDataI.Text = "Data Inicial";
            this.lbl_txtDataF.AutoSize = true;
            this.lbl_txtDataF.Location = new System.Drawing.Point(220, 11);
            this.lbl_txtDataF.Name = "lbl_txtDataF";
            this.lbl_txtDataF.Text = "Data Final";
            this.Controls.Add(this.txtDataI);
            this.Controls.Add(this.lbl_txtDataI);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.lbl_txtDataF);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.gvMovtef);
            this.Controls.Add(this.btnSelecionar);
            this.Controls.Add(this.btnSair);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 264);
            this.Name = "Frm_PesqMovTef";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pesquisa Transações TEF";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridView gvMovtef;
        private System.Windows.Forms.Button btnSelecionar;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Label lbl_txtDataI;
        private System.Windows.Forms.Label lbl_txtDataF;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvMovtef_t_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvMovtef_t_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvMovtef_t_hora;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvMovtef_t_doc;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvMovtef_t_formanome;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvMovtef_t_band;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvMovtef_t_nsu;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvMovtef_t_vlrpago;
    }
}
