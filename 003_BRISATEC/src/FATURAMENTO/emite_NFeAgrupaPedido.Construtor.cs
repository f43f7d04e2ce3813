/*
 * Lets the user pick a participant, list that participant's orders with situation "E" filtered by
 * status and salesperson, and choose the payment term, bank and cost centre, with the series and
 * note number the NF-e will use. Leaving the participant box resolves objParticip and then calls
 * carregarGrid, which fills objListPedido. Grid rows bind to objListPedido, so ticking "Faturar"
 * changes p_faturar on those same objects. Every handler catches its own exceptions, logs them
 * with gravaErro and shows them, so one failing lookup never closes the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FATURAMENTO
{
    // The screen's state, its construction and the handlers that no other piece holds: the
    // participant's orders not yet invoiced are listed (filtered by status and salesperson), the
    // ones ticked in "Faturar" are grouped (btnAgrupar) into one NF-e.
    public partial class emite_NFeAgrupaPedido : Form
    {
        CL_Dalbetor objDalbetor;
        CL_Empresa objEmpresa;
        CL_Particip objParticip;
        List<CL_Pedido> objListPedido;
        double valorFrete, valorIpi, valorIpiOriginal;
        string notaNfe;
        int numNotaNfe;

        public emite_NFeAgrupaPedido(string con, CL_Dalbetor objDalbetor)
        {
            InitializeComponent();
            this.con = con;
            this.objDalbetor = objDalbetor;
            try
            {
                gvPedido.AutoGenerateColumns = false;
                gbFat.Visible = false;
                gbDupl.Visible = false;
                // The company record must exist before the series can be read. Closing inside the
                // constructor is not possible because the form is not shown yet, so Close is
                // deferred to Load, and the return skips every combo setup below.
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Load += (s, ev) => Close();
                    return;
                }
                List<CL_Centrocustos> centros = new NG_Centrocustos().listar(con, "") ?? new List<CL_Centrocustos>();
                centros.Add(new CL_Centrocustos() { c_id = 0, c_nome = "" });
                cmbCentro.DisplayMember = "c_nome";
                cmbCentro.ValueMember = "c_id";
                cmbCentro.DataSource = centros;
                // ValueMember is set before DataSource so that SelectedValue = 0 matches the added
                // entry's id.
                cmbCentro.SelectedValue = 0;

                List<CL_Bancos> bancos = new NG_Bancos().listar(con, "", 0) ?? new List<CL_Bancos>();
                bancos.Add(new CL_Bancos() { bco_cod = 0, bco_codNome = "" });
                cmbBanco.DisplayMember = "bco_codNome";
                cmbBanco.ValueMember = "bco_cod";
                cmbBanco.DataSource = bancos;
                cmbBanco.SelectedValue = 0;

                List<CL_Status> status = new NG_Status().listar("PEDIDO", con) ?? new List<CL_Status>();
                status.Add(new CL_Status() { s_id = 0, s_codnome = "Todos" });
                cmbStatus.DisplayMember = "s_codnome";
                cmbStatus.ValueMember = "s_id";
                cmbStatus.DataSource = status;
                cmbStatus.SelectedValue = 0;

                List<CL_Convenio> vendedores = new NG_Convenio().listar("", con) ?? new List<CL_Convenio>();
                vendedores.Add(new CL_Convenio() { con_cod = 0, con_codnome = "Todos", con_nome = "" });
                cmbVend.DisplayMember = "con_codnome";
                cmbVend.ValueMember = "con_cod";
                cmbVend.DataSource = vendedores;
                cmbVend.SelectedValue = 0;

                // This runs only after objEmpresa is known to be non-null, because
                // verificaSerieNumNota reads it without a check.
                verificaSerieNumNota();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Series and next NF-e number for this user from the company's counters; notaNfe names
        // the company column the issue step advances.
        private void verificaSerieNumNota()
        {
            // The main series and counter are the defaults. They are replaced only when the user's
            // series equals series 3, 4 or 5, checked in that order, and the first match wins. For
            // example, if u_serieusa equals emp_serie4, the box shows emp_nota4 and notaNfe
            // becomes "emp_nota4". A user series that matches none of them keeps emp_serie and
            // emp_nota.
            string serie = objEmpresa.emp_serie;
            numNotaNfe = objEmpresa.emp_nota;
            notaNfe = "emp_nota";
            string u = objDalbetor.u_serieusa;
            if (!string.IsNullOrEmpty(u))
            {
                if (objEmpresa.emp_serie3 == u) { numNotaNfe = objEmpresa.emp_nota3; serie = u; notaNfe = "emp_nota3"; }
                else if (objEmpresa.emp_serie4 == u) { numNotaNfe = objEmpresa.emp_nota4; serie = u; notaNfe = "emp_nota4"; }
                else if (objEmpresa.emp_serie5 == u) { numNotaNfe = objEmpresa.emp_nota5; serie = u; notaNfe = "emp_nota5"; }
            }
            txtNota.Text = numNotaNfe.ToString();
            txtSerie.Text = serie;
        }

        // The participant's orders not yet invoiced (situation "E"), by status and salesperson.
        private void carregarGrid()
        {
            try
            {
                // The grid is cleared first, so an early return or a failed search leaves no
                // orders from the previous participant on screen.
                gvPedido.DataSource = null;
                if (objParticip == null)
                {
                    MessageBox.Show("Você deve selecionar um participante", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtParticip.Focus();
                    return;
                }
                objListPedido = new NG_Pedido().listar(0, objParticip.p_clicod, 0, "E", "", 0, DateTime.MinValue, DateTime.MinValue, "TODOS", "", 0,
                    Convert.ToInt32(cmbVend.SelectedValue), 0, "", Convert.ToInt32(cmbStatus.SelectedValue), 0, "", 0, 0, con);
                if (objListPedido == null)
                {
                    MessageBox.Show("Não foi possível buscar os pedidos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Every listed order starts ticked for invoicing, so the user unticks the ones to
                // leave out.
                foreach (CL_Pedido p in objListPedido)
                    p.p_faturar = true;
                gvPedido.DataSource = objListPedido;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtParticip_Enter(object sender, EventArgs e)
        {
            // The box shows "code - name" after a lookup. Putting back the bare code means leaving
            // the box unchanged searches by code again.
            if (objParticip != null)
                txtParticip.Text = objParticip.p_clicod.ToString();
        }

        // A code finds the participant; other text searches by name and offers the matches.
        private void txtParticip_Leave(object sender, EventArgs e)
        {
            try
            {
                // The old participant and grid are dropped before the search, so blank text or a
                // failed search leaves nothing selected.
                objParticip = null;
                gvPedido.DataSource = null;
                if (txtParticip.Text.Trim() == "")
                    return;
                objParticip = new NG_Particip().buscaParticip(txtParticip.Text.Trim(), con);
                if (objParticip == null)
                {
                    List<CL_Particip> lista = new NG_Particip().listar(txtParticip.Text.Trim(), con, "2", 0, 0);
                    // A single name match is taken without asking. Several matches open the
                    // selection dialog, and if that dialog returns no participant the warning
                    // below is shown.
                    if (lista != null && lista.Count == 1)
                        objParticip = lista[0];
                    else if (lista != null && lista.Count > 1)
                    {
                        BRISATEC.PESQUISAS.Frm_SelectPesqParticip pesquisa = new BRISATEC.PESQUISAS.Frm_SelectPesqParticip();
                        pesquisa.ShowDialog(lista, con);
                        objParticip = pesquisa.particip;
                    }
                }
                if (objParticip == null)
                {
                    MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtParticip.Text = "";
                    return;
                }
                txtParticip.Text = objParticip.p_clicod + " - " + objParticip.p_nome;
                // Each successful leave reloads the grid, so any unticked orders return to ticked.
                carregarGrid();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCondic_Enter(object sender, EventArgs e)
        {
            if (objCondic != null)
                txtCondic.Text = objCondic.c_cod.ToString();
        }

        // A payment-term code is looked up; empty text opens the search dialog.
        private void txtCondic_Leave(object sender, EventArgs e)
        {
            try
            {
                int cod;
                // Dots are removed before parsing, so "1.234" becomes code 1234. Empty text, zero,
                // a negative number or any text that is not a number opens the search dialog.
                if (int.TryParse(txtCondic.Text.Replace(".", "").Trim(), out cod) && cod > 0)
                    objCondic = new NG_Condic().buscaCondic(cod, con);
                else
                {
                    BRISATEC.PESQUISAS.Frm_PesqCondic pesq = new BRISATEC.PESQUISAS.Frm_PesqCondic();
                    pesq.ShowDialog(con, 0, 0);
                    objCondic = pesq.condic;
                }
                // This is also null when the search dialog returns no term.
                if (objCondic == null)
                {
                    txtCondic.Text = "";
                    MessageBox.Show("Erro ao buscar a Condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                txtCondic.Text = objCondic.c_cod + " - " + objCondic.c_nome;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void emite_NFeAgrupaPedido_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus like Tab, and Shift+Enter moves backwards, stopping only at tab
            // stops, looking into nested containers and wrapping at the ends. The grid is left out
            // so Enter keeps its own behaviour while editing cells.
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
    }
}
