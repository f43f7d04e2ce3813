/*
 * Lays out the receivables entry form, with every data field starting disabled inside gbDados.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CLASSE;


namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
	public partial class Frm_DigCtasReceber : Form
	{

        /// <summary>
        /// All date fields share txtDt1_Leave, while each prazo field has its own Leave handler.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_DigCtasReceber));
            gbDados = new GroupBox();
            btn_pesqconvenio = new PictureBox();
            txtvend = new NumericBox.NumericBox();
            txtnvend = new TextBox();
            label38 = new Label();
            gbContabilidade = new GroupBox();
            rdbNLancar = new RadioButton();
            rdbLancar = new RadioButton();
            txtPedido26 = new NumericBox.NumericBox();
            txtPedido25 = new NumericBox.NumericBox();
            txtPedido24 = new NumericBox.NumericBox();
            txtPedido23 = new NumericBox.NumericBox();
            txtPedido22 = new NumericBox.NumericBox();
            txtPedido21 = new NumericBox.NumericBox();
            txtPedido20 = new NumericBox.NumericBox();
            txtPedido19 = new NumericBox.NumericBox();
            txtPedido18 = new NumericBox.NumericBox();
            txtPedido17 = new NumericBox.NumericBox();
            txtPedido16 = new NumericBox.NumericBox();
            txtPedido15 = new NumericBox.NumericBox();
            label37 = new Label();
            txtPedido14 = new NumericBox.NumericBox();
            txtPedido13 = new NumericBox.NumericBox();
            txtPedido12 = new NumericBox.NumericBox();
            txtPedido11 = new NumericBox.NumericBox();
            txtPedido10 = new NumericBox.NumericBox();
            txtPedido9 = new NumericBox.NumericBox();
            txtPedido8 = new NumericBox.NumericBox();
            txtPedido7 = new NumericBox.NumericBox();
            txtPedido6 = new NumericBox.NumericBox();
            txtPedido5 = new NumericBox.NumericBox();
            txtPedido4 = new NumericBox.NumericBox();
            txtPedido3 = new NumericBox.NumericBox();
            txtPedido2 = new NumericBox.NumericBox();
            label36 = new Label();
            txtPedido1 = new NumericBox.NumericBox();
            label35 = new Label();
            label34 = new Label();
            txtNrBco26 = new TextBox();
            txtObs26 = new TextBox();
            txtVlr26 = new NumericBox.NumericBox();
            txtDt26 = new MaskedTextBox();
            txtPz26 = new NumericBox.NumericBox();
            label29 = new Label();
            label30 = new Label();
            label31 = new Label();
            label32 = new Label();
            txtNrBco24 = new TextBox();
            txtNrBco25 = new TextBox();
            txtNrBco23 = new TextBox();
            txtNrBco21 = new TextBox();
            txtNrBco22 = new TextBox();
            txtNrBco20 = new TextBox();
            txtNrBco18 = new TextBox();
            txtNrBco19 = new TextBox();
            txtNrBco17 = new TextBox();
            txtNrBco15 = new TextBox();
            txtNrBco16 = new TextBox();
            txtNrBco14 = new TextBox();
            txtObs24 = new TextBox();
            txtObs25 = new TextBox();
            txtObs23 = new TextBox();
            txtObs21 = new TextBox();
            txtObs22 = new TextBox();
            txtObs20 = new TextBox();
            txtObs18 = new TextBox();
            txtObs19 = new TextBox();
            txtObs17 = new TextBox();
            txtObs15 = new TextBox();
            txtObs16 = new TextBox();
            txtObs14 = new TextBox();
            txtVlr25 = new NumericBox.NumericBox();
            txtDt25 = new MaskedTextBox();
            txtPz25 = new NumericBox.NumericBox();
            txtVlr24 = new NumericBox.NumericBox();
            txtDt24 = new MaskedTextBox();
            txtPz24 = new NumericBox.NumericBox();
            txtVlr23 = new NumericBox.NumericBox();
            txtDt23 = new MaskedTextBox();
            txtPz23 = new NumericBox.NumericBox();
            txtVlr22 = new NumericBox.NumericBox();
            txtDt22 = new MaskedTextBox();
            txtPz22 = new NumericBox.NumericBox();
            txtVlr21 = new NumericBox.NumericBox();
            txtDt21 = new MaskedTextBox();
            txtPz21 = new NumericBox.NumericBox();
            txtVlr20 = new NumericBox.NumericBox();
            txtDt20 = new MaskedTextBox();
            txtPz20 = new NumericBox.NumericBox();
            txtVlr19 = new NumericBox.NumericBox();
            txtDt19 = new MaskedTextBox();
            txtPz19 = new NumericBox.NumericBox();
            txtVlr18 = new NumericBox.NumericBox();
            txtDt18 = new MaskedTextBox();
            txtPz18 = new NumericBox.NumericBox();
            txtVlr17 = new NumericBox.NumericBox();
            txtDt17 = new MaskedTextBox();
            txtPz17 = new NumericBox.NumericBox();
            txtVlr16 = new NumericBox.NumericBox();
            txtDt16 = new MaskedTextBox();
            txtPz16 = new NumericBox.NumericBox();
            txtVlr15 = new NumericBox.NumericBox();
            txtDt15 = new MaskedTextBox();
            txtPz15 = new NumericBox.NumericBox();
            txtVlr14 = new NumericBox.NumericBox();
            txtDt14 = new MaskedTextBox();
            txtPz14 = new NumericBox.NumericBox();
            label33 = new Label();
            txtNrBco13 = new TextBox();
            txtObs13 = new TextBox();
            txtVlr13 = new NumericBox.NumericBox();
            txtDt13 = new MaskedTextBox();
            txtPz13 = new NumericBox.NumericBox();
            btnPesqCtaCred = new PictureBox();
            txtNomeCtaCred = new TextBox();
            txtCtaCred = new TextBox();
            label28 = new Label();
            label27 = new Label();
            txtPedido = new NumericBox.NumericBox();
            btnPesqCtaCtb = new PictureBox();
            txtNomeCtaDeb = new TextBox();
            txtCtaDeb = new TextBox();
            label26 = new Label();
            label25 = new Label();
            label24 = new Label();
            label23 = new Label();
            label22 = new Label();
            txtNrBco11 = new TextBox();
            txtNrBco12 = new TextBox();
            txtNrBco10 = new TextBox();
            txtNrBco8 = new TextBox();
            txtNrBco9 = new TextBox();
            txtNrBco7 = new TextBox();
            txtNrBco5 = new TextBox();
            txtNrBco6 = new TextBox();
            txtNrBco4 = new TextBox();
            txtNrBco2 = new TextBox();
            txtNrBco3 = new TextBox();
            txtNrBco1 = new TextBox();
            cmbBanco = new ComboBox();
            lbBanco = new Label();
            cmbSit = new ComboBox();
            label21 = new Label();
            txtObs11 = new TextBox();
            txtObs12 = new TextBox();
            txtObs10 = new TextBox();
            txtObs8 = new TextBox();
            txtObs9 = new TextBox();
            txtObs7 = new TextBox();
            txtObs5 = new TextBox();
            txtObs6 = new TextBox();
            txtObs4 = new TextBox();
            txtObs2 = new TextBox();
            txtObs3 = new TextBox();
            txtObs1 = new TextBox();
            txtVlr12 = new NumericBox.NumericBox();
            txtDt12 = new MaskedTextBox();
            txtPz12 = new NumericBox.NumericBox();
            txtVlr11 = new NumericBox.NumericBox();
            txtDt11 = new MaskedTextBox();
            txtPz11 = new NumericBox.NumericBox();
            txtVlr10 = new NumericBox.NumericBox();
            txtDt10 = new MaskedTextBox();
            txtPz10 = new NumericBox.NumericBox();
            txtVlr9 = new NumericBox.NumericBox();
            txtDt9 = new MaskedTextBox();
            txtPz9 = new NumericBox.NumericBox();
            txtVlr8 = new NumericBox.NumericBox();
            txtDt8 = new MaskedTextBox();
            txtPz8 = new NumericBox.NumericBox();
            txtVlr7 = new NumericBox.NumericBox();
            txtDt7 = new MaskedTextBox();
            txtPz7 = new NumericBox.NumericBox();
            txtVlr6 = new NumericBox.NumericBox();
            txtDt6 = new MaskedTextBox();
            txtPz6 = new NumericBox.NumericBox();
            txtVlr5 = new NumericBox.NumericBox();
            txtDt5 = new MaskedTextBox();
            txtPz5 = new NumericBox.NumericBox();
            txtVlr4 = new NumericBox.NumericBox();
            txtDt4 = new MaskedTextBox();
            txtPz4 = new NumericBox.NumericBox();
            txtVlr3 = new NumericBox.NumericBox();
            txtDt3 = new MaskedTextBox();
            txtPz3 = new NumericBox.NumericBox();
            txtVlr2 = new NumericBox.NumericBox();
            txtDt2 = new MaskedTextBox();
            txtPz2 = new NumericBox.NumericBox();
            txtVlr1 = new NumericBox.NumericBox();
            txtDt1 = new MaskedTextBox();
            txtPz1 = new NumericBox.NumericBox();
            label20 = new Label();
            label19 = new Label();
            cmbCentro = new ComboBox();
            label18 = new Label();
            txtEmissao = new MaskedTextBox();
            label17 = new Label();
            label16 = new Label();
            txtEntrada = new NumericBox.NumericBox();
            label14 = new Label();
            label15 = new Label();
            txtTitulo = new NumericBox.NumericBox();
            txtValorTotal = new NumericBox.NumericBox();
            label12 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            label6 = new Label();
            label4 = new Label();
            label5 = new Label();
            label3 = new Label();
            label2 = new Label();
            txtValor10 = new NumericBox.NumericBox();
            txtNota10 = new NumericBox.NumericBox();
            txtValor9 = new NumericBox.NumericBox();
            txtNota9 = new NumericBox.NumericBox();
            txtValor8 = new NumericBox.NumericBox();
            txtNota8 = new NumericBox.NumericBox();
            txtValor7 = new NumericBox.NumericBox();
            txtNota7 = new NumericBox.NumericBox();
            txtValor6 = new NumericBox.NumericBox();
            txtNota6 = new NumericBox.NumericBox();
            txtValor5 = new NumericBox.NumericBox();
            txtNota5 = new NumericBox.NumericBox();
            txtValor4 = new NumericBox.NumericBox();
            txtNota4 = new NumericBox.NumericBox();
            txtValor3 = new NumericBox.NumericBox();
            txtNota3 = new NumericBox.NumericBox();
            txtValor2 = new NumericBox.NumericBox();
            txtNota2 = new NumericBox.NumericBox();
            txtValor1 = new NumericBox.NumericBox();
            txtNota1 = new NumericBox.NumericBox();
            txtNomeFornec = new TextBox();
            label1 = new Label();
            btnSair = new Button();
            btnAbandona = new Button();
            btnConfirma = new Button();
            btnDigit = new Button();
            txtPedidos = new TextBox();
            label13 = new Label();
            gbDados.SuspendLayout();
            ((ISupportInitialize)btn_pesqconvenio).BeginInit();
            gbContabilidade.SuspendLayout();
            ((ISupportInitialize)btnPesqCtaCred).BeginInit();
            ((ISupportInitialize)btnPesqCtaCtb).BeginInit();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            gbDados.Controls.Add(txtPedidos);
            gbDados.Controls.Add(label13);
            gbDados.Controls.Add(btn_pesqconvenio);
            gbDados.Controls.Add(txtvend);
            gbDados.Controls.Add(txtnvend);
            gbDados.Controls.Add(label38);
            gbDados.Controls.Add(gbContabilidade);
            gbDados.Controls.Add(txtPedido26);
            gbDados.Controls.Add(txtPedido25);
            gbDados.Controls.Add(txtPedido24);
            gbDados.Controls.Add(txtPedido23);
            gbDados.Controls.Add(txtPedido22);
            gbDados.Controls.Add(txtPedido21);
            gbDados.Controls.Add(txtPedido20);
            gbDados.Controls.Add(txtPedido19);
            gbDados.Controls.Add(txtPedido18);
            gbDados.Controls.Add(txtPedido17);
            gbDados.Controls.Add(txtPedido16);
            gbDados.Controls.Add(txtPedido15);
            gbDados.Controls.Add(label37);
            gbDados.Controls.Add(txtPedido14);
            gbDados.Controls.Add(txtPedido13);
            gbDados.Controls.Add(txtPedido12);
            gbDados.Controls.Add(txtPedido11);
            gbDados.Controls.Add(txtPedido10);
            gbDados.Controls.Add(txtPedido9);
            gbDados.Controls.Add(txtPedido8);
            gbDados.Controls.Add(txtPedido7);
            gbDados.Controls.Add(txtPedido6);
            gbDados.Controls.Add(txtPedido5);
            gbDados.Controls.Add(txtPedido4);
            gbDados.Controls.Add(txtPedido3);
            gbDados.Controls.Add(txtPedido2);
            gbDados.Controls.Add(label36);
            gbDados.Controls.Add(txtPedido1);
            gbDados.Controls.Add(label35);
            gbDados.Controls.Add(label34);
            gbDados.Controls.Add(txtNrBco26);
            gbDados.Controls.Add(txtObs26);
            gbDados.Controls.Add(txtVlr26);
            gbDados.Controls.Add(txtDt26);
            gbDados.Controls.Add(txtPz26);
            gbDados.Controls.Add(label29);
            gbDados.Controls.Add(label30);
            gbDados.Controls.Add(label31);
            gbDados.Controls.Add(label32);
            gbDados.Controls.Add(txtNrBco24);
            gbDados.Controls.Add(txtNrBco25);
            gbDados.Controls.Add(txtNrBco23);
            gbDados.Controls.Add(txtNrBco21);
            gbDados.Controls.Add(txtNrBco22);
            gbDados.Controls.Add(txtNrBco20);
            gbDados.Controls.Add(txtNrBco18);
            gbDados.Controls.Add(txtNrBco19);
            gbDados.Controls.Add(txtNrBco17);
            gbDados.Controls.Add(txtNrBco15);
            gbDados.Controls.Add(txtNrBco16);
            gbDados.Controls.Add(txtNrBco14);
            gbDados.Controls.Add(txtObs24);
            gbDados.Controls.Add(txtObs25);
            gbDados.Controls.Add(txtObs23);
            gbDados.Controls.Add(txtObs21);
            gbDados.Controls.Add(txtObs22);
            gbDados.Controls.Add(txtObs20);
            gbDados.Controls.Add(txtObs18);
            gbDados.Controls.Add(txtObs19);
            gbDados.Controls.Add(txtObs17);
            gbDados.Controls.Add(txtObs15);
            gbDados.Controls.Add(txtObs16);
            gbDados.Controls.Add(txtObs14);
            gbDados.Controls.Add(txtVlr25);
            gbDados.Controls.Add(txtDt25);
            gbDados.Controls.Add(txtPz25);
            gbDados.Controls.Add(txtVlr24);
            gbDados.Controls.Add(txtDt24);
            gbDados.Controls.Add(txtPz24);
            gbDados.Controls.Add(txtVlr23);
            gbDados.Controls.Add(txtDt23);
            gbDados.Controls.Add(txtPz23);
            gbDados.Controls.Add(txtVlr22);
            gbDados.Controls.Add(txtDt22);
            gbDados.Controls.Add(txtPz22);
            gbDados.Controls.Add(txtVlr21);
            gbDados.Controls.Add(txtDt21);
            gbDados.Controls.Add(txtPz21);
            gbDados.Controls.Add(txtVlr20);
            gbDados.Controls.Add(txtDt20);
            gbDados.Controls.Add(txtPz20);
            gbDados.Controls.Add(txtVlr19);
            gbDados.Controls.Add(txtDt19);
            gbDados.Controls.Add(txtPz19);
            gbDados.Controls.Add(txtVlr18);
            gbDados.Controls.Add(txtDt18);
            gbDados.Controls.Add(txtPz18);
            gbDados.Controls.Add(txtVlr17);
            gbDados.Controls.Add(txtDt17);
            gbDados.Controls.Add(txtPz17);
            gbDados.Controls.Add(txtVlr16);
            gbDados.Controls.Add(txtDt16);
            gbDados.Controls.Add(txtPz16);
            gbDados.Controls.Add(txtVlr15);
            gbDados.Controls.Add(txtDt15);
            gbDados.Controls.Add(txtPz15);
            gbDados.Controls.Add(txtVlr14);
            gbDados.Controls.Add(txtDt14);
            gbDados.Controls.Add(txtPz14);
            gbDados.Controls.Add(label33);
            gbDados.Controls.Add(txtNrBco13);
            gbDados.Controls.Add(txtObs13);
            gbDados.Controls.Add(txtVlr13);
            gbDados.Controls.Add(txtDt13);
            gbDados.Controls.Add(txtPz13);
            gbDados.Controls.Add(btnPesqCtaCred);
            gbDados.Controls.Add(txtNomeCtaCred);
            gbDados.Controls.Add(txtCtaCred);
            gbDados.Controls.Add(label28);
            gbDados.Controls.Add(label27);
            gbDados.Controls.Add(txtPedido);
            gbDados.Controls.Add(btnPesqCtaCtb);
            gbDados.Controls.Add(txtNomeCtaDeb);
            gbDados.Controls.Add(txtCtaDeb);
            gbDados.Controls.Add(label26);
            gbDados.Controls.Add(label25);
            gbDados.Controls.Add(label24);
            gbDados.Controls.Add(label23);
            gbDados.Controls.Add(label22);
            gbDados.Controls.Add(txtNrBco11);
            gbDados.Controls.Add(txtNrBco12);
            gbDados.Controls.Add(txtNrBco10);
            gbDados.Controls.Add(txtNrBco8);
            gbDados.Controls.Add(txtNrBco9);
            gbDados.Controls.Add(txtNrBco7);
            gbDados.Controls.Add(txtNrBco5);
            gbDados.Controls.Add(txtNrBco6);
            gbDados.Controls.Add(txtNrBco4);
            gbDados.Controls.Add(txtNrBco2);
            gbDados.Controls.Add(txtNrBco3);
            gbDados.Controls.Add(txtNrBco1);
            gbDados.Controls.Add(cmbBanco);
            gbDados.Controls.Add(lbBanco);
            gbDados.Controls.Add(cmbSit);
            gbDados.Controls.Add(label21);
            gbDados.Controls.Add(txtObs11);
            gbDados.Controls.Add(txtObs12);
            gbDados.Controls.Add(txtObs10);
            gbDados.Controls.Add(txtObs8);
            gbDados.Controls.Add(txtObs9);
            gbDados.Controls.Add(txtObs7);
            gbDados.Controls.Add(txtObs5);
            gbDados.Controls.Add(txtObs6);
            gbDados.Controls.Add(txtObs4);
            gbDados.Controls.Add(txtObs2);
            gbDados.Controls.Add(txtObs3);
            gbDados.Controls.Add(txtObs1);
            gbDados.Controls.Add(txtVlr12);
            gbDados.Controls.Add(txtDt12);
            gbDados.Controls.Add(txtPz12);
            gbDados.Controls.Add(txtVlr11);
            gbDados.Controls.Add(txtDt11);
            gbDados.Controls.Add(txtPz11);
            gbDados.Controls.Add(txtVlr10);
            gbDados.Controls.Add(txtDt10);
            gbDados.Controls.Add(txtPz10);
            gbDados.Controls.Add(txtVlr9);
            gbDados.Controls.Add(txtDt9);
            gbDados.Controls.Add(txtPz9);
            gbDados.Controls.Add(txtVlr8);
            gbDados.Controls.Add(txtDt8);
            gbDados.Controls.Add(txtPz8);
            gbDados.Controls.Add(txtVlr7);
            gbDados.Controls.Add(txtDt7);
            gbDados.Controls.Add(txtPz7);
            gbDados.Controls.Add(txtVlr6);
            gbDados.Controls.Add(txtDt6);
            gbDados.Controls.Add(txtPz6);
            gbDados.Controls.Add(txtVlr5);
            gbDados.Controls.Add(txtDt5);
            gbDados.Controls.Add(txtPz5);
            gbDados.Controls.Add(txtVlr4);
            gbDados.Controls.Add(txtDt4);
            gbDados.Controls.Add(txtPz4);
            gbDados.Controls.Add(txtVlr3);
            gbDados.Controls.Add(txtDt3);
            gbDados.Controls.Add(txtPz3);
            gbDados.Controls.Add(txtVlr2);
            gbDados.Controls.Add(txtDt2);
            gbDados.Controls.Add(txtPz2);
            gbDados.Controls.Add(txtVlr1);
            gbDados.Controls.Add(txtDt1);
            gbDados.Controls.Add(txtPz1);
            gbDados.Controls.Add(label20);
            gbDados.Controls.Add(label19);
            gbDados.Controls.Add(cmbCentro);
            gbDados.Controls.Add(label18);
            gbDados.Controls.Add(txtEmissao);
            gbDados.Controls.Add(label17);
            gbDados.Controls.Add(label16);
            gbDados.Controls.Add(txtEntrada);
            gbDados.Controls.Add(label14);
            gbDados.Controls.Add(label15);
            gbDados.Controls.Add(txtTitulo);
            gbDados.Controls.Add(txtValorTotal);
            gbDados.Controls.Add(label12);
            gbDados.Controls.Add(label7);
            gbDados.Controls.Add(label8);
            gbDados.Controls.Add(label9);
            gbDados.Controls.Add(label10);
            gbDados.Controls.Add(label11);
            gbDados.Controls.Add(label6);
            gbDados.Controls.Add(label4);
            gbDados.Controls.Add(label5);
            gbDados.Controls.Add(label3);
            gbDados.Controls.Add(label2);
            gbDados.Controls.Add(txtValor10);
            gbDados.Controls.Add(txtNota10);
            gbDados.Controls.Add(txtValor9);
            gbDados.Controls.Add(txtNota9);
            gbDados.Controls.Add(txtValor8);
            gbDados.Controls.Add(txtNota8);
            gbDados.Controls.Add(txtValor7);
            gbDados.Controls.Add(txtNota7);
            gbDados.Controls.Add(txtValor6);
            gbDados.Controls.Add(txtNota6);
            gbDados.Controls.Add(txtValor5);
            gbDados.Controls.Add(txtNota5);
            gbDados.Controls.Add(txtValor4);
            gbDados.Controls.Add(txtNota4);
            gbDados.Controls.Add(txtValor3);
            gbDados.Controls.Add(txtNota3);
            gbDados.Controls.Add(txtValor2);
            gbDados.Controls.Add(txtNota2);
            gbDados.Controls.Add(txtValor1);
            gbDados.Controls.Add(txtNota1);
            gbDados.Controls.Add(txtNomeFornec);
            gbDados.Controls.Add(label1);
            gbDados.Enabled = false;
            gbDados.Location = new Point(12, 3);
            gbDados.Name = "gbDados";
            gbDados.Size = new Size(1087, 502);
            gbDados.TabIndex = 1;
            gbDados.TabStop = false;
            // 
            // btn_pesqconvenio
            // 
            btn_pesqconvenio.Cursor = Cursors.Hand;
            btn_pesqconvenio.Image = BRISATEC.Properties.Resources._30;
            btn_pesqconvenio.Location = new Point(1033, 81);
            btn_pesqconvenio.Name = "btn_pesqconvenio";
            btn_pesqconvenio.Size = new Size(20, 20);
            btn_pesqconvenio.TabIndex = 320;
            btn_pesqconvenio.TabStop = false;
            btn_pesqconvenio.Click += new EventHandler(btn_pesqconvenio_Click);
            // 
            // txtvend
            // 
            txtvend.BackColor = SystemColors.Window;
            txtvend.Cursor = Cursors.Default;
            txtvend.Location = new Point(661, 82);
            txtvend.Name = "txtvend";
            txtvend.NegativeNumberColor = Color.Red;
            txtvend.NoDigitsAfterDecimalSymbol = 0;
            txtvend.Size = new Size(85, 20);
            txtvend.TabIndex = 25;
            txtvend.Text = "0";
            txtvend.Leave += new EventHandler(txtvend_Leave);
            // 
            // txtnvend
            // 
            txtnvend.CharacterCasing = CharacterCasing.Upper;
            txtnvend.Enabled = false;
            txtnvend.ForeColor = SystemColors.MenuHighlight;
            txtnvend.Location = new Point(752, 82);
            txtnvend.MaxLength = 60;
            txtnvend.Name = "txtnvend";
            txtnvend.ReadOnly = true;
            txtnvend.Size = new Size(278, 20);
            txtnvend.TabIndex = 318;
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new Point(602, 85);
            label38.Name = "label38";
            label38.Size = new Size(56, 13);
            label38.TabIndex = 317;
            label38.Text = "Vendedor:";
            // 
            // gbContabilidade
            // 
            gbContabilidade.Controls.Add(rdbNLancar);
            gbContabilidade.Controls.Add(rdbLancar);
            gbContabilidade.Location = new Point(285, 89);
            gbContabilidade.Name = "gbContabilidade";
            gbContabilidade.Size = new Size(160, 52);
            gbContabilidade.TabIndex = 316;
            gbContabilidade.TabStop = false;
            gbContabilidade.Text = "Contabilidade";
            // 
            // rdbNLancar
            // 
            rdbNLancar.AutoSize = true;
            rdbNLancar.Location = new Point(75, 24);
            rdbNLancar.Name = "rdbNLancar";
            rdbNLancar.Size = new Size(81, 17);
            rdbNLancar.TabIndex = 1;
            rdbNLancar.Text = "Não Lançar";
            rdbNLancar.UseVisualStyleBackColor = true;
            // 
            // rdbLancar
            // 
            rdbLancar.AutoSize = true;
            rdbLancar.Checked = true;
            rdbLancar.Location = new Point(12, 24);
            rdbLancar.Name = "rdbLancar";
            rdbLancar.Size = new Size(58, 17);
            rdbLancar.TabIndex = 0;
            rdbLancar.TabStop = true;
            rdbLancar.Text = "Lançar";
            rdbLancar.UseVisualStyleBackColor = true;
            // 
            // txtPedido26
            // 
            txtPedido26.BackColor = SystemColors.Window;
            txtPedido26.Cursor = Cursors.Default;
            txtPedido26.Location = new Point(814, 472);
            txtPedido26.Name = "txtPedido26";
            txtPedido26.NegativeNumberColor = Color.Red;
            txtPedido26.NoDigitsAfterDecimalSymbol = 0;
            txtPedido26.Size = new Size(49, 20);
            txtPedido26.TabIndex = 315;
            txtPedido26.Text = "0";
            // 
            // txtPedido25
            // 
            txtPedido25.BackColor = SystemColors.Window;
            txtPedido25.Cursor = Cursors.Default;
            txtPedido25.Location = new Point(814, 452);
            txtPedido25.Name = "txtPedido25";
            txtPedido25.NegativeNumberColor = Color.Red;
            txtPedido25.NoDigitsAfterDecimalSymbol = 0;
            txtPedido25.Size = new Size(49, 20);
            txtPedido25.TabIndex = 314;
            txtPedido25.Text = "0";
            // 
            // txtPedido24
            // 
            txtPedido24.BackColor = SystemColors.Window;
            txtPedido24.Cursor = Cursors.Default;
            txtPedido24.Location = new Point(814, 432);
            txtPedido24.Name = "txtPedido24";
            txtPedido24.NegativeNumberColor = Color.Red;
            txtPedido24.NoDigitsAfterDecimalSymbol = 0;
            txtPedido24.Size = new Size(49, 20);
            txtPedido24.TabIndex = 313;
            txtPedido24.Text = "0";
            // 
            // txtPedido23
            // 
            txtPedido23.BackColor = SystemColors.Window;
            txtPedido23.Cursor = Cursors.Default;
            txtPedido23.Location = new Point(814, 412);
            txtPedido23.Name = "txtPedido23";
            txtPedido23.NegativeNumberColor = Color.Red;
            txtPedido23.NoDigitsAfterDecimalSymbol = 0;
            txtPedido23.Size = new Size(49, 20);
            txtPedido23.TabIndex = 312;
            txtPedido23.Text = "0";
            // 
            // txtPedido22
            // 
            txtPedido22.BackColor = SystemColors.Window;
            txtPedido22.Cursor = Cursors.Default;
            txtPedido22.Location = new Point(814, 392);
            txtPedido22.Name = "txtPedido22";
            txtPedido22.NegativeNumberColor = Color.Red;
            txtPedido22.NoDigitsAfterDecimalSymbol = 0;
            txtPedido22.Size = new Size(49, 20);
            txtPedido22.TabIndex = 311;
            txtPedido22.Text = "0";
            // 
            // txtPedido21
            // 
            txtPedido21.BackColor = SystemColors.Window;
            txtPedido21.Cursor = Cursors.Default;
            txtPedido21.Location = new Point(814, 372);
            txtPedido21.Name = "txtPedido21";
            txtPedido21.NegativeNumberColor = Color.Red;
            txtPedido21.NoDigitsAfterDecimalSymbol = 0;
            txtPedido21.Size = new Size(49, 20);
            txtPedido21.TabIndex = 310;
            txtPedido21.Text = "0";
            // 
            // txtPedido20
            // 
            txtPedido20.BackColor = SystemColors.Window;
            txtPedido20.Cursor = Cursors.Default;
            txtPedido20.Location = new Point(814, 352);
            txtPedido20.Name = "txtPedido20";
            txtPedido20.NegativeNumberColor = Color.Red;
            txtPedido20.NoDigitsAfterDecimalSymbol = 0;
            txtPedido20.Size = new Size(49, 20);
            txtPedido20.TabIndex = 309;
            txtPedido20.Text = "0";
            // 
            // txtPedido19
            // 
            txtPedido19.BackColor = SystemColors.Window;
            txtPedido19.Cursor = Cursors.Default;
            txtPedido19.Location = new Point(814, 332);
            txtPedido19.Name = "txtPedido19";
            txtPedido19.NegativeNumberColor = Color.Red;
            txtPedido19.NoDigitsAfterDecimalSymbol = 0;
            txtPedido19.Size = new Size(49, 20);
            txtPedido19.TabIndex = 308;
            txtPedido19.Text = "0";
            // 
            // txtPedido18
            // 
            txtPedido18.BackColor = SystemColors.Window;
            txtPedido18.Cursor = Cursors.Default;
            txtPedido18.Location = new Point(814, 312);
            txtPedido18.Name = "txtPedido18";
            txtPedido18.NegativeNumberColor = Color.Red;
            txtPedido18.NoDigitsAfterDecimalSymbol = 0;
            txtPedido18.Size = new Size(49, 20);
            txtPedido18.TabIndex = 307;
            txtPedido18.Text = "0";
            // 
            // txtPedido17
            // 
            txtPedido17.BackColor = SystemColors.Window;
            txtPedido17.Cursor = Cursors.Default;
            txtPedido17.Location = new Point(814, 292);
            txtPedido17.Name = "txtPedido17";
            txtPedido17.NegativeNumberColor = Color.Red;
            txtPedido17.NoDigitsAfterDecimalSymbol = 0;
            txtPedido17.Size = new Size(49, 20);
            txtPedido17.TabIndex = 306;
            txtPedido17.Text = "0";
            // 
            // txtPedido16
            // 
            txtPedido16.BackColor = SystemColors.Window;
            txtPedido16.Cursor = Cursors.Default;
            txtPedido16.Location = new Point(814, 272);
            txtPedido16.Name = "txtPedido16";
            txtPedido16.NegativeNumberColor = Color.Red;
            txtPedido16.NoDigitsAfterDecimalSymbol = 0;
            txtPedido16.Size = new Size(49, 20);
            txtPedido16.TabIndex = 305;
            txtPedido16.Text = "0";
            // 
            // txtPedido15
            // 
            txtPedido15.BackColor = SystemColors.Window;
            txtPedido15.Cursor = Cursors.Default;
            txtPedido15.Location = new Point(814, 252);
            txtPedido15.Name = "txtPedido15";
            txtPedido15.NegativeNumberColor = Color.Red;
            txtPedido15.NoDigitsAfterDecimalSymbol = 0;
            txtPedido15.Size = new Size(49, 20);
            txtPedido15.TabIndex = 304;
            txtPedido15.Text = "0";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new Point(818, 216);
            label37.Name = "label37";
            label37.Size = new Size(40, 13);
            label37.TabIndex = 303;
            label37.Text = "Pedido";
            // 
            // txtPedido14
            // 
            txtPedido14.BackColor = SystemColors.Window;
            txtPedido14.Cursor = Cursors.Default;
            txtPedido14.Location = new Point(814, 232);
            txtPedido14.Name = "txtPedido14";
            txtPedido14.NegativeNumberColor = Color.Red;
            txtPedido14.NoDigitsAfterDecimalSymbol = 0;
            txtPedido14.Size = new Size(49, 20);
            txtPedido14.TabIndex = 302;
            txtPedido14.Text = "0";
            // 
            // txtPedido13
            // 
            txtPedido13.BackColor = SystemColors.Window;
            txtPedido13.Cursor = Cursors.Default;
            txtPedido13.Location = new Point(278, 472);
            txtPedido13.Name = "txtPedido13";
            txtPedido13.NegativeNumberColor = Color.Red;
            txtPedido13.NoDigitsAfterDecimalSymbol = 0;
            txtPedido13.Size = new Size(49, 20);
            txtPedido13.TabIndex = 301;
            txtPedido13.Text = "0";
            // 
            // txtPedido12
            // 
            txtPedido12.BackColor = SystemColors.Window;
            txtPedido12.Cursor = Cursors.Default;
            txtPedido12.Location = new Point(278, 452);
            txtPedido12.Name = "txtPedido12";
            txtPedido12.NegativeNumberColor = Color.Red;
            txtPedido12.NoDigitsAfterDecimalSymbol = 0;
            txtPedido12.Size = new Size(49, 20);
            txtPedido12.TabIndex = 300;
            txtPedido12.Text = "0";
            // 
            // txtPedido11
            // 
            txtPedido11.BackColor = SystemColors.Window;
            txtPedido11.Cursor = Cursors.Default;
            txtPedido11.Location = new Point(278, 432);
            txtPedido11.Name = "txtPedido11";
            txtPedido11.NegativeNumberColor = Color.Red;
            txtPedido11.NoDigitsAfterDecimalSymbol = 0;
            txtPedido11.Size = new Size(49, 20);
            txtPedido11.TabIndex = 299;
            txtPedido11.Text = "0";
            // 
            // txtPedido10
            // 
            txtPedido10.BackColor = SystemColors.Window;
            txtPedido10.Cursor = Cursors.Default;
            txtPedido10.Location = new Point(278, 412);
            txtPedido10.Name = "txtPedido10";
            txtPedido10.NegativeNumberColor = Color.Red;
            txtPedido10.NoDigitsAfterDecimalSymbol = 0;
            txtPedido10.Size = new Size(49, 20);
            txtPedido10.TabIndex = 298;
            txtPedido10.Text = "0";
            // 
            // txtPedido9
            // 
            txtPedido9.BackColor = SystemColors.Window;
            txtPedido9.Cursor = Cursors.Default;
            txtPedido9.Location = new Point(278, 392);
            txtPedido9.Name = "txtPedido9";
            txtPedido9.NegativeNumberColor = Color.Red;
            txtPedido9.NoDigitsAfterDecimalSymbol = 0;
            txtPedido9.Size = new Size(49, 20);
            txtPedido9.TabIndex = 297;
            txtPedido9.Text = "0";
            // 
            // txtPedido8
            // 
            txtPedido8.BackColor = SystemColors.Window;
            txtPedido8.Cursor = Cursors.Default;
            txtPedido8.Location = new Point(278, 372);
            txtPedido8.Name = "txtPedido8";
            txtPedido8.NegativeNumberColor = Color.Red;
            txtPedido8.NoDigitsAfterDecimalSymbol = 0;
            txtPedido8.Size = new Size(49, 20);
            txtPedido8.TabIndex = 296;
            txtPedido8.Text = "0";
            // 
            // txtPedido7
            // 
            txtPedido7.BackColor = SystemColors.Window;
            txtPedido7.Cursor = Cursors.Default;
            txtPedido7.Location = new Point(278, 352);
            txtPedido7.Name = "txtPedido7";
            txtPedido7.NegativeNumberColor = Color.Red;
            txtPedido7.NoDigitsAfterDecimalSymbol = 0;
            txtPedido7.Size = new Size(49, 20);
            txtPedido7.TabIndex = 295;
            txtPedido7.Text = "0";
            // 
            // txtPedido6
            // 
            txtPedido6.BackColor = SystemColors.Window;
            txtPedido6.Cursor = Cursors.Default;
            txtPedido6.Location = new Point(278, 332);
            txtPedido6.Name = "txtPedido6";
            txtPedido6.NegativeNumberColor = Color.Red;
            txtPedido6.NoDigitsAfterDecimalSymbol = 0;
            txtPedido6.Size = new Size(49, 20);
            txtPedido6.TabIndex = 294;
            txtPedido6.Text = "0";
            // 
            // txtPedido5
            // 
            txtPedido5.BackColor = SystemColors.Window;
            txtPedido5.Cursor = Cursors.Default;
            txtPedido5.Location = new Point(278, 312);
            txtPedido5.Name = "txtPedido5";
            txtPedido5.NegativeNumberColor = Color.Red;
            txtPedido5.NoDigitsAfterDecimalSymbol = 0;
            txtPedido5.Size = new Size(49, 20);
            txtPedido5.TabIndex = 293;
            txtPedido5.Text = "0";
            // 
            // txtPedido4
            // 
            txtPedido4.BackColor = SystemColors.Window;
            txtPedido4.Cursor = Cursors.Default;
            txtPedido4.Location = new Point(278, 292);
            txtPedido4.Name = "txtPedido4";
            txtPedido4.NegativeNumberColor = Color.Red;
            txtPedido4.NoDigitsAfterDecimalSymbol = 0;
            txtPedido4.Size = new Size(49, 20);
            txtPedido4.TabIndex = 292;
            txtPedido4.Text = "0";
            // 
            // txtPedido3
            // 
            txtPedido3.BackColor = SystemColors.Window;
            txtPedido3.Cursor = Cursors.Default;
            txtPedido3.Location = new Point(278, 272);
            txtPedido3.Name = "txtPedido3";
            txtPedido3.NegativeNumberColor = Color.Red;
            txtPedido3.NoDigitsAfterDecimalSymbol = 0;
            txtPedido3.Size = new Size(49, 20);
            txtPedido3.TabIndex = 291;
            txtPedido3.Text = "0";
            // 
            // txtPedido2
            // 
            txtPedido2.BackColor = SystemColors.Window;
            txtPedido2.Cursor = Cursors.Default;
            txtPedido2.Location = new Point(278, 252);
            txtPedido2.Name = "txtPedido2";
            txtPedido2.NegativeNumberColor = Color.Red;
            txtPedido2.NoDigitsAfterDecimalSymbol = 0;
            txtPedido2.Size = new Size(49, 20);
            txtPedido2.TabIndex = 290;
            txtPedido2.Text = "0";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new Point(282, 216);
            label36.Name = "label36";
            label36.Size = new Size(40, 13);
            label36.TabIndex = 289;
            label36.Text = "Pedido";
            // 
            // txtPedido1
            // 
            txtPedido1.BackColor = SystemColors.Window;
            txtPedido1.Cursor = Cursors.Default;
            txtPedido1.Location = new Point(278, 232);
            txtPedido1.Name = "txtPedido1";
            txtPedido1.NegativeNumberColor = Color.Red;
            txtPedido1.NoDigitsAfterDecimalSymbol = 0;
            txtPedido1.Size = new Size(49, 20);
            txtPedido1.TabIndex = 288;
            txtPedido1.Text = "0";
            // 
            // label35
            // 
            label35.BorderStyle = BorderStyle.FixedSingle;
            label35.Location = new Point(0, 35);
            label35.Name = "label35";
            label35.Size = new Size(1086, 2);
            label35.TabIndex = 287;
            // 
            // label34
            // 
            label34.BorderStyle = BorderStyle.FixedSingle;
            label34.Location = new Point(545, 37);
            label34.Name = "label34";
            label34.Size = new Size(2, 174);
            label34.TabIndex = 286;
            // 
            // txtNrBco26
            // 
            txtNrBco26.Location = new Point(718, 472);
            txtNrBco26.MaxLength = 15;
            txtNrBco26.Name = "txtNrBco26";
            txtNrBco26.Size = new Size(93, 20);
            txtNrBco26.TabIndex = 159;
            // 
            // txtObs26
            // 
            txtObs26.Location = new Point(867, 472);
            txtObs26.MaxLength = 200;
            txtObs26.Name = "txtObs26";
            txtObs26.Size = new Size(213, 20);
            txtObs26.TabIndex = 160;
            // 
            // txtVlr26
            // 
            txtVlr26.BackColor = SystemColors.Window;
            txtVlr26.Cursor = Cursors.Default;
            txtVlr26.Location = new Point(650, 472);
            txtVlr26.Name = "txtVlr26";
            txtVlr26.NegativeNumber = true;
            txtVlr26.NegativeNumberColor = Color.Red;
            txtVlr26.Size = new Size(64, 20);
            txtVlr26.TabIndex = 158;
            txtVlr26.Text = "0,00";
            // 
            // txtDt26
            // 
            txtDt26.Location = new Point(577, 472);
            txtDt26.Mask = "00/00/0000";
            txtDt26.Name = "txtDt26";
            txtDt26.Size = new Size(71, 20);
            txtDt26.TabIndex = 157;
            txtDt26.ValidatingType = typeof(DateTime);
            txtDt26.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz26
            // 
            txtPz26.BackColor = SystemColors.Window;
            txtPz26.Cursor = Cursors.Default;
            txtPz26.Location = new Point(548, 472);
            txtPz26.Name = "txtPz26";
            txtPz26.NegativeNumberColor = Color.Red;
            txtPz26.NoDigitsAfterDecimalSymbol = 0;
            txtPz26.Size = new Size(27, 20);
            txtPz26.TabIndex = 156;
            txtPz26.Text = "0";
            txtPz26.Leave += new EventHandler(txtPz26_Leave);
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new Point(955, 216);
            label29.Name = "label29";
            label29.Size = new Size(26, 13);
            label29.TabIndex = 280;
            label29.Text = "Obs";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new Point(716, 216);
            label30.Name = "label30";
            label30.Size = new Size(94, 13);
            label30.TabIndex = 279;
            label30.Text = "Nr. Cobr. Bancária";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new Point(671, 216);
            label31.Name = "label31";
            label31.Size = new Size(31, 13);
            label31.TabIndex = 278;
            label31.Text = "Valor";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new Point(579, 216);
            label32.Name = "label32";
            label32.Size = new Size(63, 13);
            label32.TabIndex = 277;
            label32.Text = "Vencimento";
            // 
            // txtNrBco24
            // 
            txtNrBco24.Location = new Point(718, 432);
            txtNrBco24.MaxLength = 15;
            txtNrBco24.Name = "txtNrBco24";
            txtNrBco24.Size = new Size(93, 20);
            txtNrBco24.TabIndex = 149;
            // 
            // txtNrBco25
            // 
            txtNrBco25.Location = new Point(718, 452);
            txtNrBco25.MaxLength = 15;
            txtNrBco25.Name = "txtNrBco25";
            txtNrBco25.Size = new Size(93, 20);
            txtNrBco25.TabIndex = 154;
            // 
            // txtNrBco23
            // 
            txtNrBco23.Location = new Point(718, 412);
            txtNrBco23.MaxLength = 15;
            txtNrBco23.Name = "txtNrBco23";
            txtNrBco23.Size = new Size(93, 20);
            txtNrBco23.TabIndex = 144;
            // 
            // txtNrBco21
            // 
            txtNrBco21.Location = new Point(718, 372);
            txtNrBco21.MaxLength = 15;
            txtNrBco21.Name = "txtNrBco21";
            txtNrBco21.Size = new Size(93, 20);
            txtNrBco21.TabIndex = 134;
            // 
            // txtNrBco22
            // 
            txtNrBco22.Location = new Point(718, 392);
            txtNrBco22.MaxLength = 15;
            txtNrBco22.Name = "txtNrBco22";
            txtNrBco22.Size = new Size(93, 20);
            txtNrBco22.TabIndex = 139;
            // 
            // txtNrBco20
            // 
            txtNrBco20.Location = new Point(718, 352);
            txtNrBco20.MaxLength = 15;
            txtNrBco20.Name = "txtNrBco20";
            txtNrBco20.Size = new Size(93, 20);
            txtNrBco20.TabIndex = 129;
            // 
            // txtNrBco18
            // 
            txtNrBco18.Location = new Point(718, 312);
            txtNrBco18.MaxLength = 15;
            txtNrBco18.Name = "txtNrBco18";
            txtNrBco18.Size = new Size(93, 20);
            txtNrBco18.TabIndex = 119;
            // 
            // txtNrBco19
            // 
            txtNrBco19.Location = new Point(718, 332);
            txtNrBco19.MaxLength = 15;
            txtNrBco19.Name = "txtNrBco19";
            txtNrBco19.Size = new Size(93, 20);
            txtNrBco19.TabIndex = 124;
            // 
            // txtNrBco17
            // 
            txtNrBco17.Location = new Point(718, 292);
            txtNrBco17.MaxLength = 15;
            txtNrBco17.Name = "txtNrBco17";
            txtNrBco17.Size = new Size(93, 20);
            txtNrBco17.TabIndex = 114;
            // 
            // txtNrBco15
            // 
            txtNrBco15.Location = new Point(718, 252);
            txtNrBco15.MaxLength = 15;
            txtNrBco15.Name = "txtNrBco15";
            txtNrBco15.Size = new Size(93, 20);
            txtNrBco15.TabIndex = 104;
            // 
            // txtNrBco16
            // 
            txtNrBco16.Location = new Point(718, 272);
            txtNrBco16.MaxLength = 15;
            txtNrBco16.Name = "txtNrBco16";
            txtNrBco16.Size = new Size(93, 20);
            txtNrBco16.TabIndex = 109;
            // 
            // txtNrBco14
            // 
            txtNrBco14.Location = new Point(718, 232);
            txtNrBco14.MaxLength = 15;
            txtNrBco14.Name = "txtNrBco14";
            txtNrBco14.Size = new Size(93, 20);
            txtNrBco14.TabIndex = 99;
            // 
            // txtObs24
            // 
            txtObs24.Location = new Point(867, 432);
            txtObs24.MaxLength = 200;
            txtObs24.Name = "txtObs24";
            txtObs24.Size = new Size(213, 20);
            txtObs24.TabIndex = 150;
            // 
            // txtObs25
            // 
            txtObs25.Location = new Point(867, 452);
            txtObs25.MaxLength = 200;
            txtObs25.Name = "txtObs25";
            txtObs25.Size = new Size(213, 20);
            txtObs25.TabIndex = 155;
            // 
            // txtObs23
            // 
            txtObs23.Location = new Point(867, 412);
            txtObs23.MaxLength = 200;
            txtObs23.Name = "txtObs23";
            txtObs23.Size = new Size(213, 20);
            txtObs23.TabIndex = 145;
            // 
            // txtObs21
            // 
            txtObs21.Location = new Point(867, 372);
            txtObs21.MaxLength = 200;
            txtObs21.Name = "txtObs21";
            txtObs21.Size = new Size(213, 20);
            txtObs21.TabIndex = 135;
            // 
            // txtObs22
            // 
            txtObs22.Location = new Point(867, 392);
            txtObs22.MaxLength = 200;
            txtObs22.Name = "txtObs22";
            txtObs22.Size = new Size(213, 20);
            txtObs22.TabIndex = 140;
            // 
            // txtObs20
            // 
            txtObs20.Location = new Point(867, 352);
            txtObs20.MaxLength = 200;
            txtObs20.Name = "txtObs20";
            txtObs20.Size = new Size(213, 20);
            txtObs20.TabIndex = 130;
            // 
            // txtObs18
            // 
            txtObs18.Location = new Point(867, 312);
            txtObs18.MaxLength = 200;
            txtObs18.Name = "txtObs18";
            txtObs18.Size = new Size(213, 20);
            txtObs18.TabIndex = 120;
            // 
            // txtObs19
            // 
            txtObs19.Location = new Point(867, 332);
            txtObs19.MaxLength = 200;
            txtObs19.Name = "txtObs19";
            txtObs19.Size = new Size(213, 20);
            txtObs19.TabIndex = 125;
            // 
            // txtObs17
            // 
            txtObs17.Location = new Point(867, 292);
            txtObs17.MaxLength = 200;
            txtObs17.Name = "txtObs17";
            txtObs17.Size = new Size(213, 20);
            txtObs17.TabIndex = 115;
            // 
            // txtObs15
            // 
            txtObs15.Location = new Point(867, 252);
            txtObs15.MaxLength = 200;
            txtObs15.Name = "txtObs15";
            txtObs15.Size = new Size(213, 20);
            txtObs15.TabIndex = 105;
            // 
            // txtObs16
            // 
            txtObs16.Location = new Point(867, 272);
            txtObs16.MaxLength = 200;
            txtObs16.Name = "txtObs16";
            txtObs16.Size = new Size(213, 20);
            txtObs16.TabIndex = 110;
            // 
            // txtObs14
            // 
            txtObs14.Location = new Point(867, 232);
            txtObs14.MaxLength = 200;
            txtObs14.Name = "txtObs14";
            txtObs14.Size = new Size(213, 20);
            txtObs14.TabIndex = 100;
            // 
            // txtVlr25
            // 
            txtVlr25.BackColor = SystemColors.Window;
            txtVlr25.Cursor = Cursors.Default;
            txtVlr25.Location = new Point(650, 452);
            txtVlr25.Name = "txtVlr25";
            txtVlr25.NegativeNumber = true;
            txtVlr25.NegativeNumberColor = Color.Red;
            txtVlr25.Size = new Size(64, 20);
            txtVlr25.TabIndex = 153;
            txtVlr25.Text = "0,00";
            // 
            // txtDt25
            // 
            txtDt25.Location = new Point(577, 452);
            txtDt25.Mask = "00/00/0000";
            txtDt25.Name = "txtDt25";
            txtDt25.Size = new Size(71, 20);
            txtDt25.TabIndex = 152;
            txtDt25.ValidatingType = typeof(DateTime);
            txtDt25.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz25
            // 
            txtPz25.BackColor = SystemColors.Window;
            txtPz25.Cursor = Cursors.Default;
            txtPz25.Location = new Point(548, 452);
            txtPz25.Name = "txtPz25";
            txtPz25.NegativeNumberColor = Color.Red;
            txtPz25.NoDigitsAfterDecimalSymbol = 0;
            txtPz25.Size = new Size(27, 20);
            txtPz25.TabIndex = 151;
            txtPz25.Text = "0";
            txtPz25.Leave += new EventHandler(txtPz25_Leave);
            // 
            // txtVlr24
            // 
            txtVlr24.BackColor = SystemColors.Window;
            txtVlr24.Cursor = Cursors.Default;
            txtVlr24.Location = new Point(650, 432);
            txtVlr24.Name = "txtVlr24";
            txtVlr24.NegativeNumber = true;
            txtVlr24.NegativeNumberColor = Color.Red;
            txtVlr24.Size = new Size(64, 20);
            txtVlr24.TabIndex = 148;
            txtVlr24.Text = "0,00";
            // 
            // txtDt24
            // 
            txtDt24.Location = new Point(577, 432);
            txtDt24.Mask = "00/00/0000";
            txtDt24.Name = "txtDt24";
            txtDt24.Size = new Size(71, 20);
            txtDt24.TabIndex = 147;
            txtDt24.ValidatingType = typeof(DateTime);
            txtDt24.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz24
            // 
            txtPz24.BackColor = SystemColors.Window;
            txtPz24.Cursor = Cursors.Default;
            txtPz24.Location = new Point(548, 432);
            txtPz24.Name = "txtPz24";
            txtPz24.NegativeNumberColor = Color.Red;
            txtPz24.NoDigitsAfterDecimalSymbol = 0;
            txtPz24.Size = new Size(27, 20);
            txtPz24.TabIndex = 146;
            txtPz24.Text = "0";
            txtPz24.Leave += new EventHandler(txtPz24_Leave);
            // 
            // txtVlr23
            // 
            txtVlr23.BackColor = SystemColors.Window;
            txtVlr23.Cursor = Cursors.Default;
            txtVlr23.Location = new Point(650, 412);
            txtVlr23.Name = "txtVlr23";
            txtVlr23.NegativeNumber = true;
            txtVlr23.NegativeNumberColor = Color.Red;
            txtVlr23.Size = new Size(64, 20);
            txtVlr23.TabIndex = 143;
            txtVlr23.Text = "0,00";
            // 
            // txtDt23
            // 
            txtDt23.Location = new Point(577, 412);
            txtDt23.Mask = "00/00/0000";
            txtDt23.Name = "txtDt23";
            txtDt23.Size = new Size(71, 20);
            txtDt23.TabIndex = 142;
            txtDt23.ValidatingType = typeof(DateTime);
            txtDt23.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz23
            // 
            txtPz23.BackColor = SystemColors.Window;
            txtPz23.Cursor = Cursors.Default;
            txtPz23.Location = new Point(548, 412);
            txtPz23.Name = "txtPz23";
            txtPz23.NegativeNumberColor = Color.Red;
            txtPz23.NoDigitsAfterDecimalSymbol = 0;
            txtPz23.Size = new Size(27, 20);
            txtPz23.TabIndex = 141;
            txtPz23.Text = "0";
            txtPz23.Leave += new EventHandler(txtPz23_Leave);
            // 
            // txtVlr22
            // 
            txtVlr22.BackColor = SystemColors.Window;
            txtVlr22.Cursor = Cursors.Default;
            txtVlr22.Location = new Point(650, 392);
            txtVlr22.Name = "txtVlr22";
            txtVlr22.NegativeNumber = true;
            txtVlr22.NegativeNumberColor = Color.Red;
            txtVlr22.Size = new Size(64, 20);
            txtVlr22.TabIndex = 138;
            txtVlr22.Text = "0,00";
            // 
            // txtDt22
            // 
            txtDt22.Location = new Point(577, 392);
            txtDt22.Mask = "00/00/0000";
            txtDt22.Name = "txtDt22";
            txtDt22.Size = new Size(71, 20);
            txtDt22.TabIndex = 137;
            txtDt22.ValidatingType = typeof(DateTime);
            txtDt22.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz22
            // 
            txtPz22.BackColor = SystemColors.Window;
            txtPz22.Cursor = Cursors.Default;
            txtPz22.Location = new Point(548, 392);
            txtPz22.Name = "txtPz22";
            txtPz22.NegativeNumberColor = Color.Red;
            txtPz22.NoDigitsAfterDecimalSymbol = 0;
            txtPz22.Size = new Size(27, 20);
            txtPz22.TabIndex = 136;
            txtPz22.Text = "0";
            txtPz22.Leave += new EventHandler(txtPz22_Leave);
            // 
            // txtVlr21
            // 
            txtVlr21.BackColor = SystemColors.Window;
            txtVlr21.Cursor = Cursors.Default;
            txtVlr21.Location = new Point(650, 372);
            txtVlr21.Name = "txtVlr21";
            txtVlr21.NegativeNumber = true;
            txtVlr21.NegativeNumberColor = Color.Red;
            txtVlr21.Size = new Size(64, 20);
            txtVlr21.TabIndex = 133;
            txtVlr21.Text = "0,00";
            // 
            // txtDt21
            // 
            txtDt21.Location = new Point(577, 372);
            txtDt21.Mask = "00/00/0000";
            txtDt21.Name = "txtDt21";
            txtDt21.Size = new Size(71, 20);
            txtDt21.TabIndex = 132;
            txtDt21.ValidatingType = typeof(DateTime);
            txtDt21.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz21
            // 
            txtPz21.BackColor = SystemColors.Window;
            txtPz21.Cursor = Cursors.Default;
            txtPz21.Location = new Point(548, 372);
            txtPz21.Name = "txtPz21";
            txtPz21.NegativeNumberColor = Color.Red;
            txtPz21.NoDigitsAfterDecimalSymbol = 0;
            txtPz21.Size = new Size(27, 20);
            txtPz21.TabIndex = 131;
            txtPz21.Text = "0";
            txtPz21.Leave += new EventHandler(txtPz21_Leave);
            // 
            // txtVlr20
            // 
            txtVlr20.BackColor = SystemColors.Window;
            txtVlr20.Cursor = Cursors.Default;
            txtVlr20.Location = new Point(650, 352);
            txtVlr20.Name = "txtVlr20";
            txtVlr20.NegativeNumber = true;
            txtVlr20.NegativeNumberColor = Color.Red;
            txtVlr20.Size = new Size(64, 20);
            txtVlr20.TabIndex = 128;
            txtVlr20.Text = "0,00";
            // 
            // txtDt20
            // 
            txtDt20.Location = new Point(577, 352);
            txtDt20.Mask = "00/00/0000";
            txtDt20.Name = "txtDt20";
            txtDt20.Size = new Size(71, 20);
            txtDt20.TabIndex = 127;
            txtDt20.ValidatingType = typeof(DateTime);
            txtDt20.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz20
            // 
            txtPz20.BackColor = SystemColors.Window;
            txtPz20.Cursor = Cursors.Default;
            txtPz20.Location = new Point(548, 352);
            txtPz20.Name = "txtPz20";
            txtPz20.NegativeNumberColor = Color.Red;
            txtPz20.NoDigitsAfterDecimalSymbol = 0;
            txtPz20.Size = new Size(27, 20);
            txtPz20.TabIndex = 126;
            txtPz20.Text = "0";
            txtPz20.Leave += new EventHandler(txtPz20_Leave);
            // 
            // txtVlr19
            // 
            txtVlr19.BackColor = SystemColors.Window;
            txtVlr19.Cursor = Cursors.Default;
            txtVlr19.Location = new Point(650, 332);
            txtVlr19.Name = "txtVlr19";
            txtVlr19.NegativeNumber = true;
            txtVlr19.NegativeNumberColor = Color.Red;
            txtVlr19.Size = new Size(64, 20);
            txtVlr19.TabIndex = 123;
            txtVlr19.Text = "0,00";
            // 
            // txtDt19
            // 
            txtDt19.Location = new Point(577, 332);
            txtDt19.Mask = "00/00/0000";
            txtDt19.Name = "txtDt19";
            txtDt19.Size = new Size(71, 20);
            txtDt19.TabIndex = 122;
            txtDt19.ValidatingType = typeof(DateTime);
            txtDt19.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz19
            // 
            txtPz19.BackColor = SystemColors.Window;
            txtPz19.Cursor = Cursors.Default;
            txtPz19.Location = new Point(548, 332);
            txtPz19.Name = "txtPz19";
            txtPz19.NegativeNumberColor = Color.Red;
            txtPz19.NoDigitsAfterDecimalSymbol = 0;
            txtPz19.Size = new Size(27, 20);
            txtPz19.TabIndex = 121;
            txtPz19.Text = "0";
            txtPz19.Leave += new EventHandler(txtPz19_Leave);
            // 
            // txtVlr18
            // 
            txtVlr18.BackColor = SystemColors.Window;
            txtVlr18.Cursor = Cursors.Default;
            txtVlr18.Location = new Point(650, 312);
            txtVlr18.Name = "txtVlr18";
            txtVlr18.NegativeNumber = true;
            txtVlr18.NegativeNumberColor = Color.Red;
            txtVlr18.Size = new Size(64, 20);
            txtVlr18.TabIndex = 118;
            txtVlr18.Text = "0,00";
            // 
            // txtDt18
            // 
            txtDt18.Location = new Point(577, 312);
            txtDt18.Mask = "00/00/0000";
            txtDt18.Name = "txtDt18";
            txtDt18.Size = new Size(71, 20);
            txtDt18.TabIndex = 117;
            txtDt18.ValidatingType = typeof(DateTime);
            txtDt18.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz18
            // 
            txtPz18.BackColor = SystemColors.Window;
            txtPz18.Cursor = Cursors.Default;
            txtPz18.Location = new Point(548, 312);
            txtPz18.Name = "txtPz18";
            txtPz18.NegativeNumberColor = Color.Red;
            txtPz18.NoDigitsAfterDecimalSymbol = 0;
            txtPz18.Size = new Size(27, 20);
            txtPz18.TabIndex = 116;
            txtPz18.Text = "0";
            txtPz18.Leave += new EventHandler(txtPz18_Leave);
            // 
            // txtVlr17
            // 
            txtVlr17.BackColor = SystemColors.Window;
            txtVlr17.Cursor = Cursors.Default;
            txtVlr17.Location = new Point(650, 292);
            txtVlr17.Name = "txtVlr17";
            txtVlr17.NegativeNumber = true;
            txtVlr17.NegativeNumberColor = Color.Red;
            txtVlr17.Size = new Size(64, 20);
            txtVlr17.TabIndex = 113;
            txtVlr17.Text = "0,00";
            // 
            // txtDt17
            // 
            txtDt17.Location = new Point(577, 292);
            txtDt17.Mask = "00/00/0000";
            txtDt17.Name = "txtDt17";
            txtDt17.Size = new Size(71, 20);
            txtDt17.TabIndex = 112;
            txtDt17.ValidatingType = typeof(DateTime);
            txtDt17.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz17
            // 
            txtPz17.BackColor = SystemColors.Window;
            txtPz17.Cursor = Cursors.Default;
            txtPz17.Location = new Point(548, 292);
            txtPz17.Name = "txtPz17";
            txtPz17.NegativeNumberColor = Color.Red;
            txtPz17.NoDigitsAfterDecimalSymbol = 0;
            txtPz17.Size = new Size(27, 20);
            txtPz17.TabIndex = 111;
            txtPz17.Text = "0";
            txtPz17.Leave += new EventHandler(txtPz17_Leave);
            // 
            // txtVlr16
            // 
            txtVlr16.BackColor = SystemColors.Window;
            txtVlr16.Cursor = Cursors.Default;
            txtVlr16.Location = new Point(650, 272);
            txtVlr16.Name = "txtVlr16";
            txtVlr16.NegativeNumber = true;
            txtVlr16.NegativeNumberColor = Color.Red;
            txtVlr16.Size = new Size(64, 20);
            txtVlr16.TabIndex = 108;
            txtVlr16.Text = "0,00";
            // 
            // txtDt16
            // 
            txtDt16.Location = new Point(577, 272);
            txtDt16.Mask = "00/00/0000";
            txtDt16.Name = "txtDt16";
            txtDt16.Size = new Size(71, 20);
            txtDt16.TabIndex = 107;
            txtDt16.ValidatingType = typeof(DateTime);
            txtDt16.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz16
            // 
            txtPz16.BackColor = SystemColors.Window;
            txtPz16.Cursor = Cursors.Default;
            txtPz16.Location = new Point(548, 272);
            txtPz16.Name = "txtPz16";
            txtPz16.NegativeNumberColor = Color.Red;
            txtPz16.NoDigitsAfterDecimalSymbol = 0;
            txtPz16.Size = new Size(27, 20);
            txtPz16.TabIndex = 106;
            txtPz16.Text = "0";
            txtPz16.Leave += new EventHandler(txtPz16_Leave);
            // 
            // txtVlr15
            // 
            txtVlr15.BackColor = SystemColors.Window;
            txtVlr15.Cursor = Cursors.Default;
            txtVlr15.Location = new Point(650, 252);
            txtVlr15.Name = "txtVlr15";
            txtVlr15.NegativeNumber = true;
            txtVlr15.NegativeNumberColor = Color.Red;
            txtVlr15.Size = new Size(64, 20);
            txtVlr15.TabIndex = 103;
            txtVlr15.Text = "0,00";
            // 
            // txtDt15
            // 
            txtDt15.Location = new Point(577, 252);
            txtDt15.Mask = "00/00/0000";
            txtDt15.Name = "txtDt15";
            txtDt15.Size = new Size(71, 20);
            txtDt15.TabIndex = 102;
            txtDt15.ValidatingType = typeof(DateTime);
            txtDt15.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz15
            // 
            txtPz15.BackColor = SystemColors.Window;
            txtPz15.Cursor = Cursors.Default;
            txtPz15.Location = new Point(548, 252);
            txtPz15.Name = "txtPz15";
            txtPz15.NegativeNumberColor = Color.Red;
            txtPz15.NoDigitsAfterDecimalSymbol = 0;
            txtPz15.Size = new Size(27, 20);
            txtPz15.TabIndex = 101;
            txtPz15.Text = "0";
            txtPz15.Leave += new EventHandler(txtPz15_Leave);
            // 
            // txtVlr14
            // 
            txtVlr14.BackColor = SystemColors.Window;
            txtVlr14.Cursor = Cursors.Default;
            txtVlr14.Location = new Point(650, 232);
            txtVlr14.Name = "txtVlr14";
            txtVlr14.NegativeNumber = true;
            txtVlr14.NegativeNumberColor = Color.Red;
            txtVlr14.Size = new Size(64, 20);
            txtVlr14.TabIndex = 98;
            txtVlr14.Text = "0,00";
            // 
            // txtDt14
            // 
            txtDt14.Location = new Point(577, 232);
            txtDt14.Mask = "00/00/0000";
            txtDt14.Name = "txtDt14";
            txtDt14.Size = new Size(71, 20);
            txtDt14.TabIndex = 97;
            txtDt14.ValidatingType = typeof(DateTime);
            txtDt14.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz14
            // 
            txtPz14.BackColor = SystemColors.Window;
            txtPz14.Cursor = Cursors.Default;
            txtPz14.Location = new Point(548, 232);
            txtPz14.Name = "txtPz14";
            txtPz14.NegativeNumberColor = Color.Red;
            txtPz14.NoDigitsAfterDecimalSymbol = 0;
            txtPz14.Size = new Size(27, 20);
            txtPz14.TabIndex = 96;
            txtPz14.Text = "0";
            txtPz14.Leave += new EventHandler(txtPz14_Leave);
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new Point(542, 216);
            label33.Name = "label33";
            label33.Size = new Size(34, 13);
            label33.TabIndex = 216;
            label33.Text = "Prazo";
            // 
            // txtNrBco13
            // 
            txtNrBco13.Location = new Point(182, 472);
            txtNrBco13.MaxLength = 15;
            txtNrBco13.Name = "txtNrBco13";
            txtNrBco13.Size = new Size(93, 20);
            txtNrBco13.TabIndex = 94;
            // 
            // txtObs13
            // 
            txtObs13.Location = new Point(330, 472);
            txtObs13.MaxLength = 200;
            txtObs13.Name = "txtObs13";
            txtObs13.Size = new Size(213, 20);
            txtObs13.TabIndex = 95;
            // 
            // txtVlr13
            // 
            txtVlr13.BackColor = SystemColors.Window;
            txtVlr13.Cursor = Cursors.Default;
            txtVlr13.Location = new Point(114, 472);
            txtVlr13.Name = "txtVlr13";
            txtVlr13.NegativeNumber = true;
            txtVlr13.NegativeNumberColor = Color.Red;
            txtVlr13.Size = new Size(64, 20);
            txtVlr13.TabIndex = 93;
            txtVlr13.Text = "0,00";
            // 
            // txtDt13
            // 
            txtDt13.Location = new Point(40, 472);
            txtDt13.Mask = "00/00/0000";
            txtDt13.Name = "txtDt13";
            txtDt13.Size = new Size(71, 20);
            txtDt13.TabIndex = 92;
            txtDt13.ValidatingType = typeof(DateTime);
            txtDt13.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz13
            // 
            txtPz13.BackColor = SystemColors.Window;
            txtPz13.Cursor = Cursors.Default;
            txtPz13.Location = new Point(11, 472);
            txtPz13.Name = "txtPz13";
            txtPz13.NegativeNumberColor = Color.Red;
            txtPz13.NoDigitsAfterDecimalSymbol = 0;
            txtPz13.Size = new Size(27, 20);
            txtPz13.TabIndex = 91;
            txtPz13.Text = "0";
            txtPz13.Leave += new EventHandler(txtPz13_Leave);
            // 
            // btnPesqCtaCred
            // 
            btnPesqCtaCred.Cursor = Cursors.Hand;
            btnPesqCtaCred.Image = BRISATEC.Properties.Resources._30;
            btnPesqCtaCred.Location = new Point(1033, 121);
            btnPesqCtaCred.Name = "btnPesqCtaCred";
            btnPesqCtaCred.Size = new Size(20, 20);
            btnPesqCtaCred.TabIndex = 209;
            btnPesqCtaCred.TabStop = false;
            btnPesqCtaCred.Click += new EventHandler(btnPesqCtaCred_Click);
            // 
            // txtNomeCtaCred
            // 
            txtNomeCtaCred.Enabled = false;
            txtNomeCtaCred.Location = new Point(752, 122);
            txtNomeCtaCred.Name = "txtNomeCtaCred";
            txtNomeCtaCred.ReadOnly = true;
            txtNomeCtaCred.Size = new Size(278, 20);
            txtNomeCtaCred.TabIndex = 210;
            // 
            // txtCtaCred
            // 
            txtCtaCred.Location = new Point(661, 122);
            txtCtaCred.Name = "txtCtaCred";
            txtCtaCred.Size = new Size(86, 20);
            txtCtaCred.TabIndex = 27;
            txtCtaCred.Leave += new EventHandler(txtCtaCred_Leave);
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new Point(547, 125);
            label28.Name = "label28";
            label28.Size = new Size(111, 13);
            label28.TabIndex = 208;
            label28.Text = "Conta Contab Crédito:";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new Point(794, 66);
            label27.Name = "label27";
            label27.Size = new Size(43, 13);
            label27.TabIndex = 206;
            label27.Text = "Pedido:";
            // 
            // txtPedido
            // 
            txtPedido.BackColor = SystemColors.Window;
            txtPedido.Cursor = Cursors.Default;
            txtPedido.Location = new Point(840, 62);
            txtPedido.Name = "txtPedido";
            txtPedido.NegativeNumberColor = Color.Red;
            txtPedido.NoDigitsAfterDecimalSymbol = 0;
            txtPedido.Size = new Size(71, 20);
            txtPedido.TabIndex = 25;
            txtPedido.Text = "0";
            txtPedido.Leave += new EventHandler(txtPedido_Leave);
            // 
            // btnPesqCtaCtb
            // 
            btnPesqCtaCtb.Cursor = Cursors.Hand;
            btnPesqCtaCtb.Image = BRISATEC.Properties.Resources._30;
            btnPesqCtaCtb.Location = new Point(1033, 101);
            btnPesqCtaCtb.Name = "btnPesqCtaCtb";
            btnPesqCtaCtb.Size = new Size(20, 20);
            btnPesqCtaCtb.TabIndex = 203;
            btnPesqCtaCtb.TabStop = false;
            btnPesqCtaCtb.Click += new EventHandler(btnPesqCtaCtb_Click);
            // 
            // txtNomeCtaDeb
            // 
            txtNomeCtaDeb.Enabled = false;
            txtNomeCtaDeb.Location = new Point(752, 102);
            txtNomeCtaDeb.Name = "txtNomeCtaDeb";
            txtNomeCtaDeb.ReadOnly = true;
            txtNomeCtaDeb.Size = new Size(278, 20);
            txtNomeCtaDeb.TabIndex = 204;
            // 
            // txtCtaDeb
            // 
            txtCtaDeb.Location = new Point(661, 102);
            txtCtaDeb.Name = "txtCtaDeb";
            txtCtaDeb.Size = new Size(86, 20);
            txtCtaDeb.TabIndex = 26;
            txtCtaDeb.Leave += new EventHandler(txtCtaCtb_Leave);
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new Point(549, 105);
            label26.Name = "label26";
            label26.Size = new Size(109, 13);
            label26.TabIndex = 202;
            label26.Text = "Conta Contab Débito:";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new Point(418, 216);
            label25.Name = "label25";
            label25.Size = new Size(26, 13);
            label25.TabIndex = 144;
            label25.Text = "Obs";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new Point(181, 216);
            label24.Name = "label24";
            label24.Size = new Size(94, 13);
            label24.TabIndex = 143;
            label24.Text = "Nr. Cobr. Bancária";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new Point(130, 216);
            label23.Name = "label23";
            label23.Size = new Size(31, 13);
            label23.TabIndex = 142;
            label23.Text = "Valor";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(42, 216);
            label22.Name = "label22";
            label22.Size = new Size(63, 13);
            label22.TabIndex = 141;
            label22.Text = "Vencimento";
            // 
            // txtNrBco11
            // 
            txtNrBco11.Location = new Point(182, 432);
            txtNrBco11.MaxLength = 15;
            txtNrBco11.Name = "txtNrBco11";
            txtNrBco11.Size = new Size(93, 20);
            txtNrBco11.TabIndex = 84;
            // 
            // txtNrBco12
            // 
            txtNrBco12.Location = new Point(182, 452);
            txtNrBco12.MaxLength = 15;
            txtNrBco12.Name = "txtNrBco12";
            txtNrBco12.Size = new Size(93, 20);
            txtNrBco12.TabIndex = 89;
            // 
            // txtNrBco10
            // 
            txtNrBco10.Location = new Point(182, 412);
            txtNrBco10.MaxLength = 15;
            txtNrBco10.Name = "txtNrBco10";
            txtNrBco10.Size = new Size(93, 20);
            txtNrBco10.TabIndex = 79;
            // 
            // txtNrBco8
            // 
            txtNrBco8.Location = new Point(182, 372);
            txtNrBco8.MaxLength = 15;
            txtNrBco8.Name = "txtNrBco8";
            txtNrBco8.Size = new Size(93, 20);
            txtNrBco8.TabIndex = 69;
            // 
            // txtNrBco9
            // 
            txtNrBco9.Location = new Point(182, 392);
            txtNrBco9.MaxLength = 15;
            txtNrBco9.Name = "txtNrBco9";
            txtNrBco9.Size = new Size(93, 20);
            txtNrBco9.TabIndex = 74;
            // 
            // txtNrBco7
            // 
            txtNrBco7.Location = new Point(182, 352);
            txtNrBco7.MaxLength = 15;
            txtNrBco7.Name = "txtNrBco7";
            txtNrBco7.Size = new Size(93, 20);
            txtNrBco7.TabIndex = 64;
            // 
            // txtNrBco5
            // 
            txtNrBco5.Location = new Point(182, 312);
            txtNrBco5.MaxLength = 15;
            txtNrBco5.Name = "txtNrBco5";
            txtNrBco5.Size = new Size(93, 20);
            txtNrBco5.TabIndex = 54;
            // 
            // txtNrBco6
            // 
            txtNrBco6.Location = new Point(182, 332);
            txtNrBco6.MaxLength = 15;
            txtNrBco6.Name = "txtNrBco6";
            txtNrBco6.Size = new Size(93, 20);
            txtNrBco6.TabIndex = 59;
            // 
            // txtNrBco4
            // 
            txtNrBco4.Location = new Point(182, 292);
            txtNrBco4.MaxLength = 15;
            txtNrBco4.Name = "txtNrBco4";
            txtNrBco4.Size = new Size(93, 20);
            txtNrBco4.TabIndex = 49;
            // 
            // txtNrBco2
            // 
            txtNrBco2.Location = new Point(182, 252);
            txtNrBco2.MaxLength = 15;
            txtNrBco2.Name = "txtNrBco2";
            txtNrBco2.Size = new Size(93, 20);
            txtNrBco2.TabIndex = 39;
            // 
            // txtNrBco3
            // 
            txtNrBco3.Location = new Point(182, 272);
            txtNrBco3.MaxLength = 15;
            txtNrBco3.Name = "txtNrBco3";
            txtNrBco3.Size = new Size(93, 20);
            txtNrBco3.TabIndex = 44;
            // 
            // txtNrBco1
            // 
            txtNrBco1.Location = new Point(182, 232);
            txtNrBco1.MaxLength = 15;
            txtNrBco1.Name = "txtNrBco1";
            txtNrBco1.Size = new Size(93, 20);
            txtNrBco1.TabIndex = 34;
            // 
            // cmbBanco
            // 
            cmbBanco.DisplayMember = "bco_nome";
            cmbBanco.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBanco.FormattingEnabled = true;
            cmbBanco.Location = new Point(661, 142);
            cmbBanco.Name = "cmbBanco";
            cmbBanco.Size = new Size(227, 21);
            cmbBanco.TabIndex = 30;
            cmbBanco.ValueMember = "bco_cod";
            // 
            // lbBanco
            // 
            lbBanco.AutoSize = true;
            lbBanco.Location = new Point(617, 146);
            lbBanco.Name = "lbBanco";
            lbBanco.Size = new Size(41, 13);
            lbBanco.TabIndex = 127;
            lbBanco.Text = "Banco:";
            // 
            // cmbSit
            // 
            cmbSit.DisplayMember = "s_codDesci";
            cmbSit.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSit.FormattingEnabled = true;
            cmbSit.Location = new Point(661, 163);
            cmbSit.Name = "cmbSit";
            cmbSit.Size = new Size(345, 21);
            cmbSit.TabIndex = 29;
            cmbSit.ValueMember = "s_codigo";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new Point(575, 167);
            label21.Name = "label21";
            label21.Size = new Size(83, 13);
            label21.TabIndex = 125;
            label21.Text = "Situação Título:";
            // 
            // txtObs11
            // 
            txtObs11.Location = new Point(330, 432);
            txtObs11.MaxLength = 200;
            txtObs11.Name = "txtObs11";
            txtObs11.Size = new Size(213, 20);
            txtObs11.TabIndex = 85;
            // 
            // txtObs12
            // 
            txtObs12.Location = new Point(330, 452);
            txtObs12.MaxLength = 200;
            txtObs12.Name = "txtObs12";
            txtObs12.Size = new Size(213, 20);
            txtObs12.TabIndex = 90;
            // 
            // txtObs10
            // 
            txtObs10.Location = new Point(330, 412);
            txtObs10.MaxLength = 200;
            txtObs10.Name = "txtObs10";
            txtObs10.Size = new Size(213, 20);
            txtObs10.TabIndex = 80;
            // 
            // txtObs8
            // 
            txtObs8.Location = new Point(330, 372);
            txtObs8.MaxLength = 200;
            txtObs8.Name = "txtObs8";
            txtObs8.Size = new Size(213, 20);
            txtObs8.TabIndex = 70;
            // 
            // txtObs9
            // 
            txtObs9.Location = new Point(330, 392);
            txtObs9.MaxLength = 200;
            txtObs9.Name = "txtObs9";
            txtObs9.Size = new Size(213, 20);
            txtObs9.TabIndex = 75;
            // 
            // txtObs7
            // 
            txtObs7.Location = new Point(330, 352);
            txtObs7.MaxLength = 200;
            txtObs7.Name = "txtObs7";
            txtObs7.Size = new Size(213, 20);
            txtObs7.TabIndex = 65;
            // 
            // txtObs5
            // 
            txtObs5.Location = new Point(330, 312);
            txtObs5.MaxLength = 200;
            txtObs5.Name = "txtObs5";
            txtObs5.Size = new Size(213, 20);
            txtObs5.TabIndex = 55;
            // 
            // txtObs6
            // 
            txtObs6.Location = new Point(330, 332);
            txtObs6.MaxLength = 200;
            txtObs6.Name = "txtObs6";
            txtObs6.Size = new Size(213, 20);
            txtObs6.TabIndex = 60;
            // 
            // txtObs4
            // 
            txtObs4.Location = new Point(330, 292);
            txtObs4.MaxLength = 200;
            txtObs4.Name = "txtObs4";
            txtObs4.Size = new Size(213, 20);
            txtObs4.TabIndex = 50;
            // 
            // txtObs2
            // 
            txtObs2.Location = new Point(330, 252);
            txtObs2.MaxLength = 200;
            txtObs2.Name = "txtObs2";
            txtObs2.Size = new Size(213, 20);
            txtObs2.TabIndex = 40;
            // 
            // txtObs3
            // 
            txtObs3.Location = new Point(330, 272);
            txtObs3.MaxLength = 200;
            txtObs3.Name = "txtObs3";
            txtObs3.Size = new Size(213, 20);
            txtObs3.TabIndex = 45;
            // 
            // txtObs1
            // 
            txtObs1.Location = new Point(330, 232);
            txtObs1.MaxLength = 200;
            txtObs1.Name = "txtObs1";
            txtObs1.Size = new Size(213, 20);
            txtObs1.TabIndex = 35;
            // 
            // txtVlr12
            // 
            txtVlr12.BackColor = SystemColors.Window;
            txtVlr12.Cursor = Cursors.Default;
            txtVlr12.Location = new Point(114, 452);
            txtVlr12.Name = "txtVlr12";
            txtVlr12.NegativeNumber = true;
            txtVlr12.NegativeNumberColor = Color.Red;
            txtVlr12.Size = new Size(64, 20);
            txtVlr12.TabIndex = 88;
            txtVlr12.Text = "0,00";
            // 
            // txtDt12
            // 
            txtDt12.Location = new Point(40, 452);
            txtDt12.Mask = "00/00/0000";
            txtDt12.Name = "txtDt12";
            txtDt12.Size = new Size(71, 20);
            txtDt12.TabIndex = 87;
            txtDt12.ValidatingType = typeof(DateTime);
            txtDt12.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz12
            // 
            txtPz12.BackColor = SystemColors.Window;
            txtPz12.Cursor = Cursors.Default;
            txtPz12.Location = new Point(11, 452);
            txtPz12.Name = "txtPz12";
            txtPz12.NegativeNumberColor = Color.Red;
            txtPz12.NoDigitsAfterDecimalSymbol = 0;
            txtPz12.Size = new Size(27, 20);
            txtPz12.TabIndex = 86;
            txtPz12.Text = "0";
            txtPz12.Leave += new EventHandler(txtPz12_Leave);
            // 
            // txtVlr11
            // 
            txtVlr11.BackColor = SystemColors.Window;
            txtVlr11.Cursor = Cursors.Default;
            txtVlr11.Location = new Point(114, 432);
            txtVlr11.Name = "txtVlr11";
            txtVlr11.NegativeNumber = true;
            txtVlr11.NegativeNumberColor = Color.Red;
            txtVlr11.Size = new Size(64, 20);
            txtVlr11.TabIndex = 83;
            txtVlr11.Text = "0,00";
            // 
            // txtDt11
            // 
            txtDt11.Location = new Point(40, 432);
            txtDt11.Mask = "00/00/0000";
            txtDt11.Name = "txtDt11";
            txtDt11.Size = new Size(71, 20);
            txtDt11.TabIndex = 82;
            txtDt11.ValidatingType = typeof(DateTime);
            txtDt11.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz11
            // 
            txtPz11.BackColor = SystemColors.Window;
            txtPz11.Cursor = Cursors.Default;
            txtPz11.Location = new Point(11, 432);
            txtPz11.Name = "txtPz11";
            txtPz11.NegativeNumberColor = Color.Red;
            txtPz11.NoDigitsAfterDecimalSymbol = 0;
            txtPz11.Size = new Size(27, 20);
            txtPz11.TabIndex = 81;
            txtPz11.Text = "0";
            txtPz11.Leave += new EventHandler(txtPz11_Leave);
            // 
            // txtVlr10
            // 
            txtVlr10.BackColor = SystemColors.Window;
            txtVlr10.Cursor = Cursors.Default;
            txtVlr10.Location = new Point(114, 412);
            txtVlr10.Name = "txtVlr10";
            txtVlr10.NegativeNumber = true;
            txtVlr10.NegativeNumberColor = Color.Red;
            txtVlr10.Size = new Size(64, 20);
            txtVlr10.TabIndex = 78;
            txtVlr10.Text = "0,00";
            // 
            // txtDt10
            // 
            txtDt10.Location = new Point(40, 412);
            txtDt10.Mask = "00/00/0000";
            txtDt10.Name = "txtDt10";
            txtDt10.Size = new Size(71, 20);
            txtDt10.TabIndex = 77;
            txtDt10.ValidatingType = typeof(DateTime);
            txtDt10.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz10
            // 
            txtPz10.BackColor = SystemColors.Window;
            txtPz10.Cursor = Cursors.Default;
            txtPz10.Location = new Point(11, 412);
            txtPz10.Name = "txtPz10";
            txtPz10.NegativeNumberColor = Color.Red;
            txtPz10.NoDigitsAfterDecimalSymbol = 0;
            txtPz10.Size = new Size(27, 20);
            txtPz10.TabIndex = 76;
            txtPz10.Text = "0";
            txtPz10.Leave += new EventHandler(txtPz10_Leave);
            // 
            // txtVlr9
            // 
            txtVlr9.BackColor = SystemColors.Window;
            txtVlr9.Cursor = Cursors.Default;
            txtVlr9.Location = new Point(114, 392);
            txtVlr9.Name = "txtVlr9";
            txtVlr9.NegativeNumber = true;
            txtVlr9.NegativeNumberColor = Color.Red;
            txtVlr9.Size = new Size(64, 20);
            txtVlr9.TabIndex = 73;
            txtVlr9.Text = "0,00";
            // 
            // txtDt9
            // 
            txtDt9.Location = new Point(40, 392);
            txtDt9.Mask = "00/00/0000";
            txtDt9.Name = "txtDt9";
            txtDt9.Size = new Size(71, 20);
            txtDt9.TabIndex = 72;
            txtDt9.ValidatingType = typeof(DateTime);
            txtDt9.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz9
            // 
            txtPz9.BackColor = SystemColors.Window;
            txtPz9.Cursor = Cursors.Default;
            txtPz9.Location = new Point(11, 392);
            txtPz9.Name = "txtPz9";
            txtPz9.NegativeNumberColor = Color.Red;
            txtPz9.NoDigitsAfterDecimalSymbol = 0;
            txtPz9.Size = new Size(27, 20);
            txtPz9.TabIndex = 71;
            txtPz9.Text = "0";
            txtPz9.Leave += new EventHandler(txtPz9_Leave);
            // 
            // txtVlr8
            // 
            txtVlr8.BackColor = SystemColors.Window;
            txtVlr8.Cursor = Cursors.Default;
            txtVlr8.Location = new Point(114, 372);
            txtVlr8.Name = "txtVlr8";
            txtVlr8.NegativeNumber = true;
            txtVlr8.NegativeNumberColor = Color.Red;
            txtVlr8.Size = new Size(64, 20);
            txtVlr8.TabIndex = 68;
            txtVlr8.Text = "0,00";
            // 
            // txtDt8
            // 
            txtDt8.Location = new Point(40, 372);
            txtDt8.Mask = "00/00/0000";
            txtDt8.Name = "txtDt8";
            txtDt8.Size = new Size(71, 20);
            txtDt8.TabIndex = 67;
            txtDt8.ValidatingType = typeof(DateTime);
            txtDt8.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz8
            // 
            txtPz8.BackColor = SystemColors.Window;
            txtPz8.Cursor = Cursors.Default;
            txtPz8.Location = new Point(11, 372);
            txtPz8.Name = "txtPz8";
            txtPz8.NegativeNumberColor = Color.Red;
            txtPz8.NoDigitsAfterDecimalSymbol = 0;
            txtPz8.Size = new Size(27, 20);
            txtPz8.TabIndex = 66;
            txtPz8.Text = "0";
            txtPz8.Leave += new EventHandler(txtPz8_Leave);
            // 
            // txtVlr7
            // 
            txtVlr7.BackColor = SystemColors.Window;
            txtVlr7.Cursor = Cursors.Default;
            txtVlr7.Location = new Point(114, 352);
            txtVlr7.Name = "txtVlr7";
            txtVlr7.NegativeNumber = true;
            txtVlr7.NegativeNumberColor = Color.Red;
            txtVlr7.Size = new Size(64, 20);
            txtVlr7.TabIndex = 63;
            txtVlr7.Text = "0,00";
            // 
            // txtDt7
            // 
            txtDt7.Location = new Point(40, 352);
            txtDt7.Mask = "00/00/0000";
            txtDt7.Name = "txtDt7";
            txtDt7.Size = new Size(71, 20);
            txtDt7.TabIndex = 62;
            txtDt7.ValidatingType = typeof(DateTime);
            txtDt7.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz7
            // 
            txtPz7.BackColor = SystemColors.Window;
            txtPz7.Cursor = Cursors.Default;
            txtPz7.Location = new Point(11, 352);
            txtPz7.Name = "txtPz7";
            txtPz7.NegativeNumberColor = Color.Red;
            txtPz7.NoDigitsAfterDecimalSymbol = 0;
            txtPz7.Size = new Size(27, 20);
            txtPz7.TabIndex = 61;
            txtPz7.Text = "0";
            txtPz7.Leave += new EventHandler(txtPz7_Leave);
            // 
            // txtVlr6
            // 
            txtVlr6.BackColor = SystemColors.Window;
            txtVlr6.Cursor = Cursors.Default;
            txtVlr6.Location = new Point(114, 332);
            txtVlr6.Name = "txtVlr6";
            txtVlr6.NegativeNumber = true;
            txtVlr6.NegativeNumberColor = Color.Red;
            txtVlr6.Size = new Size(64, 20);
            txtVlr6.TabIndex = 58;
            txtVlr6.Text = "0,00";
            // 
            // txtDt6
            // 
            txtDt6.Location = new Point(40, 332);
            txtDt6.Mask = "00/00/0000";
            txtDt6.Name = "txtDt6";
            txtDt6.Size = new Size(71, 20);
            txtDt6.TabIndex = 57;
            txtDt6.ValidatingType = typeof(DateTime);
            txtDt6.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz6
            // 
            txtPz6.BackColor = SystemColors.Window;
            txtPz6.Cursor = Cursors.Default;
            txtPz6.Location = new Point(11, 332);
            txtPz6.Name = "txtPz6";
            txtPz6.NegativeNumberColor = Color.Red;
            txtPz6.NoDigitsAfterDecimalSymbol = 0;
            txtPz6.Size = new Size(27, 20);
            txtPz6.TabIndex = 56;
            txtPz6.Text = "0";
            txtPz6.Leave += new EventHandler(txtPz6_Leave);
            // 
            // txtVlr5
            // 
            txtVlr5.BackColor = SystemColors.Window;
            txtVlr5.Cursor = Cursors.Default;
            txtVlr5.Location = new Point(114, 312);
            txtVlr5.Name = "txtVlr5";
            txtVlr5.NegativeNumber = true;
            txtVlr5.NegativeNumberColor = Color.Red;
            txtVlr5.Size = new Size(64, 20);
            txtVlr5.TabIndex = 53;
            txtVlr5.Text = "0,00";
            // 
            // txtDt5
            // 
            txtDt5.Location = new Point(40, 312);
            txtDt5.Mask = "00/00/0000";
            txtDt5.Name = "txtDt5";
            txtDt5.Size = new Size(71, 20);
            txtDt5.TabIndex = 52;
            txtDt5.ValidatingType = typeof(DateTime);
            txtDt5.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz5
            // 
            txtPz5.BackColor = SystemColors.Window;
            txtPz5.Cursor = Cursors.Default;
            txtPz5.Location = new Point(11, 312);
            txtPz5.Name = "txtPz5";
            txtPz5.NegativeNumberColor = Color.Red;
            txtPz5.NoDigitsAfterDecimalSymbol = 0;
            txtPz5.Size = new Size(27, 20);
            txtPz5.TabIndex = 51;
            txtPz5.Text = "0";
            txtPz5.Leave += new EventHandler(txtPz5_Leave);
            // 
            // txtVlr4
            // 
            txtVlr4.BackColor = SystemColors.Window;
            txtVlr4.Cursor = Cursors.Default;
            txtVlr4.Location = new Point(114, 292);
            txtVlr4.Name = "txtVlr4";
            txtVlr4.NegativeNumber = true;
            txtVlr4.NegativeNumberColor = Color.Red;
            txtVlr4.Size = new Size(64, 20);
            txtVlr4.TabIndex = 48;
            txtVlr4.Text = "0,00";
            // 
            // txtDt4
            // 
            txtDt4.Location = new Point(40, 292);
            txtDt4.Mask = "00/00/0000";
            txtDt4.Name = "txtDt4";
            txtDt4.Size = new Size(71, 20);
            txtDt4.TabIndex = 47;
            txtDt4.ValidatingType = typeof(DateTime);
            txtDt4.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz4
            // 
            txtPz4.BackColor = SystemColors.Window;
            txtPz4.Cursor = Cursors.Default;
            txtPz4.Location = new Point(11, 292);
            txtPz4.Name = "txtPz4";
            txtPz4.NegativeNumberColor = Color.Red;
            txtPz4.NoDigitsAfterDecimalSymbol = 0;
            txtPz4.Size = new Size(27, 20);
            txtPz4.TabIndex = 46;
            txtPz4.Text = "0";
            txtPz4.Leave += new EventHandler(txtPz4_Leave);
            // 
            // txtVlr3
            // 
            txtVlr3.BackColor = SystemColors.Window;
            txtVlr3.Cursor = Cursors.Default;
            txtVlr3.Location = new Point(114, 272);
            txtVlr3.Name = "txtVlr3";
            txtVlr3.NegativeNumber = true;
            txtVlr3.NegativeNumberColor = Color.Red;
            txtVlr3.Size = new Size(64, 20);
            txtVlr3.TabIndex = 43;
            txtVlr3.Text = "0,00";
            // 
            // txtDt3
            // 
            txtDt3.Location = new Point(40, 272);
            txtDt3.Mask = "00/00/0000";
            txtDt3.Name = "txtDt3";
            txtDt3.Size = new Size(71, 20);
            txtDt3.TabIndex = 42;
            txtDt3.ValidatingType = typeof(DateTime);
            txtDt3.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz3
            // 
            txtPz3.BackColor = SystemColors.Window;
            txtPz3.Cursor = Cursors.Default;
            txtPz3.Location = new Point(11, 272);
            txtPz3.Name = "txtPz3";
            txtPz3.NegativeNumberColor = Color.Red;
            txtPz3.NoDigitsAfterDecimalSymbol = 0;
            txtPz3.Size = new Size(27, 20);
            txtPz3.TabIndex = 41;
            txtPz3.Text = "0";
            txtPz3.Leave += new EventHandler(txtPz3_Leave);
            // 
            // txtVlr2
            // 
            txtVlr2.BackColor = SystemColors.Window;
            txtVlr2.Cursor = Cursors.Default;
            txtVlr2.Location = new Point(114, 252);
            txtVlr2.Name = "txtVlr2";
            txtVlr2.NegativeNumber = true;
            txtVlr2.NegativeNumberColor = Color.Red;
            txtVlr2.Size = new Size(64, 20);
            txtVlr2.TabIndex = 38;
            txtVlr2.Text = "0,00";
            // 
            // txtDt2
            // 
            txtDt2.Location = new Point(40, 252);
            txtDt2.Mask = "00/00/0000";
            txtDt2.Name = "txtDt2";
            txtDt2.Size = new Size(71, 20);
            txtDt2.TabIndex = 37;
            txtDt2.ValidatingType = typeof(DateTime);
            txtDt2.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz2
            // 
            txtPz2.BackColor = SystemColors.Window;
            txtPz2.Cursor = Cursors.Default;
            txtPz2.Location = new Point(11, 252);
            txtPz2.Name = "txtPz2";
            txtPz2.NegativeNumberColor = Color.Red;
            txtPz2.NoDigitsAfterDecimalSymbol = 0;
            txtPz2.Size = new Size(27, 20);
            txtPz2.TabIndex = 36;
            txtPz2.Text = "0";
            txtPz2.Leave += new EventHandler(txtPz2_Leave);
            // 
            // txtVlr1
            // 
            txtVlr1.BackColor = SystemColors.Window;
            txtVlr1.Cursor = Cursors.Default;
            txtVlr1.Location = new Point(114, 232);
            txtVlr1.Name = "txtVlr1";
            txtVlr1.NegativeNumber = true;
            txtVlr1.NegativeNumberColor = Color.Red;
            txtVlr1.Size = new Size(64, 20);
            txtVlr1.TabIndex = 33;
            txtVlr1.Text = "0,00";
            // 
            // txtDt1
            // 
            txtDt1.Location = new Point(40, 232);
            txtDt1.Mask = "00/00/0000";
            txtDt1.Name = "txtDt1";
            txtDt1.Size = new Size(71, 20);
            txtDt1.TabIndex = 32;
            txtDt1.ValidatingType = typeof(DateTime);
            txtDt1.Leave += new EventHandler(txtDt1_Leave);
            // 
            // txtPz1
            // 
            txtPz1.BackColor = SystemColors.Window;
            txtPz1.Cursor = Cursors.Default;
            txtPz1.Location = new Point(11, 232);
            txtPz1.Name = "txtPz1";
            txtPz1.NegativeNumberColor = Color.Red;
            txtPz1.NoDigitsAfterDecimalSymbol = 0;
            txtPz1.Size = new Size(27, 20);
            txtPz1.TabIndex = 31;
            txtPz1.Text = "0";
            txtPz1.Leave += new EventHandler(txtPz1_Leave);
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(513, 404);
            label20.Name = "label20";
            label20.Size = new Size(34, 13);
            label20.TabIndex = 77;
            label20.Text = "Prazo";
            // 
            // label19
            // 
            label19.BorderStyle = BorderStyle.FixedSingle;
            label19.Location = new Point(0, 211);
            label19.Name = "label19";
            label19.Size = new Size(1086, 2);
            label19.TabIndex = 76;
            // 
            // cmbCentro
            // 
            cmbCentro.DisplayMember = "c_nome";
            cmbCentro.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCentro.FormattingEnabled = true;
            cmbCentro.Location = new Point(938, 142);
            cmbCentro.Name = "cmbCentro";
            cmbCentro.Size = new Size(148, 21);
            cmbCentro.TabIndex = 28;
            cmbCentro.ValueMember = "c_id";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new Point(894, 145);
            label18.Name = "label18";
            label18.Size = new Size(41, 13);
            label18.TabIndex = 74;
            label18.Text = "Centro:";
            // 
            // txtEmissao
            // 
            txtEmissao.Location = new Point(1015, 42);
            txtEmissao.Mask = "00/00/0000";
            txtEmissao.Name = "txtEmissao";
            txtEmissao.Size = new Size(71, 20);
            txtEmissao.TabIndex = 23;
            txtEmissao.ValidatingType = typeof(DateTime);
            txtEmissao.Leave += new EventHandler(txtEmissao_Leave);
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(937, 45);
            label17.Name = "label17";
            label17.Size = new Size(75, 13);
            label17.TabIndex = 72;
            label17.Text = "Data Emissão:";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(763, 45);
            label16.Name = "label16";
            label16.Size = new Size(74, 13);
            label16.TabIndex = 71;
            label16.Text = "Valor Entrada:";
            // 
            // txtEntrada
            // 
            txtEntrada.BackColor = SystemColors.Window;
            txtEntrada.Cursor = Cursors.Default;
            txtEntrada.Location = new Point(840, 42);
            txtEntrada.Name = "txtEntrada";
            txtEntrada.NegativeNumber = true;
            txtEntrada.NegativeNumberColor = Color.Red;
            txtEntrada.Size = new Size(71, 20);
            txtEntrada.TabIndex = 22;
            txtEntrada.Text = "0,00";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(565, 65);
            label14.Name = "label14";
            label14.Size = new Size(93, 13);
            label14.TabIndex = 67;
            label14.Text = "Número do Título:";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(598, 46);
            label15.Name = "label15";
            label15.Size = new Size(61, 13);
            label15.TabIndex = 66;
            label15.Text = "Valor Total:";
            // 
            // txtTitulo
            // 
            txtTitulo.BackColor = SystemColors.Window;
            txtTitulo.Cursor = Cursors.Default;
            txtTitulo.Location = new Point(661, 62);
            txtTitulo.Name = "txtTitulo";
            txtTitulo.NegativeNumberColor = Color.Red;
            txtTitulo.NoDigitsAfterDecimalSymbol = 0;
            txtTitulo.Size = new Size(85, 20);
            txtTitulo.TabIndex = 24;
            txtTitulo.Text = "0";
            // 
            // txtValorTotal
            // 
            txtValorTotal.BackColor = SystemColors.Window;
            txtValorTotal.Cursor = Cursors.Default;
            txtValorTotal.Location = new Point(661, 42);
            txtValorTotal.Name = "txtValorTotal";
            txtValorTotal.NegativeNumber = true;
            txtValorTotal.NegativeNumberColor = Color.Red;
            txtValorTotal.Size = new Size(85, 20);
            txtValorTotal.TabIndex = 21;
            txtValorTotal.Text = "0,00";
            txtValorTotal.Enter += new EventHandler(txtValorTotal_Enter);
            // 
            // label12
            // 
            label12.BorderStyle = BorderStyle.FixedSingle;
            label12.Location = new Point(272, 37);
            label12.Name = "label12";
            label12.Size = new Size(2, 167);
            label12.TabIndex = 62;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(281, 65);
            label7.Name = "label7";
            label7.Size = new Size(113, 13);
            label7.TabIndex = 61;
            label7.Text = "Nota Fiscal 10 / Valor:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(281, 45);
            label8.Name = "label8";
            label8.Size = new Size(113, 13);
            label8.TabIndex = 60;
            label8.Text = "Nota Fiscal 09 / Valor:";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(4, 185);
            label9.Name = "label9";
            label9.Size = new Size(113, 13);
            label9.TabIndex = 59;
            label9.Text = "Nota Fiscal 08 / Valor:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(4, 165);
            label10.Name = "label10";
            label10.Size = new Size(113, 13);
            label10.TabIndex = 58;
            label10.Text = "Nota Fiscal 07 / Valor:";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(4, 145);
            label11.Name = "label11";
            label11.Size = new Size(113, 13);
            label11.TabIndex = 57;
            label11.Text = "Nota Fiscal 06 / Valor:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(4, 124);
            label6.Name = "label6";
            label6.Size = new Size(113, 13);
            label6.TabIndex = 56;
            label6.Text = "Nota Fiscal 05 / Valor:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(4, 104);
            label4.Name = "label4";
            label4.Size = new Size(113, 13);
            label4.TabIndex = 55;
            label4.Text = "Nota Fiscal 04 / Valor:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(4, 84);
            label5.Name = "label5";
            label5.Size = new Size(113, 13);
            label5.TabIndex = 54;
            label5.Text = "Nota Fiscal 03 / Valor:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(4, 64);
            label3.Name = "label3";
            label3.Size = new Size(113, 13);
            label3.TabIndex = 53;
            label3.Text = "Nota Fiscal 02 / Valor:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(4, 44);
            label2.Name = "label2";
            label2.Size = new Size(113, 13);
            label2.TabIndex = 52;
            label2.Text = "Nota Fiscal 01 / Valor:";
            // 
            // txtValor10
            // 
            txtValor10.BackColor = SystemColors.Window;
            txtValor10.Cursor = Cursors.Default;
            txtValor10.Location = new Point(474, 61);
            txtValor10.Name = "txtValor10";
            txtValor10.NegativeNumber = true;
            txtValor10.NegativeNumberColor = Color.Red;
            txtValor10.Size = new Size(71, 20);
            txtValor10.TabIndex = 20;
            txtValor10.Text = "0,00";
            // 
            // txtNota10
            // 
            txtNota10.BackColor = SystemColors.Window;
            txtNota10.Cursor = Cursors.Default;
            txtNota10.Location = new Point(397, 61);
            txtNota10.Name = "txtNota10";
            txtNota10.NegativeNumberColor = Color.Red;
            txtNota10.NoDigitsAfterDecimalSymbol = 0;
            txtNota10.Size = new Size(71, 20);
            txtNota10.TabIndex = 19;
            txtNota10.Text = "0";
            // 
            // txtValor9
            // 
            txtValor9.BackColor = SystemColors.Window;
            txtValor9.Cursor = Cursors.Default;
            txtValor9.Location = new Point(474, 41);
            txtValor9.Name = "txtValor9";
            txtValor9.NegativeNumber = true;
            txtValor9.NegativeNumberColor = Color.Red;
            txtValor9.Size = new Size(71, 20);
            txtValor9.TabIndex = 18;
            txtValor9.Text = "0,00";
            // 
            // txtNota9
            // 
            txtNota9.BackColor = SystemColors.Window;
            txtNota9.Cursor = Cursors.Default;
            txtNota9.Location = new Point(397, 41);
            txtNota9.Name = "txtNota9";
            txtNota9.NegativeNumberColor = Color.Red;
            txtNota9.NoDigitsAfterDecimalSymbol = 0;
            txtNota9.Size = new Size(71, 20);
            txtNota9.TabIndex = 17;
            txtNota9.Text = "0";
            txtNota9.Leave += new EventHandler(txtNota9_Leave);
            // 
            // txtValor8
            // 
            txtValor8.BackColor = SystemColors.Window;
            txtValor8.Cursor = Cursors.Default;
            txtValor8.Location = new Point(197, 181);
            txtValor8.Name = "txtValor8";
            txtValor8.NegativeNumber = true;
            txtValor8.NegativeNumberColor = Color.Red;
            txtValor8.Size = new Size(71, 20);
            txtValor8.TabIndex = 16;
            txtValor8.Text = "0,00";
            // 
            // txtNota8
            // 
            txtNota8.BackColor = SystemColors.Window;
            txtNota8.Cursor = Cursors.Default;
            txtNota8.Location = new Point(120, 181);
            txtNota8.Name = "txtNota8";
            txtNota8.NegativeNumberColor = Color.Red;
            txtNota8.NoDigitsAfterDecimalSymbol = 0;
            txtNota8.Size = new Size(71, 20);
            txtNota8.TabIndex = 15;
            txtNota8.Text = "0";
            txtNota8.Leave += new EventHandler(txtNota8_Leave);
            // 
            // txtValor7
            // 
            txtValor7.BackColor = SystemColors.Window;
            txtValor7.Cursor = Cursors.Default;
            txtValor7.Location = new Point(197, 161);
            txtValor7.Name = "txtValor7";
            txtValor7.NegativeNumber = true;
            txtValor7.NegativeNumberColor = Color.Red;
            txtValor7.Size = new Size(71, 20);
            txtValor7.TabIndex = 14;
            txtValor7.Text = "0,00";
            // 
            // txtNota7
            // 
            txtNota7.BackColor = SystemColors.Window;
            txtNota7.Cursor = Cursors.Default;
            txtNota7.Location = new Point(120, 161);
            txtNota7.Name = "txtNota7";
            txtNota7.NegativeNumberColor = Color.Red;
            txtNota7.NoDigitsAfterDecimalSymbol = 0;
            txtNota7.Size = new Size(71, 20);
            txtNota7.TabIndex = 13;
            txtNota7.Text = "0";
            txtNota7.Leave += new EventHandler(txtNota7_Leave);
            // 
            // txtValor6
            // 
            txtValor6.BackColor = SystemColors.Window;
            txtValor6.Cursor = Cursors.Default;
            txtValor6.Location = new Point(197, 141);
            txtValor6.Name = "txtValor6";
            txtValor6.NegativeNumber = true;
            txtValor6.NegativeNumberColor = Color.Red;
            txtValor6.Size = new Size(71, 20);
            txtValor6.TabIndex = 12;
            txtValor6.Text = "0,00";
            // 
            // txtNota6
            // 
            txtNota6.BackColor = SystemColors.Window;
            txtNota6.Cursor = Cursors.Default;
            txtNota6.Location = new Point(120, 141);
            txtNota6.Name = "txtNota6";
            txtNota6.NegativeNumberColor = Color.Red;
            txtNota6.NoDigitsAfterDecimalSymbol = 0;
            txtNota6.Size = new Size(71, 20);
            txtNota6.TabIndex = 11;
            txtNota6.Text = "0";
            txtNota6.Leave += new EventHandler(txtNota6_Leave);
            // 
            // txtValor5
            // 
            txtValor5.BackColor = SystemColors.Window;
            txtValor5.Cursor = Cursors.Default;
            txtValor5.Location = new Point(197, 121);
            txtValor5.Name = "txtValor5";
            txtValor5.NegativeNumber = true;
            txtValor5.NegativeNumberColor = Color.Red;
            txtValor5.Size = new Size(71, 20);
            txtValor5.TabIndex = 10;
            txtValor5.Text = "0,00";
            // 
            // txtNota5
            // 
            txtNota5.BackColor = SystemColors.Window;
            txtNota5.Cursor = Cursors.Default;
            txtNota5.Location = new Point(120, 121);
            txtNota5.Name = "txtNota5";
            txtNota5.NegativeNumberColor = Color.Red;
            txtNota5.NoDigitsAfterDecimalSymbol = 0;
            txtNota5.Size = new Size(71, 20);
            txtNota5.TabIndex = 9;
            txtNota5.Text = "0";
            txtNota5.Leave += new EventHandler(txtNota5_Leave);
            // 
            // txtValor4
            // 
            txtValor4.BackColor = SystemColors.Window;
            txtValor4.Cursor = Cursors.Default;
            txtValor4.Location = new Point(197, 101);
            txtValor4.Name = "txtValor4";
            txtValor4.NegativeNumber = true;
            txtValor4.NegativeNumberColor = Color.Red;
            txtValor4.Size = new Size(71, 20);
            txtValor4.TabIndex = 8;
            txtValor4.Text = "0,00";
            // 
            // txtNota4
            // 
            txtNota4.BackColor = SystemColors.Window;
            txtNota4.Cursor = Cursors.Default;
            txtNota4.Location = new Point(120, 101);
            txtNota4.Name = "txtNota4";
            txtNota4.NegativeNumberColor = Color.Red;
            txtNota4.NoDigitsAfterDecimalSymbol = 0;
            txtNota4.Size = new Size(71, 20);
            txtNota4.TabIndex = 7;
            txtNota4.Text = "0";
            txtNota4.Leave += new EventHandler(txtNota4_Leave);
            // 
            // txtValor3
            // 
            txtValor3.BackColor = SystemColors.Window;
            txtValor3.Cursor = Cursors.Default;
            txtValor3.Location = new Point(197, 81);
            txtValor3.Name = "txtValor3";
            txtValor3.NegativeNumber = true;
            txtValor3.NegativeNumberColor = Color.Red;
            txtValor3.Size = new Size(71, 20);
            txtValor3.TabIndex = 6;
            txtValor3.Text = "0,00";
            // 
            // txtNota3
            // 
            txtNota3.BackColor = SystemColors.Window;
            txtNota3.Cursor = Cursors.Default;
            txtNota3.Location = new Point(120, 81);
            txtNota3.Name = "txtNota3";
            txtNota3.NegativeNumberColor = Color.Red;
            txtNota3.NoDigitsAfterDecimalSymbol = 0;
            txtNota3.Size = new Size(71, 20);
            txtNota3.TabIndex = 5;
            txtNota3.Text = "0";
            txtNota3.Leave += new EventHandler(txtNota3_Leave);
            // 
            // txtValor2
            // 
            txtValor2.BackColor = SystemColors.Window;
            txtValor2.Cursor = Cursors.Default;
            txtValor2.Location = new Point(197, 61);
            txtValor2.Name = "txtValor2";
            txtValor2.NegativeNumber = true;
            txtValor2.NegativeNumberColor = Color.Red;
            txtValor2.Size = new Size(71, 20);
            txtValor2.TabIndex = 4;
            txtValor2.Text = "0,00";
            // 
            // txtNota2
            // 
            txtNota2.BackColor = SystemColors.Window;
            txtNota2.Cursor = Cursors.Default;
            txtNota2.Location = new Point(120, 61);
            txtNota2.Name = "txtNota2";
            txtNota2.NegativeNumberColor = Color.Red;
            txtNota2.NoDigitsAfterDecimalSymbol = 0;
            txtNota2.Size = new Size(71, 20);
            txtNota2.TabIndex = 3;
            txtNota2.Text = "0";
            txtNota2.Leave += new EventHandler(txtNota2_Leave);
            // 
            // txtValor1
            // 
            txtValor1.BackColor = SystemColors.Window;
            txtValor1.Cursor = Cursors.Default;
            txtValor1.Location = new Point(197, 41);
            txtValor1.Name = "txtValor1";
            txtValor1.NegativeNumber = true;
            txtValor1.NegativeNumberColor = Color.Red;
            txtValor1.Size = new Size(71, 20);
            txtValor1.TabIndex = 2;
            txtValor1.Text = "0,00";
            // 
            // txtNota1
            // 
            txtNota1.BackColor = SystemColors.Window;
            txtNota1.Cursor = Cursors.Default;
            txtNota1.Location = new Point(120, 41);
            txtNota1.Name = "txtNota1";
            txtNota1.NegativeNumberColor = Color.Red;
            txtNota1.NoDigitsAfterDecimalSymbol = 0;
            txtNota1.Size = new Size(71, 20);
            txtNota1.TabIndex = 1;
            txtNota1.Text = "0";
            txtNota1.Leave += new EventHandler(txtNota1_Leave);
            // 
            // txtNomeFornec
            // 
            txtNomeFornec.Location = new Point(278, 12);
            txtNomeFornec.Name = "txtNomeFornec";
            txtNomeFornec.Size = new Size(473, 20);
            txtNomeFornec.TabIndex = 0;
            txtNomeFornec.Enter += new EventHandler(txtNomeFornec_Enter);
            txtNomeFornec.Leave += new EventHandler(txtNomeFornec_Leave);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(210, 16);
            label1.Name = "label1";
            label1.Size = new Size(66, 13);
            label1.TabIndex = 0;
            label1.Text = "Participante:";
            // 
            // btnSair
            // 
            btnSair.Location = new Point(634, 512);
            btnSair.Name = "btnSair";
            btnSair.Size = new Size(84, 31);
            btnSair.TabIndex = 8;
            btnSair.Text = "Sair";
            btnSair.UseVisualStyleBackColor = true;
            btnSair.Click += new EventHandler(btnSair_Click);
            // 
            // btnAbandona
            // 
            btnAbandona.Enabled = false;
            btnAbandona.Location = new Point(536, 512);
            btnAbandona.Name = "btnAbandona";
            btnAbandona.Size = new Size(84, 31);
            btnAbandona.TabIndex = 7;
            btnAbandona.Text = "Abandona";
            btnAbandona.UseVisualStyleBackColor = true;
            btnAbandona.Click += new EventHandler(btnAbandona_Click);
            // 
            // btnConfirma
            // 
            btnConfirma.Enabled = false;
            btnConfirma.Location = new Point(438, 512);
            btnConfirma.Name = "btnConfirma";
            btnConfirma.Size = new Size(84, 31);
            btnConfirma.TabIndex = 6;
            btnConfirma.Text = "Confirma";
            btnConfirma.UseVisualStyleBackColor = true;
            btnConfirma.Click += new EventHandler(btnConfirma_Click);
            // 
            // btnDigit
            // 
            btnDigit.Location = new Point(340, 512);
            btnDigit.Name = "btnDigit";
            btnDigit.Size = new Size(84, 31);
            btnDigit.TabIndex = 5;
            btnDigit.Text = "Digitação";
            btnDigit.UseVisualStyleBackColor = true;
            btnDigit.Click += new EventHandler(btnDigit_Click);
            // 
            // txtPedidos
            // 
            txtPedidos.Location = new Point(661, 185);
            txtPedidos.Name = "txtPedidos";
            txtPedidos.Size = new Size(419, 20);
            txtPedidos.TabIndex = 321;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(609, 188);
            label13.Name = "label13";
            label13.Size = new Size(48, 13);
            label13.TabIndex = 322;
            label13.Text = "Pedidos:";
            // 
            // Frm_DigCtasReceber
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1111, 552);
            this.Controls.Add(btnSair);
            this.Controls.Add(btnAbandona);
            this.Controls.Add(btnConfirma);
            this.Controls.Add(btnDigit);
            this.Controls.Add(gbDados);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_DigCtasReceber";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Cadastra titulos  -  Frm_DigCtasReceber";
            this.KeyDown += new KeyEventHandler(Frm_DigCtasReceber_KeyDown);
            gbDados.ResumeLayout(false);
            gbDados.PerformLayout();
            ((ISupportInitialize)btn_pesqconvenio).EndInit();
            gbContabilidade.ResumeLayout(false);
            gbContabilidade.PerformLayout();
            ((ISupportInitialize)btnPesqCtaCred).EndInit();
            ((ISupportInitialize)btnPesqCtaCtb).EndInit();
            this.ResumeLayout(false);
        }
    }
}
