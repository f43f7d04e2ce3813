/*
 * Event handlers for the carrier, extra-charge and invoice-note fields of the order-finalizing
 * form. When a code box loses focus, its handler looks up a participant or note record through the
 * NEGOCIO classes using the form's shared connection `con`, then fills the dependent boxes or
 * resets them to blank and "0". Amount boxes trigger recalculation through calculaTotalPedido or
 * calculaPrazo. Every handler catches any exception, stores its full text with
 * NG_Funcoes.gravaErro and shows it in a message box.
 */
using NEGOCIO;
using System;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        private void txtCodTransp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Blank or "0" means no carrier. Otherwise dots are stripped before the lookup, so
                // "1.234" is searched as "1234".
                if (txtCodTransp.Text != "" && txtCodTransp.Text != "0")
                {
                    CLASSE.CL_Particip dados = new NEGOCIO.NG_Particip().buscaParticip(txtCodTransp.Text.Replace(".", ""), con);

                    if (dados != null)
                    {
                        // Only participants whose p_transp is "S" are accepted as carriers. Any
                        // other participant leaves the boxes unchanged and only shows a warning.
                        if (dados.p_transp == "S")
                        {
                            txtTransp.Text = dados.p_nome;
                            txtCida.Text = dados.p_cida;
                            txtUfTransp.Text = dados.p_est;

                            // The freight type defaults to "0" only when nothing is selected, so
                            // an earlier choice is kept.
                            if (cmbTipoFrete.SelectedValue == null)
                                cmbTipoFrete.SelectedValue = "0";

                            // Only when the company's emissor value is "EXCLUSIVE" does focus move
                            // straight to the freight amount.
                            if (objEmpresa.emp_emissor == "EXCLUSIVE")
                                txtValorFrete.Focus();
                        }
                        else
                            MessageBox.Show("Participante não identificado como transportadora", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        MessageBox.Show("Não foi possível localizar o participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Clears the name, city and both state boxes and writes "0" back, so an empty
                    // code ends up in the same state as an explicit "0".
                    txtTransp.Text = "";
                    txtCida.Text = "";
                    txtUfPlaca.Text = "";
                    txtUfTransp.Text = "";
                    txtCodTransp.Text = "0";
                }
            }

            catch (Exception ex)
            {
                // The exception is logged through the same connection before it is shown, so a
                // failing connection can throw again from inside this catch.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            try
            {
                CLASSE.CL_Particip dados = new CLASSE.CL_Particip();

                PESQUISAS.Frm_PesqParticip pesqTransp = new PESQUISAS.Frm_PesqParticip(con);
                // ShowDialog blocks until the search window closes. particip then holds the chosen
                // participant, or null if none was picked, and in that case the form is left
                // untouched.
                pesqTransp.ShowDialog();

                dados = pesqTransp.particip;

                if (dados != null)
                {
                    // Unlike txtCodTransp_Leave, this path does not check p_transp, and it always
                    // overwrites the freight type with "0".
                    txtCodTransp.Text = dados.p_clicod.ToString();
                    txtTransp.Text = dados.p_nome;
                    txtCida.Text = dados.p_cida;
                    txtUfTransp.Text = dados.p_est;

                    cmbTipoFrete.SelectedValue = "0";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmbTipoFrete_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void txtValorEntrada_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the down-payment box recomputes the order total so later values see the
                // new entry.
                calculaTotalPedido();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtPDespAce_Leave(object sender, EventArgs e)
        {
            try
            {
                // A blank or "0" percentage resets both the percentage and the expense amount to
                // "0".
                if (txtPDespAce.Text != "" && txtPDespAce.Text != "0")
                {
                    // All five boxes must hold numbers that parse in the current culture. A blank
                    // or non-numeric box throws here, the catch reports it, and txtValorDesp keeps
                    // its old value.
                    double vlrFrete = Convert.ToDouble(txtValorFrete.Text);
                    double vlrSeguro = Convert.ToDouble(txtValorSeguro.Text);
                    double vlrEntrada = Convert.ToDouble(txtValorEntrada.Text);
                    double vlrDesp = Convert.ToDouble(txtValorDesp.Text);
                    double pDesp = Convert.ToDouble(txtPDespAce.Text);

                    // The percentage applies to the items total plus freight and insurance,
                    // minus the down payment, rounded to 2
                    // places. For example, total 1000, freight 50, insurance 0, down
                    // payment 200 and 2% give (1050 - 200) * 2 / 100 = 17.
                    txtValorDesp.Text = Math.Round((((total + vlrFrete + vlrSeguro) - vlrEntrada) * pDesp) / 100, 2).ToString();

                    // Runs after the new expense amount is written, so it works with the updated
                    // value. The reset branch below does not call it.
                    calculaPrazo();
                }
                else
                {
                    txtPDespAce.Text = "0";
                    txtValorDesp.Text = "0";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCodObsNf_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCodObsNf.Text != "" && txtCodObsNf.Text != "0")
                {
                    // Dots are stripped, then Convert.ToInt32 throws on non-numeric text, which
                    // the catch reports.
                    CLASSE.CL_Histnf hist = new NEGOCIO.NG_Histnf().buscaHist(Convert.ToInt32(txtCodObsNf.Text.Replace(".", "")), con);

                    if (hist != null)
                    {
                        // A found record replaces all five observation lines, including with empty
                        // values.
                        txtObs1.Text = hist.his_nome1;
                        txtObs2.Text = hist.his_nome2;
                        txtObs3.Text = hist.his_nome3;
                        txtObs4.Text = hist.his_nome4;
                        txtObs5.Text = hist.his_nome5;
                    }
                    else
                    {
                        // An unknown code resets the code to "0" and clears all five lines. A
                        // blank or "0" code leaves any typed notes as they are.
                        txtCodObsNf.Text = "0";
                        txtObs1.Text = "";
                        txtObs2.Text = "";
                        txtObs3.Text = "";
                        txtObs4.Text = "";
                        txtObs5.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCodRedespacho_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCodRedespacho.Text != "" && txtCodRedespacho.Text != "0")
                {
                    // Unlike the carrier code, this code is searched without removing dots.
                    CLASSE.CL_Particip dados = new NEGOCIO.NG_Particip().buscaParticip(txtCodRedespacho.Text, con);

                    if (dados != null)
                    {
                        // Only the name is filled for the redispatch carrier. City and state are
                        // not touched.
                        if (dados.p_transp == "S")
                            txtNomeRedespacho.Text = dados.p_nome;
                        else
                            MessageBox.Show("Participante não identificado como transportadora", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        MessageBox.Show("Não foi possível localizar o participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    txtNomeRedespacho.Text = "";
                    txtCodRedespacho.Text = "0";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtTransp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Typing a name without a code keeps the carrier and only defaults the freight
                // type if unset. Clearing the name drops the whole carrier and sets the freight
                // type to "9".
                if (txtTransp.Text != "")
                {
                    if (cmbTipoFrete.SelectedValue == null)
                        cmbTipoFrete.SelectedValue = "0";
                }
                else
                {
                    txtCida.Text = "";
                    txtUfTransp.Text = "";
                    txtUfPlaca.Text = "";
                    txtCodTransp.Text = "0";
                    cmbTipoFrete.SelectedValue = "9";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtValorDesp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the expense-amount box after typing a value directly recomputes the
                // total. The percentage box is not recalculated from it.
                calculaTotalPedido();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }       
    }
}
