namespace BRISATEC.LOGISTICA
{
    partial class Frm_CidadeBairro
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_CidadeBairro));
            this.gvRotas = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entregador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bairro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.txtBairro = new System.Windows.Forms.TextBox();
            this.btn_abandona = new System.Windows.Forms.Button();
            this.btn_confirma = new System.Windows.Forms.Button();
            this.txtCida = new System.Windows.Forms.TextBox();
            this.cmbEntregador = new System.Windows.Forms.ComboBox();
            this.txtId = new NumericBox.NumericBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_sair = new System.Windows.Forms.Button();
            this.btn_exclusao = new System.Windows.Forms.Button();
            this.btn_manutencao = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvRotas)).BeginInit();
            this.gbDados.SuspendLayout();
            this.SuspendLayout();
            // 
            // gvRotas
            // 
            this.gvRotas.AllowUserToAddRows = false;
            this.gvRotas.AllowUserToDeleteRows = false;
            this.gvRotas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvRotas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.entregador,
            this.Cidade,
            this.bairro});
            this.gvRotas.Location = new System.Drawing.Point(400, 9);
            this.gvRotas.Name = "gvRotas";
            this.gvRotas.ReadOnly = true;
            this.gvRotas.RowHeadersWidth = 15;
            this.gvRotas.Size = new System.Drawing.Size(563, 427);
            this.gvRotas.TabIndex = 8;
            this.gvRotas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvRotas_CellDoubleClick);
            // 
            // id
            // 
            this.id.DataPropertyName = "r_id";
            this.id.HeaderText = "ID";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Width = 50;
            // 
            // entregador
            // 
            this.entregador.DataPropertyName = "r_nome";
            this.entregador.HeaderText = "Entregador";
            this.entregador.Name = "entregador";
            this.entregador.ReadOnly = true;
            this.entregador.Width = 170;
            // 
            // Cidade
            // 
            this.Cidade.DataPropertyName = "r_cidade";
            this.Cidade.HeaderText = "Cidade";
            this.Cidade.Name = "Cidade";
            this.Cidade.ReadOnly = true;
            this.Cidade.Width = 170;
            // 
            // bairro
            // 
            this.bairro.DataPropertyName = "r_bairro";
            this.bairro.HeaderText = "Bairro";
            this.bairro.Name = "bairro";
            this.bairro.ReadOnly = true;
            this.bairro.Width = 150;
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.txtBairro);
            this.gbDados.Controls.Add(this.btn_abandona);
            this.gbDados.Controls.Add(this.btn_confirma);
            this.gbDados.Controls.Add(this.txtCida);
            this.gbDados.Controls.Add(this.cmbEntregador);
            this.gbDados.Controls.Add(this.txtId);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Enabled = false;
            this.gbDados.Location = new System.Drawing.Point(13, 9);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(381, 146);
            this.gbDados.TabIndex = 9;
            this.gbDados.TabStop = false;
            // 
            // txtBairro
            // 
            this.txtBairro.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBairro.Location = new System.Drawing.Point(70, 80);
            this.txtBairro.MaxLength = 60;
            this.txtBairro.Name = "txtBairro";
            this.txtBairro.Size = new System.Drawing.Size(305, 20);
            this.txtBairro.TabIndex = 15;
            // 
            // btn_abandona
            // 
            this.btn_abandona.Location = new System.Drawing.Point(193, 111);
            this.btn_abandona.Name = "btn_abandona";
            this.btn_abandona.Size = new System.Drawing.Size(90, 23);
            this.btn_abandona.TabIndex = 13;
            this.btn_abandona.Text = "Abandona";
            this.btn_abandona.UseVisualStyleBackColor = true;
            this.btn_abandona.Click += new System.EventHandler(this.btn_abandona_Click);
            // 
            // btn_confirma
            // 
            this.btn_confirma.Location = new System.Drawing.Point(80, 111);
            this.btn_confirma.Name = "btn_confirma";
            this.btn_confirma.Size = new System.Drawing.Size(90, 23);
            this.btn_confirma.TabIndex = 12;
            this.btn_confirma.Text = "Confirma";
            this.btn_confirma.UseVisualStyleBackColor = true;
            this.btn_confirma.Click += new System.EventHandler(this.btn_confirma_Click);
            // 
            // txtCida
            // 
            this.txtCida.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCida.Location = new System.Drawing.Point(70, 60);
            this.txtCida.MaxLength = 60;
            this.txtCida.Name = "txtCida";
            this.txtCida.Size = new System.Drawing.Size(305, 20);
            this.txtCida.TabIndex = 14;
            // 
            // cmbEntregador
            // 
            this.cmbEntregador.DisplayMember = "mec_codNome";
            this.cmbEntregador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEntregador.FormattingEnabled = true;
            this.cmbEntregador.Location = new System.Drawing.Point(70, 39);
            this.cmbEntregador.Name = "cmbEntregador";
            this.cmbEntregador.Size = new System.Drawing.Size(305, 21);
            this.cmbEntregador.TabIndex = 13;
            this.cmbEntregador.ValueMember = "mec_cod";
            // 
            // txtId
            // 
            this.txtId.BackColor = System.Drawing.SystemColors.Window;
            this.txtId.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtId.Location = new System.Drawing.Point(70, 19);
            this.txtId.Name = "txtId";
            this.txtId.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtId.NoDigitsAfterDecimalSymbol = 0;
            this.txtId.Size = new System.Drawing.Size(51, 20);
            this.txtId.TabIndex = 12;
            this.txtId.Text = "0";
            this.txtId.Leave += new System.EventHandler(this.txtId_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Bairro:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Cidade:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Entregador:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "ID:";
            // 
            // btn_sair
            // 
            this.btn_sair.Location = new System.Drawing.Point(206, 161);
            this.btn_sair.Name = "btn_sair";
            this.btn_sair.Size = new System.Drawing.Size(90, 23);
            this.btn_sair.TabIndex = 14;
            this.btn_sair.Text = "Sair";
            this.btn_sair.UseVisualStyleBackColor = true;
            this.btn_sair.Click += new System.EventHandler(this.btn_sair_Click);
            // 
            // btn_exclusao
            // 
            this.btn_exclusao.Location = new System.Drawing.Point(109, 161);
            this.btn_exclusao.Name = "btn_exclusao";
            this.btn_exclusao.Size = new System.Drawing.Size(90, 23);
            this.btn_exclusao.TabIndex = 11;
            this.btn_exclusao.Text = "Exclusão";
            this.btn_exclusao.UseVisualStyleBackColor = true;
            this.btn_exclusao.Click += new System.EventHandler(this.btn_exclusao_Click);
            // 
            // btn_manutencao
            // 
            this.btn_manutencao.Location = new System.Drawing.Point(13, 161);
            this.btn_manutencao.Name = "btn_manutencao";
            this.btn_manutencao.Size = new System.Drawing.Size(90, 23);
            this.btn_manutencao.TabIndex = 10;
            this.btn_manutencao.Text = "Manutenção";
            this.btn_manutencao.UseVisualStyleBackColor = true;
            this.btn_manutencao.Click += new System.EventHandler(this.btn_manutencao_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(304, 161);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(90, 23);
            this.btnImprimir.TabIndex = 15;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // Frm_CidadeBairro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 448);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btn_sair);
            this.Controls.Add(this.btn_exclusao);
            this.Controls.Add(this.btn_manutencao);
            this.Controls.Add(this.gbDados);
            this.Controls.Add(this.gvRotas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_CidadeBairro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Cadastra Cidades / Bairros Frm_CidadeBairro";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_CidadeBairro_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvRotas)).EndInit();
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gvRotas;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn entregador;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn bairro;
        private System.Windows.Forms.GroupBox gbDados;
        private System.Windows.Forms.TextBox txtBairro;
        private System.Windows.Forms.Button btn_abandona;
        private System.Windows.Forms.Button btn_confirma;
        private System.Windows.Forms.TextBox txtCida;
        private System.Windows.Forms.ComboBox cmbEntregador;
        private NumericBox.NumericBox txtId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_sair;
        private System.Windows.Forms.Button btn_exclusao;
        private System.Windows.Forms.Button btn_manutencao;
        private System.Windows.Forms.Button btnImprimir;
    }
}
