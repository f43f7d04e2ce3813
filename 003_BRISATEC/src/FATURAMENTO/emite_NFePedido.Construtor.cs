/*
 * Loads a sales order or a service order into the billing screen and fills the numbering and
 * instalment fields for it. The constructor fixes the mode from tipooperacao and hides the tab the
 * other mode uses. Given a code, it feeds that code through txtPed_Leave just as if the user had
 * typed it. txtPed_Leave hands off to carregaPedido or carregaOserv, which fill the fields the
 * form keeps between calls. verificaSerieNumNota must have set objEmpresa before a sales order is
 * loaded, because carregaPedido reads the emitter and the state from it. Every handler logs a
 * failure through NG_Funcoes.gravaErro and shows it instead of letting it escape.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FATURAMENTO
{
    // The screen's state, its construction and the handlers its layout wires that no other piece
    // holds. tipooperacao "P" (or "PR") bills a sales order (tab "Itens"), "R" a service order's
    // requisitions (second tab); the number typed in txtPed loads it.
    public partial class emite_NFePedido : Form
    {
        /// <summary>
        /// Passed unchanged to every data lookup and to the error log.
        /// </summary>
        string con;
        /// <summary>
        /// Every branch here treats "R" as service order mode and any other value as sales order
        /// mode.
        /// </summary>
        string tipooperacao;
        /// <summary>
        /// Billing type picked in Frm_TipoFatOs for a service order; it filters which requisitions
        /// buscaRequis returns.
        /// </summary>
        string tipoEmissao;
        CL_Dalbetor objDalbetor;
        CL_Empresa objEmpresa;
        CL_Particip objParticip;
        CL_Particip objParticipFaturar;
        CL_Condic objCondic;
        CL_Grupo objGrupo;
        CL_Pedido objPedido;
        List<CL_Pedidos> objListPedidos;
        CL_Oserv objOserv;
        List<CL_Requis> objListRequis;
        double totalPedido;
        string notaNfe, notaNFCe;
        /// <summary>
        /// NFS-e uses the single counter emp_ntaser and has no per-user series, unlike the other
        /// two.
        /// </summary>
        int numNotaNfe, numNotaNFCe, numNotaNFSe;

        /// <summary>
        /// A codigo above zero preloads that order or service order; zero or less opens the screen
        /// empty.
        /// </summary>
        public emite_NFePedido(string con, string tipooperacao, CL_Dalbetor objDalbetor, int codigo)
        {
            InitializeComponent();
            this.con = con;
            this.tipooperacao = tipooperacao;
            this.objDalbetor = objDalbetor;
            try
            {
                // Only the columns already defined on the grids are shown; binding the lists adds
                // none for their properties.
                gvPedidos.AutoGenerateColumns = false;
                gvRequis.AutoGenerateColumns = false;
                // The instalment box and the fields that change the condition or the billed
                // customer stay locked until a loaded sales order unlocks them.
                gbDupl.Visible = false;
                txtCCondic.Enabled = false;
                txtClienteFaturar.Enabled = false;
                // Exactly one tab remains: service order mode relabels the number field and drops
                // the items tab, and the other modes drop the requisitions tab.
                if (tipooperacao == "R")
                {
                    lbPedido.Text = "OS:";
                    tabControl1.TabPages.Remove(tabPage1);
                }
                else
                {
                    tabControl1.TabPages.Remove(tabPage2);
                }
                limpaTxt();
                if (codigo > 0)
                {
                    txtPed.Text = codigo.ToString();
                    // Reusing the leave handler makes a preloaded code go through the same parsing
                    // and mode dispatch as a typed one.
                    txtPed_Leave(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Series and next numbers of NF-e, NFC-e and NFS-e for this user, from the company's
        // counters (as the grouping screens pick them). notaNfe / notaNFCe name the company
        // column the issue step advances.
        private void verificaSerieNumNota()
        {
            try
            {
                // Each call reloads the company row, so the numbers shown are the counters as they
                // stand at that moment.
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    // Without company data no note can be numbered, so the screen closes, and the
                    // return keeps the rest from reading the null object.
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }
                string serieNfce = objEmpresa.emp_series;
                numNotaNFCe = objEmpresa.emp_notas;
                notaNFCe = "emp_notas";
                string u = objDalbetor.u_nfceser;
                // The user's NFC-e series is compared with the five extra series in order, and the
                // first equal one wins; a series matching none keeps the defaults. Example:
                // u_nfceser "3" with emp_nfce3s "3" gives the emp_nfce3 counter and that column
                // name.
                if (!string.IsNullOrEmpty(u))
                {
                    if (objEmpresa.emp_nfce2s == u) { numNotaNFCe = objEmpresa.emp_nfce2; serieNfce = u; notaNFCe = "emp_nfce2"; }
                    else if (objEmpresa.emp_nfce3s == u) { numNotaNFCe = objEmpresa.emp_nfce3; serieNfce = u; notaNFCe = "emp_nfce3"; }
                    else if (objEmpresa.emp_nfce4s == u) { numNotaNFCe = objEmpresa.emp_nfce4; serieNfce = u; notaNFCe = "emp_nfce4"; }
                    else if (objEmpresa.emp_nfce5s == u) { numNotaNFCe = objEmpresa.emp_nfce5; serieNfce = u; notaNFCe = "emp_nfce5"; }
                    else if (objEmpresa.emp_nfce6s == u) { numNotaNFCe = objEmpresa.emp_nfce6; serieNfce = u; notaNFCe = "emp_nfce6"; }
                }
                string serieNfe = objEmpresa.emp_serie;
                numNotaNfe = objEmpresa.emp_nota;
                notaNfe = "emp_nota";
                // NF-e follows the same pattern, comparing the user's u_serieusa with series 3 to
                // 5.
                u = objDalbetor.u_serieusa;
                if (!string.IsNullOrEmpty(u))
                {
                    if (objEmpresa.emp_serie3 == u) { numNotaNfe = objEmpresa.emp_nota3; serieNfe = u; notaNfe = "emp_nota3"; }
                    else if (objEmpresa.emp_serie4 == u) { numNotaNfe = objEmpresa.emp_nota4; serieNfe = u; notaNfe = "emp_nota4"; }
                    else if (objEmpresa.emp_serie5 == u) { numNotaNfe = objEmpresa.emp_nota5; serieNfe = u; notaNfe = "emp_nota5"; }
                }
                numNotaNFSe = objEmpresa.emp_ntaser;
                txtNota.Text = numNotaNfe.ToString();
                txtSerie.Text = serieNfe;
                txtNotaNfce.Text = numNotaNFCe.ToString();
                txtSerieNfce.Text = serieNfce;
                txtNotaNfse.Text = numNotaNFSe.ToString();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtPed_Leave(object sender, EventArgs e)
        {
            try
            {
                // Dots are stripped, so "1.234" becomes 1234. Empty or non-numeric text throws and
                // lands in the catch below, and zero or a negative number does nothing.
                int cod = Convert.ToInt32(txtPed.Text.Replace(".", ""));
                if (cod <= 0)
                    return;
                if (tipooperacao == "R")
                    carregaOserv(cod);
                else
                    carregaPedido(cod);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void carregaPedido(int cod)
        {
            // The lookup is limited to the current emitter, so objEmpresa must already be loaded.
            objPedido = new NG_Pedido().buscaPedido(cod, objEmpresa.emp_emissor, con);
            if (objPedido == null)
            {
                MessageBox.Show("Pedido não encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                limpaTxt();
                txtPed.Focus();
                return;
            }
            // A nonzero p_nota means the order was already billed; objPedido is cleared so that
            // nothing later acts on it.
            if (objPedido.p_nota > 0)
            {
                MessageBox.Show("Pedido já faturado no dia: " + objPedido.p_dtfat + " - Nota: " + objPedido.p_nota, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                objPedido = null;
                limpaTxt();
                txtPed.Focus();
                return;
            }
            objListPedidos = new NG_Pedidos().buscaPedidos(objPedido.p_cod, con);
            // On this failure and the ones below, the earlier lookups stay in their fields and the
            // form is not cleared.
            if (objListPedidos == null || objListPedidos.Count == 0)
            {
                MessageBox.Show("Pedido sem itens", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            objCondic = new NG_Condic().buscaCondic(objPedido.p_condic, con);
            if (objCondic == null)
            {
                MessageBox.Show("Não foi possível localizar a condição de venda", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            objParticip = new NG_Particip().buscaParticip(objPedido.p_codcli.ToString(), con);
            if (objParticip == null)
            {
                MessageBox.Show("Não foi possível localizar os dados do participante", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The CFOP group is c_cfisc when emp_est equals the participant's p_est and c_cfiscuf
            // otherwise.
            objGrupo = new NG_Grupo().buscaGrupo(objEmpresa.emp_est == objParticip.p_est ? objCondic.c_cfisc : objCondic.c_cfiscuf, con);
            if (objGrupo == null)
            {
                MessageBox.Show("Não foi possível localizar os dados da CFOP", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            txtData.Text = objPedido.p_data.ToShortDateString();
            txtCCondic.Text = objCondic.c_cod.ToString();
            txtCondic.Text = objCondic.c_nome;
            txtCFOP.Text = objGrupo.gru_cfisc + " - " + objGrupo.gru_nome;
            txtParticip.Text = objParticip.p_clicod + " - " + objParticip.p_nome;
            txtCVend.Text = objPedido.p_vend.ToString();
            txtObs1.Text = objPedido.p_obs1;
            // Setting the source to null first forces a rebind, even when the same list object is
            // assigned again.
            gvPedidos.DataSource = null;
            gvPedidos.DataSource = objListPedidos;
            // The instalment fields appear only for conditions whose c_dupl is "S".
            gbDupl.Visible = objCondic.c_dupl == "S";
            if (objCondic.c_dupl == "S")
                setPrazosDuplicata();
            // totals, discount and instalments as an edit of the grid recomputes them
            gvPedidos_CellEndEdit(gvPedidos, null);
            // Changing the condition or the billed customer is allowed only for fixed sets of
            // emitter names; for any other emitter these fields stay locked.
            txtCCondic.Enabled = objEmpresa.emp_emissor == "DORLANEX" || objEmpresa.emp_emissor == "CLIENTE_B" || objEmpresa.emp_emissor == "CLIENTE_C" || objEmpresa.emp_emissor == "CLIENTE_D";
            txtClienteFaturar.Enabled = objEmpresa.emp_emissor == "DORLANEX" || objEmpresa.emp_emissor == "BRIVANO" || objEmpresa.emp_emissor == "CLIENTE_D";
        }

        void carregaOserv(int cod)
        {
            // The code is passed as the listing filter, and only the first match is used.
            List<CL_Oserv> lista = new NG_OServ().listar(cod.ToString(), con, "", "T", 0, "");
            objOserv = lista == null ? null : lista.FirstOrDefault();
            if (objOserv == null)
            {
                MessageBox.Show("Ordem de serviço não encontrada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                limpaTxt();
                txtPed.Focus();
                return;
            }
            // The user picks the billing type in a modal dialog. Closing it without a choice
            // leaves tipoEmissao empty and stops the load without a message.
            OUTROS.Frm_TipoFatOs frmTipo = new OUTROS.Frm_TipoFatOs(con);
            frmTipo.ShowDialog();
            tipoEmissao = frmTipo.tipoEmissao;
            if (string.IsNullOrEmpty(tipoEmissao))
                return;
            // Only the requisitions of this service order with the chosen billing type are
            // fetched.
            objListRequis = new NG_Requis().buscaRequis(objOserv.o_cod, "OS", tipoEmissao, con);
            if (objListRequis == null || objListRequis.Count == 0)
            {
                MessageBox.Show("Ordem de serviço sem itens a faturar", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            setDadosRequis();
        }

        private void btnPesq_Click(object sender, EventArgs e)
        {
            try
            {
                // In service order mode the search is only opened; nothing is copied back into
                // txtPed.
                if (tipooperacao == "R")
                {
                    new BRISATEC.PESQUISAS.Frm_PesqOserv(con).ShowDialog();
                    return;
                }
                PESQUISAS.PEDIDO.Frm_SelectPesqPedido frm = new PESQUISAS.PEDIDO.Frm_SelectPesqPedido(con);
                frm.ShowDialog(0, "N", "FATURA", con);
                // A pedido above zero means an order was chosen, and it then loads as if typed.
                if (frm.pedido > 0)
                {
                    txtPed.Text = frm.pedido.ToString();
                    txtPed_Leave(sender, e);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Lines with nothing left to bill are drawn red; the issue buttons stay enabled only while
        // a line still has a quantity to bill (as gvRequis_CellFormatting does for the
        // requisitions).
        private void gvPedidos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            bool nada = true;
            // The handler runs for every formatted cell and rescans all rows each time. An empty
            // grid leaves nada true, which disables all three issue buttons.
            foreach (DataGridViewRow row in gvPedidos.Rows)
            {
                // Column index 4 holds the pending quantity; a null cell converts to 0 and counts
                // as nothing left to bill.
                double pend = Convert.ToDouble(row.Cells[4].Value);
                row.DefaultCellStyle.ForeColor = pend == 0 ? Color.Red : Color.Black;
                if (pend != 0) nada = false;
            }
            btnNfce.Enabled = !nada;
            btnNfe.Enabled = !nada;
            btnNfse.Enabled = !nada;
        }

        private void emite_NFePedido_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus forward like Tab, and Shift+Enter moves it backward. Inside a
            // grid, Enter keeps its own behaviour.
            if (e.KeyCode == Keys.Enter && !(ActiveControl is DataGridView))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        // A term other than "0" sets instalment n's due date from the issue date; an instalment
        // still at zero has the total split again (as instalments 17 to 24 do).
        void prazo(NumericBox.NumericBox txtPrazo, MaskedTextBox txtDt, NumericBox.NumericBox txtValor)
        {
            try
            {
                // A term of "0" leaves the due date and the value untouched.
                if (txtPrazo.Text != "0")
                {
                    // The due date is the issue date plus the term in days, with dots stripped
                    // from the term first. Example: a term of 30 gives the date 30 days after
                    // txtData. A non-date issue field or a non-numeric term throws into the catch.
                    txtDt.Text = Convert.ToDateTime(txtData.Text).AddDays(Convert.ToInt32(txtPrazo.Text.Replace(".", ""))).ToShortDateString();
                    if (Convert.ToDouble(txtValor.Text) == 0)
                        recalculaDupl();
                }
            }
            catch (Exception er)
            {
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Instalments 1 to 16 each pass their own term, date and value boxes to prazo.
        /// </summary>
        private void txtPrazo1_Leave(object sender, EventArgs e) { prazo(txtPrazo1, txtDt1, txtValor1); }
        private void txtPrazo2_Leave(object sender, EventArgs e) { prazo(txtPrazo2, txtDt2, txtValor2); }
        private void txtPrazo3_Leave(object sender, EventArgs e) { prazo(txtPrazo3, txtDt3, txtValor3); }
        private void txtPrazo4_Leave(object sender, EventArgs e) { prazo(txtPrazo4, txtDt4, txtValor4); }
        private void txtPrazo5_Leave(object sender, EventArgs e) { prazo(txtPrazo5, txtDt5, txtValor5); }
        private void txtPrazo6_Leave(object sender, EventArgs e) { prazo(txtPrazo6, txtDt6, txtValor6); }
        private void txtPrazo7_Leave(object sender, EventArgs e) { prazo(txtPrazo7, txtDt7, txtValor7); }
        private void txtPrazo8_Leave(object sender, EventArgs e) { prazo(txtPrazo8, txtDt8, txtValor8); }
        private void txtPrazo9_Leave(object sender, EventArgs e) { prazo(txtPrazo9, txtDt9, txtValor9); }
        private void txtPrazo10_Leave(object sender, EventArgs e) { prazo(txtPrazo10, txtDt10, txtValor10); }
        private void txtPrazo11_Leave(object sender, EventArgs e) { prazo(txtPrazo11, txtDt11, txtValor11); }
        private void txtPrazo12_Leave(object sender, EventArgs e) { prazo(txtPrazo12, txtDt12, txtValor12); }
        private void txtPrazo13_Leave(object sender, EventArgs e) { prazo(txtPrazo13, txtDt13, txtValor13); }
        private void txtPrazo14_Leave(object sender, EventArgs e) { prazo(txtPrazo14, txtDt14, txtValor14); }
        private void txtPrazo15_Leave(object sender, EventArgs e) { prazo(txtPrazo15, txtDt15, txtValor15); }
        private void txtPrazo16_Leave(object sender, EventArgs e) { prazo(txtPrazo16, txtDt16, txtValor16); }
    }
}
