/*
 * Loads a CL_Projeto record into the project form and runs two installment panels for the same
 * project: receivables (CL_Duprec, held in objListDuprec) and payables (CL_Duppag, held in
 * objListDuppag). Both panels follow the same cycle. A Manut or Excluir button sets the mode flag
 * (alteraRec or alteraDesp) and enables the panel. Leaving the parcel box loads a matching
 * installment. Confirm validates the fields and saves through NG_Duprec or NG_Duppag, and then the
 * list is reloaded, the panel is disabled, the fields are cleared and calculaSaldo recomputes the
 * totals. The two lists are shared state read by the numbering, lookup and balance code, so they
 * must be refreshed before calculaSaldo runs. Most methods catch any exception, log it with
 * NG_Funcoes.gravaErro and show its full text instead of letting it escape.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_Projeto : Form
    {
        /// <summary>
        /// Copies every field of objProjeto into the form controls, converting numbers to text and
        /// coded strings into radio buttons, check boxes and combo selections; any exception aborts
        /// the rest of the copy, so controls after the failing line keep their previous values.
        /// </summary>
        private void setDadosProjeto(CLASSE.CL_Projeto objProjeto)
        {
            try
            {
                // Marks the form as editing an existing record (1) unless it is already in mode 2,
                // which is kept; for example altera 0 becomes 1, and 2 stays 2.
                altera = altera == 2 ? altera : 1;
                txtNomeObra.Text = objProjeto.prj_nome;
                txtTpObra.Text = objProjeto.prj_tpobra;
                // The participant box is filled from objParticip, not from objProjeto, so
                // objParticip must already be set before this method runs; on focus
                // txtParticip_Enter replaces this text with the numeric p_clicod.
                txtParticip.Text = objParticip.p_codNome;
                cmbResp.SelectedValue = objProjeto.prj_resptec;
                txtArea.Text = objProjeto.prj_area.ToString();
                txtArt.Text = objProjeto.prj_art;
                txtCadMun.Text = objProjeto.prj_cadmun;
                // Only the exact code "C" selects commercial; any other value, including an empty
                // string, falls through to residential.
                if (objProjeto.prj_tpproj == "C")
                {
                    rdbComercial.Checked = true;
                }
                else
                {
                    rdbResidencial.Checked = true;
                }
                txtPavimento.Text = objProjeto.prj_pavim.ToString();
                txtValorAcert.Text = objProjeto.prj_vlracert.ToString();
                // An unset DateTime prints as "01/01/0001" in a day/month or month/day short-date
                // format, so that text is shown as an empty box; this comparison and the ones
                // below depend on the current culture's short-date pattern producing that exact
                // string.
                txtDtOrc.Text = objProjeto.prj_dtorc.ToShortDateString() == "01/01/0001" ? "" : objProjeto.prj_dtorc.ToShortDateString();
                txtDtAprov.Text = objProjeto.prj_dtaprov.ToShortDateString() == "01/01/0001" ? "" : objProjeto.prj_dtaprov.ToShortDateString();
                txtFormaPgto.Text = objProjeto.prj_fpgto;
                txtPrazo.Text = objProjeto.prj_dtprazo.ToShortDateString() == "01/01/0001" ? "" : objProjeto.prj_dtprazo.ToShortDateString();
                txtDtInicio.Text = objProjeto.prj_dtinicio.ToShortDateString() == "01/01/0001" ? "" : objProjeto.prj_dtinicio.ToShortDateString();
                txtDtFim.Text = objProjeto.prj_dtfim.ToShortDateString() == "01/01/0001" ? "" : objProjeto.prj_dtfim.ToShortDateString();
                // An empty code sets SelectedItem to null, which clears the combo's selection
                // rather than searching for an empty item.
                cmbSituac.SelectedItem = objProjeto.prj_situac == "" ? null : objProjeto.prj_situac.ToString();
                txtBanco.Text = objProjeto.prj_banco;
                txtModalidade.Text = objProjeto.prj_modalid;
                // Only "P" selects own capital; every other value selects financed.
                if (objProjeto.prj_capital == "P")
                {
                    rdbProprio.Checked = true;
                }
                else
                {
                    rdbFinan.Checked = true;
                }
                //projeto
                txtVlrConstr.Text = objProjeto.prj_vlrconstr.ToString();
                // Numeric fields are shown with ToString, so their format follows the current
                // culture, for example a decimal comma where that culture uses one.
                txtVlrTerreno.Text = objProjeto.prj_vlrterreno.ToString();
                txtVlrAcertProj.Text = objProjeto.prj_vlracertproj.ToString();
                txtDtOrcProj.Text = objProjeto.prj_dtorcproj.ToShortDateString() == "01/01/0001" ? "" : objProjeto.prj_dtorcproj.ToShortDateString();
                txtDtAprovProj.Text = objProjeto.prj_dtaprovproj.ToShortDateString() == "01/01/0001" ? "" : objProjeto.prj_dtaprovproj.ToShortDateString();
                txtFormaPgtoProj.Text = objProjeto.prj_fpgtoproj;
                txtPrazoProj.Text = objProjeto.prj_dtprazoproj.ToShortDateString() == "01/01/0001" ? "" : objProjeto.prj_dtprazoproj.ToShortDateString();
                cmbSituacProj.SelectedItem = objProjeto.prj_situacproj == "" ? null : objProjeto.prj_situacproj.ToString();
                txtDtInicioProj.Text = objProjeto.prj_dtinicioproj.ToShortDateString() == "01/01/0001" ? "" : objProjeto.prj_dtinicioproj.ToShortDateString();
                txtDtFimProj.Text = objProjeto.prj_dtfimproj.ToShortDateString() == "01/01/0001" ? "" : objProjeto.prj_dtfimproj.ToShortDateString();
                // Only "V" selects the per-visit option; anything else selects monthly.
                if (objProjeto.prj_visita == "V")
                {
                    rdbVisita.Checked = true;
                }
                else
                {
                    rdbMensal.Checked = true;
                }
                txtConstrutor.Text = objProjeto.prj_construtor;
                txtcep.Text = objProjeto.prj_cep;
                txtnr.Text = objProjeto.prj_nr;
                txtUf.Text = objProjeto.prj_uf;
                txtEnde.Text = objProjeto.prj_ende;
                txtCida.Text = objProjeto.prj_cida;
                txtBairro.Text = objProjeto.prj_bairro;
                txtInscCad.Text = objProjeto.prj_insccad;
                txtSetor.Text = objProjeto.prj_setor;
                txtQuadra.Text = objProjeto.prj_quadra;
                txtLote.Text = objProjeto.prj_lote;
                txtCno.Text = objProjeto.prj_cno;
                txtMatricula.Text = objProjeto.prj_matricula;
                txtAlvara.Text = objProjeto.prj_alvara;
                txtHabite.Text = objProjeto.prj_habite;

                //observações
                txtObs.Text = objProjeto.prj_obsadc;
                txtObsRecepcao.Text = objProjeto.prj_obsrecep;
                txtObsBanheiroC.Text = objProjeto.prj_obsbanheiroc;
                txtObsEscritorioC.Text = objProjeto.prj_obsescritc;
                txtObsSala.Text = objProjeto.prj_obssala;
                txtObsSalaReuniao.Text = objProjeto.prj_obsreuniao;
                txtObsAdmin.Text = objProjeto.prj_obsadmin;
                txtObsFinanc.Text = objProjeto.prj_obsfinanc;
                txtObsCopa.Text = objProjeto.prj_obscopa;
                txtObsRefeitorio.Text = objProjeto.prj_obsrefeit;
                txtObsAuditorio.Text = objProjeto.prj_obsaudit;
                txtObsArquivo.Text = objProjeto.prj_obsarquivo;
                txtObsDepositoC.Text = objProjeto.prj_obsdepositoc;
                txtObsQuartos.Text = objProjeto.prj_obsquartos;
                txtObsBanheiroR.Text = objProjeto.prj_obsbanheiror;
                txtObsGaragem.Text = objProjeto.prj_obsgaragem;
                txtObsServico.Text = objProjeto.prj_obsservico;
                txtObsEstar.Text = objProjeto.prj_obsestar;
                txtObsJantar.Text = objProjeto.prj_obsjantar;
                txtObsSalao.Text = objProjeto.prj_obssalao;
                txtObsCozinha.Text = objProjeto.prj_obscozinha;
                txtObsDepositoR.Text = objProjeto.prj_obsdepositor;
                txtObsEscritorioR.Text = objProjeto.prj_obsescritr;
                txtObsSacada.Text = objProjeto.prj_obssacada;
                txtObsVaranda.Text = objProjeto.prj_obsvaranda;
                txtObsEsquadria.Text = objProjeto.prj_obsesquadria;
                txtObsBeira.Text = objProjeto.prj_obsbeira;
                txtObsPiso.Text = objProjeto.prj_obspiso;
                txtObsTeto.Text = objProjeto.prj_obsteto;
                txtObsCobertura.Text = objProjeto.prj_obscobertura;
                txtObsGeral.Text = objProjeto.prj_obsgeral;
                // As with the situation combos, an empty string clears the selection; a non-empty
                // value that is not among the combo's items also leaves nothing selected.
                cmbTeto.SelectedItem = objProjeto.prj_teto == "" ? null : objProjeto.prj_teto;
                cmbPiso.SelectedItem = objProjeto.prj_piso == "" ? null : objProjeto.prj_piso;
                cmbCobertura.SelectedItem = objProjeto.prj_cobertura == "" ? null : objProjeto.prj_cobertura;
                cmbBeiras.SelectedItem = objProjeto.prj_beiras == "" ? null : objProjeto.prj_beiras;
                cmbEsquadrias.SelectedItem = objProjeto.prj_esquadrias == "" ? null : objProjeto.prj_esquadrias;
                cmbCozinha.SelectedItem = objProjeto.prj_tpcozinha == "" ? null : objProjeto.prj_tpcozinha;
                cmbJantar.SelectedItem = objProjeto.prj_tpjantar == "" ? null : objProjeto.prj_tpjantar;
                cmbServico.SelectedItem = objProjeto.prj_tpservico == "" ? null : objProjeto.prj_tpservico;
                cmbGaragem.SelectedItem = objProjeto.prj_tpgaragem == "" ? null : objProjeto.prj_tpgaragem;
                // Each check box is ticked only for the exact code "S"; an empty string, null or
                // any other letter leaves it unticked.
                ckbChurras.Checked = objProjeto.prj_churras == "S" ? true : false;
                ckbPia.Checked = objProjeto.prj_pia == "S" ? true : false;
                ckbFogao.Checked = objProjeto.prj_fogao == "S" ? true : false;
                ckbForno.Checked = objProjeto.prj_forno == "S" ? true : false;
                ckbBancada.Checked = objProjeto.prj_bancada == "S" ? true : false;
                // Room counts are copied as plain numbers, so a zero count shows as "0" rather
                // than as an empty box.
                txtRecepcao.Text = objProjeto.prj_recepcao.ToString();
                txtBanheiroC.Text = objProjeto.prj_banheiroc.ToString();
                txtEscritorioC.Text = objProjeto.prj_escritorioc.ToString();
                txtSala.Text = objProjeto.prj_salas.ToString();
                txtSalaReuniao.Text = objProjeto.prj_reuniao.ToString();
                txtAdmin.Text = objProjeto.prj_admin.ToString();
                txtFinanceiro.Text = objProjeto.prj_financeiro.ToString();
                txtCopa.Text = objProjeto.prj_copa.ToString();
                txtRefeitorio.Text = objProjeto.prj_refeitorio.ToString();
                txtAuditorio.Text = objProjeto.prj_auditorio.ToString();
                txtArquivo.Text = objProjeto.prj_arquivo.ToString();
                txtDepositoC.Text = objProjeto.prj_depositoc.ToString();
                txtSuite.Text = objProjeto.prj_suite.ToString();
                txtSuiteMaster.Text = objProjeto.prj_suitem.ToString();
                txtDemisuite.Text = objProjeto.prj_demisuite.ToString();
                txtQuartos.Text = objProjeto.prj_quartos.ToString();
                txtBanheiroR.Text = objProjeto.prj_banheiror.ToString();
                txtCozinha.Text = objProjeto.prj_cozinha.ToString();
                txtJantar.Text = objProjeto.prj_jantar.ToString();
                txtEstar.Text = objProjeto.prj_estar.ToString();
                txtServico.Text = objProjeto.prj_servico.ToString();
                txtGaragem.Text = objProjeto.prj_garagem.ToString();
                txtSalao.Text = objProjeto.prj_salao.ToString();
                txtDepositoR.Text = objProjeto.prj_depositor.ToString();
                txtEscritorioR.Text = objProjeto.prj_escritorior.ToString();
                txtSacada.Text = objProjeto.prj_sacada.ToString();
                txtVaranda.Text = objProjeto.prj_varanda.ToString();
                txtPe.Text = objProjeto.prj_pe.ToString();
                txtObsPe.Text = objProjeto.prj_obspe;
                // The budget box mirrors the agreed project value; txtVlrAcertProj_Leave keeps the
                // two in step when the user edits that value later.
                txtOrcamento.Text = txtVlrAcertProj.Text;
            }
            catch (Exception ex)
            {
                // The full exception text, including its stack trace, is logged through the
                // connection con and then shown to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Starts a new receivable. The mode is set to 0, the panel is enabled, and the next parcel
        /// number is proposed with today's emission date.
        /// </summary>
        private void btnManutRec_Click(object sender, EventArgs e)
        {
            try
            {
                // Mode 0 is the value passed to gravaDuprec for a new installment;
                // txtParcRec_Leave switches it to 1 when an existing parcel is loaded.
                alteraRec = 0;
                habilitaRec(true);
                int paR = 0;
                // The loop keeps the dup_parc of the last item in list order and adds one, so a
                // list holding parcels 1, 2 and 3 proposes 4. A null list proposes 1, and an empty
                // list also gives 0 + 1 = 1.
                if (objListDuprec != null)
                {
                    foreach (CLASSE.CL_Duprec objDuprec in objListDuprec)
                    {
                        paR = objDuprec.dup_parc;
                    }
                    paR++;
                }
                else
                {
                    paR++;
                }
                txtParcRec.Text = paR.ToString();
                txtEmisRec.Text = DateTime.Now.ToShortDateString();
                // Focus goes to the due date, skipping the parcel box whose Leave handler would
                // otherwise look the proposed number up.
                txtVctoRec.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Switches the receivable panel between editing and browsing; the Manut and Excluir
        /// buttons are always set opposite to the panel, so neither can be pressed while an edit is
        /// open.
        /// </summary>
        private void habilitaRec(bool ativa)
        {
            try
            {
                gbReceitas.Enabled = ativa;
                btnConfRec.Enabled = ativa;
                btnAbandonarRec.Enabled = ativa;
                btnManutRec.Enabled = !ativa;
                btnExcluirRec.Enabled = !ativa;
                gvRec.Enabled = ativa;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnExcluirRec_Click(object sender, EventArgs e)
        {
            try
            {
                // Mode 2 is kept by txtParcRec_Leave when a parcel is loaded, so the following
                // confirm passes 2 to gravaDuprec for the chosen installment.
                alteraRec = 2;
                habilitaRec(true);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds a CL_Duprec from the panel, checks emission date, due date and value in that
        /// order, and saves it. On success it reloads the list, closes the panel, clears it and
        /// recomputes the totals.
        /// </summary>
        private void btnConfRec_Click(object sender, EventArgs e)
        {
            try
            {
                CLASSE.CL_Duprec objDupRec = new CLASSE.CL_Duprec();
                // A date box counts as filled only when its trimmed text is exactly 10 characters,
                // such as "05/03/2024"; anything shorter becomes the unset date, which the checks
                // below reject. Ten characters that do not form a valid date make
                // Convert.ToDateTime throw, and the catch block reports it.
                objDupRec.dup_emis = txtEmisRec.Text.Trim().Length == 10 ? Convert.ToDateTime(txtEmisRec.Text) : Convert.ToDateTime("01/01/0001");
                // Dots are stripped so that a code shown with thousands separators, such as
                // "1.234", parses as 1234; empty text throws and is reported by the catch block.
                objDupRec.dup_cod = Convert.ToInt32(txtCodigo.Text.Replace(".", ""));
                objDupRec.dup_parc = Convert.ToInt32(txtParcRec.Text.Replace(".", ""));
                objDupRec.dup_vcto = txtVctoRec.Text.Trim().Length == 10 ? Convert.ToDateTime(txtVctoRec.Text) : Convert.ToDateTime("01/01/0001"); ;
                // The payment date stays as text; an incomplete entry is stored as an empty
                // string, which calculaSaldo treats as still to be received.
                objDupRec.dup_pgto = txtPgtoRec.Text.Trim().Length == 10 ? txtPgtoRec.Text.Trim() : "";
                // The customer code comes from objParticip, so a receivable cannot be built until
                // a participant is loaded.
                objDupRec.dup_codcli = objParticip.p_clicod;
                objDupRec.dup_valor = Convert.ToDouble(txtValorRec.Text);
                objDupRec.dup_obs1 = txtObs1Rec.Text.Trim();
                objDupRec.dup_obs2 = txtObs2Rec.Text.Trim();
                objDupRec.dup_ccusto = Convert.ToInt32(cmbCentroRec.SelectedValue);
                objDupRec.dup_movdig = DateTime.Now;
                // A paid installment is recorded as paid and received in full; there is no partial
                // payment, so paying a 500 installment sets both amounts to 500.
                if (objDupRec.dup_pgto != "")
                {
                    objDupRec.dup_vlpgto = objDupRec.dup_valor;
                    objDupRec.dup_vlrrec = objDupRec.dup_valor;
                }
                else
                {
                    objDupRec.dup_vlpgto = 0;
                    objDupRec.dup_vlrrec = 0;
                }
                // The unset-date checks compare short-date text with "01/01/0001", so they rely on
                // the same culture-dependent format as setDadosProjeto.
                if (objDupRec.dup_emis.ToShortDateString() != "01/01/0001")
                {
                    if (objDupRec.dup_vcto.ToShortDateString() != "01/01/0001")
                    {
                        if (objDupRec.dup_valor != 0)
                        {
                            // gravaDuprec receives the mode flag and the user's e-mail and returns
                            // "OK" on success; any other returned text is treated as an error
                            // message and shown below.
                            string retorno = NEGOCIO.NG_Duprec.gravaDuprec(objDupRec, alteraRec, objDalbetor.u_email, "", con);
                            if (retorno == "OK")
                            {
                                // The list must be reloaded before calculaSaldo, which sums
                                // objListDuprec; limpaRec runs after habilitaRec, so the cleared
                                // fields sit in a disabled panel.
                                buscaDuprec();
                                habilitaRec(false);
                                limpaRec();
                                calculaSaldo();
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível gravar a receita. Erro: " + retorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Verificar Valor", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Verificar Vencimento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("Verificar Emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reloads this project's receivables into objListDuprec and the grid. The filter is built
        /// from the numeric project code, so a code such as "1.234" becomes "WHERE dup_cod=1234".
        /// </summary>
        private void buscaDuprec()
        {
            try
            {
                // The grid is unbound before the query, so it stays empty if the query fails.
                gvRec.DataSource = null;
                objListDuprec = new NEGOCIO.NG_Duprec().buscaDuprec("WHERE dup_cod=" + Convert.ToInt32(txtCodigo.Text.Replace(".", "")), con);
                // A null result is taken as a failed query: the user is warned and objListDuprec
                // stays null, which the numbering and balance code treat as no receivables.
                if (objListDuprec != null)
                {
                    gvRec.DataSource = objListDuprec;
                }
                else
                {
                    MessageBox.Show("Não foi possível listar as receitas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sums both lists into four totals and a balance, treating an installment as settled when
        /// its payment date is filled.
        /// </summary>
        private void calculaSaldo()
        {
            try
            {
                double dupRecebido = 0;
                double dupAReceber = 0;
                double dupPago = 0;
                double dupAPagar = 0;
                // A receivable counts as received when dup_pgto is anything but an empty string,
                // since btnConfRec_Click stores an empty string for an unpaid receivable.
                if (objListDuprec != null)
                {
                    foreach (CLASSE.CL_Duprec objDup in objListDuprec)
                    {
                        if (objDup.dup_pgto != "")
                        {
                            dupRecebido += objDup.dup_valor;
                        }
                        else
                        {
                            dupAReceber += objDup.dup_valor;
                        }
                    }
                }
                if (objListDuppag != null)
                {
                    foreach (CLASSE.CL_Duppag objPag in objListDuppag)
                    {
                        // Payables check for null as well as empty, because btnConfirmaDesp_Click
                        // stores null for an unpaid payable.
                        if (objPag.dup_pgto != "" && objPag.dup_pgto != null)
                        {
                            dupPago += objPag.dup_valor;
                        }
                        else
                        {
                            dupAPagar += objPag.dup_valor;
                        }
                    }
                }
                txtAReceber.Text = dupAReceber.ToString();
                txtRecebido.Text = dupRecebido.ToString();
                txtAPagar.Text = dupAPagar.ToString();
                txtPago.Text = dupPago.ToString();
                // The balance is all receivables minus all payables, paid or not; for example 1000
                // received plus 500 open, less 300 paid and 200 open, gives 1000.
                txtSaldo.Text = ((dupAReceber + dupRecebido) - (dupPago + dupAPagar)).ToString();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Starts a new payable the same way btnManutRec_Click starts a receivable: mode 0 and the
        /// last listed parcel plus one, or 1 when the list is null.
        /// </summary>
        private void btnManutDesp_Click(object sender, EventArgs e)
        {
            try
            {
                alteraDesp = 0;
                habilitaDesp(true);
                int paP = 0;
                if (objListDuppag != null)
                {
                    foreach (CLASSE.CL_Duppag objdupPag in objListDuppag)
                    {
                        paP = objdupPag.dup_parc;
                    }
                    paP++;
                }
                else
                {
                    paP++;
                }
                txtParcDesp.Text = paP.ToString();
                txtEmisDesp.Text = DateTime.Now.ToShortDateString();
                txtVctoDesp.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Switches the payable panel between editing and browsing, always setting the Manut and
        /// Exclui buttons opposite to the panel.
        /// </summary>
        private void habilitaDesp(bool ativa)
        {
            try
            {
                gbDespesa.Enabled = ativa;
                btnConfirmaDesp.Enabled = ativa;
                btnAbandonaDesp.Enabled = ativa;
                btnManutDesp.Enabled = !ativa;
                btnExcluiDesp.Enabled = !ativa;
                gvDesp.Enabled = ativa;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnExcluiDesp_Click(object sender, EventArgs e)
        {
            try
            {
                // Mode 2 survives txtParcDesp_Leave, so the chosen payable is confirmed with that
                // mode.
                alteraDesp = 2;
                habilitaDesp(true);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds a CL_Duppag from the panel, checks emission date, due date and value in that
        /// order, and saves it as a one-item list. A non-null result from gravaDuppag counts as
        /// success.
        /// </summary>
        private void btnConfirmaDesp_Click(object sender, EventArgs e)
        {
            try
            {
                CLASSE.CL_Duppag objDupPag = new CLASSE.CL_Duppag();
                // Unlike receivables, payable dates stay as strings: a 10-character entry is kept
                // as typed and anything else becomes the text "01/01/0001", which the checks below
                // reject.
                objDupPag.dup_emis = txtEmisDesp.Text.Trim().Length == 10 ? txtEmisDesp.Text : "01/01/0001";
                objDupPag.dup_cod = Convert.ToInt32(txtCodigo.Text.Replace(".", ""));
                objDupPag.dup_parc = Convert.ToInt32(txtParcDesp.Text.Replace(".", ""));
                objDupPag.dup_vcto = txtVctoDesp.Text.Trim().Length == 10 ? txtVctoDesp.Text : "01/01/0001";
                // An unpaid payable gets a null payment date, which the IsNullOrEmpty test and
                // calculaSaldo both handle.
                objDupPag.dup_pgto = txtPgtoDesp.Text.Trim().Length == 10 ? txtPgtoDesp.Text.Trim() : null;
                objDupPag.dup_codfor = objParticip.p_clicod;
                objDupPag.dup_valor = Convert.ToDouble(txtValorDesp.Text);
                objDupPag.dup_obs = txtObs1Desp.Text.Trim();
                objDupPag.dup_obs2 = txtObs2Desp.Text.Trim();
                objDupPag.dup_ccusto = Convert.ToInt32(cmbCentroDesp.SelectedValue);
                // A filled payment date records the full value as paid; otherwise the paid amount
                // is 0.
                if (!string.IsNullOrEmpty(objDupPag.dup_pgto))
                {
                    objDupPag.dup_vlpgto = objDupPag.dup_valor;
                }
                else
                {
                    objDupPag.dup_vlpgto = 0;
                }
                if (objDupPag.dup_emis != "01/01/0001")
                {
                    if (objDupPag.dup_vcto != "01/01/0001")
                    {
                        if (objDupPag.dup_valor != 0)
                        {
                            List<CLASSE.CL_Duppag> ListDupPg = new List<CLASSE.CL_Duppag>();
                            ListDupPg.Add(objDupPag);
                            // gravaDuppag returns a list that replaces objListDuppag; a null
                            // result also leaves objListDuppag null.
                            objListDuppag = NEGOCIO.NG_Duppag.gravaDuppag(alteraDesp, ListDupPg, "", con);
                            if (objListDuppag != null)
                            {
                                // buscaDuppag is called before calculaSaldo, which reads
                                // objListDuppag.
                                buscaDuppag();
                                habilitaDesp(false);
                                limpaDesp();
                                calculaSaldo();
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível gravar a despesa", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Verificar Valor", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Verificar Vencimento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("Verificar Emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Cancels a receivable edit without saving: the panel is disabled and its fields are
        /// reset. alteraRec is not reset here; the next Manut or Excluir click sets it again.
        /// </summary>
        private void btnAbandonarRec_Click(object sender, EventArgs e)
        {
            try
            {
                habilitaRec(false);
                limpaRec();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Resets the payable panel: the parcel and value boxes get "0", dates and notes are
        /// emptied, and the cost centre is set to value 0.
        /// </summary>
        private void limpaDesp()
        {
            try
            {
                txtParcDesp.Text = "0";
                txtEmisDesp.Text = "";
                txtObs1Desp.Text = "";
                txtObs2Desp.Text = "";
                txtPgtoDesp.Text = "";
                txtValorDesp.Text = "0";
                txtVctoDesp.Text = "";
                cmbCentroDesp.SelectedValue = 0;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Resets the receivable panel the same way; a parcel of "0" makes txtParcRec_Leave close
        /// the panel if that box is left.
        /// </summary>
        private void limpaRec()
        {
            try
            {
                txtParcRec.Text = "0";
                txtEmisRec.Text = "";
                txtVctoRec.Text = "";
                txtPgtoRec.Text = "";
                txtValorRec.Text = "0";
                txtObs1Rec.Text = "";
                txtObs2Rec.Text = "";
                cmbCentroRec.SelectedValue = 0;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txtValorAcert_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Enter moves focus to the next control and Shift+Enter to the previous one, wrapping at
        /// the ends. Suppressing the key press keeps Enter from also reaching the focused control.
        /// </summary>
        private void Cad_Projeto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Looks up the typed parcel number in objListDuprec. A match fills the panel for editing;
        /// a zero or unmatched number disables and clears it.
        /// </summary>
        private void txtParcRec_Leave(object sender, EventArgs e)
        {
            try
            {
                // Dots are stripped as in the other number boxes; text that is not a number throws
                // and is reported by the catch block.
                int parR = Convert.ToInt32(txtParcRec.Text.Replace(".", ""));
                if (parR != 0)
                {
                    CLASSE.CL_Duprec objDupRec = null;
                    if (objListDuprec != null)
                    {
                        foreach (CLASSE.CL_Duprec objDup in objListDuprec)
                        {
                            // The loop does not stop at the first match, so if two items share a
                            // parcel number the last one in the list is loaded.
                            if (objDup.dup_parc == parR)
                            {
                                objDupRec = objDup;
                            }
                        }
                    }
                    if (objDupRec != null)
                    {
                        // Loading an existing parcel switches mode 0 to 1, while mode 2 from
                        // btnExcluirRec_Click is kept.
                        alteraRec = alteraRec == 2 ? alteraRec : 1;
                        // Receivable dates are DateTime values, so they are formatted back to
                        // short-date text for the boxes.
                        txtEmisRec.Text = objDupRec.dup_emis.ToShortDateString();
                        txtVctoRec.Text = objDupRec.dup_vcto.ToShortDateString();
                        txtPgtoRec.Text = objDupRec.dup_pgto;
                        txtValorRec.Text = objDupRec.dup_valor.ToString();
                        txtObs1Rec.Text = objDupRec.dup_obs1;
                        txtObs2Rec.Text = objDupRec.dup_obs2;
                        cmbCentroRec.SelectedValue = objDupRec.dup_ccusto;
                    }
                    else
                    {
                        // A number with no matching installment also closes the panel and clears
                        // it, including a new parcel number proposed by btnManutRec_Click.
                        habilitaRec(false);
                        limpaRec();
                    }
                }
                else
                {
                    habilitaRec(false);
                    limpaRec();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does the same lookup as txtParcRec_Leave for payables, where the last matching parcel in
        /// objListDuppag wins.
        /// </summary>
        private void txtParcDesp_Leave(object sender, EventArgs e)
        {
            try
            {
                int parP = Convert.ToInt32(txtParcDesp.Text.Replace(".", ""));
                if (parP != 0)
                {
                    CLASSE.CL_Duppag objDupPag = null;
                    if (objListDuppag != null)
                    {
                        foreach (CLASSE.CL_Duppag objDup in objListDuppag)
                        {
                            if (objDup.dup_parc == parP)
                            {
                                objDupPag = objDup;
                            }
                        }
                    }
                    if (objDupPag != null)
                    {
                        // Loading an existing payable switches mode 0 to 1 and keeps mode 2.
                        alteraDesp = alteraDesp == 2 ? alteraDesp : 1;
                        // Payable dates are already strings, so they are copied without
                        // formatting; a null payment date leaves the box empty.
                        txtEmisDesp.Text = objDupPag.dup_emis;
                        txtVctoDesp.Text = objDupPag.dup_vcto;
                        txtPgtoDesp.Text = objDupPag.dup_pgto;
                        txtValorDesp.Text = objDupPag.dup_valor.ToString();
                        txtObs1Desp.Text = objDupPag.dup_obs;
                        txtObs2Desp.Text = objDupPag.dup_obs2;
                        cmbCentroDesp.SelectedValue = objDupPag.dup_ccusto;
                    }
                    else
                    {
                        habilitaDesp(false);
                        limpaDesp();
                    }
                }
                else
                {
                    habilitaDesp(false);
                    limpaDesp();
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void txtVlrAcertProj_Leave(object sender, EventArgs e)
        {
            // Keeps the budget box equal to the agreed project value whenever that box loses
            // focus.
            txtOrcamento.Text = txtVlrAcertProj.Text;
        }

        /// <summary>
        /// While the participant box has focus it shows the numeric customer code instead of the
        /// code-and-name text set by setDadosProjeto; nothing is changed when objParticip is null.
        /// </summary>
        private void txtParticip_Enter(object sender, EventArgs e)
        {
            if (objParticip != null)
            {
                txtParticip.Text = objParticip.p_clicod.ToString();
            }
        }

        private void btnAbandonaDesp_Click(object sender, EventArgs e)
        {
            try
            {
                habilitaDesp(false);
                limpaDesp();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
