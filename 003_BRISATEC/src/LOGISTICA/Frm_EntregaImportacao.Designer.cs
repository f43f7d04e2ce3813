namespace BRISATEC.LOGISTICA
{
    partial class Frm_EntregaImportacao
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EntregaImportacao));
            this.cmbEntregadores = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnImportar = new System.Windows.Forms.Button();
            this.gvEntrega = new System.Windows.Forms.DataGridView();
            this.e_remetent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.e_awb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.e_dataenco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.e_qtdvol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.p_nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.p_cida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.p_bairro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.e_modelo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entregador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvEntrega)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbEntregadores
            // 
            this.cmbEntregadores.DisplayMember = "mec_codNome";
            this.cmbEntregadores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEntregadores.FormattingEnabled = true;
            this.cmbEntregadores.Location = new System.Drawing.Point(90, 17);
            this.cmbEntregadores.Name = "cmbEntregadores";
            this.cmbEntregadores.Size = new System.Drawing.Size(290, 21);
            this.cmbEntregadores.TabIndex = 11;
            this.cmbEntregadores.ValueMember = "mec_cod";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Entregadores:";
            // 
            // btnImportar
            // 
            this.btnImportar.Location = new System.Drawing.Point(395, 11);
            this.btnImportar.Name = "btnImportar";
            this.btnImportar.Size = new System.Drawing.Size(94, 33);
            this.btnImportar.TabIndex = 15;
            this.btnImportar.Text = "Importar";
            this.btnImportar.UseVisualStyleBackColor = true;
            this.btnImportar.Click += new System.EventHandler(this.btnImportar_Click);
            // 
            // gvEntrega
            // 
            this.gvEntrega.AllowUserToAddRows = false;
            this.gvEntrega.AllowUserToDeleteRows = false;
            this.gvEntrega.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvEntrega.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.e_remetent,
            this.e_awb,
            this.e_dataenco,
            this.e_qtdvol,
            this.p_nome,
            this.p_cida,
            this.p_bairro,
            this.e_modelo,
            this.entregador});
            this.gvEntrega.Location = new System.Drawing.Point(7, 62);
            this.gvEntrega.Name = "gvEntrega";
            this.gvEntrega.RowHeadersWidth = 15;
            this.gvEntrega.Size = new System.Drawing.Size(1097, 456);
            this.gvEntrega.TabIndex = 16;
            this.gvEntrega.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvEntrega_CellDoubleClick);
            this.gvEntrega.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvEntrega_CellFormatting);
            // 
            // e_remetent
            // 
            this.e_remetent.DataPropertyName = "e_remetent";
            this.e_remetent.HeaderText = "Remetente";
            this.e_remetent.Name = "e_remetent";
            this.e_remetent.Width = 170;
            // 
            // e_awb
            // 
            this.e_awb.DataPropertyName = "e_awb";
            this.e_awb.HeaderText = "AWB";
            this.e_awb.Name = "e_awb";
            this.e_awb.Width = 90;
            // 
            // e_dataenco
            // 
            this.e_dataenco.DataPropertyName = "e_dataenco";
            this.e_dataenco.HeaderText = "Dta Encomenda";
            this.e_dataenco.Name = "e_dataenco";
            this.e_dataenco.Width = 107;
            // 
            // e_qtdvol
            // 
            this.e_qtdvol.DataPropertyName = "e_qtdvol";
            this.e_qtdvol.HeaderText = "Volumes";
            this.e_qtdvol.Name = "e_qtdvol";
            this.e_qtdvol.Width = 65;
            // 
            // p_nome
            // 
            this.p_nome.DataPropertyName = "e_clinome";
            this.p_nome.HeaderText = "Nome";
            this.p_nome.Name = "p_nome";
            this.p_nome.Width = 180;
            // 
            // p_cida
            // 
            this.p_cida.DataPropertyName = "e_clicida";
            this.p_cida.HeaderText = "Cidade";
            this.p_cida.Name = "p_cida";
            this.p_cida.Width = 170;
            // 
            // p_bairro
            // 
            this.p_bairro.DataPropertyName = "e_clibairro";
            this.p_bairro.HeaderText = "Bairro";
            this.p_bairro.Name = "p_bairro";
            // 
            // e_modelo
            // 
            this.e_modelo.DataPropertyName = "e_modelo";
            this.e_modelo.HeaderText = "Modelo";
            this.e_modelo.Name = "e_modelo";
            // 
            // entregador
            // 
            this.entregador.DataPropertyName = "e_idEntregador";
            this.entregador.HeaderText = "Entregador";
            this.entregador.Name = "entregador";
            this.entregador.Width = 68;
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(515, 11);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(94, 33);
            this.btnSair.TabIndex = 17;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // Frm_EntregaImportacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1112, 530);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.gvEntrega);
            this.Controls.Add(this.btnImportar);
            this.Controls.Add(this.cmbEntregadores);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_EntregaImportacao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Cadastra Entrega via Arquivo de Importação -  Frm_EntregaImportacao";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_EntregaImportacao_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvEntrega)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox cmbEntregadores;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnImportar;
        private System.Windows.Forms.DataGridView gvEntrega;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridViewTextBoxColumn e_remetent;
        private System.Windows.Forms.DataGridViewTextBoxColumn e_awb;
        private System.Windows.Forms.DataGridViewTextBoxColumn e_dataenco;
        private System.Windows.Forms.DataGridViewTextBoxColumn e_qtdvol;
        private System.Windows.Forms.DataGridViewTextBoxColumn p_nome;
        private System.Windows.Forms.DataGridViewTextBoxColumn p_cida;
        private System.Windows.Forms.DataGridViewTextBoxColumn p_bairro;
        private System.Windows.Forms.DataGridViewTextBoxColumn e_modelo;
        private System.Windows.Forms.DataGridViewTextBoxColumn entregador;
    }
}
