namespace BRISATEC.KART
{
    partial class Frm_PesqBateria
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
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.btnPesquisa = new System.Windows.Forms.Button();
            this.gvBaterias = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancela = new System.Windows.Forms.Button();
            this.colCorrida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBateria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPiloto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvBaterias)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Data:";
            // 
            // dtData
            // 
            this.dtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtData.Location = new System.Drawing.Point(60, 10);
            this.dtData.Name = "dtData";
            this.dtData.Size = new System.Drawing.Size(110, 20);
            this.dtData.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(180, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Piloto:";
            // 
            // txtNome
            // 
            this.txtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNome.Location = new System.Drawing.Point(235, 10);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(220, 20);
            this.txtNome.TabIndex = 3;
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Location = new System.Drawing.Point(465, 9);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new System.Drawing.Size(90, 23);
            this.btnPesquisa.TabIndex = 4;
            this.btnPesquisa.Text = "Pesquisar";
            this.btnPesquisa.UseVisualStyleBackColor = true;
            this.btnPesquisa.Click += new System.EventHandler(this.btnPesquisa_Click);
            // 
            // gvBaterias
            // 
            this.gvBaterias.AllowUserToAddRows = false;
            this.gvBaterias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvBaterias.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCorrida,
            this.colBateria,
            this.colData,
            this.colInicio,
            this.colKart,
            this.colPiloto});
            this.gvBaterias.Location = new System.Drawing.Point(10, 45);
            this.gvBaterias.MultiSelect = false;
            this.gvBaterias.Name = "gvBaterias";
            this.gvBaterias.ReadOnly = true;
            this.gvBaterias.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvBaterias.Size = new System.Drawing.Size(660, 300);
            this.gvBaterias.TabIndex = 5;
            this.gvBaterias.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvBaterias_CellDoubleClick);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(490, 355);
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
            this.btnCancela.Location = new System.Drawing.Point(585, 355);
            this.btnCancela.Name = "btnCancela";
            this.btnCancela.Size = new System.Drawing.Size(85, 23);
            this.btnCancela.TabIndex = 7;
            this.btnCancela.Text = "Cancelar";
            this.btnCancela.UseVisualStyleBackColor = true;
            // 
            // colCorrida
            // 
            this.colCorrida.DataPropertyName = "b_corrida";
            this.colCorrida.HeaderText = "Corrida";
            this.colCorrida.Name = "colCorrida";
            this.colCorrida.ReadOnly = true;
            this.colCorrida.Width = 65;
            // 
            // colBateria
            // 
            this.colBateria.DataPropertyName = "b_bateria";
            this.colBateria.HeaderText = "Bateria";
            this.colBateria.Name = "colBateria";
            this.colBateria.ReadOnly = true;
            this.colBateria.Width = 65;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "b_data";
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 85;
            // 
            // colInicio
            // 
            this.colInicio.DataPropertyName = "b_horai";
            this.colInicio.HeaderText = "Início";
            this.colInicio.Name = "colInicio";
            this.colInicio.ReadOnly = true;
            this.colInicio.Width = 60;
            // 
            // colKart
            // 
            this.colKart.DataPropertyName = "b_kart";
            this.colKart.HeaderText = "Kart";
            this.colKart.Name = "colKart";
            this.colKart.ReadOnly = true;
            this.colKart.Width = 50;
            // 
            // colPiloto
            // 
            this.colPiloto.DataPropertyName = "b_nomepart";
            this.colPiloto.HeaderText = "Piloto";
            this.colPiloto.Name = "colPiloto";
            this.colPiloto.ReadOnly = true;
            this.colPiloto.Width = 200;
            // 
            // Frm_PesqBateria
            // 
            this.AcceptButton = this.btnPesquisa;
            this.CancelButton = this.btnCancela;
            this.ClientSize = new System.Drawing.Size(680, 390);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtData);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.btnPesquisa);
            this.Controls.Add(this.gvBaterias);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancela);
            this.Name = "Frm_PesqBateria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pesquisa de Baterias";
            this.Load += new System.EventHandler(this.Frm_PesqBateria_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvBaterias)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Button btnPesquisa;
        private System.Windows.Forms.DataGridView gvBaterias;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancela;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCorrida;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBateria;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPiloto;
    }
}
