// Layout of Frm_DigCtasPagar (its controls are declared in Frm_DigCtasPagar.cs).
namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR
{
    partial class Frm_DigCtasPagar
    {
        /// <summary>
        /// Builds the controls; the data group, Confirmar and Abandonar start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNomeFornec = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTitulo = new NumericBox.NumericBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtValorTotal = new NumericBox.NumericBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEntrada = new NumericBox.NumericBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCodBco = new NumericBox.NumericBox();
            this.txtBco = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtEmissao = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbCentro = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCtaCtbDebRed = new System.Windows.Forms.TextBox();
            this.btnPesqCtaCtb = new System.Windows.Forms.PictureBox();
            this.txtCtaCtbDebExt = new System.Windows.Forms.TextBox();
            this.txtNomeCtaCtbDeb = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCtaCtbCredRed = new System.Windows.Forms.TextBox();
            this.pesqCtaCredito = new System.Windows.Forms.PictureBox();
            this.txtCtaCtbCredExt = new System.Windows.Forms.TextBox();
            this.txtNomeCtaCtbCred = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPrimeiraParcela = new NumericBox.NumericBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtQtdeParcelas = new NumericBox.NumericBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPrazo = new NumericBox.NumericBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtDiaFixo = new NumericBox.NumericBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtAvisoVcto = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtNota1 = new NumericBox.NumericBox();
            this.txtValor1 = new NumericBox.NumericBox();
            this.txtNota2 = new NumericBox.NumericBox();
            this.txtValor2 = new NumericBox.NumericBox();
            this.txtNota3 = new NumericBox.NumericBox();
            this.txtValor3 = new NumericBox.NumericBox();
            this.txtNota4 = new NumericBox.NumericBox();
            this.txtValor4 = new NumericBox.NumericBox();
            this.txtNota5 = new NumericBox.NumericBox();
            this.txtValor5 = new NumericBox.NumericBox();
            this.txtNota6 = new NumericBox.NumericBox();
            this.txtValor6 = new NumericBox.NumericBox();
            this.txtNota7 = new NumericBox.NumericBox();
            this.txtValor7 = new NumericBox.NumericBox();
            this.txtNota8 = new NumericBox.NumericBox();
            this.txtValor8 = new NumericBox.NumericBox();
            this.txtNota9 = new NumericBox.NumericBox();
            this.txtValor9 = new NumericBox.NumericBox();
            this.txtNota10 = new NumericBox.NumericBox();
            this.txtValor10 = new NumericBox.NumericBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtPz1 = new NumericBox.NumericBox();
            this.txtDt1 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr1 = new NumericBox.NumericBox();
            this.txtEm1 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs1 = new System.Windows.Forms.TextBox();
            this.txtPz2 = new NumericBox.NumericBox();
            this.txtDt2 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr2 = new NumericBox.NumericBox();
            this.txtEm2 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs2 = new System.Windows.Forms.TextBox();
            this.txtPz3 = new NumericBox.NumericBox();
            this.txtDt3 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr3 = new NumericBox.NumericBox();
            this.txtEm3 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs3 = new System.Windows.Forms.TextBox();
            this.txtPz4 = new NumericBox.NumericBox();
            this.txtDt4 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr4 = new NumericBox.NumericBox();
            this.txtEm4 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs4 = new System.Windows.Forms.TextBox();
            this.txtPz5 = new NumericBox.NumericBox();
            this.txtDt5 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr5 = new NumericBox.NumericBox();
            this.txtEm5 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs5 = new System.Windows.Forms.TextBox();
            this.txtPz6 = new NumericBox.NumericBox();
            this.txtDt6 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr6 = new NumericBox.NumericBox();
            this.txtEm6 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs6 = new System.Windows.Forms.TextBox();
            this.txtPz7 = new NumericBox.NumericBox();
            this.txtDt7 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr7 = new NumericBox.NumericBox();
            this.txtEm7 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs7 = new System.Windows.Forms.TextBox();
            this.txtPz8 = new NumericBox.NumericBox();
            this.txtDt8 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr8 = new NumericBox.NumericBox();
            this.txtEm8 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs8 = new System.Windows.Forms.TextBox();
            this.txtPz9 = new NumericBox.NumericBox();
            this.txtDt9 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr9 = new NumericBox.NumericBox();
            this.txtEm9 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs9 = new System.Windows.Forms.TextBox();
            this.txtPz10 = new NumericBox.NumericBox();
            this.txtDt10 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr10 = new NumericBox.NumericBox();
            this.txtEm10 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs10 = new System.Windows.Forms.TextBox();
            this.txtPz11 = new NumericBox.NumericBox();
            this.txtDt11 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr11 = new NumericBox.NumericBox();
            this.txtEm11 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs11 = new System.Windows.Forms.TextBox();
            this.txtPz12 = new NumericBox.NumericBox();
            this.txtDt12 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr12 = new NumericBox.NumericBox();
            this.txtEm12 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs12 = new System.Windows.Forms.TextBox();
            this.txtPz13 = new NumericBox.NumericBox();
            this.txtDt13 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr13 = new NumericBox.NumericBox();
            this.txtEm13 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs13 = new System.Windows.Forms.TextBox();
            this.txtPz14 = new NumericBox.NumericBox();
            this.txtDt14 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr14 = new NumericBox.NumericBox();
            this.txtEm14 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs14 = new System.Windows.Forms.TextBox();
            this.txtPz15 = new NumericBox.NumericBox();
            this.txtDt15 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr15 = new NumericBox.NumericBox();
            this.txtEm15 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs15 = new System.Windows.Forms.TextBox();
            this.txtPz16 = new NumericBox.NumericBox();
            this.txtDt16 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr16 = new NumericBox.NumericBox();
            this.txtEm16 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs16 = new System.Windows.Forms.TextBox();
            this.txtPz17 = new NumericBox.NumericBox();
            this.txtDt17 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr17 = new NumericBox.NumericBox();
            this.txtEm17 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs17 = new System.Windows.Forms.TextBox();
            this.txtPz18 = new NumericBox.NumericBox();
            this.txtDt18 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr18 = new NumericBox.NumericBox();
            this.txtEm18 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs18 = new System.Windows.Forms.TextBox();
            this.txtPz19 = new NumericBox.NumericBox();
            this.txtDt19 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr19 = new NumericBox.NumericBox();
            this.txtEm19 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs19 = new System.Windows.Forms.TextBox();
            this.txtPz20 = new NumericBox.NumericBox();
            this.txtDt20 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr20 = new NumericBox.NumericBox();
            this.txtEm20 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs20 = new System.Windows.Forms.TextBox();
            this.txtPz21 = new NumericBox.NumericBox();
            this.txtDt21 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr21 = new NumericBox.NumericBox();
            this.txtEm21 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs21 = new System.Windows.Forms.TextBox();
            this.txtPz22 = new NumericBox.NumericBox();
            this.txtDt22 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr22 = new NumericBox.NumericBox();
            this.txtEm22 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs22 = new System.Windows.Forms.TextBox();
            this.txtPz23 = new NumericBox.NumericBox();
            this.txtDt23 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr23 = new NumericBox.NumericBox();
            this.txtEm23 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs23 = new System.Windows.Forms.TextBox();
            this.txtPz24 = new NumericBox.NumericBox();
            this.txtDt24 = new System.Windows.Forms.MaskedTextBox();
            this.txtVlr24 = new NumericBox.NumericBox();
            this.txtEm24 = new System.Windows.Forms.MaskedTextBox();
            this.txtObs24 = new System.Windows.Forms.TextBox();
            this.btnDigit = new System.Windows.Forms.Button();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqCtaCtb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pesqCtaCredito)).BeginInit();
            this.gbDados.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Controls.Add(this.txtNomeFornec);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.txtTitulo);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.txtValorTotal);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.txtEntrada);
            this.gbDados.Controls.Add(this.label5);
            this.gbDados.Controls.Add(this.txtCodBco);
            this.gbDados.Controls.Add(this.txtBco);
            this.gbDados.Controls.Add(this.label6);
            this.gbDados.Controls.Add(this.txtEmissao);
            this.gbDados.Controls.Add(this.label7);
            this.gbDados.Controls.Add(this.cmbCentro);
            this.gbDados.Controls.Add(this.label8);
            this.gbDados.Controls.Add(this.cmbStatus);
            this.gbDados.Controls.Add(this.label9);
            this.gbDados.Controls.Add(this.txtCtaCtbDebRed);
            this.gbDados.Controls.Add(this.btnPesqCtaCtb);
            this.gbDados.Controls.Add(this.txtCtaCtbDebExt);
            this.gbDados.Controls.Add(this.txtNomeCtaCtbDeb);
            this.gbDados.Controls.Add(this.label10);
            this.gbDados.Controls.Add(this.txtCtaCtbCredRed);
            this.gbDados.Controls.Add(this.pesqCtaCredito);
            this.gbDados.Controls.Add(this.txtCtaCtbCredExt);
            this.gbDados.Controls.Add(this.txtNomeCtaCtbCred);
            this.gbDados.Controls.Add(this.label11);
            this.gbDados.Controls.Add(this.txtPrimeiraParcela);
            this.gbDados.Controls.Add(this.label12);
            this.gbDados.Controls.Add(this.txtQtdeParcelas);
            this.gbDados.Controls.Add(this.label13);
            this.gbDados.Controls.Add(this.txtPrazo);
            this.gbDados.Controls.Add(this.label14);
            this.gbDados.Controls.Add(this.txtDiaFixo);
            this.gbDados.Controls.Add(this.label15);
            this.gbDados.Controls.Add(this.txtAvisoVcto);
            this.gbDados.Controls.Add(this.label16);
            this.gbDados.Controls.Add(this.txtNota1);
            this.gbDados.Controls.Add(this.txtValor1);
            this.gbDados.Controls.Add(this.txtNota2);
            this.gbDados.Controls.Add(this.txtValor2);
            this.gbDados.Controls.Add(this.txtNota3);
            this.gbDados.Controls.Add(this.txtValor3);
            this.gbDados.Controls.Add(this.txtNota4);
            this.gbDados.Controls.Add(this.txtValor4);
            this.gbDados.Controls.Add(this.txtNota5);
            this.gbDados.Controls.Add(this.txtValor5);
            this.gbDados.Controls.Add(this.txtNota6);
            this.gbDados.Controls.Add(this.txtValor6);
            this.gbDados.Controls.Add(this.txtNota7);
            this.gbDados.Controls.Add(this.txtValor7);
            this.gbDados.Controls.Add(this.txtNota8);
            this.gbDados.Controls.Add(this.txtValor8);
            this.gbDados.Controls.Add(this.txtNota9);
            this.gbDados.Controls.Add(this.txtValor9);
            this.gbDados.Controls.Add(this.txtNota10);
            this.gbDados.Controls.Add(this.txtValor10);
            this.gbDados.Controls.Add(this.label17);
            this.gbDados.Controls.Add(this.label18);
            this.gbDados.Controls.Add(this.label19);
            this.gbDados.Controls.Add(this.label20);
            this.gbDados.Controls.Add(this.label21);
            this.gbDados.Controls.Add(this.label22);
            this.gbDados.Controls.Add(this.label23);
            this.gbDados.Controls.Add(this.label24);
            this.gbDados.Controls.Add(this.label25);
            this.gbDados.Controls.Add(this.label26);
            this.gbDados.Controls.Add(this.txtPz1);
            this.gbDados.Controls.Add(this.txtDt1);
            this.gbDados.Controls.Add(this.txtVlr1);
            this.gbDados.Controls.Add(this.txtEm1);
            this.gbDados.Controls.Add(this.txtObs1);
            this.gbDados.Controls.Add(this.txtPz2);
            this.gbDados.Controls.Add(this.txtDt2);
            this.gbDados.Controls.Add(this.txtVlr2);
            this.gbDados.Controls.Add(this.txtEm2);
            this.gbDados.Controls.Add(this.txtObs2);
            this.gbDados.Controls.Add(this.txtPz3);
            this.gbDados.Controls.Add(this.txtDt3);
            this.gbDados.Controls.Add(this.txtVlr3);
            this.gbDados.Controls.Add(this.txtEm3);
            this.gbDados.Controls.Add(this.txtObs3);
            this.gbDados.Controls.Add(this.txtPz4);
            this.gbDados.Controls.Add(this.txtDt4);
            this.gbDados.Controls.Add(this.txtVlr4);
            this.gbDados.Controls.Add(this.txtEm4);
            this.gbDados.Controls.Add(this.txtObs4);
            this.gbDados.Controls.Add(this.txtPz5);
            this.gbDados.Controls.Add(this.txtDt5);
            this.gbDados.Controls.Add(this.txtVlr5);
            this.gbDados.Controls.Add(this.txtEm5);
            this.gbDados.Controls.Add(this.txtObs5);
            this.gbDados.Controls.Add(this.txtPz6);
            this.gbDados.Controls.Add(this.txtDt6);
            this.gbDados.Controls.Add(this.txtVlr6);
            this.gbDados.Controls.Add(this.txtEm6);
            this.gbDados.Controls.Add(this.txtObs6);
            this.gbDados.Controls.Add(this.txtPz7);
            this.gbDados.Controls.Add(this.txtDt7);
            this.gbDados.Controls.Add(this.txtVlr7);
            this.gbDados.Controls.Add(this.txtEm7);
            this.gbDados.Controls.Add(this.txtObs7);
            this.gbDados.Controls.Add(this.txtPz8);
            this.gbDados.Controls.Add(this.txtDt8);
            this.gbDados.Controls.Add(this.txtVlr8);
            this.gbDados.Controls.Add(this.txtEm8);
            this.gbDados.Controls.Add(this.txtObs8);
            this.gbDados.Controls.Add(this.txtPz9);
            this.gbDados.Controls.Add(this.txtDt9);
            this.gbDados.Controls.Add(this.txtVlr9);
            this.gbDados.Controls.Add(this.txtEm9);
            this.gbDados.Controls.Add(this.txtObs9);
            this.gbDados.Controls.Add(this.txtPz10);
            this.gbDados.Controls.Add(this.txtDt10);
            this.gbDados.Controls.Add(this.txtVlr10);
            this.gbDados.Controls.Add(this.txtEm10);
            this.gbDados.Controls.Add(this.txtObs10);
            this.gbDados.Controls.Add(this.txtPz11);
            this.gbDados.Controls.Add(this.txtDt11);
            this.gbDados.Controls.Add(this.txtVlr11);
            this.gbDados.Controls.Add(this.txtEm11);
            this.gbDados.Controls.Add(this.txtObs11);
            this.gbDados.Controls.Add(this.txtPz12);
            this.gbDados.Controls.Add(this.txtDt12);
            this.gbDados.Controls.Add(this.txtVlr12);
            this.gbDados.Controls.Add(this.txtEm12);
            this.gbDados.Controls.Add(this.txtObs12);
            this.gbDados.Controls.Add(this.txtPz13);
            this.gbDados.Controls.Add(this.txtDt13);
            this.gbDados.Controls.Add(this.txtVlr13);
            this.gbDados.Controls.Add(this.txtEm13);
            this.gbDados.Controls.Add(this.txtObs13);
            this.gbDados.Controls.Add(this.txtPz14);
            this.gbDados.Controls.Add(this.txtDt14);
            this.gbDados.Controls.Add(this.txtVlr14);
            this.gbDados.Controls.Add(this.txtEm14);
            this.gbDados.Controls.Add(this.txtObs14);
            this.gbDados.Controls.Add(this.txtPz15);
            this.gbDados.Controls.Add(this.txtDt15);
            this.gbDados.Controls.Add(this.txtVlr15);
            this.gbDados.Controls.Add(this.txtEm15);
            this.gbDados.Controls.Add(this.txtObs15);
            this.gbDados.Controls.Add(this.txtPz16);
            this.gbDados.Controls.Add(this.txtDt16);
            this.gbDados.Controls.Add(this.txtVlr16);
            this.gbDados.Controls.Add(this.txtEm16);
            this.gbDados.Controls.Add(this.txtObs16);
            this.gbDados.Controls.Add(this.txtPz17);
            this.gbDados.Controls.Add(this.txtDt17);
            this.gbDados.Controls.Add(this.txtVlr17);
            this.gbDados.Controls.Add(this.txtEm17);
            this.gbDados.Controls.Add(this.txtObs17);
            this.gbDados.Controls.Add(this.txtPz18);
            this.gbDados.Controls.Add(this.txtDt18);
            this.gbDados.Controls.Add(this.txtVlr18);
            this.gbDados.Controls.Add(this.txtEm18);
            this.gbDados.Controls.Add(this.txtObs18);
            this.gbDados.Controls.Add(this.txtPz19);
            this.gbDados.Controls.Add(this.txtDt19);
            this.gbDados.Controls.Add(this.txtVlr19);
            this.gbDados.Controls.Add(this.txtEm19);
            this.gbDados.Controls.Add(this.txtObs19);
            this.gbDados.Controls.Add(this.txtPz20);
            this.gbDados.Controls.Add(this.txtDt20);
            this.gbDados.Controls.Add(this.txtVlr20);
            this.gbDados.Controls.Add(this.txtEm20);
            this.gbDados.Controls.Add(this.txtObs20);
            this.gbDados.Controls.Add(this.txtPz21);
            this.gbDados.Controls.Add(this.txtDt21);
            this.gbDados.Controls.Add(this.txtVlr21);
            this.gbDados.Controls.Add(this.txtEm21);
            this.gbDados.Controls.Add(this.txtObs21);
            this.gbDados.Controls.Add(this.txtPz22);
            this.gbDados.Controls.Add(this.txtDt22);
            this.gbDados.Controls.Add(this.txtVlr22);
            this.gbDados.Controls.Add(this.txtEm22);
            this.gbDados.Controls.Add(this.txtObs22);
            this.gbDados.Controls.Add(this.txtPz23);
            this.gbDados.Controls.Add(this.txtDt23);
            this.gbDados.Controls.Add(this.txtVlr23);
            this.gbDados.Controls.Add(this.txtEm23);
            this.gbDados.Controls.Add(this.txtObs23);
            this.gbDados.Controls.Add(this.txtPz24);
            this.gbDados.Controls.Add(this.txtDt24);
            this.gbDados.Controls.Add(this.txtVlr24);
            this.gbDados.Controls.Add(this.txtEm24);
            this.gbDados.Controls.Add(this.txtObs24);
            this.gbDados.Location = new System.Drawing.Point(10, 10);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(985, 600);
            this.gbDados.TabIndex = 0;
            this.gbDados.Text = "Dados do Título";
            this.gbDados.Enabled = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Fornecedor:";
            this.label1.AutoSize = true;
            // 
            // txtNomeFornec
            // 
            this.txtNomeFornec.Location = new System.Drawing.Point(90, 20);
            this.txtNomeFornec.Name = "txtNomeFornec";
            this.txtNomeFornec.Size = new System.Drawing.Size(330, 20);
            this.txtNomeFornec.TabIndex = 2;
            this.txtNomeFornec.Leave += new System.EventHandler(this.txtNomeFornec_Leave);
            this.txtNomeFornec.Enter += new System.EventHandler(this.txtNomeFornec_Enter);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(430, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Título:";
            this.label2.AutoSize = true;
            // 
            // txtTitulo
            // 
            this.txtTitulo.Location = new System.Drawing.Point(480, 20);
            this.txtTitulo.Name = "txtTitulo";
            this.txtTitulo.Size = new System.Drawing.Size(90, 20);
            this.txtTitulo.TabIndex = 4;
            this.txtTitulo.NoDigitsAfterDecimalSymbol = 0;
            this.txtTitulo.Text = "0";
            this.txtTitulo.Leave += new System.EventHandler(this.txtTitulo_Leave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(580, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Valor Total:";
            this.label3.AutoSize = true;
            // 
            // txtValorTotal
            // 
            this.txtValorTotal.Location = new System.Drawing.Point(660, 20);
            this.txtValorTotal.Name = "txtValorTotal";
            this.txtValorTotal.Size = new System.Drawing.Size(100, 20);
            this.txtValorTotal.TabIndex = 6;
            this.txtValorTotal.NoDigitsAfterDecimalSymbol = 2;
            this.txtValorTotal.Text = "0";
            this.txtValorTotal.Enter += new System.EventHandler(this.txtValorTotal_Enter);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(770, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Entrada:";
            this.label4.AutoSize = true;
            // 
            // txtEntrada
            // 
            this.txtEntrada.Location = new System.Drawing.Point(830, 20);
            this.txtEntrada.Name = "txtEntrada";
            this.txtEntrada.Size = new System.Drawing.Size(100, 20);
            this.txtEntrada.TabIndex = 8;
            this.txtEntrada.NoDigitsAfterDecimalSymbol = 2;
            this.txtEntrada.Text = "0";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Banco:";
            this.label5.AutoSize = true;
            // 
            // txtCodBco
            // 
            this.txtCodBco.Location = new System.Drawing.Point(90, 50);
            this.txtCodBco.Name = "txtCodBco";
            this.txtCodBco.Size = new System.Drawing.Size(50, 20);
            this.txtCodBco.TabIndex = 10;
            this.txtCodBco.NoDigitsAfterDecimalSymbol = 0;
            this.txtCodBco.Text = "0";
            this.txtCodBco.Leave += new System.EventHandler(this.txtCodBco_Leave);
            // 
            // txtBco
            // 
            this.txtBco.Location = new System.Drawing.Point(145, 50);
            this.txtBco.Name = "txtBco";
            this.txtBco.Size = new System.Drawing.Size(200, 20);
            this.txtBco.TabIndex = 11;
            this.txtBco.ReadOnly = true;
            this.txtBco.TabStop = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(355, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Emissão:";
            this.label6.AutoSize = true;
            // 
            // txtEmissao
            // 
            this.txtEmissao.Location = new System.Drawing.Point(415, 50);
            this.txtEmissao.Name = "txtEmissao";
            this.txtEmissao.Size = new System.Drawing.Size(80, 20);
            this.txtEmissao.TabIndex = 13;
            this.txtEmissao.Mask = "00/00/0000";
            this.txtEmissao.ValidatingType = typeof(System.DateTime);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(505, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Centro Custo:";
            this.label7.AutoSize = true;
            // 
            // cmbCentro
            // 
            this.cmbCentro.Location = new System.Drawing.Point(590, 50);
            this.cmbCentro.Name = "cmbCentro";
            this.cmbCentro.Size = new System.Drawing.Size(170, 21);
            this.cmbCentro.TabIndex = 15;
            this.cmbCentro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCentro.DisplayMember = "c_nome";
            this.cmbCentro.ValueMember = "c_id";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(770, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Status:";
            this.label8.AutoSize = true;
            // 
            // cmbStatus
            // 
            this.cmbStatus.Location = new System.Drawing.Point(830, 50);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(140, 21);
            this.cmbStatus.TabIndex = 17;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.DisplayMember = "s_nome";
            this.cmbStatus.ValueMember = "s_id";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 83);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Conta Débito:";
            this.label9.AutoSize = true;
            // 
            // txtCtaCtbDebRed
            // 
            this.txtCtaCtbDebRed.Location = new System.Drawing.Point(90, 80);
            this.txtCtaCtbDebRed.Name = "txtCtaCtbDebRed";
            this.txtCtaCtbDebRed.Size = new System.Drawing.Size(70, 20);
            this.txtCtaCtbDebRed.TabIndex = 19;
            this.txtCtaCtbDebRed.Leave += new System.EventHandler(this.txtCtaCtb_Leave);
            // 
            // btnPesqCtaCtb
            // 
            this.btnPesqCtaCtb.Location = new System.Drawing.Point(163, 80);
            this.btnPesqCtaCtb.Name = "btnPesqCtaCtb";
            this.btnPesqCtaCtb.Size = new System.Drawing.Size(20, 20);
            this.btnPesqCtaCtb.TabIndex = 20;
            this.btnPesqCtaCtb.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqCtaCtb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnPesqCtaCtb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPesqCtaCtb.TabStop = false;
            this.btnPesqCtaCtb.Click += new System.EventHandler(this.btnPesqCtaCtb_Click);
            // 
            // txtCtaCtbDebExt
            // 
            this.txtCtaCtbDebExt.Location = new System.Drawing.Point(190, 80);
            this.txtCtaCtbDebExt.Name = "txtCtaCtbDebExt";
            this.txtCtaCtbDebExt.Size = new System.Drawing.Size(110, 20);
            this.txtCtaCtbDebExt.TabIndex = 21;
            this.txtCtaCtbDebExt.Leave += new System.EventHandler(this.txtCtaCtbDebExt_Leave);
            // 
            // txtNomeCtaCtbDeb
            // 
            this.txtNomeCtaCtbDeb.Location = new System.Drawing.Point(305, 80);
            this.txtNomeCtaCtbDeb.Name = "txtNomeCtaCtbDeb";
            this.txtNomeCtaCtbDeb.Size = new System.Drawing.Size(300, 20);
            this.txtNomeCtaCtbDeb.TabIndex = 22;
            this.txtNomeCtaCtbDeb.ReadOnly = true;
            this.txtNomeCtaCtbDeb.TabStop = false;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 113);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "Conta Crédito:";
            this.label10.AutoSize = true;
            // 
            // txtCtaCtbCredRed
            // 
            this.txtCtaCtbCredRed.Location = new System.Drawing.Point(90, 110);
            this.txtCtaCtbCredRed.Name = "txtCtaCtbCredRed";
            this.txtCtaCtbCredRed.Size = new System.Drawing.Size(70, 20);
            this.txtCtaCtbCredRed.TabIndex = 24;
            this.txtCtaCtbCredRed.Leave += new System.EventHandler(this.txtCtaCtbCredRed_Leave);
            // 
            // pesqCtaCredito
            // 
            this.pesqCtaCredito.Location = new System.Drawing.Point(163, 110);
            this.pesqCtaCredito.Name = "pesqCtaCredito";
            this.pesqCtaCredito.Size = new System.Drawing.Size(20, 20);
            this.pesqCtaCredito.TabIndex = 25;
            this.pesqCtaCredito.Image = global::BRISATEC.Properties.Resources._30;
            this.pesqCtaCredito.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pesqCtaCredito.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pesqCtaCredito.TabStop = false;
            this.pesqCtaCredito.Click += new System.EventHandler(this.pesqCtaCredito_Click);
            // 
            // txtCtaCtbCredExt
            // 
            this.txtCtaCtbCredExt.Location = new System.Drawing.Point(190, 110);
            this.txtCtaCtbCredExt.Name = "txtCtaCtbCredExt";
            this.txtCtaCtbCredExt.Size = new System.Drawing.Size(110, 20);
            this.txtCtaCtbCredExt.TabIndex = 26;
            this.txtCtaCtbCredExt.Leave += new System.EventHandler(this.txtCtaCtbCredExt_Leave);
            // 
            // txtNomeCtaCtbCred
            // 
            this.txtNomeCtaCtbCred.Location = new System.Drawing.Point(305, 110);
            this.txtNomeCtaCtbCred.Name = "txtNomeCtaCtbCred";
            this.txtNomeCtaCtbCred.Size = new System.Drawing.Size(300, 20);
            this.txtNomeCtaCtbCred.TabIndex = 27;
            this.txtNomeCtaCtbCred.ReadOnly = true;
            this.txtNomeCtaCtbCred.TabStop = false;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 143);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 13);
            this.label11.TabIndex = 28;
            this.label11.Text = "1ª Parcela:";
            this.label11.AutoSize = true;
            // 
            // txtPrimeiraParcela
            // 
            this.txtPrimeiraParcela.Location = new System.Drawing.Point(90, 140);
            this.txtPrimeiraParcela.Name = "txtPrimeiraParcela";
            this.txtPrimeiraParcela.Size = new System.Drawing.Size(50, 20);
            this.txtPrimeiraParcela.TabIndex = 29;
            this.txtPrimeiraParcela.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrimeiraParcela.Text = "0";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(150, 143);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(98, 13);
            this.label12.TabIndex = 30;
            this.label12.Text = "Qtde Parcelas:";
            this.label12.AutoSize = true;
            // 
            // txtQtdeParcelas
            // 
            this.txtQtdeParcelas.Location = new System.Drawing.Point(245, 140);
            this.txtQtdeParcelas.Name = "txtQtdeParcelas";
            this.txtQtdeParcelas.Size = new System.Drawing.Size(50, 20);
            this.txtQtdeParcelas.TabIndex = 31;
            this.txtQtdeParcelas.NoDigitsAfterDecimalSymbol = 0;
            this.txtQtdeParcelas.Text = "0";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(305, 143);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 13);
            this.label13.TabIndex = 32;
            this.label13.Text = "Prazo:";
            this.label13.AutoSize = true;
            // 
            // txtPrazo
            // 
            this.txtPrazo.Location = new System.Drawing.Point(350, 140);
            this.txtPrazo.Name = "txtPrazo";
            this.txtPrazo.Size = new System.Drawing.Size(50, 20);
            this.txtPrazo.TabIndex = 33;
            this.txtPrazo.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo.Text = "0";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(410, 143);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 13);
            this.label14.TabIndex = 34;
            this.label14.Text = "Dia Fixo:";
            this.label14.AutoSize = true;
            // 
            // txtDiaFixo
            // 
            this.txtDiaFixo.Location = new System.Drawing.Point(470, 140);
            this.txtDiaFixo.Name = "txtDiaFixo";
            this.txtDiaFixo.Size = new System.Drawing.Size(50, 20);
            this.txtDiaFixo.TabIndex = 35;
            this.txtDiaFixo.NoDigitsAfterDecimalSymbol = 0;
            this.txtDiaFixo.Text = "0";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(530, 143);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 13);
            this.label15.TabIndex = 36;
            this.label15.Text = "Aviso Vcto:";
            this.label15.AutoSize = true;
            // 
            // txtAvisoVcto
            // 
            this.txtAvisoVcto.Location = new System.Drawing.Point(605, 140);
            this.txtAvisoVcto.Name = "txtAvisoVcto";
            this.txtAvisoVcto.Size = new System.Drawing.Size(365, 20);
            this.txtAvisoVcto.TabIndex = 37;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 173);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 13);
            this.label16.TabIndex = 38;
            this.label16.Text = "Notas / Valores:";
            this.label16.AutoSize = true;
            // 
            // txtNota1
            // 
            this.txtNota1.Location = new System.Drawing.Point(105, 170);
            this.txtNota1.Name = "txtNota1";
            this.txtNota1.Size = new System.Drawing.Size(80, 20);
            this.txtNota1.TabIndex = 39;
            this.txtNota1.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota1.Text = "0";
            this.txtNota1.Leave += new System.EventHandler(this.txtNota1_Leave);
            // 
            // txtValor1
            // 
            this.txtValor1.Location = new System.Drawing.Point(190, 170);
            this.txtValor1.Name = "txtValor1";
            this.txtValor1.Size = new System.Drawing.Size(80, 20);
            this.txtValor1.TabIndex = 40;
            this.txtValor1.NoDigitsAfterDecimalSymbol = 2;
            this.txtValor1.Text = "0";
            // 
            // txtNota2
            // 
            this.txtNota2.Location = new System.Drawing.Point(280, 170);
            this.txtNota2.Name = "txtNota2";
            this.txtNota2.Size = new System.Drawing.Size(80, 20);
            this.txtNota2.TabIndex = 41;
            this.txtNota2.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota2.Text = "0";
            this.txtNota2.Leave += new System.EventHandler(this.txtNota2_Leave);
            // 
            // txtValor2
            // 
            this.txtValor2.Location = new System.Drawing.Point(365, 170);
            this.txtValor2.Name = "txtValor2";
            this.txtValor2.Size = new System.Drawing.Size(80, 20);
            this.txtValor2.TabIndex = 42;
            this.txtValor2.NoDigitsAfterDecimalSymbol = 2;
            this.txtValor2.Text = "0";
            // 
            // txtNota3
            // 
            this.txtNota3.Location = new System.Drawing.Point(455, 170);
            this.txtNota3.Name = "txtNota3";
            this.txtNota3.Size = new System.Drawing.Size(80, 20);
            this.txtNota3.TabIndex = 43;
            this.txtNota3.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota3.Text = "0";
            this.txtNota3.Leave += new System.EventHandler(this.txtNota3_Leave);
            // 
            // txtValor3
            // 
            this.txtValor3.Location = new System.Drawing.Point(540, 170);
            this.txtValor3.Name = "txtValor3";
            this.txtValor3.Size = new System.Drawing.Size(80, 20);
            this.txtValor3.TabIndex = 44;
            this.txtValor3.NoDigitsAfterDecimalSymbol = 2;
            this.txtValor3.Text = "0";
            // 
            // txtNota4
            // 
            this.txtNota4.Location = new System.Drawing.Point(630, 170);
            this.txtNota4.Name = "txtNota4";
            this.txtNota4.Size = new System.Drawing.Size(80, 20);
            this.txtNota4.TabIndex = 45;
            this.txtNota4.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota4.Text = "0";
            this.txtNota4.Leave += new System.EventHandler(this.txtNota4_Leave);
            // 
            // txtValor4
            // 
            this.txtValor4.Location = new System.Drawing.Point(715, 170);
            this.txtValor4.Name = "txtValor4";
            this.txtValor4.Size = new System.Drawing.Size(80, 20);
            this.txtValor4.TabIndex = 46;
            this.txtValor4.NoDigitsAfterDecimalSymbol = 2;
            this.txtValor4.Text = "0";
            // 
            // txtNota5
            // 
            this.txtNota5.Location = new System.Drawing.Point(805, 170);
            this.txtNota5.Name = "txtNota5";
            this.txtNota5.Size = new System.Drawing.Size(80, 20);
            this.txtNota5.TabIndex = 47;
            this.txtNota5.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota5.Text = "0";
            // 
            // txtValor5
            // 
            this.txtValor5.Location = new System.Drawing.Point(890, 170);
            this.txtValor5.Name = "txtValor5";
            this.txtValor5.Size = new System.Drawing.Size(80, 20);
            this.txtValor5.TabIndex = 48;
            this.txtValor5.NoDigitsAfterDecimalSymbol = 2;
            this.txtValor5.Text = "0";
            // 
            // txtNota6
            // 
            this.txtNota6.Location = new System.Drawing.Point(105, 195);
            this.txtNota6.Name = "txtNota6";
            this.txtNota6.Size = new System.Drawing.Size(80, 20);
            this.txtNota6.TabIndex = 49;
            this.txtNota6.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota6.Text = "0";
            // 
            // txtValor6
            // 
            this.txtValor6.Location = new System.Drawing.Point(190, 195);
            this.txtValor6.Name = "txtValor6";
            this.txtValor6.Size = new System.Drawing.Size(80, 20);
            this.txtValor6.TabIndex = 50;
            this.txtValor6.NoDigitsAfterDecimalSymbol = 2;
            this.txtValor6.Text = "0";
            // 
            // txtNota7
            // 
            this.txtNota7.Location = new System.Drawing.Point(280, 195);
            this.txtNota7.Name = "txtNota7";
            this.txtNota7.Size = new System.Drawing.Size(80, 20);
            this.txtNota7.TabIndex = 51;
            this.txtNota7.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota7.Text = "0";
            // 
            // txtValor7
            // 
            this.txtValor7.Location = new System.Drawing.Point(365, 195);
            this.txtValor7.Name = "txtValor7";
            this.txtValor7.Size = new System.Drawing.Size(80, 20);
            this.txtValor7.TabIndex = 52;
            this.txtValor7.NoDigitsAfterDecimalSymbol = 2;
            this.txtValor7.Text = "0";
            // 
            // txtNota8
            // 
            this.txtNota8.Location = new System.Drawing.Point(455, 195);
            this.txtNota8.Name = "txtNota8";
            this.txtNota8.Size = new System.Drawing.Size(80, 20);
            this.txtNota8.TabIndex = 53;
            this.txtNota8.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota8.Text = "0";
            // 
            // txtValor8
            // 
            this.txtValor8.Location = new System.Drawing.Point(540, 195);
            this.txtValor8.Name = "txtValor8";
            this.txtValor8.Size = new System.Drawing.Size(80, 20);
            this.txtValor8.TabIndex = 54;
            this.txtValor8.NoDigitsAfterDecimalSymbol = 2;
            this.txtValor8.Text = "0";
            // 
            // txtNota9
            // 
            this.txtNota9.Location = new System.Drawing.Point(630, 195);
            this.txtNota9.Name = "txtNota9";
            this.txtNota9.Size = new System.Drawing.Size(80, 20);
            this.txtNota9.TabIndex = 55;
            this.txtNota9.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota9.Text = "0";
            // 
            // txtValor9
            // 
            this.txtValor9.Location = new System.Drawing.Point(715, 195);
            this.txtValor9.Name = "txtValor9";
            this.txtValor9.Size = new System.Drawing.Size(80, 20);
            this.txtValor9.TabIndex = 56;
            this.txtValor9.NoDigitsAfterDecimalSymbol = 2;
            this.txtValor9.Text = "0";
            // 
            // txtNota10
            // 
            this.txtNota10.Location = new System.Drawing.Point(805, 195);
            this.txtNota10.Name = "txtNota10";
            this.txtNota10.Size = new System.Drawing.Size(80, 20);
            this.txtNota10.TabIndex = 57;
            this.txtNota10.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota10.Text = "0";
            // 
            // txtValor10
            // 
            this.txtValor10.Location = new System.Drawing.Point(890, 195);
            this.txtValor10.Name = "txtValor10";
            this.txtValor10.Size = new System.Drawing.Size(80, 20);
            this.txtValor10.TabIndex = 58;
            this.txtValor10.NoDigitsAfterDecimalSymbol = 2;
            this.txtValor10.Text = "0";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 228);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 13);
            this.label17.TabIndex = 59;
            this.label17.Text = "Prazo";
            this.label17.AutoSize = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(60, 228);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 13);
            this.label18.TabIndex = 60;
            this.label18.Text = "Vencimento";
            this.label18.AutoSize = true;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(145, 228);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(40, 13);
            this.label19.TabIndex = 61;
            this.label19.Text = "Valor";
            this.label19.AutoSize = true;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(230, 228);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(49, 13);
            this.label20.TabIndex = 62;
            this.label20.Text = "Emissão";
            this.label20.AutoSize = true;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(315, 228);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 13);
            this.label21.TabIndex = 63;
            this.label21.Text = "Observação";
            this.label21.AutoSize = true;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(500, 228);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 13);
            this.label22.TabIndex = 64;
            this.label22.Text = "Prazo";
            this.label22.AutoSize = true;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(550, 228);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(70, 13);
            this.label23.TabIndex = 65;
            this.label23.Text = "Vencimento";
            this.label23.AutoSize = true;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(635, 228);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(40, 13);
            this.label24.TabIndex = 66;
            this.label24.Text = "Valor";
            this.label24.AutoSize = true;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(720, 228);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(49, 13);
            this.label25.TabIndex = 67;
            this.label25.Text = "Emissão";
            this.label25.AutoSize = true;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(805, 228);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(70, 13);
            this.label26.TabIndex = 68;
            this.label26.Text = "Observação";
            this.label26.AutoSize = true;
            // 
            // txtPz1
            // 
            this.txtPz1.Location = new System.Drawing.Point(10, 245);
            this.txtPz1.Name = "txtPz1";
            this.txtPz1.Size = new System.Drawing.Size(45, 20);
            this.txtPz1.TabIndex = 69;
            this.txtPz1.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz1.Text = "0";
            this.txtPz1.Leave += new System.EventHandler(this.txtPz1_Leave);
            // 
            // txtDt1
            // 
            this.txtDt1.Location = new System.Drawing.Point(60, 245);
            this.txtDt1.Name = "txtDt1";
            this.txtDt1.Size = new System.Drawing.Size(80, 20);
            this.txtDt1.TabIndex = 70;
            this.txtDt1.Mask = "00/00/0000";
            this.txtDt1.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr1
            // 
            this.txtVlr1.Location = new System.Drawing.Point(145, 245);
            this.txtVlr1.Name = "txtVlr1";
            this.txtVlr1.Size = new System.Drawing.Size(80, 20);
            this.txtVlr1.TabIndex = 71;
            this.txtVlr1.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr1.Text = "0";
            // 
            // txtEm1
            // 
            this.txtEm1.Location = new System.Drawing.Point(230, 245);
            this.txtEm1.Name = "txtEm1";
            this.txtEm1.Size = new System.Drawing.Size(80, 20);
            this.txtEm1.TabIndex = 72;
            this.txtEm1.Mask = "00/00/0000";
            this.txtEm1.ValidatingType = typeof(System.DateTime);
            this.txtEm1.Leave += new System.EventHandler(this.txtEm1_Leave);
            // 
            // txtObs1
            // 
            this.txtObs1.Location = new System.Drawing.Point(315, 245);
            this.txtObs1.Name = "txtObs1";
            this.txtObs1.Size = new System.Drawing.Size(160, 20);
            this.txtObs1.TabIndex = 73;
            // 
            // txtPz2
            // 
            this.txtPz2.Location = new System.Drawing.Point(10, 273);
            this.txtPz2.Name = "txtPz2";
            this.txtPz2.Size = new System.Drawing.Size(45, 20);
            this.txtPz2.TabIndex = 74;
            this.txtPz2.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz2.Text = "0";
            this.txtPz2.Leave += new System.EventHandler(this.txtPz2_Leave);
            // 
            // txtDt2
            // 
            this.txtDt2.Location = new System.Drawing.Point(60, 273);
            this.txtDt2.Name = "txtDt2";
            this.txtDt2.Size = new System.Drawing.Size(80, 20);
            this.txtDt2.TabIndex = 75;
            this.txtDt2.Mask = "00/00/0000";
            this.txtDt2.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr2
            // 
            this.txtVlr2.Location = new System.Drawing.Point(145, 273);
            this.txtVlr2.Name = "txtVlr2";
            this.txtVlr2.Size = new System.Drawing.Size(80, 20);
            this.txtVlr2.TabIndex = 76;
            this.txtVlr2.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr2.Text = "0";
            // 
            // txtEm2
            // 
            this.txtEm2.Location = new System.Drawing.Point(230, 273);
            this.txtEm2.Name = "txtEm2";
            this.txtEm2.Size = new System.Drawing.Size(80, 20);
            this.txtEm2.TabIndex = 77;
            this.txtEm2.Mask = "00/00/0000";
            this.txtEm2.ValidatingType = typeof(System.DateTime);
            this.txtEm2.Leave += new System.EventHandler(this.txtEm2_Leave);
            // 
            // txtObs2
            // 
            this.txtObs2.Location = new System.Drawing.Point(315, 273);
            this.txtObs2.Name = "txtObs2";
            this.txtObs2.Size = new System.Drawing.Size(160, 20);
            this.txtObs2.TabIndex = 78;
            // 
            // txtPz3
            // 
            this.txtPz3.Location = new System.Drawing.Point(10, 301);
            this.txtPz3.Name = "txtPz3";
            this.txtPz3.Size = new System.Drawing.Size(45, 20);
            this.txtPz3.TabIndex = 79;
            this.txtPz3.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz3.Text = "0";
            this.txtPz3.Leave += new System.EventHandler(this.txtPz3_Leave);
            // 
            // txtDt3
            // 
            this.txtDt3.Location = new System.Drawing.Point(60, 301);
            this.txtDt3.Name = "txtDt3";
            this.txtDt3.Size = new System.Drawing.Size(80, 20);
            this.txtDt3.TabIndex = 80;
            this.txtDt3.Mask = "00/00/0000";
            this.txtDt3.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr3
            // 
            this.txtVlr3.Location = new System.Drawing.Point(145, 301);
            this.txtVlr3.Name = "txtVlr3";
            this.txtVlr3.Size = new System.Drawing.Size(80, 20);
            this.txtVlr3.TabIndex = 81;
            this.txtVlr3.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr3.Text = "0";
            // 
            // txtEm3
            // 
            this.txtEm3.Location = new System.Drawing.Point(230, 301);
            this.txtEm3.Name = "txtEm3";
            this.txtEm3.Size = new System.Drawing.Size(80, 20);
            this.txtEm3.TabIndex = 82;
            this.txtEm3.Mask = "00/00/0000";
            this.txtEm3.ValidatingType = typeof(System.DateTime);
            this.txtEm3.Leave += new System.EventHandler(this.txtEm3_Leave);
            // 
            // txtObs3
            // 
            this.txtObs3.Location = new System.Drawing.Point(315, 301);
            this.txtObs3.Name = "txtObs3";
            this.txtObs3.Size = new System.Drawing.Size(160, 20);
            this.txtObs3.TabIndex = 83;
            // 
            // txtPz4
            // 
            this.txtPz4.Location = new System.Drawing.Point(10, 329);
            this.txtPz4.Name = "txtPz4";
            this.txtPz4.Size = new System.Drawing.Size(45, 20);
            this.txtPz4.TabIndex = 84;
            this.txtPz4.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz4.Text = "0";
            this.txtPz4.Leave += new System.EventHandler(this.txtPz4_Leave);
            // 
            // txtDt4
            // 
            this.txtDt4.Location = new System.Drawing.Point(60, 329);
            this.txtDt4.Name = "txtDt4";
            this.txtDt4.Size = new System.Drawing.Size(80, 20);
            this.txtDt4.TabIndex = 85;
            this.txtDt4.Mask = "00/00/0000";
            this.txtDt4.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr4
            // 
            this.txtVlr4.Location = new System.Drawing.Point(145, 329);
            this.txtVlr4.Name = "txtVlr4";
            this.txtVlr4.Size = new System.Drawing.Size(80, 20);
            this.txtVlr4.TabIndex = 86;
            this.txtVlr4.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr4.Text = "0";
            // 
            // txtEm4
            // 
            this.txtEm4.Location = new System.Drawing.Point(230, 329);
            this.txtEm4.Name = "txtEm4";
            this.txtEm4.Size = new System.Drawing.Size(80, 20);
            this.txtEm4.TabIndex = 87;
            this.txtEm4.Mask = "00/00/0000";
            this.txtEm4.ValidatingType = typeof(System.DateTime);
            this.txtEm4.Leave += new System.EventHandler(this.txtEm4_Leave);
            // 
            // txtObs4
            // 
            this.txtObs4.Location = new System.Drawing.Point(315, 329);
            this.txtObs4.Name = "txtObs4";
            this.txtObs4.Size = new System.Drawing.Size(160, 20);
            this.txtObs4.TabIndex = 88;
            // 
            // txtPz5
            // 
            this.txtPz5.Location = new System.Drawing.Point(10, 357);
            this.txtPz5.Name = "txtPz5";
            this.txtPz5.Size = new System.Drawing.Size(45, 20);
            this.txtPz5.TabIndex = 89;
            this.txtPz5.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz5.Text = "0";
            this.txtPz5.Leave += new System.EventHandler(this.txtPz5_Leave);
            // 
            // txtDt5
            // 
            this.txtDt5.Location = new System.Drawing.Point(60, 357);
            this.txtDt5.Name = "txtDt5";
            this.txtDt5.Size = new System.Drawing.Size(80, 20);
            this.txtDt5.TabIndex = 90;
            this.txtDt5.Mask = "00/00/0000";
            this.txtDt5.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr5
            // 
            this.txtVlr5.Location = new System.Drawing.Point(145, 357);
            this.txtVlr5.Name = "txtVlr5";
            this.txtVlr5.Size = new System.Drawing.Size(80, 20);
            this.txtVlr5.TabIndex = 91;
            this.txtVlr5.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr5.Text = "0";
            // 
            // txtEm5
            // 
            this.txtEm5.Location = new System.Drawing.Point(230, 357);
            this.txtEm5.Name = "txtEm5";
            this.txtEm5.Size = new System.Drawing.Size(80, 20);
            this.txtEm5.TabIndex = 92;
            this.txtEm5.Mask = "00/00/0000";
            this.txtEm5.ValidatingType = typeof(System.DateTime);
            this.txtEm5.Leave += new System.EventHandler(this.txtEm5_Leave);
            // 
            // txtObs5
            // 
            this.txtObs5.Location = new System.Drawing.Point(315, 357);
            this.txtObs5.Name = "txtObs5";
            this.txtObs5.Size = new System.Drawing.Size(160, 20);
            this.txtObs5.TabIndex = 93;
            // 
            // txtPz6
            // 
            this.txtPz6.Location = new System.Drawing.Point(10, 385);
            this.txtPz6.Name = "txtPz6";
            this.txtPz6.Size = new System.Drawing.Size(45, 20);
            this.txtPz6.TabIndex = 94;
            this.txtPz6.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz6.Text = "0";
            this.txtPz6.Leave += new System.EventHandler(this.txtPz6_Leave);
            // 
            // txtDt6
            // 
            this.txtDt6.Location = new System.Drawing.Point(60, 385);
            this.txtDt6.Name = "txtDt6";
            this.txtDt6.Size = new System.Drawing.Size(80, 20);
            this.txtDt6.TabIndex = 95;
            this.txtDt6.Mask = "00/00/0000";
            this.txtDt6.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr6
            // 
            this.txtVlr6.Location = new System.Drawing.Point(145, 385);
            this.txtVlr6.Name = "txtVlr6";
            this.txtVlr6.Size = new System.Drawing.Size(80, 20);
            this.txtVlr6.TabIndex = 96;
            this.txtVlr6.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr6.Text = "0";
            // 
            // txtEm6
            // 
            this.txtEm6.Location = new System.Drawing.Point(230, 385);
            this.txtEm6.Name = "txtEm6";
            this.txtEm6.Size = new System.Drawing.Size(80, 20);
            this.txtEm6.TabIndex = 97;
            this.txtEm6.Mask = "00/00/0000";
            this.txtEm6.ValidatingType = typeof(System.DateTime);
            this.txtEm6.Leave += new System.EventHandler(this.txtEm6_Leave);
            // 
            // txtObs6
            // 
            this.txtObs6.Location = new System.Drawing.Point(315, 385);
            this.txtObs6.Name = "txtObs6";
            this.txtObs6.Size = new System.Drawing.Size(160, 20);
            this.txtObs6.TabIndex = 98;
            // 
            // txtPz7
            // 
            this.txtPz7.Location = new System.Drawing.Point(10, 413);
            this.txtPz7.Name = "txtPz7";
            this.txtPz7.Size = new System.Drawing.Size(45, 20);
            this.txtPz7.TabIndex = 99;
            this.txtPz7.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz7.Text = "0";
            this.txtPz7.Leave += new System.EventHandler(this.txtPz7_Leave);
            // 
            // txtDt7
            // 
            this.txtDt7.Location = new System.Drawing.Point(60, 413);
            this.txtDt7.Name = "txtDt7";
            this.txtDt7.Size = new System.Drawing.Size(80, 20);
            this.txtDt7.TabIndex = 100;
            this.txtDt7.Mask = "00/00/0000";
            this.txtDt7.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr7
            // 
            this.txtVlr7.Location = new System.Drawing.Point(145, 413);
            this.txtVlr7.Name = "txtVlr7";
            this.txtVlr7.Size = new System.Drawing.Size(80, 20);
            this.txtVlr7.TabIndex = 101;
            this.txtVlr7.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr7.Text = "0";
            // 
            // txtEm7
            // 
            this.txtEm7.Location = new System.Drawing.Point(230, 413);
            this.txtEm7.Name = "txtEm7";
            this.txtEm7.Size = new System.Drawing.Size(80, 20);
            this.txtEm7.TabIndex = 102;
            this.txtEm7.Mask = "00/00/0000";
            this.txtEm7.ValidatingType = typeof(System.DateTime);
            this.txtEm7.Leave += new System.EventHandler(this.txtEm7_Leave);
            // 
            // txtObs7
            // 
            this.txtObs7.Location = new System.Drawing.Point(315, 413);
            this.txtObs7.Name = "txtObs7";
            this.txtObs7.Size = new System.Drawing.Size(160, 20);
            this.txtObs7.TabIndex = 103;
            // 
            // txtPz8
            // 
            this.txtPz8.Location = new System.Drawing.Point(10, 441);
            this.txtPz8.Name = "txtPz8";
            this.txtPz8.Size = new System.Drawing.Size(45, 20);
            this.txtPz8.TabIndex = 104;
            this.txtPz8.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz8.Text = "0";
            this.txtPz8.Leave += new System.EventHandler(this.txtPz8_Leave);
            // 
            // txtDt8
            // 
            this.txtDt8.Location = new System.Drawing.Point(60, 441);
            this.txtDt8.Name = "txtDt8";
            this.txtDt8.Size = new System.Drawing.Size(80, 20);
            this.txtDt8.TabIndex = 105;
            this.txtDt8.Mask = "00/00/0000";
            this.txtDt8.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr8
            // 
            this.txtVlr8.Location = new System.Drawing.Point(145, 441);
            this.txtVlr8.Name = "txtVlr8";
            this.txtVlr8.Size = new System.Drawing.Size(80, 20);
            this.txtVlr8.TabIndex = 106;
            this.txtVlr8.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr8.Text = "0";
            // 
            // txtEm8
            // 
            this.txtEm8.Location = new System.Drawing.Point(230, 441);
            this.txtEm8.Name = "txtEm8";
            this.txtEm8.Size = new System.Drawing.Size(80, 20);
            this.txtEm8.TabIndex = 107;
            this.txtEm8.Mask = "00/00/0000";
            this.txtEm8.ValidatingType = typeof(System.DateTime);
            this.txtEm8.Leave += new System.EventHandler(this.txtEm8_Leave);
            // 
            // txtObs8
            // 
            this.txtObs8.Location = new System.Drawing.Point(315, 441);
            this.txtObs8.Name = "txtObs8";
            this.txtObs8.Size = new System.Drawing.Size(160, 20);
            this.txtObs8.TabIndex = 108;
            // 
            // txtPz9
            // 
            this.txtPz9.Location = new System.Drawing.Point(10, 469);
            this.txtPz9.Name = "txtPz9";
            this.txtPz9.Size = new System.Drawing.Size(45, 20);
            this.txtPz9.TabIndex = 109;
            this.txtPz9.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz9.Text = "0";
            this.txtPz9.Leave += new System.EventHandler(this.txtPz9_Leave);
            // 
            // txtDt9
            // 
            this.txtDt9.Location = new System.Drawing.Point(60, 469);
            this.txtDt9.Name = "txtDt9";
            this.txtDt9.Size = new System.Drawing.Size(80, 20);
            this.txtDt9.TabIndex = 110;
            this.txtDt9.Mask = "00/00/0000";
            this.txtDt9.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr9
            // 
            this.txtVlr9.Location = new System.Drawing.Point(145, 469);
            this.txtVlr9.Name = "txtVlr9";
            this.txtVlr9.Size = new System.Drawing.Size(80, 20);
            this.txtVlr9.TabIndex = 111;
            this.txtVlr9.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr9.Text = "0";
            // 
            // txtEm9
            // 
            this.txtEm9.Location = new System.Drawing.Point(230, 469);
            this.txtEm9.Name = "txtEm9";
            this.txtEm9.Size = new System.Drawing.Size(80, 20);
            this.txtEm9.TabIndex = 112;
            this.txtEm9.Mask = "00/00/0000";
            this.txtEm9.ValidatingType = typeof(System.DateTime);
            this.txtEm9.Leave += new System.EventHandler(this.txtEm9_Leave);
            // 
            // txtObs9
            // 
            this.txtObs9.Location = new System.Drawing.Point(315, 469);
            this.txtObs9.Name = "txtObs9";
            this.txtObs9.Size = new System.Drawing.Size(160, 20);
            this.txtObs9.TabIndex = 113;
            // 
            // txtPz10
            // 
            this.txtPz10.Location = new System.Drawing.Point(10, 497);
            this.txtPz10.Name = "txtPz10";
            this.txtPz10.Size = new System.Drawing.Size(45, 20);
            this.txtPz10.TabIndex = 114;
            this.txtPz10.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz10.Text = "0";
            this.txtPz10.Leave += new System.EventHandler(this.txtPz10_Leave);
            // 
            // txtDt10
            // 
            this.txtDt10.Location = new System.Drawing.Point(60, 497);
            this.txtDt10.Name = "txtDt10";
            this.txtDt10.Size = new System.Drawing.Size(80, 20);
            this.txtDt10.TabIndex = 115;
            this.txtDt10.Mask = "00/00/0000";
            this.txtDt10.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr10
            // 
            this.txtVlr10.Location = new System.Drawing.Point(145, 497);
            this.txtVlr10.Name = "txtVlr10";
            this.txtVlr10.Size = new System.Drawing.Size(80, 20);
            this.txtVlr10.TabIndex = 116;
            this.txtVlr10.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr10.Text = "0";
            // 
            // txtEm10
            // 
            this.txtEm10.Location = new System.Drawing.Point(230, 497);
            this.txtEm10.Name = "txtEm10";
            this.txtEm10.Size = new System.Drawing.Size(80, 20);
            this.txtEm10.TabIndex = 117;
            this.txtEm10.Mask = "00/00/0000";
            this.txtEm10.ValidatingType = typeof(System.DateTime);
            this.txtEm10.Leave += new System.EventHandler(this.txtEm10_Leave);
            // 
            // txtObs10
            // 
            this.txtObs10.Location = new System.Drawing.Point(315, 497);
            this.txtObs10.Name = "txtObs10";
            this.txtObs10.Size = new System.Drawing.Size(160, 20);
            this.txtObs10.TabIndex = 118;
            // 
            // txtPz11
            // 
            this.txtPz11.Location = new System.Drawing.Point(10, 525);
            this.txtPz11.Name = "txtPz11";
            this.txtPz11.Size = new System.Drawing.Size(45, 20);
            this.txtPz11.TabIndex = 119;
            this.txtPz11.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz11.Text = "0";
            this.txtPz11.Leave += new System.EventHandler(this.txtPz11_Leave);
            // 
            // txtDt11
            // 
            this.txtDt11.Location = new System.Drawing.Point(60, 525);
            this.txtDt11.Name = "txtDt11";
            this.txtDt11.Size = new System.Drawing.Size(80, 20);
            this.txtDt11.TabIndex = 120;
            this.txtDt11.Mask = "00/00/0000";
            this.txtDt11.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr11
            // 
            this.txtVlr11.Location = new System.Drawing.Point(145, 525);
            this.txtVlr11.Name = "txtVlr11";
            this.txtVlr11.Size = new System.Drawing.Size(80, 20);
            this.txtVlr11.TabIndex = 121;
            this.txtVlr11.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr11.Text = "0";
            // 
            // txtEm11
            // 
            this.txtEm11.Location = new System.Drawing.Point(230, 525);
            this.txtEm11.Name = "txtEm11";
            this.txtEm11.Size = new System.Drawing.Size(80, 20);
            this.txtEm11.TabIndex = 122;
            this.txtEm11.Mask = "00/00/0000";
            this.txtEm11.ValidatingType = typeof(System.DateTime);
            this.txtEm11.Leave += new System.EventHandler(this.txtEm11_Leave);
            // 
            // txtObs11
            // 
            this.txtObs11.Location = new System.Drawing.Point(315, 525);
            this.txtObs11.Name = "txtObs11";
            this.txtObs11.Size = new System.Drawing.Size(160, 20);
            this.txtObs11.TabIndex = 123;
            // 
            // txtPz12
            // 
            this.txtPz12.Location = new System.Drawing.Point(10, 553);
            this.txtPz12.Name = "txtPz12";
            this.txtPz12.Size = new System.Drawing.Size(45, 20);
            this.txtPz12.TabIndex = 124;
            this.txtPz12.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz12.Text = "0";
            this.txtPz12.Leave += new System.EventHandler(this.txtPz12_Leave);
            // 
            // txtDt12
            // 
            this.txtDt12.Location = new System.Drawing.Point(60, 553);
            this.txtDt12.Name = "txtDt12";
            this.txtDt12.Size = new System.Drawing.Size(80, 20);
            this.txtDt12.TabIndex = 125;
            this.txtDt12.Mask = "00/00/0000";
            this.txtDt12.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr12
            // 
            this.txtVlr12.Location = new System.Drawing.Point(145, 553);
            this.txtVlr12.Name = "txtVlr12";
            this.txtVlr12.Size = new System.Drawing.Size(80, 20);
            this.txtVlr12.TabIndex = 126;
            this.txtVlr12.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr12.Text = "0";
            // 
            // txtEm12
            // 
            this.txtEm12.Location = new System.Drawing.Point(230, 553);
            this.txtEm12.Name = "txtEm12";
            this.txtEm12.Size = new System.Drawing.Size(80, 20);
            this.txtEm12.TabIndex = 127;
            this.txtEm12.Mask = "00/00/0000";
            this.txtEm12.ValidatingType = typeof(System.DateTime);
            this.txtEm12.Leave += new System.EventHandler(this.txtEm12_Leave);
            // 
            // txtObs12
            // 
            this.txtObs12.Location = new System.Drawing.Point(315, 553);
            this.txtObs12.Name = "txtObs12";
            this.txtObs12.Size = new System.Drawing.Size(160, 20);
            this.txtObs12.TabIndex = 128;
            // 
            // txtPz13
            // 
            this.txtPz13.Location = new System.Drawing.Point(500, 245);
            this.txtPz13.Name = "txtPz13";
            this.txtPz13.Size = new System.Drawing.Size(45, 20);
            this.txtPz13.TabIndex = 129;
            this.txtPz13.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz13.Text = "0";
            this.txtPz13.Leave += new System.EventHandler(this.txtPz13_Leave);
            // 
            // txtDt13
            // 
            this.txtDt13.Location = new System.Drawing.Point(550, 245);
            this.txtDt13.Name = "txtDt13";
            this.txtDt13.Size = new System.Drawing.Size(80, 20);
            this.txtDt13.TabIndex = 130;
            this.txtDt13.Mask = "00/00/0000";
            this.txtDt13.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr13
            // 
            this.txtVlr13.Location = new System.Drawing.Point(635, 245);
            this.txtVlr13.Name = "txtVlr13";
            this.txtVlr13.Size = new System.Drawing.Size(80, 20);
            this.txtVlr13.TabIndex = 131;
            this.txtVlr13.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr13.Text = "0";
            // 
            // txtEm13
            // 
            this.txtEm13.Location = new System.Drawing.Point(720, 245);
            this.txtEm13.Name = "txtEm13";
            this.txtEm13.Size = new System.Drawing.Size(80, 20);
            this.txtEm13.TabIndex = 132;
            this.txtEm13.Mask = "00/00/0000";
            this.txtEm13.ValidatingType = typeof(System.DateTime);
            this.txtEm13.Leave += new System.EventHandler(this.txtEm13_Leave);
            // 
            // txtObs13
            // 
            this.txtObs13.Location = new System.Drawing.Point(805, 245);
            this.txtObs13.Name = "txtObs13";
            this.txtObs13.Size = new System.Drawing.Size(160, 20);
            this.txtObs13.TabIndex = 133;
            // 
            // txtPz14
            // 
            this.txtPz14.Location = new System.Drawing.Point(500, 273);
            this.txtPz14.Name = "txtPz14";
            this.txtPz14.Size = new System.Drawing.Size(45, 20);
            this.txtPz14.TabIndex = 134;
            this.txtPz14.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz14.Text = "0";
            this.txtPz14.Leave += new System.EventHandler(this.txtPz14_Leave);
            // 
            // txtDt14
            // 
            this.txtDt14.Location = new System.Drawing.Point(550, 273);
            this.txtDt14.Name = "txtDt14";
            this.txtDt14.Size = new System.Drawing.Size(80, 20);
            this.txtDt14.TabIndex = 135;
            this.txtDt14.Mask = "00/00/0000";
            this.txtDt14.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr14
            // 
            this.txtVlr14.Location = new System.Drawing.Point(635, 273);
            this.txtVlr14.Name = "txtVlr14";
            this.txtVlr14.Size = new System.Drawing.Size(80, 20);
            this.txtVlr14.TabIndex = 136;
            this.txtVlr14.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr14.Text = "0";
            // 
            // txtEm14
            // 
            this.txtEm14.Location = new System.Drawing.Point(720, 273);
            this.txtEm14.Name = "txtEm14";
            this.txtEm14.Size = new System.Drawing.Size(80, 20);
            this.txtEm14.TabIndex = 137;
            this.txtEm14.Mask = "00/00/0000";
            this.txtEm14.ValidatingType = typeof(System.DateTime);
            this.txtEm14.Leave += new System.EventHandler(this.txtEm14_Leave);
            // 
            // txtObs14
            // 
            this.txtObs14.Location = new System.Drawing.Point(805, 273);
            this.txtObs14.Name = "txtObs14";
            this.txtObs14.Size = new System.Drawing.Size(160, 20);
            this.txtObs14.TabIndex = 138;
            // 
            // txtPz15
            // 
            this.txtPz15.Location = new System.Drawing.Point(500, 301);
            this.txtPz15.Name = "txtPz15";
            this.txtPz15.Size = new System.Drawing.Size(45, 20);
            this.txtPz15.TabIndex = 139;
            this.txtPz15.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz15.Text = "0";
            this.txtPz15.Leave += new System.EventHandler(this.txtPz15_Leave);
            // 
            // txtDt15
            // 
            this.txtDt15.Location = new System.Drawing.Point(550, 301);
            this.txtDt15.Name = "txtDt15";
            this.txtDt15.Size = new System.Drawing.Size(80, 20);
            this.txtDt15.TabIndex = 140;
            this.txtDt15.Mask = "00/00/0000";
            this.txtDt15.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr15
            // 
            this.txtVlr15.Location = new System.Drawing.Point(635, 301);
            this.txtVlr15.Name = "txtVlr15";
            this.txtVlr15.Size = new System.Drawing.Size(80, 20);
            this.txtVlr15.TabIndex = 141;
            this.txtVlr15.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr15.Text = "0";
            // 
            // txtEm15
            // 
            this.txtEm15.Location = new System.Drawing.Point(720, 301);
            this.txtEm15.Name = "txtEm15";
            this.txtEm15.Size = new System.Drawing.Size(80, 20);
            this.txtEm15.TabIndex = 142;
            this.txtEm15.Mask = "00/00/0000";
            this.txtEm15.ValidatingType = typeof(System.DateTime);
            this.txtEm15.Leave += new System.EventHandler(this.txtEm15_Leave);
            // 
            // txtObs15
            // 
            this.txtObs15.Location = new System.Drawing.Point(805, 301);
            this.txtObs15.Name = "txtObs15";
            this.txtObs15.Size = new System.Drawing.Size(160, 20);
            this.txtObs15.TabIndex = 143;
            // 
            // txtPz16
            // 
            this.txtPz16.Location = new System.Drawing.Point(500, 329);
            this.txtPz16.Name = "txtPz16";
            this.txtPz16.Size = new System.Drawing.Size(45, 20);
            this.txtPz16.TabIndex = 144;
            this.txtPz16.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz16.Text = "0";
            this.txtPz16.Leave += new System.EventHandler(this.txtPz16_Leave);
            // 
            // txtDt16
            // 
            this.txtDt16.Location = new System.Drawing.Point(550, 329);
            this.txtDt16.Name = "txtDt16";
            this.txtDt16.Size = new System.Drawing.Size(80, 20);
            this.txtDt16.TabIndex = 145;
            this.txtDt16.Mask = "00/00/0000";
            this.txtDt16.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr16
            // 
            this.txtVlr16.Location = new System.Drawing.Point(635, 329);
            this.txtVlr16.Name = "txtVlr16";
            this.txtVlr16.Size = new System.Drawing.Size(80, 20);
            this.txtVlr16.TabIndex = 146;
            this.txtVlr16.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr16.Text = "0";
            // 
            // txtEm16
            // 
            this.txtEm16.Location = new System.Drawing.Point(720, 329);
            this.txtEm16.Name = "txtEm16";
            this.txtEm16.Size = new System.Drawing.Size(80, 20);
            this.txtEm16.TabIndex = 147;
            this.txtEm16.Mask = "00/00/0000";
            this.txtEm16.ValidatingType = typeof(System.DateTime);
            this.txtEm16.Leave += new System.EventHandler(this.txtEm16_Leave);
            // 
            // txtObs16
            // 
            this.txtObs16.Location = new System.Drawing.Point(805, 329);
            this.txtObs16.Name = "txtObs16";
            this.txtObs16.Size = new System.Drawing.Size(160, 20);
            this.txtObs16.TabIndex = 148;
            // 
            // txtPz17
            // 
            this.txtPz17.Location = new System.Drawing.Point(500, 357);
            this.txtPz17.Name = "txtPz17";
            this.txtPz17.Size = new System.Drawing.Size(45, 20);
            this.txtPz17.TabIndex = 149;
            this.txtPz17.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz17.Text = "0";
            this.txtPz17.Leave += new System.EventHandler(this.txtPz17_Leave);
            // 
            // txtDt17
            // 
            this.txtDt17.Location = new System.Drawing.Point(550, 357);
            this.txtDt17.Name = "txtDt17";
            this.txtDt17.Size = new System.Drawing.Size(80, 20);
            this.txtDt17.TabIndex = 150;
            this.txtDt17.Mask = "00/00/0000";
            this.txtDt17.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr17
            // 
            this.txtVlr17.Location = new System.Drawing.Point(635, 357);
            this.txtVlr17.Name = "txtVlr17";
            this.txtVlr17.Size = new System.Drawing.Size(80, 20);
            this.txtVlr17.TabIndex = 151;
            this.txtVlr17.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr17.Text = "0";
            // 
            // txtEm17
            // 
            this.txtEm17.Location = new System.Drawing.Point(720, 357);
            this.txtEm17.Name = "txtEm17";
            this.txtEm17.Size = new System.Drawing.Size(80, 20);
            this.txtEm17.TabIndex = 152;
            this.txtEm17.Mask = "00/00/0000";
            this.txtEm17.ValidatingType = typeof(System.DateTime);
            this.txtEm17.Leave += new System.EventHandler(this.txtEm17_Leave);
            // 
            // txtObs17
            // 
            this.txtObs17.Location = new System.Drawing.Point(805, 357);
            this.txtObs17.Name = "txtObs17";
            this.txtObs17.Size = new System.Drawing.Size(160, 20);
            this.txtObs17.TabIndex = 153;
            // 
            // txtPz18
            // 
            this.txtPz18.Location = new System.Drawing.Point(500, 385);
            this.txtPz18.Name = "txtPz18";
            this.txtPz18.Size = new System.Drawing.Size(45, 20);
            this.txtPz18.TabIndex = 154;
            this.txtPz18.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz18.Text = "0";
            this.txtPz18.Leave += new System.EventHandler(this.txtPz18_Leave);
            // 
            // txtDt18
            // 
            this.txtDt18.Location = new System.Drawing.Point(550, 385);
            this.txtDt18.Name = "txtDt18";
            this.txtDt18.Size = new System.Drawing.Size(80, 20);
            this.txtDt18.TabIndex = 155;
            this.txtDt18.Mask = "00/00/0000";
            this.txtDt18.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr18
            // 
            this.txtVlr18.Location = new System.Drawing.Point(635, 385);
            this.txtVlr18.Name = "txtVlr18";
            this.txtVlr18.Size = new System.Drawing.Size(80, 20);
            this.txtVlr18.TabIndex = 156;
            this.txtVlr18.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr18.Text = "0";
            // 
            // txtEm18
            // 
            this.txtEm18.Location = new System.Drawing.Point(720, 385);
            this.txtEm18.Name = "txtEm18";
            this.txtEm18.Size = new System.Drawing.Size(80, 20);
            this.txtEm18.TabIndex = 157;
            this.txtEm18.Mask = "00/00/0000";
            this.txtEm18.ValidatingType = typeof(System.DateTime);
            this.txtEm18.Leave += new System.EventHandler(this.txtEm18_Leave);
            // 
            // txtObs18
            // 
            this.txtObs18.Location = new System.Drawing.Point(805, 385);
            this.txtObs18.Name = "txtObs18";
            this.txtObs18.Size = new System.Drawing.Size(160, 20);
            this.txtObs18.TabIndex = 158;
            // 
            // txtPz19
            // 
            this.txtPz19.Location = new System.Drawing.Point(500, 413);
            this.txtPz19.Name = "txtPz19";
            this.txtPz19.Size = new System.Drawing.Size(45, 20);
            this.txtPz19.TabIndex = 159;
            this.txtPz19.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz19.Text = "0";
            this.txtPz19.Leave += new System.EventHandler(this.txtPz19_Leave);
            // 
            // txtDt19
            // 
            this.txtDt19.Location = new System.Drawing.Point(550, 413);
            this.txtDt19.Name = "txtDt19";
            this.txtDt19.Size = new System.Drawing.Size(80, 20);
            this.txtDt19.TabIndex = 160;
            this.txtDt19.Mask = "00/00/0000";
            this.txtDt19.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr19
            // 
            this.txtVlr19.Location = new System.Drawing.Point(635, 413);
            this.txtVlr19.Name = "txtVlr19";
            this.txtVlr19.Size = new System.Drawing.Size(80, 20);
            this.txtVlr19.TabIndex = 161;
            this.txtVlr19.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr19.Text = "0";
            // 
            // txtEm19
            // 
            this.txtEm19.Location = new System.Drawing.Point(720, 413);
            this.txtEm19.Name = "txtEm19";
            this.txtEm19.Size = new System.Drawing.Size(80, 20);
            this.txtEm19.TabIndex = 162;
            this.txtEm19.Mask = "00/00/0000";
            this.txtEm19.ValidatingType = typeof(System.DateTime);
            this.txtEm19.Leave += new System.EventHandler(this.txtEm19_Leave);
            // 
            // txtObs19
            // 
            this.txtObs19.Location = new System.Drawing.Point(805, 413);
            this.txtObs19.Name = "txtObs19";
            this.txtObs19.Size = new System.Drawing.Size(160, 20);
            this.txtObs19.TabIndex = 163;
            // 
            // txtPz20
            // 
            this.txtPz20.Location = new System.Drawing.Point(500, 441);
            this.txtPz20.Name = "txtPz20";
            this.txtPz20.Size = new System.Drawing.Size(45, 20);
            this.txtPz20.TabIndex = 164;
            this.txtPz20.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz20.Text = "0";
            this.txtPz20.Leave += new System.EventHandler(this.txtPz20_Leave);
            // 
            // txtDt20
            // 
            this.txtDt20.Location = new System.Drawing.Point(550, 441);
            this.txtDt20.Name = "txtDt20";
            this.txtDt20.Size = new System.Drawing.Size(80, 20);
            this.txtDt20.TabIndex = 165;
            this.txtDt20.Mask = "00/00/0000";
            this.txtDt20.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr20
            // 
            this.txtVlr20.Location = new System.Drawing.Point(635, 441);
            this.txtVlr20.Name = "txtVlr20";
            this.txtVlr20.Size = new System.Drawing.Size(80, 20);
            this.txtVlr20.TabIndex = 166;
            this.txtVlr20.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr20.Text = "0";
            // 
            // txtEm20
            // 
            this.txtEm20.Location = new System.Drawing.Point(720, 441);
            this.txtEm20.Name = "txtEm20";
            this.txtEm20.Size = new System.Drawing.Size(80, 20);
            this.txtEm20.TabIndex = 167;
            this.txtEm20.Mask = "00/00/0000";
            this.txtEm20.ValidatingType = typeof(System.DateTime);
            this.txtEm20.Leave += new System.EventHandler(this.txtEm20_Leave);
            // 
            // txtObs20
            // 
            this.txtObs20.Location = new System.Drawing.Point(805, 441);
            this.txtObs20.Name = "txtObs20";
            this.txtObs20.Size = new System.Drawing.Size(160, 20);
            this.txtObs20.TabIndex = 168;
            // 
            // txtPz21
            // 
            this.txtPz21.Location = new System.Drawing.Point(500, 469);
            this.txtPz21.Name = "txtPz21";
            this.txtPz21.Size = new System.Drawing.Size(45, 20);
            this.txtPz21.TabIndex = 169;
            this.txtPz21.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz21.Text = "0";
            this.txtPz21.Leave += new System.EventHandler(this.txtPz21_Leave);
            // 
            // txtDt21
            // 
            this.txtDt21.Location = new System.Drawing.Point(550, 469);
            this.txtDt21.Name = "txtDt21";
            this.txtDt21.Size = new System.Drawing.Size(80, 20);
            this.txtDt21.TabIndex = 170;
            this.txtDt21.Mask = "00/00/0000";
            this.txtDt21.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr21
            // 
            this.txtVlr21.Location = new System.Drawing.Point(635, 469);
            this.txtVlr21.Name = "txtVlr21";
            this.txtVlr21.Size = new System.Drawing.Size(80, 20);
            this.txtVlr21.TabIndex = 171;
            this.txtVlr21.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr21.Text = "0";
            // 
            // txtEm21
            // 
            this.txtEm21.Location = new System.Drawing.Point(720, 469);
            this.txtEm21.Name = "txtEm21";
            this.txtEm21.Size = new System.Drawing.Size(80, 20);
            this.txtEm21.TabIndex = 172;
            this.txtEm21.Mask = "00/00/0000";
            this.txtEm21.ValidatingType = typeof(System.DateTime);
            this.txtEm21.Leave += new System.EventHandler(this.txtEm21_Leave);
            // 
            // txtObs21
            // 
            this.txtObs21.Location = new System.Drawing.Point(805, 469);
            this.txtObs21.Name = "txtObs21";
            this.txtObs21.Size = new System.Drawing.Size(160, 20);
            this.txtObs21.TabIndex = 173;
            // 
            // txtPz22
            // 
            this.txtPz22.Location = new System.Drawing.Point(500, 497);
            this.txtPz22.Name = "txtPz22";
            this.txtPz22.Size = new System.Drawing.Size(45, 20);
            this.txtPz22.TabIndex = 174;
            this.txtPz22.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz22.Text = "0";
            this.txtPz22.Leave += new System.EventHandler(this.txtPz22_Leave);
            // 
            // txtDt22
            // 
            this.txtDt22.Location = new System.Drawing.Point(550, 497);
            this.txtDt22.Name = "txtDt22";
            this.txtDt22.Size = new System.Drawing.Size(80, 20);
            this.txtDt22.TabIndex = 175;
            this.txtDt22.Mask = "00/00/0000";
            this.txtDt22.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr22
            // 
            this.txtVlr22.Location = new System.Drawing.Point(635, 497);
            this.txtVlr22.Name = "txtVlr22";
            this.txtVlr22.Size = new System.Drawing.Size(80, 20);
            this.txtVlr22.TabIndex = 176;
            this.txtVlr22.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr22.Text = "0";
            // 
            // txtEm22
            // 
            this.txtEm22.Location = new System.Drawing.Point(720, 497);
            this.txtEm22.Name = "txtEm22";
            this.txtEm22.Size = new System.Drawing.Size(80, 20);
            this.txtEm22.TabIndex = 177;
            this.txtEm22.Mask = "00/00/0000";
            this.txtEm22.ValidatingType = typeof(System.DateTime);
            this.txtEm22.Leave += new System.EventHandler(this.txtEm22_Leave);
            // 
            // txtObs22
            // 
            this.txtObs22.Location = new System.Drawing.Point(805, 497);
            this.txtObs22.Name = "txtObs22";
            this.txtObs22.Size = new System.Drawing.Size(160, 20);
            this.txtObs22.TabIndex = 178;
            // 
            // txtPz23
            // 
            this.txtPz23.Location = new System.Drawing.Point(500, 525);
            this.txtPz23.Name = "txtPz23";
            this.txtPz23.Size = new System.Drawing.Size(45, 20);
            this.txtPz23.TabIndex = 179;
            this.txtPz23.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz23.Text = "0";
            this.txtPz23.Leave += new System.EventHandler(this.txtPz23_Leave);
            // 
            // txtDt23
            // 
            this.txtDt23.Location = new System.Drawing.Point(550, 525);
            this.txtDt23.Name = "txtDt23";
            this.txtDt23.Size = new System.Drawing.Size(80, 20);
            this.txtDt23.TabIndex = 180;
            this.txtDt23.Mask = "00/00/0000";
            this.txtDt23.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr23
            // 
            this.txtVlr23.Location = new System.Drawing.Point(635, 525);
            this.txtVlr23.Name = "txtVlr23";
            this.txtVlr23.Size = new System.Drawing.Size(80, 20);
            this.txtVlr23.TabIndex = 181;
            this.txtVlr23.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr23.Text = "0";
            // 
            // txtEm23
            // 
            this.txtEm23.Location = new System.Drawing.Point(720, 525);
            this.txtEm23.Name = "txtEm23";
            this.txtEm23.Size = new System.Drawing.Size(80, 20);
            this.txtEm23.TabIndex = 182;
            this.txtEm23.Mask = "00/00/0000";
            this.txtEm23.ValidatingType = typeof(System.DateTime);
            this.txtEm23.Leave += new System.EventHandler(this.txtEm23_Leave);
            // 
            // txtObs23
            // 
            this.txtObs23.Location = new System.Drawing.Point(805, 525);
            this.txtObs23.Name = "txtObs23";
            this.txtObs23.Size = new System.Drawing.Size(160, 20);
            this.txtObs23.TabIndex = 183;
            // 
            // txtPz24
            // 
            this.txtPz24.Location = new System.Drawing.Point(500, 553);
            this.txtPz24.Name = "txtPz24";
            this.txtPz24.Size = new System.Drawing.Size(45, 20);
            this.txtPz24.TabIndex = 184;
            this.txtPz24.NoDigitsAfterDecimalSymbol = 0;
            this.txtPz24.Text = "0";
            this.txtPz24.Leave += new System.EventHandler(this.txtPz24_Leave);
            // 
            // txtDt24
            // 
            this.txtDt24.Location = new System.Drawing.Point(550, 553);
            this.txtDt24.Name = "txtDt24";
            this.txtDt24.Size = new System.Drawing.Size(80, 20);
            this.txtDt24.TabIndex = 185;
            this.txtDt24.Mask = "00/00/0000";
            this.txtDt24.ValidatingType = typeof(System.DateTime);
            // 
            // txtVlr24
            // 
            this.txtVlr24.Location = new System.Drawing.Point(635, 553);
            this.txtVlr24.Name = "txtVlr24";
            this.txtVlr24.Size = new System.Drawing.Size(80, 20);
            this.txtVlr24.TabIndex = 186;
            this.txtVlr24.NoDigitsAfterDecimalSymbol = 2;
            this.txtVlr24.Text = "0";
            // 
            // txtEm24
            // 
            this.txtEm24.Location = new System.Drawing.Point(720, 553);
            this.txtEm24.Name = "txtEm24";
            this.txtEm24.Size = new System.Drawing.Size(80, 20);
            this.txtEm24.TabIndex = 187;
            this.txtEm24.Mask = "00/00/0000";
            this.txtEm24.ValidatingType = typeof(System.DateTime);
            this.txtEm24.Leave += new System.EventHandler(this.txtEm24_Leave);
            // 
            // txtObs24
            // 
            this.txtObs24.Location = new System.Drawing.Point(805, 553);
            this.txtObs24.Name = "txtObs24";
            this.txtObs24.Size = new System.Drawing.Size(160, 20);
            this.txtObs24.TabIndex = 188;
            // 
            // btnDigit
            // 
            this.btnDigit.Location = new System.Drawing.Point(10, 620);
            this.btnDigit.Name = "btnDigit";
            this.btnDigit.Size = new System.Drawing.Size(90, 28);
            this.btnDigit.TabIndex = 189;
            this.btnDigit.Text = "Digitar";
            this.btnDigit.UseVisualStyleBackColor = true;
            this.btnDigit.Click += new System.EventHandler(this.btnDigit_Click);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(105, 620);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(90, 28);
            this.btnConfirma.TabIndex = 190;
            this.btnConfirma.Text = "Confirmar";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Enabled = false;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnAbandona
            // 
            this.btnAbandona.Location = new System.Drawing.Point(200, 620);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(90, 28);
            this.btnAbandona.TabIndex = 191;
            this.btnAbandona.Text = "Abandonar";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Enabled = false;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(905, 620);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(90, 28);
            this.btnSair.TabIndex = 192;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // Frm_DigCtasPagar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1005, 660);
            this.KeyPreview = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Digitação de Contas a Pagar";
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnAbandona);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnDigit);
            this.Controls.Add(this.gbDados);
            this.Name = "Frm_DigCtasPagar";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_DigCtasPagar_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqCtaCtb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pesqCtaCredito)).EndInit();
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
