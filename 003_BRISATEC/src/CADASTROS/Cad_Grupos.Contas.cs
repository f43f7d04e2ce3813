using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;


namespace BRISATEC.CADASTROS
{
    public partial class Cad_Grupos : Form
    {

        private void btn_confirma_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Composic II_Composic = new CL_Composic();
                II_Composic.com_bsvl11 = txtbsvl11.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl11.Text);
                II_Composic.com_bsvl12 = txtbsvl12.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl12.Text);
                II_Composic.com_bsvl13 = txtbsvl13.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl13.Text);
                II_Composic.com_bsvl14 = txtbsvl14.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl14.Text);
                II_Composic.com_bsvl21 = txtbsvl21.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl21.Text);
                II_Composic.com_bsvl22 = txtbsvl22.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl22.Text);
                II_Composic.com_bsvl23 = txtbsvl23.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl23.Text);
                II_Composic.com_bsvl24 = txtbsvl24.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl24.Text);
                // The group code is required and has no empty check. A blank or non-numeric code
                // makes Convert.ToInt32 throw, and the catch stops the save before any NG_Composic
                // call. Dots are removed first, so a masked "1.234" becomes 1234.
                II_Composic.com_cod = Convert.ToInt32(txtcomcod.Text.Replace(".", ""));
                // Dots are removed so codes typed with thousands separators parse, for example
                // "12.345" becomes 12345. An empty field maps to 0.
                II_Composic.com_codf = txtcomcodf.Text == "" ? 0 : Convert.ToInt32(txtcomcodf.Text.Replace(".", ""));
                II_Composic.com_cpa = txtcpa.Text;
                II_Composic.com_despg = txtdespg.Text;
                II_Composic.com_desrc = txtdesrc.Text;
                II_Composic.com_devcpa = txtdevcpa.Text;
                II_Composic.com_devvda = txtdevvda.Text;
                II_Composic.com_famil = txtcomfamil.Text;
                II_Composic.com_genuin = txtgenuina.Text;
                // The history codes follow the same rule as the codes above: an empty field
                // becomes 0, dots are removed, and anything else must parse as an Int32 or the
                // whole save is aborted through the catch.
                II_Composic.com_hdespg = txthdespg.Text == "" ? 0 : Convert.ToInt32(txthdespg.Text.Replace(".", ""));
                II_Composic.com_hdesrc = txthdesrc.Text == "" ? 0 : Convert.ToInt32(txthdesrc.Text.Replace(".", ""));
                II_Composic.com_hdvcpa = txthdvcpa.Text == "" ? 0 : Convert.ToInt32(txthdvcpa.Text.Replace(".", ""));
                II_Composic.com_hdvvda = txthdvvda.Text == "" ? 0 : Convert.ToInt32(txthdvvda.Text.Replace(".", ""));
                II_Composic.com_hiscpa = txthiscpa.Text == "" ? 0 : Convert.ToInt32(txthiscpa.Text.Replace(".", ""));
                II_Composic.com_hisvda = txthisvda.Text == "" ? 0 : Convert.ToInt32(txthisvda.Text.Replace(".", ""));
                II_Composic.com_hjurpg = txthjurpg.Text == "" ? 0 : Convert.ToInt32(txthjurpg.Text.Replace(".", ""));
                II_Composic.com_hjurrc = txthjurrc.Text == "" ? 0 : Convert.ToInt32(txthjurrc.Text.Replace(".", ""));
                II_Composic.com_jurpg = txtjurpg.Text;
                II_Composic.com_jurrc = txtjurrc.Text;
                // An empty discount-limit flag defaults to "N". Any other text is stored exactly
                // as typed, with no trim and no check of its value.
                II_Composic.com_limdes = txtlimdes.Text == "" ? "N" : txtlimdes.Text;
                II_Composic.com_limvl1 = txtlimvlr1.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtlimvlr1.Text);
                II_Composic.com_limvl2 = txtlimvlr12.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtlimvlr12.Text);
                II_Composic.com_linha = txtlinha.Text;
                II_Composic.com_modelo = txtmodelo.Text;
                II_Composic.com_nome = txtcomnome.Text;
                II_Composic.com_perdes = txtperdes.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtperdes.Text);
                II_Composic.com_vda = txtvda.Text;
                // com_tipo is derived from whether the second code is empty, not from its value.
                // An empty txtcomcodf gives "S"; any text, including "0", gives "N". The stored
                // com_codf is 0 in both of those cases, so only com_tipo tells them apart.
                II_Composic.com_tipo = txtcomcodf.Text == "" ? "S" : "N";
                // com_inven is "S" only when txtGeraInv is empty or only whitespace, and any typed
                // content gives "N". The meaning is the reverse of what the field holds, so
                // entering a value turns the flag off.
                II_Composic.com_inven = txtGeraInv.Text.Trim() == "" ? "S" : "N";
                II_Composic.com_integra = txtIntegracao.Text.Trim();
                II_Composic.com_eoutct = txteoutct.Text; 
                II_Composic.com_soutct = txtsoutct.Text;
                II_Composic.com_shoutc = txtshoutc.Text == "" ? 0 : Convert.ToInt32(txtshoutc.Text.Replace(".", ""));
                II_Composic.com_etrans = txtetrans.Text;
                II_Composic.com_frtcpa = txtfrtcpa.Text;
                II_Composic.c_ccofcpa = txtCrecofcpa.Text;
                II_Composic.c_ccofvda = txtCrecofvda.Text;
                II_Composic.c_cicmcpa = txtCreicmcpa.Text;
                // c_cicmvda and c_dicmvda both read txtDebicmvda, so they always hold the same
                // account. c_cipivda and c_dipivda are likewise both filled from txtDebipivda.
                II_Composic.c_cicmvda = txtDebicmvda.Text;
                II_Composic.c_cipicpa = txtCreipicpa.Text;
                II_Composic.c_cipivda = txtDebipivda.Text;
                II_Composic.c_cissqn = txtCreissqn.Text;
                II_Composic.c_cpiscpa = txtCrepiscpa.Text;
                II_Composic.c_cpisvda = txtCrepisvda.Text;
                II_Composic.c_dcofcpa = txtDebcofcpa.Text;
                II_Composic.c_dcofvda = txtDebcofvda.Text;
                II_Composic.c_dicmcpa = txtDebicmcpa.Text;
                II_Composic.c_dicmvda = txtDebicmvda.Text;
                II_Composic.c_dipicpa = txtDebipicpa.Text;
                II_Composic.c_dipivda = txtDebipivda.Text;
                II_Composic.c_dissqn = txtDebissqn.Text;
                II_Composic.c_dpiscpa = txtDebpiscpa.Text;
                II_Composic.c_dpisvda = txtDebpisvda.Text;
                // Like the group history codes above, these tax history codes are stripped of
                // dots, so a masked value such as "1.234" becomes 1234. An empty field maps to 0.
                II_Composic.c_hcofcpa = txtHcofcpa.Text == "" ? 0 : Convert.ToInt32(txtHcofcpa.Text.Replace(".", ""));
                II_Composic.c_hcofvda = txtHcofvda.Text == "" ? 0 : Convert.ToInt32(txtHcofvda.Text.Replace(".", ""));
                II_Composic.c_hicmcpa = txtHisicmcpa.Text == "" ? 0 : Convert.ToInt32(txtHisicmcpa.Text.Replace(".", ""));
                II_Composic.c_hicmvda = txtHicmvda.Text == "" ? 0 : Convert.ToInt32(txtHicmvda.Text.Replace(".", ""));
                II_Composic.c_hipicpa = txtHipicpa.Text == "" ? 0 : Convert.ToInt32(txtHipicpa.Text.Replace(".", ""));
                II_Composic.c_hipivda = txtHipivda.Text == "" ? 0 : Convert.ToInt32(txtHipivda.Text.Replace(".", ""));
                II_Composic.c_hissqn = txtHissqn.Text == "" ? 0 : Convert.ToInt32(txtHissqn.Text.Replace(".", ""));
                II_Composic.c_hpiscpa = txtHpiscpa.Text == "" ? 0 : Convert.ToInt32(txtHpiscpa.Text.Replace(".", ""));
                II_Composic.c_hpisvda = txtHpisvda.Text == "" ? 0 : Convert.ToInt32(txtHpisvda.Text.Replace(".", ""));
                II_Composic.com_mensagem = txtMensagem.Text.Trim();
                II_Composic.com_vend = txtVend.Text.Trim();

                string mensagem = "";

                // altera selects the action taken on confirm: 1 inserts a new group, 2 updates it,
                // and any other value deletes it. btn_exclusao_Click sets 3 for deletion, while
                // btn_manutencao_Click leaves it at 0, which also falls through to the delete
                // branch here.
                if (altera == 1)
                {
                    // On insert the status is forced to "I", and on update it is forced to "A".
                    // The delete branch leaves com_situac unset on the new object.
                    II_Composic.com_situac = "I";
                    mensagem = NG_Composic.cadComposic(II_Composic, con);
                }
                else if (altera == 2)
                {
                    II_Composic.com_situac = "A";
                    mensagem = NG_Composic.alteraComposic(II_Composic, con);
                }
                else
                {
                    mensagem = NG_Composic.excluiComposic(II_Composic, con);
                }

                // The business layer returns the string "OK" on success and an error text
                // otherwise. Only an exact "OK" clears the form and returns to idle, so on failure
                // the typed data stays on screen for correction.
                if (mensagem == "OK")
                {
                    limpa_txt();
                    altera = 0;
                    ativar_botoes();
                }
                else
                {
                    // The message says "usuário" although this screen saves product groups. The
                    // error text from NG_Composic is appended as returned.
                    MessageBox.Show("Não foi possível gravar / alterar o usuário - ERRO: " + mensagem, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception mensagem)
            {
                // Every handler on this form follows the same failure path: the full exception
                // text, including the stack trace, is written through NG_Funcoes.gravaErro before
                // it is shown to the user.
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Enters delete mode. The fields are cleared so that only the group code typed next
        /// identifies the record removed on confirm.
        /// </summary>
        private void btn_exclusao_Click(object sender, EventArgs e)
        {
            altera = 3;
            desativar_botoes();
            limpa_txt();
            txtcomcod.Focus();
        }
        /// <summary>
        /// Opens the form for a new group, using the next free code from NG_Composic.buscaCod. A
        /// result of zero or less is treated as a failure, and the form is then left as it was.
        /// </summary>
        private void btn_manutencao_Click(object sender, EventArgs e)
        {
            try
            {
                int codigo = NG_Composic.buscaCod(con);

                if (codigo > 0)
                {
                    // altera is set to 0 here, not 1. With 0, confirm goes to the else branch and
                    // calls excluiComposic.
                    altera = 0;
                    desativar_botoes();
                    limpa_txt();
                    txtcomcod.Text = codigo.ToString();
                    txtcomcod.Focus();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar o próximo código", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Makes Enter move focus like Tab, and Shift+Enter move it backwards. SuppressKeyPress
        /// stops the key from also reaching the focused control, which keeps it from beeping or
        /// acting on the key. The form must have KeyPreview enabled for this handler to see keys
        /// aimed at child controls.
        /// </summary>
        private void Cad_grupos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }
        /// <summary>
        /// Cancels the current mode and re-enables the buttons without clearing the fields, so the
        /// typed values remain visible.
        /// </summary>
        private void btn_abandona_Click(object sender, EventArgs e)
        {
            altera = 0;
            ativar_botoes();
        }
        /// <summary>
        /// Runs a modal search dialog. When the dialog closes without a selection, composic is null
        /// and focus moves to the cancel button. The fields are cleared before the dialog opens,
        /// whatever the result.
        /// </summary>
        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            try
            {
                limpa_txt();
                CL_Composic II_Composic = new CL_Composic();
                BRISATEC.PESQUISAS.Frm_PesqGrupo II_Pesq = new PESQUISAS.Frm_PesqGrupo();
                II_Pesq.ShowDialog(con);
                II_Composic = II_Pesq.composic;
                if (II_Composic != null)
                {
                    txtcomcod.Text = II_Composic.com_cod.ToString();
                    // com_codf is an int, so a group stored with no second code shows "0" here
                    // instead of an empty field. On confirm this makes com_tipo "N".
                    txtcomcodf.Text = II_Composic.com_codf.ToString();
                    txtcomcod.Focus();
                }
                else {
                    btn_abandona.Focus();
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Each Leave handler below looks up the code just typed and shows its name in the matching
        /// description box. An empty code or one not found clears the description, and the code
        /// itself is never changed or rejected. The account is looked up as text by
        /// NG_Conctb.buscaConctb with an empty second argument.
        /// </summary>
        private void txtvda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtvda.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtvda.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtdvda.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtdvda.Text = "";
                    }
                }
                else
                {
                    txtdvda.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// History lookups convert the code to int after removing dots. Text that is not numeric
        /// throws here, and the user sees the error as soon as the field loses focus.
        /// </summary>
        private void txthisvda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txthisvda.Text != "")
                {
                    CL_Hist II_Hist = new NG_Hist().buscaHist(Convert.ToInt32(txthisvda.Text.Replace(".", "")), con);
                    if (II_Hist != null)
                    {
                        txtdhisvda.Text = II_Hist.his_nome1.ToString();
                    }
                    else
                    {
                        txtdhisvda.Text = "";
                    }
                }
                else
                {
                    txtdhisvda.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txtcpa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtcpa.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtcpa.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtdcpa.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtdcpa.Text = "";
                    }
                }
                else
                {
                    txtdcpa.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txtdevvda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtdevvda.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtdevvda.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtddevvda.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtddevvda.Text = "";
                    }
                }
                else
                {
                    txtddevvda.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txtdevcpa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtdevcpa.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtdevcpa.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtddevcpa.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtddevcpa.Text = "";
                    }
                }
                else
                {
                    txtddevcpa.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The handler name says icmvda, but it reads txtDebicmcpa and fills txtDesdicmcpa. Which
        /// field it serves depends on the designer wiring, not on the name. The same mismatch
        /// between name and fields applies to the tax handlers that follow.
        /// </summary>
        private void txticmvda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDebicmcpa.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtDebicmcpa.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtDesdicmcpa.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtDesdicmcpa.Text = "";
                    }
                }
                else
                {
                    txtDesdicmcpa.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txticmcpa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCreicmcpa.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtCreicmcpa.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtDescicmcpa.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtDescicmcpa.Text = "";
                    }
                }
                else
                {
                    txtDescicmcpa.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads txtDebpiscpa and fills txtDesdpiscpa.
        /// </summary>
        private void txtpisvda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDebpiscpa.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtDebpiscpa.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtDesdpiscpa.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtDesdpiscpa.Text = "";
                    }
                }
                else
                {
                    txtDesdpiscpa.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads txtCrepiscpa and fills txtDescpiscpa.
        /// </summary>
        private void txtpisvdd_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCrepiscpa.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtCrepiscpa.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtDescpiscpa.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtDescpiscpa.Text = "";
                    }
                }
                else
                {
                    txtDescpiscpa.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads txtDebicmvda and fills txtDesdicmvda.
        /// </summary>
        private void txtpiscpa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDebicmvda.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtDebicmvda.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtDesdicmvda.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtDesdicmvda.Text = "";
                    }
                }
                else
                {
                    txtDesdicmvda.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads txtDebcofcpa and fills txtDesdcofcpa.
        /// </summary>
        private void txtcofvda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDebcofcpa.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtDebcofcpa.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtDesdcofcpa.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtDesdcofcpa.Text = "";
                    }
                }
                else
                {
                    txtDesdcofcpa.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads txtCrecofcpa and fills txtDesccofcpa.
        /// </summary>
        private void txtcofvdd_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCrecofcpa.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtCrecofcpa.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtDesccofcpa.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtDesccofcpa.Text = "";
                    }
                }
                else
                {
                    txtDesccofcpa.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads txtDebipicpa and fills txtDesdipicpa.
        /// </summary>
        private void txtipivda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDebipicpa.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtDebipicpa.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtDesdipicpa.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtDesdipicpa.Text = "";
                    }
                }
                else
                {
                    txtDesdipicpa.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads txtCreipicpa and fills txtDescipicpa.
        /// </summary>
        private void txtipicpa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCreipicpa.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtCreipicpa.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtDescipicpa.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtDescipicpa.Text = "";
                    }
                }
                else
                {
                    txtDescipicpa.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The handler is named after ISSQN, but it reads txtDebpisvda and fills txtDesdpisvda.
        /// </summary>
        private void txtissqn_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDebpisvda.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtDebpisvda.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtDesdpisvda.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtDesdpisvda.Text = "";
                    }
                }
                else
                {
                    txtDesdpisvda.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txtjurpg_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtjurpg.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtjurpg.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtdjurpg.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtdjurpg.Text = "";
                    }
                }
                else
                {
                    txtdjurpg.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txtjurrc_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtjurrc.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtjurrc.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtdjurrc.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtdjurrc.Text = "";
                    }
                }
                else
                {
                    txtdjurrc.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txtdespg_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtdespg.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtdespg.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtddespg.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtddespg.Text = "";
                    }
                }
                else
                {
                    txtddespg.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txtdesrc_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtdesrc.Text != "")
                {
                    CL_Conctb II_Conctb = new NG_Conctb().buscaConctb(txtdesrc.Text, "", con);
                    if (II_Conctb != null)
                    {
                        txtddesrc.Text = II_Conctb.con_nome.ToString();
                    }
                    else
                    {
                        txtddesrc.Text = "";
                    }
                }
                else
                {
                    txtddesrc.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txthiscpa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txthiscpa.Text != "")
                {
                    CL_Hist II_Hist = new NG_Hist().buscaHist(Convert.ToInt32(txthiscpa.Text.Replace(".", "")), con);
                    if (II_Hist != null)
                    {
                        txtdhiscpa.Text = II_Hist.his_nome1.ToString();
                    }
                    else
                    {
                        txtdhiscpa.Text = "";
                    }
                }
                else
                {
                    txtdhiscpa.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txthdvvda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txthdvvda.Text != "")
                {
                    CL_Hist II_Hist = new NG_Hist().buscaHist(Convert.ToInt32(txthdvvda.Text.Replace(".", "")), con);
                    if (II_Hist != null)
                    {
                        txtdhdvvda.Text = II_Hist.his_nome1.ToString();
                    }
                    else
                    {
                        txtdhdvvda.Text = "";
                    }
                }
                else
                {
                    txtdhdvvda.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txthdvcpa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txthdvcpa.Text != "")
                {
                    CL_Hist II_Hist = new NG_Hist().buscaHist(Convert.ToInt32(txthdvcpa.Text.Replace(".", "")), con);
                    if (II_Hist != null)
                    {
                        txtdhdvcpa.Text = II_Hist.his_nome1.ToString();
                    }
                    else
                    {
                        txtdhdvcpa.Text = "";
                    }
                }
                else
                {
                    txtdhdvcpa.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads txtHisicmcpa and fills txtDeshisicmcpa. The lookup removes dots before converting,
        /// as the save path in btn_confirma_Click also does for this same field.
        /// </summary>
        private void txthicmvd_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtHisicmcpa.Text != "")
                {
                    CL_Hist II_Hist = new NG_Hist().buscaHist(Convert.ToInt32(txtHisicmcpa.Text.Replace(".", "")), con);
                    if (II_Hist != null)
                    {
                        txtDeshisicmcpa.Text = II_Hist.his_nome1.ToString();
                    }
                    else
                    {
                        txtDeshisicmcpa.Text = "";
                    }
                }
                else
                {
                    txtDeshisicmcpa.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads txtHpiscpa and fills txtDeshispiscpa.
        /// </summary>
        private void txthpisvd_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtHpiscpa.Text != "")
                {
                    CL_Hist II_Hist = new NG_Hist().buscaHist(Convert.ToInt32(txtHpiscpa.Text.Replace(".", "")), con);
                    if (II_Hist != null)
                    {
                        txtDeshispiscpa.Text = II_Hist.his_nome1.ToString();
                    }
                    else
                    {
                        txtDeshispiscpa.Text = "";
                    }
                }
                else
                {
                    txtDeshispiscpa.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The handler is named after the PIS history, but it reads txtHicmvda and fills
        /// txtDeshisicmvda.
        /// </summary>
        private void txthpiscp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtHicmvda.Text != "")
                {
                    CL_Hist II_Hist = new NG_Hist().buscaHist(Convert.ToInt32(txtHicmvda.Text.Replace(".", "")), con);
                    if (II_Hist != null)
                    {
                        txtDeshisicmvda.Text = II_Hist.his_nome1.ToString();
                    }
                    else
                    {
                        txtDeshisicmvda.Text = "";
                    }
                }
                else
                {
                    txtDeshisicmvda.Text = "";
                }
            }
            catch (Exception mensagem)
            {
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
