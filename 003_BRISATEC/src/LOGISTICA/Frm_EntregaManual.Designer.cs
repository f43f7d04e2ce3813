namespace BRISATEC.LOGISTICA
{
    partial class Frm_EntregaManual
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EntregaManual));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.txtCidade = new System.Windows.Forms.TextBox();
            this.cmbTipo = new System.Windows.Forms.ComboBox();
            this.cmbEntregadores = new System.Windows.Forms.ComboBox();
            this.gvEntrega = new System.Windows.Forms.DataGridView();
            this.clicod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bairro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entregador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.awb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.btnPesquisa = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvEntrega)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cliente:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(446, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Cidade:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Tipo:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(416, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Entregadores:";
            // 
            // txtCliente
            // 
            this.txtCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCliente.Location = new System.Drawing.Point(58, 10);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Size = new System.Drawing.Size(344, 20);
            this.txtCliente.TabIndex = 4;
            this.txtCliente.Leave += new System.EventHandler(this.txtCliente_Leave);
            // 
            // txtCidade
            // 
            this.txtCidade.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCidade.Location = new System.Drawing.Point(492, 10);
            this.txtCidade.Name = "txtCidade";
            this.txtCidade.Size = new System.Drawing.Size(392, 20);
            this.txtCidade.TabIndex = 5;
            // 
            // cmbTipo
            // 
            this.cmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.Items.AddRange(new object[] {
            "ASSINATURA",
            "BANCA",
            "ECOMMERCE",
            "VAREJO"});
            this.cmbTipo.Location = new System.Drawing.Point(58, 30);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(140, 21);
            this.cmbTipo.TabIndex = 6;
            // 
            // cmbEntregadores
            // 
            this.cmbEntregadores.DisplayMember = "mec_codNome";
            this.cmbEntregadores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEntregadores.FormattingEnabled = true;
            this.cmbEntregadores.Location = new System.Drawing.Point(492, 30);
            this.cmbEntregadores.Name = "cmbEntregadores";
            this.cmbEntregadores.Size = new System.Drawing.Size(392, 21);
            this.cmbEntregadores.TabIndex = 7;
            this.cmbEntregadores.ValueMember = "mec_cod";
            // 
            // gvEntrega
            // 
            this.gvEntrega.AllowUserToAddRows = false;
            this.gvEntrega.AllowUserToDeleteRows = false;
            this.gvEntrega.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvEntrega.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clicod,
            this.cliente,
            this.Cidade,
            this.bairro,
            this.entregador,
            this.data,
            this.dias,
            this.awb});
            this.gvEntrega.Location = new System.Drawing.Point(16, 94);
            this.gvEntrega.Name = "gvEntrega";
            this.gvEntrega.RowHeadersWidth = 15;
            this.gvEntrega.Size = new System.Drawing.Size(874, 379);
            this.gvEntrega.TabIndex = 8;
            // 
            // clicod
            // 
            this.clicod.DataPropertyName = "p_clicod";
            this.clicod.HeaderText = "";
            this.clicod.Name = "clicod";
            this.clicod.Width = 50;
            // 
            // cliente
            // 
            this.cliente.DataPropertyName = "p_nome";
            this.cliente.HeaderText = "Cliente";
            this.cliente.Name = "cliente";
            this.cliente.Width = 200;
            // 
            // Cidade
            // 
            this.Cidade.DataPropertyName = "p_cida";
            this.Cidade.HeaderText = "Cidade";
            this.Cidade.Name = "Cidade";
            this.Cidade.Width = 150;
            // 
            // bairro
            // 
            this.bairro.DataPropertyName = "p_bairro";
            this.bairro.HeaderText = "Bairro";
            this.bairro.Name = "bairro";
            // 
            // entregador
            // 
            this.entregador.DataPropertyName = "p_idEntregador";
            this.entregador.HeaderText = "Entregador";
            this.entregador.Name = "entregador";
            this.entregador.Width = 70;
            // 
            // data
            // 
            this.data.HeaderText = "Data Encomenda";
            this.data.Name = "data";
            this.data.Width = 115;
            // 
            // dias
            // 
            this.dias.HeaderText = "Dias Previstos";
            this.dias.Name = "dias";
            // 
            // awb
            // 
            this.awb.HeaderText = "AWB";
            this.awb.Name = "awb";
            this.awb.Width = 70;
            // 
            // btnEnviar
            // 
            this.btnEnviar.Location = new System.Drawing.Point(793, 57);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(94, 33);
            this.btnEnviar.TabIndex = 17;
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Location = new System.Drawing.Point(638, 56);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new System.Drawing.Size(94, 33);
            this.btnPesquisa.TabIndex = 16;
            this.btnPesquisa.Text = "Pesquisar";
            this.btnPesquisa.UseVisualStyleBackColor = true;
            this.btnPesquisa.Click += new System.EventHandler(this.btnPesquisa_Click);
            // 
            // Frm_EntregaManual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 481);
            this.Controls.Add(this.btnEnviar);
            this.Controls.Add(this.btnPesquisa);
            this.Controls.Add(this.gvEntrega);
            this.Controls.Add(this.cmbEntregadores);
            this.Controls.Add(this.cmbTipo);
            this.Controls.Add(this.txtCidade);
            this.Controls.Add(this.txtCliente);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_EntregaManual";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Norvale - Cadastro de Entrega Manual - Frm_EntregaManual";
            ((System.ComponentModel.ISupportInitialize)(this.gvEntrega)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.TextBox txtCidade;
        private System.Windows.Forms.ComboBox cmbTipo;
        private System.Windows.Forms.ComboBox cmbEntregadores;
        private System.Windows.Forms.DataGridView gvEntrega;
        private System.Windows.Forms.Button btnEnviar;
        private System.Windows.Forms.Button btnPesquisa;
        private System.Windows.Forms.DataGridViewTextBoxColumn clicod;
        private System.Windows.Forms.DataGridViewTextBoxColumn cliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn bairro;
        private System.Windows.Forms.DataGridViewTextBoxColumn entregador;
        private System.Windows.Forms.DataGridViewTextBoxColumn data;
        private System.Windows.Forms.DataGridViewTextBoxColumn dias;
        private System.Windows.Forms.DataGridViewTextBoxColumn awb;
    }
}
