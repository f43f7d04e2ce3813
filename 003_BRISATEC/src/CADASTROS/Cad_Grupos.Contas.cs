/*
 * Handles the button and field events of the Cad_Grupos form for CL_Composic records. The confirm
 * handler copies every text box into a new CL_Composic and, depending on the shared altera field,
 * inserts, updates or deletes it through NG_Composic over the shared connection con. The
 * exclusion, maintenance and abandon buttons and a successful save set altera, so the user picks a
 * mode, fills or searches the fields, and then confirms. Leave handlers look up a typed
 * ledger-account code through NG_Conctb, or a history code through NG_Hist, and write the name
 * found into a paired description box. Each handler that calls the data layer logs any exception
 * with NG_Funcoes.gravaErro and shows it in a message box.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;


namespace BRISATEC.CADASTROS
{
    public partial class Cad_Grupos : Form
    {

        /// <summary>
        /// Sends one operation to NG_Composic per click, chosen by altera, after converting every
        /// field. No field is validated before conversion. The first malformed number throws and
        /// ends the handler in the catch, and since all conversions run before the NG_Composic
        /// call, no partial record is ever sent. The form resets only when the reply is exactly
        /// "OK".
        /// </summary>
        private void btn_confirma_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh object is built on each click, so values from an earlier save or search
                // never carry over. Only what is in the text boxes at this moment is sent.
                CL_Composic composic = new CL_Composic();
                composic.com_bsvl11 = txtbsvl11.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl11.Text);
                composic.com_bsvl12 = txtbsvl12.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl12.Text);
                composic.com_bsvl13 = txtbsvl13.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl13.Text);
                composic.com_bsvl14 = txtbsvl14.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl14.Text);
                composic.com_bsvl21 = txtbsvl21.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl21.Text);
                composic.com_bsvl22 = txtbsvl22.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl22.Text);
                composic.com_bsvl23 = txtbsvl23.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl23.Text);
                composic.com_bsvl24 = txtbsvl24.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtbsvl24.Text);
                // The group code has no empty check, unlike the fields around it, so an empty
                // txtcomcod makes Convert.ToInt32 throw and the save stops in the catch. Dots are
                // removed first, so a masked code such as "1.002" becomes 1002.
                composic.com_cod = Convert.ToInt32(txtcomcod.Text.Replace(".", ""));
                // The second code is optional and becomes 0 when empty. Whether this box is empty
                // also decides com_tipo further down.
                composic.com_codf = txtcomcodf.Text == "" ? 0 : Convert.ToInt32(txtcomcodf.Text.Replace(".", ""));
                // Text fields are stored exactly as typed, without trimming. An empty box is
                // stored as an empty string, since TextBox.Text is never null.
                composic.com_cpa = txtcpa.Text;
                composic.com_despg = txtdespg.Text;
                composic.com_desrc = txtdesrc.Text;
                composic.com_devcpa = txtdevcpa.Text;
                composic.com_devvda = txtdevvda.Text;
                composic.com_famil = txtcomfamil.Text;
                composic.com_genuin = txtgenuina.Text;
                composic.com_hdespg = txthdespg.Text == "" ? 0 : Convert.ToInt32(txthdespg.Text.Replace(".", ""));
                composic.com_hdesrc = txthdesrc.Text == "" ? 0 : Convert.ToInt32(txthdesrc.Text.Replace(".", ""));
                composic.com_hdvcpa = txthdvcpa.Text == "" ? 0 : Convert.ToInt32(txthdvcpa.Text.Replace(".", ""));
                composic.com_hdvvda = txthdvvda.Text == "" ? 0 : Convert.ToInt32(txthdvvda.Text.Replace(".", ""));
                composic.com_hiscpa = txthiscpa.Text == "" ? 0 : Convert.ToInt32(txthiscpa.Text.Replace(".", ""));
                composic.com_hisvda = txthisvda.Text == "" ? 0 : Convert.ToInt32(txthisvda.Text.Replace(".", ""));
                composic.com_hjurpg = txthjurpg.Text == "" ? 0 : Convert.ToInt32(txthjurpg.Text.Replace(".", ""));
                composic.com_hjurrc = txthjurrc.Text == "" ? 0 : Convert.ToInt32(txthjurrc.Text.Replace(".", ""));
                // Account fields are saved as raw text. The Leave handlers below only display the
                // matching account name, so whatever is typed here is sent even if no account
                // matches it.
                composic.com_jurpg = txtjurpg.Text;
                composic.com_jurrc = txtjurrc.Text;
                // The limit flag defaults to "N" only when the box is exactly empty. Any other
                // text is passed through unchanged, whatever its length or case.
                composic.com_limdes = txtlimdes.Text == "" ? "N" : txtlimdes.Text;
                // Both limit values use the empty-means-zero double conversion. The second one is
                // read from the txtlimvlr12 box.
                composic.com_limvl1 = txtlimvlr1.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtlimvlr1.Text);
                composic.com_limvl2 = txtlimvlr12.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtlimvlr12.Text);
                composic.com_linha = txtlinha.Text;
                composic.com_modelo = txtmodelo.Text;
                composic.com_nome = txtcomnome.Text;
                // The percentage uses the same culture-dependent double conversion, with an empty
                // box meaning zero.
                composic.com_perdes = txtperdes.Text == "" ? Convert.ToDouble("0.00") : Convert.ToDouble(txtperdes.Text);
                composic.com_vda = txtvda.Text;
                // com_tipo is derived, not typed. For example, txtcomcodf "12" gives com_codf 12
                // and com_tipo "N", while an empty txtcomcodf gives com_codf 0 and com_tipo "S".
                composic.com_tipo = txtcomcodf.Text == "" ? "S" : "N";
                // com_inven is derived from txtGeraInv after trimming. A blank or whitespace-only
                // box gives "S" and any other content gives "N", and the box's own text is not
                // stored.
                composic.com_inven = txtGeraInv.Text.Trim() == "" ? "S" : "N";
                // This value is trimmed before storing. txtMensagem and txtVend below are the only
                // other boxes whose trimmed text is saved; every other text field keeps its
                // leading and trailing spaces.
                composic.com_integra = txtIntegracao.Text.Trim();
                composic.com_eoutct = txteoutct.Text; 
                composic.com_soutct = txtsoutct.Text;
                // Same conversion as the history codes: dots stripped, an empty box gives 0, and
                // non-numeric text throws.
                composic.com_shoutc = txtshoutc.Text == "" ? 0 : Convert.ToInt32(txtshoutc.Text.Replace(".", ""));
                composic.com_etrans = txtetrans.Text;
                composic.com_frtcpa = txtfrtcpa.Text;
                // Tax account fields with the c_ prefix are copied as raw text. Several of these
                // boxes are also read by the Leave lookups below, which only fill description
                // boxes and change nothing here.
                composic.c_ccofcpa = txtCrecofcpa.Text;
                composic.c_ccofvda = txtCrecofvda.Text;
                composic.c_cicmcpa = txtCreicmcpa.Text;
                composic.c_cicmvda = txtDebicmvda.Text;
                composic.c_cipicpa = txtCreipicpa.Text;
                composic.c_cipivda = txtDebipivda.Text;
                composic.c_cissqn = txtCreissqn.Text;
                composic.c_cpiscpa = txtCrepiscpa.Text;
                composic.c_cpisvda = txtCrepisvda.Text;
                composic.c_dcofcpa = txtDebcofcpa.Text;
                composic.c_dcofvda = txtDebcofvda.Text;
                composic.c_dicmcpa = txtDebicmcpa.Text;
                composic.c_dicmvda = txtDebicmvda.Text;
                composic.c_dipicpa = txtDebipicpa.Text;
                composic.c_dipivda = txtDebipivda.Text;
                composic.c_dissqn = txtDebissqn.Text;
                composic.c_dpiscpa = txtDebpiscpa.Text;
                composic.c_dpisvda = txtDebpisvda.Text;
                // Like the group history codes above, these tax history codes are stripped of
                // dots, so a masked value such as "1.234" becomes 1234. An empty field maps to 0.
                composic.c_hcofcpa = txtHcofcpa.Text == "" ? 0 : Convert.ToInt32(txtHcofcpa.Text.Replace(".", ""));
                composic.c_hcofvda = txtHcofvda.Text == "" ? 0 : Convert.ToInt32(txtHcofvda.Text.Replace(".", ""));
                composic.c_hicmcpa = txtHisicmcpa.Text == "" ? 0 : Convert.ToInt32(txtHisicmcpa.Text.Replace(".", ""));
                composic.c_hicmvda = txtHicmvda.Text == "" ? 0 : Convert.ToInt32(txtHicmvda.Text.Replace(".", ""));
                composic.c_hipicpa = txtHipicpa.Text == "" ? 0 : Convert.ToInt32(txtHipicpa.Text.Replace(".", ""));
                composic.c_hipivda = txtHipivda.Text == "" ? 0 : Convert.ToInt32(txtHipivda.Text.Replace(".", ""));
                composic.c_hissqn = txtHissqn.Text == "" ? 0 : Convert.ToInt32(txtHissqn.Text.Replace(".", ""));
                composic.c_hpiscpa = txtHpiscpa.Text == "" ? 0 : Convert.ToInt32(txtHpiscpa.Text.Replace(".", ""));
                composic.c_hpisvda = txtHpisvda.Text == "" ? 0 : Convert.ToInt32(txtHpisvda.Text.Replace(".", ""));
                composic.com_mensagem = txtMensagem.Text.Trim();
                composic.com_vend = txtVend.Text.Trim();

                // Holds the data layer's reply. Success is recognised only by the exact string
                // "OK".
                string mensagem = "";

                // altera 1 inserts and altera 2 updates. Any other value takes the delete branch;
                // btn_exclusao_Click sets 3 for that. Only insert and update stamp com_situac; the
                // delete path never assigns it.
                if (altera == 1)
                {
                    // New records are sent with status "I".
                    composic.com_situac = "I";
                    mensagem = NG_Composic.cadComposic(composic, con);
                }
                else if (altera == 2)
                {
                    // Updates are sent with status "A".
                    composic.com_situac = "A";
                    mensagem = NG_Composic.alteraComposic(composic, con);
                }
                else
                {
                    // The delete call receives the same fully built object as insert and update,
                    // so every field must still convert cleanly before a delete can be sent.
                    mensagem = NG_Composic.excluiComposic(composic, con);
                }

                // On success the fields are cleared, altera returns to 0 and the buttons are
                // re-enabled. On any other reply the fields and mode stay as they were, so the
                // user can correct the data and confirm again.
                if (mensagem == "OK")
                {
                    limpa_txt();
                    altera = 0;
                    ativar_botoes();
                }
                else
                {
                    // Shown for any reply other than "OK" from the insert, update or delete call,
                    // with that reply appended after the fixed text.
                    MessageBox.Show("Não foi possível gravar / alterar o usuário - ERRO: " + mensagem, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception mensagem)
            {
                // Every exception, from a conversion or from the data layer, is logged through
                // NG_Funcoes.gravaErro on the same connection before it is shown. The text
                // includes the stack trace, which Exception.ToString adds. If the logging call
                // itself throws, that exception leaves this handler.
                NG_Funcoes.gravaErro(mensagem.ToString(), con);
                MessageBox.Show("ERRO: " + mensagem.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Puts the form into delete mode with altera set to 3, disables the buttons, clears the
        /// fields and moves focus to the code box. The next confirm still converts every field, so
        /// numeric boxes must be empty or valid even when deleting.
        /// </summary>
        private void btn_exclusao_Click(object sender, EventArgs e)
        {
            altera = 3;
            desativar_botoes();
            limpa_txt();
            txtcomcod.Focus();
        }
        /// <summary>
        /// Asks NG_Composic.buscaCod for a code over con. Only a positive reply clears the form,
        /// sets altera to 0, disables the buttons and places that code in txtcomcod. A zero or
        /// negative reply leaves the form untouched and shows an error; an exception is logged and
        /// shown instead.
        /// </summary>
        private void btn_manutencao_Click(object sender, EventArgs e)
        {
            try
            {
                int codigo = NG_Composic.buscaCod(con);

                if (codigo > 0)
                {
                    altera = 0;
                    desativar_botoes();
                    limpa_txt();
                    // The code is written without dot formatting, so 57 becomes "57".
                    // btn_confirma_Click strips dots anyway, so either form converts back to the
                    // same number.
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
        /// Turns Enter into field navigation. The key is marked handled and its key press
        /// suppressed, then focus moves to the next tab stop, or to the previous one when Shift is
        /// held. The last three arguments limit the search to tab stops, let it enter nested
        /// containers, and wrap from the last control to the first.
        /// </summary>
        private void Cad_grupos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                // SuppressKeyPress also blocks the matching KeyPress event, so the focused control
                // never receives the Enter character itself.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }
        /// <summary>
        /// Cancels the current mode by setting altera to 0 and re-enabling the buttons. Unlike a
        /// successful confirm, it does not call limpa_txt, so the typed values stay on screen.
        /// </summary>
        private void btn_abandona_Click(object sender, EventArgs e)
        {
            altera = 0;
            ativar_botoes();
        }
        /// <summary>
        /// Clears the form, then opens the group search dialog and copies only the two codes of the
        /// chosen record into txtcomcod and txtcomcodf. All other fields stay empty after
        /// limpa_txt. If the dialog leaves composic null, focus goes to the abandon button instead.
        /// </summary>
        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            try
            {
                limpa_txt();
                // This instance is replaced by pesquisa.composic as soon as the dialog closes, so
                // its own values are never used.
                CL_Composic composic = new CL_Composic();
                BRISATEC.PESQUISAS.Frm_PesqGrupo pesquisa = new PESQUISAS.Frm_PesqGrupo();
                // ShowDialog blocks until the search form closes, so composic is read only after
                // the user has chosen a record or closed the dialog.
                pesquisa.ShowDialog(con);
                composic = pesquisa.composic;
                if (composic != null)
                {
                    txtcomcod.Text = composic.com_cod.ToString();
                    // com_codf is written even when it is 0, so the box shows "0" rather than
                    // staying empty. On confirm, "0" is not empty, so com_tipo becomes "N" and
                    // com_codf is 0.
                    txtcomcodf.Text = composic.com_codf.ToString();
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
        /// All account lookups share this pattern. When the source box has text,
        /// NG_Conctb.buscaConctb is called with that text, an empty second argument and con. A
        /// found account's con_nome goes into the paired description box, while a null result or an
        /// empty source clears it. The test is for an exactly empty string, so a box holding only
        /// spaces still triggers a lookup.
        /// </summary>
        private void txtvda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtvda.Text != "")
                {
                    // A new NG_Conctb is created for every lookup; nothing is cached between
                    // fields or between visits to the same field.
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtvda.Text, "", con);
                    if (conta != null)
                    {
                        txtdvda.Text = conta.con_nome.ToString();
                    }
                    else
                    {
                        // An unknown account clears the description rather than keeping the last
                        // name shown, so a stale name never sits beside a new code.
                        txtdvda.Text = "";
                    }
                }
                else
                {
                    // Emptying the source box also clears its description, keeping the pair
                    // consistent.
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
        /// History lookups follow the account pattern but remove dots, convert the text to an int
        /// and call NG_Hist.buscaHist, then show his_nome1. For example, "1.050" is looked up as
        /// 1050. Non-numeric text throws FormatException, which is logged and shown, and the
        /// description keeps its previous value because the assignment is never reached.
        /// </summary>
        private void txthisvda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txthisvda.Text != "")
                {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txthisvda.Text.Replace(".", "")), con);
                    if (historico != null)
                    {
                        txtdhisvda.Text = historico.his_nome1.ToString();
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
        /// <summary>
        /// Same account lookup as txtvda_Leave, reading txtcpa and writing the name into txtdcpa.
        /// </summary>
        private void txtcpa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtcpa.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtcpa.Text, "", con);
                    if (conta != null)
                    {
                        txtdcpa.Text = conta.con_nome.ToString();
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
        /// <summary>
        /// Reads txtdevvda and fills txtddevvda with the account name, or clears it.
        /// </summary>
        private void txtdevvda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtdevvda.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtdevvda.Text, "", con);
                    if (conta != null)
                    {
                        txtddevvda.Text = conta.con_nome.ToString();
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
        /// <summary>
        /// Reads txtdevcpa and fills txtddevcpa with the account name, or clears it.
        /// </summary>
        private void txtdevcpa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtdevcpa.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtdevcpa.Text, "", con);
                    if (conta != null)
                    {
                        txtddevcpa.Text = conta.con_nome.ToString();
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
        /// Whatever its name suggests, this handler reads txtDebicmcpa and fills txtDesdicmcpa. The
        /// control it runs for is decided by the event wiring, not by the method name, so check
        /// that wiring before renaming or moving it.
        /// </summary>
        private void txticmvda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDebicmcpa.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtDebicmcpa.Text, "", con);
                    if (conta != null)
                    {
                        txtDesdicmcpa.Text = conta.con_nome.ToString();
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
        /// <summary>
        /// Reads txtCreicmcpa and fills txtDescicmcpa with the account name, or clears it.
        /// </summary>
        private void txticmcpa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCreicmcpa.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtCreicmcpa.Text, "", con);
                    if (conta != null)
                    {
                        txtDescicmcpa.Text = conta.con_nome.ToString();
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
        /// Reads txtDebpiscpa and fills txtDesdpiscpa, whatever the method name says.
        /// </summary>
        private void txtpisvda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDebpiscpa.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtDebpiscpa.Text, "", con);
                    if (conta != null)
                    {
                        txtDesdpiscpa.Text = conta.con_nome.ToString();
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
        /// Reads txtCrepiscpa and fills txtDescpiscpa with the account name, or clears it.
        /// </summary>
        private void txtpisvdd_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCrepiscpa.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtCrepiscpa.Text, "", con);
                    if (conta != null)
                    {
                        txtDescpiscpa.Text = conta.con_nome.ToString();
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
        /// Reads txtDebicmvda and fills txtDesdicmvda with the account name, or clears it.
        /// </summary>
        private void txtpiscpa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDebicmvda.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtDebicmvda.Text, "", con);
                    if (conta != null)
                    {
                        txtDesdicmvda.Text = conta.con_nome.ToString();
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
        /// Reads txtDebcofcpa and fills txtDesdcofcpa with the account name, or clears it.
        /// </summary>
        private void txtcofvda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDebcofcpa.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtDebcofcpa.Text, "", con);
                    if (conta != null)
                    {
                        txtDesdcofcpa.Text = conta.con_nome.ToString();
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
        /// Reads txtCrecofcpa and fills txtDesccofcpa with the account name, or clears it.
        /// </summary>
        private void txtcofvdd_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCrecofcpa.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtCrecofcpa.Text, "", con);
                    if (conta != null)
                    {
                        txtDesccofcpa.Text = conta.con_nome.ToString();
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
        /// Reads txtDebipicpa and fills txtDesdipicpa with the account name, or clears it.
        /// </summary>
        private void txtipivda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDebipicpa.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtDebipicpa.Text, "", con);
                    if (conta != null)
                    {
                        txtDesdipicpa.Text = conta.con_nome.ToString();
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
        /// Reads txtCreipicpa and fills txtDescipicpa with the account name, or clears it.
        /// </summary>
        private void txtipicpa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCreipicpa.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtCreipicpa.Text, "", con);
                    if (conta != null)
                    {
                        txtDescipicpa.Text = conta.con_nome.ToString();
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
        /// Reads txtDebpisvda and fills txtDesdpisvda, whatever the method name says.
        /// </summary>
        private void txtissqn_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDebpisvda.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtDebpisvda.Text, "", con);
                    if (conta != null)
                    {
                        txtDesdpisvda.Text = conta.con_nome.ToString();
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
        /// <summary>
        /// Reads txtjurpg and fills txtdjurpg with the account name, or clears it.
        /// </summary>
        private void txtjurpg_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtjurpg.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtjurpg.Text, "", con);
                    if (conta != null)
                    {
                        txtdjurpg.Text = conta.con_nome.ToString();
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
        /// <summary>
        /// Reads txtjurrc and fills txtdjurrc with the account name, or clears it.
        /// </summary>
        private void txtjurrc_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtjurrc.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtjurrc.Text, "", con);
                    if (conta != null)
                    {
                        txtdjurrc.Text = conta.con_nome.ToString();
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
        /// <summary>
        /// Reads txtdespg and fills txtddespg with the account name, or clears it.
        /// </summary>
        private void txtdespg_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtdespg.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtdespg.Text, "", con);
                    if (conta != null)
                    {
                        txtddespg.Text = conta.con_nome.ToString();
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
        /// <summary>
        /// Reads txtdesrc and fills txtddesrc with the account name, or clears it.
        /// </summary>
        private void txtdesrc_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtdesrc.Text != "")
                {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtdesrc.Text, "", con);
                    if (conta != null)
                    {
                        txtddesrc.Text = conta.con_nome.ToString();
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
        /// <summary>
        /// History lookup from txthiscpa into txtdhiscpa, stripping dots before the int conversion
        /// as btn_confirma_Click does for the same field.
        /// </summary>
        private void txthiscpa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txthiscpa.Text != "")
                {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txthiscpa.Text.Replace(".", "")), con);
                    if (historico != null)
                    {
                        txtdhiscpa.Text = historico.his_nome1.ToString();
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
        /// <summary>
        /// History lookup from txthdvvda into txtdhdvvda. A code with no matching history clears
        /// the description.
        /// </summary>
        private void txthdvvda_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txthdvvda.Text != "")
                {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txthdvvda.Text.Replace(".", "")), con);
                    if (historico != null)
                    {
                        txtdhdvvda.Text = historico.his_nome1.ToString();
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
        /// <summary>
        /// History lookup from txthdvcpa into txtdhdvcpa. A code with no matching history clears
        /// the description.
        /// </summary>
        private void txthdvcpa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txthdvcpa.Text != "")
                {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txthdvcpa.Text.Replace(".", "")), con);
                    if (historico != null)
                    {
                        txtdhdvcpa.Text = historico.his_nome1.ToString();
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
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txtHisicmcpa.Text.Replace(".", "")), con);
                    if (historico != null)
                    {
                        txtDeshisicmcpa.Text = historico.his_nome1.ToString();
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
        /// Whatever its name suggests, this handler reads txtHpiscpa and fills txtDeshispiscpa
        /// using the same dot-stripped history lookup.
        /// </summary>
        private void txthpisvd_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtHpiscpa.Text != "")
                {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txtHpiscpa.Text.Replace(".", "")), con);
                    if (historico != null)
                    {
                        txtDeshispiscpa.Text = historico.his_nome1.ToString();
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
        /// Whatever its name suggests, this handler reads txtHicmvda and fills txtDeshisicmvda. An
        /// empty box or an unknown code clears the description, and non-numeric text ends in the
        /// catch.
        /// </summary>
        private void txthpiscp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtHicmvda.Text != "")
                {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txtHicmvda.Text.Replace(".", "")), con);
                    if (historico != null)
                    {
                        txtDeshisicmvda.Text = historico.his_nome1.ToString();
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
