namespace BRISATEC.PESQUISAS.PEDIDO
{
    partial class Frm_SelectPesqPedido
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SelectPesqPedido));
            this.gvPedido = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.txtParticip = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.btnPesquisa = new System.Windows.Forms.Button();
            this.cmbVend = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvPedido)).BeginInit();
            this.SuspendLayout();
            // 
            // gvPedido
            // 
            this.gvPedido.AllowUserToAddRows = false;
            this.gvPedido.AllowUserToDeleteRows = false;
            this.gvPedido.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvPedido.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codigo,
            this.Column1,
            this.Column2,
            this.Column4,
            this.data,
            this.Cliente,
            this.valor,
            this.Column3});
            this.gvPedido.Location = new System.Drawing.Point(13, 35);
            this.gvPedido.Name = "gvPedido";
            this.gvPedido.ReadOnly = true;
            this.gvPedido.RowHeadersWidth = 15;
            this.gvPedido.Size = new System.Drawing.Size(906, 484);
            this.gvPedido.TabIndex = 0;
            this.gvPedido.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvPedido_CellDoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nome:";
            // 
            // txtParticip
            // 
            this.txtParticip.Location = new System.Drawing.Point(57, 7);
            this.txtParticip.Name = "txtParticip";
            this.txtParticip.Size = new System.Drawing.Size(317, 20);
            this.txtParticip.TabIndex = 2;
            this.txtParticip.Enter += new System.EventHandler(this.txtParticip_Enter);
            this.txtParticip.Leave += new System.EventHandler(this.txtParticip_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(381, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Status:";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DisplayMember = "s_codnome";
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(425, 7);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(187, 21);
            this.cmbStatus.TabIndex = 4;
            this.cmbStatus.ValueMember = "s_id";
            this.cmbStatus.Leave += new System.EventHandler(this.cmbStatus_Leave);
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Location = new System.Drawing.Point(854, 6);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new System.Drawing.Size(65, 23);
            this.btnPesquisa.TabIndex = 5;
            this.btnPesquisa.Text = "Pesquisa";
            this.btnPesquisa.UseVisualStyleBackColor = true;
            this.btnPesquisa.Click += new System.EventHandler(this.btnPesquisa_Click);
            // 
            // cmbVend
            // 
            this.cmbVend.DisplayMember = "con_nome";
            this.cmbVend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVend.FormattingEnabled = true;
            this.cmbVend.Location = new System.Drawing.Point(675, 7);
            this.cmbVend.Name = "cmbVend";
            this.cmbVend.Size = new System.Drawing.Size(173, 21);
            this.cmbVend.TabIndex = 27;
            this.cmbVend.ValueMember = "con_cod";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(616, 11);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 13);
            this.label14.TabIndex = 26;
            this.label14.Text = "Vendedor:";
            // 
            // codigo
            // 
            this.codigo.DataPropertyName = "p_cod";
            this.codigo.HeaderText = "Pedido";
            this.codigo.Name = "codigo";
            this.codigo.ReadOnly = true;
            this.codigo.Width = 70;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "p_comanda";
            this.Column1.HeaderText = "Comanda";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "p_mesa";
            this.Column2.HeaderText = "Mesa";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 70;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "p_nota";
            this.Column4.HeaderText = "Nota";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 70;
            // 
            // data
            // 
            this.data.DataPropertyName = "p_data";
            this.data.HeaderText = "Data";
            this.data.Name = "data";
            this.data.ReadOnly = true;
            this.data.Width = 110;
            // 
            // Cliente
            // 
            this.Cliente.DataPropertyName = "p_clinom";
            this.Cliente.HeaderText = "Participante";
            this.Cliente.Name = "Cliente";
            this.Cliente.ReadOnly = true;
            this.Cliente.Width = 270;
            // 
            // valor
            // 
            this.valor.DataPropertyName = "p_total";
            this.valor.HeaderText = "Valor Total";
            this.valor.Name = "valor";
            this.valor.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "p_nomestatus";
            this.Column3.HeaderText = "Status";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 150;
            // 
            // Frm_SelectPesqPedido
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(929, 531);
            this.Controls.Add(this.cmbVend);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.btnPesquisa);
            this.Controls.Add(this.cmbStatus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtParticip);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gvPedido);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_SelectPesqPedido";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Pesquisa de Pedido - Frm_SelectPesqPedido";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_SelectPesqPedido_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvPedido)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView gvPedido;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtParticip;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Button btnPesquisa;
        private System.Windows.Forms.ComboBox cmbVend;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DataGridViewTextBoxColumn codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn data;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn valor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    }
}
