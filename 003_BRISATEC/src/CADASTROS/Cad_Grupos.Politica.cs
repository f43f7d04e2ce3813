/*
 * Handles the group screen's account and history lookups, its group report and its price-policy
 * entry. Leaving a code box fills the description box beside it through buscaConta or
 * buscaHistorico, and the two search buttons open a modal account picker. The price-policy part
 * keeps its mode in alterapol (0 new, 1 edit, 2 delete). The manage and delete buttons and
 * txtcodpol_Leave set that mode. habilitaPolitica swaps which button pair is enabled, and
 * preparaNovo returns to mode 0 and reloads the grid. Every handler logs and shows its own
 * exceptions and leaves the screen open.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS {
    public partial class Cad_Grupos : Form {

        /// <summary>
        /// Shows the name of the account typed in codigo in descricao; an empty or unknown code
        /// clears it. The code is passed as typed, like the other account lookups of this screen.
        /// </summary>
        private void buscaConta(TextBox codigo, TextBox descricao) {
            try {
                // The lookup only runs for non-empty text. An empty box goes straight to null, so
                // the description is cleared without querying con.
                CL_Conctb conta = codigo.Text != "" ? new NG_Conctb().buscaConctb(codigo.Text, "", con) : null;
                descricao.Text = conta != null ? conta.con_nome.ToString() : "";
            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as buscaConta for a history code: dots are removed and the text read as a number.
        /// </summary>
        private void buscaHistorico(TextBox codigo, TextBox descricao) {
            try {
                // Removing the dots lets a formatted code such as 1.234 parse as 1234. Text that
                // is still not an integer throws a FormatException, which is logged and shown like
                // any other error.
                CL_Hist historico = codigo.Text != "" ? new NG_Hist().buscaHist(Convert.ToInt32(codigo.Text.Replace(".", "")), con) : null;
                descricao.Text = historico != null ? historico.his_nome1.ToString() : "";
            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each handler pairs one code box with one description box. A new lookup field needs its
        /// own handler naming both boxes.
        /// </summary>
        private void txtCrecofvda_Leave(object sender, EventArgs e) { buscaConta(txtCrecofvda, txtDesccofvda); }
        private void txtDebcofvda_Leave(object sender, EventArgs e) { buscaConta(txtDebcofvda, txtDesdcofvda); }
        private void txtCrepisvda_Leave(object sender, EventArgs e) { buscaConta(txtCrepisvda, txtDescpisvda); }
        private void txtCreicmvda_Leave(object sender, EventArgs e) { buscaConta(txtCreicmvda, txtDescicmvda); }
        private void txtDebipivda_Leave(object sender, EventArgs e) { buscaConta(txtDebipivda, txtDesdipivda); }
        private void txtfrtcpa_Leave(object sender, EventArgs e) { buscaConta(txtfrtcpa, txtDescfrtcpa); }
        private void txtstrans_Leave(object sender, EventArgs e) { buscaConta(txtstrans, txtDescsaitransf); }
        private void txtetrans_Leave(object sender, EventArgs e) { buscaConta(txtetrans, txtDescenttransf); }
        private void txtsoutct_Leave(object sender, EventArgs e) { buscaConta(txtsoutct, txtDescsoutsai); }
        private void txteoutct_Leave(object sender, EventArgs e) { buscaConta(txteoutct, txtDescEoutent); }
        private void txthdesrc_Leave(object sender, EventArgs e) { buscaHistorico(txthdesrc, txtdhdesrc); }
        private void txthdespg_Leave(object sender, EventArgs e) { buscaHistorico(txthdespg, txtdhdespg); }
        private void txthjurrc_Leave(object sender, EventArgs e) { buscaHistorico(txthjurrc, txtdhjurrc); }
        private void txthjurpg_Leave(object sender, EventArgs e) { buscaHistorico(txthjurpg, txtdhjurpg); }

        /// <summary>
        /// Account search for the purchase (txtcpa) or sale (txtvda) account: the chosen account's
        /// code and name are filled in; no choice leaves the fields as they were.
        /// </summary>
        private void pesquisaConta(TextBox codigo, TextBox descricao) {
            try {
                PESQUISAS.Frm_PesqConctb frm = new PESQUISAS.Frm_PesqConctb(con);
                // ShowDialog blocks until the picker closes, so frm.conctb is read only after the
                // user has chosen or cancelled.
                frm.ShowDialog();
                if (frm.conctb != null) {
                    codigo.Text = frm.conctb.con_cod;
                    descricao.Text = frm.conctb.con_nome;
                    codigo.Focus();
                }
            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCtaCompra_Click(object sender, EventArgs e) { pesquisaConta(txtcpa, txtdcpa); }
        private void btnCtaVenda_Click(object sender, EventArgs e) { pesquisaConta(txtvda, txtdvda); }

        private void Cad_grupos_Load(object sender, EventArgs e) {
            limpa_txt();
        }

        /// <summary>
        /// Lists every group and sub-group in the group report.
        /// </summary>
        private void btn_imprimir_Click(object sender, EventArgs e) {
            try {
                // The whole list is fetched first. A null or empty result shows a warning instead
                // of opening the report form.
                System.Collections.Generic.List<CL_Composic> lista = new NG_Composic().ListarComposic("", "1", con);
                if (lista != null && lista.Count > 0) {
                    new TELA_RELATORIO.Frm_ExibeRelatorio(con).ShowDialog(lista);
                }
                else {
                    MessageBox.Show("Nenhum grupo para imprimir", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Price-policy entry of the current group: mode 0 (new) proposes the next entry code.
        /// </summary>
        private void btnManutPolitica_Click(object sender, EventArgs e) {
            try {
                // Both the group and the sub-group code must be filled before a new policy code is
                // fetched.
                if (txtcomcod.Text == "" || txtcomcodf.Text == "") {
                    MessageBox.Show("Informe o grupo e o sub-grupo", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                int codigo = NG_GruposPoliticapreco.buscaCod(con);
                // A code of zero or less from buscaCod is treated as a failed fetch, and the
                // buttons stay as they were.
                if (codigo > 0) {
                    alterapol = 0;
                    habilitaPolitica(true);
                    txtcodpol.Text = codigo.ToString();
                    txtpolitica.Focus();
                }
                else {
                    MessageBox.Show("Não foi possível buscar o próximo código", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mode 2: the entry whose code is typed next is deleted on confirm.
        /// </summary>
        private void btnExcluiPolitica_Click(object sender, EventArgs e) {
            // No code is known yet at this point. txtcodpol_Leave loads the entry and keeps mode 2
            // instead of switching to edit.
            alterapol = 2;
            habilitaPolitica(true);
            txtcodpol.Focus();
        }

        private void btnAbandonaPolitica_Click(object sender, EventArgs e) {
            preparaNovo();
        }

        /// <summary>
        /// Loads a typed entry code of the current grid for editing (mode 1), or for deletion when
        /// mode 2 is pending.
        /// </summary>
        private void txtcodpol_Leave(object sender, EventArgs e) {
            try {
                // Without a code or a loaded grid list there is nothing to match, so the mode and
                // fields stay unchanged.
                if (txtcodpol.Text == "" || objListGruposPoliticapreco == null) return;
                int id = Convert.ToInt32(txtcodpol.Text.Replace(".", ""));
                // The loop does not stop at the first match. If ids repeat, the last matching
                // entry fills the fields, and a code with no match leaves both the fields and
                // alterapol as they were.
                foreach (CL_GruposPoliticapreco item in objListGruposPoliticapreco) {
                    if (item.g_id == id) {
                        // A match in mode 0 or 1 becomes an edit, while a pending delete stays in
                        // mode 2.
                        alterapol = alterapol == 2 ? alterapol : 1;
                        txtpolitica.Text = item.g_politica.ToString();
                        txtnomepolitica.Text = item.g_descpolitica;
                        txtdescpol.Text = item.g_desconto.ToString();
                    }
                }
            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtpolitica_Leave(object sender, EventArgs e) {
            try {
                CL_PoliticaVendas politica = txtpolitica.Text != "" ? new NG_PoliticaVendas().buscaPoliticaVendas(Convert.ToInt32(txtpolitica.Text.Replace(".", "")), con) : null;
                txtnomepolitica.Text = politica != null ? politica.p_nome : "";
            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The two pairs are always opposite, so either the confirm and abandon buttons are active
        /// or the manage and delete buttons are, never both.
        /// </summary>
        private void habilitaPolitica(bool ativa) {
            btnConfirmaPolitica.Enabled = ativa;
            btnAbandonaPolitica.Enabled = ativa;
            btnManutPolitica.Enabled = !ativa;
            btnExcluiPolitica.Enabled = !ativa;
        }

        /// <summary>
        /// Back to browsing the price policies: fields cleared and the grid reloaded.
        /// </summary>
        private void preparaNovo() {
            alterapol = 0;
            habilitaPolitica(false);
            txtcodpol.Text = "";
            txtpolitica.Text = "";
            txtnomepolitica.Text = "";
            // The discount box is reset to 0 rather than emptied, unlike the other policy fields.
            txtdescpol.Text = "0";
            // The grid is reloaded only when a group code is present.
            if (txtcomcod.Text != "") {
                carregarGrid();
            }
        }
    }
}
