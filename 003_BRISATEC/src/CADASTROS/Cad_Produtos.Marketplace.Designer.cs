namespace BRISATEC.CADASTROS
{
    partial class Cad_Produtos
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cad_Produtos));
            this.txtSabor.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSabor.Location = new System.Drawing.Point(336, 73);
            this.txtSabor.Name = "txtSabor";
            this.txtSabor.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSabor.NoDigitsAfterDecimalSymbol = 0;
            this.txtSabor.Size = new System.Drawing.Size(62, 20);
            this.txtSabor.TabIndex = 218;
            this.txtSabor.Text = "0";
            this.txtSabor.Leave += new System.EventHandler(this.txtSabor_Leave);
            // 
            // txtNomeSabor
            // 
            this.txtNomeSabor.Location = new System.Drawing.Point(428, 73);
            this.txtNomeSabor.MaxLength = 60;
            this.txtNomeSabor.Name = "txtNomeSabor";
            this.txtNomeSabor.ReadOnly = true;
            this.txtNomeSabor.Size = new System.Drawing.Size(483, 20);
            this.txtNomeSabor.TabIndex = 219;
            // 
            // btnPesqVoltagem
            // 
            this.btnPesqVoltagem.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqVoltagem.Location = new System.Drawing.Point(404, 53);
            this.btnPesqVoltagem.Name = "btnPesqVoltagem";
            this.btnPesqVoltagem.Size = new System.Drawing.Size(20, 20);
            this.btnPesqVoltagem.TabIndex = 217;
            this.btnPesqVoltagem.TabStop = false;
            this.btnPesqVoltagem.Click += new System.EventHandler(this.btnPesqVoltagem_Click);
            // 
            // txtVoltagem
            // 
            this.txtVoltagem.BackColor = System.Drawing.SystemColors.Window;
            this.txtVoltagem.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVoltagem.Location = new System.Drawing.Point(336, 53);
            this.txtVoltagem.Name = "txtVoltagem";
            this.txtVoltagem.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVoltagem.NoDigitsAfterDecimalSymbol = 0;
            this.txtVoltagem.Size = new System.Drawing.Size(62, 20);
            this.txtVoltagem.TabIndex = 215;
            this.txtVoltagem.Text = "0";
            this.txtVoltagem.Leave += new System.EventHandler(this.txtVoltagem_Leave);
            // 
            // txtNomeVoltagem
            // 
            this.txtNomeVoltagem.Location = new System.Drawing.Point(428, 53);
            this.txtNomeVoltagem.MaxLength = 60;
            this.txtNomeVoltagem.Name = "txtNomeVoltagem";
            this.txtNomeVoltagem.ReadOnly = true;
            this.txtNomeVoltagem.Size = new System.Drawing.Size(483, 20);
            this.txtNomeVoltagem.TabIndex = 216;
            // 
            // btnPesqTamanho
            // 
            this.btnPesqTamanho.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqTamanho.Location = new System.Drawing.Point(404, 33);
            this.btnPesqTamanho.Name = "btnPesqTamanho";
            this.btnPesqTamanho.Size = new System.Drawing.Size(20, 20);
            this.btnPesqTamanho.TabIndex = 214;
            this.btnPesqTamanho.TabStop = false;
            this.btnPesqTamanho.Click += new System.EventHandler(this.btnPesqTamanho_Click);
            // 
            // txtTamanho
            // 
            this.txtTamanho.BackColor = System.Drawing.SystemColors.Window;
            this.txtTamanho.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTamanho.Location = new System.Drawing.Point(336, 33);
            this.txtTamanho.Name = "txtTamanho";
            this.txtTamanho.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTamanho.NoDigitsAfterDecimalSymbol = 0;
            this.txtTamanho.Size = new System.Drawing.Size(62, 20);
            this.txtTamanho.TabIndex = 212;
            this.txtTamanho.Text = "0";
            this.txtTamanho.Leave += new System.EventHandler(this.txtTamanho_Leave);
            // 
            // txtNomeTamanho
            // 
            this.txtNomeTamanho.Location = new System.Drawing.Point(428, 33);
            this.txtNomeTamanho.MaxLength = 60;
            this.txtNomeTamanho.Name = "txtNomeTamanho";
            this.txtNomeTamanho.ReadOnly = true;
            this.txtNomeTamanho.Size = new System.Drawing.Size(483, 20);
            this.txtNomeTamanho.TabIndex = 213;
            // 
            // btnPesqCor
            // 
            this.btnPesqCor.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqCor.Location = new System.Drawing.Point(404, 13);
            this.btnPesqCor.Name = "btnPesqCor";
            this.btnPesqCor.Size = new System.Drawing.Size(20, 20);
            this.btnPesqCor.TabIndex = 211;
            this.btnPesqCor.TabStop = false;
            this.btnPesqCor.Click += new System.EventHandler(this.btnPesqCor_Click);
            // 
            // txtCor
            // 
            this.txtCor.BackColor = System.Drawing.SystemColors.Window;
            this.txtCor.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCor.Location = new System.Drawing.Point(336, 13);
            this.txtCor.Name = "txtCor";
            this.txtCor.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCor.NoDigitsAfterDecimalSymbol = 0;
            this.txtCor.Size = new System.Drawing.Size(62, 20);
            this.txtCor.TabIndex = 209;
            this.txtCor.Text = "0";
            this.txtCor.Leave += new System.EventHandler(this.txtCor_Leave);
            // 
            // txtNomeCor
            // 
            this.txtNomeCor.Location = new System.Drawing.Point(428, 13);
            this.txtNomeCor.MaxLength = 60;
            this.txtNomeCor.Name = "txtNomeCor";
            this.txtNomeCor.ReadOnly = true;
            this.txtNomeCor.Size = new System.Drawing.Size(483, 20);
            this.txtNomeCor.TabIndex = 210;
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.ForeColor = System.Drawing.Color.Black;
            this.label128.Location = new System.Drawing.Point(295, 77);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(38, 13);
            this.label128.TabIndex = 208;
            this.label128.Text = "Sabor:";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.ForeColor = System.Drawing.Color.Black;
            this.label129.Location = new System.Drawing.Point(278, 37);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(55, 13);
            this.label129.TabIndex = 206;
            this.label129.Text = "Tamanho:";
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.ForeColor = System.Drawing.Color.Black;
            this.label130.Location = new System.Drawing.Point(281, 97);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(52, 13);
            this.label130.TabIndex = 205;
            this.label130.Text = "Potencia:";
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.ForeColor = System.Drawing.Color.Black;
            this.label131.Location = new System.Drawing.Point(279, 57);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(54, 13);
            this.label131.TabIndex = 207;
            this.label131.Text = "Voltagem:";
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.ForeColor = System.Drawing.Color.Black;
            this.label127.Location = new System.Drawing.Point(307, 17);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(26, 13);
            this.label127.TabIndex = 204;
            this.label127.Text = "Cor:";
            // 
            // ptbView10
            // 
            this.ptbView10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbView10.Image = global::BRISATEC.Properties.Resources._46;
            this.ptbView10.Location = new System.Drawing.Point(763, 428);
            this.ptbView10.Name = "ptbView10";
            this.ptbView10.Size = new System.Drawing.Size(20, 20);
            this.ptbView10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbView10.TabIndex = 203;
            this.ptbView10.TabStop = false;
            this.ptbView10.Click += new System.EventHandler(this.ptbView10_Click);
            // 
            // ptbFtp10
            // 
            this.ptbFtp10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbFtp10.Image = global::BRISATEC.Properties.Resources._34;
            this.ptbFtp10.Location = new System.Drawing.Point(711, 428);
            this.ptbFtp10.Name = "ptbFtp10";
            this.ptbFtp10.Size = new System.Drawing.Size(20, 20);
            this.ptbFtp10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbFtp10.TabIndex = 202;
            this.ptbFtp10.TabStop = false;
            this.ptbFtp10.Click += new System.EventHandler(this.ptbFtp10_Click);
            // 
            // ptbExclui10
            // 
            this.ptbExclui10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbExclui10.Image = ((System.Drawing.Image)(resources.GetObject("ptbExclui10.Image")));
            this.ptbExclui10.Location = new System.Drawing.Point(737, 428);
            this.ptbExclui10.Name = "ptbExclui10";
            this.ptbExclui10.Size = new System.Drawing.Size(20, 20);
            this.ptbExclui10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbExclui10.TabIndex = 201;
            this.ptbExclui10.TabStop = false;
            this.ptbExclui10.Click += new System.EventHandler(this.ptbExclui10_Click);
            // 
            // pbFoto10
            // 
            this.pbFoto10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFoto10.Image = global::BRISATEC.Properties.Resources._30;
            this.pbFoto10.Location = new System.Drawing.Point(115, 429);
            this.pbFoto10.Name = "pbFoto10";
            this.pbFoto10.Size = new System.Drawing.Size(20, 20);
            this.pbFoto10.TabIndex = 200;
            this.pbFoto10.TabStop = false;
            this.pbFoto10.Click += new System.EventHandler(this.pbFoto10_Click);
            // 
            // txtFoto10
            // 
            this.txtFoto10.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFoto10.Location = new System.Drawing.Point(140, 429);
            this.txtFoto10.MaxLength = 40;
            this.txtFoto10.Name = "txtFoto10";
            this.txtFoto10.ReadOnly = true;
            this.txtFoto10.Size = new System.Drawing.Size(568, 20);
            this.txtFoto10.TabIndex = 198;
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(81, 432);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(31, 13);
            this.label119.TabIndex = 199;
            this.label119.Text = "Foto:";
            // 
            // ptbView9
            // 
            this.ptbView9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbView9.Image = global::BRISATEC.Properties.Resources._46;
            this.ptbView9.Location = new System.Drawing.Point(763, 402);
            this.ptbView9.Name = "ptbView9";
            this.ptbView9.Size = new System.Drawing.Size(20, 20);
            this.ptbView9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbView9.TabIndex = 197;
            this.ptbView9.TabStop = false;
            this.ptbView9.Click += new System.EventHandler(this.ptbView9_Click);
            // 
            // ptbFtp9
            // 
            this.ptbFtp9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbFtp9.Image = global::BRISATEC.Properties.Resources._34;
            this.ptbFtp9.Location = new System.Drawing.Point(711, 402);
            this.ptbFtp9.Name = "ptbFtp9";
            this.ptbFtp9.Size = new System.Drawing.Size(20, 20);
            this.ptbFtp9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbFtp9.TabIndex = 196;
            this.ptbFtp9.TabStop = false;
            this.ptbFtp9.Click += new System.EventHandler(this.ptbFtp9_Click);
            // 
            // ptbExclui9
            // 
            this.ptbExclui9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbExclui9.Image = ((System.Drawing.Image)(resources.GetObject("ptbExclui9.Image")));
            this.ptbExclui9.Location = new System.Drawing.Point(737, 402);
            this.ptbExclui9.Name = "ptbExclui9";
            this.ptbExclui9.Size = new System.Drawing.Size(20, 20);
            this.ptbExclui9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbExclui9.TabIndex = 195;
            this.ptbExclui9.TabStop = false;
            this.ptbExclui9.Click += new System.EventHandler(this.ptbExclui9_Click);
            // 
            // pbFoto9
            // 
            this.pbFoto9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFoto9.Image = global::BRISATEC.Properties.Resources._30;
            this.pbFoto9.Location = new System.Drawing.Point(115, 403);
            this.pbFoto9.Name = "pbFoto9";
            this.pbFoto9.Size = new System.Drawing.Size(20, 20);
            this.pbFoto9.TabIndex = 194;
            this.pbFoto9.TabStop = false;
            this.pbFoto9.Click += new System.EventHandler(this.pbFoto9_Click);
            // 
            // txtFoto9
            // 
            this.txtFoto9.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFoto9.Location = new System.Drawing.Point(140, 403);
            this.txtFoto9.MaxLength = 40;
            this.txtFoto9.Name = "txtFoto9";
            this.txtFoto9.ReadOnly = true;
            this.txtFoto9.Size = new System.Drawing.Size(568, 20);
            this.txtFoto9.TabIndex = 192;
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(81, 406);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(31, 13);
            this.label120.TabIndex = 193;
            this.label120.Text = "Foto:";
            // 
            // ptbView8
            // 
            this.ptbView8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbView8.Image = global::BRISATEC.Properties.Resources._46;
            this.ptbView8.Location = new System.Drawing.Point(763, 377);
            this.ptbView8.Name = "ptbView8";
            this.ptbView8.Size = new System.Drawing.Size(20, 20);
            this.ptbView8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbView8.TabIndex = 191;
            this.ptbView8.TabStop = false;
            this.ptbView8.Click += new System.EventHandler(this.ptbView8_Click);
            // 
            // ptbFtp8
            // 
            this.ptbFtp8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbFtp8.Image = global::BRISATEC.Properties.Resources._34;
            this.ptbFtp8.Location = new System.Drawing.Point(711, 377);
            this.ptbFtp8.Name = "ptbFtp8";
            this.ptbFtp8.Size = new System.Drawing.Size(20, 20);
            this.ptbFtp8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbFtp8.TabIndex = 190;
            this.ptbFtp8.TabStop = false;
            this.ptbFtp8.Click += new System.EventHandler(this.ptbFtp8_Click);
            // 
            // ptbExclui8
            // 
            this.ptbExclui8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbExclui8.Image = ((System.Drawing.Image)(resources.GetObject("ptbExclui8.Image")));
            this.ptbExclui8.Location = new System.Drawing.Point(737, 377);
            this.ptbExclui8.Name = "ptbExclui8";
            this.ptbExclui8.Size = new System.Drawing.Size(20, 20);
            this.ptbExclui8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbExclui8.TabIndex = 189;
            this.ptbExclui8.TabStop = false;
            this.ptbExclui8.Click += new System.EventHandler(this.ptbExclui8_Click);
            // 
            // pbFoto8
            // 
            this.pbFoto8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFoto8.Image = global::BRISATEC.Properties.Resources._30;
            this.pbFoto8.Location = new System.Drawing.Point(115, 378);
            this.pbFoto8.Name = "pbFoto8";
            this.pbFoto8.Size = new System.Drawing.Size(20, 20);
            this.pbFoto8.TabIndex = 188;
            this.pbFoto8.TabStop = false;
            this.pbFoto8.Click += new System.EventHandler(this.pbFoto8_Click);
            // 
            // txtFoto8
            // 
            this.txtFoto8.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFoto8.Location = new System.Drawing.Point(140, 378);
            this.txtFoto8.MaxLength = 40;
            this.txtFoto8.Name = "txtFoto8";
            this.txtFoto8.ReadOnly = true;
            this.txtFoto8.Size = new System.Drawing.Size(568, 20);
            this.txtFoto8.TabIndex = 186;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(81, 381);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(31, 13);
            this.label117.TabIndex = 187;
            this.label117.Text = "Foto:";
            // 
            // ptbView7
            // 
            this.ptbView7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbView7.Image = global::BRISATEC.Properties.Resources._46;
            this.ptbView7.Location = new System.Drawing.Point(763, 351);
            this.ptbView7.Name = "ptbView7";
            this.ptbView7.Size = new System.Drawing.Size(20, 20);
            this.ptbView7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbView7.TabIndex = 185;
            this.ptbView7.TabStop = false;
            this.ptbView7.Click += new System.EventHandler(this.ptbView7_Click);
            // 
            // ptbFtp7
            // 
            this.ptbFtp7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbFtp7.Image = global::BRISATEC.Properties.Resources._34;
            this.ptbFtp7.Location = new System.Drawing.Point(711, 351);
            this.ptbFtp7.Name = "ptbFtp7";
            this.ptbFtp7.Size = new System.Drawing.Size(20, 20);
            this.ptbFtp7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbFtp7.TabIndex = 184;
            this.ptbFtp7.TabStop = false;
            this.ptbFtp7.Click += new System.EventHandler(this.ptbFtp7_Click);
            // 
            // ptbExclui7
            // 
            this.ptbExclui7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbExclui7.Image = ((System.Drawing.Image)(resources.GetObject("ptbExclui7.Image")));
            this.ptbExclui7.Location = new System.Drawing.Point(737, 351);
            this.ptbExclui7.Name = "ptbExclui7";
            this.ptbExclui7.Size = new System.Drawing.Size(20, 20);
            this.ptbExclui7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbExclui7.TabIndex = 183;
            this.ptbExclui7.TabStop = false;
            this.ptbExclui7.Click += new System.EventHandler(this.ptbExclui7_Click);
            // 
            // pbFoto7
            // 
            this.pbFoto7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFoto7.Image = global::BRISATEC.Properties.Resources._30;
            this.pbFoto7.Location = new System.Drawing.Point(115, 352);
            this.pbFoto7.Name = "pbFoto7";
            this.pbFoto7.Size = new System.Drawing.Size(20, 20);
            this.pbFoto7.TabIndex = 182;
            this.pbFoto7.TabStop = false;
            this.pbFoto7.Click += new System.EventHandler(this.pbFoto7_Click);
            // 
            // txtFoto7
            // 
            this.txtFoto7.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFoto7.Location = new System.Drawing.Point(140, 352);
            this.txtFoto7.MaxLength = 40;
            this.txtFoto7.Name = "txtFoto7";
            this.txtFoto7.ReadOnly = true;
            this.txtFoto7.Size = new System.Drawing.Size(568, 20);
            this.txtFoto7.TabIndex = 180;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(81, 355);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(31, 13);
            this.label118.TabIndex = 181;
            this.label118.Text = "Foto:";
            // 
            // ptbView6
            // 
            this.ptbView6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbView6.Image = global::BRISATEC.Properties.Resources._46;
            this.ptbView6.Location = new System.Drawing.Point(763, 325);
            this.ptbView6.Name = "ptbView6";
            this.ptbView6.Size = new System.Drawing.Size(20, 20);
            this.ptbView6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbView6.TabIndex = 179;
            this.ptbView6.TabStop = false;
            this.ptbView6.Click += new System.EventHandler(this.ptbView6_Click);
            // 
            // ptbFtp6
            // 
            this.ptbFtp6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbFtp6.Image = global::BRISATEC.Properties.Resources._34;
            this.ptbFtp6.Location = new System.Drawing.Point(711, 325);
            this.ptbFtp6.Name = "ptbFtp6";
            this.ptbFtp6.Size = new System.Drawing.Size(20, 20);
            this.ptbFtp6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbFtp6.TabIndex = 178;
            this.ptbFtp6.TabStop = false;
            this.ptbFtp6.Click += new System.EventHandler(this.ptbFtp6_Click);
            // 
            // ptbExclui6
            // 
            this.ptbExclui6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbExclui6.Image = ((System.Drawing.Image)(resources.GetObject("ptbExclui6.Image")));
            this.ptbExclui6.Location = new System.Drawing.Point(737, 325);
            this.ptbExclui6.Name = "ptbExclui6";
            this.ptbExclui6.Size = new System.Drawing.Size(20, 20);
            this.ptbExclui6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbExclui6.TabIndex = 177;
            this.ptbExclui6.TabStop = false;
            this.ptbExclui6.Click += new System.EventHandler(this.ptbExclui6_Click);
            // 
            // pbFoto6
            // 
            this.pbFoto6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFoto6.Image = global::BRISATEC.Properties.Resources._30;
            this.pbFoto6.Location = new System.Drawing.Point(115, 326);
            this.pbFoto6.Name = "pbFoto6";
            this.pbFoto6.Size = new System.Drawing.Size(20, 20);
            this.pbFoto6.TabIndex = 176;
            this.pbFoto6.TabStop = false;
            this.pbFoto6.Click += new System.EventHandler(this.pbFoto6_Click);
            // 
            // txtFoto6
            // 
            this.txtFoto6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFoto6.Location = new System.Drawing.Point(140, 326);
            this.txtFoto6.MaxLength = 40;
            this.txtFoto6.Name = "txtFoto6";
            this.txtFoto6.ReadOnly = true;
            this.txtFoto6.Size = new System.Drawing.Size(568, 20);
            this.txtFoto6.TabIndex = 174;
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(81, 329);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(31, 13);
            this.label115.TabIndex = 175;
            this.label115.Text = "Foto:";
            // 
            // ptbView5
            // 
            this.ptbView5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbView5.Image = global::BRISATEC.Properties.Resources._46;
            this.ptbView5.Location = new System.Drawing.Point(763, 299);
            this.ptbView5.Name = "ptbView5";
            this.ptbView5.Size = new System.Drawing.Size(20, 20);
            this.ptbView5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbView5.TabIndex = 173;
            this.ptbView5.TabStop = false;
            this.ptbView5.Click += new System.EventHandler(this.ptbView5_Click);
            // 
            // ptbFtp5
            // 
            this.ptbFtp5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbFtp5.Image = global::BRISATEC.Properties.Resources._34;
            this.ptbFtp5.Location = new System.Drawing.Point(711, 299);
            this.ptbFtp5.Name = "ptbFtp5";
            this.ptbFtp5.Size = new System.Drawing.Size(20, 20);
            this.ptbFtp5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbFtp5.TabIndex = 172;
            this.ptbFtp5.TabStop = false;
            this.ptbFtp5.Click += new System.EventHandler(this.ptbFtp5_Click);
            // 
            // ptbExclui5
            // 
            this.ptbExclui5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbExclui5.Image = ((System.Drawing.Image)(resources.GetObject("ptbExclui5.Image")));
            this.ptbExclui5.Location = new System.Drawing.Point(737, 299);
            this.ptbExclui5.Name = "ptbExclui5";
            this.ptbExclui5.Size = new System.Drawing.Size(20, 20);
            this.ptbExclui5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbExclui5.TabIndex = 171;
            this.ptbExclui5.TabStop = false;
            this.ptbExclui5.Click += new System.EventHandler(this.ptbExclui5_Click);
            // 
            // pbFoto5
            // 
            this.pbFoto5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFoto5.Image = global::BRISATEC.Properties.Resources._30;
            this.pbFoto5.Location = new System.Drawing.Point(115, 300);
            this.pbFoto5.Name = "pbFoto5";
            this.pbFoto5.Size = new System.Drawing.Size(20, 20);
            this.pbFoto5.TabIndex = 170;
            this.pbFoto5.TabStop = false;
            this.pbFoto5.Click += new System.EventHandler(this.pbFoto5_Click);
            // 
            // txtFoto5
            // 
            this.txtFoto5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFoto5.Location = new System.Drawing.Point(140, 300);
            this.txtFoto5.MaxLength = 40;
            this.txtFoto5.Name = "txtFoto5";
            this.txtFoto5.ReadOnly = true;
            this.txtFoto5.Size = new System.Drawing.Size(568, 20);
            this.txtFoto5.TabIndex = 168;
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(81, 303);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(31, 13);
            this.label116.TabIndex = 169;
            this.label116.Text = "Foto:";
            // 
            // ptbView4
            // 
            this.ptbView4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbView4.Image = global::BRISATEC.Properties.Resources._46;
            this.ptbView4.Location = new System.Drawing.Point(763, 273);
            this.ptbView4.Name = "ptbView4";
            this.ptbView4.Size = new System.Drawing.Size(20, 20);
            this.ptbView4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbView4.TabIndex = 167;
            this.ptbView4.TabStop = false;
            this.ptbView4.Click += new System.EventHandler(this.ptbView4_Click);
            // 
            // ptbFtp4
            // 
            this.ptbFtp4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbFtp4.Image = global::BRISATEC.Properties.Resources._34;
            this.ptbFtp4.Location = new System.Drawing.Point(711, 273);
            this.ptbFtp4.Name = "ptbFtp4";
            this.ptbFtp4.Size = new System.Drawing.Size(20, 20);
            this.ptbFtp4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbFtp4.TabIndex = 166;
            this.ptbFtp4.TabStop = false;
            this.ptbFtp4.Click += new System.EventHandler(this.ptbFtp4_Click);
            // 
            // ptbExclui4
            // 
            this.ptbExclui4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbExclui4.Image = ((System.Drawing.Image)(resources.GetObject("ptbExclui4.Image")));
            this.ptbExclui4.Location = new System.Drawing.Point(737, 273);
            this.ptbExclui4.Name = "ptbExclui4";
            this.ptbExclui4.Size = new System.Drawing.Size(20, 20);
            this.ptbExclui4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbExclui4.TabIndex = 165;
            this.ptbExclui4.TabStop = false;
            this.ptbExclui4.Click += new System.EventHandler(this.ptbExclui4_Click);
            // 
            // pbFoto4
            // 
            this.pbFoto4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFoto4.Image = global::BRISATEC.Properties.Resources._30;
            this.pbFoto4.Location = new System.Drawing.Point(115, 274);
            this.pbFoto4.Name = "pbFoto4";
            this.pbFoto4.Size = new System.Drawing.Size(20, 20);
            this.pbFoto4.TabIndex = 164;
            this.pbFoto4.TabStop = false;
            this.pbFoto4.Click += new System.EventHandler(this.pbFoto4_Click);
            // 
            // txtFoto4
            // 
            this.txtFoto4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFoto4.Location = new System.Drawing.Point(140, 274);
            this.txtFoto4.MaxLength = 40;
            this.txtFoto4.Name = "txtFoto4";
            this.txtFoto4.ReadOnly = true;
            this.txtFoto4.Size = new System.Drawing.Size(568, 20);
            this.txtFoto4.TabIndex = 162;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(81, 277);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(31, 13);
            this.label113.TabIndex = 163;
            this.label113.Text = "Foto:";
            // 
            // ptbView3
            // 
            this.ptbView3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbView3.Image = global::BRISATEC.Properties.Resources._46;
            this.ptbView3.Location = new System.Drawing.Point(763, 247);
            this.ptbView3.Name = "ptbView3";
            this.ptbView3.Size = new System.Drawing.Size(20, 20);
            this.ptbView3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbView3.TabIndex = 161;
            this.ptbView3.TabStop = false;
            this.ptbView3.Click += new System.EventHandler(this.ptbView3_Click);
            // 
            // ptbFtp3
            // 
            this.ptbFtp3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbFtp3.Image = global::BRISATEC.Properties.Resources._34;
            this.ptbFtp3.Location = new System.Drawing.Point(711, 247);
            this.ptbFtp3.Name = "ptbFtp3";
            this.ptbFtp3.Size = new System.Drawing.Size(20, 20);
            this.ptbFtp3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbFtp3.TabIndex = 160;
            this.ptbFtp3.TabStop = false;
            this.ptbFtp3.Click += new System.EventHandler(this.ptbFtp3_Click);
            // 
            // ptbExclui3
            // 
            this.ptbExclui3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbExclui3.Image = ((System.Drawing.Image)(resources.GetObject("ptbExclui3.Image")));
            this.ptbExclui3.Location = new System.Drawing.Point(737, 247);
            this.ptbExclui3.Name = "ptbExclui3";
            this.ptbExclui3.Size = new System.Drawing.Size(20, 20);
            this.ptbExclui3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbExclui3.TabIndex = 159;
            this.ptbExclui3.TabStop = false;
            this.ptbExclui3.Click += new System.EventHandler(this.ptbExclui3_Click);
            // 
            // pbFoto3
            // 
            this.pbFoto3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFoto3.Image = global::BRISATEC.Properties.Resources._30;
            this.pbFoto3.Location = new System.Drawing.Point(115, 248);
            this.pbFoto3.Name = "pbFoto3";
            this.pbFoto3.Size = new System.Drawing.Size(20, 20);
            this.pbFoto3.TabIndex = 158;
            this.pbFoto3.TabStop = false;
            this.pbFoto3.Click += new System.EventHandler(this.pbFoto3_Click);
            // 
            // txtFoto3
            // 
            this.txtFoto3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFoto3.Location = new System.Drawing.Point(140, 248);
            this.txtFoto3.MaxLength = 40;
            this.txtFoto3.Name = "txtFoto3";
            this.txtFoto3.ReadOnly = true;
            this.txtFoto3.Size = new System.Drawing.Size(568, 20);
            this.txtFoto3.TabIndex = 156;
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(81, 251);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(31, 13);
            this.label114.TabIndex = 157;
            this.label114.Text = "Foto:";
            // 
            // ptbView2
            // 
            this.ptbView2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbView2.Image = global::BRISATEC.Properties.Resources._46;
            this.ptbView2.Location = new System.Drawing.Point(763, 221);
            this.ptbView2.Name = "ptbView2";
            this.ptbView2.Size = new System.Drawing.Size(20, 20);
            this.ptbView2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbView2.TabIndex = 155;
            this.ptbView2.TabStop = false;
            this.ptbView2.Click += new System.EventHandler(this.ptbView2_Click);
            // 
            // ptbFtp2
            // 
            this.ptbFtp2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbFtp2.Image = global::BRISATEC.Properties.Resources._34;
            this.ptbFtp2.Location = new System.Drawing.Point(711, 221);
            this.ptbFtp2.Name = "ptbFtp2";
            this.ptbFtp2.Size = new System.Drawing.Size(20, 20);
            this.ptbFtp2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbFtp2.TabIndex = 154;
            this.ptbFtp2.TabStop = false;
            this.ptbFtp2.Click += new System.EventHandler(this.ptbFtp2_Click);
            // 
            // ptbExclui2
            // 
            this.ptbExclui2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbExclui2.Image = ((System.Drawing.Image)(resources.GetObject("ptbExclui2.Image")));
            this.ptbExclui2.Location = new System.Drawing.Point(737, 221);
            this.ptbExclui2.Name = "ptbExclui2";
            this.ptbExclui2.Size = new System.Drawing.Size(20, 20);
            this.ptbExclui2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbExclui2.TabIndex = 153;
            this.ptbExclui2.TabStop = false;
            this.ptbExclui2.Click += new System.EventHandler(this.ptbExclui2_Click);
            // 
            // pbFoto2
            // 
            this.pbFoto2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFoto2.Image = global::BRISATEC.Properties.Resources._30;
            this.pbFoto2.Location = new System.Drawing.Point(115, 222);
            this.pbFoto2.Name = "pbFoto2";
            this.pbFoto2.Size = new System.Drawing.Size(20, 20);
            this.pbFoto2.TabIndex = 152;
            this.pbFoto2.TabStop = false;
            this.pbFoto2.Click += new System.EventHandler(this.pbFoto2_Click);
            // 
            // txtFoto2
            // 
            this.txtFoto2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFoto2.Location = new System.Drawing.Point(140, 222);
            this.txtFoto2.MaxLength = 40;
            this.txtFoto2.Name = "txtFoto2";
            this.txtFoto2.ReadOnly = true;
            this.txtFoto2.Size = new System.Drawing.Size(568, 20);
            this.txtFoto2.TabIndex = 150;
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(81, 225);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(31, 13);
            this.label112.TabIndex = 151;
            this.label112.Text = "Foto:";
            // 
            // ptbView1
            // 
            this.ptbView1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbView1.Image = global::BRISATEC.Properties.Resources._46;
            this.ptbView1.Location = new System.Drawing.Point(763, 195);
            this.ptbView1.Name = "ptbView1";
            this.ptbView1.Size = new System.Drawing.Size(20, 20);
            this.ptbView1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbView1.TabIndex = 149;
            this.ptbView1.TabStop = false;
            this.ptbView1.Click += new System.EventHandler(this.ptbView1_Click);
            // 
            // ptbFtp1
            // 
            this.ptbFtp1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbFtp1.Image = global::BRISATEC.Properties.Resources._34;
            this.ptbFtp1.Location = new System.Drawing.Point(711, 195);
            this.ptbFtp1.Name = "ptbFtp1";
            this.ptbFtp1.Size = new System.Drawing.Size(20, 20);
            this.ptbFtp1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbFtp1.TabIndex = 148;
            this.ptbFtp1.TabStop = false;
            this.ptbFtp1.Click += new System.EventHandler(this.ptbFtp1_Click);
            // 
            // ptbExclui1
            // 
            this.ptbExclui1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbExclui1.Image = ((System.Drawing.Image)(resources.GetObject("ptbExclui1.Image")));
            this.ptbExclui1.Location = new System.Drawing.Point(737, 195);
            this.ptbExclui1.Name = "ptbExclui1";
            this.ptbExclui1.Size = new System.Drawing.Size(20, 20);
            this.ptbExclui1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbExclui1.TabIndex = 147;
            this.ptbExclui1.TabStop = false;
            this.ptbExclui1.Click += new System.EventHandler(this.ptbExclui1_Click_2);
            // 
            // pbFoto1
            // 
            this.pbFoto1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFoto1.Image = global::BRISATEC.Properties.Resources._30;
            this.pbFoto1.Location = new System.Drawing.Point(115, 196);
            this.pbFoto1.Name = "pbFoto1";
            this.pbFoto1.Size = new System.Drawing.Size(20, 20);
            this.pbFoto1.TabIndex = 146;
            this.pbFoto1.TabStop = false;
            this.pbFoto1.Click += new System.EventHandler(this.pbFoto1_Click);
            // 
            // txtFoto1
            // 
            this.txtFoto1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFoto1.Location = new System.Drawing.Point(140, 196);
            this.txtFoto1.MaxLength = 40;
            this.txtFoto1.Name = "txtFoto1";
            this.txtFoto1.ReadOnly = true;
            this.txtFoto1.Size = new System.Drawing.Size(568, 20);
            this.txtFoto1.TabIndex = 144;
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(81, 199);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(31, 13);
            this.label111.TabIndex = 145;
            this.label111.Text = "Foto:";
            // 
            // rdbInativo
            // 
            this.rdbInativo.AutoSize = true;
            this.rdbInativo.Enabled = false;
            this.rdbInativo.ForeColor = System.Drawing.Color.Black;
            this.rdbInativo.Location = new System.Drawing.Point(75, 14);
            this.rdbInativo.Name = "rdbInativo";
            this.rdbInativo.Size = new System.Drawing.Size(57, 17);
            this.rdbInativo.TabIndex = 92;
            this.rdbInativo.TabStop = true;
            this.rdbInativo.Text = "Inativo";
            this.rdbInativo.UseVisualStyleBackColor = true;
            // 
            // rdbAtivo
            // 
            this.rdbAtivo.AutoSize = true;
            this.rdbAtivo.Enabled = false;
            this.rdbAtivo.ForeColor = System.Drawing.Color.Black;
            this.rdbAtivo.Location = new System.Drawing.Point(12, 14);
            this.rdbAtivo.Name = "rdbAtivo";
            this.rdbAtivo.Size = new System.Drawing.Size(49, 17);
            this.rdbAtivo.TabIndex = 91;
            this.rdbAtivo.TabStop = true;
            this.rdbAtivo.Text = "Ativo";
            this.rdbAtivo.UseVisualStyleBackColor = true;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.ForeColor = System.Drawing.Color.Black;
            this.label106.Location = new System.Drawing.Point(97, 17);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(38, 13);
            this.label106.TabIndex = 82;
            this.label106.Text = "Preço:";
            // 
            // txtSaldoMkt
            // 
            this.txtSaldoMkt.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaldoMkt.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSaldoMkt.ForeColor = System.Drawing.Color.Black;
            this.txtSaldoMkt.Location = new System.Drawing.Point(138, 73);
            this.txtSaldoMkt.Name = "txtSaldoMkt";
            this.txtSaldoMkt.NegativeNumber = true;
            this.txtSaldoMkt.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSaldoMkt.NoDigitsAfterDecimalSymbol = 3;
            this.txtSaldoMkt.Size = new System.Drawing.Size(122, 20);
            this.txtSaldoMkt.TabIndex = 89;
            this.txtSaldoMkt.Text = "0,000";
            // 
            // txtPrecoMkt
            // 
            this.txtPrecoMkt.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrecoMkt.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrecoMkt.ForeColor = System.Drawing.Color.Black;
            this.txtPrecoMkt.Location = new System.Drawing.Point(138, 13);
            this.txtPrecoMkt.Name = "txtPrecoMkt";
            this.txtPrecoMkt.NegativeNumber = true;
            this.txtPrecoMkt.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrecoMkt.NoDigitsAfterDecimalSymbol = 3;
            this.txtPrecoMkt.Size = new System.Drawing.Size(122, 20);
            this.txtPrecoMkt.TabIndex = 81;
            this.txtPrecoMkt.Text = "0,000";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.ForeColor = System.Drawing.Color.Black;
            this.label110.Location = new System.Drawing.Point(98, 77);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(37, 13);
            this.label110.TabIndex = 90;
            this.label110.Text = "Saldo:";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.ForeColor = System.Drawing.Color.Black;
            this.label107.Location = new System.Drawing.Point(15, 37);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(120, 13);
            this.label107.TabIndex = 84;
            this.label107.Text = "Quantidade Reservada:";
            // 
            // txtDtReserva
            // 
            this.txtDtReserva.Cursor = System.Windows.Forms.Cursors.No;
            this.txtDtReserva.ForeColor = System.Drawing.Color.Black;
            this.txtDtReserva.Location = new System.Drawing.Point(138, 93);
            this.txtDtReserva.Mask = "00/00/0000 90:00";
            this.txtDtReserva.Name = "txtDtReserva";
            this.txtDtReserva.Size = new System.Drawing.Size(122, 20);
            this.txtDtReserva.TabIndex = 82;
            this.txtDtReserva.ValidatingType = typeof(System.DateTime);
            // 
            // txtQtdeMkt
            // 
            this.txtQtdeMkt.BackColor = System.Drawing.SystemColors.Window;
            this.txtQtdeMkt.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtQtdeMkt.ForeColor = System.Drawing.Color.Black;
            this.txtQtdeMkt.Location = new System.Drawing.Point(138, 33);
            this.txtQtdeMkt.Name = "txtQtdeMkt";
            this.txtQtdeMkt.NegativeNumber = true;
            this.txtQtdeMkt.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtQtdeMkt.NoDigitsAfterDecimalSymbol = 3;
            this.txtQtdeMkt.Size = new System.Drawing.Size(122, 20);
            this.txtQtdeMkt.TabIndex = 83;
            this.txtQtdeMkt.Text = "0,000";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.ForeColor = System.Drawing.Color.Black;
            this.label109.Location = new System.Drawing.Point(59, 97);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(76, 13);
            this.label109.TabIndex = 81;
            this.label109.Text = "Data Reserva:";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.ForeColor = System.Drawing.Color.Black;
            this.label108.Location = new System.Drawing.Point(28, 57);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(107, 13);
            this.label108.TabIndex = 86;
            this.label108.Text = "Quantidade Vendida:";
            // 
            // txtQtdVendMkt
            // 
            this.txtQtdVendMkt.BackColor = System.Drawing.SystemColors.Window;
            this.txtQtdVendMkt.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtQtdVendMkt.ForeColor = System.Drawing.Color.Black;
            this.txtQtdVendMkt.Location = new System.Drawing.Point(138, 53);
            this.txtQtdVendMkt.Name = "txtQtdVendMkt";
            this.txtQtdVendMkt.NegativeNumber = true;
            this.txtQtdVendMkt.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtQtdVendMkt.NoDigitsAfterDecimalSymbol = 3;
            this.txtQtdVendMkt.Size = new System.Drawing.Size(122, 20);
            this.txtQtdVendMkt.TabIndex = 85;
            this.txtQtdVendMkt.Text = "0,000";
            // 
            // btnManutencao
            // 
            this.btnManutencao.Location = new System.Drawing.Point(12, 582);
            this.btnManutencao.Name = "btnManutencao";
            this.btnManutencao.Size = new System.Drawing.Size(80, 23);
            this.btnManutencao.TabIndex = 11;
            this.btnManutencao.Text = "Manutenção";
            this.btnManutencao.UseVisualStyleBackColor = true;
            this.btnManutencao.Click += new System.EventHandler(this.btnManutencao_Click);
            // 
            // btnExclusao
            // 
            this.btnExclusao.Location = new System.Drawing.Point(107, 582);
            this.btnExclusao.Name = "btnExclusao";
            this.btnExclusao.Size = new System.Drawing.Size(80, 23);
            this.btnExclusao.TabIndex = 12;
            this.btnExclusao.Text = "Exclusão";
            this.btnExclusao.UseVisualStyleBackColor = true;
            this.btnExclusao.Click += new System.EventHandler(this.btnExclusao_Click);
            // 
            // btnCofirma
            // 
            this.btnCofirma.Location = new System.Drawing.Point(297, 582);
            this.btnCofirma.Name = "btnCofirma";
            this.btnCofirma.Size = new System.Drawing.Size(80, 23);
            this.btnCofirma.TabIndex = 14;
            this.btnCofirma.Text = "Confirma";
            this.btnCofirma.UseVisualStyleBackColor = true;
            this.btnCofirma.Click += new System.EventHandler(this.btnCofirma_Click);
            // 
            // btnRelatorio
            // 
            this.btnRelatorio.Location = new System.Drawing.Point(202, 582);
            this.btnRelatorio.Name = "btnRelatorio";
            this.btnRelatorio.Size = new System.Drawing.Size(80, 23);
            this.btnRelatorio.TabIndex = 13;
            this.btnRelatorio.Text = "Relatório";
            this.btnRelatorio.UseVisualStyleBackColor = true;
            this.btnRelatorio.Click += new System.EventHandler(this.btnRelatorio_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(582, 582);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(80, 23);
            this.btnSair.TabIndex = 16;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnAbandona
            // 
            this.btnAbandona.Location = new System.Drawing.Point(392, 582);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(80, 23);
            this.btnAbandona.TabIndex = 15;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            // 
            // lbCodigoProd
            // 
            this.lbCodigoProd.Location = new System.Drawing.Point(686, 582);
            this.lbCodigoProd.Name = "lbCodigoProd";
            this.lbCodigoProd.Size = new System.Drawing.Size(248, 21);
            this.lbCodigoProd.TabIndex = 17;
            this.lbCodigoProd.Text = "Código Produto:";
            this.lbCodigoProd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCodigoProd.Visible = false;
            // 
            // btnDuplicar
            // 
            this.btnDuplicar.Enabled = false;
            this.btnDuplicar.Location = new System.Drawing.Point(487, 582);
            this.btnDuplicar.Name = "btnDuplicar";
            this.btnDuplicar.Size = new System.Drawing.Size(80, 23);
            this.btnDuplicar.TabIndex = 94;
            this.btnDuplicar.Text = "Duplicar";
            this.btnDuplicar.UseVisualStyleBackColor = true;
            this.btnDuplicar.Click += new System.EventHandler(this.btnDuplicar_Click);
            // 
            // gbMktSituacao
            // 
            this.gbMktSituacao.Controls.Add(this.rdbAtivo);
            this.gbMktSituacao.Controls.Add(this.rdbInativo);
            this.gbMktSituacao.Location = new System.Drawing.Point(138, 153);
            this.gbMktSituacao.Name = "gbMktSituacao";
            this.gbMktSituacao.Size = new System.Drawing.Size(142, 40);
            this.gbMktSituacao.TabIndex = 237;
            this.gbMktSituacao.TabStop = false;
            this.gbMktSituacao.Text = "Situação";
            // 
            // gbGenero
            // 
            this.gbGenero.Controls.Add(this.rbGenUnisex);
            this.gbGenero.Controls.Add(this.rbGenMasc);
            this.gbGenero.Controls.Add(this.rbGenFem);
            this.gbGenero.Location = new System.Drawing.Point(297, 153);
            this.gbGenero.Name = "gbGenero";
            this.gbGenero.Size = new System.Drawing.Size(247, 40);
            this.gbGenero.TabIndex = 238;
            this.gbGenero.TabStop = false;
            this.gbGenero.Text = "Genero";
            // 
            // rbGenMasc
            // 
            this.rbGenMasc.AutoSize = true;
            this.rbGenMasc.ForeColor = System.Drawing.Color.Black;
            this.rbGenMasc.Location = new System.Drawing.Point(12, 14);
            this.rbGenMasc.Name = "rbGenMasc";
            this.rbGenMasc.Size = new System.Drawing.Size(73, 17);
            this.rbGenMasc.TabIndex = 91;
            this.rbGenMasc.TabStop = true;
            this.rbGenMasc.Text = "Masculino";
            this.rbGenMasc.UseVisualStyleBackColor = true;
            // 
            // rbGenFem
            // 
            this.rbGenFem.AutoSize = true;
            this.rbGenFem.ForeColor = System.Drawing.Color.Black;
            this.rbGenFem.Location = new System.Drawing.Point(95, 14);
            this.rbGenFem.Name = "rbGenFem";
            this.rbGenFem.Size = new System.Drawing.Size(67, 17);
            this.rbGenFem.TabIndex = 92;
            this.rbGenFem.TabStop = true;
            this.rbGenFem.Text = "Feminino";
            this.rbGenFem.UseVisualStyleBackColor = true;
            // 
            // rbGenUnisex
            // 
            this.rbGenUnisex.AutoSize = true;
            this.rbGenUnisex.ForeColor = System.Drawing.Color.Black;
            this.rbGenUnisex.Location = new System.Drawing.Point(174, 14);
            this.rbGenUnisex.Name = "rbGenUnisex";
            this.rbGenUnisex.Size = new System.Drawing.Size(57, 17);
            this.rbGenUnisex.TabIndex = 93;
            this.rbGenUnisex.TabStop = true;
            this.rbGenUnisex.Text = "Unisex";
            this.rbGenUnisex.UseVisualStyleBackColor = true;
            // 
            // Cad_Produtos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(954, 613);
            this.Controls.Add(this.btnDuplicar);
            this.Controls.Add(this.lbCodigoProd);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnAbandona);
            this.Controls.Add(this.btnCofirma);
            this.Controls.Add(this.btnRelatorio);
            this.Controls.Add(this.btnExclusao);
            this.Controls.Add(this.btnManutencao);
            this.Controls.Add(this.tabAbas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cad_Produtos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Cadastro dos produtos  -  Cad_produtos";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cad_produtos_KeyDown);
            this.tabAbas.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqFornecPrincipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbPesqFornecHomol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFamilia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModelo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMarca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBuscaObs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFoto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFoto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesquisa)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqPotencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqSabor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqVoltagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqTamanho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqCor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto1)).EndInit();
            this.gbMktSituacao.ResumeLayout(false);
            this.gbMktSituacao.PerformLayout();
            this.gbGenero.ResumeLayout(false);
            this.gbGenero.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
