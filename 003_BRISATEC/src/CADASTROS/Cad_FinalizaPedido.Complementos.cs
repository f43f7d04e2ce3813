/*
 * Event handlers for a Windows Forms order form. They fill name boxes from codes typed or picked
 * for a route, a driver and an approved supplier, validate and mask a CPF/CNPJ entry, and build an
 * operation summary text. Lookups go through the NG_ business classes using the form's shared
 * connection `con`. Each handler catches any exception, logs it through NG_Funcoes.gravaErro on
 * that same connection, and then shows the full exception text to the user.
 */
using System;
using System.Windows.Forms;

using CLASSE;
using NEGOCIO;
using BRISATEC.PESQUISAS;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        private void txtrota_Leave(object sender, EventArgs e)
        {
            try
            {
                // Dots are stripped first, so "1.234" is read as 1234. A code of 0 means no route,
                // and the name box is left as it was. Empty or non-numeric text makes
                // Convert.ToInt32 throw, which goes to the catch below.
                if ((Convert.ToInt32(txtrota.Text.Replace(".", "")) != 0))
                {
                    CL_Rota objRota = new NG_Rota().buscaRota(Convert.ToInt32(txtrota.Text.Replace(".", "")), con);
                    if ((objRota != null))
                    {
                        txtNomeRota.Text = objRota.r_descri;
                    }
                    else
                    {
                        MessageBox.Show("Erro ao buscar os dados da rota", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        private void txtCodMotorista_Leave(object sender, EventArgs e)
        {
            try
            {
                // The code is compared as text here, so only exactly "" or "0" counts as no driver
                // and clears the name. Unlike the route lookup, the code is passed to
                // buscaParticip as a string with its dots removed.
                if ((txtCodMotorista.Text != "") && (txtCodMotorista.Text != "0"))
                {
                    CL_Particip objMotor = new NG_Particip().buscaParticip(txtCodMotorista.Text.Replace(".", ""), con);
                    if ((objMotor != null))
                    {
                        txtNomeMotorista.Text = objMotor.p_nome;

                    }
                    else
                    {
                        MessageBox.Show("Não foi possível localizar o motorista", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    txtNomeMotorista.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtObsPed1_Leave(object sender, EventArgs e)
        {
            // Only records that the user has left the observation box. No other state changes
            // here.
            this.passouObs = true;
        }

        private void numericBox1_Leave(object sender, EventArgs e)
        {
            // Recomputes the operation summary every time the user leaves this numeric box.
            calculaOperacao();
        }

        private void calculaOperacao()
        {
            try
            {
                // Parsed with the current culture. Non-numeric freight text throws, and
                // txtOperacao keeps its previous value.
                double FreteOp = Convert.ToDouble(txtFreteOp.Text);
                string op = "";
                if (operacao > 0)
                {
                    // With p_operacao 12 and operacao 5, this gives "OP 12/5". F0 prints the
                    // number with no decimal places. gbOp is only ever made visible here and is
                    // never hidden again by this method.
                    op = "OP " + objPedido.p_operacao + "/" + operacao.ToString("F0");
                    gbOp.Visible = true;
                }
                if (FreteOp > 0)
                {
                    // With freight 30.5 the text becomes "OP 12/5 OF 30.5". If operacao is 0, the
                    // result starts with a space: " OF 30.5".
                    op = op + " OF " + FreteOp.ToString();
                }

                txtOperacao.Text = op;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtCgc_Leave(object sender, EventArgs e)
        {
            try
            {
                // Removing the mask characters means an entry typed raw or already formatted
                // yields the same digit string. The emptiness check below still looks at the
                // unstripped text.
                string digitos = txtCgc.Text.Trim().Replace(".", "").Replace("-", "").Replace("/", "");
                if ((txtCgc.Text != "") && (txtCgc.Text != "."))
                {
                    // The digit count selects the document type: 11 digits for CPF and 14 for
                    // CNPJ. Any other length only warns and does not return focus to the box.
                    switch (digitos.Length)
                    {
                        case 11:
                            if (NG_Funcoes.validaCPF(digitos))
                            {
                                // Converting to a number and applying a custom format puts the
                                // mask back in. The 0 placeholders keep leading zeros, so
                                // "01234567890" becomes "012.345.678-90". The backslashes make the
                                // separators literal characters.
                                txtCgc.Text = (Convert.ToUInt64(digitos)).ToString(@"000\.000\.000\-00");
                            }
                            else
                            {
                                MessageBox.Show("Verifique o CPF", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                // Sends the cursor back to the box so the user can correct the
                                // value.
                                txtCgc.Focus();
                            }
                            break;
                        case 14:
                            if (NG_Funcoes.validaCNPJ(digitos))
                            {
                                txtCgc.Text = (Convert.ToUInt64(digitos)).ToString(@"00\.000\.000\/0000\-00");
                            }
                            else
                            {
                                MessageBox.Show("Verifique o CNPJ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                txtCgc.Focus();
                            }
                            break;
                        default:
                            MessageBox.Show("Verifique o CGC", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnPesqFornec_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Particip objFornec = new CL_Particip();
                Frm_PesqParticip frmPart = new Frm_PesqParticip(this.con);
                // The dialog is modal, so particip is read only after it closes. The CL_Particip
                // created just above is replaced by that value.
                frmPart.ShowDialog();
                objFornec = frmPart.particip;
                if ((objFornec != null))
                {
                    this.txtFornecHomol.Text = objFornec.p_clicod.ToString();
                    this.txtNomeFornec.Text = objFornec.p_nome;
                }
                else
                {
                    // When nothing is selected, the supplier code is reset to "0" and the name is
                    // cleared. That state matches what txtFornecHomol_Leave treats as empty.
                    this.txtFornecHomol.Text = "0";
                    this.txtNomeFornec.Text = "";

                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void txtFornecHomol_Leave(object sender, EventArgs e)
        {
            try
            {
                // This mirrors the driver lookup, but fills the approved-supplier name instead.
                if ((txtFornecHomol.Text != "") && (txtFornecHomol.Text != "0"))
                {
                    CL_Particip objForn = new NG_Particip().buscaParticip(txtFornecHomol.Text.Replace(".", ""), con);
                    if ((objForn != null))
                    {
                        this.txtNomeFornec.Text = objForn.p_nome;

                    }
                    else
                    {
                        MessageBox.Show("Não foi possível localizar o fornecedor homologado", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    txtNomeFornec.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnPesqMotorista_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Particip objMotor = new CL_Particip();
                Frm_PesqParticip frmPart = new Frm_PesqParticip(this.con);
                frmPart.ShowDialog();
                objMotor = frmPart.particip;
                // Unlike the supplier search, closing this dialog without a selection leaves the
                // current driver code and name as they were.
                if ((objMotor != null))
                {
                    this.txtCodMotorista.Text = objMotor.p_clicod.ToString();
                    this.txtNomeMotorista.Text = objMotor.p_nome;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call (disposing is
            // true). The base form's disposal always runs afterward.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
