/*
 * Queries accounts-payable titles (CL_Duppag) by date range, supplier range, bank range, operation
 * range, cost center and cost center type, shows them in the grid with colored rows and totals,
 * and opens report, edit, payment and delete screens. consulta reads the filter controls, calls
 * NG_Duppag.listaContaPag and, when rows come back, runs verificaTotais before binding the list to
 * gvDuppag. objListDuppag is the shared state: grid handlers, report buttons, payment and delete
 * all read it, matching grid rows to list items by index. The company's emp_emissor, loaded once
 * in the constructor, decides which extra controls and behaviors are active.
 */
using System;
using System.Windows.Forms;
using NEGOCIO;
using CLASSE;
using System.Collections.Generic;
using System.Linq;

namespace BRISATEC.CONSULTAS.CONTAS_A_PAGAR
{
    public partial class Cons_ListaCtasPagar : Form
    {
        /// <summary>
        /// Connection string handed to every business-layer call and to each form this one opens.
        /// </summary>
        String con;
        /// <summary>
        /// Company record from the constructor; its emp_emissor value is checked in the
        /// constructor, verificaTotais and txtDataI_Leave.
        /// </summary>
        CL_Empresa objEmpresa;
        /// <summary>
        /// Passed unchanged to the edit and payment forms.
        /// </summary>
        CL_Dalbetor objDalbetor;
        /// <summary>
        /// Result of the last query. Grid rows are mapped back to it with ElementAt(row index), so
        /// the grid must stay bound to this exact list in the same order. It is null after
        /// preparaNovo until consulta refills it.
        /// </summary>
        List<CL_Duppag> objListDuppag;
        /// <summary>
        /// Value written into every dup_pagar on the next double-click of the checkbox column
        /// header; it is flipped after each use, so it starts by clearing all checks.
        /// </summary>
        bool marcado = false;


        /// <summary>
        /// exibicao equal to "GERENTE" makes the form run a query at once. objDalbetor is only
        /// forwarded to other forms.
        /// </summary>
        public Cons_ListaCtasPagar(String con, String exibicao, CL_Dalbetor objDalbetor)
        {
            try
            {
                this.con = con;
                this.objDalbetor = objDalbetor;
                // Must run before the grid columns are looked up by name below.
                InitializeComponent();

                // formata
                this.gvDuppag.AutoGenerateColumns = false;
                // Column6 and Column7 are bound to dup_valor and dup_saldo; "N2" shows two
                // decimals with group separators of the current culture.
                this.gvDuppag.Columns["Column6"].DefaultCellStyle.Format = "N2";
                this.gvDuppag.Columns["Column7"].DefaultCellStyle.Format = "N2";

                // Default payment date is today; the box is only shown for some emissor values.
                txtDtaPgto.Text = DateTime.Now.ToShortDateString();

                // If no company comes back, the form shows an error and closes itself on Load.
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa != null)
                {
                    // For these emissor values only the header text of the dup_nota column
                    // changes; the bound data stays the same.
                    if ((objEmpresa.emp_emissor == "LORVIRO") || (objEmpresa.emp_emissor == "BELLEFEN"))
                    {
                        this.gvDuppag.Columns["Column10"].HeaderText = "Contr.";
                    }

                    // These emissor values show the payment date box and the Pagar button.
                    if ((objEmpresa.emp_emissor == "EXCLUSIVE") || (objEmpresa.emp_emissor == "SAFARI") ||
                        (objEmpresa.emp_emissor == "BRIVANO") || (objEmpresa.emp_emissor == "BRAMEBEX") ||
                        (objEmpresa.emp_emissor == "PEZINHO") || (objEmpresa.emp_emissor == "JALVANOR") ||
                        (objEmpresa.emp_emissor == "JL"))
                    {
                        lbPgto.Visible = true;
                        txtDtaPgto.Visible = true;
                        btnReceber.Visible = true;
                    }

                    // This emissor value shows the same controls plus Excluir, which deletes the
                    // checked titles.
                    if (objEmpresa.emp_emissor == "PRIMUS")
                    {
                        lbPgto.Visible = true;
                        txtDtaPgto.Visible = true;
                        btnReceber.Visible = true;
                        btnExcluir.Visible = true;
                    }

                    // lista os centro de custos
                    List<CL_Centrocustos> objListCentroCustor = new NG_Centrocustos().listar(con, "");
                    if (objListCentroCustor != null)
                    {
                        // Entry with c_id 0 is appended last and selected below; consulta sends 0
                        // as codCentro when it stays selected.
                        objListCentroCustor.Add(new CL_Centrocustos { c_id = 0, c_nome = "TODOS" });

                        if (objEmpresa.emp_emissor == "LORVIRO")
                        {
                            // For one emissor value, negative ids -1 and -2 are offered as extra
                            // choices and passed to listaContaPag like any other center id.
                            objListCentroCustor.Add(new CL_Centrocustos { c_id = -1, c_nome = "DESPESAS" });
                            objListCentroCustor.Add(new CL_Centrocustos { c_id = -2, c_nome = "ALUGUEL" });
                        }

                        cmbCentro.DataSource = objListCentroCustor;
                        // Works through ValueMember "c_id", so the item whose c_id is 0 becomes
                        // selected, not the first item in the list.
                        cmbCentro.SelectedValue = 0;
                    }
                    else
                    {
                        MessageBox.Show("Erro ao listar os centro de custo", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // lista o tipo dos centor de custos
                    List<CL_DemoCcusto> objListTipoCusto = new NG_DemoCcusto().listar(con, "");
                    if (objListTipoCusto != null)
                    {
                        objListTipoCusto.Add(new CL_DemoCcusto { d_id = 0, d_nome = "TODOS" });
                        cmbTipoCentro.DataSource = objListTipoCusto;
                        cmbTipoCentro.SelectedValue = 0;
                    }
                    else
                    {
                        MessageBox.Show("Erro ao listar os tipos de centro custo", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Opens already filled: the range runs from 01/01/1900 to today with all other
                    // filters at their defaults.
                    if (exibicao == "GERENTE")
                    {
                        txtDataI.Text = "01/01/1900";
                        txtDataF.Text = DateTime.Now.ToShortDateString();
                        consulta();
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Close cannot be called while the constructor is still running; hooking Load
                    // closes the form right after it is shown, following the message above.
                    this.Load += (s, ev) => this.Close();
                }                
            }
            catch (Exception ex)
            {
                // Constructor errors are logged and shown, but the form still opens.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Reads every filter control, queries the titles and fills the grid and totals. It is
        /// called from the Consulta button, the constructor, preparaNovo and after the edit form
        /// closes.
        /// </summary>
        private void consulta()
        {
            try
            {
                // Unbinds first, so the grid is empty when the query returns nothing or fails,
                // rather than showing an old list.
                this.gvDuppag.DataSource = null;

                // Any start date that is not exactly 10 characters after trimming, such as a blank
                // or partly typed mask, becomes 01/01/2000. The value is written back into the
                // box, so reports show it too.
                if (txtDataI.Text.Trim().Length != 10)
                {
                    txtDataI.Text = "01/01/2000";
                }
                // Same rule for the end date, defaulting to 31/12/2099.
                if (txtDataF.Text.Trim().Length != 10)
                {
                    txtDataF.Text = "31/12/2099";
                }

                // Convert.ToDateTime parses with the current culture. A complete but impossible
                // date, such as 31/02/2020, throws and lands in the catch below.
                DateTime dataInicial = Convert.ToDateTime(txtDataI.Text);
                DateTime dataFinal = Convert.ToDateTime(txtDataF.Text);
                // NumericBox text can carry dots as thousand separators; they are removed before
                // parsing, so "1.234" becomes 1234. Empty text would throw.
                int codFornecedorI = Convert.ToInt32(txtFornecI.Text.Replace(".", ""));
                int codFornecedorF = Convert.ToInt32(txtFornecF.Text.Replace(".", ""));
                int banI = Convert.ToInt32(txtBcoI.Text.Replace(".", ""));
                int banF = Convert.ToInt32(txtBcoF.Text.Replace(".", ""));
                string operI = txtOper1.Text.Trim();
                string operF = txtOper2.Text.Trim();
                // "N" when Não Pago is checked, otherwise "S". This radio is still read when the
                // Modelo group is hidden in Pagamento mode.
                string paroP = rdbN.Checked == true ? "N" : "S";
                // Date type: V for vencimento, E for emissão, P for pagamento. The same expression
                // is repeated in verificaTotais and in each report button, and all copies must map
                // the radios identically.
                string tipoData = rdbVcto.Checked == true ? "V" : (rdbEmis.Checked == true ? "E" : "P");
                // Convert.ToInt32 on a null SelectedValue returns 0, so a combo left empty by a
                // failed load sends 0.
                int codCentro = Convert.ToInt32(cmbCentro.SelectedValue);
                int codTipoCentro = Convert.ToInt32(cmbTipoCentro.SelectedValue);

                // Report buttons stay disabled unless the query returns rows; verificaTotais turns
                // them back on.
                btnExtrato.Enabled = false;
                btnImprimir.Enabled = false;
                btnRelCCusto.Enabled = false;
                // Resets the total boxes and shows only the labels for the current date type
                // before any totals are written.
                confereLabel();

                // Arguments are positional. The three literal zeros are sent the same way in every
                // call from this form.
                objListDuppag = new NG_Duppag().listaContaPag(dataInicial, dataFinal, codFornecedorI, codFornecedorF,
                    banI, banF, operI, operF, tipoData, paroP, codCentro, 0 , 0, 0, codTipoCentro, this.con);

                // Three outcomes: rows found, so totals are computed and the list bound; an empty
                // list, so an information message; null, so an error message.
                if ((objListDuppag != null) && (objListDuppag.Count > 0))
                {
                    // Runs before binding because it fills dup_totparc and may zero dup_juros,
                    // both of which the grid then displays.
                    verificaTotais();
                    this.gvDuppag.DataSource = objListDuppag;
                }
                else if ((objListDuppag != null) && (objListDuppag.Count == 0))
                {
                    MessageBox.Show("Não há dados no parâmetros", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Erro ao listar os dados", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Enables the report buttons, fills the parcel label of each title, adds up the totals of
        /// objListDuppag for the current date type and writes them into the total boxes that
        /// confereLabel made visible. It changes the list objects in place.
        /// </summary>
        private void verificaTotais()
        {
            try
            {
                btnExtrato.Enabled = true;
                btnImprimir.Enabled = true;
                btnRelCCusto.Enabled = true;
                string tipoData = rdbVcto.Checked == true ? "V" : (rdbEmis.Checked == true ? "E" : "P");
                double totalEmitido = 0;
                double totalPago = 0;
                double totalJuros = 0;
                double totalVencido = 0;
                double totalAVencer = 0;
                double totalAPagar = 0;

                foreach (CL_Duppag d in objListDuppag)
                {
                    // Emitted total adds the face value of every row, whatever its status.
                    totalEmitido = totalEmitido + d.dup_valor;
                    if (tipoData == "V")
                    {
                        // In vencimento mode the interest of each title is set to 0 in the shared
                        // objects, so the total to pay adds no interest and the grid and reports
                        // also see 0.
                        d.dup_juros = 0;
                    }
                    // Overdue means a due date before today and a non-zero saldo; the whole saldo
                    // counts.
                    if (Convert.ToDateTime(d.dup_vcto) < DateTime.Now.Date && d.dup_saldo != 0)
                    {
                        totalVencido = totalVencido + d.dup_saldo;
                    }

                    // This condition is the complement of the one above on the due date, so each
                    // row with non-zero saldo falls into exactly one bucket; rows with saldo 0
                    // fall into neither.
                    if (Convert.ToDateTime(d.dup_vcto) >= DateTime.Now.Date && d.dup_saldo != 0)
                    {
                        // With no payment date the face value is used, otherwise the saldo.
                        // Example: valor 100, saldo 40 and a payment date adds 40; the same row
                        // with an empty payment date adds 100.
                        totalAVencer = totalAVencer + (((d.dup_pgto == "" || d.dup_pgto == null) ? d.dup_valor : d.dup_saldo));
                    }

                    totalJuros = totalJuros + d.dup_juros;
                    totalPago = totalPago + d.dup_vlpgto;

                    // For this emissor value the parcel shows as "parcel/total", for example
                    // "2/5", using one lookup per row. Other values show only the parcel number.
                    if (objEmpresa.emp_emissor == "JL")
                    {
                        int totParcelas = NG_Duppag.buscaTotalParcelaTitulo(d.dup_cod, d.dup_codfor, d.dup_emis, con);
                        d.dup_totparc = d.dup_parc + "/" + totParcelas;

                    }
                    else
                    {
                        d.dup_totparc = d.dup_parc + "";
                    }
                }
                // Example in vencimento mode: interest 0, overdue 150 and not yet due 300 give
                // 450.
                totalAPagar = totalJuros + totalVencido + totalAVencer;

                // Only the totals for the active date type are written. The `+ ""` conversion
                // formats each double with the current culture.
                if (tipoData == "V")
                {
                    this.txtTot1.Text = totalVencido + "";
                    this.txtTot2.Text = totalAVencer + "";
                    this.txtTot4.Text = totalAPagar + "";
                }
                if (tipoData == "E")
                {
                    this.txtTot1.Text = totalEmitido + "";
                }
                if (tipoData == "P")
                {
                    this.txtTot1.Text = totalPago + "";
                    this.txtTot2.Text = totalJuros + "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// With KeyPreview on, the form sees Enter before the focused control does: Enter moves to
        /// the next control and Shift+Enter to the previous one. Suppressing the key press stops
        /// the control from also acting on it.
        /// </summary>
        private void Cons_ListaCtasPagar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }


        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void btnConsulta_Click(object sender, EventArgs e)
        {
            try
            {
                // consulta catches its own errors; this handler only covers anything that escapes
                // it.
                consulta();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Hides all three total pairs and sets them to 0, then shows the pairs for the checked
        /// date type: three for vencimento, one for emissão and two for pagamento.
        /// </summary>
        private void confereLabel()
        {
            try
            {
                lb1.Visible = false; lb2.Visible = false; lb4.Visible = false;
                txtTot1.Visible = false; txtTot2.Visible = false; txtTot4.Visible = false;

                txtTot1.Text = "0"; txtTot2.Text = "0"; txtTot4.Text = "0";
                if (rdbVcto.Checked == true)
                {
                    lb1.Text = "Total Vencido:";
                    lb1.Visible = true; txtTot1.Visible = true;

                    lb2.Text = "Total a Vencer:";
                    lb2.Visible = true; txtTot2.Visible = true;

                    lb4.Text = "Total a Pagar:";
                    lb4.Visible = true; txtTot4.Visible = true;
                }

                if (rdbEmis.Checked == true)
                {
                    lb1.Text = "Total Emitido:";
                    lb1.Visible = true; txtTot1.Visible = true;
                }

                if (rdPgto.Checked == true)
                {
                    lb1.Text = "Total Pagamento:";
                    lb1.Visible = true; txtTot1.Visible = true;

                    lb2.Text = "Total dos Juros:";
                    lb2.Visible = true; txtTot2.Visible = true;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // Prints only when the last query returned rows. The period text is built from the
                // date boxes as they read at click time.
                if ((objListDuppag != null) && (objListDuppag.Count > 0))
                {
                    string tipoData = rdbVcto.Checked == true ? "V" : (rdbEmis.Checked == true ? "E" : "P");

                    BRISATEC.TELA_RELATORIO.Frm_ExibeRelatorio form = new BRISATEC.TELA_RELATORIO.Frm_ExibeRelatorio(this.con);
                    // "LISTAGEM" selects the report kind; the empty string is the page-break flag
                    // that btnExtrato_Click fills.
                    form.ShowDialog(this.objEmpresa, this.objListDuppag, txtDataI.Text + " a " + txtDataF.Text, tipoData, "LISTAGEM", "", this.con);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Raised once per cell, yet each call restyles every row: the back color comes from the
        /// title status and the fore color depends on the date type and on the row's dates and
        /// saldo.
        /// </summary>
        private void gvDuppag_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                foreach (DataGridViewRow r in gvDuppag.Rows)
                {
                    // Row index is used as the list index, which only holds while the grid is
                    // bound to objListDuppag unchanged.
                    CL_Duppag objDuppag = objListDuppag.ElementAt(r.Index);
                    if (objDuppag.status != null)
                    {
                        // s_cor is read as an HTML color string; an empty value leaves the back
                        // color unchanged.
                        if (objDuppag.status.s_cor != "")
                        {
                            r.DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(objDuppag.status.s_cor);
                        }
                    }

                    // Cell indexes follow the designer column order: 3 emissão, 4 vencimento, 5
                    // pagamento, 7 saldo. Reordering the columns breaks these reads.
                    DateTime emissao = Convert.ToDateTime(r.Cells[3].Value);
                    DateTime vcto = Convert.ToDateTime(r.Cells[4].Value);
                    DateTime dataAtual = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                    // An empty payment cell becomes the text "01/01/0001", which is compared as a
                    // string below and, in pagamento mode, parses to the earliest DateTime.
                    String dataPgto = (r.Cells[5].Value == null || r.Cells[5].Value.ToString() == "") ? "01/01/0001" : r.Cells[5].Value.ToString();
                    double saldo = (r.Cells[7].Value == null || r.Cells[7].Value.ToString() == "") ? 0 : Convert.ToDouble(r.Cells[7].Value.ToString());

                    if (rdbVcto.Checked == true)
                    {
                        // Vencimento mode: unpaid and past due shows red, unpaid and due today
                        // shows blue, paid with a positive saldo shows red, anything else black.
                        // Example: due yesterday with no payment gives red.
                        if (vcto < dataAtual && dataPgto == "01/01/0001")
                        {
                            r.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        }
                        else if (vcto == dataAtual && dataPgto == "01/01/0001")
                        {
                            r.DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                        }
                        else if (dataPgto != "01/01/0001" && saldo > 0)
                        {
                            r.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            r.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    if (rdPgto.Checked == true)
                    {
                        // Pagamento mode compares the payment date with the due date: later is
                        // red, the same day is blue, earlier is black.
                        if (Convert.ToDateTime(dataPgto) > vcto)
                        {
                            r.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        }
                        if (Convert.ToDateTime(dataPgto) == vcto)
                        {
                            r.DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                        }
                        if (Convert.ToDateTime(dataPgto) < vcto)
                        {
                            r.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    if (rdbEmis.Checked == true)
                    {
                        r.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Runs after any grid cell edit, including the checkbox. Checked titles get dup_vlpgto
        /// equal to their saldo, unchecked ones get 0, and the sum goes to txtSoma. Example:
        /// checked saldos of 100 and 50 give 150. Refresh redraws the rows so CellFormatting runs
        /// again.
        /// </summary>
        private void gvDuppag_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                double soma = 0;
                foreach (CL_Duppag dupp in objListDuppag)
                {
                    if (dupp.dup_pagar == true)
                    {
                        dupp.dup_vlpgto = dupp.dup_saldo;
                        soma = soma + dupp.dup_vlpgto;
                    }
                    else
                    {
                        dupp.dup_vlpgto = 0;
                    }
                }
                txtSoma.Text = soma + "";
                gvDuppag.Refresh();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Refused in pagamento mode. Otherwise the whole list goes to the payment form, which
        /// receives each title's dup_pagar and dup_vlpgto as set in the grid. After the form
        /// closes, the query runs again.
        /// </summary>
        private void btnReceber_Click(object sender, EventArgs e)
        {
            try
            {
                if (rdPgto.Checked == false)
                {
                    BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.PAGAMENTO.Frm_PgtoFornecedorFinal objForm = new BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.PAGAMENTO.Frm_PgtoFornecedorFinal(this.objListDuppag, null, this.objEmpresa, this.objDalbetor, this.con);
                    objForm.ShowDialog();

                    string grava = "OK";
                    if (grava == "OK")
                    {
                        // Re-runs the query so the grid reflects the titles handled in the payment
                        // form.
                        preparaNovo();
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível realizar a baixa. Erro: " + grava, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Tipo do relatório inválido para pagamento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Clears the grid, the list, every total and txtSoma, then queries again with the current
        /// filters. consulta does not reset txtSoma, so this method does.
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                gvDuppag.DataSource = null;
                objListDuppag = null;
                txtTot1.Text = "0";
                txtTot2.Text = "0";
                txtTot4.Text = "0";
                txtSoma.Text = "0";
                consulta();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
       

        /// <summary>
        /// Opens the participant search. A chosen participant sets both supplier boxes to its code,
        /// narrowing the range to one supplier. With no choice, only the start box is reset to 0.
        /// </summary>
        private void btnFornecI_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Particip objParticip = new CL_Particip();
                BRISATEC.PESQUISAS.Frm_PesqParticip abrir = new BRISATEC.PESQUISAS.Frm_PesqParticip(this.con);
                abrir.ShowDialog();
                objParticip = (abrir == null) ? null : abrir.particip;
                if (objParticip != null)
                {
                    txtFornecI.Text = objParticip.p_clicod.ToString();
                    txtFornecF.Text = objParticip.p_clicod.ToString();
                }
                else
                {
                    txtFornecI.Text = "0";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Same search, but a choice only sets the end of the supplier range, and no choice resets
        /// it to 0.
        /// </summary>
        private void btnFornecF_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Particip objParticip = new CL_Particip();
                BRISATEC.PESQUISAS.Frm_PesqParticip abrir = new BRISATEC.PESQUISAS.Frm_PesqParticip(this.con);
                abrir.ShowDialog();
                objParticip = (abrir == null) ? null : abrir.particip;
                if (objParticip != null)
                {
                    txtFornecF.Text = objParticip.p_clicod.ToString();
                }
                else
                {
                    txtFornecF.Text = "0";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Double-clicking a data row opens that title in the edit form and queries again when it
        /// closes. Double-clicking the header of column 12, the dup_pagar checkbox column, applies
        /// marcado to every title.
        /// </summary>
        private void gvDuppag_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    CL_Duppag objDuppag = new CL_Duppag();
                    // Takes the object at the grid row's index, so the edit form works on the same
                    // instance held in objListDuppag.
                    objDuppag = objListDuppag.ElementAt(e.RowIndex);
                    BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.Frm_ManCtasPagar abrir = new BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.Frm_ManCtasPagar(this.con, this.objDalbetor, objDuppag);
                    abrir.ShowDialog();
                    consulta();
                }
                else if ((e.ColumnIndex == 12) && (e.RowIndex == -1))
                {
                    foreach (CL_Duppag d in this.objListDuppag)
                    {
                        d.dup_pagar = this.marcado;
                    }
                    // Recomputes totals and parcel labels; txtSoma is not recalculated here.
                    verificaTotais();
                    // A plain List raises no change notifications, so the grid is unbound and
                    // rebound to show the new checkbox values.
                    this.gvDuppag.DataSource = null;
                    this.gvDuppag.DataSource = this.objListDuppag;
                    // Flipped after use: the first header double-click clears all checks, the
                    // second sets them all, and so on.
                    this.marcado = !this.marcado;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// For one emissor value, a complete start date is copied into the end date, so the default
        /// query covers that single day. objEmpresa must be non-null here.
        /// </summary>
        private void txtDataI_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((this.objEmpresa.emp_emissor == "EXCLUSIVE") && (txtDataI.Text.Trim().Length == 10))
                {
                    DateTime dataInicial = Convert.ToDateTime(txtDataI.Text);
                    txtDataF.Text = dataInicial.ToShortDateString();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void txtFornecI_Leave(object sender, EventArgs e)
        {
            // Leaving the start supplier copies it to the end, so a single supplier is queried
            // unless the end box is changed afterwards.
            txtFornecF.Text = txtFornecI.Text;
        }


        /// <summary>
        /// Asks whether the statement should break pages by supplier and passes the answer to the
        /// report as the text "True" or "False", with report kind "EXTRATO".
        /// </summary>
        private void btnExtrato_Click(object sender, EventArgs e)
        {
            try
            {                
                string desdobramento = "False";
                DialogResult dr = MessageBox.Show("Quebrar Página por Fornecedor?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {                    
                    desdobramento = "True";
                }

                if ((objListDuppag != null) && (objListDuppag.Count > 0))
                {
                    BRISATEC.TELA_RELATORIO.Frm_ExibeRelatorio form = new BRISATEC.TELA_RELATORIO.Frm_ExibeRelatorio(this.con);
                    string tipoData = rdbVcto.Checked == true ? "V" : (rdbEmis.Checked == true ? "E" : "P");
                    form.ShowDialog(this.objEmpresa, this.objListDuppag, txtDataI.Text + " a " + txtDataF.Text, tipoData, "EXTRATO", desdobramento, this.con);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// After confirmation, collects the checked titles and sends them to gravaDuppag with mode
        /// 2. An empty selection is still sent. A non-null result is followed by a fresh query;
        /// null shows an error.
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dr = MessageBox.Show("Deseja excluir os lançamentos?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    List<CL_Duppag> objListExcluir = new List<CL_Duppag>();
                    foreach (CL_Duppag dppg in this.objListDuppag)
                    {
                        if (dppg.dup_pagar == true)
                        {
                            objListExcluir.Add(dppg);
                        }
                    }
                    // objListDuppag is replaced by the call's return value, and preparaNovo then
                    // clears it and queries again.
                    this.objListDuppag = NG_Duppag.gravaDuppag(2, objListExcluir, "", this.con);
                    if (this.objListDuppag != null)
                    {
                        preparaNovo();
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível excluir os lançamentos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Shared handler for all three date type radios: the Modelo group is hidden only in
        /// pagamento mode.
        /// </summary>
        private void confereRdbVctoSelecionado(object sender, EventArgs e)
        {
            if (rdPgto.Checked == true)
            {
                groupBox1.Visible = false;
            }
            else
            {
                groupBox1.Visible = true;
            }
        }

        /// <summary>
        /// Same as the listing button but with report kind "CCUSTO". The period and date type are
        /// read from the controls at click time.
        /// </summary>
        private void btnRelCCusto_Click(object sender, EventArgs e)
        {
            try
            {
                if ((objListDuppag != null) && (objListDuppag.Count > 0))
                {
                    string tipoData = rdbVcto.Checked == true ? "V" : (rdbEmis.Checked == true ? "E" : "P");

                    BRISATEC.TELA_RELATORIO.Frm_ExibeRelatorio form = new BRISATEC.TELA_RELATORIO.Frm_ExibeRelatorio(this.con);
                    form.ShowDialog(this.objEmpresa, this.objListDuppag, txtDataI.Text + " a " + txtDataF.Text, tipoData, "CCUSTO", "", this.con);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
