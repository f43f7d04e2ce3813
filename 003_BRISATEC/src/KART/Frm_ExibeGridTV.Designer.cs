namespace BRISATEC.KART
{
    partial class Frm_ExibeGridTV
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ExibeGridTV));
            this.txtCorrida = new NumericBox.NumericBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbPx = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbTotal1 = new System.Windows.Forms.Label();
            this.lbVolta1 = new System.Windows.Forms.Label();
            this.lbMelhor1 = new System.Windows.Forms.Label();
            this.lbNome1 = new System.Windows.Forms.Label();
            this.lbpos1 = new System.Windows.Forms.Label();
            this.lbTotal2 = new System.Windows.Forms.Label();
            this.lbVolta2 = new System.Windows.Forms.Label();
            this.lbMelhor2 = new System.Windows.Forms.Label();
            this.lbNome2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbTotal3 = new System.Windows.Forms.Label();
            this.lbVolta3 = new System.Windows.Forms.Label();
            this.lbMelhor3 = new System.Windows.Forms.Label();
            this.lbNome3 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbTotal6 = new System.Windows.Forms.Label();
            this.lbVolta6 = new System.Windows.Forms.Label();
            this.lbMelhor6 = new System.Windows.Forms.Label();
            this.lbNome6 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbTotal5 = new System.Windows.Forms.Label();
            this.lbVolta5 = new System.Windows.Forms.Label();
            this.lbMelhor5 = new System.Windows.Forms.Label();
            this.lbNome5 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lbTotal4 = new System.Windows.Forms.Label();
            this.lbVolta4 = new System.Windows.Forms.Label();
            this.lbMelhor4 = new System.Windows.Forms.Label();
            this.lbNome4 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtCorrida
            // 
            this.txtCorrida.BackColor = System.Drawing.SystemColors.Window;
            this.txtCorrida.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCorrida.Location = new System.Drawing.Point(55, 12);
            this.txtCorrida.Name = "txtCorrida";
            this.txtCorrida.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCorrida.NoDigitsAfterDecimalSymbol = 0;
            this.txtCorrida.Size = new System.Drawing.Size(50, 20);
            this.txtCorrida.TabIndex = 0;
            this.txtCorrida.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Corrida:";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 6000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbPx
            // 
            this.lbPx.AutoSize = true;
            this.lbPx.Location = new System.Drawing.Point(781, 9);
            this.lbPx.Name = "lbPx";
            this.lbPx.Size = new System.Drawing.Size(0, 13);
            this.lbPx.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 31);
            this.label2.TabIndex = 4;
            this.label2.Text = "Pos";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(124, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 31);
            this.label4.TabIndex = 6;
            this.label4.Text = "Nome";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(1110, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 31);
            this.label5.TabIndex = 9;
            this.label5.Text = "Total";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(889, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 31);
            this.label6.TabIndex = 8;
            this.label6.Text = "Voltas";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(604, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(177, 31);
            this.label7.TabIndex = 7;
            this.label7.Text = "Melhor Volta";
            // 
            // lbTotal1
            // 
            this.lbTotal1.AutoSize = true;
            this.lbTotal1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTotal1.Location = new System.Drawing.Point(1110, 133);
            this.lbTotal1.Name = "lbTotal1";
            this.lbTotal1.Size = new System.Drawing.Size(80, 31);
            this.lbTotal1.TabIndex = 14;
            this.lbTotal1.Text = "Total";
            this.lbTotal1.Visible = false;
            // 
            // lbVolta1
            // 
            this.lbVolta1.AutoSize = true;
            this.lbVolta1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVolta1.Location = new System.Drawing.Point(889, 133);
            this.lbVolta1.Name = "lbVolta1";
            this.lbVolta1.Size = new System.Drawing.Size(96, 31);
            this.lbVolta1.TabIndex = 13;
            this.lbVolta1.Text = "Voltas";
            this.lbVolta1.Visible = false;
            // 
            // lbMelhor1
            // 
            this.lbMelhor1.AutoSize = true;
            this.lbMelhor1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMelhor1.Location = new System.Drawing.Point(604, 133);
            this.lbMelhor1.Name = "lbMelhor1";
            this.lbMelhor1.Size = new System.Drawing.Size(177, 31);
            this.lbMelhor1.TabIndex = 12;
            this.lbMelhor1.Text = "Melhor Volta";
            this.lbMelhor1.Visible = false;
            // 
            // lbNome1
            // 
            this.lbNome1.AutoSize = true;
            this.lbNome1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNome1.Location = new System.Drawing.Point(124, 133);
            this.lbNome1.Name = "lbNome1";
            this.lbNome1.Size = new System.Drawing.Size(90, 31);
            this.lbNome1.TabIndex = 11;
            this.lbNome1.Text = "Nome";
            this.lbNome1.Visible = false;
            // 
            // lbpos1
            // 
            this.lbpos1.AutoSize = true;
            this.lbpos1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbpos1.Location = new System.Drawing.Point(16, 133);
            this.lbpos1.Name = "lbpos1";
            this.lbpos1.Size = new System.Drawing.Size(41, 31);
            this.lbpos1.TabIndex = 10;
            this.lbpos1.Text = "1º";
            // 
            // lbTotal2
            // 
            this.lbTotal2.AutoSize = true;
            this.lbTotal2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTotal2.Location = new System.Drawing.Point(1110, 203);
            this.lbTotal2.Name = "lbTotal2";
            this.lbTotal2.Size = new System.Drawing.Size(80, 31);
            this.lbTotal2.TabIndex = 19;
            this.lbTotal2.Text = "Total";
            this.lbTotal2.Visible = false;
            // 
            // lbVolta2
            // 
            this.lbVolta2.AutoSize = true;
            this.lbVolta2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVolta2.Location = new System.Drawing.Point(889, 203);
            this.lbVolta2.Name = "lbVolta2";
            this.lbVolta2.Size = new System.Drawing.Size(96, 31);
            this.lbVolta2.TabIndex = 18;
            this.lbVolta2.Text = "Voltas";
            this.lbVolta2.Visible = false;
            // 
            // lbMelhor2
            // 
            this.lbMelhor2.AutoSize = true;
            this.lbMelhor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMelhor2.Location = new System.Drawing.Point(604, 203);
            this.lbMelhor2.Name = "lbMelhor2";
            this.lbMelhor2.Size = new System.Drawing.Size(177, 31);
            this.lbMelhor2.TabIndex = 17;
            this.lbMelhor2.Text = "Melhor Volta";
            this.lbMelhor2.Visible = false;
            // 
            // lbNome2
            // 
            this.lbNome2.AutoSize = true;
            this.lbNome2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNome2.Location = new System.Drawing.Point(124, 203);
            this.lbNome2.Name = "lbNome2";
            this.lbNome2.Size = new System.Drawing.Size(90, 31);
            this.lbNome2.TabIndex = 16;
            this.lbNome2.Text = "Nome";
            this.lbNome2.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(16, 203);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 31);
            this.label11.TabIndex = 15;
            this.label11.Text = "2º";
            // 
            // lbTotal3
            // 
            this.lbTotal3.AutoSize = true;
            this.lbTotal3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTotal3.Location = new System.Drawing.Point(1110, 268);
            this.lbTotal3.Name = "lbTotal3";
            this.lbTotal3.Size = new System.Drawing.Size(80, 31);
            this.lbTotal3.TabIndex = 24;
            this.lbTotal3.Text = "Total";
            this.lbTotal3.Visible = false;
            // 
            // lbVolta3
            // 
            this.lbVolta3.AutoSize = true;
            this.lbVolta3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVolta3.Location = new System.Drawing.Point(889, 268);
            this.lbVolta3.Name = "lbVolta3";
            this.lbVolta3.Size = new System.Drawing.Size(96, 31);
            this.lbVolta3.TabIndex = 23;
            this.lbVolta3.Text = "Voltas";
            this.lbVolta3.Visible = false;
            // 
            // lbMelhor3
            // 
            this.lbMelhor3.AutoSize = true;
            this.lbMelhor3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMelhor3.Location = new System.Drawing.Point(604, 268);
            this.lbMelhor3.Name = "lbMelhor3";
            this.lbMelhor3.Size = new System.Drawing.Size(177, 31);
            this.lbMelhor3.TabIndex = 22;
            this.lbMelhor3.Text = "Melhor Volta";
            this.lbMelhor3.Visible = false;
            // 
            // lbNome3
            // 
            this.lbNome3.AutoSize = true;
            this.lbNome3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNome3.Location = new System.Drawing.Point(124, 268);
            this.lbNome3.Name = "lbNome3";
            this.lbNome3.Size = new System.Drawing.Size(90, 31);
            this.lbNome3.TabIndex = 21;
            this.lbNome3.Text = "Nome";
            this.lbNome3.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(16, 268);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 31);
            this.label16.TabIndex = 20;
            this.label16.Text = "3º";
            // 
            // lbTotal6
            // 
            this.lbTotal6.AutoSize = true;
            this.lbTotal6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTotal6.Location = new System.Drawing.Point(1110, 467);
            this.lbTotal6.Name = "lbTotal6";
            this.lbTotal6.Size = new System.Drawing.Size(80, 31);
            this.lbTotal6.TabIndex = 39;
            this.lbTotal6.Text = "Total";
            this.lbTotal6.Visible = false;
            // 
            // lbVolta6
            // 
            this.lbVolta6.AutoSize = true;
            this.lbVolta6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVolta6.Location = new System.Drawing.Point(889, 467);
            this.lbVolta6.Name = "lbVolta6";
            this.lbVolta6.Size = new System.Drawing.Size(96, 31);
            this.lbVolta6.TabIndex = 38;
            this.lbVolta6.Text = "Voltas";
            this.lbVolta6.Visible = false;
            // 
            // lbMelhor6
            // 
            this.lbMelhor6.AutoSize = true;
            this.lbMelhor6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMelhor6.Location = new System.Drawing.Point(604, 467);
            this.lbMelhor6.Name = "lbMelhor6";
            this.lbMelhor6.Size = new System.Drawing.Size(177, 31);
            this.lbMelhor6.TabIndex = 37;
            this.lbMelhor6.Text = "Melhor Volta";
            this.lbMelhor6.Visible = false;
            // 
            // lbNome6
            // 
            this.lbNome6.AutoSize = true;
            this.lbNome6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNome6.Location = new System.Drawing.Point(124, 467);
            this.lbNome6.Name = "lbNome6";
            this.lbNome6.Size = new System.Drawing.Size(90, 31);
            this.lbNome6.TabIndex = 36;
            this.lbNome6.Text = "Nome";
            this.lbNome6.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(16, 467);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 31);
            this.label21.TabIndex = 35;
            this.label21.Text = "6º";
            // 
            // lbTotal5
            // 
            this.lbTotal5.AutoSize = true;
            this.lbTotal5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTotal5.Location = new System.Drawing.Point(1110, 402);
            this.lbTotal5.Name = "lbTotal5";
            this.lbTotal5.Size = new System.Drawing.Size(80, 31);
            this.lbTotal5.TabIndex = 34;
            this.lbTotal5.Text = "Total";
            this.lbTotal5.Visible = false;
            // 
            // lbVolta5
            // 
            this.lbVolta5.AutoSize = true;
            this.lbVolta5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVolta5.Location = new System.Drawing.Point(889, 402);
            this.lbVolta5.Name = "lbVolta5";
            this.lbVolta5.Size = new System.Drawing.Size(96, 31);
            this.lbVolta5.TabIndex = 33;
            this.lbVolta5.Text = "Voltas";
            this.lbVolta5.Visible = false;
            // 
            // lbMelhor5
            // 
            this.lbMelhor5.AutoSize = true;
            this.lbMelhor5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMelhor5.Location = new System.Drawing.Point(604, 402);
            this.lbMelhor5.Name = "lbMelhor5";
            this.lbMelhor5.Size = new System.Drawing.Size(177, 31);
            this.lbMelhor5.TabIndex = 32;
            this.lbMelhor5.Text = "Melhor Volta";
            this.lbMelhor5.Visible = false;
            // 
            // lbNome5
            // 
            this.lbNome5.AutoSize = true;
            this.lbNome5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNome5.Location = new System.Drawing.Point(124, 402);
            this.lbNome5.Name = "lbNome5";
            this.lbNome5.Size = new System.Drawing.Size(90, 31);
            this.lbNome5.TabIndex = 31;
            this.lbNome5.Text = "Nome";
            this.lbNome5.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(16, 402);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 31);
            this.label26.TabIndex = 30;
            this.label26.Text = "5º";
            // 
            // lbTotal4
            // 
            this.lbTotal4.AutoSize = true;
            this.lbTotal4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTotal4.Location = new System.Drawing.Point(1110, 332);
            this.lbTotal4.Name = "lbTotal4";
            this.lbTotal4.Size = new System.Drawing.Size(80, 31);
            this.lbTotal4.TabIndex = 29;
            this.lbTotal4.Text = "Total";
            this.lbTotal4.Visible = false;
            // 
            // lbVolta4
            // 
            this.lbVolta4.AutoSize = true;
            this.lbVolta4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVolta4.Location = new System.Drawing.Point(889, 332);
            this.lbVolta4.Name = "lbVolta4";
            this.lbVolta4.Size = new System.Drawing.Size(96, 31);
            this.lbVolta4.TabIndex = 28;
            this.lbVolta4.Text = "Voltas";
            this.lbVolta4.Visible = false;
            // 
            // lbMelhor4
            // 
            this.lbMelhor4.AutoSize = true;
            this.lbMelhor4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMelhor4.Location = new System.Drawing.Point(604, 332);
            this.lbMelhor4.Name = "lbMelhor4";
            this.lbMelhor4.Size = new System.Drawing.Size(177, 31);
            this.lbMelhor4.TabIndex = 27;
            this.lbMelhor4.Text = "Melhor Volta";
            this.lbMelhor4.Visible = false;
            // 
            // lbNome4
            // 
            this.lbNome4.AutoSize = true;
            this.lbNome4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNome4.Location = new System.Drawing.Point(124, 332);
            this.lbNome4.Name = "lbNome4";
            this.lbNome4.Size = new System.Drawing.Size(90, 31);
            this.lbNome4.TabIndex = 26;
            this.lbNome4.Text = "Nome";
            this.lbNome4.Visible = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(16, 332);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(41, 31);
            this.label31.TabIndex = 25;
            this.label31.Text = "4º";
            // 
            // Frm_ExibeGridTV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 515);
            this.Controls.Add(this.lbTotal6);
            this.Controls.Add(this.lbVolta6);
            this.Controls.Add(this.lbMelhor6);
            this.Controls.Add(this.lbNome6);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.lbTotal5);
            this.Controls.Add(this.lbVolta5);
            this.Controls.Add(this.lbMelhor5);
            this.Controls.Add(this.lbNome5);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.lbTotal4);
            this.Controls.Add(this.lbVolta4);
            this.Controls.Add(this.lbMelhor4);
            this.Controls.Add(this.lbNome4);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.lbTotal3);
            this.Controls.Add(this.lbVolta3);
            this.Controls.Add(this.lbMelhor3);
            this.Controls.Add(this.lbNome3);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.lbTotal2);
            this.Controls.Add(this.lbVolta2);
            this.Controls.Add(this.lbMelhor2);
            this.Controls.Add(this.lbNome2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lbTotal1);
            this.Controls.Add(this.lbVolta1);
            this.Controls.Add(this.lbMelhor1);
            this.Controls.Add(this.lbNome1);
            this.Controls.Add(this.lbpos1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbPx);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCorrida);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_ExibeGridTV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Exibir Grid TV - Frm_ExibeGridTV";
            this.ResizeEnd += new System.EventHandler(this.Frm_ExibeGridTV_ResizeEnd);
            this.Resize += new System.EventHandler(this.Frm_ExibeGridTV_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private NumericBox.NumericBox txtCorrida;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbPx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbTotal1;
        private System.Windows.Forms.Label lbVolta1;
        private System.Windows.Forms.Label lbMelhor1;
        private System.Windows.Forms.Label lbNome1;
        private System.Windows.Forms.Label lbpos1;
        private System.Windows.Forms.Label lbTotal2;
        private System.Windows.Forms.Label lbVolta2;
        private System.Windows.Forms.Label lbMelhor2;
        private System.Windows.Forms.Label lbNome2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbTotal3;
        private System.Windows.Forms.Label lbVolta3;
        private System.Windows.Forms.Label lbMelhor3;
        private System.Windows.Forms.Label lbNome3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbTotal6;
        private System.Windows.Forms.Label lbVolta6;
        private System.Windows.Forms.Label lbMelhor6;
        private System.Windows.Forms.Label lbNome6;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lbTotal5;
        private System.Windows.Forms.Label lbVolta5;
        private System.Windows.Forms.Label lbMelhor5;
        private System.Windows.Forms.Label lbNome5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lbTotal4;
        private System.Windows.Forms.Label lbVolta4;
        private System.Windows.Forms.Label lbMelhor4;
        private System.Windows.Forms.Label lbNome4;
        private System.Windows.Forms.Label label31;
    }
}
