using BANCO;
using CLASSE;
using CLASSE.TOTALIZADORES;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeTransp : Form
    {
        string con;
        CL_Movnf objMovnf;
        List<CL_Movest> objListMovest;
        List<CL_Duprec> objListDuprec;
        CL_Empresa objEmpresa;
        string tipooperacao;
        CL_Dalbetor objDalbetor;
        string consfinal;
        string moddoc;
        int nota;
        string notaEmpresa;
        string ret;

        public string retorno
        {
            get
            {
                // This is filled in by the issuing steps for the caller to read after the form
                // closes.
                return ret; 
            }
        }

        List<CL_Naovenda> objListNaoVenda;
        List<CL_Duprec> objListDuprecBaixar;

        string freteTributado;

        System.ComponentModel.IContainer components;
        Label label1;
        Label label2;
        Label label3;
        Label label4;
        Label label5;
        Label label6;
        Label label7;
        NumericBox.NumericBox txtCodTransp;
        PictureBox btnPesqTransp;
        TextBox txtTransp;
        Label label8;
        NumericBox.NumericBox txtRedesp;
        TextBox txtRedespNome;
        TextBox txtEndeTransp;
        TextBox txtCidaTransp;
        Label label9;
        Label label10;
        TextBox txtRntc;
        TextBox txtUfTransp;
        Label label11;
        TextBox txtCgcTransp;
        TextBox txtIeTransp;
        Label label12;
        Label label13;
        TextBox txtPlaca1;
        TextBox txtPlaca2;
        TextBox txtPlaca3;
        TextBox txtUfVeic;
        Label label14;
        ComboBox cmbTipoFrete;
        Label label15;
        NumericBox.NumericBox txtQtdVol;
        NumericBox.NumericBox txtNrVol;
        Label label16;
        Label label17;
        TextBox txtMarca;
        TextBox txtEspecie;
        Label label18;
        TextBox txtVoltagem;
        NumericBox.NumericBox txtBruto;
        Label label19;
        NumericBox.NumericBox txtLiq;
        Label label20;
        MaskedTextBox txtDtSaida;
        Label label21;
        MaskedTextBox txtHoraSai;
        PictureBox btnPesqObsFis;
        NumericBox.NumericBox txtCodObsFiscal;
        TextBox txtObsFiscal1;
        TextBox txtObsFiscal2;
        TextBox txtObsFiscal4;
        TextBox txtObsFiscal3;
        TextBox txtObsFiscal5;
        GroupBox gbFrete;
        NumericBox.NumericBox txtDespAces;
        Label label25;
        NumericBox.NumericBox txtVlrSeguro;
        Label label24;
        NumericBox.NumericBox txtVlrFrete;
        Label label23;
        GroupBox gbDuplicata;
        NumericBox.NumericBox txtValor8;
        NumericBox.NumericBox txtPrazo1;
        MaskedTextBox txtDt8;
        MaskedTextBox txtDt1;
        NumericBox.NumericBox txtPrazo8;
        NumericBox.NumericBox txtValor1;
        NumericBox.NumericBox txtValor7;
        NumericBox.NumericBox txtPrazo2;
        MaskedTextBox txtDt7;
        MaskedTextBox txtDt2;
        NumericBox.NumericBox txtPrazo7;
        NumericBox.NumericBox txtValor2;
        NumericBox.NumericBox txtValor6;
        NumericBox.NumericBox txtPrazo3;
        MaskedTextBox txtDt6;
        MaskedTextBox txtDt3;
        NumericBox.NumericBox txtPrazo6;
        NumericBox.NumericBox txtValor3;
        NumericBox.NumericBox txtValor5;
        NumericBox.NumericBox txtPrazo4;
        MaskedTextBox txtDt5;
        MaskedTextBox txtDt4;
        NumericBox.NumericBox txtPrazo5;
        NumericBox.NumericBox txtValor4;
        NumericBox.NumericBox txtValor12;
        MaskedTextBox txtDt12;
        NumericBox.NumericBox txtPrazo12;
        NumericBox.NumericBox txtValor11;
        MaskedTextBox txtDt11;
        NumericBox.NumericBox txtPrazo11;
        NumericBox.NumericBox txtValor10;
        MaskedTextBox txtDt10;
        NumericBox.NumericBox txtPrazo10;
        NumericBox.NumericBox txtValor9;
        MaskedTextBox txtDt9;
        NumericBox.NumericBox txtPrazo9;
        NumericBox.NumericBox txtDuplicata;
        Label label27;
        GroupBox groupBox2;
        NumericBox.NumericBox txtCodObs;
        Label label28;
        PictureBox btnPesqObs;
        TextBox txtLinha5;
        TextBox txtLinha4;
        TextBox txtLinha3;
        TextBox txtLinha2;
        TextBox txtLinha1;
        TextBox txtLinha10;
        TextBox txtLinha9;
        TextBox txtLinha8;
        TextBox txtLinha7;
        TextBox txtLinha6;
        TextBox txtLinha12;
        TextBox txtLinha11;
        Button btnVoltar;
        Button btnAlteraTotais;
        Button btnNfe;
        Button btnNfce;
        Button btnNfse;
        Button btnSair;
        NumericBox.NumericBox txtEntrada;
        Label label22;
        GroupBox gbBaixaDupl;
        PictureBox btnPesqDupl;
        NumericBox.NumericBox txtBaixaDupl;
        Label label30;
        TextBox txtLacre;
        Label label26;
        Button btnTotaisMovProdutos;

        public emite_NFeTransp(string con, CL_Movnf objMovnf,
            List<CL_Movest> objListMovest, CL_Empresa objEmpresa, string tipooperacao,
            string consfinal, string moddoc, int nota, string notaEmpresa, List<CL_Naovenda> objListNaoVenda,
            CL_Dalbetor objDalbetor)
        {
            try
            {
                InitializeComponent();
                this.con = con;
                this.objMovnf = objMovnf;
                this.objListMovest = objListMovest;
                this.tipooperacao = tipooperacao;
                this.consfinal = consfinal;
                this.moddoc = moddoc;
                this.nota = nota;
                this.notaEmpresa = notaEmpresa;
                this.objEmpresa = objEmpresa;
                this.objDalbetor = objDalbetor;
                this.objListNaoVenda = objListNaoVenda;
                // Freight is treated as taxable unless the user answers no to the question below.
                freteTributado = "S";

                // Only model "55" shows an issue button: NFS-e for service operations ("VS"),
                // otherwise NF-e.
                if (moddoc == "55")
                {
                    if(tipooperacao == "VS")
                    {
                        btnNfse.Enabled = true;
                        btnNfse.Visible = true;
                    }
                    else
                    {
                        btnNfe.Enabled = true;
                        btnNfe.Visible = true;
                    }
                }

                // The installment write-off group appears only for this one company's CNPJ.
                if(objEmpresa.emp_cgc == "35.112.680/0001-10") //para esta empresa o botão de baixa de duplicatas estará disponível
                {
                    gbBaixaDupl.Visible = true;
                }

                txtBruto.Text = objMovnf.nf_bruto.ToString();
                // The net weight box starts with the gross weight value.
                txtLiq.Text = objMovnf.nf_bruto.ToString();

                string histInseridos = "";
                string obsCompiladas = "";
                double vlrFrete = 0;

                // A single pass over the items sums the freight and collects observation texts
                // from two sources: the tax history and the product's observation code.
                foreach (CL_Movest objMovest in objListMovest)
                {
                    // Returns ("DV") carry no per-item freight, so the freight value stays 0 for
                    // them. This also means the taxable-freight question is never asked for
                    // returns.
                    if (tipooperacao != "DV")
                    {
                        // Item freight is the quantity times the product's unit freight. Example:
                        // 3 units at 2.50 give 7.50.
                        vlrFrete += (objMovest.mov_qtdade * objMovest.est.est_frete);
                    }

                    // Product observation codes are read only when the item has tax data
                    // (stribest). Items without it add no text at all.
                    if(objMovest.stribest != null)
                    {
                        if (objMovest.stribest.s_histnf != 0)
                        {
                            // histInseridos holds the codes already used, as a comma-separated
                            // list, so each observation text is added only once even when several
                            // items share it. Each code is matched whole.
                            if (!("," + histInseridos).Contains("," + objMovest.stribest.s_histnf + ","))
                            {
                                // The code is recorded before the lookup. A code whose lookup
                                // fails is therefore not tried again for later items, and the
                                // error shows only once.
                                histInseridos = histInseridos + objMovest.stribest.s_histnf + ",";

                                CL_Histnf objHistnf = new NG_Histnf().buscaHist(objMovest.stribest.s_histnf, con);
                                if (objHistnf != null)
                                {
                                    // The five text lines are joined with spaces, and each
                                    // observation ends with "; ".
                                    obsCompiladas = obsCompiladas + objHistnf.his_nome1 + " " + objHistnf.his_nome2 + " " + objHistnf.his_nome3 + " " + objHistnf.his_nome4 + " " + objHistnf.his_nome5 + "; ";
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível buscar os dados do histórico: " + objMovest.stribest.s_histnf, "ERRO",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }

                        if (objMovest.est.est_cobs != 0)
                        {
                            // Tax-history codes and product observation codes share one list of
                            // used codes. The same number coming from both sources is added only
                            // once.
                            if (!("," + histInseridos).Contains("," + objMovest.est.est_cobs + ","))
                            {
                                histInseridos = histInseridos + objMovest.est.est_cobs + ",";

                                CL_Histnf objHistnf = new NG_Histnf().buscaHist(objMovest.est.est_cobs, con);
                                if (objHistnf != null)
                                {
                                    obsCompiladas = obsCompiladas + objHistnf.his_nome1 + " " + objHistnf.his_nome2 + " " + objHistnf.his_nome3 + " " + objHistnf.his_nome4 + " " + objHistnf.his_nome5 + "; ";
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível buscar os dados do histórico: " + objMovest.est.est_cobs, "ERRO",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }                    
                }

                // Trim removes the trailing space left by the final "; ".
                obsCompiladas = obsCompiladas.Trim();

                txtDespAces.Text = objMovnf.nf_acesso.ToString();
                txtVlrFrete.Text = vlrFrete.ToString();

                // This call must come after the freight and expense boxes are filled, because it
                // reads them to build the installment total.
                verificaDuplicata();

                // Only the EXCLUSIVE issuer is asked whether freight is taxable, and only when
                // there is freight. Every other case keeps the default "S".
                if ((vlrFrete > 0) && (objEmpresa.emp_emissor == "EXCLUSIVE"))
                {
                    DialogResult resp = MessageBox.Show("Frete tributável?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (resp == DialogResult.Yes)
                    {
                        freteTributado = "S";
                    }
                    else
                    {
                        freteTributado = "N";
                    }

                    // The user's answer is written to the user history. The placeholders are
                    // replaced by text, so the date and e-mail end up inside the quoted SQL
                    // literals.
                    string qryHist = "INSERT INTO hist_usuario (h_data, h_arquivo, h_usuario, h_descrica) VALUES('@h_data', 'NFeTransp, inicio', " +
                                " '@h_usuario', 'Usuário clicou em " + freteTributado + "')";
                    qryHist = qryHist.Replace("@h_data", DateTime.Now.ToShortDateString());
                    // Single quotes are doubled so the e-mail stays inside its SQL string literal.
                    // A null e-mail is stored as empty.
                    qryHist = qryHist.Replace("@h_usuario", (objDalbetor.u_email ?? "").Replace("'", "''"));
                    NG_Funcoes.att(qryHist, con);
                }

                //insere as informações das observações carregadas
                if (obsCompiladas.Length <= 100)
                {
                    // Observation text is split into lines of 100 characters, up to five lines
                    // (500 characters). Text longer than 500 characters is not placed in any line.
                    txtLinha1.Text = obsCompiladas;
                }
                else if (obsCompiladas.Length > 100 && obsCompiladas.Length <= 200)
                {
                    txtLinha1.Text = obsCompiladas.Substring(0, 100);
                    txtLinha2.Text = obsCompiladas.Substring(100, (obsCompiladas.Length - 101));
                }
                else if (obsCompiladas.Length > 200 && obsCompiladas.Length <= 300)
                {
                    txtLinha1.Text = obsCompiladas.Substring(0, 100);
                    txtLinha2.Text = obsCompiladas.Substring(100, 100);
                    txtLinha3.Text = obsCompiladas.Substring(200, (obsCompiladas.Length - 201));
                }
                else if (obsCompiladas.Length > 300 && obsCompiladas.Length <= 400)
                {
                    txtLinha1.Text = obsCompiladas.Substring(0, 100);
                    txtLinha2.Text = obsCompiladas.Substring(100, 100);
                    txtLinha3.Text = obsCompiladas.Substring(200, 100);
                    txtLinha4.Text = obsCompiladas.Substring(300, (obsCompiladas.Length - 301));
                }
                else if (obsCompiladas.Length > 400 && obsCompiladas.Length <= 500)
                {
                    txtLinha1.Text = obsCompiladas.Substring(0, 100);
                    txtLinha2.Text = obsCompiladas.Substring(100, 100);
                    txtLinha3.Text = obsCompiladas.Substring(200, 100);
                    txtLinha4.Text = obsCompiladas.Substring(300, 100);
                    txtLinha5.Text = obsCompiladas.Substring(400, (obsCompiladas.Length - 401));
                }

                //seta as datas de saída e a horario do sistema
                if (objEmpresa.emp_emissor == "DOCES")
                {
                    // For the DOCES issuer, the departure date is today and the departure time is
                    // set 10 minutes ahead of the current time.
                    txtDtSaida.Text = DateTime.Now.ToShortDateString();
                    txtHoraSai.Text = DateTime.Now.AddMinutes(10).ToShortTimeString();
                }

                // If the freight-type list fails to load, an error is shown, but the rest of the
                // screen stays usable.
                List<CL_TiposDDL> lista = CL_TiposDDL.carregarTiposFrete();
                if (lista != null)
                {
                    cmbTipoFrete.DataSource = lista;
                    // Freight type "0" is chosen by default.
                    cmbTipoFrete.SelectedValue = "0";
                }
                else
                {
                    MessageBox.Show("Erro ao criar a lista de tipo de frete", "ERRO",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void verificaDuplicata()
        {
            try
            {
                // The installment group stays hidden unless the payment terms generate
                // installments ("S").
                if (objMovnf.condic.c_dupl == "S")
                {
                    gbDuplicata.Visible = true;

                    //verifica como é gerado o numero da duplicata no campo Empresa: unica ou notafiscal
                    if (objEmpresa.emp_tpdupl == "T")
                    {
                        // When emp_tpdupl is "T", the company's own sequence gives the installment
                        // number. Otherwise the installment number is the invoice number.
                        txtDuplicata.Text = objEmpresa.emp_dupl.ToString();
                    }
                    else
                    {
                        txtDuplicata.Text = objMovnf.nf_nota.ToString();
                    }

                    // The installment total adds freight, insurance and accessory expenses to the
                    // invoice total. It reads them back from the text boxes, so the constructor
                    // must fill txtVlrFrete and txtDespAces before it calls this method. Example:
                    // total 1000, freight 50, insurance 0 and expenses 10 give 1060 to split.
                    double vlrDuprec = objMovnf.nf_totnota + Convert.ToDouble(txtVlrFrete.Text) + Convert.ToDouble(txtVlrSeguro.Text) + Convert.ToDouble(txtDespAces.Text);

                    // A default DateTime prints as "01/01/0001", so any other date means the
                    // payment terms fix a single due date. In that case the whole amount falls in
                    // one installment, and the term in days counts from now.
                    if(objMovnf.condic.c_dtafixa.ToShortDateString() != "01/01/0001")
                    {
                        // ts.Days drops the fraction of a day. A due date less than a full day
                        // ahead gives a term of 0, and a past date gives a negative term.
                        TimeSpan ts = objMovnf.condic.c_dtafixa - DateTime.Now;

                        txtPrazo1.Text = ts.Days.ToString();
                        txtDt1.Text = objMovnf.condic.c_dtafixa.ToShortDateString();
                        txtValor1.Text = vlrDuprec.ToString();
                    }
                    else
                    {
                        // When the first two terms are both zero, the sale is treated as cash. One
                        // installment is due today, and any terms after the second are ignored.
                        if ((objMovnf.condic.c_cond1 == 0 && objMovnf.condic.c_cond2 == 0)) // caso de venda a VISTA
                        {
                            txtPrazo1.Text = "0";
                            txtDt1.Text = DateTime.Now.ToShortDateString();
                            txtValor1.Text = vlrDuprec.ToString();
                        }
                        else
                        {
                            // Each positive term adds one installment in order. Every later
                            // positive term rewrites all the earlier values with the total divided
                            // by the new count, so the last positive term decides how many parts
                            // there are. The checks only test each term on its own, so a zero term
                            // in the middle does not stop later terms from being filled.
                            if (objMovnf.condic.c_cond1 > 0)
                            {
                                txtPrazo1.Text = objMovnf.condic.c_cond1.ToString();
                                txtDt1.Text = DateTime.Now.AddDays(objMovnf.condic.c_cond1).ToShortDateString();
                                txtValor1.Text = vlrDuprec.ToString();
                            }

                            if (objMovnf.condic.c_cond2 > 0)
                            {
                                txtPrazo2.Text = objMovnf.condic.c_cond2.ToString();
                                txtDt2.Text = DateTime.Now.AddDays(objMovnf.condic.c_cond2).ToShortDateString();
                                // Each part is rounded to 2 decimals, so the parts may not add up
                                // to the total. Example: 100 / 3 gives 33.33 three times, which is
                                // 99.99.
                                txtValor1.Text = (Math.Round(vlrDuprec / 2, 2)).ToString();
                                txtValor2.Text = (Math.Round(vlrDuprec / 2, 2)).ToString();
                            }

                            if (objMovnf.condic.c_cond3 > 0)
                            {
                                txtPrazo3.Text = objMovnf.condic.c_cond3.ToString();
                                txtDt3.Text = DateTime.Now.AddDays(objMovnf.condic.c_cond3).ToShortDateString();
                                // The same split by the count of terms is repeated for every count
                                // up to 12. Twelve is the number of installment rows on the
                                // screen.
                                txtValor1.Text = (Math.Round(vlrDuprec / 3, 2)).ToString();
                                txtValor2.Text = (Math.Round(vlrDuprec / 3, 2)).ToString();
                                txtValor3.Text = (Math.Round(vlrDuprec / 3, 2)).ToString();
                            }

                            if (objMovnf.condic.c_cond4 > 0)
                            {
                                txtPrazo4.Text = objMovnf.condic.c_cond4.ToString();
                                txtDt4.Text = DateTime.Now.AddDays(objMovnf.condic.c_cond4).ToShortDateString();
                                txtValor1.Text = (Math.Round(vlrDuprec / 4, 2)).ToString();
                                txtValor2.Text = (Math.Round(vlrDuprec / 4, 2)).ToString();
                                txtValor3.Text = (Math.Round(vlrDuprec / 4, 2)).ToString();
                                txtValor4.Text = (Math.Round(vlrDuprec / 4, 2)).ToString();
                            }

                            if (objMovnf.condic.c_cond5 > 0)
                            {
                                txtPrazo5.Text = objMovnf.condic.c_cond5.ToString();
                                txtDt5.Text = DateTime.Now.AddDays(objMovnf.condic.c_cond5).ToShortDateString();
                                txtValor1.Text = (Math.Round(vlrDuprec / 5, 2)).ToString();
                                txtValor2.Text = (Math.Round(vlrDuprec / 5, 2)).ToString();
                                txtValor3.Text = (Math.Round(vlrDuprec / 5, 2)).ToString();
                                txtValor4.Text = (Math.Round(vlrDuprec / 5, 2)).ToString();
                                txtValor5.Text = (Math.Round(vlrDuprec / 5, 2)).ToString();
                            }

                            if (objMovnf.condic.c_cond6 > 0)
                            {
                                txtPrazo6.Text = objMovnf.condic.c_cond6.ToString();
                                txtDt6.Text = DateTime.Now.AddDays(objMovnf.condic.c_cond6).ToShortDateString();
                                txtValor1.Text = (Math.Round(vlrDuprec / 6, 2)).ToString();
                                txtValor2.Text = (Math.Round(vlrDuprec / 6, 2)).ToString();
                                txtValor3.Text = (Math.Round(vlrDuprec / 6, 2)).ToString();
                                txtValor4.Text = (Math.Round(vlrDuprec / 6, 2)).ToString();
                                txtValor5.Text = (Math.Round(vlrDuprec / 6, 2)).ToString();
                                txtValor6.Text = (Math.Round(vlrDuprec / 6, 2)).ToString();
                            }

                            if (objMovnf.condic.c_cond7 > 0)
                            {
                                txtPrazo7.Text = objMovnf.condic.c_cond7.ToString();
                                txtDt7.Text = DateTime.Now.AddDays(objMovnf.condic.c_cond7).ToShortDateString();
                                txtValor1.Text = (Math.Round(vlrDuprec / 7, 2)).ToString();
                                txtValor2.Text = (Math.Round(vlrDuprec / 7, 2)).ToString();
                                txtValor3.Text = (Math.Round(vlrDuprec / 7, 2)).ToString();
                                txtValor4.Text = (Math.Round(vlrDuprec / 7, 2)).ToString();
                                txtValor5.Text = (Math.Round(vlrDuprec / 7, 2)).ToString();
                                txtValor6.Text = (Math.Round(vlrDuprec / 7, 2)).ToString();
                                txtValor7.Text = (Math.Round(vlrDuprec / 7, 2)).ToString();
                            }

                            if (objMovnf.condic.c_cond8 > 0)
                            {
                                txtPrazo8.Text = objMovnf.condic.c_cond8.ToString();
                                txtDt8.Text = DateTime.Now.AddDays(objMovnf.condic.c_cond8).ToShortDateString();
                                txtValor1.Text = (Math.Round(vlrDuprec / 8, 2)).ToString();
                                txtValor2.Text = (Math.Round(vlrDuprec / 8, 2)).ToString();
                                txtValor3.Text = (Math.Round(vlrDuprec / 8, 2)).ToString();
                                txtValor4.Text = (Math.Round(vlrDuprec / 8, 2)).ToString();
                                txtValor5.Text = (Math.Round(vlrDuprec / 8, 2)).ToString();
                                txtValor6.Text = (Math.Round(vlrDuprec / 8, 2)).ToString();
                                txtValor7.Text = (Math.Round(vlrDuprec / 8, 2)).ToString();
                                txtValor8.Text = (Math.Round(vlrDuprec / 8, 2)).ToString();
                            }

                            if (objMovnf.condic.c_cond9 > 0)
                            {
                                txtPrazo9.Text = objMovnf.condic.c_cond9.ToString();
                                txtDt9.Text = DateTime.Now.AddDays(objMovnf.condic.c_cond9).ToShortDateString();
                                txtValor1.Text = (Math.Round(vlrDuprec / 9, 2)).ToString();
                                txtValor2.Text = (Math.Round(vlrDuprec / 9, 2)).ToString();
                                txtValor3.Text = (Math.Round(vlrDuprec / 9, 2)).ToString();
                                txtValor4.Text = (Math.Round(vlrDuprec / 9, 2)).ToString();
                                txtValor5.Text = (Math.Round(vlrDuprec / 9, 2)).ToString();
                                txtValor6.Text = (Math.Round(vlrDuprec / 9, 2)).ToString();
                                txtValor7.Text = (Math.Round(vlrDuprec / 9, 2)).ToString();
                                txtValor8.Text = (Math.Round(vlrDuprec / 9, 2)).ToString();
                                txtValor9.Text = (Math.Round(vlrDuprec / 9, 2)).ToString();
                            }

                            if (objMovnf.condic.c_cond10 > 0)
                            {
                                txtPrazo10.Text = objMovnf.condic.c_cond10.ToString();
                                txtDt10.Text = DateTime.Now.AddDays(objMovnf.condic.c_cond10).ToShortDateString();
                                txtValor1.Text = (Math.Round(vlrDuprec / 10, 2)).ToString();
                                txtValor2.Text = (Math.Round(vlrDuprec / 10, 2)).ToString();
                                txtValor3.Text = (Math.Round(vlrDuprec / 10, 2)).ToString();
                                txtValor4.Text = (Math.Round(vlrDuprec / 10, 2)).ToString();
                                txtValor5.Text = (Math.Round(vlrDuprec / 10, 2)).ToString();
                                txtValor6.Text = (Math.Round(vlrDuprec / 10, 2)).ToString();
                                txtValor7.Text = (Math.Round(vlrDuprec / 10, 2)).ToString();
                                txtValor8.Text = (Math.Round(vlrDuprec / 10, 2)).ToString();
                                txtValor9.Text = (Math.Round(vlrDuprec / 10, 2)).ToString();
                                txtValor10.Text = (Math.Round(vlrDuprec / 10, 2)).ToString();
                            }

                            if (objMovnf.condic.c_cond11 > 0)
                            {
                                txtPrazo11.Text = objMovnf.condic.c_cond11.ToString();
                                txtDt11.Text = DateTime.Now.AddDays(objMovnf.condic.c_cond11).ToShortDateString();
                                txtValor1.Text = (Math.Round(vlrDuprec / 11, 2)).ToString();
                                txtValor2.Text = (Math.Round(vlrDuprec / 11, 2)).ToString();
                                txtValor3.Text = (Math.Round(vlrDuprec / 11, 2)).ToString();
                                txtValor4.Text = (Math.Round(vlrDuprec / 11, 2)).ToString();
                                txtValor5.Text = (Math.Round(vlrDuprec / 11, 2)).ToString();
                                txtValor6.Text = (Math.Round(vlrDuprec / 11, 2)).ToString();
                                txtValor7.Text = (Math.Round(vlrDuprec / 11, 2)).ToString();
                                txtValor8.Text = (Math.Round(vlrDuprec / 11, 2)).ToString();
                                txtValor9.Text = (Math.Round(vlrDuprec / 11, 2)).ToString();
                                txtValor10.Text = (Math.Round(vlrDuprec / 11, 2)).ToString();
                                txtValor11.Text = (Math.Round(vlrDuprec / 11, 2)).ToString();
                            }

                            if (objMovnf.condic.c_cond12 > 0)
                            {
                                txtPrazo12.Text = objMovnf.condic.c_cond12.ToString();
                                txtDt12.Text = DateTime.Now.AddDays(objMovnf.condic.c_cond12).ToShortDateString();
                                txtValor1.Text = (Math.Round(vlrDuprec / 12, 2)).ToString();
                                txtValor2.Text = (Math.Round(vlrDuprec / 12, 2)).ToString();
                                txtValor3.Text = (Math.Round(vlrDuprec / 12, 2)).ToString();
                                txtValor4.Text = (Math.Round(vlrDuprec / 12, 2)).ToString();
                                txtValor5.Text = (Math.Round(vlrDuprec / 12, 2)).ToString();
                                txtValor6.Text = (Math.Round(vlrDuprec / 12, 2)).ToString();
                                txtValor7.Text = (Math.Round(vlrDuprec / 12, 2)).ToString();
                                txtValor8.Text = (Math.Round(vlrDuprec / 12, 2)).ToString();
                                txtValor9.Text = (Math.Round(vlrDuprec / 12, 2)).ToString();
                                txtValor10.Text = (Math.Round(vlrDuprec / 12, 2)).ToString();
                                txtValor11.Text = (Math.Round(vlrDuprec / 12, 2)).ToString();
                                txtValor12.Text = (Math.Round(vlrDuprec / 12, 2)).ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The movement data is read from the screen first, and only then is the NF-e validated and
        /// issued. Any failure is logged and shown.
        /// </summary>
        private void btnNfe_Click(object sender, EventArgs e)
        {
            try
            {
                getDadosMovnf();
                validaNfe();

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
