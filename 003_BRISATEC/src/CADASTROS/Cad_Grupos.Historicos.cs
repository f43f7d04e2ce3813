/*
 * Handles the form's events for two jobs: saving a price-policy link for a group and subgroup, and
 * filling a description box when the user leaves a code box. Account-code handlers pass the raw
 * text to NG_Conctb.buscaConctb. History-code handlers strip dots, convert the text to int and
 * call NG_Hist.buscaHist. Each lookup writes the found name, or clears the description when the
 * code is blank or nothing is found. Every handler sends exceptions to NG_Funcoes.gravaErro with
 * the shared con, then shows the full exception text to the user.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS {
    public partial class Cad_Grupos : Form {

        /// <summary>
        /// Builds a CL_GruposPoliticapreco from five text boxes and hands it, with alterapol and
        /// con, to NG_GruposPoliticapreco.gravaGruposPoliticapreco. Only the exact return string
        /// "OK" counts as success; any other returned text is shown to the user as the error
        /// detail.
        /// </summary>
        private void btnConfirmaPolitica_Click(object sender, EventArgs e) {
            try {
                CL_GruposPoliticapreco grupolinha = new CL_GruposPoliticapreco();
                // Dots are removed before parsing, so a formatted code such as "1.234" becomes
                // 1234. An empty or non-numeric box makes Convert.ToInt32 throw, which lands in
                // the catch below, and nothing is saved.
                grupolinha.g_id = Convert.ToInt32(txtcodpol.Text.Replace(".", ""));
                grupolinha.g_desconto = txtdescpol.Text == "" ? 0 : Convert.ToDouble(txtdescpol.Text);
                grupolinha.g_politica = Convert.ToInt32(txtpolitica.Text.Replace(".", ""));
                grupolinha.g_grupo = Convert.ToInt32(txtcomcod.Text.Replace(".", ""));
                grupolinha.g_sgrupo = Convert.ToInt32(txtcomcodf.Text.Replace(".", ""));
                // The returned string doubles as the status: "OK" on success, otherwise text that
                // is appended to the failure message below.
                string retorno = NG_GruposPoliticapreco.gravaGruposPoliticapreco(grupolinha, alterapol, con);
                if (retorno == "OK") {
                    // On success only preparaNovo runs; no confirmation message is shown.
                    preparaNovo();
                }
                else {
                    // The failure wording is chosen from altera: 0 gives the insert message, 1 the
                    // update message, and any other value, such as 2, the delete message.
                    if (altera == 0) {
                        MessageBox.Show("Não foi possível gravar a politica de vendas, erro:" + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (altera == 1) {
                        MessageBox.Show("Não foi possível alterar a politica de vendas, erro:" + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else {
                        MessageBox.Show("Não foi possível excluir a politica de vendas, erro:" + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            catch (Exception erro) {
                // The error is recorded first and shown second. If gravaErro itself throws, that
                // exception leaves this handler uncaught and the message box is skipped.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When gruponovo is 1, leaving the name box sends focus straight to the confirm button.
        /// For any other value focus is left alone.
        /// </summary>
        private void txtcomnome_Leave(object sender, EventArgs e) {
            if (gruponovo == 1) {
                btn_confirma.Focus();
            }
        }

        /// <summary>
        /// Looks up the typed account code as text, with an empty string as the second argument,
        /// and shows the account's con_nome beside it. A blank box or a null result clears the
        /// description, so a name never stays next to a code it no longer matches.
        /// </summary>
        private void txtDebissqn_Leave(object sender, EventArgs e) {
            try {
                if (txtDebissqn.Text != "") {
                    // A new NG_Conctb is created for every leave, so nothing is cached between
                    // lookups.
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtDebissqn.Text, "", con);
                    if (conta != null) {
                        txtDesdissqn.Text = conta.con_nome.ToString();
                    }
                    else {
                        txtDesdissqn.Text = "";
                    }
                }
                else {
                    txtDesdissqn.Text = "";
                }

            }
            catch (Exception erro) {
                // A failed lookup leaves the description box as it was before, because the
                // exception skips both clearing branches.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same account lookup as txtDebissqn_Leave, reading the code from txtCreipivda and writing
        /// the name into txtDescipivda.
        /// </summary>
        private void txtCreipivda_Leave(object sender, EventArgs e) {
            try {
                if (txtCreipivda.Text != "") {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtCreipivda.Text, "", con);
                    if (conta != null) {
                        txtDescipivda.Text = conta.con_nome.ToString();
                    }
                    else {
                        txtDescipivda.Text = "";
                    }
                }
                else {
                    txtDescipivda.Text = "";
                }

            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same account lookup, reading the code from txtCreissqn and writing the name into
        /// txtDescissqn.
        /// </summary>
        private void txtCreissqn_Leave(object sender, EventArgs e) {
            try {
                if (txtCreissqn.Text != "") {
                    CL_Conctb conta = new NG_Conctb().buscaConctb(txtCreissqn.Text, "", con);
                    if (conta != null) {
                        txtDescissqn.Text = conta.con_nome.ToString();
                    }
                    else {
                        txtDescissqn.Text = "";
                    }
                }
                else {
                    txtDescissqn.Text = "";
                }

            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// History lookup. Dots are stripped and the text converted to int before
        /// NG_Hist.buscaHist, so "1.005" searches for 1005. Text that is not a whole number throws
        /// FormatException before any branch runs, so the old description stays while the error is
        /// logged and shown.
        /// </summary>
        private void txtshoutc_Leave(object sender, EventArgs e) {
            try {
                if (txtshoutc.Text != "") {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txtshoutc.Text.Replace(".", "")), con);
                    if (historico != null) {
                        // his_nome1 is the value shown; a null result clears the box instead.
                        txtHisoutent.Text = historico.his_nome1.ToString();
                    }
                    else {
                        txtHisoutent.Text = "";
                    }
                }
                else {
                    txtHisoutent.Text = "";
                }

            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                // The box shows erro.ToString(), which includes the exception type and stack
                // trace, not just the message.
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same history lookup as txtshoutc_Leave, from txtHisicmcpa into txtDeshisicmcpa.
        /// </summary>
        private void txtHisicmcpa_Leave(object sender, EventArgs e) {
            try {
                if (txtHisicmcpa.Text != "") {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txtHisicmcpa.Text.Replace(".", "")), con);
                    if (historico != null) {
                        txtDeshisicmcpa.Text = historico.his_nome1.ToString();
                    }
                    else {
                        txtDeshisicmcpa.Text = "";
                    }
                }
                else {
                    txtDeshisicmcpa.Text = "";
                }

            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same history lookup, from txtHpiscpa into txtDeshispiscpa.
        /// </summary>
        private void txtHpiscpa_Leave(object sender, EventArgs e) {
            try {
                if (txtHpiscpa.Text != "") {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txtHpiscpa.Text.Replace(".", "")), con);
                    if (historico != null) {
                        txtDeshispiscpa.Text = historico.his_nome1.ToString();
                    }
                    else {
                        txtDeshispiscpa.Text = "";
                    }
                }
                else {
                    txtDeshispiscpa.Text = "";
                }

            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same history lookup, from txtHcofcpa into txtDeshiscofcpa.
        /// </summary>
        private void txtHcofcpa_Leave(object sender, EventArgs e) {
            try {
                if (txtHcofcpa.Text != "") {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txtHcofcpa.Text.Replace(".", "")), con);
                    if (historico != null) {
                        txtDeshiscofcpa.Text = historico.his_nome1.ToString();
                    }
                    else {
                        txtDeshiscofcpa.Text = "";
                    }
                }
                else {
                    txtDeshiscofcpa.Text = "";
                }

            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same history lookup, from txtHipicpa into txtDeshisipicpa.
        /// </summary>
        private void txtHipicpa_Leave(object sender, EventArgs e) {
            try {
                if (txtHipicpa.Text != "") {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txtHipicpa.Text.Replace(".", "")), con);
                    if (historico != null) {
                        txtDeshisipicpa.Text = historico.his_nome1.ToString();
                    }
                    else {
                        txtDeshisipicpa.Text = "";
                    }
                }
                else {
                    txtDeshisipicpa.Text = "";
                }

            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same history lookup, from txtHicmvda into txtDeshisicmvda.
        /// </summary>
        private void txtHicmvda_Leave(object sender, EventArgs e) {
            try {
                if (txtHicmvda.Text != "") {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txtHicmvda.Text.Replace(".", "")), con);
                    if (historico != null) {
                        txtDeshisicmvda.Text = historico.his_nome1.ToString();
                    }
                    else {
                        txtDeshisicmvda.Text = "";
                    }
                }
                else {
                    txtDeshisicmvda.Text = "";
                }

            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same history lookup, from txtHpisvda into txtDeshispisvda.
        /// </summary>
        private void txtHpisvda_Leave(object sender, EventArgs e) {
            try {
                if (txtHpisvda.Text != "") {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txtHpisvda.Text.Replace(".", "")), con);
                    if (historico != null) {
                        txtDeshispisvda.Text = historico.his_nome1.ToString();
                    }
                    else {
                        txtDeshispisvda.Text = "";
                    }
                }
                else {
                    txtDeshispisvda.Text = "";
                }

            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same history lookup, from txtHcofvda into txtDeshiscofvda.
        /// </summary>
        private void txtHcofvda_Leave(object sender, EventArgs e) {
            try {
                if (txtHcofvda.Text != "") {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txtHcofvda.Text.Replace(".", "")), con);
                    if (historico != null) {
                        txtDeshiscofvda.Text = historico.his_nome1.ToString();
                    }
                    else {
                        txtDeshiscofvda.Text = "";
                    }
                }
                else {
                    txtDeshiscofvda.Text = "";
                }

            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same history lookup, from txtHipivda into txtDeshisipivda.
        /// </summary>
        private void txtHipivda_Leave(object sender, EventArgs e) {
            try {
                if (txtHipivda.Text != "") {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txtHipivda.Text.Replace(".", "")), con);
                    if (historico != null) {
                        txtDeshisipivda.Text = historico.his_nome1.ToString();
                    }
                    else {
                        txtDeshisipivda.Text = "";
                    }
                }
                else {
                    txtDeshisipivda.Text = "";
                }

            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same history lookup, from txtHissqn into txtDeshisissqn, with the same dot stripping and
        /// int conversion.
        /// </summary>
        private void txtHissqn_Leave_1(object sender, EventArgs e) {
            try {
                if (txtHissqn.Text != "") {
                    CL_Hist historico = new NG_Hist().buscaHist(Convert.ToInt32(txtHissqn.Text.Replace(".", "")), con);
                    if (historico != null) {
                        txtDeshisissqn.Text = historico.his_nome1.ToString();
                    }
                    else {
                        txtDeshisissqn.Text = "";
                    }
                }
                else {
                    txtDeshisissqn.Text = "";
                }

            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Releases the form's resources. When disposing is true the call came from Dispose()
        /// rather than a finalizer, so managed objects such as the components container may be
        /// released. The base Form.Dispose then disposes the window and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components stays null when the form holds no designer components, so the check
            // avoids a NullReferenceException.
            if (disposing && components != null) {
                components.Dispose();
            }
            // The base call must run on both paths, including when disposing is false, so Form can
            // release its own handle.
            base.Dispose(disposing);
        }
    }
}
