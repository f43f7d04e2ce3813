/*
 * Builds receivable instalment records from up to twelve date/value rows on the payment form, and
 * keeps the payment-method grids and totals in step. Choosing a payment method pre-fills the
 * amount still owed; removing an entered payment recomputes the balance and change and re-enables
 * or locks groups of controls. zeraDuplicatas clears the twelve rows and seeds row 1 from
 * objCondic and the net amount. getPrazos later reads those rows, calls getDadosDupl once per
 * filled row for the shared customer and invoice fields, and appends each record to objListDuprec.
 * Handler errors are logged through NG_Funcoes.gravaErro and shown in a message box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.OUTROS {
    public partial class Frm_FinalizaFormaPgto : Form {

        /// <summary>
        /// Rows are read in order 1 to 12, and the row number becomes dup_parc, so a skipped row
        /// leaves a gap in the numbering. A row is used only when its date text is exactly 10
        /// characters after trimming and its value is above zero. Because &amp;&amp; stops early, a
        /// row cleared by zeraDuplicatas (date "", value "0") is skipped without its value being
        /// parsed.
        /// </summary>
        void getPrazos() {

            try {

                CL_Duprec objDuprec = null;

                if (txtDt1.Text.Trim().Length == 10 && Convert.ToDouble(txtValor1.Text) > 0) {

                    objDuprec = getDadosDupl(objDuprec);
                    objDuprec.dup_parc = 1;
                    objDuprec.dup_valor = Convert.ToDouble(txtValor1.Text);
                    objDuprec.dup_vcto = Convert.ToDateTime(txtDt1.Text);
                    objDuprec.dup_vend = objMovnf.nf_vend;

                    // Only the first instalment gets this check. Comparing short date strings
                    // ignores the time of day. A first instalment due today is stored as already
                    // paid today for its full value.
                    if (objDuprec.dup_vcto.ToShortDateString() == DateTime.Now.ToShortDateString()) {
                        objDuprec.dup_pgto = DateTime.Now.ToShortDateString();
                        objDuprec.dup_vlrrec = objDuprec.dup_valor;
                        objDuprec.dup_vlpgto = objDuprec.dup_valor;
                    }

                    objListDuprec.Add(objDuprec);

                }

                if (txtDt2.Text.Trim().Length == 10 && Convert.ToDouble(txtValor2.Text) > 0) {

                    objDuprec = getDadosDupl(objDuprec);
                    objDuprec.dup_parc = 2;
                    objDuprec.dup_valor = Convert.ToDouble(txtValor2.Text);
                    objDuprec.dup_vcto = Convert.ToDateTime(txtDt2.Text);
                    objDuprec.dup_vend = objMovnf.nf_vend;

                    objListDuprec.Add(objDuprec);

                }

                if (txtDt3.Text.Trim().Length == 10 && Convert.ToDouble(txtValor3.Text) > 0) {

                    objDuprec = getDadosDupl(objDuprec);
                    objDuprec.dup_parc = 3;
                    objDuprec.dup_valor = Convert.ToDouble(txtValor3.Text);
                    objDuprec.dup_vcto = Convert.ToDateTime(txtDt3.Text);
                    objDuprec.dup_vend = objMovnf.nf_vend;

                    objListDuprec.Add(objDuprec);

                }

                if (txtDt4.Text.Trim().Length == 10 && Convert.ToDouble(txtValor4.Text) > 0) {

                    objDuprec = getDadosDupl(objDuprec);
                    objDuprec.dup_parc = 4;
                    objDuprec.dup_valor = Convert.ToDouble(txtValor4.Text);
                    objDuprec.dup_vcto = Convert.ToDateTime(txtDt4.Text);
                    objDuprec.dup_vend = objMovnf.nf_vend;

                    objListDuprec.Add(objDuprec);

                }

                if (txtDt5.Text.Trim().Length == 10 && Convert.ToDouble(txtValor5.Text) > 0) {

                    objDuprec = getDadosDupl(objDuprec);
                    objDuprec.dup_parc = 5;
                    objDuprec.dup_valor = Convert.ToDouble(txtValor5.Text);
                    objDuprec.dup_vcto = Convert.ToDateTime(txtDt5.Text);
                    objDuprec.dup_vend = objMovnf.nf_vend;

                    objListDuprec.Add(objDuprec);

                }

                if (txtDt6.Text.Trim().Length == 10 && Convert.ToDouble(txtValor6.Text) > 0) {

                    objDuprec = getDadosDupl(objDuprec);
                    objDuprec.dup_parc = 6;
                    objDuprec.dup_valor = Convert.ToDouble(txtValor6.Text);
                    objDuprec.dup_vcto = Convert.ToDateTime(txtDt6.Text);
                    objDuprec.dup_vend = objMovnf.nf_vend;

                    objListDuprec.Add(objDuprec);

                }

                if (txtDt7.Text.Trim().Length == 10 && Convert.ToDouble(txtValor7.Text) > 0) {

                    objDuprec = getDadosDupl(objDuprec);
                    objDuprec.dup_parc = 7;
                    objDuprec.dup_valor = Convert.ToDouble(txtValor7.Text);
                    objDuprec.dup_vcto = Convert.ToDateTime(txtDt7.Text);
                    objDuprec.dup_vend = objMovnf.nf_vend;

                    objListDuprec.Add(objDuprec);

                }

                if (txtDt8.Text.Trim().Length == 10 && Convert.ToDouble(txtValor8.Text) > 0) {

                    objDuprec = getDadosDupl(objDuprec);
                    objDuprec.dup_parc = 8;
                    objDuprec.dup_valor = Convert.ToDouble(txtValor8.Text);
                    objDuprec.dup_vcto = Convert.ToDateTime(txtDt8.Text);
                    objDuprec.dup_vend = objMovnf.nf_vend;

                    objListDuprec.Add(objDuprec);

                }

                if (txtDt9.Text.Trim().Length == 10 && Convert.ToDouble(txtValor9.Text) > 0) {

                    objDuprec = getDadosDupl(objDuprec);
                    objDuprec.dup_parc = 9;
                    objDuprec.dup_valor = Convert.ToDouble(txtValor9.Text);
                    objDuprec.dup_vcto = Convert.ToDateTime(txtDt9.Text);
                    objDuprec.dup_vend = objMovnf.nf_vend;

                    objListDuprec.Add(objDuprec);

                }

                if (txtDt10.Text.Trim().Length == 10 && Convert.ToDouble(txtValor10.Text) > 0) {

                    objDuprec = getDadosDupl(objDuprec);
                    objDuprec.dup_parc = 10;
                    objDuprec.dup_valor = Convert.ToDouble(txtValor10.Text);
                    objDuprec.dup_vcto = Convert.ToDateTime(txtDt10.Text);
                    objDuprec.dup_vend = objMovnf.nf_vend;

                    objListDuprec.Add(objDuprec);

                }

                if (txtDt11.Text.Trim().Length == 10 && Convert.ToDouble(txtValor11.Text) > 0) {

                    objDuprec = getDadosDupl(objDuprec);
                    objDuprec.dup_parc = 11;
                    objDuprec.dup_valor = Convert.ToDouble(txtValor11.Text);
                    objDuprec.dup_vcto = Convert.ToDateTime(txtDt11.Text);
                    objDuprec.dup_vend = objMovnf.nf_vend;

                    objListDuprec.Add(objDuprec);

                }

                if (txtDt12.Text.Trim().Length == 10 && Convert.ToDouble(txtValor12.Text) > 0) {

                    objDuprec = getDadosDupl(objDuprec);
                    objDuprec.dup_parc = 12;
                    objDuprec.dup_valor = Convert.ToDouble(txtValor12.Text);
                    objDuprec.dup_vcto = Convert.ToDateTime(txtDt12.Text);
                    objDuprec.dup_vend = objMovnf.nf_vend;

                    objListDuprec.Add(objDuprec);

                }

            } catch (Exception ex) {
                // Logging comes before the message box, so the error is recorded even if the user
                // just dismisses the dialog.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Once the debit due date is left, focus moves straight to the confirm button.
        /// </summary>
        private void txtVctoDeb_Leave(object sender, EventArgs e) {
            btn_confirma.Focus();
        }

        private void txtQtdeParcela_Leave(object sender, EventArgs e) {
            btn_confirma.Focus();
        }

        /// <summary>
        /// Indicator value "4" needs a customer. The warning is shown and focus moves to txtCliente
        /// when no participant is loaded or the participant's client code is 1. A null
        /// SelectedValue makes ToString throw, which the catch logs and shows.
        /// </summary>
        private void cmbIndicador_SelectedValueChanged(object sender, EventArgs e) {
            try {

                if (cmbIndicador.SelectedValue.ToString().Trim() == "4") {
                    if (objParticip != null) {
                        if (objParticip.p_clicod == 1) {
                            MessageBox.Show("Operação não presencial é obrigatório informar cliente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txtCliente.Focus();
                            
                        }
                    } else {
                        MessageBox.Show("Operação não presencial é obrigatório informar cliente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtCliente.Focus();
                    }
                }

            } catch (Exception ex) {
                
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        CL_Duprec getDadosDupl(CL_Duprec objDuprec) {
            try {

                // The argument is replaced by a new instance, so every instalment gets its own
                // object and the caller's object is never changed. If a later step throws, the
                // error is passed on to getPrazos, which logs and shows it.
                objDuprec = new CL_Duprec();
                objDuprec.particip = objParticip;
                // Dots are removed before parsing, so "1.234" becomes 1234. Any other non-digit
                // text throws and is passed on to getPrazos.
                objDuprec.dup_cod = Convert.ToInt32(txtDuplicata.Text.Replace(".", ""));
                // This is the first read through objParticip, so a null participant throws here
                // and not on the line above.
                objDuprec.dup_cnpj = objParticip.p_cgc;
                objDuprec.dup_codcli = objParticip.p_clicod;
                objDuprec.dup_emis = DateTime.Now;
                objDuprec.dup_iest = objParticip.p_iest;
                objDuprec.dup_nome = objParticip.p_nome;
                objDuprec.dup_nota = objMovnf.nf_nota;
                // The invoice value adds the extra charge and subtracts the discount. For example,
                // nf_totnota 100, txtVlrAcres 10 and txtVlrDesc 5 give 105.
                objDuprec.dup_vlnota = objMovnf.nf_totnota + Convert.ToDouble(txtVlrAcres.Text) - Convert.ToDouble(txtVlrDesc.Text);

                // Padding to 245 characters keeps both Substring calls below in range for short
                // notes. For example, "ABC" and "" join as "ABC " and end up as dup_obs1 "ABC" and
                // dup_obs2 "".
                String strObs = (txtObs1.Text.Trim() + " " + txtObs2.Text.Trim()).PadRight(245, ' ');

                // The first 200 characters go to dup_obs1 and the next 45 to dup_obs2. Text past
                // character 245 of the joined note is dropped.
                objDuprec.dup_obs1 = strObs.Substring(0, 200).Trim();
                objDuprec.dup_obs2 = strObs.Substring(200, 45).Trim();

                return objDuprec;

            } catch (Exception) {
                throw;
            }

        }

        private void btn_abandona_Click(object sender, EventArgs e) {
            // ret is set before Close so the form's result is already in place while it closes.
            ret = "ABANDONA";
            Close();
        }

        private void gvFormas_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // A row index of -1 means the column header was clicked, so it is ignored.
            if (e.RowIndex >= 0) {
                selecionaForma(e.RowIndex);
            }
        }

        void selecionaForma(int index) {
            try {
                if (index >= 0) {

                    double vlrdesc = Convert.ToDouble(txtVlrDesc.Text);
                    double vlracres = Convert.ToDouble(txtVlrAcres.Text);

                    double rec = 0;
                    double totPgto = 0;

                    CL_FormaPgto objForma = objListFormasPgto.ElementAt(index);

                    // Payment methods with SEFAZ code 99 show a free-text description box. Any
                    // other code hides the box and clears it, so text from an earlier choice is
                    // not kept.
                    if (objForma.f_codsefaz == 99) {
                        txtDescricaoOutras.Visible = true;
                    } else {
                        txtDescricaoOutras.Visible = false;
                        txtDescricaoOutras.Text = "";
                    }

                    foreach (CL_FormaPgto objPgto in objListPgto) {
                        totPgto += objPgto.f_vlrtot;
                    }

                    // The amount due is the sale total plus the extra charge minus the discount.
                    // For example, totalVenda 100, extra 10, discount 5 gives 105. With 60 already
                    // paid, txtForma is filled with 45.
                    rec = totalVenda + vlracres - vlrdesc;

                    // When the payments already cover the amount due, txtForma keeps whatever it
                    // held before.
                    if ((rec - totPgto) > 0) {
                        txtForma.Text = Convert.ToString(rec - totPgto);
                    }

                    txtForma.Focus();
                    // The instalment-count box appears only when the company enables TEF and this
                    // method's f_tef is "A". It is then pre-filled with the condition's instalment
                    // count.
                    if (objEmpresa.parametros.p_tef == "S" && objForma.f_tef == "A") {
                        txtQtdeParcela.Visible = true;
                        txtQtdeParcela.Text = objCondic.c_nparcela.ToString();
                    }

                    // Method code 25 shows the debit due-date box only for the "ARMAZEM" emitter,
                    // and its Focus call overrides the focus given to txtForma above. For code 25
                    // with another emitter, the box is left as it was.
                    if (objForma.f_codigo == 25) {
                        if (objEmpresa.emp_emissor == "ARMAZEM") {
                            txtVctoDeb.Visible = true;
                            txtVctoDeb.Focus();
                        }
                    } else {
                        txtVctoDeb.Text = "";
                        txtVctoDeb.Visible = false;
                    }
                }
            } catch (Exception ex) {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvPgto_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {

            try {
                if (e.RowIndex >= 0) {

                    CL_FormaPgto objForma = new CL_FormaPgto();

                    objForma = objListPgto.ElementAt(e.RowIndex);

                    // The clicked payment is removed by row index, which matches the list position
                    // because the grid is bound to this list.
                    objListPgto.RemoveAt(e.RowIndex);
                    // Setting DataSource to null first makes the grid rebind the same list
                    // instance, so the removed row disappears.
                    gvPgto.DataSource = null;
                    gvPgto.DataSource = objListPgto;

                    double vlrdesc = Convert.ToDouble(txtVlrDesc.Text);
                    double vlracres = Convert.ToDouble(txtVlrAcres.Text);

                    double rec = 0;
                    double totPgto = 0;

                    foreach (CL_FormaPgto objPgto in objListPgto) {
                        totPgto += objPgto.f_vlrtot;
                    }

                    // Balance and change use the same amount-due formula as selecionaForma. For
                    // example, with 105 due and 120 still paid, the change is 15 and the balance
                    // is -15.
                    rec = totalVenda + vlracres - vlrdesc;

                    txtSaldo.Text = Convert.ToString(rec - totPgto);
                    txtTotPgto.Text = Convert.ToString(totPgto);

                    // Once the payments cover the amount due, the emit button is enabled and the
                    // data group is locked. Otherwise the data group reopens, and the instalments
                    // are locked and reset, because the split is no longer valid.
                    if (totPgto >= rec) {
                        txtTroco.Text = Convert.ToString(totPgto - rec);
                        btn_emite.Enabled = true;
                        btn_emite.Focus();
                        gbDados.Enabled = false;
                    } else {
                        txtTroco.Text = "0";
                        btn_emite.Enabled = false;
                        gbDados.Enabled = true;
                        gbDuplicatas.Enabled = false;
                        zeraDuplicatas();
                    }

                    // This check runs last, so when no payments remain its settings override the
                    // branch above, for example gbDados becomes enabled again.
                    if (objListPgto.Count == 0) {
                        gbPgto.Enabled = false;
                        gbDados.Enabled = true;
                        gbDuplicatas.Enabled = false;
                        zeraDuplicatas();
                    }

                }
            } catch (Exception ex) {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// All rows are cleared before the first is seeded. Values reset to "0", not "", so
        /// getPrazos can still parse them.
        /// </summary>
        void zeraDuplicatas() {

            try {
                txtPrazo1.Text = "0";
                txtPrazo2.Text = "0";
                txtPrazo3.Text = "0";
                txtPrazo4.Text = "0";
                txtPrazo5.Text = "0";
                txtPrazo6.Text = "0";
                txtPrazo7.Text = "0";
                txtPrazo8.Text = "0";
                txtPrazo9.Text = "0";
                txtPrazo10.Text = "0";
                txtPrazo11.Text = "0";
                txtPrazo12.Text = "0";

                txtDt1.Text = "";
                txtDt2.Text = "";
                txtDt3.Text = "";
                txtDt4.Text = "";
                txtDt5.Text = "";
                txtDt6.Text = "";
                txtDt7.Text = "";
                txtDt8.Text = "";
                txtDt9.Text = "";
                txtDt10.Text = "";
                txtDt11.Text = "";
                txtDt12.Text = "";

                txtValor1.Text = "0";
                txtValor2.Text = "0";
                txtValor3.Text = "0";
                txtValor4.Text = "0";
                txtValor5.Text = "0";
                txtValor6.Text = "0";
                txtValor7.Text = "0";
                txtValor8.Text = "0";
                txtValor9.Text = "0";
                txtValor10.Text = "0";
                txtValor11.Text = "0";
                txtValor12.Text = "0";


                // Row 1's term and date are set before the numeric fields are parsed. If that
                // parsing throws, row 1 keeps its date but its value stays "0", and getPrazos then
                // skips the row.
                txtPrazo1.Text = objCondic.c_cond1.ToString();
                txtDt1.Text = DateTime.Now.AddDays(objCondic.c_cond1).ToShortDateString();

                double vlrdesc = Convert.ToDouble(txtVlrDesc.Text);
                double vlracres = Convert.ToDouble(txtVlrAcres.Text);
                double vlrentrada = Convert.ToDouble(txtEntrada.Text);

                // Row 1 gets the whole net amount after the down payment, rounded to 2 places. For
                // example, nf_totnota 100, extra 10, discount 5 and down payment 20 give 85. This
                // uses objMovnf.nf_totnota, where the payment grids use totalVenda.
                txtValor1.Text = Math.Round(objMovnf.nf_totnota + vlracres - vlrdesc - vlrentrada, 2).ToString();
            } catch (Exception ex) {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


    }
}
