/*
 * Handles part of the payable-accounts entry form: it resets the 24 installment rows, jumps to the
 * title field when an extra note number is left as "0", and looks up accounting accounts for the
 * debit and credit sides. The Leave handlers take a code typed in extended or reduced form and
 * query NG_Conctb.buscaConctb with "EXT" or "REDUZIDO" on the form's connection. They then fill
 * the account name and the other code field. The credit search button gets the account from the
 * Frm_PesqConctb dialog instead. All of these write into the shared objConctb field, so it holds
 * the last account fetched, or null. Each catch block logs the exception through
 * NG_Funcoes.gravaErro with the same connection and then shows it to the user.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using BRISATEC.PESQUISAS;
using DPUruNet;
using NEGOCIO;
using RJCodeAdvance.RJControls;
using System.Net.NetworkInformation;
using Hiro.Classes;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Diagnostics.Eventing.Reader;
using System.Xml.XPath;

namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR
{
    public partial class Frm_DigCtasPagar : Form
    {
        // MÉTODOS

        private void limparPrazos()
        {
            // Puts all 24 installment rows back to their blank state: term "0", date empty and
            // value "0".
            try
            {
                txtPz1.Text = "0";
                txtPz2.Text = "0";
                txtPz3.Text = "0";
                txtPz4.Text = "0";
                txtPz5.Text = "0";
                txtPz6.Text = "0";
                txtPz7.Text = "0";
                txtPz8.Text = "0";
                txtPz9.Text = "0";
                txtPz10.Text = "0";
                txtPz11.Text = "0";
                txtPz12.Text = "0";
                txtPz13.Text = "0";
                txtPz14.Text = "0";
                txtPz15.Text = "0";
                txtPz16.Text = "0";
                txtPz17.Text = "0";
                txtPz18.Text = "0";
                txtPz19.Text = "0";
                txtPz20.Text = "0";
                txtPz21.Text = "0";
                txtPz22.Text = "0";
                txtPz23.Text = "0";
                txtPz24.Text = "0";
                // Dates are set to an empty string rather than "0", so a cleared row shows no
                // date.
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
                txtDt13.Text = "";
                txtDt14.Text = "";
                txtDt15.Text = "";
                txtDt16.Text = "";
                txtDt17.Text = "";
                txtDt18.Text = "";
                txtDt19.Text = "";
                txtDt20.Text = "";
                txtDt21.Text = "";
                txtDt22.Text = "";
                txtDt23.Text = "";
                txtDt24.Text = "";
                txtVlr1.Text = "0";
                txtVlr2.Text = "0";
                txtVlr3.Text = "0";
                txtVlr4.Text = "0";
                txtVlr5.Text = "0";
                txtVlr6.Text = "0";
                txtVlr7.Text = "0";
                txtVlr8.Text = "0";
                txtVlr9.Text = "0";
                txtVlr10.Text = "0";
                txtVlr11.Text = "0";
                txtVlr12.Text = "0";
                txtVlr13.Text = "0";
                txtVlr14.Text = "0";
                txtVlr15.Text = "0";
                txtVlr16.Text = "0";
                txtVlr17.Text = "0";
                txtVlr18.Text = "0";
                txtVlr19.Text = "0";
                txtVlr20.Text = "0";
                txtVlr21.Text = "0";
                txtVlr22.Text = "0";
                txtVlr23.Text = "0";
                txtVlr24.Text = "0";
            }
            catch (Exception ex)
            {
                // The error is logged before the modal box is shown, so it is recorded even if the
                // user leaves the box open.
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Only the exact text "0" sends focus to txtTitulo; "00", " 0" or an empty field leave
        /// focus to the normal tab order.
        /// </summary>
        private void txtNota2_Leave(object sender, EventArgs e)
        {
            if (txtNota2.Text == "0")
            {
                txtTitulo.Focus();
            }
        }

        /// <summary>
        /// Same rule as txtNota2_Leave, applied to the third note field.
        /// </summary>
        private void txtNota3_Leave(object sender, EventArgs e)
        {
            if (txtNota3.Text == "0")
            {
                txtTitulo.Focus();
            }
        }

        /// <summary>
        /// Same rule as txtNota2_Leave, applied to the fourth note field.
        /// </summary>
        private void txtNota4_Leave(object sender, EventArgs e)
        {
            if (txtNota4.Text == "0")
            {
                txtTitulo.Focus();
            }
        }

        /// <summary>
        /// Resolves the debit account from its extended code and fills in its name and reduced
        /// code.
        /// </summary>
        private void txtCtaCtbDebExt_Leave(object sender, EventArgs e)
        {
            try
            {
                // These fields are cleared first, so a failed or rejected lookup leaves them empty
                // instead of showing the previous account.
                txtNomeCtaCtbDeb.Text = "";
                txtCtaCtbDebRed.Text = "";
                // An empty field makes no query and keeps the cleared fields. Text made only of
                // spaces passes this test and is looked up trimmed.
                if (txtCtaCtbDebExt.Text != "")
                {
                    objConctb = new NG_Conctb().buscaConctb(txtCtaCtbDebExt.Text.Trim(), "EXT", this.con);
                    if (objConctb != null)
                    {
                        // Only accounts whose con_tipo is "S" accept postings; any other type is
                        // rejected with a warning.
                        if (objConctb.con_tipo == "S")
                        {
                            txtNomeCtaCtbDeb.Text = objConctb.con_nome;
                            txtCtaCtbDebRed.Text = objConctb.con_reduz.ToString();
                        }
                        else
                        {
                            MessageBox.Show("Conta não aceita lançamento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // Calling Focus from inside Leave pulls the cursor back, so the user
                            // stays on the rejected code until it is changed or erased.
                            txtCtaCtbDebExt.Focus();
                        }
                    }
                    else
                    {
                        // A null result from buscaConctb is treated as the account not being
                        // found.
                        MessageBox.Show("Não foi possível buscar os dados da conta", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        txtCtaCtbDebExt.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Picks the credit account from the search dialog and fills its reduced code, extended
        /// code and name.
        /// </summary>
        private void pesqCtaCredito_Click(object sender, EventArgs e)
        {
            try
            {
                // The new CL_Conctb is replaced straight away by the dialog's result.
                this.objConctb = new CL_Conctb();
                Frm_PesqConctb frmPesqConctb = new Frm_PesqConctb(this.con);
                frmPesqConctb.ShowDialog();
                // ShowDialog blocks, so the dialog's conctb is read only after the dialog closes.
                this.objConctb = frmPesqConctb.conctb;
                if (this.objConctb != null)
                {
                    // The chosen account is taken as is, without the con_tipo "S" test that the
                    // Leave handlers apply.
                    txtCtaCtbCredRed.Text = this.objConctb.con_reduz.ToString();
                    txtCtaCtbCredExt.Text = this.objConctb.con_cod.Trim();
                    txtNomeCtaCtbCred.Text = this.objConctb.con_nome;
                }
                else
                {
                    // When the dialog yields no account, all three credit fields are emptied.
                    txtCtaCtbCredRed.Text = "";
                    txtNomeCtaCtbCred.Text = "";
                    txtCtaCtbCredExt.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Resolves the credit account from its reduced code and fills in its name and extended
        /// code.
        /// </summary>
        private void txtCtaCtbCredRed_Leave(object sender, EventArgs e)
        {
            try
            {
                txtNomeCtaCtbCred.Text = "";
                txtCtaCtbCredExt.Text = "";
                if (txtCtaCtbCredRed.Text != "")
                {
                    // "REDUZIDO" makes buscaConctb search by the numeric reduced code rather than
                    // the extended one.
                    objConctb = new NG_Conctb().buscaConctb(txtCtaCtbCredRed.Text.Trim(), "REDUZIDO", this.con);
                    if (objConctb != null)
                    {
                        if (objConctb.con_tipo == "S")
                        {
                            txtNomeCtaCtbCred.Text = objConctb.con_nome;
                            // con_cod is copied here without Trim, while pesqCtaCredito_Click
                            // trims it.
                            txtCtaCtbCredExt.Text = objConctb.con_cod;
                        }
                        else
                        {
                            MessageBox.Show("Conta não aceita lançamento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtCtaCtbCredRed.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados da conta", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        txtCtaCtbCredRed.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mirror of txtCtaCtbDebExt_Leave for the credit side: the extended code fills the credit
        /// name and reduced code.
        /// </summary>
        private void txtCtaCtbCredExt_Leave(object sender, EventArgs e)
        {
            try
            {
                txtNomeCtaCtbCred.Text = "";
                txtCtaCtbCredRed.Text = "";
                if (txtCtaCtbCredExt.Text != "")
                {
                    objConctb = new NG_Conctb().buscaConctb(txtCtaCtbCredExt.Text.Trim(), "EXT", this.con);
                    if (objConctb != null)
                    {
                        if (objConctb.con_tipo == "S")
                        {
                            txtNomeCtaCtbCred.Text = objConctb.con_nome;
                            // con_reduz is converted with ToString to show the reduced code as
                            // text.
                            txtCtaCtbCredRed.Text = objConctb.con_reduz.ToString();
                        }
                        else
                        {
                            MessageBox.Show("Conta não aceita lançamento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtCtaCtbCredExt.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados da conta", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        txtCtaCtbCredExt.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Releases the designer's component container and then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, and on the finalizer
            // path (disposing false) managed objects are left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
