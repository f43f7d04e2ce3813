namespace BRISATEC.PAGSEGURO
{
    partial class FrmSelPagamento_Black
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
            this.SuspendLayout();
            // 
            // FrmSelPagamento_Black
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSelPagamento_Black";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.FrmSelPagamento_Black_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }

    partial class FrmTipoCartao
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
            this.btnDebito = new System.Windows.Forms.Button();
            this.btnCredito = new System.Windows.Forms.Button();
            this.btnVoucher = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Escolha o tipo do cartão";
            // 
            // btnDebito
            // 
            this.btnDebito.Location = new System.Drawing.Point(12, 50);
            this.btnDebito.Name = "btnDebito";
            this.btnDebito.Size = new System.Drawing.Size(100, 30);
            this.btnDebito.TabIndex = 1;
            this.btnDebito.Text = "Débito";
            this.btnDebito.UseVisualStyleBackColor = true;
            this.btnDebito.Click += new System.EventHandler(this.btnDebito_Click);
            // 
            // btnCredito
            // 
            this.btnCredito.Location = new System.Drawing.Point(122, 50);
            this.btnCredito.Name = "btnCredito";
            this.btnCredito.Size = new System.Drawing.Size(100, 30);
            this.btnCredito.TabIndex = 2;
            this.btnCredito.Text = "Crédito";
            this.btnCredito.UseVisualStyleBackColor = true;
            this.btnCredito.Click += new System.EventHandler(this.btnCredito_Click);
            // 
            // btnVoucher
            // 
            this.btnVoucher.Location = new System.Drawing.Point(232, 50);
            this.btnVoucher.Name = "btnVoucher";
            this.btnVoucher.Size = new System.Drawing.Size(100, 30);
            this.btnVoucher.TabIndex = 3;
            this.btnVoucher.Text = "Voucher";
            this.btnVoucher.UseVisualStyleBackColor = true;
            this.btnVoucher.Click += new System.EventHandler(this.btnVoucher_Click);
            // 
            // FrmTipoCartao
            // 
            this.ClientSize = new System.Drawing.Size(360, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDebito);
            this.Controls.Add(this.btnCredito);
            this.Controls.Add(this.btnVoucher);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTipoCartao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tipo de pagamento";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDebito;
        private System.Windows.Forms.Button btnCredito;
        private System.Windows.Forms.Button btnVoucher;
    }

    partial class FrmPagamentoBlack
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
            this.SuspendLayout();
            // 
            // FrmPagamentoBlack
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPagamentoBlack";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.FrmPagamentoBlack_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }

    partial class FrmLeitorCartao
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
            this.lblValor = new System.Windows.Forms.Label();
            this.cmbBandeira = new System.Windows.Forms.ComboBox();
            this.txtNsu = new System.Windows.Forms.TextBox();
            this.btnAprovado = new System.Windows.Forms.Button();
            this.btnNegado = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblValor
            // 
            this.lblValor.AutoSize = true;
            this.lblValor.Location = new System.Drawing.Point(12, 12);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new System.Drawing.Size(0, 14);
            this.lblValor.TabIndex = 0;
            // 
            // cmbBandeira
            // 
            this.cmbBandeira.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBandeira.Location = new System.Drawing.Point(12, 50);
            this.cmbBandeira.Name = "cmbBandeira";
            this.cmbBandeira.Size = new System.Drawing.Size(200, 21);
            this.cmbBandeira.TabIndex = 1;
            // 
            // txtNsu
            // 
            this.txtNsu.Location = new System.Drawing.Point(220, 50);
            this.txtNsu.Name = "txtNsu";
            this.txtNsu.Size = new System.Drawing.Size(110, 20);
            this.txtNsu.TabIndex = 2;
            // 
            // btnAprovado
            // 
            this.btnAprovado.Location = new System.Drawing.Point(12, 85);
            this.btnAprovado.Name = "btnAprovado";
            this.btnAprovado.Size = new System.Drawing.Size(100, 30);
            this.btnAprovado.TabIndex = 3;
            this.btnAprovado.Text = "Aprovado";
            this.btnAprovado.UseVisualStyleBackColor = true;
            this.btnAprovado.Click += new System.EventHandler(this.btnAprovado_Click);
            // 
            // btnNegado
            // 
            this.btnNegado.Location = new System.Drawing.Point(122, 85);
            this.btnNegado.Name = "btnNegado";
            this.btnNegado.Size = new System.Drawing.Size(100, 30);
            this.btnNegado.TabIndex = 4;
            this.btnNegado.Text = "Negado";
            this.btnNegado.UseVisualStyleBackColor = true;
            this.btnNegado.Click += new System.EventHandler(this.btnNegado_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "Bandeira / NSU";
            // 
            // FrmLeitorCartao
            // 
            this.ClientSize = new System.Drawing.Size(360, 130);
            this.Controls.Add(this.lblValor);
            this.Controls.Add(this.cmbBandeira);
            this.Controls.Add(this.txtNsu);
            this.Controls.Add(this.btnAprovado);
            this.Controls.Add(this.btnNegado);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLeitorCartao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Leitor de cartão";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblValor;
        public System.Windows.Forms.ComboBox cmbBandeira;
        public System.Windows.Forms.TextBox txtNsu;
        private System.Windows.Forms.Button btnAprovado;
        private System.Windows.Forms.Button btnNegado;
        private System.Windows.Forms.Label label1;
    }

    partial class FrmConfirmaPgto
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
            this.lblMensagem = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMensagem
            // 
            this.lblMensagem.AutoSize = true;
            this.lblMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensagem.Location = new System.Drawing.Point(12, 15);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Size = new System.Drawing.Size(0, 19);
            this.lblMensagem.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(12, 55);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // FrmConfirmaPgto
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(340, 100);
            this.Controls.Add(this.lblMensagem);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmConfirmaPgto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pagamento";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.Button btnOk;
    }
}
