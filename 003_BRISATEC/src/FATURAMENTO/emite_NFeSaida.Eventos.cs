/*
 * Drives the form that issues an outgoing invoice. The constructor stores the connection, the
 * operation type, tipo and the user, adjusts the tab pages and the pre-note button, loads the
 * company and calls verificaNota, which picks the document model, series and next number. When the
 * condition box loses focus, txtCondic_Leave loads the sale condition and its fiscal group, checks
 * the CFOP direction against the operation, sets the substitution or return flag, switches between
 * item entry and free description, and for conditions that require referenced notes loads their
 * stock items into gvRef. buscaSaldoCredito weighs the participant's open amounts against the
 * credit limit and can ask for a password; after a correct password, gravaHistorico stores a
 * written justification and sets liberaCred to "S". Form fields such as objParticip, objCondic,
 * objGrupo, objEmpresa, limite and liberaCred carry state between these handlers. Most methods log
 * exceptions with NG_Funcoes.gravaErro and show them.
 */
using CLASSE;
using BRISATEC.OUTROS;
using BRISATEC.PESQUISAS;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeSaida : Form
    {
        /// <summary>
        /// Keeps the passed record in objPartComplEntrega and copies its address fields into the
        /// delivery text boxes. A null record passes the assignment but throws on the first field
        /// read, which lands in the catch.
        /// </summary>
        private void setDadosEntrega(CL_Partcomplende objPartComplAux)
        {
            try
            {
                objPartComplEntrega = objPartComplAux;
                txtBairroEntrega.Text = objPartComplAux.pc_bairro;
                txtCidadeEntrega.Text = objPartComplAux.pc_cida;
                txtCodEntrega.Text = objPartComplAux.pc_codigo.ToString();
                txtComendEntrega.Text = objPartComplAux.pc_compl;
                txtEndeEntrega.Text = objPartComplAux.pc_ende;
                txtIbgeEntrega.Text = objPartComplAux.pc_ibge;
                txtNrEntrega.Text = objPartComplAux.pc_nr;
                txtUfEntrega.Text = objPartComplAux.pc_uf;
            }
            catch (Exception x)
            {
                NG_Funcoes.gravaErro(x.ToString(), con);
                MessageBox.Show("ERRO: " + x.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks credit only when the company parameter p_ancredit is "S" and both a condition and
        /// a participant are chosen. The remaining limit is p_lcred minus four amounts from
        /// NG_Particip.buscaCreditoDisponivel. Rejecting a sale means clearing objParticip and
        /// txtParticip and sending focus back there; accepting it means a correct password followed
        /// by gravaHistorico.
        /// </summary>
        private void buscaSaldoCredito()
        {
            try
            {
                if (objEmpresa.parametros.p_ancredit == "S") //Controla crédito na Emissão da NF
                {
                    if (objCondic != null) //verifica se algum cadastro já foi informado
                    {
                        if (objParticip != null)
                        {
                            // All four queries use the current time and the participant's code.
                            // The numeric mode and the text key pick which open amount is summed,
                            // and they are passed to NG_Particip unchanged.
                            double vlAtraso = NG_Particip.buscaCreditoDisponivel(DateTime.Now, objParticip.p_clicod, 1, "DUPREC", con);
                            double vlLimite = NG_Particip.buscaCreditoDisponivel(DateTime.Now, objParticip.p_clicod, 2, "DUPREC", con);
                            double vlPedido = NG_Particip.buscaCreditoDisponivel(DateTime.Now, objParticip.p_clicod, 0, "PEDIDO", con);
                            double vlRequis = NG_Particip.buscaCreditoDisponivel(DateTime.Now, objParticip.p_clicod, 0, "REQUIS", con);
                            // valeDiasVencido stays 0 when emp_pont2 is 0, so the overdue-days
                            // branch below can never be taken in that case.
                            double valeDiasVencido = 0;
                            if (objEmpresa.emp_pont2 != 0)
                                valeDiasVencido = NG_Particip.buscaCreditoDisponivel(DateTime.Now, objParticip.p_clicod, objEmpresa.emp_pont2, "DUPRECDIAS", con);
                            // limite is a form field, so it keeps its value after this method
                            // returns. Example: p_lcred 1000, vlAtraso 300, vlLimite 900 and the
                            // rest 0 give 1000 - 300 - 900 = -200, which later reaches the
                            // negative-balance branch.
                            limite = objParticip.p_lcred - vlAtraso - vlLimite - vlPedido - vlRequis;
                            // Reset before the checks. Only gravaHistorico sets it to "S", and
                            // only after a justification has been saved.
                            liberaCred = "N";
                            // The lock/release dialog opens whenever any of the four amounts is
                            // positive, whatever the checks below decide; codPedido is always 0
                            // here.
                            if (vlAtraso > 0 || vlLimite > 0 || vlPedido > 0 || vlRequis > 0)
                            {

                                if (vlAtraso > 0)
                                {
                                    MessageBox.Show("Cliente com título em atraso", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                int codPedido = 0;
                                Frm_TrancaLiberaCredito frm = new Frm_TrancaLiberaCredito(objParticip.p_lcred, vlAtraso, vlLimite, vlPedido, vlRequis, codPedido, con);
                                frm.ShowDialog();
                            }
                            // The three branches below run only when the condition has c_dupl "S".
                            // They exclude each other and run in order: participant type first,
                            // then titles overdue by emp_pont2 days, then a limit of zero or less.
                            if (objCondic.c_dupl == "S")
                            {
                                // Types "R" and "9" are refused with no release option: the
                                // participant is cleared and focus returns to txtParticip.
                                if (objParticip.p_tipo == "R" || objParticip.p_tipo == "9")
                                {
                                    DialogResult result = MessageBox.Show("Problema na ficha do cliente, acerte dados cadastrais para continuar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    liberaCred = "N";
                                    objParticip = null;
                                    txtParticip.Text = "";
                                    txtParticip.Focus();
                                }
                                else if (valeDiasVencido > 0)
                                {
                                    // When emp_emissor is "EXCLUSIVE", overdue titles produce no
                                    // prompt and the sale goes on.
                                    if (objEmpresa.emp_emissor != "EXCLUSIVE")
                                    {
                                        DialogResult result = MessageBox.Show("Cliente com título vencido a mais de " + objEmpresa.emp_pont2 + " dias. Deseja liberar a venda?", "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (result == DialogResult.Yes)
                                        {
                                            // The password result is read from f.senha after the
                                            // modal dialog closes. A correct password leads to
                                            // gravaHistorico, whose justification text decides the
                                            // final liberaCred.
                                            Frm_Senha f = new Frm_Senha(con, "S", "N", "S", "N", "N");
                                            f.ShowDialog();
                                            if (f.senha == false)
                                            {
                                                liberaCred = "N";
                                                MessageBox.Show("Não foi possível liberar o cliente. Senha incorreta", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                objParticip = null;
                                                txtParticip.Text = "";
                                                txtParticip.Focus();
                                            }
                                            else { gravaHistorico("TÍTULOS VENCIDOS A MAIS DE " + objEmpresa.emp_pont2 + ". LIBERAÇÃO NFe: " + nota + " SÉRIE: " + serie); }
                                        }
                                        else
                                        {
                                            // Answering No clears the participant in the same way
                                            // as a wrong password, but shows no message.
                                            // liberaCred is already "N" from the reset above.
                                            objParticip = null;
                                            txtParticip.Text = "";
                                            txtParticip.Focus();
                                        }
                                    }
                                }
                                else if (limite <= 0 && objEmpresa.emp_emissor != "EXCLUSIVE")
                                {
                                    // Reached only when no titles are overdue beyond the day limit
                                    // and limite is zero or less. In the example above, -200 lands
                                    // here, unless the issuer is "EXCLUSIVE".
                                    DialogResult result = MessageBox.Show("Problema na ficha do cliente, acerte dados cadastrais para continuar. Deseja liberar a venda?", "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (result == DialogResult.Yes)
                                    {
                                        Frm_Senha f = new Frm_Senha(con, "S", "N", "S", "N", "N");
                                        f.ShowDialog();
                                        if (f.senha == false)
                                        {
                                            liberaCred = "N";
                                            MessageBox.Show("Não foi possível liberar o cliente. Senha incorreta", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            objParticip = null;
                                            txtParticip.Text = "";
                                            txtParticip.Focus();
                                        }
                                        else { gravaHistorico("SALDO NEGATIVO. LIBERAÇÃO NFe: " + nota + " SÉRIE: " + serie); }
                                    }
                                    else
                                    {
                                        objParticip = null;
                                        txtParticip.Text = "";
                                        txtParticip.Focus();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With credit control on but no condition chosen yet, no credit is checked
                        // and focus moves to the condition box so one can be picked first.
                        MessageBox.Show("Não foi possível encontrar a condição de venda.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCondic.Focus();
                    }
                }
                // Runs whether or not credit control is on. For "EXCLUSIVE" issuers, the
                // participant's three info notes are shown joined by spaces if any of them is
                // non-empty.
                if (objParticip != null & objEmpresa.emp_emissor == "EXCLUSIVE")
                {
                    if (objParticip.p_info1 != "" || objParticip.p_info2 != "" || objParticip.p_info3 != "")
                    {
                        MessageBox.Show("Observação no cadastro do participante: " + objParticip.p_info1 + " " + objParticip.p_info2 + " " + objParticip.p_info3, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception x)
            {
                NG_Funcoes.gravaErro(x.ToString(), con);
                MessageBox.Show("ERRO: " + x.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks for a release justification in Frm_HistLiberacao and saves it as a CL_PartHistorico
        /// for the current participant and user. It is called only after a correct password, so
        /// objParticip is set at that point. tipo becomes the history type text that describes the
        /// reason for the release.
        /// </summary>
        private void gravaHistorico(string tipo)
        {
            try
            {
                Frm_HistLiberacao frm = new Frm_HistLiberacao(con, objDalbetor);
                frm.ShowDialog();
                string descricao = frm.historico;
                // Text shorter than 10 characters counts as missing, and the participant is
                // cleared by the else branch below.
                if (descricao != "" && descricao.Length >= 10)
                {
                    CL_PartHistorico hist = new CL_PartHistorico();
                    hist.h_particip = objParticip.p_clicod;
                    hist.h_data = DateTime.Now;
                    // Text longer than 100 characters is cut to its first 99; text of 100
                    // characters or fewer is stored whole. Example: a 150-character text is stored
                    // as 99 characters.
                    hist.h_descri = descricao.Length > 100 ? descricao.Substring(0, 99) : descricao;
                    hist.h_tipo = tipo;
                    hist.h_cnpj = objParticip.p_cgc;
                    hist.h_iest = objParticip.p_iest;
                    hist.h_dalbetor = objDalbetor.u_email;
                    hist.h_usuario = objDalbetor.u_codigo;
                    string retorno = NG_PartHistorico.gravaPartHistorico(hist, 0, con);
                    // Any return other than exactly "OK" is taken as an error message: it is shown
                    // and the participant is cleared, so liberaCred stays "N".
                    if (retorno != "OK")
                    {
                        MessageBox.Show("Não foi possível liberar o pedido. ERRO: " + retorno, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        objParticip = null;
                        txtParticip.Text = "";
                        txtParticip.Focus();
                    }
                    else
                        liberaCred = "S";
                }
                else
                {
                    MessageBox.Show("Não foi possível liberar o pedido, obrigatório preencher justificativa", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    objParticip = null;
                    txtParticip.Text = "";
                    txtParticip.Focus();
                }
            }
            catch (Exception x)
            {
                NG_Funcoes.gravaErro(x.ToString(), con);
                MessageBox.Show("ERRO: " + x.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces whatever the box shows with the bare code of the selected participant, so
        /// editing starts from the code.
        /// </summary>
        private void txtParticip_Enter(object sender, EventArgs e)
        {
            try
            {
                if (objParticip != null)
                {
                    txtParticip.Text = objParticip.p_clicod.ToString();
                }
            }
            catch (Exception x)
            {
                NG_Funcoes.gravaErro(x.ToString(), con);
                MessageBox.Show("ERRO: " + x.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes the form at once; the Dispose override below releases the designer components.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// txtCondic_Leave leaves "code - name" in the box. Putting back just the code lets the
        /// next Leave parse it again with Convert.ToInt32.
        /// </summary>
        private void txtCondic_Enter(object sender, EventArgs e)
        {
            try
            {
                if (objCondic != null)
                {
                    txtCondic.Text = objCondic.c_cod.ToString();
                }
            }
            catch (Exception x)
            {
                NG_Funcoes.gravaErro(x.ToString(), con);
                MessageBox.Show("ERRO: " + x.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resolves the sale condition from a typed code, or from the search dialog when the box is
        /// empty or invalid, and then applies every rule that depends on the condition and its
        /// fiscal group. Any rule that fails clears objCondic, and often txtCondic, so later code
        /// sees no condition.
        /// </summary>
        private void txtCondic_Leave(object sender, EventArgs e)
        {
            try
            {
                // Cleared first, so a failed lookup or a rejected CFOP leaves the CFOP box empty.
                txtCfop.Text = "";
                // A typed value is looked up directly only when it is not blank, not "0" and
                // shorter than 7 characters. Dots are removed first, so "1.234" becomes 1234. Any
                // other non-digit makes Convert.ToInt32 throw into the catch.
                if (txtCondic.Text.Trim() != "" && txtCondic.Text != "0" && txtCondic.Text.Length < 7)
                {
                    objCondic = new NG_Condic().buscaCondic((Convert.ToInt32(txtCondic.Text.Replace(".", ""))), con);
                    if (objCondic != null)
                    {
                        // The first digit of c_cfisc gives the direction. As the messages show, 1
                        // to 3 are entry and 5 to 7 are exit: DV needs an entry CFOP and every
                        // other operation needs an exit one. Example: a c_cfisc starting with "5"
                        // under DV is refused.
                        string cfopinent = objCondic.c_cfisc.Substring(0, 1);
                        if (tipooperacao == "DV" && cfopinent != "1" && cfopinent != "2" && cfopinent != "3")
                        {
                            MessageBox.Show("Informado CFOP de saída", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtCondic.Text = "";
                            objCondic = null;
                            txtCondic.Focus();
                        }
                        else
                        {
                            if (tipooperacao != "DV" && cfopinent != "5" && cfopinent != "6" && cfopinent != "7")
                            {
                                MessageBox.Show("Informado CFOP de entrada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtCondic.Text = "";
                                objCondic = null;
                                txtCondic.Focus();
                            }
                            else
                            {
                                txtCondic.Text = objCondic.c_cod + " - " + objCondic.c_nome;
                                objGrupo = new NG_Grupo().buscaGrupo(objCondic.c_cfisc, con);
                                if (objGrupo != null)
                                {
                                    txtCfop.Text = objGrupo.gru_cfisc + " - " + objGrupo.gru_nome;
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível buscar os dados da CFOP", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Erro ao buscar a Condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtCondic.Focus();
                    }
                }
                else
                {
                    // Search path: the dialog's condic replaces objCondic. On a pick, the box gets
                    // only the code and keeps focus, so leaving it again runs the direct lookup
                    // path above.
                    objCondic = new CL_Condic();
                    Frm_PesqCondic fpc = new Frm_PesqCondic();
                    fpc.ShowDialog(con, tipo, 0);
                    objCondic = fpc.condic;
                    if (objCondic != null)
                    {
                        txtCondic.Text = objCondic.c_cod.ToString();
                        txtCondic.Focus();
                    }
                    else
                    {
                        MessageBox.Show("Você deve selecionar uma condição", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCondic.Focus();
                    }
                }
                // The rules below need both the condition and its group.
                if (objCondic != null && objGrupo != null)
                {
                    // Outside returns, nfsubtri is always set, to "S" or "N". On returns, entdevl
                    // is always set, to "S" or "N".
                    if (tipooperacao != "DV")
                    {
                        if (objGrupo.gru_tplct == "T")
                            nfsubtri = "S";
                        else
                            nfsubtri = "N";
                    }
                    else
                    {
                        if (objGrupo.gru_tplct == "T")
                            entdevl = "S";
                        else
                            entdevl = "N";
                    }
                    // Service operations accept only groups with code "5933" or "6933"; any other
                    // clears both the condition and the group.
                    if (tipooperacao == "VS")
                    {
                        if (objGrupo.gru_cod != "5933" && objGrupo.gru_cod != "6933")
                        {
                            MessageBox.Show("CFOP inválida para serviço", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtCondic.Text = "";
                            objCondic = null;
                            objGrupo = null;
                            txtCondic.Focus();
                        }
                    }
                    // Checked again because the service rule above may just have cleared
                    // objCondic.
                    if (objCondic != null)
                    {
                        // c_modxml "TI", "DS" or "NC" hides item entry and shows the free
                        // description; any other value shows item entry.
                        if (objCondic.c_modxml == "TI")
                        {
                            habilitaTxtEmis(false);
                        }
                        else if (objCondic.c_modxml == "DS" || objCondic.c_modxml == "NC")
                        {
                            habilitaTxtEmis(false);
                        }
                        else
                        {
                            habilitaTxtEmis(true);
                            // Conditions with c_notaref "S" need referenced notes picked in
                            // Frm_NotaRef. No selection, or an empty one, clears the condition.
                            if (objCondic.c_notaref == "S")
                            {
                                Frm_NotaRef frm_NotaRef = new Frm_NotaRef(con);
                                frm_NotaRef.ShowDialog();
                                objListNotasRef = frm_NotaRef.movnfs;
                                if (objListNotasRef == null || objListNotasRef.Count == 0)
                                {
                                    txtCondic.Text = "";
                                    objCondic = null;
                                }
                                else
                                {
                                    // fecha turns "N" when any referenced note fails, and gvRef is
                                    // then left as it was. pass makes sure tabPage2 is added at
                                    // most once per call.
                                    string fecha = "S";
                                    bool pass = false;
                                    List<CL_Movest> listMovest = new List<CL_Movest>();
                                    foreach (var notaRef in objListNotasRef)
                                    {
                                        // Only notes with model "55" or "65" are handled; others
                                        // are skipped without a message.
                                        if (notaRef.nf_moddoc == "55" || notaRef.nf_moddoc == "65")
                                        {
                                            // A non-empty cancel protocol marks the note as
                                            // cancelled: a message is shown and fecha turns "N".
                                            if (notaRef.nf_protcan != "")
                                            {
                                                MessageBox.Show("Nota fiscal " + notaRef.nf_nota + " cancelada. Conforme protocolo : " + notaRef.nf_protcan, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                fecha = "N";
                                                txtCondic.Text = "";
                                                objCondic = null;
                                            }
                                            else
                                            {
                                                // When tipo is 2, the first usable note switches the
                                                // operation to "DC" and adds tabPage2, so the return
                                                // branch below runs for these notes.
                                                if (tipo == 2 && !pass)
                                                {
                                                    this.tipooperacao = "DC";
                                                    tabControl1.TabPages.Add(tabPage2);
                                                    pass = true;
                                                }
                                                // Each usable note sets the participant from its
                                                // nf_clicod, so with several notes the last one
                                                // decides the participant.
                                                txtParticip.Text = notaRef.nf_clicod.ToString();
                                                objParticip = new NG_Particip().buscaParticip((notaRef.nf_clicod).ToString(), con);
                                                // Items are loaded only for the return operations DV
                                                // and DC; for other operations the notes only set
                                                // the participant.
                                                if (tipooperacao == "DV" || tipooperacao == "DC")
                                                {
                                                    // The placeholders are replaced as plain text, and
                                                    // single quotes in the series are doubled because it
                                                    // sits inside a quoted literal. Example: note 123,
                                                    // series "1", client 45 give "WHERE mov_nfisc=123
                                                    // AND mov_serie='1' AND mov_fornec=45".
                                                    string strSqlWhere = "WHERE mov_nfisc=@nota AND mov_serie='@serie' AND mov_fornec=@fornec";
                                                    strSqlWhere = strSqlWhere.Replace("@nota", notaRef.nf_nota.ToString()).Replace("@serie", (notaRef.nf_serie ?? "").Replace("'", "''")).Replace("@fornec", notaRef.nf_clicod.ToString());
                                                    notaRef.movest = new NG_Movest().buscaMovest(strSqlWhere, con);
                                                    if (notaRef.movest != null)
                                                    {
                                                        foreach (var movest in notaRef.movest)
                                                        {
                                                            // mov_qtddev and mov_idabast are zeroed on every
                                                            // loaded item before it joins the list bound to
                                                            // gvRef.
                                                            movest.mov_qtddev = 0;
                                                            movest.mov_idabast = 0;
                                                        }
                                                        listMovest.AddRange(notaRef.movest);
                                                        objTribut = objCondic.tribut;
                                                        if (objTribut != null && objTribut.tri_cod > 0)
                                                        {
                                                            // For tipo 2 the state lookup takes the company
                                                            // state first and the participant state second;
                                                            // otherwise the order is reversed.
                                                            if (tipo == 2)
                                                                objStribest = new NG_Stribest().buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objParticip.p_est, con);
                                                            else
                                                                objStribest = new NG_Stribest().buscaStribest(objTribut.tri_cod, objParticip.p_est, objEmpresa.emp_est, con);
                                                            if (objStribest == null)
                                                            {
                                                                MessageBox.Show("Não foi possível buscar o parâmetro de tributação para o estado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                                fecha = "N";
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Não foi possível buscar os itens da nota referenciada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                        fecha = "N";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // gvRef is bound only when every note passed; focus then moves
                                    // on to the participant box.
                                    if (fecha == "S")
                                    {
                                        gvRef.DataSource = listMovest;
                                        txtParticip.Focus();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                NG_Funcoes.gravaErro(x.ToString(), con);
                MessageBox.Show("ERRO: " + x.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// true - Mostra ITENS na NF
        /// false - Esconde ITENS na NF
        /// </summary>
        private void habilitaTxtEmis(bool ativa)
        {
            try
            {
                #region LIGA/DESLIGA TEXTBOX

                txtEstCod.Visible = ativa;
                txtEstNome.Visible = ativa;
                txtQtde.Visible = ativa;
                txtVlrUnit.Visible = ativa;
                txtTribut.Visible = ativa;
                txtSt.Visible = ativa;
                txtPDesc.Visible = ativa;
                txtVlDesc.Visible = ativa;
                txtIcms.Visible = ativa;
                txtIpi.Visible = ativa;
                txtVendProd.Visible = ativa;
                txtVend.Visible = ativa;
                txtCodVend.Visible = ativa;
                txtComis.Visible = ativa;
                label9.Visible = ativa;
                label11.Visible = ativa;
                label12.Visible = ativa;
                label13.Visible = ativa;
                label14.Visible = ativa;
                label15.Visible = ativa;
                label16.Visible = ativa;
                label17.Visible = ativa;
                label19.Visible = ativa;
                label20.Visible = ativa;
                label21.Visible = ativa;
                btnConfirma.Visible = ativa;
                btnPesqProd.Visible = ativa;
                #endregion
                // label10 and txtDesc switch the other way from the item controls: when items are
                // hidden, the label describes the invoice text and txtDesc is shown.
                if (ativa==false)
                {
                    label10.Text = "Descrição para Nota Fiscal Eletrônica";
                }
                else
                { 
                    label10.Text = "Código Produto";
                }
                txtDesc.Visible = !ativa;
            }
            catch (Exception s)
            {
                NG_Funcoes.gravaErro(s.ToString(), con);
                MessageBox.Show("ERRO: " + s.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// tipooperacao: V - Saída Venda; DV - Saída Devolução; VC - NFC;VS - Saída Serviço; Nota
        /// </summary>
        /// <param name="con">string de conexão</param>
        /// <param name="tipooperacao">tipo de operação</param>
        public emite_NFeSaida(string con, string tipooperacao, int tipo, CL_Dalbetor objDalbetor)
        {
            try
            {
                // The grids do not generate columns on their own, so only the columns set up in
                // the designer show the bound CL_Movest fields.
                InitializeComponent();
                gvMovest.AutoGenerateColumns = false;
                gvRef.AutoGenerateColumns = false;
                this.con = con;
                this.tipo = tipo;
                this.tipooperacao = tipooperacao;
                this.objDalbetor = objDalbetor;
                this.objListMovest = new List<CL_Movest>();
                limite = 0;
                ibgeserv = "";
                #region INSERE E REMOVE TABPAGES
                // The tab at index 2 stays only for DV and DC. txtCondic_Leave can later add
                // tabPage2 when tipo 2 switches the operation to DC.
                if (tipooperacao != "DV" && tipooperacao != "DC")
                {
                    tabControl1.TabPages.RemoveAt(2);
                }
                // The pre-note button is shown for every operation except PV and VS.
                if (tipooperacao != "PV" && tipooperacao != "VS")
                {
                    btnPreNota.Visible = true;
                }
                #endregion
                #region BUSCA EMPRESA
                // Without company data the form cannot work. The close is attached to the Load
                // event, so the form shuts as soon as it is shown, and the return skips the rest
                // of the setup.
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Load += (s, ev) => this.Close();
                    return;
                }
                #endregion
                objListEstEstoque = new List<CL_Est>();
                List<CL_TiposDDL> lisIndiPresenca = new List<CL_TiposDDL>();
                lisIndiPresenca = CL_TiposDDL.carregarIndicadorPresenca("NFE");
                if (lisIndiPresenca != null)
                {
                    cmbIndicador.DataSource = lisIndiPresenca;
                }
                else { MessageBox.Show("Erro ao criar a lista de indicador de presença", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                // Reloads the company and fills nota, serie, moddoc, msernfr and notaEmpresa for
                // the chosen operation.
                verificaNota();
            }
            catch (Exception x)
            {
                NG_Funcoes.gravaErro(x.ToString(), con);
                MessageBox.Show("ERRO: " + x.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the document model, series, next number, msernfr and notaEmpresa from tipooperacao
        /// and from the user's preferred series. notaEmpresa holds the name of the company field
        /// that stores the counter for the chosen series.
        /// </summary>
        private void verificaNota()
        {
            try
            {
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
                else
                {
                    objListNaoVenda = new List<CL_Naovenda>();
                    // For V, DV and DC the model is "55". With no user series, the main
                    // emp_serie/emp_nota pair and msernfr 1 are used. Otherwise u_serieusa must
                    // match series 3, 4 or 5, with msernfr 3. Example: u_serieusa equal to
                    // emp_serie4 gives nota emp_nota4 and notaEmpresa "emp_nota4".
                    if (tipooperacao == "V" || tipooperacao == "DV" || tipooperacao == "DC")
                    {
                        moddoc = "55";
                        if (objDalbetor.u_serieusa != "")
                        {
                            msernfr = 3;
                            if (objDalbetor.u_serieusa == objEmpresa.emp_serie3)
                            {
                                this.nota = objEmpresa.emp_nota3;
                                this.serie = objEmpresa.emp_serie3;
                                notaEmpresa = "emp_nota3";
                            }
                            else if (objDalbetor.u_serieusa == objEmpresa.emp_serie4)
                            {
                                this.nota = objEmpresa.emp_nota4;
                                this.serie = objEmpresa.emp_serie4;
                                notaEmpresa = "emp_nota4";
                            }
                            else if (objDalbetor.u_serieusa == objEmpresa.emp_serie5)
                            {
                                this.nota = objEmpresa.emp_nota5;
                                this.serie = objEmpresa.emp_serie5;
                                notaEmpresa = "emp_nota5";
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível localizar a série de nota fiscal", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.Close();
                            }
                        }
                        else
                        {
                            this.nota = objEmpresa.emp_nota;
                            this.serie = objEmpresa.emp_serie;
                            msernfr = 1;
                            notaEmpresa = "emp_nota";
                        }
                    }
                    else if (tipooperacao == "VC")
                    {
                        // For consumer notes the model is "65" and msernfr is always 2. The user's
                        // u_nfceser is matched against six series slots in order, and with no user
                        // series the emp_series/emp_notas pair is used.
                        moddoc = "65";
                        if (objDalbetor.u_nfceser != "")
                        {
                            if (objEmpresa.emp_series == objDalbetor.u_nfceser)
                            {
                                this.nota = objEmpresa.emp_notas;
                                this.serie = objEmpresa.emp_series;
                                msernfr = 2;
                                notaEmpresa = "emp_notas";
                            }
                            else if (objEmpresa.emp_nfce2s == objDalbetor.u_nfceser)
                            {
                                this.nota = objEmpresa.emp_nfce2;
                                this.serie = objEmpresa.emp_nfce2s;
                                msernfr = 2;
                                notaEmpresa = "emp_nfce2";
                            }
                            else if (objEmpresa.emp_nfce3s == objDalbetor.u_nfceser)
                            {
                                this.nota = objEmpresa.emp_nfce3;
                                this.serie = objEmpresa.emp_nfce3s;
                                msernfr = 2;
                                notaEmpresa = "emp_nfce3";
                            }
                            else if (objEmpresa.emp_nfce4s == objDalbetor.u_nfceser)
                            {
                                this.nota = objEmpresa.emp_nfce4;
                                this.serie = objEmpresa.emp_nfce4s;
                                msernfr = 2;
                                notaEmpresa = "emp_nfce4";
                            }
                            else if (objEmpresa.emp_nfce5s == objDalbetor.u_nfceser)
                            {
                                this.nota = objEmpresa.emp_nfce5;
                                this.serie = objEmpresa.emp_nfce5s;
                                msernfr = 2;
                                notaEmpresa = "emp_nfce5";
                            }
                            else if (objEmpresa.emp_nfce6s == objDalbetor.u_nfceser)
                            {
                                this.nota = objEmpresa.emp_nfce6;
                                this.serie = objEmpresa.emp_nfce6s;
                                msernfr = 2;
                                notaEmpresa = "emp_nfce6";
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível localizar a série de nota fiscal de consumidor", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.Close();
                            }
                        }
                        else
                        {
                            this.nota = objEmpresa.emp_notas;
                            this.serie = objEmpresa.emp_series;
                            msernfr = 2;
                            notaEmpresa = "emp_notas";
                        }
                    }
                    else if (tipooperacao == "VS")
                    {
                        // VS, V2 and PV all set wmodemissao to "S". V2 uses model "9N" with
                        // msernfr 9. PV uses a fixed number 1, series "000" and notaEmpresa "PV",
                        // and sets no msernfr.
                        this.wmodemissao = "S";
                        moddoc = "55";
                        this.nota = objEmpresa.emp_ntaser;
                        this.serie = objEmpresa.emp_srserv;
                        notaEmpresa = "emp_ntaser";
                        msernfr = 2;
                    }
                    else if (tipooperacao == "V2")
                    {
                        this.wmodemissao = "S";
                        moddoc = "9N";
                        this.nota = objEmpresa.emp_ntout;
                        this.serie = objEmpresa.emp_srout;
                        notaEmpresa = "emp_ntout";
                        msernfr = 9;
                    }
                    else if (tipooperacao == "PV")
                    {
                        this.wmodemissao = "S";
                        moddoc = "55";
                        this.nota = 1;
                        this.serie = "000";
                        notaEmpresa = "PV";
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível localizar a série de nota", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Close();
                    }
                    // Defaults the presence indicator to "1", shows the chosen number and puts
                    // today's date in the emission box.
                    cmbIndicador.SelectedValue = "1";
                    txtNf.Text = this.nota.ToString();
                    txtEmis.Text = DateTime.Now.ToShortDateString();
                }
            }
            catch (Exception x)
            {
                NG_Funcoes.gravaErro(x.ToString(), con);
                MessageBox.Show("ERRO: " + x.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enter moves focus to the next tab-stop control and Shift+Enter to the previous one,
        /// wrapping at the ends. Suppressing the key keeps Enter from reaching the focused control.
        /// </summary>
        private void emite_NFeSaida_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
