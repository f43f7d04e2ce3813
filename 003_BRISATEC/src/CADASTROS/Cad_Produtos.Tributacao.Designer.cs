namespace BRISATEC.CADASTROS
{
    partial class Cad_Produtos
    {
        private void InitializeComponentPart3()
        {
            this.txtpcven2.Name = "txtpcven2";
            this.txtpcven2.NegativeNumber = true;
            this.txtpcven2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtpcven2.NoDigitsAfterDecimalSymbol = 4;
            this.txtpcven2.Size = new System.Drawing.Size(150, 20);
            this.txtpcven2.TabIndex = 18;
            this.txtpcven2.Text = "0,0000";
            // 
            // txtpcven
            // 
            this.txtpcven.BackColor = System.Drawing.SystemColors.Window;
            this.txtpcven.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtpcven.Location = new System.Drawing.Point(199, 172);
            this.txtpcven.Name = "txtpcven";
            this.txtpcven.NegativeNumber = true;
            this.txtpcven.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtpcven.NoDigitsAfterDecimalSymbol = 4;
            this.txtpcven.Size = new System.Drawing.Size(150, 20);
            this.txtpcven.TabIndex = 17;
            this.txtpcven.Text = "0,0000";
            // 
            // lbPcven2
            // 
            this.lbPcven2.AutoSize = true;
            this.lbPcven2.Location = new System.Drawing.Point(100, 195);
            this.lbPcven2.Name = "lbPcven2";
            this.lbPcven2.Size = new System.Drawing.Size(96, 13);
            this.lbPcven2.TabIndex = 34;
            this.lbPcven2.Text = "Preço de Venda 2:";
            // 
            // lbPcven
            // 
            this.lbPcven.AutoSize = true;
            this.lbPcven.Location = new System.Drawing.Point(100, 175);
            this.lbPcven.Name = "lbPcven";
            this.lbPcven.Size = new System.Drawing.Size(96, 13);
            this.lbPcven.TabIndex = 33;
            this.lbPcven.Text = "Preço de Venda 1:";
            // 
            // txtlucro
            // 
            this.txtlucro.BackColor = System.Drawing.SystemColors.Window;
            this.txtlucro.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtlucro.Location = new System.Drawing.Point(559, 192);
            this.txtlucro.Name = "txtlucro";
            this.txtlucro.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtlucro.Size = new System.Drawing.Size(56, 20);
            this.txtlucro.TabIndex = 16;
            this.txtlucro.Text = "0,00";
            this.txtlucro.Leave += new System.EventHandler(this.txtlucro_Leave);
            // 
            // txtpendped
            // 
            this.txtpendped.BackColor = System.Drawing.SystemColors.Window;
            this.txtpendped.Cursor = System.Windows.Forms.Cursors.No;
            this.txtpendped.Location = new System.Drawing.Point(199, 152);
            this.txtpendped.Name = "txtpendped";
            this.txtpendped.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtpendped.Size = new System.Drawing.Size(150, 20);
            this.txtpendped.TabIndex = 15;
            this.txtpendped.Text = "0,00";
            this.txtpendped.Enter += new System.EventHandler(this.txtcampo_Enter);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(460, 195);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(96, 13);
            this.label39.TabIndex = 30;
            this.label39.Text = "% Lucro Desejado:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(41, 155);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(155, 13);
            this.label40.TabIndex = 29;
            this.label40.Text = "Quantidade Pendente Pedidos:";
            // 
            // txtdtped
            // 
            this.txtdtped.Cursor = System.Windows.Forms.Cursors.No;
            this.txtdtped.Location = new System.Drawing.Point(559, 172);
            this.txtdtped.Mask = "00/00/0000";
            this.txtdtped.Name = "txtdtped";
            this.txtdtped.Size = new System.Drawing.Size(74, 20);
            this.txtdtped.TabIndex = 14;
            this.txtdtped.ValidatingType = typeof(System.DateTime);
            this.txtdtped.Enter += new System.EventHandler(this.txtcampo_Enter);
            // 
            // txtqtdped
            // 
            this.txtqtdped.BackColor = System.Drawing.SystemColors.Window;
            this.txtqtdped.Cursor = System.Windows.Forms.Cursors.No;
            this.txtqtdped.Location = new System.Drawing.Point(199, 132);
            this.txtqtdped.Name = "txtqtdped";
            this.txtqtdped.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtqtdped.Size = new System.Drawing.Size(150, 20);
            this.txtqtdped.TabIndex = 13;
            this.txtqtdped.Text = "0,00";
            this.txtqtdped.Enter += new System.EventHandler(this.txtcampo_Enter);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(487, 175);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(69, 13);
            this.label37.TabIndex = 26;
            this.label37.Text = "Data Pedido:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(34, 135);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(162, 13);
            this.label38.TabIndex = 25;
            this.label38.Text = "Quantidade em Pedidos Compra:";
            // 
            // txtulten
            // 
            this.txtulten.Cursor = System.Windows.Forms.Cursors.No;
            this.txtulten.Location = new System.Drawing.Point(715, 132);
            this.txtulten.Mask = "00/00/0000";
            this.txtulten.Name = "txtulten";
            this.txtulten.Size = new System.Drawing.Size(74, 20);
            this.txtulten.TabIndex = 12;
            this.txtulten.ValidatingType = typeof(System.DateTime);
            this.txtulten.Enter += new System.EventHandler(this.txtcampo_Parametro_Enter);
            // 
            // txtvulten
            // 
            this.txtvulten.BackColor = System.Drawing.SystemColors.Window;
            this.txtvulten.Cursor = System.Windows.Forms.Cursors.No;
            this.txtvulten.Location = new System.Drawing.Point(559, 132);
            this.txtvulten.Name = "txtvulten";
            this.txtvulten.NegativeNumber = true;
            this.txtvulten.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtvulten.NoDigitsAfterDecimalSymbol = 3;
            this.txtvulten.Size = new System.Drawing.Size(150, 20);
            this.txtvulten.TabIndex = 11;
            this.txtvulten.Text = "0,000";
            this.txtvulten.Enter += new System.EventHandler(this.txtcampo_Parametro_Enter);
            this.txtvulten.Leave += new System.EventHandler(this.txtvulten_Leave);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(468, 135);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(88, 13);
            this.label36.TabIndex = 22;
            this.label36.Text = "Última Aquisição:";
            // 
            // txtvlqtde
            // 
            this.txtvlqtde.BackColor = System.Drawing.SystemColors.Window;
            this.txtvlqtde.Cursor = System.Windows.Forms.Cursors.No;
            this.txtvlqtde.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.txtvlqtde.Location = new System.Drawing.Point(199, 112);
            this.txtvlqtde.Name = "txtvlqtde";
            this.txtvlqtde.NegativeNumber = true;
            this.txtvlqtde.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtvlqtde.NoDigitsAfterDecimalSymbol = 3;
            this.txtvlqtde.Size = new System.Drawing.Size(150, 20);
            this.txtvlqtde.TabIndex = 10;
            this.txtvlqtde.Text = "0,000";
            this.txtvlqtde.Enter += new System.EventHandler(this.txtcampo_Enter);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label35.Location = new System.Drawing.Point(78, 115);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(118, 13);
            this.label35.TabIndex = 20;
            this.label35.Text = "Valor Atual do Estoque:";
            // 
            // txtmedio
            // 
            this.txtmedio.BackColor = System.Drawing.SystemColors.Window;
            this.txtmedio.Cursor = System.Windows.Forms.Cursors.No;
            this.txtmedio.Location = new System.Drawing.Point(559, 112);
            this.txtmedio.Name = "txtmedio";
            this.txtmedio.NegativeNumber = true;
            this.txtmedio.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtmedio.NoDigitsAfterDecimalSymbol = 3;
            this.txtmedio.Size = new System.Drawing.Size(150, 20);
            this.txtmedio.TabIndex = 9;
            this.txtmedio.Text = "0,000";
            this.txtmedio.Enter += new System.EventHandler(this.txtcampo_Enter);
            // 
            // txtqtde
            // 
            this.txtqtde.BackColor = System.Drawing.SystemColors.Window;
            this.txtqtde.Cursor = System.Windows.Forms.Cursors.No;
            this.txtqtde.Location = new System.Drawing.Point(199, 92);
            this.txtqtde.Name = "txtqtde";
            this.txtqtde.NegativeNumber = true;
            this.txtqtde.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtqtde.NoDigitsAfterDecimalSymbol = 3;
            this.txtqtde.Size = new System.Drawing.Size(150, 20);
            this.txtqtde.TabIndex = 8;
            this.txtqtde.Text = "0,000";
            this.txtqtde.Enter += new System.EventHandler(this.txtcampo_Enter);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(487, 115);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(69, 13);
            this.label33.TabIndex = 17;
            this.label33.Text = "Custo Médio:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(120, 95);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(76, 13);
            this.label34.TabIndex = 16;
            this.label34.Text = "Estoque Atual:";
            // 
            // txtprateleira
            // 
            this.txtprateleira.BackColor = System.Drawing.SystemColors.Window;
            this.txtprateleira.Cursor = System.Windows.Forms.Cursors.No;
            this.txtprateleira.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.txtprateleira.Location = new System.Drawing.Point(559, 92);
            this.txtprateleira.Name = "txtprateleira";
            this.txtprateleira.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtprateleira.NoDigitsAfterDecimalSymbol = 3;
            this.txtprateleira.Size = new System.Drawing.Size(150, 20);
            this.txtprateleira.TabIndex = 7;
            this.txtprateleira.Text = "0,000";
            this.txtprateleira.Enter += new System.EventHandler(this.txtcampo_Enter);
            // 
            // txtcampo
            // 
            this.txtcampo.BackColor = System.Drawing.SystemColors.Window;
            this.txtcampo.Cursor = System.Windows.Forms.Cursors.No;
            this.txtcampo.Location = new System.Drawing.Point(199, 72);
            this.txtcampo.Name = "txtcampo";
            this.txtcampo.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtcampo.NoDigitsAfterDecimalSymbol = 3;
            this.txtcampo.Size = new System.Drawing.Size(150, 20);
            this.txtcampo.TabIndex = 6;
            this.txtcampo.Text = "0,000";
            this.txtcampo.Enter += new System.EventHandler(this.txtcampo_Enter);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label31.Location = new System.Drawing.Point(453, 95);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(103, 13);
            this.label31.TabIndex = 13;
            this.label31.Text = "Estoque Disponível:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(89, 75);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(107, 13);
            this.label32.TabIndex = 12;
            this.label32.Text = "Estoque em Pedidos:";
            // 
            // txtofic
            // 
            this.txtofic.BackColor = System.Drawing.SystemColors.Window;
            this.txtofic.Cursor = System.Windows.Forms.Cursors.No;
            this.txtofic.Location = new System.Drawing.Point(559, 52);
            this.txtofic.Name = "txtofic";
            this.txtofic.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtofic.Size = new System.Drawing.Size(150, 20);
            this.txtofic.TabIndex = 5;
            this.txtofic.Text = "0,00";
            this.txtofic.Enter += new System.EventHandler(this.txtcampo_Enter);
            // 
            // txtqtsegur
            // 
            this.txtqtsegur.BackColor = System.Drawing.SystemColors.Window;
            this.txtqtsegur.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtqtsegur.Location = new System.Drawing.Point(199, 52);
            this.txtqtsegur.Name = "txtqtsegur";
            this.txtqtsegur.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtqtsegur.Size = new System.Drawing.Size(150, 20);
            this.txtqtsegur.TabIndex = 4;
            this.txtqtsegur.Text = "0,00";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(434, 55);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(122, 13);
            this.label29.TabIndex = 9;
            this.label29.Text = "Estoque em Requisição:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(41, 55);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(155, 13);
            this.label30.TabIndex = 8;
            this.label30.Text = "Estoque de Segurança Oficina:";
            // 
            // txtmaximo
            // 
            this.txtmaximo.BackColor = System.Drawing.SystemColors.Window;
            this.txtmaximo.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtmaximo.Location = new System.Drawing.Point(559, 32);
            this.txtmaximo.Name = "txtmaximo";
            this.txtmaximo.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtmaximo.Size = new System.Drawing.Size(150, 20);
            this.txtmaximo.TabIndex = 3;
            this.txtmaximo.Text = "0,00";
            // 
            // txtminimo
            // 
            this.txtminimo.BackColor = System.Drawing.SystemColors.Window;
            this.txtminimo.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtminimo.Location = new System.Drawing.Point(199, 32);
            this.txtminimo.Name = "txtminimo";
            this.txtminimo.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtminimo.Size = new System.Drawing.Size(150, 20);
            this.txtminimo.TabIndex = 2;
            this.txtminimo.Text = "0,00";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(468, 35);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(88, 13);
            this.label27.TabIndex = 5;
            this.label27.Text = "Estoque Máximo:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(109, 35);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(87, 13);
            this.label28.TabIndex = 4;
            this.label28.Text = "Estoque Mínimo:";
            // 
            // txtmedioi
            // 
            this.txtmedioi.BackColor = System.Drawing.SystemColors.Window;
            this.txtmedioi.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtmedioi.Location = new System.Drawing.Point(559, 12);
            this.txtmedioi.Name = "txtmedioi";
            this.txtmedioi.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtmedioi.NoDigitsAfterDecimalSymbol = 4;
            this.txtmedioi.Size = new System.Drawing.Size(150, 20);
            this.txtmedioi.TabIndex = 1;
            this.txtmedioi.Text = "0,0000";
            this.txtmedioi.Leave += new System.EventHandler(this.txtmedioi_Leave);
            // 
            // txtinicio
            // 
            this.txtinicio.BackColor = System.Drawing.SystemColors.Window;
            this.txtinicio.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtinicio.Location = new System.Drawing.Point(199, 12);
            this.txtinicio.Name = "txtinicio";
            this.txtinicio.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtinicio.NoDigitsAfterDecimalSymbol = 3;
            this.txtinicio.Size = new System.Drawing.Size(150, 20);
            this.txtinicio.TabIndex = 0;
            this.txtinicio.Text = "0,000";
            this.txtinicio.Leave += new System.EventHandler(this.txtinicio_Leave);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(457, 15);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(99, 13);
            this.label26.TabIndex = 1;
            this.label26.Text = "Custo Médio Inicial:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(59, 15);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(137, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Quantidade Estoque Inicial:";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.txtTibutTransfNome);
            this.tabPage3.Controls.Add(this.label122);
            this.tabPage3.Controls.Add(this.txtTributTransf);
            this.tabPage3.Controls.Add(this.txtCest);
            this.tabPage3.Controls.Add(this.label96);
            this.tabPage3.Controls.Add(this.txtNtributcf);
            this.tabPage3.Controls.Add(this.txttributcf);
            this.tabPage3.Controls.Add(this.label93);
            this.tabPage3.Controls.Add(this.txtcfiscuf);
            this.tabPage3.Controls.Add(this.txtCfiscImp);
            this.tabPage3.Controls.Add(this.txtncfiscuf);
            this.tabPage3.Controls.Add(this.txtncfisc);
            this.tabPage3.Controls.Add(this.label84);
            this.tabPage3.Controls.Add(this.label85);
            this.tabPage3.Controls.Add(this.cmbEst);
            this.tabPage3.Controls.Add(this.btnRegraFiscal);
            this.tabPage3.Controls.Add(this.txtNomeTributDevVenda);
            this.tabPage3.Controls.Add(this.txtNomeTributDevCompra);
            this.tabPage3.Controls.Add(this.label81);
            this.tabPage3.Controls.Add(this.txtTributDevVenda);
            this.tabPage3.Controls.Add(this.label80);
            this.tabPage3.Controls.Add(this.txtTributDevCompra);
            this.tabPage3.Controls.Add(this.txtOnu);
            this.tabPage3.Controls.Add(this.label78);
            this.tabPage3.Controls.Add(this.txtCodTributMun);
            this.tabPage3.Controls.Add(this.label69);
            this.tabPage3.Controls.Add(this.txtNtrbent);
            this.tabPage3.Controls.Add(this.txtNtribut);
            this.tabPage3.Controls.Add(this.txtcfisc);
            this.tabPage3.Controls.Add(this.txtqfraci);
            this.tabPage3.Controls.Add(this.label63);
            this.tabPage3.Controls.Add(this.txtlote);
            this.tabPage3.Controls.Add(this.label64);
            this.tabPage3.Controls.Add(this.txteantri);
            this.tabPage3.Controls.Add(this.label61);
            this.tabPage3.Controls.Add(this.txtean);
            this.tabPage3.Controls.Add(this.label60);
            this.tabPage3.Controls.Add(this.txtanp);
            this.tabPage3.Controls.Add(this.label58);
            this.tabPage3.Controls.Add(this.txtcodser);
            this.tabPage3.Controls.Add(this.label59);
            this.tabPage3.Controls.Add(this.txtcodgen);
            this.tabPage3.Controls.Add(this.label56);
            this.tabPage3.Controls.Add(this.txttipi);
            this.tabPage3.Controls.Add(this.label57);
            this.tabPage3.Controls.Add(this.comboBox1);
            this.tabPage3.Controls.Add(this.txttpite);
            this.tabPage3.Controls.Add(this.label55);
            this.tabPage3.Controls.Add(this.txtsubtri);
            this.tabPage3.Controls.Add(this.label54);
            this.tabPage3.Controls.Add(this.txtorigem);
            this.tabPage3.Controls.Add(this.label53);
            this.tabPage3.Controls.Add(this.label52);
            this.tabPage3.Controls.Add(this.txtstrib);
            this.tabPage3.Controls.Add(this.label51);
            this.tabPage3.Controls.Add(this.txttrbent);
            this.tabPage3.Controls.Add(this.label50);
            this.tabPage3.Controls.Add(this.txttribut);
            this.tabPage3.Controls.Add(this.label49);
            this.tabPage3.Controls.Add(this.txtipivlr);
            this.tabPage3.Controls.Add(this.label48);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(922, 545);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Tributação";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // txtTibutTransfNome
            // 
            this.txtTibutTransfNome.Enabled = false;
            this.txtTibutTransfNome.Location = new System.Drawing.Point(286, 132);
            this.txtTibutTransfNome.MaxLength = 40;
            this.txtTibutTransfNome.Name = "txtTibutTransfNome";
            this.txtTibutTransfNome.ReadOnly = true;
            this.txtTibutTransfNome.Size = new System.Drawing.Size(374, 20);
            this.txtTibutTransfNome.TabIndex = 103;
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(84, 135);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(129, 13);
            this.label122.TabIndex = 102;
            this.label122.Text = "Tributação Transferência:";
            // 
            // txtTributTransf
            // 
            this.txtTributTransf.BackColor = System.Drawing.SystemColors.Window;
            this.txtTributTransf.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTributTransf.Location = new System.Drawing.Point(216, 132);
            this.txtTributTransf.Name = "txtTributTransf";
            this.txtTributTransf.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTributTransf.NoDigitsAfterDecimalSymbol = 0;
            this.txtTributTransf.Size = new System.Drawing.Size(64, 20);
            this.txtTributTransf.TabIndex = 101;
            this.txtTributTransf.Text = "0";
            this.txtTributTransf.Leave += new System.EventHandler(this.txtTributTransf_Leave);
            // 
            // txtCest
            // 
            this.txtCest.Location = new System.Drawing.Point(449, 294);
            this.txtCest.Mask = "99,999,99";
            this.txtCest.Name = "txtCest";
            this.txtCest.Size = new System.Drawing.Size(58, 20);
            this.txtCest.TabIndex = 99;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label96.Location = new System.Drawing.Point(408, 297);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(38, 13);
            this.label96.TabIndex = 100;
            this.label96.Text = "CEST:";
            // 
            // txtNtributcf
            // 
            this.txtNtributcf.Enabled = false;
            this.txtNtributcf.Location = new System.Drawing.Point(286, 52);
            this.txtNtributcf.MaxLength = 40;
            this.txtNtributcf.Name = "txtNtributcf";
            this.txtNtributcf.ReadOnly = true;
            this.txtNtributcf.Size = new System.Drawing.Size(374, 20);
            this.txtNtributcf.TabIndex = 98;
            // 
            // txttributcf
            // 
            this.txttributcf.Location = new System.Drawing.Point(216, 52);
            this.txttributcf.MaxLength = 5;
            this.txttributcf.Name = "txttributcf";
            this.txttributcf.Size = new System.Drawing.Size(64, 20);
            this.txttributcf.TabIndex = 2;
            this.txttributcf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txttributcf.Leave += new System.EventHandler(this.txttributcf_Leave);
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label93.Location = new System.Drawing.Point(9, 55);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(205, 13);
            this.label93.TabIndex = 97;
            this.label93.Text = "Tributação de Venda - Cons. Final:";
            // 
            // txtcfiscuf
            // 
            this.txtcfiscuf.Location = new System.Drawing.Point(216, 394);
            this.txtcfiscuf.Mask = "0,000";
            this.txtcfiscuf.Name = "txtcfiscuf";
            this.txtcfiscuf.Size = new System.Drawing.Size(38, 20);
            this.txtcfiscuf.TabIndex = 22;
            this.txtcfiscuf.Leave += new System.EventHandler(this.txtcfiscuf_Leave);
            // 
            // txtCfiscImp
            // 
            this.txtCfiscImp.Location = new System.Drawing.Point(216, 374);
            this.txtCfiscImp.Mask = "0,000";
            this.txtCfiscImp.Name = "txtCfiscImp";
            this.txtCfiscImp.Size = new System.Drawing.Size(38, 20);
            this.txtCfiscImp.TabIndex = 21;
            this.txtCfiscImp.Leave += new System.EventHandler(this.txtCfiscImp_Leave);
            // 
            // txtncfiscuf
            // 
            this.txtncfiscuf.Enabled = false;
            this.txtncfiscuf.Location = new System.Drawing.Point(260, 394);
            this.txtncfiscuf.MaxLength = 10;
            this.txtncfiscuf.Name = "txtncfiscuf";
            this.txtncfiscuf.ReadOnly = true;
            this.txtncfiscuf.Size = new System.Drawing.Size(346, 20);
            this.txtncfiscuf.TabIndex = 95;
            this.txtncfiscuf.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtncfisc
            // 
            this.txtncfisc.Enabled = false;
            this.txtncfisc.Location = new System.Drawing.Point(260, 374);
            this.txtncfisc.MaxLength = 10;
            this.txtncfisc.Name = "txtncfisc";
            this.txtncfisc.ReadOnly = true;
            this.txtncfisc.Size = new System.Drawing.Size(346, 20);
            this.txtncfisc.TabIndex = 94;
            this.txtncfisc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(55, 397);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(158, 13);
            this.label84.TabIndex = 93;
            this.label84.Text = "CFOP de Importação outras UF:";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(72, 377);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(141, 13);
            this.label85.TabIndex = 92;
            this.label85.Text = "CFOP de Importação da UF:";
            // 
            // cmbEst
            // 
            this.cmbEst.FormattingEnabled = true;
            this.cmbEst.Items.AddRange(new object[] {
            "AC",
            "AL",
            "AP",
            "AM",
            "BA",
            "CE",
            "DF",
            "ES",
            "GO",
            "MA",
            "MT",
            "MS",
            "MG",
            "PA",
            "PB",
            "PR",
            "PE",
            "PI",
            "RJ",
            "RN",
            "RS",
            "RO",
            "RR",
            "SC",
            "SP",
            "SE",
            "TO"});
            this.cmbEst.Location = new System.Drawing.Point(666, 32);
            this.cmbEst.Name = "cmbEst";
            this.cmbEst.Size = new System.Drawing.Size(43, 21);
            this.cmbEst.TabIndex = 89;
            this.cmbEst.Visible = false;
            // 
            // btnRegraFiscal
            // 
            this.btnRegraFiscal.Location = new System.Drawing.Point(715, 30);
            this.btnRegraFiscal.Name = "btnRegraFiscal";
            this.btnRegraFiscal.Size = new System.Drawing.Size(133, 23);
            this.btnRegraFiscal.TabIndex = 88;
            this.btnRegraFiscal.Text = "Consulta Regra Fiscal";
            this.btnRegraFiscal.UseVisualStyleBackColor = true;
            this.btnRegraFiscal.Visible = false;
            this.btnRegraFiscal.Click += new System.EventHandler(this.btnRegraFiscal_Click);
            // 
            // txtNomeTributDevVenda
            // 
            this.txtNomeTributDevVenda.Enabled = false;
            this.txtNomeTributDevVenda.Location = new System.Drawing.Point(286, 112);
            this.txtNomeTributDevVenda.MaxLength = 40;
            this.txtNomeTributDevVenda.Name = "txtNomeTributDevVenda";
            this.txtNomeTributDevVenda.ReadOnly = true;
            this.txtNomeTributDevVenda.Size = new System.Drawing.Size(374, 20);
            this.txtNomeTributDevVenda.TabIndex = 87;
            // 
            // txtNomeTributDevCompra
            // 
            this.txtNomeTributDevCompra.Enabled = false;
            this.txtNomeTributDevCompra.Location = new System.Drawing.Point(286, 92);
            this.txtNomeTributDevCompra.MaxLength = 40;
            this.txtNomeTributDevCompra.Name = "txtNomeTributDevCompra";
            this.txtNomeTributDevCompra.ReadOnly = true;
            this.txtNomeTributDevCompra.Size = new System.Drawing.Size(374, 20);
            this.txtNomeTributDevCompra.TabIndex = 86;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(48, 115);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(165, 13);
            this.label81.TabIndex = 85;
            this.label81.Text = "Tributação Devolução de Venda:";
            // 
            // txtTributDevVenda
            // 
            this.txtTributDevVenda.BackColor = System.Drawing.SystemColors.Window;
            this.txtTributDevVenda.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTributDevVenda.Location = new System.Drawing.Point(216, 112);
            this.txtTributDevVenda.Name = "txtTributDevVenda";
            this.txtTributDevVenda.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTributDevVenda.NoDigitsAfterDecimalSymbol = 0;
            this.txtTributDevVenda.Size = new System.Drawing.Size(64, 20);
            this.txtTributDevVenda.TabIndex = 5;
            this.txtTributDevVenda.Text = "0";
            this.txtTributDevVenda.Leave += new System.EventHandler(this.txtTributDevVenda_Leave);
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(43, 95);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(170, 13);
            this.label80.TabIndex = 83;
            this.label80.Text = "Tributação Devolução de Compra:";
            // 
            // txtTributDevCompra
            // 
            this.txtTributDevCompra.BackColor = System.Drawing.SystemColors.Window;
            this.txtTributDevCompra.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTributDevCompra.Location = new System.Drawing.Point(216, 92);
            this.txtTributDevCompra.Name = "txtTributDevCompra";
            this.txtTributDevCompra.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTributDevCompra.NoDigitsAfterDecimalSymbol = 0;
            this.txtTributDevCompra.Size = new System.Drawing.Size(64, 20);
            this.txtTributDevCompra.TabIndex = 4;
            this.txtTributDevCompra.Text = "0";
            this.txtTributDevCompra.Leave += new System.EventHandler(this.txtTributDevCompra_Leave);
            // 
            // txtOnu
            // 
            this.txtOnu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOnu.Location = new System.Drawing.Point(449, 274);
            this.txtOnu.MaxLength = 10;
            this.txtOnu.Name = "txtOnu";
            this.txtOnu.Size = new System.Drawing.Size(106, 20);
            this.txtOnu.TabIndex = 16;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(412, 277);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(34, 13);
            this.label78.TabIndex = 81;
            this.label78.Text = "ONU:";
            // 
            // txtCodTributMun
            // 
            this.txtCodTributMun.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodTributMun.Location = new System.Drawing.Point(449, 254);
            this.txtCodTributMun.MaxLength = 10;
            this.txtCodTributMun.Name = "txtCodTributMun";
            this.txtCodTributMun.Size = new System.Drawing.Size(106, 20);
            this.txtCodTributMun.TabIndex = 14;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(283, 257);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(160, 13);
            this.label69.TabIndex = 79;
            this.label69.Text = "Código da Tributação Municipal:";
            // 
            // txtNtrbent
            // 
            this.txtNtrbent.Enabled = false;
            this.txtNtrbent.Location = new System.Drawing.Point(286, 72);
            this.txtNtrbent.MaxLength = 40;
            this.txtNtrbent.Name = "txtNtrbent";
            this.txtNtrbent.ReadOnly = true;
            this.txtNtrbent.Size = new System.Drawing.Size(374, 20);
            this.txtNtrbent.TabIndex = 77;
            // 
            // txtNtribut
            // 
            this.txtNtribut.Enabled = false;
            this.txtNtribut.Location = new System.Drawing.Point(286, 32);
            this.txtNtribut.MaxLength = 40;
            this.txtNtribut.Name = "txtNtribut";
            this.txtNtribut.ReadOnly = true;
            this.txtNtribut.Size = new System.Drawing.Size(374, 20);
            this.txtNtribut.TabIndex = 76;
            // 
            // txtcfisc
            // 
            this.txtcfisc.Location = new System.Drawing.Point(216, 12);
            this.txtcfisc.Mask = "9999,99,9999";
            this.txtcfisc.Name = "txtcfisc";
            this.txtcfisc.Size = new System.Drawing.Size(106, 20);
            this.txtcfisc.TabIndex = 0;
            this.txtcfisc.Leave += new System.EventHandler(this.txtcfisc_Leave);
            // 
            // txtqfraci
            // 
            this.txtqfraci.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtqfraci.Location = new System.Drawing.Point(216, 354);
            this.txtqfraci.MaxLength = 1;
            this.txtqfraci.Name = "txtqfraci";
            this.txtqfraci.Size = new System.Drawing.Size(25, 20);
            this.txtqfraci.TabIndex = 20;
            this.txtqfraci.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(35, 357);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(178, 13);
            this.label63.TabIndex = 74;
            this.label63.Text = "Venda com Quantidade Fracionada:";
            // 
            // txtlote
            // 
            this.txtlote.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtlote.Location = new System.Drawing.Point(216, 334);
            this.txtlote.MaxLength = 1;
            this.txtlote.Name = "txtlote";
            this.txtlote.Size = new System.Drawing.Size(25, 20);
            this.txtlote.TabIndex = 19;
            this.txtlote.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(64, 337);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(149, 13);
            this.label64.TabIndex = 72;
            this.label64.Text = "Controlar Numeração de Lote:";
            // 
            // txteantri
            // 
            this.txteantri.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txteantri.Location = new System.Drawing.Point(216, 314);
            this.txteantri.MaxLength = 14;
            this.txteantri.Name = "txteantri";
            this.txteantri.Size = new System.Drawing.Size(128, 20);
            this.txteantri.TabIndex = 18;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(77, 317);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(136, 13);
            this.label61.TabIndex = 70;
            this.label61.Text = "EAN do Produto Agrupado:";
            // 
            // txtean
            // 
            this.txtean.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtean.Location = new System.Drawing.Point(216, 294);
            this.txtean.MaxLength = 14;
            this.txtean.Name = "txtean";
            this.txtean.Size = new System.Drawing.Size(128, 20);
            this.txtean.TabIndex = 17;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(126, 297);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(87, 13);
            this.label60.TabIndex = 68;
            this.label60.Text = "EAN do Produto:";
            // 
            // txtanp
            // 
            this.txtanp.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtanp.Location = new System.Drawing.Point(216, 274);
            this.txtanp.MaxLength = 20;
            this.txtanp.Name = "txtanp";
            this.txtanp.Size = new System.Drawing.Size(162, 20);
            this.txtanp.TabIndex = 15;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(130, 277);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(83, 13);
            this.label58.TabIndex = 66;
            this.label58.Text = "Código na ANP:";
            // 
            // txtcodser
            // 
            this.txtcodser.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtcodser.Location = new System.Drawing.Point(216, 254);
            this.txtcodser.MaxLength = 5;
            this.txtcodser.Name = "txtcodser";
            this.txtcodser.Size = new System.Drawing.Size(49, 20);
            this.txtcodser.TabIndex = 13;
            this.txtcodser.Leave += new System.EventHandler(this.txtcodser_Leave);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(116, 257);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(97, 13);
            this.label59.TabIndex = 64;
            this.label59.Text = "Código de Serviço:";
            // 
            // txtcodgen
            // 
            this.txtcodgen.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtcodgen.Location = new System.Drawing.Point(506, 234);
            this.txtcodgen.MaxLength = 3;
            this.txtcodgen.Name = "txtcodgen";
            this.txtcodgen.Size = new System.Drawing.Size(49, 20);
            this.txtcodgen.TabIndex = 12;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(407, 237);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(96, 13);
            this.label56.TabIndex = 62;
            this.label56.Text = "Código de Gênero:";
            // 
            // txttipi
            // 
            this.txttipi.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txttipi.Location = new System.Drawing.Point(216, 234);
            this.txttipi.MaxLength = 3;
            this.txttipi.Name = "txttipi";
            this.txttipi.Size = new System.Drawing.Size(49, 20);
            this.txttipi.TabIndex = 11;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(130, 237);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(83, 13);
            this.label57.TabIndex = 60;
            this.label57.Text = "Código EX TIPI:";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "00 - Mercadoria para revenda",
            "01 - Materia-prima",
            "02 - Embalagem",
            "03 - Produto em processo",
            "04 - Produto acabado",
            "05 - Subproduto",
            "06 - Produto intermediario",
            "07 - Material de uso e consumo",
            "08 - Ativo imobilizado",
            "09 - Serviços",
            "10 - Outros insumos",
            "99 - Outras"});
            this.comboBox1.Location = new System.Drawing.Point(262, 213);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(293, 21);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // txttpite
            // 
            this.txttpite.Location = new System.Drawing.Point(216, 214);
            this.txttpite.MaxLength = 2;
            this.txttpite.Name = "txttpite";
            this.txttpite.Size = new System.Drawing.Size(40, 20);
            this.txttpite.TabIndex = 10;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(87, 217);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(126, 13);
            this.label55.TabIndex = 57;
            this.label55.Text = "Tipo produto para SPED:";
            // 
            // txtsubtri
            // 
            this.txtsubtri.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtsubtri.Location = new System.Drawing.Point(530, 193);
            this.txtsubtri.MaxLength = 1;
            this.txtsubtri.Name = "txtsubtri";
            this.txtsubtri.Size = new System.Drawing.Size(25, 20);
            this.txtsubtri.TabIndex = 9;
            this.txtsubtri.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(407, 196);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(120, 13);
            this.label54.TabIndex = 55;
            this.label54.Text = "Susbstituição Tributária:";
            // 
            // txtorigem
            // 
            this.txtorigem.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtorigem.Location = new System.Drawing.Point(216, 194);
            this.txtorigem.MaxLength = 1;
            this.txtorigem.Name = "txtorigem";
            this.txtorigem.Size = new System.Drawing.Size(25, 20);
            this.txtorigem.TabIndex = 8;
            this.txtorigem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.Location = new System.Drawing.Point(97, 197);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(116, 13);
            this.label53.TabIndex = 53;
            this.label53.Text = "Origem do Produto:";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(164, 177);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(49, 13);
            this.label52.TabIndex = 52;
            this.label52.Text = "% do IPI:";
            // 
            // txtstrib
            // 
            this.txtstrib.Location = new System.Drawing.Point(216, 154);
            this.txtstrib.MaxLength = 3;
            this.txtstrib.Name = "txtstrib";
            this.txtstrib.Size = new System.Drawing.Size(42, 20);
            this.txtstrib.TabIndex = 6;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(182, 157);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(31, 13);
            this.label51.TabIndex = 50;
            this.label51.Text = "CST:";
            // 
            // txttrbent
            // 
            this.txttrbent.Location = new System.Drawing.Point(216, 72);
            this.txttrbent.MaxLength = 5;
            this.txttrbent.Name = "txttrbent";
            this.txttrbent.Size = new System.Drawing.Size(64, 20);
            this.txttrbent.TabIndex = 3;
            this.txttrbent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txttrbent.Leave += new System.EventHandler(this.txttrbent_Leave);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(98, 75);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(115, 13);
            this.label50.TabIndex = 48;
            this.label50.Text = "Tributação de Compra:";
            // 
            // txttribut
            // 
            this.txttribut.Location = new System.Drawing.Point(216, 32);
            this.txttribut.MaxLength = 5;
            this.txttribut.Name = "txttribut";
            this.txttribut.Size = new System.Drawing.Size(64, 20);
            this.txttribut.TabIndex = 1;
            this.txttribut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txttribut.Leave += new System.EventHandler(this.txttribut_Leave);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(20, 35);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(193, 13);
            this.label49.TabIndex = 46;
            this.label49.Text = "Tributação de Venda - Revenda:";
            // 
            // txtipivlr
            // 
            this.txtipivlr.BackColor = System.Drawing.SystemColors.Window;
            this.txtipivlr.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtipivlr.Location = new System.Drawing.Point(216, 174);
            this.txtipivlr.Name = "txtipivlr";
            this.txtipivlr.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtipivlr.Size = new System.Drawing.Size(64, 20);
            this.txtipivlr.TabIndex = 7;
            this.txtipivlr.Text = "0,00";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(175, 15);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(38, 13);
            this.label48.TabIndex = 3;
            this.label48.Text = "NCM:";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gbGenero);
            this.tabPage4.Controls.Add(this.gbMktSituacao);
            this.tabPage4.Controls.Add(this.txtMktSincroniza);
            this.tabPage4.Controls.Add(this.label136);
            this.tabPage4.Controls.Add(this.txtMktCadastro);
            this.tabPage4.Controls.Add(this.label135);
            this.tabPage4.Controls.Add(this.txtMktGarantia);
            this.tabPage4.Controls.Add(this.label134);
            this.tabPage4.Controls.Add(this.txtMktEnvio);
            this.tabPage4.Controls.Add(this.label133);
            this.tabPage4.Controls.Add(this.txtPlugCategoria);
            this.tabPage4.Controls.Add(this.pictureBox1);
            this.tabPage4.Controls.Add(this.txtNomePlugCategoria);
            this.tabPage4.Controls.Add(this.label132);
            this.tabPage4.Controls.Add(this.btnPesqPotencia);
            this.tabPage4.Controls.Add(this.txtIdPotencia);
            this.tabPage4.Controls.Add(this.txtNomePotencia);
            this.tabPage4.Controls.Add(this.btnPesqSabor);
            this.tabPage4.Controls.Add(this.txtSabor);
            this.tabPage4.Controls.Add(this.txtNomeSabor);
            this.tabPage4.Controls.Add(this.btnPesqVoltagem);
            this.tabPage4.Controls.Add(this.txtVoltagem);
            this.tabPage4.Controls.Add(this.txtNomeVoltagem);
            this.tabPage4.Controls.Add(this.btnPesqTamanho);
            this.tabPage4.Controls.Add(this.txtTamanho);
            this.tabPage4.Controls.Add(this.txtNomeTamanho);
            this.tabPage4.Controls.Add(this.btnPesqCor);
            this.tabPage4.Controls.Add(this.txtCor);
            this.tabPage4.Controls.Add(this.txtNomeCor);
            this.tabPage4.Controls.Add(this.label128);
            this.tabPage4.Controls.Add(this.label129);
            this.tabPage4.Controls.Add(this.label130);
            this.tabPage4.Controls.Add(this.label131);
            this.tabPage4.Controls.Add(this.label127);
            this.tabPage4.Controls.Add(this.ptbView10);
            this.tabPage4.Controls.Add(this.ptbFtp10);
            this.tabPage4.Controls.Add(this.ptbExclui10);
            this.tabPage4.Controls.Add(this.pbFoto10);
            this.tabPage4.Controls.Add(this.txtFoto10);
            this.tabPage4.Controls.Add(this.label119);
            this.tabPage4.Controls.Add(this.ptbView9);
            this.tabPage4.Controls.Add(this.ptbFtp9);
            this.tabPage4.Controls.Add(this.ptbExclui9);
            this.tabPage4.Controls.Add(this.pbFoto9);
            this.tabPage4.Controls.Add(this.txtFoto9);
            this.tabPage4.Controls.Add(this.label120);
            this.tabPage4.Controls.Add(this.ptbView8);
            this.tabPage4.Controls.Add(this.ptbFtp8);
            this.tabPage4.Controls.Add(this.ptbExclui8);
            this.tabPage4.Controls.Add(this.pbFoto8);
            this.tabPage4.Controls.Add(this.txtFoto8);
            this.tabPage4.Controls.Add(this.label117);
            this.tabPage4.Controls.Add(this.ptbView7);
            this.tabPage4.Controls.Add(this.ptbFtp7);
            this.tabPage4.Controls.Add(this.ptbExclui7);
            this.tabPage4.Controls.Add(this.pbFoto7);
            this.tabPage4.Controls.Add(this.txtFoto7);
            this.tabPage4.Controls.Add(this.label118);
            this.tabPage4.Controls.Add(this.ptbView6);
            this.tabPage4.Controls.Add(this.ptbFtp6);
            this.tabPage4.Controls.Add(this.ptbExclui6);
            this.tabPage4.Controls.Add(this.pbFoto6);
            this.tabPage4.Controls.Add(this.txtFoto6);
            this.tabPage4.Controls.Add(this.label115);
            this.tabPage4.Controls.Add(this.ptbView5);
            this.tabPage4.Controls.Add(this.ptbFtp5);
            this.tabPage4.Controls.Add(this.ptbExclui5);
            this.tabPage4.Controls.Add(this.pbFoto5);
            this.tabPage4.Controls.Add(this.txtFoto5);
            this.tabPage4.Controls.Add(this.label116);
            this.tabPage4.Controls.Add(this.ptbView4);
            this.tabPage4.Controls.Add(this.ptbFtp4);
            this.tabPage4.Controls.Add(this.ptbExclui4);
            this.tabPage4.Controls.Add(this.pbFoto4);
            this.tabPage4.Controls.Add(this.txtFoto4);
            this.tabPage4.Controls.Add(this.label113);
            this.tabPage4.Controls.Add(this.ptbView3);
            this.tabPage4.Controls.Add(this.ptbFtp3);
            this.tabPage4.Controls.Add(this.ptbExclui3);
            this.tabPage4.Controls.Add(this.pbFoto3);
            this.tabPage4.Controls.Add(this.txtFoto3);
            this.tabPage4.Controls.Add(this.label114);
            this.tabPage4.Controls.Add(this.ptbView2);
            this.tabPage4.Controls.Add(this.ptbFtp2);
            this.tabPage4.Controls.Add(this.ptbExclui2);
            this.tabPage4.Controls.Add(this.pbFoto2);
            this.tabPage4.Controls.Add(this.txtFoto2);
            this.tabPage4.Controls.Add(this.label112);
            this.tabPage4.Controls.Add(this.ptbView1);
            this.tabPage4.Controls.Add(this.ptbFtp1);
            this.tabPage4.Controls.Add(this.ptbExclui1);
            this.tabPage4.Controls.Add(this.pbFoto1);
            this.tabPage4.Controls.Add(this.txtFoto1);
            this.tabPage4.Controls.Add(this.label111);
            this.tabPage4.Controls.Add(this.label106);
            this.tabPage4.Controls.Add(this.txtSaldoMkt);
            this.tabPage4.Controls.Add(this.txtPrecoMkt);
            this.tabPage4.Controls.Add(this.label110);
            this.tabPage4.Controls.Add(this.label107);
            this.tabPage4.Controls.Add(this.txtDtReserva);
            this.tabPage4.Controls.Add(this.txtQtdeMkt);
            this.tabPage4.Controls.Add(this.label109);
            this.tabPage4.Controls.Add(this.label108);
            this.tabPage4.Controls.Add(this.txtQtdVendMkt);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(922, 545);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "MarketPlace";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // txtMktSincroniza
            // 
            this.txtMktSincroniza.Cursor = System.Windows.Forms.Cursors.No;
            this.txtMktSincroniza.ForeColor = System.Drawing.Color.Black;
            this.txtMktSincroniza.Location = new System.Drawing.Point(554, 133);
            this.txtMktSincroniza.Mask = "00/00/0000";
            this.txtMktSincroniza.Name = "txtMktSincroniza";
            this.txtMktSincroniza.Size = new System.Drawing.Size(71, 20);
            this.txtMktSincroniza.TabIndex = 236;
            this.txtMktSincroniza.ValidatingType = typeof(System.DateTime);
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.ForeColor = System.Drawing.Color.Black;
            this.label136.Location = new System.Drawing.Point(473, 137);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(77, 13);
            this.label136.TabIndex = 235;
            this.label136.Text = "Sincronização:";
            // 
            // txtMktCadastro
            // 
            this.txtMktCadastro.Cursor = System.Windows.Forms.Cursors.No;
            this.txtMktCadastro.ForeColor = System.Drawing.Color.Black;
            this.txtMktCadastro.Location = new System.Drawing.Point(336, 133);
            this.txtMktCadastro.Mask = "00/00/0000";
            this.txtMktCadastro.Name = "txtMktCadastro";
            this.txtMktCadastro.Size = new System.Drawing.Size(71, 20);
            this.txtMktCadastro.TabIndex = 234;
            this.txtMktCadastro.ValidatingType = typeof(System.DateTime);
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.ForeColor = System.Drawing.Color.Black;
            this.label135.Location = new System.Drawing.Point(281, 137);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(52, 13);
            this.label135.TabIndex = 233;
            this.label135.Text = "Cadastro:";
            // 
            // txtMktGarantia
            // 
            this.txtMktGarantia.BackColor = System.Drawing.SystemColors.Window;
            this.txtMktGarantia.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtMktGarantia.Location = new System.Drawing.Point(138, 133);
            this.txtMktGarantia.Name = "txtMktGarantia";
            this.txtMktGarantia.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtMktGarantia.NoDigitsAfterDecimalSymbol = 0;
            this.txtMktGarantia.Size = new System.Drawing.Size(62, 20);
            this.txtMktGarantia.TabIndex = 232;
            this.txtMktGarantia.Text = "0";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.ForeColor = System.Drawing.Color.Black;
            this.label134.Location = new System.Drawing.Point(38, 137);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(97, 13);
            this.label134.TabIndex = 231;
            this.label134.Text = "Meses de garantia:";
            // 
            // txtMktEnvio
            // 
            this.txtMktEnvio.BackColor = System.Drawing.SystemColors.Window;
            this.txtMktEnvio.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtMktEnvio.Location = new System.Drawing.Point(138, 113);
            this.txtMktEnvio.Name = "txtMktEnvio";
            this.txtMktEnvio.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtMktEnvio.NoDigitsAfterDecimalSymbol = 0;
            this.txtMktEnvio.Size = new System.Drawing.Size(62, 20);
            this.txtMktEnvio.TabIndex = 230;
            this.txtMktEnvio.Text = "0";
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.ForeColor = System.Drawing.Color.Black;
            this.label133.Location = new System.Drawing.Point(51, 117);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(84, 13);
            this.label133.TabIndex = 229;
            this.label133.Text = "Dias para envio:";
            // 
            // txtPlugCategoria
            // 
            this.txtPlugCategoria.Location = new System.Drawing.Point(336, 113);
            this.txtPlugCategoria.Name = "txtPlugCategoria";
            this.txtPlugCategoria.Size = new System.Drawing.Size(139, 20);
            this.txtPlugCategoria.TabIndex = 228;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BRISATEC.Properties.Resources._30;
            this.pictureBox1.Location = new System.Drawing.Point(479, 113);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 227;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click_1);
            // 
            // txtNomePlugCategoria
            // 
            this.txtNomePlugCategoria.Location = new System.Drawing.Point(504, 113);
            this.txtNomePlugCategoria.MaxLength = 60;
            this.txtNomePlugCategoria.Name = "txtNomePlugCategoria";
            this.txtNomePlugCategoria.ReadOnly = true;
            this.txtNomePlugCategoria.Size = new System.Drawing.Size(407, 20);
            this.txtNomePlugCategoria.TabIndex = 226;
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.ForeColor = System.Drawing.Color.Black;
            this.label132.Location = new System.Drawing.Point(278, 117);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(55, 13);
            this.label132.TabIndex = 224;
            this.label132.Text = "Categoria:";
            // 
            // btnPesqPotencia
            // 
            this.btnPesqPotencia.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqPotencia.Location = new System.Drawing.Point(404, 93);
            this.btnPesqPotencia.Name = "btnPesqPotencia";
            this.btnPesqPotencia.Size = new System.Drawing.Size(20, 20);
            this.btnPesqPotencia.TabIndex = 223;
            this.btnPesqPotencia.TabStop = false;
            this.btnPesqPotencia.Click += new System.EventHandler(this.btnPesqPotencia_Click);
            // 
            // txtIdPotencia
            // 
            this.txtIdPotencia.BackColor = System.Drawing.SystemColors.Window;
            this.txtIdPotencia.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtIdPotencia.Location = new System.Drawing.Point(336, 93);
            this.txtIdPotencia.Name = "txtIdPotencia";
            this.txtIdPotencia.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtIdPotencia.NoDigitsAfterDecimalSymbol = 0;
            this.txtIdPotencia.Size = new System.Drawing.Size(62, 20);
            this.txtIdPotencia.TabIndex = 221;
            this.txtIdPotencia.Text = "0";
            this.txtIdPotencia.Leave += new System.EventHandler(this.txtIdPotencia_Leave);
            // 
            // txtNomePotencia
            // 
            this.txtNomePotencia.Location = new System.Drawing.Point(428, 93);
            this.txtNomePotencia.MaxLength = 60;
            this.txtNomePotencia.Name = "txtNomePotencia";
            this.txtNomePotencia.ReadOnly = true;
            this.txtNomePotencia.Size = new System.Drawing.Size(483, 20);
            this.txtNomePotencia.TabIndex = 222;
            // 
            // btnPesqSabor
            // 
            this.btnPesqSabor.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqSabor.Location = new System.Drawing.Point(404, 73);
            this.btnPesqSabor.Name = "btnPesqSabor";
            this.btnPesqSabor.Size = new System.Drawing.Size(20, 20);
            this.btnPesqSabor.TabIndex = 220;
            this.btnPesqSabor.TabStop = false;
            this.btnPesqSabor.Click += new System.EventHandler(this.btnPesqSabor_Click);
            // 
            // txtSabor
            // 
            this.txtSabor.BackColor = System.Drawing.SystemColors.Window;
        }
    }
}
