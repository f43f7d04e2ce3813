namespace BRISATEC.LOGISTICA
{
    partial class Frm_Pontualidade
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Pontualidade));
            this.label1 = new System.Windows.Forms.Label();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbEntregadores = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSituac = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCida = new System.Windows.Forms.TextBox();
            this.btnPesquisa = new System.Windows.Forms.Button();
            this.gvPontualidade = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.awb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diasprev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtastat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bairro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbTipo = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvPontualidade)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Data Inicial:";
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(79, 10);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(73, 20);
            this.txtDataI.TabIndex = 1;
            this.txtDataI.ValidatingType = typeof(System.DateTime);
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(231, 10);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(73, 20);
            this.txtDataF.TabIndex = 3;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(170, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Data Final:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(330, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Entregadores:";
            // 
            // cmbEntregadores
            // 
            this.cmbEntregadores.DisplayMember = "mec_codNome";
            this.cmbEntregadores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEntregadores.FormattingEnabled = true;
            this.cmbEntregadores.Location = new System.Drawing.Point(406, 9);
            this.cmbEntregadores.Name = "cmbEntregadores";
            this.cmbEntregadores.Size = new System.Drawing.Size(290, 21);
            this.cmbEntregadores.TabIndex = 5;
            this.cmbEntregadores.ValueMember = "mec_cod";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Situação:";
            // 
            // cmbSituac
            // 
            this.cmbSituac.DisplayMember = "descricao";
            this.cmbSituac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSituac.FormattingEnabled = true;
            this.cmbSituac.Location = new System.Drawing.Point(79, 30);
            this.cmbSituac.Name = "cmbSituac";
            this.cmbSituac.Size = new System.Drawing.Size(225, 21);
            this.cmbSituac.TabIndex = 7;
            this.cmbSituac.ValueMember = "codigo";
            this.cmbSituac.SelectedIndexChanged += new System.EventHandler(this.cmbSituac_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(360, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Cidade:";
            // 
            // txtCida
            // 
            this.txtCida.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCida.Location = new System.Drawing.Point(406, 30);
            this.txtCida.Name = "txtCida";
            this.txtCida.Size = new System.Drawing.Size(290, 20);
            this.txtCida.TabIndex = 9;
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Location = new System.Drawing.Point(927, 13);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new System.Drawing.Size(94, 33);
            this.btnPesquisa.TabIndex = 13;
            this.btnPesquisa.Text = "Pesquisar";
            this.btnPesquisa.UseVisualStyleBackColor = true;
            this.btnPesquisa.Click += new System.EventHandler(this.btnPesquisa_Click);
            // 
            // gvPontualidade
            // 
            this.gvPontualidade.AllowUserToAddRows = false;
            this.gvPontualidade.AllowUserToDeleteRows = false;
            this.gvPontualidade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvPontualidade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.remet,
            this.awb,
            this.enco,
            this.diasprev,
            this.dtastat,
            this.nome,
            this.cidade,
            this.bairro});
            this.gvPontualidade.Location = new System.Drawing.Point(2, 65);
            this.gvPontualidade.Name = "gvPontualidade";
            this.gvPontualidade.ReadOnly = true;
            this.gvPontualidade.RowHeadersWidth = 15;
            this.gvPontualidade.Size = new System.Drawing.Size(1131, 453);
            this.gvPontualidade.TabIndex = 14;
            this.gvPontualidade.Visible = false;
            this.gvPontualidade.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvPontualidade_CellFormatting);
            // 
            // id
            // 
            this.id.DataPropertyName = "e_id";
            this.id.HeaderText = "ID";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Width = 50;
            // 
            // remet
            // 
            this.remet.DataPropertyName = "e_remetent";
            this.remet.HeaderText = "Remetente";
            this.remet.Name = "remet";
            this.remet.ReadOnly = true;
            this.remet.Width = 180;
            // 
            // awb
            // 
            this.awb.DataPropertyName = "e_awb";
            this.awb.HeaderText = "AWB";
            this.awb.Name = "awb";
            this.awb.ReadOnly = true;
            // 
            // enco
            // 
            this.enco.DataPropertyName = "e_dataenco";
            this.enco.FillWeight = 90F;
            this.enco.HeaderText = "Dta Encomenda";
            this.enco.Name = "enco";
            this.enco.ReadOnly = true;
            this.enco.Width = 110;
            // 
            // diasprev
            // 
            this.diasprev.DataPropertyName = "e_diasprev";
            this.diasprev.HeaderText = "Dias Previstos";
            this.diasprev.Name = "diasprev";
            this.diasprev.ReadOnly = true;
            // 
            // dtastat
            // 
            this.dtastat.DataPropertyName = "e_datastat";
            this.dtastat.HeaderText = "Data Status";
            this.dtastat.Name = "dtastat";
            this.dtastat.ReadOnly = true;
            // 
            // nome
            // 
            this.nome.DataPropertyName = "e_clinome";
            this.nome.HeaderText = "Nome";
            this.nome.Name = "nome";
            this.nome.ReadOnly = true;
            this.nome.Width = 170;
            // 
            // cidade
            // 
            this.cidade.DataPropertyName = "e_clicida";
            this.cidade.HeaderText = "Cidade";
            this.cidade.Name = "cidade";
            this.cidade.ReadOnly = true;
            this.cidade.Width = 150;
            // 
            // bairro
            // 
            this.bairro.DataPropertyName = "e_clibairro";
            this.bairro.HeaderText = "Bairro";
            this.bairro.Name = "bairro";
            this.bairro.ReadOnly = true;
            this.bairro.Width = 150;
            // 
            // cmbTipo
            // 
            this.cmbTipo.DisplayMember = "descricao";
            this.cmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.Location = new System.Drawing.Point(758, 9);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(142, 21);
            this.cmbTipo.TabIndex = 16;
            this.cmbTipo.ValueMember = "codigo";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(724, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Tipo:";
            // 
            // Frm_Pontualidade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1138, 530);
            this.Controls.Add(this.cmbTipo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.gvPontualidade);
            this.Controls.Add(this.btnPesquisa);
            this.Controls.Add(this.txtCida);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbSituac);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbEntregadores);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDataI);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_Pontualidade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Consulta Pontualidade de Entrega - Frm_Pontualidade";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_Pontualidade_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvPontualidade)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbEntregadores;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbSituac;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCida;
        private System.Windows.Forms.Button btnPesquisa;
        private System.Windows.Forms.DataGridView gvPontualidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn remet;
        private System.Windows.Forms.DataGridViewTextBoxColumn awb;
        private System.Windows.Forms.DataGridViewTextBoxColumn enco;
        private System.Windows.Forms.DataGridViewTextBoxColumn diasprev;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtastat;
        private System.Windows.Forms.DataGridViewTextBoxColumn nome;
        private System.Windows.Forms.DataGridViewTextBoxColumn cidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn bairro;
        private System.Windows.Forms.ComboBox cmbTipo;
        private System.Windows.Forms.Label label6;
    }
}
