namespace BRISATEC.CADASTROS
{
    partial class Dig_PedidosFinaliza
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dig_PedidosFinaliza));
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.txtNomeDig = new System.Windows.Forms.TextBox();
            this.lblNome = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTotalDesconto = new NumericBox.NumericBox();
            this.txtCGC = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gbPrazos = new System.Windows.Forms.GroupBox();
            this.txtValor12 = new NumericBox.NumericBox();
            this.txtDt12 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo12 = new NumericBox.NumericBox();
            this.txtValor11 = new NumericBox.NumericBox();
            this.txtDt11 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo11 = new NumericBox.NumericBox();
            this.txtValor10 = new NumericBox.NumericBox();
            this.txtDt10 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo10 = new NumericBox.NumericBox();
            this.txtValor9 = new NumericBox.NumericBox();
            this.txtDt9 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo9 = new NumericBox.NumericBox();
            this.txtValor8 = new NumericBox.NumericBox();
            this.txtDt8 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo8 = new NumericBox.NumericBox();
            this.txtValor7 = new NumericBox.NumericBox();
            this.txtDt7 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo7 = new NumericBox.NumericBox();
            this.txtValor6 = new NumericBox.NumericBox();
            this.txtDt6 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo6 = new NumericBox.NumericBox();
            this.txtValor5 = new NumericBox.NumericBox();
            this.txtDt5 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo5 = new NumericBox.NumericBox();
            this.txtValor4 = new NumericBox.NumericBox();
            this.txtDt4 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo4 = new NumericBox.NumericBox();
            this.txtValor3 = new NumericBox.NumericBox();
            this.txtDt3 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo3 = new NumericBox.NumericBox();
            this.txtValor2 = new NumericBox.NumericBox();
            this.txtDt2 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo2 = new NumericBox.NumericBox();
            this.txtValor1 = new NumericBox.NumericBox();
            this.txtDt1 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo1 = new NumericBox.NumericBox();
            this.txtobs5 = new System.Windows.Forms.TextBox();
            this.txtobs4 = new System.Windows.Forms.TextBox();
            this.txtobs3 = new System.Windows.Forms.TextBox();
            this.txtobs2 = new System.Windows.Forms.TextBox();
            this.txtobs1 = new System.Windows.Forms.TextBox();
            this.txtfone = new System.Windows.Forms.TextBox();
            this.txtParticip = new System.Windows.Forms.TextBox();
            this.txtCondic = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtValorTotal = new NumericBox.NumericBox();
            this.txtPedido = new NumericBox.NumericBox();
            this.label23 = new System.Windows.Forms.Label();
            this.btnFinalizarPedido = new System.Windows.Forms.Button();
            this.btnVoltar = new System.Windows.Forms.Button();
            this.txtdata = new System.Windows.Forms.MaskedTextBox();
            this.gbDados.SuspendLayout();
            this.gbPrazos.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.txtNomeDig);
            this.gbDados.Controls.Add(this.lblNome);
            this.gbDados.Controls.Add(this.label6);
            this.gbDados.Controls.Add(this.txtTotalDesconto);
            this.gbDados.Controls.Add(this.txtCGC);
            this.gbDados.Controls.Add(this.label5);
            this.gbDados.Controls.Add(this.gbPrazos);
            this.gbDados.Controls.Add(this.txtobs5);
            this.gbDados.Controls.Add(this.txtobs4);
            this.gbDados.Controls.Add(this.txtobs3);
            this.gbDados.Controls.Add(this.txtobs2);
            this.gbDados.Controls.Add(this.txtobs1);
            this.gbDados.Controls.Add(this.txtfone);
            this.gbDados.Controls.Add(this.txtParticip);
            this.gbDados.Controls.Add(this.txtCondic);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Location = new System.Drawing.Point(12, 12);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(486, 363);
            this.gbDados.TabIndex = 0;
            this.gbDados.TabStop = false;
            // 
            // txtNomeDig
            // 
            this.txtNomeDig.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNomeDig.Location = new System.Drawing.Point(91, 51);
            this.txtNomeDig.MaxLength = 60;
            this.txtNomeDig.Name = "txtNomeDig";
            this.txtNomeDig.Size = new System.Drawing.Size(380, 20);
            this.txtNomeDig.TabIndex = 4;
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Location = new System.Drawing.Point(16, 54);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(71, 13);
            this.lblNome.TabIndex = 95;
            this.lblNome.Text = "Digitar Nome:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 194);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 13);
            this.label6.TabIndex = 94;
            this.label6.Text = "Total Desconto:";
            // 
            // txtTotalDesconto
            // 
            this.txtTotalDesconto.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotalDesconto.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotalDesconto.Location = new System.Drawing.Point(91, 191);
            this.txtTotalDesconto.Name = "txtTotalDesconto";
            this.txtTotalDesconto.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotalDesconto.Size = new System.Drawing.Size(79, 20);
            this.txtTotalDesconto.TabIndex = 93;
            this.txtTotalDesconto.Text = "0,00";
            this.txtTotalDesconto.Leave += new System.EventHandler(this.txtTotalDesconto_Leave);
            // 
            // txtCGC
            // 
            this.txtCGC.Location = new System.Drawing.Point(271, 71);
            this.txtCGC.MaxLength = 18;
            this.txtCGC.Name = "txtCGC";
            this.txtCGC.Size = new System.Drawing.Size(118, 20);
            this.txtCGC.TabIndex = 8;
            this.txtCGC.Leave += new System.EventHandler(this.txtCGC_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(201, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "CPF / CNPJ:";
            // 
            // gbPrazos
            // 
            this.gbPrazos.Controls.Add(this.txtValor12);
            this.gbPrazos.Controls.Add(this.txtDt12);
            this.gbPrazos.Controls.Add(this.txtPrazo12);
            this.gbPrazos.Controls.Add(this.txtValor11);
            this.gbPrazos.Controls.Add(this.txtDt11);
            this.gbPrazos.Controls.Add(this.txtPrazo11);
            this.gbPrazos.Controls.Add(this.txtValor10);
            this.gbPrazos.Controls.Add(this.txtDt10);
            this.gbPrazos.Controls.Add(this.txtPrazo10);
            this.gbPrazos.Controls.Add(this.txtValor9);
            this.gbPrazos.Controls.Add(this.txtDt9);
            this.gbPrazos.Controls.Add(this.txtPrazo9);
            this.gbPrazos.Controls.Add(this.txtValor8);
            this.gbPrazos.Controls.Add(this.txtDt8);
            this.gbPrazos.Controls.Add(this.txtPrazo8);
            this.gbPrazos.Controls.Add(this.txtValor7);
            this.gbPrazos.Controls.Add(this.txtDt7);
            this.gbPrazos.Controls.Add(this.txtPrazo7);
            this.gbPrazos.Controls.Add(this.txtValor6);
            this.gbPrazos.Controls.Add(this.txtDt6);
            this.gbPrazos.Controls.Add(this.txtPrazo6);
            this.gbPrazos.Controls.Add(this.txtValor5);
            this.gbPrazos.Controls.Add(this.txtDt5);
            this.gbPrazos.Controls.Add(this.txtPrazo5);
            this.gbPrazos.Controls.Add(this.txtValor4);
            this.gbPrazos.Controls.Add(this.txtDt4);
            this.gbPrazos.Controls.Add(this.txtPrazo4);
            this.gbPrazos.Controls.Add(this.txtValor3);
            this.gbPrazos.Controls.Add(this.txtDt3);
            this.gbPrazos.Controls.Add(this.txtPrazo3);
            this.gbPrazos.Controls.Add(this.txtValor2);
            this.gbPrazos.Controls.Add(this.txtDt2);
            this.gbPrazos.Controls.Add(this.txtPrazo2);
            this.gbPrazos.Controls.Add(this.txtValor1);
            this.gbPrazos.Controls.Add(this.txtDt1);
            this.gbPrazos.Controls.Add(this.txtPrazo1);
            this.gbPrazos.Location = new System.Drawing.Point(17, 209);
            this.gbPrazos.Name = "gbPrazos";
            this.gbPrazos.Size = new System.Drawing.Size(439, 152);
            this.gbPrazos.TabIndex = 13;
            this.gbPrazos.TabStop = false;
            this.gbPrazos.Text = "Prazos";
            // 
            // txtValor12
            // 
            this.txtValor12.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor12.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor12.Location = new System.Drawing.Point(342, 119);
            this.txtValor12.Name = "txtValor12";
            this.txtValor12.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor12.Size = new System.Drawing.Size(79, 20);
            this.txtValor12.TabIndex = 92;
            this.txtValor12.Text = "0,00";
            // 
            // txtDt12
            // 
            this.txtDt12.Location = new System.Drawing.Point(260, 119);
            this.txtDt12.Mask = "00/00/0000";
            this.txtDt12.Name = "txtDt12";
            this.txtDt12.Size = new System.Drawing.Size(79, 20);
            this.txtDt12.TabIndex = 88;
            this.txtDt12.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo12
            // 
            this.txtPrazo12.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo12.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo12.Location = new System.Drawing.Point(219, 119);
            this.txtPrazo12.Name = "txtPrazo12";
            this.txtPrazo12.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo12.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo12.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo12.TabIndex = 87;
            this.txtPrazo12.Text = "0";
            this.txtPrazo12.Leave += new System.EventHandler(this.txtPrazo12_Leave);
            // 
            // txtValor11
            // 
            this.txtValor11.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor11.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor11.Location = new System.Drawing.Point(342, 99);
            this.txtValor11.Name = "txtValor11";
            this.txtValor11.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor11.Size = new System.Drawing.Size(79, 20);
            this.txtValor11.TabIndex = 91;
            this.txtValor11.Text = "0,00";
            this.txtValor11.Leave += new System.EventHandler(this.txtValor11_Leave);
            // 
            // txtDt11
            // 
            this.txtDt11.Location = new System.Drawing.Point(260, 99);
            this.txtDt11.Mask = "00/00/0000";
            this.txtDt11.Name = "txtDt11";
            this.txtDt11.Size = new System.Drawing.Size(79, 20);
            this.txtDt11.TabIndex = 86;
            this.txtDt11.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo11
            // 
            this.txtPrazo11.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo11.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo11.Location = new System.Drawing.Point(219, 99);
            this.txtPrazo11.Name = "txtPrazo11";
            this.txtPrazo11.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo11.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo11.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo11.TabIndex = 85;
            this.txtPrazo11.Text = "0";
            this.txtPrazo11.Leave += new System.EventHandler(this.txtPrazo11_Leave);
            // 
            // txtValor10
            // 
            this.txtValor10.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor10.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor10.Location = new System.Drawing.Point(342, 79);
            this.txtValor10.Name = "txtValor10";
            this.txtValor10.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor10.Size = new System.Drawing.Size(79, 20);
            this.txtValor10.TabIndex = 90;
            this.txtValor10.Text = "0,00";
            this.txtValor10.Leave += new System.EventHandler(this.txtValor10_Leave);
            // 
            // txtDt10
            // 
            this.txtDt10.Location = new System.Drawing.Point(260, 79);
            this.txtDt10.Mask = "00/00/0000";
            this.txtDt10.Name = "txtDt10";
            this.txtDt10.Size = new System.Drawing.Size(79, 20);
            this.txtDt10.TabIndex = 84;
            this.txtDt10.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo10
            // 
            this.txtPrazo10.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo10.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo10.Location = new System.Drawing.Point(219, 79);
            this.txtPrazo10.Name = "txtPrazo10";
            this.txtPrazo10.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo10.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo10.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo10.TabIndex = 83;
            this.txtPrazo10.Text = "0";
            this.txtPrazo10.Leave += new System.EventHandler(this.txtPrazo10_Leave);
            // 
            // txtValor9
            // 
            this.txtValor9.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor9.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor9.Location = new System.Drawing.Point(342, 59);
            this.txtValor9.Name = "txtValor9";
            this.txtValor9.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor9.Size = new System.Drawing.Size(79, 20);
            this.txtValor9.TabIndex = 89;
            this.txtValor9.Text = "0,00";
            this.txtValor9.Leave += new System.EventHandler(this.txtValor9_Leave);
            // 
            // txtDt9
            // 
            this.txtDt9.Location = new System.Drawing.Point(260, 59);
            this.txtDt9.Mask = "00/00/0000";
            this.txtDt9.Name = "txtDt9";
            this.txtDt9.Size = new System.Drawing.Size(79, 20);
            this.txtDt9.TabIndex = 82;
            this.txtDt9.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo9
            // 
            this.txtPrazo9.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo9.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo9.Location = new System.Drawing.Point(219, 59);
            this.txtPrazo9.Name = "txtPrazo9";
            this.txtPrazo9.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo9.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo9.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo9.TabIndex = 81;
            this.txtPrazo9.Text = "0";
            this.txtPrazo9.Leave += new System.EventHandler(this.txtPrazo9_Leave);
            // 
            // txtValor8
            // 
            this.txtValor8.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor8.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor8.Location = new System.Drawing.Point(342, 39);
            this.txtValor8.Name = "txtValor8";
            this.txtValor8.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor8.Size = new System.Drawing.Size(79, 20);
            this.txtValor8.TabIndex = 80;
            this.txtValor8.Text = "0,00";
            this.txtValor8.Leave += new System.EventHandler(this.txtValor8_Leave);
            // 
            // txtDt8
            // 
            this.txtDt8.Location = new System.Drawing.Point(260, 39);
            this.txtDt8.Mask = "00/00/0000";
            this.txtDt8.Name = "txtDt8";
            this.txtDt8.Size = new System.Drawing.Size(79, 20);
            this.txtDt8.TabIndex = 72;
            this.txtDt8.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo8
            // 
            this.txtPrazo8.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo8.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo8.Location = new System.Drawing.Point(219, 39);
            this.txtPrazo8.Name = "txtPrazo8";
            this.txtPrazo8.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo8.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo8.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo8.TabIndex = 71;
            this.txtPrazo8.Text = "0";
            this.txtPrazo8.Leave += new System.EventHandler(this.txtPrazo8_Leave);
            // 
            // txtValor7
            // 
            this.txtValor7.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor7.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor7.Location = new System.Drawing.Point(342, 19);
            this.txtValor7.Name = "txtValor7";
            this.txtValor7.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor7.Size = new System.Drawing.Size(79, 20);
            this.txtValor7.TabIndex = 79;
            this.txtValor7.Text = "0,00";
            this.txtValor7.Leave += new System.EventHandler(this.txtValor7_Leave);
            // 
            // txtDt7
            // 
            this.txtDt7.Location = new System.Drawing.Point(260, 19);
            this.txtDt7.Mask = "00/00/0000";
            this.txtDt7.Name = "txtDt7";
            this.txtDt7.Size = new System.Drawing.Size(79, 20);
            this.txtDt7.TabIndex = 70;
            this.txtDt7.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo7
            // 
            this.txtPrazo7.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo7.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo7.Location = new System.Drawing.Point(219, 19);
            this.txtPrazo7.Name = "txtPrazo7";
            this.txtPrazo7.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo7.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo7.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo7.TabIndex = 69;
            this.txtPrazo7.Text = "0";
            this.txtPrazo7.Leave += new System.EventHandler(this.txtPrazo7_Leave);
            // 
            // txtValor6
            // 
            this.txtValor6.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor6.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor6.Location = new System.Drawing.Point(134, 119);
            this.txtValor6.Name = "txtValor6";
            this.txtValor6.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor6.Size = new System.Drawing.Size(79, 20);
            this.txtValor6.TabIndex = 78;
            this.txtValor6.Text = "0,00";
            this.txtValor6.Leave += new System.EventHandler(this.txtValor6_Leave);
            // 
            // txtDt6
            // 
            this.txtDt6.Location = new System.Drawing.Point(52, 119);
            this.txtDt6.Mask = "00/00/0000";
            this.txtDt6.Name = "txtDt6";
            this.txtDt6.Size = new System.Drawing.Size(79, 20);
            this.txtDt6.TabIndex = 68;
            this.txtDt6.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo6
            // 
            this.txtPrazo6.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo6.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo6.Location = new System.Drawing.Point(11, 119);
            this.txtPrazo6.Name = "txtPrazo6";
            this.txtPrazo6.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo6.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo6.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo6.TabIndex = 67;
            this.txtPrazo6.Text = "0";
            this.txtPrazo6.Leave += new System.EventHandler(this.txtPrazo6_Leave);
            // 
            // txtValor5
            // 
            this.txtValor5.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor5.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor5.Location = new System.Drawing.Point(134, 99);
            this.txtValor5.Name = "txtValor5";
            this.txtValor5.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor5.Size = new System.Drawing.Size(79, 20);
            this.txtValor5.TabIndex = 77;
            this.txtValor5.Text = "0,00";
            this.txtValor5.Leave += new System.EventHandler(this.txtValor5_Leave);
            // 
            // txtDt5
            // 
            this.txtDt5.Location = new System.Drawing.Point(52, 99);
            this.txtDt5.Mask = "00/00/0000";
            this.txtDt5.Name = "txtDt5";
            this.txtDt5.Size = new System.Drawing.Size(79, 20);
            this.txtDt5.TabIndex = 66;
            this.txtDt5.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo5
            // 
            this.txtPrazo5.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo5.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo5.Location = new System.Drawing.Point(11, 99);
            this.txtPrazo5.Name = "txtPrazo5";
            this.txtPrazo5.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo5.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo5.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo5.TabIndex = 65;
            this.txtPrazo5.Text = "0";
            this.txtPrazo5.Leave += new System.EventHandler(this.txtPrazo5_Leave);
            // 
            // txtValor4
            // 
            this.txtValor4.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor4.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor4.Location = new System.Drawing.Point(134, 79);
            this.txtValor4.Name = "txtValor4";
            this.txtValor4.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor4.Size = new System.Drawing.Size(79, 20);
            this.txtValor4.TabIndex = 76;
            this.txtValor4.Text = "0,00";
            this.txtValor4.Leave += new System.EventHandler(this.txtValor4_Leave);
            // 
            // txtDt4
            // 
            this.txtDt4.Location = new System.Drawing.Point(52, 79);
            this.txtDt4.Mask = "00/00/0000";
            this.txtDt4.Name = "txtDt4";
            this.txtDt4.Size = new System.Drawing.Size(79, 20);
            this.txtDt4.TabIndex = 64;
            this.txtDt4.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo4
            // 
            this.txtPrazo4.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo4.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo4.Location = new System.Drawing.Point(11, 79);
            this.txtPrazo4.Name = "txtPrazo4";
            this.txtPrazo4.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo4.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo4.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo4.TabIndex = 63;
            this.txtPrazo4.Text = "0";
            this.txtPrazo4.Leave += new System.EventHandler(this.txtPrazo4_Leave);
            // 
            // txtValor3
            // 
            this.txtValor3.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor3.Location = new System.Drawing.Point(134, 59);
            this.txtValor3.Name = "txtValor3";
            this.txtValor3.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor3.Size = new System.Drawing.Size(79, 20);
            this.txtValor3.TabIndex = 75;
            this.txtValor3.Text = "0,00";
            this.txtValor3.Leave += new System.EventHandler(this.txtValor3_Leave);
            // 
            // txtDt3
            // 
            this.txtDt3.Location = new System.Drawing.Point(52, 59);
            this.txtDt3.Mask = "00/00/0000";
            this.txtDt3.Name = "txtDt3";
            this.txtDt3.Size = new System.Drawing.Size(79, 20);
            this.txtDt3.TabIndex = 62;
            this.txtDt3.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo3
            // 
            this.txtPrazo3.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo3.Location = new System.Drawing.Point(11, 59);
            this.txtPrazo3.Name = "txtPrazo3";
            this.txtPrazo3.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo3.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo3.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo3.TabIndex = 61;
            this.txtPrazo3.Text = "0";
            this.txtPrazo3.Leave += new System.EventHandler(this.txtPrazo3_Leave);
            // 
            // txtValor2
            // 
            this.txtValor2.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor2.Location = new System.Drawing.Point(134, 39);
            this.txtValor2.Name = "txtValor2";
            this.txtValor2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor2.Size = new System.Drawing.Size(79, 20);
            this.txtValor2.TabIndex = 74;
            this.txtValor2.Text = "0,00";
            this.txtValor2.Leave += new System.EventHandler(this.txtValor2_Leave);
            // 
            // txtDt2
            // 
            this.txtDt2.Location = new System.Drawing.Point(52, 39);
            this.txtDt2.Mask = "00/00/0000";
            this.txtDt2.Name = "txtDt2";
            this.txtDt2.Size = new System.Drawing.Size(79, 20);
            this.txtDt2.TabIndex = 60;
            this.txtDt2.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo2
            // 
            this.txtPrazo2.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo2.Location = new System.Drawing.Point(11, 39);
            this.txtPrazo2.Name = "txtPrazo2";
            this.txtPrazo2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo2.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo2.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo2.TabIndex = 59;
            this.txtPrazo2.Text = "0";
            this.txtPrazo2.Leave += new System.EventHandler(this.txtPrazo2_Leave);
            // 
            // txtValor1
            // 
            this.txtValor1.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor1.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor1.Location = new System.Drawing.Point(134, 19);
            this.txtValor1.Name = "txtValor1";
            this.txtValor1.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor1.Size = new System.Drawing.Size(79, 20);
            this.txtValor1.TabIndex = 73;
            this.txtValor1.Text = "0,00";
            this.txtValor1.Leave += new System.EventHandler(this.txtValor1_Leave);
            // 
            // txtDt1
            // 
            this.txtDt1.Location = new System.Drawing.Point(52, 19);
            this.txtDt1.Mask = "00/00/0000";
            this.txtDt1.Name = "txtDt1";
            this.txtDt1.Size = new System.Drawing.Size(79, 20);
            this.txtDt1.TabIndex = 58;
            this.txtDt1.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo1
            // 
            this.txtPrazo1.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo1.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo1.Location = new System.Drawing.Point(11, 19);
            this.txtPrazo1.Name = "txtPrazo1";
            this.txtPrazo1.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo1.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo1.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo1.TabIndex = 57;
            this.txtPrazo1.Text = "0";
            this.txtPrazo1.Leave += new System.EventHandler(this.txtPrazo1_Leave);
            // 
            // txtobs5
            // 
            this.txtobs5.Location = new System.Drawing.Point(91, 171);
            this.txtobs5.Name = "txtobs5";
            this.txtobs5.Size = new System.Drawing.Size(380, 20);
            this.txtobs5.TabIndex = 13;
            // 
            // txtobs4
            // 
            this.txtobs4.Location = new System.Drawing.Point(91, 151);
            this.txtobs4.Name = "txtobs4";
            this.txtobs4.Size = new System.Drawing.Size(380, 20);
            this.txtobs4.TabIndex = 12;
            // 
            // txtobs3
            // 
            this.txtobs3.Location = new System.Drawing.Point(91, 131);
            this.txtobs3.Name = "txtobs3";
            this.txtobs3.Size = new System.Drawing.Size(380, 20);
            this.txtobs3.TabIndex = 11;
            // 
            // txtobs2
            // 
            this.txtobs2.Location = new System.Drawing.Point(91, 111);
            this.txtobs2.Name = "txtobs2";
            this.txtobs2.Size = new System.Drawing.Size(380, 20);
            this.txtobs2.TabIndex = 10;
            // 
            // txtobs1
            // 
            this.txtobs1.Location = new System.Drawing.Point(91, 91);
            this.txtobs1.Name = "txtobs1";
            this.txtobs1.Size = new System.Drawing.Size(380, 20);
            this.txtobs1.TabIndex = 9;
            // 
            // txtfone
            // 
            this.txtfone.Location = new System.Drawing.Point(91, 71);
            this.txtfone.MaxLength = 15;
            this.txtfone.Name = "txtfone";
            this.txtfone.Size = new System.Drawing.Size(100, 20);
            this.txtfone.TabIndex = 7;
            // 
            // txtParticip
            // 
            this.txtParticip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtParticip.Location = new System.Drawing.Point(91, 32);
            this.txtParticip.Name = "txtParticip";
            this.txtParticip.Size = new System.Drawing.Size(380, 20);
            this.txtParticip.TabIndex = 3;
            this.txtParticip.Enter += new System.EventHandler(this.txtParticip_Enter);
            this.txtParticip.Leave += new System.EventHandler(this.txtParticip_Leave);
            // 
            // txtCondic
            // 
            this.txtCondic.Location = new System.Drawing.Point(91, 12);
            this.txtCondic.Name = "txtCondic";
            this.txtCondic.Size = new System.Drawing.Size(261, 20);
            this.txtCondic.TabIndex = 2;
            this.txtCondic.Enter += new System.EventHandler(this.txtCondic_Enter);
            this.txtCondic.Leave += new System.EventHandler(this.txtCondic_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Observações:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(35, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Telefone:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Cliente:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Condição:";
            // 
            // txtValorTotal
            // 
            this.txtValorTotal.BackColor = System.Drawing.SystemColors.Window;
            this.txtValorTotal.Cursor = System.Windows.Forms.Cursors.No;
            this.txtValorTotal.Enabled = false;
            this.txtValorTotal.ForeColor = System.Drawing.Color.Red;
            this.txtValorTotal.Location = new System.Drawing.Point(205, 382);
            this.txtValorTotal.Name = "txtValorTotal";
            this.txtValorTotal.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValorTotal.Size = new System.Drawing.Size(79, 20);
            this.txtValorTotal.TabIndex = 67;
            this.txtValorTotal.Text = "0,00";
            // 
            // txtPedido
            // 
            this.txtPedido.BackColor = System.Drawing.SystemColors.Window;
            this.txtPedido.Cursor = System.Windows.Forms.Cursors.No;
            this.txtPedido.Enabled = false;
            this.txtPedido.ForeColor = System.Drawing.Color.Red;
            this.txtPedido.Location = new System.Drawing.Point(60, 382);
            this.txtPedido.Name = "txtPedido";
            this.txtPedido.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPedido.NoDigitsAfterDecimalSymbol = 0;
            this.txtPedido.Size = new System.Drawing.Size(63, 20);
            this.txtPedido.TabIndex = 66;
            this.txtPedido.Text = "0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(14, 386);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(43, 13);
            this.label23.TabIndex = 65;
            this.label23.Text = "Pedido:";
            // 
            // btnFinalizarPedido
            // 
            this.btnFinalizarPedido.Location = new System.Drawing.Point(311, 381);
            this.btnFinalizarPedido.Name = "btnFinalizarPedido";
            this.btnFinalizarPedido.Size = new System.Drawing.Size(90, 23);
            this.btnFinalizarPedido.TabIndex = 64;
            this.btnFinalizarPedido.Text = "Finalizar Pedido";
            this.btnFinalizarPedido.UseVisualStyleBackColor = true;
            this.btnFinalizarPedido.Click += new System.EventHandler(this.btnFinalizarPedido_Click);
            // 
            // btnVoltar
            // 
            this.btnVoltar.Location = new System.Drawing.Point(408, 381);
            this.btnVoltar.Name = "btnVoltar";
            this.btnVoltar.Size = new System.Drawing.Size(90, 23);
            this.btnVoltar.TabIndex = 68;
            this.btnVoltar.Text = "Voltar";
            this.btnVoltar.UseVisualStyleBackColor = true;
            this.btnVoltar.Click += new System.EventHandler(this.btnVoltar_Click);
            // 
            // txtdata
            // 
            this.txtdata.ForeColor = System.Drawing.Color.Red;
            this.txtdata.Location = new System.Drawing.Point(126, 382);
            this.txtdata.Mask = "00/00/0000";
            this.txtdata.Name = "txtdata";
            this.txtdata.Size = new System.Drawing.Size(74, 20);
            this.txtdata.TabIndex = 93;
            this.txtdata.ValidatingType = typeof(System.DateTime);
            // 
            // Dig_PedidosFinaliza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 410);
            this.Controls.Add(this.txtdata);
            this.Controls.Add(this.btnVoltar);
            this.Controls.Add(this.txtValorTotal);
            this.Controls.Add(this.txtPedido);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.btnFinalizarPedido);
            this.Controls.Add(this.gbDados);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Dig_PedidosFinaliza";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Finaliza Pedidos  -  Dig_PedidosFinaliza";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dig_PedidosFinaliza_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            this.gbPrazos.ResumeLayout(false);
            this.gbPrazos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox gbDados;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtParticip;
        private System.Windows.Forms.TextBox txtCondic;
        private System.Windows.Forms.TextBox txtobs5;
        private System.Windows.Forms.TextBox txtobs4;
        private System.Windows.Forms.TextBox txtobs3;
        private System.Windows.Forms.TextBox txtobs2;
        private System.Windows.Forms.TextBox txtobs1;
        private System.Windows.Forms.TextBox txtfone;
        private System.Windows.Forms.GroupBox gbPrazos;
        private NumericBox.NumericBox txtValor8;
        private System.Windows.Forms.MaskedTextBox txtDt8;
        private NumericBox.NumericBox txtPrazo8;
        private NumericBox.NumericBox txtValor7;
        private System.Windows.Forms.MaskedTextBox txtDt7;
        private NumericBox.NumericBox txtPrazo7;
        private NumericBox.NumericBox txtValor6;
        private System.Windows.Forms.MaskedTextBox txtDt6;
        private NumericBox.NumericBox txtPrazo6;
        private NumericBox.NumericBox txtValor5;
        private System.Windows.Forms.MaskedTextBox txtDt5;
        private NumericBox.NumericBox txtPrazo5;
        private NumericBox.NumericBox txtValor4;
        private System.Windows.Forms.MaskedTextBox txtDt4;
        private NumericBox.NumericBox txtPrazo4;
        private NumericBox.NumericBox txtValor3;
        private System.Windows.Forms.MaskedTextBox txtDt3;
        private NumericBox.NumericBox txtPrazo3;
        private NumericBox.NumericBox txtValor2;
        private System.Windows.Forms.MaskedTextBox txtDt2;
        private NumericBox.NumericBox txtPrazo2;
        private NumericBox.NumericBox txtValor1;
        private System.Windows.Forms.MaskedTextBox txtDt1;
        private NumericBox.NumericBox txtPrazo1;
        private NumericBox.NumericBox txtValor12;
        private System.Windows.Forms.MaskedTextBox txtDt12;
        private NumericBox.NumericBox txtPrazo12;
        private NumericBox.NumericBox txtValor11;
        private System.Windows.Forms.MaskedTextBox txtDt11;
        private NumericBox.NumericBox txtPrazo11;
        private NumericBox.NumericBox txtValor10;
        private System.Windows.Forms.MaskedTextBox txtDt10;
        private NumericBox.NumericBox txtPrazo10;
        private NumericBox.NumericBox txtValor9;
        private System.Windows.Forms.MaskedTextBox txtDt9;
        private NumericBox.NumericBox txtPrazo9;
        private NumericBox.NumericBox txtValorTotal;
        private NumericBox.NumericBox txtPedido;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btnFinalizarPedido;
        private System.Windows.Forms.Button btnVoltar;
        private System.Windows.Forms.MaskedTextBox txtdata;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCGC;
        private System.Windows.Forms.Label label6;
        private NumericBox.NumericBox txtTotalDesconto;
        private System.Windows.Forms.TextBox txtNomeDig;
        private System.Windows.Forms.Label lblNome;
    }
}
