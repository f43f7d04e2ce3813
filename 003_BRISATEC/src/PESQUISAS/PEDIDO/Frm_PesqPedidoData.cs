/*
 * Searches orders by date range and other filters, lists them in a grid, and opens a
 * double-clicked order on a second tab with its customer, delivery address and items. The
 * constructor fills the combo lists and uses the company's emp_emissor value to show extra columns
 * and controls; if the company record cannot be loaded, the form closes. pesquisar fills
 * objListPedido, which is both the grid's data source and the list a clicked row index is looked
 * up in, so the two must stay the same list. The order held in objPedido is what printing, status
 * changes, deletion and the transfer to a branch database act on. The transfer builds a new order
 * in the branch, then rewrites the local order, and deletes the branch order again if a later step
 * fails.
 */
using CLASSE;
using BRISATEC.PESQUISAS;
using BRISATEC.TELA_RELATORIO;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.PESQUISAS.PEDIDO
{
    public partial class Frm_PesqPedidoData : Form
    {
        /// <summary>
        /// Participant chosen in txtParticip; null means no customer filter, and pesquisar and the
        /// item sales listing then pass customer code 0. It is set only by txtParticip_Leave and
        /// read back by txtParticip_Enter.
        /// </summary>
        private CL_Particip objParticip;
        /// <summary>
        /// Company record loaded in the constructor. Its emp_emissor value decides which controls
        /// are shown and how searches, row coloring and printing behave, and its parametros carry
        /// the print mode edited in btnImprimir_Click. Inside btnAttFilial_Click a local of the
        /// same name holds the branch company instead.
        /// </summary>
        private CL_Empresa objEmpresa;
        /// <summary>
        /// Result of the last search, bound to gvPedidos. A row index from the grid is used
        /// directly as an index into this list, so any reordering must also rebind the grid to the
        /// reordered list, as the header sort does.
        /// </summary>
        private List<CL_Pedido> objListPedido;
        /// <summary>
        /// Order opened by a double click. It is the same object as its element in objListPedido,
        /// so in-memory edits to it also show in the list. It stays null until a row is opened, and
        /// every action on the second tab checks for that first.
        /// </summary>
        private CL_Pedido objPedido;
        /// <summary>
        /// User data passed in by the caller; its u_email is recorded as the user on deletions,
        /// branch orders, their items and the history log rows.
        /// </summary>
        private CL_Dalbetor objDalbetor;
        /// <summary>
        /// Connection value handed to every business-layer call that works on this company's own
        /// database; calls against a branch use the value built in btnAttFilial_Click instead.
        /// </summary>
        private string con;
        /// <summary>
        /// Sellers bound to cmbVend, plus one appended entry with code 0 that stands for all
        /// sellers.
        /// </summary>
        private List<CL_Convenio> objListVend;
        /// <summary>
        /// Branches bound to cmbFilial, plus an appended blank entry with code 0.
        /// btnAttFilial_Click reads the chosen branch by the combo's SelectedIndex from this same
        /// list.
        /// </summary>
        private List<CL_Filial> objListFilial;
        /// <summary>
        /// Order statuses bound to cmbStatus2 as a search filter, with an appended blank entry
        /// whose id 0 means no status filter.
        /// </summary>
        private List<CL_Status> objListStatus;
        /// <summary>
        /// Separate copy of the status list bound to cmbStatus3, used by btnAlteraStatus_Click to
        /// change a loaded order's p_idstatus.
        /// </summary>
        private List<CL_Status> objListStatusAltera;

        /// <summary>
        /// Takes the connection and user, builds the controls, then fills the combos and adapts the
        /// screen to the company. Any exception is logged through NG_Funcoes.gravaErro and shown,
        /// and the form still opens with whatever was set up before the failure.
        /// </summary>
        public Frm_PesqPedidoData(string con, CL_Dalbetor objDalbetor)
        {
            try
            {
                this.con = con;
                this.objDalbetor = objDalbetor;

                // Controls exist only after this call, so every line that touches the grids,
                // combos or text boxes must come after it.
                InitializeComponent();

                // With automatic column generation off, the grids show only the designer columns,
                // each matched to a property through its DataPropertyName; other properties of
                // CL_Pedido and CL_Pedidos stay hidden.
                gvPedidos.AutoGenerateColumns = false;
                // Column5 is the order total, shown with two decimals and digit grouping from the
                // current culture, e.g. 1234.5 appears as 1,234.50 or 1.234,50.
                gvPedidos.Columns["Column5"].DefaultCellStyle.Format = ("N2");
                gvProdutos.AutoGenerateColumns = false;
                // Quantity, unit price, delivered quantity and pending quantity of the item grid
                // (Column9 to Column12) are shown with three decimals, e.g. 2.5 as 2.500.
                gvProdutos.Columns["Column9"].DefaultCellStyle.Format = ("N3");
                gvProdutos.Columns["Column10"].DefaultCellStyle.Format = ("N3");
                gvProdutos.Columns["Column11"].DefaultCellStyle.Format = ("N3");
                gvProdutos.Columns["Column12"].DefaultCellStyle.Format = ("N3");

                cmbStatus.SelectedItem = "TODOS";
                cmbFiltro.SelectedItem = "TODOS";

                // A null result is treated as a failed listing; the seller combo is then left
                // unbound and an error is shown.
                objListVend = new NG_Convenio().listar("", this.con);
                if (objListVend != null)
                {
                    // The extra entry with code 0 is added after the real sellers and then
                    // selected, so a fresh search has no seller filter; pesquisar and the item
                    // sales listing both convert SelectedValue to int and send it as the seller.
                    objListVend.Add(new CL_Convenio { con_cod = 0, con_codnome = "TODOS" });

                    cmbVend.DataSource = objListVend;
                    cmbVend.SelectedValue = 0;
                }
                else
                {
                    MessageBox.Show("Erro ao listar os vendedores", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                objListStatus = new NG_Status().listar("PEDIDO", this.con);
                if (objListStatus != null)
                {
                    // The blank entry with id 0 is selected so searches start without a status
                    // filter; pesquisar converts SelectedValue to int and sends 0 in that case.
                    objListStatus.Add(new CL_Status { s_codnome = "", s_id = 0 });
                    cmbStatus2.DataSource = objListStatus;
                    cmbStatus2.SelectedValue = 0;


                    /*Cópia dos status para o combo Status 3, para não compartilhar a lista com o combo Status 2 */
                    objListStatusAltera = new List<CL_Status>();
                    // Each entry, the blank one included, becomes a new object. Two combos bound
                    // to one list would share a binding position in the form's BindingContext, so
                    // picking a status in one would move the other.
                    foreach (CL_Status objStat in objListStatus)
                    {
                        objListStatusAltera.Add(new CL_Status() { s_codnome = objStat.s_codnome,
                                                                s_id = objStat.s_id,
                                                                s_nome = objStat.s_nome,
                                                                s_situac = objStat.s_situac,
                                                                s_tipo = objStat.s_tipo });
                    }

                    cmbStatus3.DataSource = objListStatusAltera;
                    cmbStatus3.SelectedValue = 0;
                }
                else
                {
                    MessageBox.Show("Não foi possível listar Status pedidos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                objEmpresa = new NG_Empresa().buscaEmpresa(this.con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The company record is needed by almost every handler, so the rest of the
                    // setup is skipped. The form cannot close itself before it is shown, so
                    // closing is attached to Load, which runs as soon as the caller shows the
                    // form.
                    this.Load += (s, ev) => this.Close();
                    return;
                }

                // Seeds the print-mode box from the company parameters; its tooltip lists N and S,
                // and btnImprimir_Click falls back to S when the box is left empty.
                txtImpPedido.Text = objEmpresa.parametros.p_impped;

                objListFilial = new NG_Filial().listar(this.con);
                if (objListFilial != null)
                {
                    // The blank entry with code 0 is selected by default; btnAttFilial_Click stops
                    // for a branch code of 0, so a transfer needs an explicit branch choice.
                    objListFilial.Add(new CL_Filial { f_codigo = 0, f_nome = "" });
                    cmbFilial.DataSource = objListFilial;
                    cmbFilial.SelectedValue = 0;
                }
                else
                {
                    MessageBox.Show("Não foi possível listar as filiais", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The emp_emissor value switches extra features on. The first value tested shows
                // the status and installation columns, the status and installation-date editors,
                // the delete button and the filter combo. The second relabels and preselects the
                // second report option. The values in the third test show the comanda and mesa
                // columns and filters. Any other value keeps the designer layout, where these stay
                // hidden.
                if (objEmpresa.emp_emissor == "EXCLUSIVE")
                {
                    gvPedidos.Columns["Column14"].Visible = true;
                    gvPedidos.Columns["Column15"].Visible = true;
                    lbStatus.Visible = true;
                    lbStatusPed.Visible = true;
                    lbDtInst.Visible = true;
                    lbFiltro.Visible = true;
                    txtDtInst.Visible = true;
                    btnAttPed.Visible = true;
                    btnExcluir.Visible = true;
                    cmbStatus.Visible = true;
                    cmbStatusPed.Visible = true;
                    cmbFiltro.Visible = true;
                }
                else if (objEmpresa.emp_emissor == "DALVITO")
                {
                    // Preselecting the second option makes btnImprimirRel_Click take the item
                    // sales report path by default for this emitter.
                    rdbCusto.Text = "Vistex";
                    rdbCusto.Checked = true;
                    cmbFiltro.Visible = true;
                }
                else if (objEmpresa.emp_emissor == "CALTETRA" || objEmpresa.emp_emissor == "BRIVANO" || objEmpresa.emp_emissor == "DOSE" || objEmpresa.emp_emissor == "EVENTOS" || objEmpresa.emp_emissor == "SALAO" || 
                    objEmpresa.emp_emissor == "BIGORNA")
                {
                    // Column20 and Column21 are bound to p_comanda and p_mesa. The text boxes
                    // shown here feed the comanda and mesa arguments of the search, which
                    // otherwise stay at the designer default of 0.
                    gvPedidos.Columns["Column20"].Visible = true;
                    gvPedidos.Columns["Column21"].Visible = true;
                    cmbFiltro.Visible = true;
                    lbMesa.Visible = true;
                    lbComanda.Visible = true;
                    txtMesa.Visible = true;
                    txtComanda.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged with the connection and then shown; the same
                // pattern ends most handlers below.
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works because KeyPreview is set on the form, so Enter reaches this handler before the
        /// focused control does. Enter moves focus to the next tab stop and Shift+Enter to the
        /// previous one. Focus wraps at the ends and enters nested containers such as the tab
        /// pages.
        /// </summary>
        private void Frm_PesqPedidoData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marca evento como handled para evitar comportamentos padrão
                e.Handled = true;
                e.SuppressKeyPress = true; // Evita o "ding" sonoro em alguns casos
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Search button. pesquisar is also called after status changes and deletions so the grid
        /// reflects them.
        /// </summary>
        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            pesquisar();
        }

        /// <summary>
        /// Collects every filter from the first tab, calls NG_Pedido.listar once and binds the
        /// result to gvPedidos. A conversion error from a text box or combo ends in the catch, and
        /// the grid then keeps its previous rows.
        /// </summary>
        private void pesquisar()
        {
            try
            {
                // An empty masked date reads as the bare mask, which is blank once the slashes are
                // removed and the text trimmed, so an empty start date means no lower bound. Both
                // the typed dates and the day/month/year defaults are parsed with the current
                // culture.
                DateTime dtIni = txtInicio.Text.Replace("/", "").Trim() == "" ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(txtInicio.Text);
                // An empty end date falls back to the last day of 2099 in the same way.
                DateTime dtFim = txtDataFim.Text.Replace("/", "").Trim() == "" ? Convert.ToDateTime("31/12/2099") : Convert.ToDateTime(txtDataFim.Text);
                int p_codcli = objParticip == null ? 0 : objParticip.p_clicod;
                // NumericBox text may carry dots as thousands separators, so they are stripped
                // before parsing, e.g. 1.234 becomes 1234. An untouched box sends its designer
                // default of 0.
                int p_cod = Convert.ToInt32(txtPedido.Text.Replace(".", ""));
                // Sorting by installation date and then order code is requested only for the first
                // emitter value tested in the constructor, and only when its order-mode parameter
                // is C; otherwise the ordering text is empty.
                string ordena = objEmpresa.emp_emissor == "EXCLUSIVE" && objEmpresa.parametros.p_modpedido == "C" ? "p_dtinst, pe.p_cod" : "";
                int p_keymip = objEmpresa.emp_emissor == "EXCLUSIVE" ? 1 : 0;
                int rota = Convert.ToInt32(txtRota.Text.Replace(".", ""));
                int ccod = Convert.ToInt32(txtCCod.Text.Replace(".", ""));
                // SelectedValue is the s_id of the chosen status, 0 for the blank entry.
                int status = Convert.ToInt32(cmbStatus2.SelectedValue);

                int comanda = Convert.ToInt32(txtComanda.Text.Replace(".", ""));
                int mesa = Convert.ToInt32(txtMesa.Text.Replace(".", ""));

                if (cmbFiltro.SelectedItem != null && cmbFiltro.SelectedItem.ToString() == "TODOS")
                {
                    p_keymip = 0;
                }
                else if (cmbFiltro.SelectedItem == null)
                {
                    p_keymip = 0;
                }
                else
                {
                    p_keymip = cmbFiltro.SelectedIndex;
                }

                objListPedido = new NG_Pedido().listar(0, p_codcli, 0, "", "", p_cod, dtIni, dtFim, cmbStatus.SelectedItem.ToString().Trim(), ordena, p_keymip,
                   Convert.ToInt32(cmbVend.SelectedValue), rota, "", status, ccod, "", mesa, comanda, this.con);

                // A null list is the failure signal; an empty list is bound like any other and
                // clears the grid. objListPedido is replaced even on failure, so after a null
                // result the listing buttons do nothing until a search succeeds.
                if (objListPedido != null)
                {
                    gvPedidos.DataSource = objListPedido;
                }
                else
                {
                    MessageBox.Show("Erro ao listar os pedidos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resolves the text typed in the participant box into objParticip when focus leaves it. It
        /// tries a direct lookup first, then a list search whose row count decides between a
        /// warning, an automatic pick and a chooser dialog. An empty box clears the filter.
        /// </summary>
        private void txtParticip_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtParticip.Text != "")
                {
                    // On a hit in the direct lookup, the box shows the participant's code and name
                    // and no list search is done.
                    objParticip = new NG_Particip().buscaParticip(txtParticip.Text, this.con);
                    if (objParticip != null)
                    {
                        txtParticip.Text = objParticip.p_codNome;
                    }
                    else
                    {
                        // Second attempt, a list search with mode 2. A null list means an error,
                        // zero rows no match, one row is taken as the answer, and more rows are
                        // offered to the user.
                        List<CL_Particip> objListPartic = new NG_Particip().listar(txtParticip.Text, this.con, "2", 0, 0);
                        if (objListPartic != null && objListPartic.Count == 0)
                        {
                            // For the one emitter value tested here, a zero-row result gets one
                            // more list search with mode 3, handled with the same count rules,
                            // before the user is told that nothing matched.
                            if(objEmpresa.emp_emissor == "SAFRA")
                            {
                                objListPartic = new NG_Particip().listar(txtParticip.Text, this.con, "3", 0, 0);
                                if (objListPartic != null && objListPartic.Count == 0)
                                {
                                    objParticip = null;
                                    // After a failed match the box is emptied and refocused, so
                                    // the user must type again before the field can resolve
                                    // anything.
                                    MessageBox.Show("Não houve retorno de nenhum participante", "Aviso",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                    txtParticip.Text = "";
                                    txtParticip.Focus();
                                }
                                else if (objListPartic != null && objListPartic.Count == 1)
                                {
                                    objParticip = new CL_Particip();
                                    objParticip = objListPartic.ElementAt(0);
                                    txtParticip.Text = objParticip.p_codNome;
                                }
                                else if (objListPartic != null && objListPartic.Count > 1)
                                {
                                    // With several matches the chooser receives the list and
                                    // connection. Its particip property is read after it closes,
                                    // and a null there leaves no participant selected.
                                    var selParticip = new Frm_SelectPesqParticip();
                                    objParticip = new CL_Particip();
                                    selParticip.ShowDialog(objListPartic, this.con);
                                    objParticip = selParticip.particip;
                                    if (objParticip != null)
                                    {
                                        txtParticip.Text = objParticip.p_codNome;
                                    }
                                    else
                                        objParticip = null;
                                }
                                else
                                {
                                    // A null list here means the listing itself failed; the filter
                                    // is cleared together with the box.
                                    objParticip = null;
                                    txtParticip.Text = "";
                                    MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                objParticip = null;
                                MessageBox.Show("Não houve retorno de nenhum participante", "Aviso",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                txtParticip.Text = "";
                                txtParticip.Focus();
                            }
                        }
                        else if (objListPartic != null && objListPartic.Count == 1)
                        {
                            objParticip = new CL_Particip();
                            objParticip = objListPartic.ElementAt(0);
                            txtParticip.Text = objParticip.p_codNome;
                        }
                        else if (objListPartic != null && objListPartic.Count > 1)
                        {
                            var selParticip = new Frm_SelectPesqParticip();
                            objParticip = new CL_Particip();
                            selParticip.ShowDialog(objListPartic, this.con);
                            objParticip = selParticip.particip;
                            if (objParticip != null)
                            {
                                txtParticip.Text = objParticip.p_codNome;
                            }
                            else
                                objParticip = null;
                        }
                        else
                        {
                            objParticip = null;
                            txtParticip.Text = "";
                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // An emptied box removes the customer filter for the next search and for the
                    // item sales listing.
                    txtParticip.Text = "";
                    objParticip = null;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On entry a resolved participant is shown as its bare code. Leaving without edits then
        /// repeats the direct lookup with that code and restores the code-and-name text.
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
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prints the order opened on the second tab with Frm_Pedido. For the first emitter value
        /// tested in the constructor, it then offers to e-mail the order when the customer has an
        /// address. Nothing happens while no order is loaded.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                if(objPedido != null)
                {
                    // The typed print mode is written into the shared company parameters, so it
                    // also applies to the print offered after a branch transfer; an empty box
                    // means S.
                    objEmpresa.parametros.p_impped = txtImpPedido.Text.Trim() == "" ? "S" : txtImpPedido.Text.Trim();
                    BRISATEC.TELA_RELATORIO.Frm_Pedido frm = new Frm_Pedido();
                    frm.ShowDialog(objPedido, objEmpresa, this.con);
                    // objPedido.particip was filled when the row was opened, so the e-mail check
                    // reads the customer loaded at that time.
                    if(objEmpresa.emp_emissor == "EXCLUSIVE" && objPedido.particip.p_email != null && objPedido.particip.p_email != "")
                    {
                        var dialog = MessageBox.Show("Deseja enviar por e-mail?", "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialog == DialogResult.Yes)
                        {
                            // The mail form receives the connection, user, order and company with
                            // type P; its second argument is null here.
                            BRISATEC.OUTROS.Frm_EnvEmail frmE = new OUTROS.Frm_EnvEmail(this.con, null, this.objDalbetor, this.objPedido, "P", objEmpresa);
                            frmE.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A double click on a data row opens that order. A double click on the header of column 1,
        /// 2, 3 or 8 sorts the list by that column, and other header double clicks do nothing.
        /// </summary>
        private void gvPedidos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    objPedido = new CL_Pedido();
                    // The row index maps straight into objListPedido because the grid is bound to
                    // that list; objPedido becomes that same element, not a copy.
                    objPedido = objListPedido.ElementAt(e.RowIndex);
                    // The customer is fetched again by code so that the detail tab, the print and
                    // the transfer all have full participant data. If it cannot be found,
                    // objPedido is already set but the detail tab is not filled.
                    CL_Particip partic = new NG_Particip().buscaParticip(objPedido.p_codcli.ToString(), this.con);
                    if (partic != null)
                    {
                        objPedido.particip = partic;
                        setDadosPedido(objPedido);
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados do cliente", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if(e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 8)
                {
                    // Header indexes 1, 2, 3 and 8 are Column20, Column21, Column2 and Column3,
                    // bound to p_comanda, p_mesa, p_data and p_codcli. The property named by the
                    // column's DataPropertyName is read by reflection from each order as the sort
                    // key.
                    string strColumnName = this.gvPedidos.Columns[e.ColumnIndex].DataPropertyName;
                    // ObterOrdem flips the header arrow and returns the new direction, so repeated
                    // double clicks alternate between ascending and descending.
                    var order = ObterOrdem(e.ColumnIndex);
                    if (order == SortOrder.Ascending)
                    {
                        // LINQ yields a new list, and it replaces objListPedido so that row
                        // indexes used later still match what the grid shows.
                        objListPedido = objListPedido.OrderBy(x => typeof(CL_Pedido).GetProperty(strColumnName).GetValue(x, null)).ToList();
                    }
                    else
                    {
                        objListPedido = objListPedido.OrderByDescending(x => typeof(CL_Pedido).GetProperty(strColumnName).GetValue(x, null)).ToList();
                    }

                    // The grid is rebound to the new list, and the arrow is set once more after
                    // rebinding so the header shows the order just applied.
                    this.gvPedidos.DataSource = objListPedido;
                    this.gvPedidos.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = order;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Toggles the sort arrow of one gvPedidos header: none or descending becomes ascending,
        /// and ascending becomes descending. The arrow is the only record of the current direction,
        /// so it is both read and written here. For example, the first double click on a column
        /// sorts ascending, the second descending, the third ascending again.
        /// </summary>
        private SortOrder ObterOrdem(int columnIndex)
        {
            if (this.gvPedidos.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.None ||
                this.gvPedidos.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
            {
                this.gvPedidos.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                return SortOrder.Ascending;
            }
            else
            {
                this.gvPedidos.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                return SortOrder.Descending;
            }
        }

        /// <summary>
        /// Copies the order, its customer, delivery address (complend), seller and condition into
        /// the read-only fields of the second tab. It then switches to that tab, sets the status
        /// and branch controls, and loads the order's items with their product data. restauraPedido
        /// also calls it to reload after a transfer that did not complete.
        /// </summary>
        private void setDadosPedido(CL_Pedido objPedido)
        {
            try
            {
                txtPedCod.Text        = objPedido.p_cod.ToString();
                txtPedData.Text       = objPedido.p_data.ToShortDateString();
                txtTotPed.Text        = objPedido.p_total.ToString();
                txtCliente.Text       = objPedido.particip.p_codNome;
                // Street and number are joined with a comma, so an address with empty parts still
                // shows the separator.
                txtEnde.Text          = objPedido.particip.p_ende + ", " + objPedido.particip.p_nr;
                txtCida.Text          = objPedido.particip.p_cida;
                txtContato.Text       = objPedido.particip.p_contat;
                txtLocal.Text         = objPedido.complend.pc_nome;
                txtEnde2.Text         = objPedido.complend.pc_ende + ", " + objPedido.complend.pc_nr;
                txtCida2.Text         = objPedido.complend.pc_cida;
                txtResp.Text          = objPedido.complend.pc_respons;
                txtVend.Text          = objPedido.vendedor.con_codnome;
                txtFone.Text          = objPedido.particip.p_fone;
                txtFone2.Text         = objPedido.particip.p_celul;
                txtBairro.Text        = objPedido.particip.p_bairro;
                txtEst.Text           = objPedido.particip.p_est;
                txtCep.Text           = objPedido.particip.p_cep;
                txtFone3.Text         = objPedido.complend.pc_fone;
                txtBairro2.Text       = objPedido.complend.pc_bairro;
                txtEst2.Text          = objPedido.complend.pc_uf;
                txtEmail.Text         = objPedido.particip.p_email;
                txtCondic.Text        = objPedido.condic.c_nome;
                // p_dtinst is text and is copied as is into the masked date box; btnAttPed_Click
                // writes the box text back into the same field.
                txtDtInst.Text        = objPedido.p_dtinst;
                // The tab switches before the status combos are set. Setting cmbStatusPed raises
                // its SelectedIndexChanged, which disables the combo for a blocked order and
                // enables it otherwise.
                tabControl1.SelectedIndex = 1;
                cmbStatusPed.SelectedItem = objPedido.p_status.ToString();
                cmbStatus3.SelectedValue = objPedido.p_idstatus;

                // An order already sent to a branch has p_filial above 0: its branch shows in the
                // combo, and both the combo and the send button are locked so the order cannot be
                // sent again from here. An order with 0 selects the blank entry and stays open for
                // sending.
                cmbFilial.SelectedValue = objPedido.p_filial;

                if(objPedido.p_filial > 0)
                {
                    cmbFilial.Enabled = false;
                    btnAttFilial.Enabled = false;
                }
                else
                {
                    cmbFilial.Enabled = true;
                    btnAttFilial.Enabled = true;
                }


                // Items are reloaded from the database on every call, which lets restauraPedido
                // drop the prices that a transfer changed in memory.
                objPedido.pedidos = new NG_Pedidos().buscaPedidos(objPedido.p_cod, con);
                if (objPedido.pedidos != null)
                {
                    foreach (CL_Pedidos ped in objPedido.pedidos)
                    {
                        // One product lookup per item; the product's composic group name is copied
                        // to ped_grupo, and the product object stays on the item.
                        ped.est = new NG_Est().buscaProd(ped.est_cod, this.con);
                        ped.ped_grupo = ped.est.composic.com_nome;
                    }
                    gvProdutos.DataSource = objPedido.pedidos;
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os itens do pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Colors rows only for the first emitter value tested in the constructor. The grid raises
        /// this event for each cell it formats, and each call walks every row, setting its back
        /// color from the trimmed text of cell 9. A null or empty cell counts as empty text.
        /// </summary>
        private void gvPedidos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (objEmpresa.emp_emissor == "EXCLUSIVE")
                {
                    foreach (DataGridViewRow r in this.gvPedidos.Rows)
                    {
                        // Each known status word maps to one fixed color; any other text,
                        // including FINALIZADO and DEPÓSITO, falls through to the last branch's
                        // color.
                        string stat = r.Cells[9].Value == null || r.Cells[9].Value.ToString() == "" ? "" : r.Cells[9].Value.ToString();
                        if (stat.Trim() == "NOVO")
                        {
                            r.DefaultCellStyle.BackColor = Color.FromArgb(255, 115, 55);
                        }
                        else if (stat.Trim() == "BLOQUEADO")
                        {
                            r.DefaultCellStyle.BackColor = Color.FromArgb(255, 75, 79);
                        }
                        else if (stat.Trim() == "LIBERADO")
                        {
                            r.DefaultCellStyle.BackColor = Color.FromArgb(107, 178, 221);
                        }
                        else if (stat.Trim() == "FABRICAÇÃO")
                        {
                            r.DefaultCellStyle.BackColor = Color.FromArgb(162, 94, 180);
                        }
                        else if (stat.Trim() == "PRONTO")
                        {
                            r.DefaultCellStyle.BackColor = Color.FromArgb(247, 249, 135);
                        }
                        else if (stat.Trim() == "INSTALAÇÃO")
                        {
                            r.DefaultCellStyle.BackColor = Color.FromArgb(164, 241, 120);
                        }
                        else if (stat.Trim() == "TREINAMENTO")
                        {
                            r.DefaultCellStyle.BackColor = Color.FromArgb(159, 124, 91);
                        }
                        else if (stat.Trim() == "ORDEM SERVIÇO")
                        {
                            r.DefaultCellStyle.BackColor = Color.FromArgb(247, 106, 193);
                        }
                        else
                        {
                            r.DefaultCellStyle.BackColor = Color.FromArgb(92, 95, 92);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the status chosen in cmbStatusPed and the installation-date text into the loaded
        /// order. The code in txtPedCod must still equal objPedido.p_cod, which ties the edit to
        /// the order shown on the tab.
        /// </summary>
        private void btnAttPed_Click(object sender, EventArgs e)
        {
            try
            {
                int pedido = Convert.ToInt32(txtPedCod.Text.Replace(".", ""));
                if (objPedido != null && pedido == objPedido.p_cod)
                {
                    string stat = cmbStatusPed.SelectedItem.ToString().Trim();
                    // NOVO and BLOQUEADO cannot be set from here; the user is warned and nothing
                    // is saved.
                    if(stat == "NOVO" || stat == "BLOQUEADO")
                    {
                        MessageBox.Show("Não é possível alterar status: " + stat, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    objPedido.p_status = cmbStatusPed.SelectedItem.ToString().Trim();
                    objPedido.p_dtinst = txtDtInst.Text.Trim();
                    // The whole order goes to NG_Pedido.gravaPedido with no item list and no extra
                    // SQL. Only OK counts as success; any other result returns without a message,
                    // while the object keeps the new values in memory.
                    string result = NG_Pedido.gravaPedido(objPedido, null, "", this.con);
                    if (result == "OK")
                    {
                        MessageBox.Show("Status Atualizado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Back on the list tab, the search is repeated with the current filters so
                        // the grid shows the new status.
                        tabControl1.SelectedIndex = 0;
                        pesquisar();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Locks cmbStatusPed while a blocked order is shown, so its status cannot be changed here;
        /// opening another order sets the combo again and re-enables it. A null selection leaves it
        /// enabled.
        /// </summary>
        private void cmbStatusPed_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if(cmbStatusPed.SelectedItem != null && cmbStatusPed.SelectedItem.ToString() == "BLOQUEADO")
                {
                    cmbStatusPed.Enabled = false;
                }
                else
                {
                    cmbStatusPed.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prints a report for the current search, and only when it returned at least one order.
        /// With the Normal option, the order list itself goes to Frm_ExibeRelatorio as LISTAGEM.
        /// With the other option, the item sales for the same filters are queried again and
        /// printed.
        /// </summary>
        private void btnImprimirRel_Click(object sender, EventArgs e)
        {
            try
            {
                if(objListPedido != null && objListPedido.Count > 0)
                {
                    if(rdbNormal.Checked)
                    {
                        string custo = "N";
                        // Filter position 6 is SOMENTE COMANDAS; only then is S passed as the
                        // custo argument of the listing.
                        if(cmbFiltro.SelectedIndex == 6)
                        {
                            custo = "S";
                        }

                        BRISATEC.TELA_RELATORIO.Frm_ExibeRelatorio frm = new Frm_ExibeRelatorio(this.con);
                        frm.ShowDialog(objListPedido, objEmpresa, "LISTAGEM", custo, this.con);
                    }
                    else
                    {
                        int p_codcli = objParticip == null ? 0 : objParticip.p_clicod;
                        int p_clivend = Convert.ToInt32(cmbVend.SelectedValue);
                        int status = Convert.ToInt32(cmbStatus2.SelectedValue);
                        string data = cmbFiltro.SelectedIndex == 2 ? "p_encer" : cmbFiltro.SelectedIndex == 3 ? "p_dtentr" : 
                            cmbFiltro.SelectedIndex == 4 ? "p_dt1" : "p_data";
                        // Dates go in as the raw masked text, not as parsed values. Customer,
                        // seller and status come from the same controls as in pesquisar, and the
                        // remaining arguments are fixed.
                        List<CL_Pedidos> objList = new NG_Pedidos().buscaVendasPedidos(
                            txtInicio.Text, txtDataFim.Text, 0, 0, 0, 0, p_clivend, "", p_codcli, "", "N",
                            data, "", "", "0", 0, 0, status, 0, 0, "N", 0, 0, "T", "T", 0, "N", "N", "N", "T", this.con);

                        // The report opens only when the query returns rows; a null or empty
                        // result ends the handler with no message.
                        if (objList != null && objList.Count > 0)
                        {
                            BRISATEC.TELA_RELATORIO.Frm_ExibeRelatorio frm = new Frm_ExibeRelatorio(this.con);
                            frm.ShowDialog(objList, objEmpresa, "N");
                        }
                    }                   
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the loaded order through NG_Pedido.ExcluiPedidoVendedor with the user's e-mail,
        /// the order date and the customer name, then returns to the list and searches again. A
        /// result other than OK leaves the screen unchanged and shows no message.
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            try
            {
                if(objPedido != null)
                {
                    string result = NG_Pedido.ExcluiPedidoVendedor(objPedido.p_cod, "S", 1, objDalbetor.u_email, objPedido.p_data.ToShortDateString(),
                        objPedido.particip.p_nome, "", this.con);
                    if(result == "OK")
                    {
                        tabControl1.SelectedIndex = 0;
                        pesquisar();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prints the search result as the CIDADE report. Before printing, each order's p_vlr1 is
        /// overwritten in memory with the value from NG_Pedido.buscaValorDuplicata, one call per
        /// order, and those values stay in objListPedido until the next search.
        /// </summary>
        private void btnCidade_Click(object sender, EventArgs e)
        {
            try
            {
                if (objListPedido != null && objListPedido.Count > 0)
                {
                    foreach (CL_Pedido item in objListPedido)
                    {
                        item.p_vlr1 = NG_Pedido.buscaValorDuplicata(item.p_cod, this.con);
                    }

                    // The report flag is S only when the company's tax number equals the fixed
                    // value written here, and N otherwise.
                    string rep = objEmpresa.emp_cgc == "35.112.680/0001-10" ? "S" : "N";
                    Frm_ExibeRelatorio frm = new Frm_ExibeRelatorio(this.con);
                    frm.ShowDialog(objListPedido, objEmpresa, "CIDADE", rep, this.con);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the condition search and copies the chosen code and name into the filter; closing
        /// it without a choice resets the filter to code 0 and a blank name.
        /// </summary>
        private void btnPesqCondic_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Condic objCondic       = new CL_Condic();
                Frm_PesqCondic frmCondic  = new Frm_PesqCondic();
                frmCondic.ShowDialog(con, 0, 0);
                objCondic = frmCondic.condic;
                if (objCondic != null)
                {
                    txtCCod.Text = objCondic.c_cod.ToString();
                    txtNomeCondic.Text = objCondic.c_nome;
                }
                else
                {
                    txtCCod.Text = "0";
                    txtNomeCondic.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Looks up the name for a typed condition code when focus leaves the box. Code 0 clears
        /// the name and means no condition filter in pesquisar. An unknown code shows an error but
        /// stays in the box, so it is still sent to the search.
        /// </summary>
        private void txtCCod_Leave(object sender, EventArgs e)
        {
            try
            {
                int ccod = Convert.ToInt32(txtCCod.Text.Replace(".", ""));
                if (ccod != 0)
                {
                    CL_Condic condic = new NG_Condic().buscaCondic(ccod, this.con);
                    if (condic != null)
                    {
                        txtNomeCondic.Text = condic.c_nome;
                    }
                    else
                    {
                        MessageBox.Show("Erro ao buscar a condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    txtNomeCondic.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the loaded order to the chosen branch database as a new order there. In order, it
        /// builds the branch connection, matches the customer there, loads the branch company and
        /// customer, gets the next branch order code, and has the user choose the branch condition.
        /// It then recomputes every item price, writes the items and then the header to the branch,
        /// and finally updates the local order and items. Lookup failures stop with a message;
        /// failures from the price loop on delete the branch order and restore the local one.
        /// </summary>
        private void btnAttFilial_Click(object sender, EventArgs e)
        {
            try
            {
                if (objPedido != null)
                {
                    // SelectedIndex is used as a position in objListFilial, which is the combo's
                    // data source, so both share one order; the appended blank entry has code 0
                    // and stops the handler at the next check.
                    CL_Filial objFilial = objListFilial.ElementAt(cmbFilial.SelectedIndex);
                    if (objFilial.f_codigo > 0)
                    {
                        // Joins the branch's host, port, user, password and database fields with
                        // *, in that order, and passes the result through MD5Crypt.Criptografar.
                        // The resulting conFilial takes the place of this.con in every read and
                        // write against the branch.
                        string conFilial = "";
                        conFilial       = objFilial.f_host.ToString().Trim();
                        conFilial       = conFilial + "*" + objFilial.f_porta.ToString().Trim();
                        conFilial       = conFilial + "*" + objFilial.f_user.ToString().Trim();
                        conFilial       = conFilial + "*" + objFilial.f_senhadb.ToString().Trim();
                        conFilial       = conFilial + "*" + objFilial.f_bd.ToString().Trim();

                        conFilial       = MD5Crypt.Criptografar(conFilial);

                        // Collects one UPDATE per item for the local pedidos table while prices
                        // are recomputed; it is sent together with the local order update at the
                        // end.
                        string strAtualizaValores = "";

                        // Code of the matching customer in the branch database; 0 means no match
                        // and ends the transfer with a message.
                        int p_conforia = 0;
                        // For clients with state EX the user picks a client by hand instead of
                        // matching by p_cgc. The search form reads the branch database, where the
                        // chosen p_clicod is then looked up.
                        if (objPedido.particip.p_est == "EX")
                        {
                            CL_Particip objParticip = new CL_Particip();
                            Frm_PesqParticip frmPesq = new Frm_PesqParticip(conFilial);
                            frmPesq.ShowDialog();
                            objParticip = frmPesq == null ? null : frmPesq.particip;
                            if (objParticip != null)
                            {
                                p_conforia = objParticip.p_clicod;
                            }
                            else
                            {
                                p_conforia = 0;
                            }
                        }
                        else
                        {
                            // For any other customer, the branch is asked for a participant with
                            // the same p_cgc. The code it returns, or 0, decides whether the
                            // transfer goes on.
                            p_conforia = NG_Particip.verificaParticip(objPedido.particip.p_cgc, conFilial);
                        }

                        if (p_conforia > 0)
                        {
                            // This local objEmpresa is the branch company and hides the field of
                            // the same name for the rest of the block. Its parametros.p_vend and
                            // emp_tpest below are branch values, while the final print names
                            // this.objEmpresa explicitly.
                            CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(conFilial);
                            if (objEmpresa != null)
                            {
                                // The branch customer is loaded by the matched code and becomes
                                // the customer of the new order, so its address and tax data, not
                                // the local ones, fill the header.
                                CL_Particip objParticip = new NG_Particip().buscaParticip(p_conforia.ToString(), conFilial);
                                if (objParticip != null)
                                {
                                    // Gets the next branch order code for the user and the
                                    // branch's default seller; a code of 0 or less ends the
                                    // transfer before anything is written.
                                    int nexCod = NG_Pedido.buscaCod(objDalbetor.u_email, objEmpresa.parametros.p_vend, 0, 0, 0, conFilial);
                                    if (nexCod > 0)
                                    {
                                        // The origin condition is read from the local database
                                        // because its c_taxa is the surcharge added to each item
                                        // price below.
                                        CL_Condic objCondicAtt = new NG_Condic().buscaCondic(objPedido.p_condic, this.con);
                                        if (objCondicAtt != null)
                                        {
                                            Frm_PesqCondic frmPesq = new Frm_PesqCondic();
                                            // The user picks, from the branch's own list, the
                                            // condition the new order will carry; closing without
                                            // a choice ends the transfer.
                                            frmPesq.ShowDialog(conFilial, 0, 2);
                                            CL_Condic objCondic = frmPesq.condic;

                                            if (objCondic != null)
                                            {
                                                // The new header takes customer data from the branch
                                                // customer and carries over notes, discounts, bonus
                                                // and promotion flags, the status id and other
                                                // values from the local order; p_pedfil links it
                                                // back to the local order code.
                                                CL_Pedido objPedAtt = new CL_Pedido();
                                                objPedAtt.condic = objCondic;
                                                objPedAtt.particip = objParticip;
                                                objPedAtt.p_clicid = objPedAtt.particip.p_cida;
                                                objPedAtt.p_clicpf = objPedAtt.particip.p_cgc;
                                                objPedAtt.p_cliemail = objPedAtt.particip.p_email;
                                                objPedAtt.p_cliend = objPedAtt.particip.p_ende;
                                                objPedAtt.p_cliest = objPedAtt.particip.p_est;
                                                objPedAtt.p_clifone = objPedAtt.particip.p_fone;
                                                objPedAtt.p_clinom = objPedAtt.particip.p_nome;
                                                objPedAtt.p_cod = nexCod;
                                                objPedAtt.p_codcli = objPedAtt.particip.p_clicod;
                                                objPedAtt.p_condic = objCondic.c_cod;
                                                objPedAtt.p_data = DateTime.Now;
                                                objPedAtt.p_iest = objPedAtt.particip.p_iest;
                                                objPedAtt.p_nome = objPedAtt.particip.p_nome;
                                                objPedAtt.p_nomeCondic = objPedAtt.condic.c_nome;
                                                objPedAtt.p_dalbetor = objDalbetor.u_email;
                                                objPedAtt.p_vend = objEmpresa.parametros.p_vend;
                                                objPedAtt.p_pedfil = objPedido.p_cod;
                                                objPedAtt.p_obped1 = objPedido.p_obped1;
                                                objPedAtt.p_obped2 = objPedido.p_obped2;
                                                objPedAtt.p_desesp = objPedido.p_desesp;
                                                objPedAtt.p_desace = objPedido.p_desace;
                                                objPedAtt.p_idstatus = objPedido.p_idstatus;
                                                objPedAtt.p_vlrop = objPedido.p_vlrop;

                                                //Itens criados pelo vendedor, ao passar para a Matriz, o fluxo de status
                                                //se torna de pedido novo
                                                objPedAtt.p_status = "NOVO";
                                                objPedAtt.p_bonif = objPedido.p_bonif;
                                                objPedAtt.p_promo = objPedido.p_promo;
                                                objPedAtt.p_showroom = objPedido.p_showroom;
                                                objPedAtt.p_obs1 = objPedido.p_obs1;
                                                objPedAtt.p_obs2 = objPedido.p_obs2;
                                                objPedAtt.p_obs3 = objPedido.p_obs3;
                                                objPedAtt.p_obs4 = objPedido.p_obs4;
                                                objPedAtt.p_obs5 = objPedido.p_obs5;

                                                objPedAtt.pedidos = new List<CL_Pedidos>();

                                                // Freight and royalty of the local order are saved
                                                // and then zeroed: the item loop rebuilds both from
                                                // the recomputed items, and restauraPedido puts the
                                                // saved values back if the transfer does not
                                                // complete.
                                                double frete = objPedido.p_frete;
                                                double royalty = objPedido.p_royalty;
                                                objPedido.p_royalty = 0;
                                                objPedido.p_frete = 0;

                                                // Flags kept as S/N text: errorValor turns N at the
                                                // first failure, while incIpi and calcFrete say
                                                // whether IPI and freight are recomputed.
                                                string errorValor = "S";
                                                string incIpi = "S";
                                                string calcFrete = "S";
                                                string strLog = "";

                                                // When p_precofil is N, the local item prices are
                                                // kept and the user decides on IPI and freight, and
                                                // each answer is logged to hist_usuario in the local
                                                // database. Any other value uses the branch price
                                                // tables, and both flags stay S.
                                                if (objPedido.p_precofil == "N")
                                                {
                                                    var dlg = MessageBox.Show("Valor unitário será mantido o do pedido. Deseja calcular IPI?", "Atenção",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                    if (dlg == DialogResult.Yes)
                                                    {
                                                        incIpi = "S";
                                                    }
                                                    else
                                                    {
                                                        incIpi = "N";
                                                    }

                                                    // The log row is built as SQL text. The date is
                                                    // written as yyyy-MM-dd, and single quotes in the
                                                    // user's e-mail are doubled so they stay inside the
                                                    // quoted value.
                                                    strLog = "INSERT INTO hist_usuario (h_data, h_arquivo, h_usuario, h_descrica) VALUES('@h_data', 'Frm_PesqPedidoData', '@h_usuario', 'Valor unitário mantido. Calcular IPI: " +
                                                        incIpi + " do pedido: " + objPedido.p_cod + "')";
                                                    strLog = strLog.Replace("@h_data", DateTime.Now.ToString("yyyy-MM-dd"));
                                                    strLog = strLog.Replace("@h_usuario", (objDalbetor.u_email ?? "").Replace("'", "''"));
                                                    NG_Funcoes.att(strLog, this.con);

                                                    dlg = MessageBox.Show("Deseja recalcular Frete?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                    if (dlg == DialogResult.Yes)
                                                    {
                                                        calcFrete = "S";
                                                    }
                                                    else
                                                    {
                                                        calcFrete = "N";
                                                    }

                                                    strLog = "INSERT INTO hist_usuario (h_data, h_arquivo, h_usuario, h_descrica) VALUES('@h_data', 'Frm_PesqPedidoData', '@h_usuario', 'Valor unitário mantido. Calcular Frete: " +
                                                        calcFrete + " do pedido: " + objPedido.p_cod + "')";
                                                    strLog = strLog.Replace("@h_data", DateTime.Now.ToString("yyyy-MM-dd"));
                                                    strLog = strLog.Replace("@h_usuario", (objDalbetor.u_email ?? "").Replace("'", "''"));
                                                    NG_Funcoes.att(strLog, this.con);
                                                }
                                                else
                                                {
                                                    strLog = "INSERT INTO hist_usuario (h_data, h_arquivo, h_usuario, h_descrica) VALUES('@h_data', 'Frm_PesqPedidoData', '@h_usuario', 'Valor unitário alterado no envio')";
                                                    strLog = strLog.Replace("@h_data", DateTime.Now.ToString("yyyy-MM-dd"));
                                                    strLog = strLog.Replace("@h_usuario", (objDalbetor.u_email ?? "").Replace("'", "''"));
                                                    NG_Funcoes.att(strLog, this.con);
                                                }
                                                    
                                                // Each local item is matched by product code in both
                                                // the local and the branch stock; the first product
                                                // missing on either side stops the loop and the
                                                // transfer.
                                                foreach (CL_Pedidos objItem in objPedido.pedidos)
                                                {
                                                    objItem.est = new NG_Est().buscaProd(objItem.est_cod, this.con);
                                                    if (objItem.est != null)
                                                    {
                                                        CL_Est objEst = new NG_Est().buscaProd(objItem.est_cod, conFilial);
                                                        if (objEst != null)
                                                        {
                                                            // Declining IPI zeroes the branch product's IPI rate
                                                            // and the item's royalty rate for this run, so both
                                                            // come out as 0 below.
                                                            if (incIpi == "N")
                                                            {
                                                                objEst.est_ipivlr = 0;
                                                                objItem.est.est_royalt = 0;
                                                            }

                                                            // Declining freight zeroes the product freight, so
                                                            // neither the freight sum nor the totals include it;
                                                            // the saved order freight is added once after the
                                                            // loop instead.
                                                            if (calcFrete == "N")
                                                            {
                                                                objItem.est.est_frete = 0;
                                                            }

                                                            // Item freight is product freight times quantity,
                                                            // rounded to cents, e.g. 1.25 × 3 = 3.75, added to
                                                            // the branch order's freight.
                                                            objPedAtt.p_frete = objPedAtt.p_frete + Math.Round(objItem.est.est_frete * objItem.ped_qtdade, 2);
                                                            // emp_tpest is the branch company's setting. With S
                                                            // the price comes from est_pcven2 and the item
                                                            // carries no IPI or freight; otherwise it comes from
                                                            // est_pcven, with IPI at the branch product's rate.
                                                            if (objEmpresa.emp_tpest == "S")
                                                            {
                                                                // The table price replaces the item price only when
                                                                // p_precofil is not N and that price is above 0; the
                                                                // condition surcharge applies in either case.
                                                                if(objPedido.p_precofil != "N" && objItem.est.est_pcven2 > 0)
                                                                {
                                                                    objItem.ped_preco = objItem.est.est_pcven2;
                                                                }
                                                                // Adds c_taxa percent of the price, e.g. a price of
                                                                // 100 with c_taxa 5 gives 105.
                                                                objItem.ped_preco = objItem.ped_preco + (objCondicAtt.c_taxa / 100 * objItem.ped_preco);

                                                                // In this mode IPI and freight are forced to 0, and
                                                                // the branch order's freight is reset on every item,
                                                                // so it ends at 0.
                                                                objItem.ped_vlripi = 0;
                                                                objPedAtt.p_frete = 0;
                                                                objItem.est.est_frete = 0;

                                                                // Royalty is the rate on goods only, e.g. 2 × 105 =
                                                                // 210 at 3 percent gives 6.30; the item total is
                                                                // 210.00.
                                                                objItem.ped_royalty = Math.Round((objItem.est.est_royalt / 100) * (objItem.ped_qtdade * objItem.ped_preco), 2);
                                                                objItem.ped_total = Math.Round((objItem.ped_qtdade * objItem.ped_preco) , 2);
                                                                // Values are written with two decimals and the comma
                                                                // replaced by a dot, since the current culture may
                                                                // use a comma; each update targets the local item by
                                                                // ped_id.
                                                                strAtualizaValores = strAtualizaValores + "UPDATE pedidos SET ped_preco=" + objItem.ped_preco.ToString("F2").Replace(",", ".") +
                                                                    ", ped_vlripi=0, ped_royalty=" + objItem.ped_royalty.ToString("F2").Replace(",", ".") +
                                                                    " WHERE ped_id=" + objItem.ped_id + ";";
                                                            }
                                                            else
                                                            {
                                                                // Same choice, using the main price table est_pcven.
                                                                if (objPedido.p_precofil != "N" && objItem.est.est_pcven > 0)
                                                                {
                                                                    objItem.ped_preco = objItem.est.est_pcven;
                                                                }
                                                                objItem.ped_preco = objItem.ped_preco + (objCondicAtt.c_taxa / 100 * objItem.ped_preco);

                                                                // IPI is quantity × price × the branch IPI rate,
                                                                // rounded. For example, 2 × 105 at 10 percent gives
                                                                // 21.00; royalty at 3 percent on 210 + 21 gives
                                                                // 6.93; the item total is 231.00.
                                                                objItem.ped_vlripi = Math.Round(objItem.ped_qtdade * objItem.ped_preco * (objEst.est_ipivlr / 100), 2);
                                                                objItem.ped_royalty = Math.Round((objItem.est.est_royalt / 100) * ((objItem.ped_qtdade * objItem.ped_preco) + objItem.ped_vlripi), 2);
                                                                objItem.ped_total = Math.Round((objItem.ped_qtdade * objItem.ped_preco) + objItem.ped_vlripi, 2);
                                                                strAtualizaValores = strAtualizaValores + "UPDATE pedidos SET ped_preco=" + objItem.ped_preco.ToString("F2").Replace(",", ".") +
                                                                    ", ped_vlripi=" + objItem.ped_vlripi.ToString("F2").Replace(",", ".") +
                                                                    ", ped_royalty=" + objItem.ped_royalty.ToString("F2").Replace(",", ".") +
                                                                    " WHERE ped_id=" + objItem.ped_id + ";";
                                                            }
                                                        
                                                            // Running total of the branch order: goods, plus
                                                            // IPI, plus the item's freight for its quantity.
                                                            objPedAtt.p_total = objPedAtt.p_total + (objItem.ped_qtdade * objItem.ped_preco) + objItem.ped_vlripi + Math.Round(objItem.est.est_frete * objItem.ped_qtdade, 2);
                                                        
                                                            // Local royalty becomes the sum of the recomputed
                                                            // item royalties, and local freight mirrors the
                                                            // branch freight so far; both are written to the
                                                            // local order once the branch order is saved.
                                                            objPedido.p_royalty = objPedido.p_royalty + objItem.ped_royalty;
                                                            objPedido.p_frete = objPedAtt.p_frete;

                                                            // Tax code of the branch item: the branch
                                                            // condition's c_tribut when it is not 0; otherwise
                                                            // the product's est_tribtransf when c_tab is 10, or
                                                            // its est_tribut.
                                                            int tribut = 0;
                                                            if (objCondic.c_tribut == 0)
                                                            {
                                                                if(objCondic.c_tab == 10)
                                                                {
                                                                    tribut = objEst.est_tribtransf;
                                                                }
                                                                else
                                                                {
                                                                    tribut = objEst.est_tribut;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                tribut = objCondic.c_tribut;
                                                            }

                                                            // New branch item under the branch order code.
                                                            // Product data comes from the branch stock, and
                                                            // price, IPI and total from the recalculation. The
                                                            // pending quantity equals the quantity, and both
                                                            // weights are quantity × product weight, e.g. 3 ×
                                                            // 1.5 = 4.5.
                                                            objPedAtt.pedidos.Add(new CL_Pedidos
                                                            {
                                                                est = objEst,
                                                                est_cod = objEst.est_cod,
                                                                est_ngrupo = objEst.est_ngrupo,
                                                                est_nome = objEst.est_nome,
                                                                est_nome2 = objEst.est_nome2,
                                                                est_nome3 = objEst.est_nome3,
                                                                est_nome4 = objEst.est_nome4,
                                                                est_nsgrup = objEst.est_nsgrup,
                                                                est_tpprod = objEst.est_tpprod,
                                                                ped_cfisc = objEst.est_cfisc,
                                                                ped_clicida = objPedAtt.particip.p_cida,
                                                                ped_clinome = objPedAtt.particip.p_nome,
                                                                ped_cod = nexCod,
                                                                ped_data = DateTime.Now,
                                                                ped_ean = objEst.est_ean,
                                                                ped_eantri = objEst.est_eanTri,
                                                                ped_hora = DateTime.Now.ToShortTimeString(),
                                                                ped_movdig = DateTime.Now,
                                                                ped_mvesto = objCondic.c_movest,
                                                                ped_peso = Math.Round(objItem.ped_qtdade * objEst.est_peso, 2),
                                                                ped_pesolq = Math.Round(objItem.ped_qtdade * objEst.est_peso, 2),
                                                                ped_preco = objItem.ped_preco,
                                                                ped_qtdade = objItem.ped_qtdade,
                                                                ped_qtpend = objItem.ped_qtdade,
                                                                ped_totEst = Math.Round(objItem.ped_qtdade * objItem.ped_preco, 2),
                                                                ped_tribut = tribut,
                                                                ped_unid = objEst.est_unid,
                                                                ped_usuar = objDalbetor.u_email,
                                                                ped_dalbetor = objDalbetor.u_email,
                                                                ped_vlripi = objItem.ped_vlripi,
                                                                ped_total = objItem.ped_total
                                                            });
                                                        }
                                                        else
                                                        {
                                                            // A product missing in the branch stops the loop;
                                                            // errorValor N leads to the cleanup below.
                                                            MessageBox.Show("Não foi possível buscar os dados do produto na filial: " + objItem.est_cod, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            errorValor = "N";
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Não foi possível buscar os dados do produto: " + objItem.est_cod, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        errorValor = "N";
                                                        break;
                                                    }
                                                }

                                                // Nothing has been written to the branch yet at this
                                                // point; writes start only after every item has been
                                                // recalculated.
                                                if (errorValor == "S")
                                                {
                                                    // When freight is not recomputed, the saved order
                                                    // freight is used for both orders and added once to
                                                    // the branch total.
                                                    if(calcFrete == "N")
                                                    {
                                                        objPedido.p_frete = frete;
                                                        objPedAtt.p_frete = frete;
                                                        objPedAtt.p_total = objPedAtt.p_total + frete;
                                                    }

                                                    // Items are written to the branch before the header;
                                                    // a result whose first two characters are not OK
                                                    // stops the loop and leads to the cleanup below.
                                                    foreach (CL_Pedidos objItPd in objPedAtt.pedidos)
                                                    {
                                                        string gravPed = NG_Pedidos.gravaPedidos(objItPd, objPedAtt.condic.c_cod, objPedAtt.particip.p_clicod, 0, conFilial);
                                                        if (gravPed.Substring(0, 2) != "OK")
                                                        {
                                                            MessageBox.Show("Não foi possível gravar o item: " + objItPd.est_cod + ". Erro: " + gravPed, "Atenção",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            errorValor = "N";
                                                            break;
                                                        }
                                                    }

                                                    if (errorValor == "S")
                                                    {
                                                        // p_desace of the local order is added to the branch
                                                        // total after the items and before the total is
                                                        // split into installments.
                                                        objPedAtt.p_total = objPedAtt.p_total + objPedido.p_desace;
                                                        
                                                        // Extra SQL sent with the branch header save; it
                                                        // stores the local order code in p_pedfil of the
                                                        // branch order.
                                                        string strAtuaPed = "UPDATE pedido SET p_pedfil=" + objPedido.p_cod + " WHERE p_cod=" + objPedAtt.p_cod + ";";

                                                        // Each of the 24 due dates whose text form is not
                                                        // empty is copied to the branch order and counted as
                                                        // one installment.
                                                        int nrParcela = 0;
                                                        if(objPedido.p_dt1.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt1 = objPedido.p_dt1;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt2.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt2 = objPedido.p_dt2;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt3.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt3 = objPedido.p_dt3;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt4.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt4 = objPedido.p_dt4;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt5.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt5 = objPedido.p_dt5;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt6.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt6 = objPedido.p_dt6;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt7.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt7 = objPedido.p_dt7;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt8.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt8 = objPedido.p_dt8;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt9.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt9 = objPedido.p_dt9;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt10.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt10 = objPedido.p_dt10;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt11.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt11 = objPedido.p_dt11;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt12.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt12 = objPedido.p_dt12;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt13.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt13 = objPedido.p_dt13;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt14.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt14 = objPedido.p_dt14;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt15.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt15 = objPedido.p_dt15;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt16.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt16 = objPedido.p_dt16;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt17.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt17 = objPedido.p_dt17;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt18.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt18 = objPedido.p_dt18;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt19.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt19 = objPedido.p_dt19;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt20.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt20 = objPedido.p_dt20;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt21.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt21 = objPedido.p_dt21;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt22.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt22 = objPedido.p_dt22;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt23.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt23 = objPedido.p_dt23;
                                                            nrParcela++;
                                                        }
                                                        if(objPedido.p_dt24.ToString() != "")
                                                        {
                                                            objPedAtt.p_dt24 = objPedido.p_dt24;
                                                            nrParcela++;
                                                        }

                                                        // The total is split evenly and rounded to cents for
                                                        // each counted installment, e.g. 100.00 over 3 gives
                                                        // 33.33 each, which sums to 99.99.
                                                        if(nrParcela > 0)
                                                        {
                                                            double vlrParcelas = Math.Round(objPedAtt.p_total / nrParcela,2);
                                                            if(nrParcela >= 1)
                                                            {
                                                                objPedAtt.p_vlr1 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 2)
                                                            {
                                                                objPedAtt.p_vlr2 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 3)
                                                            {
                                                                objPedAtt.p_vlr3 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 4)
                                                            {
                                                                objPedAtt.p_vlr4 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 5)
                                                            {
                                                                objPedAtt.p_vlr5 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 6)
                                                            {
                                                                objPedAtt.p_vlr6 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 7)
                                                            {
                                                                objPedAtt.p_vlr7 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 8)
                                                            {
                                                                objPedAtt.p_vlr8 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 9)
                                                            {
                                                                objPedAtt.p_vlr9 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 10)
                                                            {
                                                                objPedAtt.p_vlr10 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 11)
                                                            {
                                                                objPedAtt.p_vlr11 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 12)
                                                            {
                                                                objPedAtt.p_vlr12 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 13)
                                                            {
                                                                objPedAtt.p_vlr13 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 14)
                                                            {
                                                                objPedAtt.p_vlr14 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 15)
                                                            {
                                                                objPedAtt.p_vlr15 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 16)
                                                            {
                                                                objPedAtt.p_vlr16 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 17)
                                                            {
                                                                objPedAtt.p_vlr17 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 18)
                                                            {
                                                                objPedAtt.p_vlr18 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 19)
                                                            {
                                                                objPedAtt.p_vlr19 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 20)
                                                            {
                                                                objPedAtt.p_vlr20 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 21)
                                                            {
                                                                objPedAtt.p_vlr21 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 22)
                                                            {
                                                                objPedAtt.p_vlr22 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 23)
                                                            {
                                                                objPedAtt.p_vlr23 = vlrParcelas;
                                                            }
                                                            if(nrParcela >= 24)
                                                            {
                                                                objPedAtt.p_vlr24 = vlrParcelas;
                                                            }
                                                        }

                                                        // The header is saved in the branch together with
                                                        // the p_pedfil update; only OK continues to the
                                                        // local update.
                                                        string resultPed = NG_Pedido.gravaPedido(objPedAtt, null, strAtuaPed, conFilial);
                                                        if (resultPed == "OK")
                                                        {
                                                            // Local update: the branch order code, the branch
                                                            // code, the rebuilt freight and royalty and the
                                                            // branch total, followed by the per-item price
                                                            // updates collected in the loop, all sent as one
                                                            // text to the local database.
                                                            string upd = "UPDATE pedido SET p_pedfil=" + objPedAtt.p_cod + ",p_filial=" + objFilial.f_codigo + 
                                                                ", p_frete=" + objPedido.p_frete.ToString("F2").Replace(",", ".") + ",p_royalty=" + 
                                                                objPedido.p_royalty.ToString("F2").Replace(",", ".");
                                                            upd = upd + ", p_total=" + objPedAtt.p_total.ToString("F2").Replace(",", ".");
                                                            upd = upd + " WHERE p_cod=" + objPedido.p_cod + ";";
                                                            upd = upd + strAtualizaValores;
                                                            string resultUpd = NG_Funcoes.att(upd, this.con);
                                                            if (resultUpd != "OK")
                                                            {
                                                                // When the local update fails, the branch order is
                                                                // deleted and the local order restored and reloaded
                                                                // before the error is shown.
                                                                excluiPedido(nexCod, conFilial);
                                                                restauraPedido(frete, royalty);
                                                                MessageBox.Show("Não foi possível atualizar o pedido. Erro: " + resultUpd, "Atenção",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                return;
                                                            }
                                                            // Set only once the local order is updated. objPedido is the
                                                            // same object as the list row.
                                                            objPedido.p_filial = objFilial.f_codigo;

                                                            // The print after a transfer shows the local order
                                                            // with p_pedfil set to the branch code, using the
                                                            // local company record.
                                                            var dlg = MessageBox.Show("Pedido enviado. Deseja imprimir?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                            if (dlg == DialogResult.Yes)
                                                            {
                                                                objPedido.p_pedfil = objPedAtt.p_cod;
                                                                BRISATEC.TELA_RELATORIO.Frm_Pedido frm = new Frm_Pedido();
                                                                frm.ShowDialog(objPedido, this.objEmpresa, this.con);
                                                            }
                                                            // Locked in the same way setDadosPedido locks an
                                                            // order whose p_filial is above 0.
                                                            cmbFilial.Enabled = false;
                                                            btnAttFilial.Enabled = false;
                                                        }
                                                        else
                                                        {
                                                            // The header save failed: the branch order is
                                                            // deleted and the local order restored.
                                                            excluiPedido(nexCod, conFilial);
                                                            restauraPedido(frete, royalty);
                                                            MessageBox.Show("Não foi possível gravar o pedido. Erro: " + resultPed, "Atenção",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // An item write failed: the branch order code is
                                                        // deleted and the local order restored.
                                                        excluiPedido(nexCod, conFilial);
                                                        restauraPedido(frete, royalty);
                                                    }
                                                }
                                                else
                                                {
                                                    // A product lookup failed during recalculation; the
                                                    // same cleanup runs, although nothing was written to
                                                    // the branch.
                                                    excluiPedido(nexCod, conFilial);
                                                    restauraPedido(frete, royalty);
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Não foi possível buscar os dados da condição", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Não foi possível buscar os dados da condição de origem", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Não foi identificar o próximo número de pedido", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível buscar os dados do cliente para realizar a transferência", "Atenção", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível buscar os dados da filial", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível identificar o cadastro do cliente. Favor verificar cadastro na fábrica selecionada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Puts back the loaded order's freight and royalty and reloads its items after a
        /// transfer that did not complete.
        /// </summary>
        private void restauraPedido(double frete, double royalty)
        {
            // The transfer changed item prices and the order's freight and royalty in memory. The
            // saved totals are set back here, and setDadosPedido then reloads the items from the
            // database, which drops the changed prices.
            objPedido.p_frete = frete;
            objPedido.p_royalty = royalty;
            setDadosPedido(objPedido);
        }

        /// <summary>
        /// Deletes order pedido from the branch through NG_Pedido.ExcluiPedidoVendedor with flags N
        /// and 0, passing the user's e-mail and the local order's date and customer name. Failures
        /// are shown but not logged through gravaErro.
        /// </summary>
        private void excluiPedido(int pedido, string conFilial)
        {
            try
            {
                string resultExclPed = NG_Pedido.ExcluiPedidoVendedor(pedido, "N", 0, objDalbetor.u_email, objPedido.p_data.ToShortDateString(),
                       objPedido.particip.p_nome, "", conFilial);
                if (resultExclPed != "OK")
                {
                    MessageBox.Show("Não foi possível excluir o pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets p_idstatus of the loaded order to the status chosen in cmbStatus3 with a direct
        /// UPDATE on the local database, then returns to the list and searches again. It uses the
        /// same guard as btnAttPed_Click: txtPedCod must match objPedido.p_cod.
        /// </summary>
        private void btnAlteraStatus_Click(object sender, EventArgs e)
        {
            try
            {
                int pedido = Convert.ToInt32(txtPedCod.Text.Replace(".", ""));
                if (objPedido != null && pedido == objPedido.p_cod)
                {
                
                        // SelectedValue is the chosen status's s_id; the blank entry gives 0.
                        int status = Convert.ToInt32(cmbStatus3.SelectedValue);
                    string strUpStatus = "UPDATE pedido SET p_idstatus=" + status + " WHERE p_cod=" + pedido;
                    string resultAlteraStatus = NG_Funcoes.att(strUpStatus, this.con);
                    if(resultAlteraStatus == "OK")
                    {
                        MessageBox.Show("Status Atualizado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedIndex = 0;
                        pesquisar();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnListaItem_Click(object sender, EventArgs e)
        {
        }
    }
}
