/*
 * A Windows Forms screen for issuing an outgoing note. Its fields hold what each lookup found:
 * participant, condition, product, taxation, salesperson and state parameter. Leave handlers and
 * search dialogs fill these fields, and the buttons read them. Taxation can only be resolved after
 * the product and participant are set, and Confirm stays disabled until it is. Finalize checks the
 * header and builds one note record from the fields and the item list. It hands that record to the
 * transport dialog, and preparaNovo then resets the shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using BRISATEC.PESQUISAS;

namespace BRISATEC.FATURAMENTO
{
    // The screen's state and the steps that no other piece holds: an item typed in the product
    // fields is added (btnConfirma), the note is put together from the header and its items and
    // handed to the transport step (btnFinalizar), and the screen is cleared for the next note.
    public partial class emite_NFeSaida : Form
    {
        System.ComponentModel.IContainer components = null;
        string con;
        string tipooperacao;
        /// <summary>
        /// Copied into the note, and also picks the argument order of the state-parameter lookup: 2
        /// passes the company's state first, any other value passes the participant's state first.
        /// </summary>
        int tipo;
        CL_Dalbetor objDalbetor;
        CL_Empresa objEmpresa;
        CL_Particip objParticip, objParticipEntrega, objParticipRetirada;
        CL_Partcomplende objPartCompl, objPartComplEntrega, objPartComplRetirada;
        CL_Condic objCondic;
        CL_Convenio objConvenio;
        CL_Grupo objGrupo;
        CL_Tribut objTribut;
        CL_Stribest objStribest;
        CL_Est objEst;
        CL_Clasite objNcm;
        CL_ProdGradeQtde objProdGrade;
        CL_Pedido objPedido;
        /// <summary>
        /// Items confirmed for the current note; btnFinalizar sums them and refuses to continue
        /// when the list is null or empty.
        /// </summary>
        List<CL_Movest> objListMovest;
        List<CL_Est> objListEstEstoque;
        List<CL_Naovenda> objListNaoVenda;
        /// <summary>
        /// Referenced notes, passed to the note as notaref; preparaNovo sets it back to null.
        /// </summary>
        List<CL_Movnf> objListNotasRef;
        string moddoc, serie, notaEmpresa, consfinal, wmodemissao, ibgeserv, ctacre;
        string liberaCred, liberaCredNegativo, nfsubtri, entdevl;
        int nota, msernfr, codend, hiscre;
        double limite;

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            // Without a found product nothing is recorded, and focus returns to the product code.
            if (objEst == null)
            {
                MessageBox.Show("Informe o produto", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtEstCod.Focus();
                return;
            }
            gravaProduto();
        }

        // The item's taxation: the code in txtTribut gives the rule and, by the states the goods
        // leave and reach, its state parameter (rate, CFOP) that gravaProduto reads. The item can
        // be confirmed once both are found.
        private void txtTribut_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both are cleared first, so a skipped or failed lookup leaves them null and
                // Confirm ends up disabled.
                objTribut = null;
                objStribest = null;
                // The "0" prefix makes an empty box parse as 0 instead of throwing, and dots are
                // stripped, so "1.234" becomes 1234; any other non-digit throws and is caught
                // below.
                int trib = Convert.ToInt32("0" + txtTribut.Text.Replace(".", "").Trim());
                // With no product, no participant or a code of 0, no lookup is made.
                if (objEst != null && objParticip != null && trib > 0)
                {
                    objTribut = new NG_Tribut().buscaTribut(trib, con);
                    if (objTribut != null)
                        objStribest = tipo == 2 ? new NG_Stribest().buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objParticip.p_est, con)
                            : new NG_Stribest().buscaStribest(objTribut.tri_cod, objParticip.p_est, objEmpresa.emp_est, con);
                    // This also fires when the taxation code itself was not found, since
                    // objStribest then stays null.
                    if (objStribest == null)
                        MessageBox.Show("Não foi possível localizar o parâmetro para o estado. Tributação: " + trib, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                        txtIcms.Text = objStribest.s_aliq.ToString();
                }
                // Confirm is enabled only when a state parameter was found on this pass.
                btnConfirma.Enabled = objStribest != null;
            }
            catch (Exception ex)
            {
                // Errors are logged with their full text and also shown in full to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPesqProd_Click(object sender, EventArgs e)
        {
            Frm_PesqProdutos pesq = new Frm_PesqProdutos();
            // The dialog leaves est null when nothing was picked, so the product fields are then
            // left untouched.
            pesq.ShowDialog(con);
            if (pesq.est != null)
            {
                txtEstCod.Text = pesq.est.est_cod;
                // The chosen code is passed through the same Leave handler as a typed code, so
                // both paths load the product the same way.
                txtEstCod_Leave(sender, e);
            }
        }

        // The salesperson of the note, by code.
        private void txtCodVend_Leave(object sender, EventArgs e)
        {
            try
            {
                int cod = Convert.ToInt32("0" + txtCodVend.Text.Replace(".", "").Trim());
                // A code of 0 clears the salesperson silently; a nonzero code that is not found
                // clears the name and warns.
                objConvenio = cod > 0 ? new NG_Convenio().buscaConvenio(cod, con) : null;
                txtVend.Text = objConvenio == null ? "" : objConvenio.con_nome;
                if (cod > 0 && objConvenio == null)
                    MessageBox.Show("Vendedor não encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // A return of the quantities typed per item in the referenced notes' grid.
        private void btnDevolParcial_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so devolver sees the last quantity typed in the
            // grid.
            gvRef.EndEdit();
            devolver("PARCIAL");
        }

        private void btnFinalizar_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in order, participant, condition, then items, and each stops at
                // the first missing one with focus on its field.
                if (objParticip == null)
                {
                    MessageBox.Show("Informe o participante", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtParticip.Focus();
                    return;
                }
                if (objCondic == null)
                {
                    MessageBox.Show("Informe a condição", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtCondic.Focus();
                    return;
                }
                if (objListMovest == null || objListMovest.Count == 0)
                {
                    MessageBox.Show("Não há itens na nota", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEstCod.Focus();
                    return;
                }

                CL_Movnf objNf = new CL_Movnf();
                objNf.nf_moddoc = moddoc;
                objNf.nf_nota = nota;
                objNf.nf_serie = serie;
                objNf.nf_tipo = tipo;
                // The ISS rate comes from whichever taxation was looked up last, or 0 when there
                // is none.
                objNf.nf_aliqiss = objTribut == null ? 0 : objTribut.tri_pcissq;
                // When an address complement is selected, its document, city, name and state
                // registration replace the participant's own.
                objNf.nf_cgc = objPartCompl == null ? objParticip.p_cgc : objPartCompl.pc_cnpj;
                objNf.nf_clicida = objPartCompl == null ? objParticip.p_cida : objPartCompl.pc_cida;
                objNf.nf_clicod = objParticip.p_clicod;
                objNf.nf_clnome = objPartCompl == null ? objParticip.p_nome : objPartCompl.pc_nome;
                objNf.nf_codend = codend;
                objNf.nf_condic = objCondic.c_cod;
                // The salesperson code is parsed again from the text box rather than taken from
                // objConvenio, and nf_vend below copies it.
                objNf.nf_conven = Convert.ToInt32("0" + txtCodVend.Text.Replace(".", "").Trim());
                // Convert.ToDateTime throws on an unreadable date, which ends in the catch below
                // with nothing opened.
                objNf.nf_data = Convert.ToDateTime(txtEmis.Text);
                objNf.nf_desc = objCondic.c_nome;
                objNf.nf_emissao = Convert.ToDateTime(txtEmis.Text);
                objNf.nf_empresa = "S";
                // The CFOP of the state parameter wins, then the group code, and finally an empty
                // string.
                objNf.nf_grupo = objStribest != null ? objStribest.s_cfop : (objGrupo != null ? objGrupo.gru_cod : "");
                objNf.nf_iest = objPartCompl == null ? objParticip.p_iest : objPartCompl.pc_iest;
                objNf.nf_indpres = cmbIndicador.SelectedValue.ToString();
                objNf.nf_pedido = Convert.ToInt32("0" + txtPedido.Text.Replace(".", "").Trim());
                objNf.nf_usuario = objDalbetor.u_codigo;
                objNf.nf_dalbetor = objDalbetor.u_email;
                objNf.nf_vend = objNf.nf_conven;
                objNf.nf_venda = objCondic.c_venda;
                objNf.nf_vendnome = txtVend.Text;
                objNf.particip = objParticip;
                objNf.condic = objCondic;
                objNf.entrega = objPartComplEntrega;
                objNf.retirada = objPartComplRetirada;
                objNf.notaref = objListNotasRef;
                // Items marked "S" in mov_issqn add to the service total and all others to the
                // product total; for example, 100 marked "S" and 50 unmarked give 100 and 50.
                // Every tax and discount total sums all items.
                foreach (CL_Movest m in objListMovest)
                {
                    if (m.mov_issqn == "S")
                        objNf.nf_totserv += m.mov_valor1;
                    else
                        objNf.nf_totiten += m.mov_valor1;
                    objNf.nf_baseicm += m.mov_base;
                    objNf.nf_baseicmefet += m.mov_baseefet;
                    objNf.nf_toticm += m.mov_imp;
                    objNf.nf_subtri += m.mov_subtri;
                    objNf.nf_icmsub += m.mov_icmsub;
                    objNf.nf_totipi += m.mov_ipi;
                    objNf.nf_totpis += m.mov_vlpis;
                    objNf.nf_totcof += m.mov_vlcof;
                    objNf.nf_totdesc += m.mov_vldesc;
                }
                // The note total is taken from the screen's total box, rounded to two places, and
                // is not the sum built above.
                objNf.nf_totnota = Math.Round(Convert.ToDouble(txtTotNota.Text), 2);

                emite_NFeTransp f1 = new emite_NFeTransp(con, objNf, objListMovest, objEmpresa, tipooperacao, consfinal, moddoc, nota, notaEmpresa, objListNaoVenda, objDalbetor);
                f1.ShowDialog();
                // Any other return value leaves the screen as it is, so the same note can be
                // corrected and finalized again.
                if (f1.retorno == "OK" || f1.retorno == "ERRO")
                    preparaNovo();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // A new note: items, totals, customer, condition and references are cleared and the next
        // number is read again.
        private void preparaNovo()
        {
            try
            {
                // Fresh empty lists replace the old ones, so the next note starts with no items.
                objListMovest = new List<CL_Movest>();
                objListEstEstoque = new List<CL_Est>();
                objListNotasRef = null;
                gvMovest.DataSource = null;
                gvRef.DataSource = null;
                objParticip = null;
                objCondic = null;
                objEst = null;
                objPedido = null;
                objPartCompl = null;
                limite = 0;
                liberaCred = "N";
                liberaCredNegativo = "N";
                ibgeserv = "";
                txtParticip.Text = "";
                // Participant and condition fields are reopened for the next note.
                txtParticip.Enabled = true;
                txtCondic.Text = "";
                txtCondic.Enabled = true;
                txtPedido.Text = "0";
                txtCfop.Text = "";
                txtNomeEndereco.Text = "";
                // Every total box shows "0" again, including txtTotNota, which btnFinalizar reads
                // as the note total.
                foreach (var t in new[] { txtTotProd, txtTotDesc, txtTotIcms, txtTotIcmsst, txtTotIpi, txtTotfcp, txtTotComis, txtTotNota })
                    t.Text = "0";
                limpaTxtEst();
                limpaDadosEntrega();
                limpaDadosRetirada();
                habilitaTxtEmis(true);
                tabControl1.SelectedIndex = 0;
                // The next note number is read only after every field has been cleared.
                verificaNota();
                txtCondic.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
