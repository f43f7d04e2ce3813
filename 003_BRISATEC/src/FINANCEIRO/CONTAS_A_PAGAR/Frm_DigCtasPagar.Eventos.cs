/*
 * Handles focus and click events of a payables entry form. Term boxes 2 to 24 are each passed with
 * their matching due-date box to conferePrazo. Emission-date boxes 1 to 17 must be filled unless
 * the header txtEmissao is; for rows 2 to 12 this applies only once the row's due date is filled.
 * Ten value boxes are summed into a total, and supplier and ledger-account boxes are resolved
 * through NG_Particip, NG_Conctb and modal search dialogs. The handlers share the form's fields
 * con, objEmpresa, objParticip and objConctb: objParticip carries the chosen supplier between the
 * supplier box's Enter and Leave events, and every account lookup, credit or debit, overwrites
 * objConctb. Most handlers wrap their work in try/catch, log the exception text through
 * NG_Funcoes.gravaErro with con and then show it; the supplier handlers and the term handlers 13
 * to 24 have no such wrapper.
 */
using System;
using System.Windows.Forms;
using NEGOCIO;
using CLASSE;
using System.Collections.Generic;
using System.Linq;

namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR
{
    public partial class Frm_DigCtasPagar : Form
    {
        /// <summary>
        /// Runs when focus leaves the second instalment's term box. It passes that box with
        /// due-date box txtDt2 to conferePrazo, so every handler below must keep the term and date
        /// boxes paired by the same number.
        /// </summary>
        private void txtPz2_Leave(object sender, EventArgs e)
        {
            try
            {
                // conferePrazo receives the controls themselves rather than their text, so it can
                // read and write both boxes.
                conferePrazo(txtPz2, txtDt2);
            }
            catch (Exception erro)
            {
                // The full exception text, stack trace included, is logged through the form's
                // connection before it is displayed, so a failure in conferePrazo never escapes
                // the Leave event.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                // The same text is then shown to the user with an error icon; the form stays open
                // and focus moves on normally.
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Instalment 3 follows the same wrapped pattern: term box txtPz3 is paired with date box
        /// txtDt3.
        /// </summary>
        private void txtPz3_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz3, txtDt3);
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtPz4_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz4, txtDt4);
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Instalment 5 pairs txtPz5 with txtDt5 under the same logging catch.
        /// </summary>
        private void txtPz5_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz5, txtDt5);
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtPz6_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz6, txtDt6);
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtPz7_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz7, txtDt7);
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtPz8_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz8, txtDt8);
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtPz9_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz9, txtDt9);
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Instalment 10 pairs txtPz10 with txtDt10.
        /// </summary>
        private void txtPz10_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz10, txtDt10);
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtPz11_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz11, txtDt11);
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Instalment 12 is the last term handler with a try/catch; from 13 on the call is made
        /// bare.
        /// </summary>
        private void txtPz12_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz12, txtDt12);
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes the total from value boxes 1 to 10 each time the total box gains focus. After
        /// a value is edited, the total stays as it was until the user enters this box again.
        /// </summary>
        private void txtValorTotal_Enter(object sender, EventArgs e)
        {
            try
            {
                double soma = Convert.ToDouble(txtValor1.Text) +  Convert.ToDouble(txtValor2.Text) +
                              Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text) +
                              Convert.ToDouble(txtValor5.Text);
                // Worked example: values 100 and 50.5 with eight zeros give 150.5, which the next
                // line writes back with default double formatting.
                soma += Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) +
                        Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text);
                txtValorTotal.Text = soma.ToString();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Derives the title number from the first invoice number when focus leaves that box.
        /// </summary>
        private void txtNota1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Dots are removed before parsing, so a masked "1.234" becomes 1234. An empty or
                // non-numeric box throws, the catch handles it, and txtTitulo is left unchanged.
                int numNota = Convert.ToInt32(txtNota1.Text.Replace(".", ""));
                // A positive number is copied straight into the title; for example, 1234 gives
                // "1234".
                if (numNota > 0)
                {
                    txtTitulo.Text = numNota.ToString();
                }
                else
                {
                    // Zero or a negative number falls back to the company's emp_duplpg value, so
                    // objEmpresa must already be loaded when this runs.
                    txtTitulo.Text = objEmpresa.emp_duplpg.ToString();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void txtTitulo_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resolves the typed supplier text into objParticip. It tries a single lookup first, then
        /// a list search, then a pick dialog when several participants match. Every path accepts
        /// only a participant whose p_fornec is "S".
        /// </summary>
        private void txtNomeFornec_Leave(object sender, EventArgs e)
        {
            // If the box is left empty, the selected supplier is cleared and no search runs.
            if (txtNomeFornec.Text != "")
            {
                // This is a direct lookup by the typed text; a null result falls through to the
                // list search in the else branch.
                objParticip = new NG_Particip().buscaParticip(txtNomeFornec.Text, con);

                if (objParticip != null)
                {
                    if (objParticip.p_fornec == "S")
                    {
                        // The box is rewritten with p_codNome. A later Leave would search for that
                        // text, unless the Enter handler replaces it first.
                        txtNomeFornec.Text = objParticip.p_codNome;

                        // The credit account is filled from the supplier only when the company's
                        // emp_intcon flag is "S"; otherwise the credit boxes keep whatever they
                        // held.
                        if (objEmpresa.emp_intcon == "S")
                        {
                            // The supplier's p_ctacre is trimmed and looked up in "EXT" mode. Only
                            // an account whose con_tipo is "S" is copied into the three credit
                            // boxes; a null or other result leaves them untouched and shows no
                            // message.
                            objConctb = new NG_Conctb().buscaConctb(objParticip.p_ctacre.Trim(), "EXT", con);

                            if (objConctb != null)
                            {
                                if (objConctb.con_tipo == "S")
                                {
                                    txtNomeCtaCtbCred.Text = objConctb.con_nome;
                                    txtCtaCtbCredRed.Text = objConctb.con_reduz.ToString();
                                    txtCtaCtbCredExt.Text = objConctb.con_cod;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A participant that is not a supplier is discarded, the text is cleared
                        // and focus is returned, so the user must choose again.
                        objParticip = null;
                        MessageBox.Show("Participante não identificado como fornecedor", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtNomeFornec.Text = "";
                        txtNomeFornec.Focus();
                    }
                }
                else
                {
                    // Runs a list search with the typed text and the fixed arguments "2", 0, 0.
                    // The branches below split on a null list and on zero, one or more results.
                    List<CL_Particip> lstParticips = new NG_Particip().listar(txtNomeFornec.Text, con, "2", 0, 0);

                    // Each branch tests the list for null, so a null result reaches only the final
                    // else.
                    if (lstParticips != null && lstParticips.Count == 0)
                    {
                        objParticip = null;
                        MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtNomeFornec.Text = "";
                        txtNomeFornec.Focus();
                    }
                    else if (lstParticips != null && lstParticips.Count == 1)
                    {
                        objParticip = new CL_Particip();
                        // A single match is handled as if the direct lookup had found it, with the
                        // same supplier-flag and credit-account steps.
                        objParticip = lstParticips.ElementAt(0);

                        if (objParticip.p_fornec == "S")
                        {
                            txtNomeFornec.Text = objParticip.p_codNome;

                            if (objEmpresa.emp_intcon == "S")
                            {
                                objConctb = new NG_Conctb().buscaConctb(objParticip.p_ctacre.Trim(), "EXT", con);

                                if (objConctb != null)
                                {
                                    if (objConctb.con_tipo == "S")
                                    {
                                        txtNomeCtaCtbCred.Text = objConctb.con_nome;
                                        txtCtaCtbCredRed.Text = objConctb.con_reduz.ToString();
                                        txtCtaCtbCredExt.Text = objConctb.con_cod;
                                    }
                                }
                            }
                        }
                        else
                        {
                            objParticip = null;
                            MessageBox.Show("Participante não identificado como fornecedor", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtNomeFornec.Text = "";
                            txtNomeFornec.Focus();
                        }

                    }
                    else if (lstParticips != null && lstParticips.Count > 1)
                    {
                        // When several participants match, a modal pick dialog is opened with the
                        // list and the connection.
                        PESQUISAS.Frm_SelectPesqParticip objSelPesqParticip = new PESQUISAS.Frm_SelectPesqParticip();

                        objParticip = new CL_Particip();

                        objSelPesqParticip.ShowDialog(lstParticips, con);

                        // The dialog's particip property is read after ShowDialog returns; null
                        // means the user closed the dialog without choosing.
                        objParticip = objSelPesqParticip.particip;

                        if (objParticip != null)
                        {
                            if (objParticip.p_fornec == "S")
                            {
                                txtNomeFornec.Text = objParticip.p_codNome;

                                if (objEmpresa.emp_intcon == "S")
                                {
                                    objConctb = new NG_Conctb().buscaConctb(objParticip.p_ctacre.Trim(), "EXT", con);

                                    if (objConctb != null)
                                    {
                                        if (objConctb.con_tipo == "S")
                                        {
                                            txtNomeCtaCtbCred.Text = objConctb.con_nome;
                                            txtCtaCtbCredRed.Text = objConctb.con_reduz.ToString();
                                            txtCtaCtbCredExt.Text = objConctb.con_cod;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                objParticip = null;
                                MessageBox.Show("Participante não identificado como fornecedor", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtNomeFornec.Text = "";
                                txtNomeFornec.Focus();
                            }
                        }
                        else
                        {
                            // If no choice is made, objParticip is cleared but the typed text
                            // stays in the box and no message is shown.
                            objParticip = null;
                        }
                    }
                    else
                    {
                        // Reached only when the list search returns null; both the text and the
                        // selection are cleared before the error message.
                        objParticip = null;
                        txtNomeFornec.Text = "";
                        MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // Clearing the selection here keeps objParticip in step with an empty box, so the
                // Enter handler will not refill it.
                objParticip = null;
            }
        }

        /// <summary>
        /// When the box regains focus with a supplier already chosen, its text is replaced with
        /// p_clicod. Leaving without edits then repeats the lookup with that value instead of the
        /// p_codNome text.
        /// </summary>
        private void txtNomeFornec_Enter(object sender, EventArgs e)
        {
            if (objParticip != null)
            {
                txtNomeFornec.Text = objParticip.p_clicod.ToString();
            }
        }

        /// <summary>
        /// Looks up the debit account from the reduced code typed in txtCtaCtbDebRed, then fills in
        /// its name and extended code.
        /// </summary>
        private void txtCtaCtb_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both dependent boxes are cleared first. An empty code, a rejected account or a
                // failed lookup therefore never leaves an earlier account's name on screen.
                txtNomeCtaCtbDeb.Text = "";
                txtCtaCtbDebExt.Text = "";
                if (txtCtaCtbDebRed.Text != "")
                {
                    // The trimmed code is looked up in "REDUZIDO" mode, and the result replaces
                    // objConctb, the same field the supplier credit lookup writes.
                    objConctb = new NG_Conctb().buscaConctb(txtCtaCtbDebRed.Text.Trim(), "REDUZIDO", con);
                    if (objConctb != null)
                    {
                        // Only con_tipo "S" is accepted for posting. Any other type shows a
                        // warning and sends focus back to the code box, with the name and extended
                        // code left empty.
                        if (objConctb.con_tipo == "S")
                        {
                            txtNomeCtaCtbDeb.Text = objConctb.con_nome;
                            txtCtaCtbDebExt.Text = objConctb.con_cod;
                        }
                        else
                        {
                            MessageBox.Show("Conta não aceita lançamento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtCtaCtbDebRed.Focus();
                        }
                    }
                    else
                    {
                        // A null result is treated as a failed lookup: an error message is shown
                        // and focus returns to the code box.
                        MessageBox.Show("Não foi possível buscar os dados da conta", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtCtaCtbDebRed.Focus();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Opens the ledger-account search dialog and copies the chosen account into the three
        /// debit boxes.
        /// </summary>
        private void btnPesqCtaCtb_Click(object sender, EventArgs e)
        {
            try
            {
                objConctb = new CL_Conctb();
                PESQUISAS.Frm_PesqConctb objPesqConctb = new PESQUISAS.Frm_PesqConctb(con);
                objPesqConctb.ShowDialog();
                // conctb is read after the modal dialog closes, replacing the CL_Conctb created
                // just above.
                objConctb = objPesqConctb.conctb;

                // Unlike the typed-code path, this path does not check con_tipo, so the picked
                // account is shown whatever its type.
                if (objConctb != null)
                {
                    txtCtaCtbDebRed.Text = objConctb.con_reduz.ToString();
                    txtCtaCtbDebExt.Text = objConctb.con_cod.Trim();
                    txtNomeCtaCtbDeb.Text = objConctb.con_nome;
                }
                else
                {
                    // If no account is chosen, all three debit boxes are cleared, the reduced code
                    // included.
                    txtCtaCtbDebRed.Text = "";
                    txtCtaCtbDebExt.Text = "";
                    txtNomeCtaCtbDeb.Text = "";
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// An emission date is required for instalment 1 unless the header emission box txtEmissao
        /// is filled.
        /// </summary>
        private void txtEm1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Slashes are removed and the text trimmed before the test, so an untouched masked
                // date such as "  /  /" counts as empty. Digits in either box pass the check.
                if (txtEm1.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                {
                    MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Focus is sent back, so the warning repeats on every attempt to leave while
                    // both boxes stay empty.
                    txtEm1.Focus();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Instalment 2 checks its emission date only once its due date txtDt2 holds something, so
        /// unused instalment rows can be skipped.
        /// </summary>
        private void txtEm2_Leave(object sender, EventArgs e)
        {
            try
            {
                // The due date goes through the same slash-and-trim emptiness test as the emission
                // dates.
                if (txtDt2.Text.Replace("/", "").Trim() != "")
                {
                    if (txtEm2.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                    {
                        MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtEm1.Focus();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Instalment 3 applies the same conditional check: due date txtDt3 first, then txtEm3 or
        /// the header date.
        /// </summary>
        private void txtEm3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDt3.Text.Replace("/", "").Trim() != "")
                {
                    if (txtEm3.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                    {
                        MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtEm1.Focus();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEm4_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDt4.Text.Replace("/", "").Trim() != "")
                {
                    if (txtEm4.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                    {
                        MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtEm1.Focus();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEm5_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDt5.Text.Replace("/", "").Trim() != "")
                {
                    if (txtEm5.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                    {
                        MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtEm1.Focus();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEm6_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDt6.Text.Replace("/", "").Trim() != "")
                {
                    if (txtEm6.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                    {
                        MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtEm1.Focus();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Instalment 7 applies the same test to txtDt7 and txtEm7.
        /// </summary>
        private void txtEm7_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDt7.Text.Replace("/", "").Trim() != "")
                {
                    if (txtEm7.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                    {
                        MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtEm1.Focus();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEm8_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDt8.Text.Replace("/", "").Trim() != "")
                {
                    if (txtEm8.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                    {
                        MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtEm1.Focus();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEm9_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDt9.Text.Replace("/", "").Trim() != "")
                {
                    if (txtEm9.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                    {
                        MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtEm1.Focus();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEm10_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDt10.Text.Replace("/", "").Trim() != "")
                {
                    if (txtEm10.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                    {
                        MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtEm1.Focus();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEm11_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDt11.Text.Replace("/", "").Trim() != "")
                {
                    if (txtEm11.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                    {
                        MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtEm1.Focus();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Instalment 12 is the last row whose emission check depends on its due date.
        /// </summary>
        private void txtEm12_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDt12.Text.Replace("/", "").Trim() != "")
                {
                    if (txtEm12.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                    {
                        MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtEm1.Focus();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For instalments 13 to 24, conferePrazo is called with no try/catch, so an exception from
        /// it leaves this handler without being passed to gravaErro.
        /// </summary>
        private void txtPz13_Leave(object sender, EventArgs e)
        {
            conferePrazo(txtPz13, txtDt13);
        }

        private void txtPz14_Leave(object sender, EventArgs e)
        {
            conferePrazo(txtPz14, txtDt14);
        }

        private void txtPz15_Leave(object sender, EventArgs e)
        {
            conferePrazo(txtPz15, txtDt15);
        }

        private void txtPz16_Leave(object sender, EventArgs e)
        {
            conferePrazo(txtPz16, txtDt16);
        }

        private void txtPz17_Leave(object sender, EventArgs e)
        {
            conferePrazo(txtPz17, txtDt17);
        }

        private void txtPz18_Leave(object sender, EventArgs e)
        {
            conferePrazo(txtPz18, txtDt18);
        }

        private void txtPz19_Leave(object sender, EventArgs e)
        {
            conferePrazo(txtPz19, txtDt19);
        }
        /// <summary>
        /// Term box 20 pairs with date box 20; the same one-line pattern continues through 24.
        /// </summary>
        private void txtPz20_Leave(object sender, EventArgs e)
        {
            conferePrazo(txtPz20, txtDt20);
        }
        private void txtPz21_Leave(object sender, EventArgs e)
        {
            conferePrazo(txtPz21, txtDt21);
        }
        private void txtPz22_Leave(object sender, EventArgs e)
        {
            conferePrazo(txtPz22, txtDt22);
        }
        private void txtPz23_Leave(object sender, EventArgs e)
        {
            conferePrazo(txtPz23, txtDt23);
        }
        /// <summary>
        /// Instalment 24 pairs txtPz24 with txtDt24.
        /// </summary>
        private void txtPz24_Leave(object sender, EventArgs e)
        {
            conferePrazo(txtPz24, txtDt24);
        }

        /// <summary>
        /// From instalment 13 on, the emission date is required whether or not the row's due date
        /// is filled, unless txtEmissao is set.
        /// </summary>
        private void txtEm13_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtEm13.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                {
                    MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Focus returns to this same box, so the user stays on row 13 until a date is
                    // entered here or in the header.
                    txtEm13.Focus();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Instalment 14 applies the same unconditional check to txtEm14.
        /// </summary>
        private void txtEm14_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtEm14.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                {
                    MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEm14.Focus();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Instalment 15 applies the same unconditional check to txtEm15.
        /// </summary>
        private void txtEm15_Leave(object sender, EventArgs e)
        {
           
            try
            {
                if (txtEm15.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                {
                    MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEm15.Focus();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Instalment 16 applies the same unconditional check, refocusing txtEm16.
        /// </summary>
        private void txtEm16_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtEm16.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                {
                    MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEm16.Focus();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Instalment 17 applies the same unconditional check to txtEm17 against the header
        /// emission date.
        /// </summary>
        private void txtEm17_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtEm17.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                {
                    MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEm17.Focus();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
