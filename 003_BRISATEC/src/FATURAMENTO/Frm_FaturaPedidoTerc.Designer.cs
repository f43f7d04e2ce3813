namespace BRISATEC.FATURAMENTO
{
    partial class Frm_FaturaPedidoTerc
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_FaturaPedidoTerc));
            this.gvPedido = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.lbConexao = new System.Windows.Forms.Label();
            this.btnPesquisar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvPedido)).BeginInit();
            this.SuspendLayout();
            // 
            // gvPedido
            // 
            this.gvPedido.AllowUserToAddRows = false;
            this.gvPedido.AllowUserToDeleteRows = false;
            this.gvPedido.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvPedido.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column6,
            this.Column1,
            this.Column3});
            this.gvPedido.Location = new System.Drawing.Point(12, 12);
            this.gvPedido.Name = "gvPedido";
            this.gvPedido.ReadOnly = true;
            this.gvPedido.RowHeadersWidth = 15;
            this.gvPedido.Size = new System.Drawing.Size(449, 363);
            this.gvPedido.TabIndex = 119;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "p_id";
            this.Column2.HeaderText = "ID";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 50;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "p_pedido";
            this.Column6.HeaderText = "Pedido";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 58;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "p_dtcad";
            this.Column1.HeaderText = "Data";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 120;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "p_empresa";
            this.Column3.HeaderText = "Empresa";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 200;
            // 
            // timer1
            // 
            this.timer1.Interval = 30000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(293, 387);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 13);
            this.label9.TabIndex = 135;
            this.label9.Text = "Status Conexão:";
            // 
            // lbConexao
            // 
            this.lbConexao.AutoSize = true;
            this.lbConexao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConexao.Location = new System.Drawing.Point(378, 387);
            this.lbConexao.Name = "lbConexao";
            this.lbConexao.Size = new System.Drawing.Size(79, 13);
            this.lbConexao.TabIndex = 134;
            this.lbConexao.Text = "Sem Internet";
            this.lbConexao.Visible = false;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(12, 382);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(119, 23);
            this.btnPesquisar.TabIndex = 136;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = true;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // Frm_FaturaPedidoTerc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 413);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbConexao);
            this.Controls.Add(this.gvPedido);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_FaturaPedidoTerc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Emite NFe Pedido App - Frm_FaturaPedidoApp";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_FaturaPedidoApp_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_FaturaPedidoApp_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvPedido)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.DataGridView gvPedido;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbConexao;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    }
}
