namespace BRISATEC.SINCRONIZACOES
{
    partial class Frm_EnviaDadosWebService
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EnviaDadosWebService));
            this.cmbTipo = new System.Windows.Forms.ComboBox();
            this.txtEnvProd = new System.Windows.Forms.TextBox();
            this.txtEnvPart = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.txtRegistro = new System.Windows.Forms.TextBox();
            this.txtTabela = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.txtEst = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cmbTipo
            // 
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.Items.AddRange(new object[] {
            "TODOS",
            "PARTICIPANTES"});
            this.cmbTipo.Location = new System.Drawing.Point(151, 12);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(321, 21);
            this.cmbTipo.TabIndex = 0;
            this.cmbTipo.SelectedIndexChanged += new System.EventHandler(this.cmbTipo_SelectedIndexChanged);
            // 
            // txtEnvProd
            // 
            this.txtEnvProd.Location = new System.Drawing.Point(151, 33);
            this.txtEnvProd.MaxLength = 1;
            this.txtEnvProd.Name = "txtEnvProd";
            this.txtEnvProd.Size = new System.Drawing.Size(28, 20);
            this.txtEnvProd.TabIndex = 6;
            this.txtEnvProd.Text = "N";
            this.toolTip1.SetToolTip(this.txtEnvProd, "S - Enviar todos produtos ou N - Somente com valor de venda");
            this.txtEnvProd.Leave += new System.EventHandler(this.txtEnvProd_Leave);
            // 
            // txtEnvPart
            // 
            this.txtEnvPart.Location = new System.Drawing.Point(151, 53);
            this.txtEnvPart.MaxLength = 1;
            this.txtEnvPart.Name = "txtEnvPart";
            this.txtEnvPart.Size = new System.Drawing.Size(28, 20);
            this.txtEnvPart.TabIndex = 7;
            this.txtEnvPart.Text = "N";
            this.toolTip1.SetToolTip(this.txtEnvPart, "S - Envia Participantes e Complemento de Endereço ou N - Somente Tabela Participa" +
        "ntes");
            this.txtEnvPart.Leave += new System.EventHandler(this.txtEnvPart_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(62, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Dados de Envio:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Tipo de Envio Participantes:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Tipo de Envio Produtos:";
            // 
            // btnEnviar
            // 
            this.btnEnviar.Location = new System.Drawing.Point(150, 205);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(75, 23);
            this.btnEnviar.TabIndex = 14;
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(274, 205);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 23);
            this.btnSair.TabIndex = 15;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // txtRegistro
            // 
            this.txtRegistro.ForeColor = System.Drawing.Color.Red;
            this.txtRegistro.Location = new System.Drawing.Point(150, 119);
            this.txtRegistro.Name = "txtRegistro";
            this.txtRegistro.ReadOnly = true;
            this.txtRegistro.Size = new System.Drawing.Size(321, 20);
            this.txtRegistro.TabIndex = 17;
            // 
            // txtTabela
            // 
            this.txtTabela.ForeColor = System.Drawing.Color.Blue;
            this.txtTabela.Location = new System.Drawing.Point(150, 99);
            this.txtTabela.Name = "txtTabela";
            this.txtTabela.ReadOnly = true;
            this.txtTabela.Size = new System.Drawing.Size(321, 20);
            this.txtTabela.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(104, 102);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Tabela:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(100, 122);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Registro:";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 250;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(122, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(25, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "Est:";
            // 
            // txtEst
            // 
            this.txtEst.ForeColor = System.Drawing.Color.Blue;
            this.txtEst.Location = new System.Drawing.Point(150, 79);
            this.txtEst.Name = "txtEst";
            this.txtEst.Size = new System.Drawing.Size(321, 20);
            this.txtEst.TabIndex = 20;
            // 
            // Frm_EnviaDadosWebService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 231);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtEst);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtRegistro);
            this.Controls.Add(this.txtTabela);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnEnviar);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtEnvPart);
            this.Controls.Add(this.txtEnvProd);
            this.Controls.Add(this.cmbTipo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_EnviaDadosWebService";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Envia Dados App Mobile - Frm_EnviaDadosWebService";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_EnviaDadosWebService_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private string con;
        private string api_address;
        private string access_token;
        private CLASSE.CL_Empresa objEmpresa;

        private System.Windows.Forms.ComboBox cmbTipo;
        private System.Windows.Forms.TextBox txtEnvProd;
        private System.Windows.Forms.TextBox txtEnvPart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnEnviar;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.TextBox txtRegistro;
        private System.Windows.Forms.TextBox txtTabela;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtEst;
    }
}
