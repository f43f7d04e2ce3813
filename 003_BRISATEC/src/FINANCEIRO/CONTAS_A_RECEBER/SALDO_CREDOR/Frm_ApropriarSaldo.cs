/*
 * Lets the user pick a client, lists that client's open receivable titles with computed interest
 * and credit balance, and applies an amount from the credit balance to the titles the user ticks.
 * The constructor loads the company record and the default interest rate. Leaving the client box
 * resolves the client and calls carregarGrid, which fills objListDuprec and the totals. Ticking a
 * grid checkbox recalculates the marked totals. btnApropriar validates the amount, splits it
 * across the ticked titles (and, in normal mode, across order deposits), writes credit movements
 * one at a time, and passes the collected lists to NG_Duprec.recebeDupCliente in one call. It
 * depends on objListDuprec and the dup_receber flags set through the grid binding.
 */
using CLASSE;
using BRISATEC.OUTROS;
using BRISATEC.PESQUISAS;
using BRISATEC.TELA_RELATORIO;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR
{
    public partial class Frm_ApropriarSaldo : Form
    {
        #region DECLARAÇÃO DE VARIÁVEIS
        /// <summary>
        /// Connection value handed unchanged to every NG_ business call and to
        /// NG_Funcoes.gravaErro.
        /// </summary>
        private string con;
        /// <summary>
        /// Operator record; its u_email and u_codigo are stamped on every duplicate, credit and
        /// ledger movement built in btnApropriar_Click.
        /// </summary>
        private CL_Dalbetor objDalbetor;
        /// <summary>
        /// Client currently resolved from txtParticip. Null means no client, and carregarGrid then
        /// leaves the grid empty and all totals at zero.
        /// </summary>
        private CL_Particip objParticip;
        /// <summary>
        /// List bound to gvDuprec. The checkbox column is bound to dup_receber, so ticking a row
        /// sets that flag on these objects, and calculaTotal and btnApropriar_Click read it.
        /// carregarGrid also overwrites each dup_juros. The list is null until the first load and
        /// again after preparaNovo.
        /// </summary>
        private List<CL_Duprec> objListDuprec;
        /// <summary>
        /// Company record. It supplies emp_perjur as the default rate, emp_emissor for interest
        /// calculation and receipt layout, timporta.t_jurcli and t_ctacxa as the interest and cash
        /// accounts, and emp_intcon to decide whether the cash postings are made.
        /// </summary>
        private CL_Empresa objEmpresa;
        #endregion
        #region CONSTRUTORES
        /// <summary>
        /// Stores the connection and operator before InitializeComponent so later handlers can use
        /// them. It then prepares the grid, defaults the payment date and loads the company. If the
        /// company cannot be read, the form is set to close on load.
        /// </summary>
        public Frm_ApropriarSaldo(string con, CL_Dalbetor objDalbetor)
        {
            try
            {
                this.con = con;
                this.objDalbetor = objDalbetor;
                InitializeComponent();
                // Without this, binding a List<CL_Duprec> would add one generated column per
                // public property next to the designer columns, which are already mapped through
                // DataPropertyName.
                gvDuprec.AutoGenerateColumns = false;
                // The payment date defaults to today in the current culture's short date format.
                // The same text is later parsed with Convert.ToDateTime and also copied verbatim
                // into dup_pgto and mv_data.
                txtPgto.Text = DateTime.Now.ToShortDateString();

                // The rest of the form needs this record: carregarGrid reads emp_emissor, and
                // btnApropriar reads its accounts and flags.
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa",
                                    "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Close is deferred to the Load event, so the form shuts as soon as it is
                    // shown instead of during construction.
                    this.Load += (s, ev) => this.Close();
                }
                else
                {
                    // Sets the default interest percentage. The user may overwrite txtPerJur
                    // before loading, and carregarGrid parses this text for every overdue title.
                    txtPerJur.Text = objEmpresa.emp_perjur.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and shown. Construction still completes, so the form can
                // open in a partly initialized state.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(),
                                "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region EVENTOS

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees keys before the focused control.
        /// Return moves focus to the next tab-stop control and Shift+Return to the previous one,
        /// wrapping around. Suppressing the key stops the focused control from also handling it.
        /// </summary>
        private void Frm_ApropriarSaldo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Closes the form without any check; nothing in this form is pending until Apropriar
        /// writes.
        /// </summary>
        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The "Listagem" button only reloads the grid for the current client and date range. It
        /// produces no printout here.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            carregarGrid();
        }

        /// <summary>
        /// While editing, the box shows the bare client code instead of the code-and-name text. On
        /// Leave it is resolved again and p_codNome is shown back.
        /// </summary>
        private void txtParticip_Enter(object sender, EventArgs e)
        {
            if (objParticip != null)
            {
                txtParticip.Text = objParticip.p_clicod.ToString();
            }
        }

        /// <summary>
        /// Resolves the typed text to a client, then always reloads the grid. It tries a direct
        /// lookup first. If that finds nothing, it runs a listing in "2" mode, and, only if that
        /// listing comes back empty, a listing in "3" mode. One match is adopted directly, several
        /// open a chooser dialog, and none or a failed listing clears the client.
        /// </summary>
        private void txtParticip_Leave(object sender, EventArgs e)
        {
            try
            {
                // Empty text clears the client (the trailing else), so carregarGrid then blanks
                // the grid and totals.
                if (txtParticip.Text != "")
                {
                    // A direct hit replaces the typed code with p_codNome. That is why
                    // txtParticip_Enter swaps in the numeric code before the next edit.
                    objParticip = new NG_Particip().buscaParticip(txtParticip.Text, con);
                    if (objParticip != null)
                    {
                        txtParticip.Text = objParticip.p_codNome;
                    }
                    else
                    {
                        // A null list is not treated as empty. It goes to the else branch below,
                        // where neither Count test matches, so the "Erro ao listar" message
                        // appears.
                        List<CL_Particip> list = new NG_Particip().listar(txtParticip.Text, con, "2", 0, 0);
                        if (list != null && list.Count == 0)
                        {
                            // Runs only when the "2" listing returned an empty list.
                            list = new NG_Particip().listar(txtParticip.Text, con, "3", 0, 0);
                            if (list != null && list.Count == 0)
                            {
                                // Both listings came back empty: the client is cleared, a warning
                                // is shown and focus returns to the box.
                                objParticip = null;
                                MessageBox.Show("Não houve retorno de nenhum participante",
                                                "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtParticip.Text = "";
                                txtParticip.Focus();
                            }
                            else
                            {
                                // A single match is taken directly and shown as p_codNome, with no
                                // chooser.
                                if (list != null && list.Count == 1)
                                {
                                    objParticip = new CL_Particip();
                                    objParticip = list.ElementAt(0);
                                    txtParticip.Text = objParticip.p_codNome;
                                }
                                else
                                {
                                    if (list != null && list.Count > 1)
                                    {
                                        // With several matches, the modal chooser decides. If it
                                        // returns null in frm.particip, the client is cleared but
                                        // the typed text stays in the box.
                                        Frm_SelectPesqParticip frm = new Frm_SelectPesqParticip();
                                        objParticip = new CL_Particip();
                                        frm.ShowDialog(list, con);
                                        objParticip = frm.particip;
                                        if (objParticip != null)
                                        {
                                            txtParticip.Text = objParticip.p_codNome;
                                        }
                                        else
                                        {
                                            objParticip = null;
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the second listing returned null: the
                                        // client and text are cleared and an error is shown.
                                        objParticip = null;
                                        txtParticip.Text = "";
                                        MessageBox.Show("Erro ao listar os participantes",
                                                     "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same handling as the inner branch, applied to the "2" listing when
                            // it was non-empty or null.
                            if (list != null && list.Count == 1)
                            {
                                objParticip = new CL_Particip();
                                objParticip = list.ElementAt(0);
                                txtParticip.Text = objParticip.p_codNome;
                            }
                            else
                            {
                                if (list != null && list.Count > 1)
                                {
                                    Frm_SelectPesqParticip frm = new Frm_SelectPesqParticip();
                                    objParticip = new CL_Particip();
                                    frm.ShowDialog(list, con);
                                    objParticip = frm.particip;
                                    if (objParticip != null)
                                    {
                                        txtParticip.Text = objParticip.p_codNome;
                                    }
                                    else
                                    {
                                        objParticip = null;
                                    }
                                }
                                else
                                {
                                    // Reached when the first listing returned null.
                                    objParticip = null;
                                    txtParticip.Text = "";
                                    MessageBox.Show("Erro ao listar os participantes",
                                                 "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
                else objParticip = null;
                // Runs for every outcome, including a cleared client, so the grid and totals
                // always match objParticip after leaving the box.
                carregarGrid();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(),
                                "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the grid and totals for objParticip. Each overdue title's interest is
        /// recalculated against today. txtJuros and txtTotal are only zeroed here; they are filled
        /// later by calculaTotal when rows are ticked.
        /// </summary>
        private void carregarGrid()
        {
            try
            {
                // The binding and all totals are cleared first, so no stale values remain when
                // there is no client or the load fails.
                gvDuprec.DataSource = null;
                txtJuros.Text = "0";
                txtSaldoCredor.Text = "0";
                txtTotal.Text = "0";
                txtTotalVencer.Text = "0";
                txtTotDevedor.Text = "0";
                txtTotVencido.Text = "0";

                if (objParticip != null)
                {
                    // A fully typed date in the 00/00/0000 mask has 10 characters. A blank or
                    // partly filled mask trims shorter and falls back to the year-1 date. Each
                    // bound is handled on its own.
                    DateTime dataIni = txtDataI.Text.Trim().Length == 10 ? Convert.ToDateTime(txtDataI.Text) : Convert.ToDateTime("01/01/0001");
                    DateTime dataFim = txtDataF.Text.Trim().Length == 10 ? Convert.ToDateTime(txtDataF.Text) : Convert.ToDateTime("01/01/0001");
                    double juros = 0;
                    double totVencer = 0;
                    double totDevedor = 0;
                    double totVencido = 0;

                    // The credit balance is read straight from the credit movements for the
                    // client's code, passing the year-1 date. It is independent of the date range
                    // above.
                    txtSaldoCredor.Text = NG_MovCreditos.buscaSaldo(objParticip.p_clicod,
                                                                    Convert.ToDateTime("01/01/0001"), con).ToString();

                    // The client code fills two adjacent arguments and "VCTO" is passed as the
                    // ordering key. A null result is treated as a failed query, not as an empty
                    // result.
                    objListDuprec = new NG_Duprec().listaContaReceb(dataIni, dataFim, 0,
                                                                    0, 0, 0, "", "", "", "", "","", "",
                                                                    objParticip.p_clicod, objParticip.p_clicod, "V", "N", 0, 0, true, true, 0, 0, 0, 0, 0, "VCTO", "", 0, "", "", con);

                    if (objListDuprec != null)
                    {
                        foreach (CL_Duprec obj in objListDuprec)
                        {
                            // Interest is reset so that only titles passing the overdue test below
                            // carry a nonzero dup_juros.
                            obj.dup_juros = 0;
                            // Overdue means due strictly before today's date with a nonzero
                            // balance. Its balance goes to totVencido, and calculaJuros is run
                            // with the rate from txtPerJur, the current time and the company
                            // emitter.
                            if (obj.dup_vcto < DateTime.Now.Date && obj.dup_saldo != 0)
                            {
                                totVencido += obj.dup_saldo;
                                obj.calculaJuros(Convert.ToDouble(txtPerJur.Text), DateTime.Now, objEmpresa.emp_emissor);
                            }

                            // Due today or later with a nonzero balance. The balance counts as "to
                            // be due" when no payment date is recorded, or when the balance is
                            // positive. For example, a title with a payment date and a balance of
                            // -50 adds 0, while one with a balance of 80 adds 80.
                            if (obj.dup_vcto >= DateTime.Now.Date && obj.dup_saldo != 0)
                            {
                                totVencer += (obj.dup_pgto == "" || obj.dup_pgto == null || obj.dup_saldo > 0) ? (obj.dup_saldo) : 0;
                            }
                            // Sums whatever dup_juros holds after the branches above, so titles
                            // not yet due add 0.
                            juros += obj.dup_juros;
                            // Recomputed on every pass from the running totals, so after the loop
                            // it equals the full sum. For example, juros 12.5, vencido 300 and
                            // vencer 200 give 512.5. An empty list leaves it at 0.
                            totDevedor = juros + totVencido + totVencer;
                        }
                        // Bound after the loop so the grid shows the recalculated interest in its
                        // Juros column.
                        gvDuprec.DataSource = objListDuprec;
                        txtTotalVencer.Text = totVencer.ToString();
                        txtTotDevedor.Text = totDevedor.ToString();
                        txtTotVencido.Text = totVencido.ToString();
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os movimentos credores",
                                        "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch(Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(),
                                "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Wired to the read-only total boxes (designer cursor "No"). Entering any of them moves
        /// focus to the start-date box, so they cannot be typed into.
        /// </summary>
        private void txtJuros_Enter(object sender, EventArgs e)
        {
            txtDataI.Focus();
        }

        /// <summary>
        /// For checkbox cells, CellContentClick fires before the new value reaches the bound
        /// object. Committing pushes it into dup_receber, so calculaTotal sees the current tick
        /// instead of the previous one.
        /// </summary>
        private void gvDuprec_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            gvDuprec.CommitEdit(DataGridViewDataErrorContexts.Commit);
            calculaTotal();
        }

        /// <summary>
        /// Sums balance plus interest of the ticked titles into txtTotal, and interest alone into
        /// txtJuros. For example, ticked titles with (100, 2) and (50, 0) give total 152 and juros
        /// 2. btnApropriar_Click later reads both boxes.
        /// </summary>
        private void calculaTotal()
        {
            try
            {
                double total = 0;
                double totalJuros = 0;
                double saldoCred = Convert.ToDouble(txtSaldoCredor.Text);
                foreach (CL_Duprec obj in objListDuprec)
                {
                    if (obj.dup_receber)
                    {
                        total += obj.dup_saldo;
                        total += obj.dup_juros;
                        totalJuros += obj.dup_juros;
                    }
                }
                txtTotal.Text = (total).ToString();
                txtJuros.Text = totalJuros.ToString();               
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(),
                                "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies txtTotalApropriar to the ticked titles. It validates the amount and, in normal
        /// mode, gathers the deposit balances of the ticked titles' orders. It then splits the
        /// amount across titles and deposits and builds the duplicate, interest, ledger and credit
        /// movements, writing each credit movement immediately. Finally it passes everything to
        /// recebeDupCliente, then offers a receipt and resets the form. s1 is the success gate: "N"
        /// stops further work.
        /// </summary>
        private void btnApropriar_Click(object sender, EventArgs e)
        {
            try
            {
                List<CL_Duprec> lRecibo = new List<CL_Duprec>();
                List<CL_Movim> lMovim = new List<CL_Movim>();
                List<CL_Movduprec> lMovduprec = new List<CL_Movduprec>();
                List<CL_Movduprec> lMovjuros = new List<CL_Movduprec>();
                CL_ReciboDupl reciboDupl = new CL_ReciboDupl();
                // Both values come from the boxes filled by calculaTotal. total is the marked
                // principal. For example, with txtTotal 152 and txtJuros 2, total is 150.
                double juros = Convert.ToDouble(txtJuros.Text);
                double total = Convert.ToDouble(txtTotal.Text) - juros;
                // The requested amount is rounded to cents before every comparison and split
                // below.
                double valoraprop = Convert.ToDouble(Math.Round(Convert.ToDouble(txtTotalApropriar.Text), 2));
                double high = 0;
                double saldoCred = Convert.ToDouble(txtSaldoCredor.Text);

                // high is recomputed from the bound objects, not from txtTotal. It is the divisor
                // for each title's share, so it includes interest: 100+2 and 50+0 give 152.
                foreach (CL_Duprec objDuprec in objListDuprec)
                {
                    if (objDuprec.dup_receber)
                    {
                        high += objDuprec.dup_saldo + objDuprec.dup_juros;
                    }
                }

                // Checks run in this order: the amount may not exceed the credit balance unless
                // "Apropriação Dívida" is selected, it must be positive, and it may not exceed the
                // marked total rounded to cents. For example, with balance 100 and amount 120,
                // normal mode is blocked, while dívida mode passes on to the next checks.
                if(saldoCred < valoraprop && !rdbSuperior.Checked)
                {
                    MessageBox.Show("Valor de apropriação maior que saldo",
                                    "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    if(valoraprop <= 0)
                    {
                        MessageBox.Show("Valor de apropriação zerado",
                                    "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        if(valoraprop > Math.Round(high, 2))
                        {
                            MessageBox.Show("Valor de apropriação maior que total marcado",
                                                "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
               
                
                // s1 stays "S" until a step fails. Note that gravaMovCredito writes happen inside
                // the title loop, before the final recebeDupCliente call.
                string s1 = "S";
                // Sum of the available deposit balances of the ticked titles' orders. It is only
                // filled in normal mode and is the divisor for each deposit's portion.
                double totalDeposito = 0;
                List<CL_MovCreditos> lMovCredito = new List<CL_MovCreditos>();

                // Normal mode draws the amount from the deposits recorded against the orders
                // listed on the ticked titles.
                if (rdbNormal.Checked)
                {
                    List<CL_Pedido> lpedidos = new List<CL_Pedido>();
                    foreach (CL_Duprec objDuprec in objListDuprec)
                    {
                        if (objDuprec.dup_receber && objDuprec.dup_pedidos != "")
                        {
                            // dup_pedidos is read as "Pedido: " followed by comma-separated
                            // numbers. For example, "Pedido: 12, 15" yields 12 and 15. A
                            // non-numeric part makes Convert.ToInt32 throw, and the outer catch
                            // reports it.
                            string[] pedidos = objDuprec.dup_pedidos.Replace("Pedido: ", "").Trim().Split(',');
                            foreach (string pedido in pedidos)
                            {
                                bool flat = false;
                                // Order number zero shows an error and marks failure, but the
                                // remaining numbers are still collected so that every such title
                                // is reported.
                                if (Convert.ToInt32(pedido.Trim()) == 0)
                                {
                                    MessageBox.Show("Título " + objDuprec.dup_cod + " com número de pedido zerado",
                                                        "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    s1 = "N";
                                    continue;
                                }
                                // Linear search over the orders gathered so far, so an order
                                // shared by several titles is queried only once.
                                foreach (CL_Pedido objPedido in lpedidos)
                                {
                                    if(Convert.ToInt32(pedido.Trim()) == 0)
                                    {
                                        MessageBox.Show("Título " + objDuprec.dup_cod + " com número de pedido zerado",
                                                            "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        s1 = "N";
                                        break;
                                    }
                                    else
                                    {
                                        if (objPedido.p_cod == Convert.ToInt32(pedido.Trim()))
                                        {
                                            flat = true;
                                            break;
                                        }
                                    }
                                                               
                                }
                                if (flat == false)
                                {
                                    // Only the order code is filled. p_deposito is set in the next
                                    // loop.
                                    lpedidos.Add(new CL_Pedido
                                    {
                                        p_cod = Convert.ToInt32(pedido.Trim())
                                    });
                                }
                            }
                        }
                    }

                    // For each order, fetches its "C" credit movements and sums their available
                    // balance. Orders with a nonzero balance add their movements to lMovCredito
                    // and their balance to totalDeposito, rounded to cents. A null result marks
                    // failure and stops the loop.
                    foreach (CL_Pedido objPedido in lpedidos)
                    {
                        List<CL_MovCreditos> list = new NG_MovCreditos().listar(0, 0, "C", objPedido.p_cod, "",
                                                                                Convert.ToDateTime("01/01/0001"),
                                                                                Convert.ToDateTime("01/01/0001"),"",
                                                                                con);
                        if(list != null)
                        {
                            double saldo = list.Sum(x => x.cr_saldodisp);
                            if (saldo ==  0)
                            {
                                objPedido.p_deposito = 0;
                            }
                            else
                            {
                                lMovCredito.AddRange(list);
                                objPedido.p_deposito = saldo;
                                totalDeposito = Math.Round(totalDeposito + saldo, 2);
                            }                            
                        }
                        else
                        {
                            objPedido.p_deposito = 0;
                            s1 = "N";
                            MessageBox.Show("Não foi póssível buscar o valor de depósito do pedido: " + objPedido.p_cod,
                                            "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }

                    // The combined order deposits must cover the amount. For example, deposits of
                    // 80 against an amount of 100 give a warning and s1 "N".
                    if(totalDeposito < valoraprop)
                    {
                        MessageBox.Show("Total a ser apropriado é maior que o saldo disponível." +
                                         "\nSaldo Disponível dos Pedidos: " + totalDeposito.ToString("N2") +
                                         "\nTotal Apropriar: " + valoraprop.ToString("N2"), "Atenção", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        s1 = "N";
                    }

                }
                

                // Posting phase. Each ticked title is processed in list order, and the loop stops
                // at the first failure.
                if (s1 == "S")
                {
                    foreach (CL_Duprec obj in objListDuprec)
                    {
                        if (obj.dup_receber)
                        {
                            // The title's share of the amount is weighted by its balance over
                            // high. For example, with amount 150 and high 152, a balance of 100
                            // gives 98.68 and a balance of 50 gives 49.34. Because high includes
                            // interest, the shares sum to less than the amount when interest is
                            // marked.
                            double valor = Math.Round(valoraprop * obj.dup_saldo / high, 2);
                            if (rdbNormal.Checked)
                            {
                                // Splits the title's share across the deposits in proportion to
                                // each available balance. For example, deposits of 60 and 40
                                // (total 100) and a share of 98.68 give 59.21 and 39.47. A portion
                                // larger than its deposit's available balance marks failure.
                                foreach (CL_MovCreditos objCred in lMovCredito)
                                {
                                    objCred.cr_saldoatual = 0;
                                    double valorcred = Math.Round(valor * objCred.cr_saldodisp/totalDeposito, 2);
                                    if(valorcred <= objCred.cr_saldodisp)
                                    {
                                        if (objCred.cr_saldodisp > 0)
                                        {
                                            objCred.cr_saldoatual = Math.Round(objCred.cr_saldoatual + valorcred, 2);
                                        }
                                    }
                                    else
                                    {
                                        s1 = "N";
                                        break;
                                    }
                                    
                                }
                                double totalcred = lMovCredito.Sum(x => x.cr_saldoatual);
                            }

                            if (s1 == "S")
                            {
                                // Padding to 52*8+4 = 420 characters makes the seven 60-character
                                // slices at offsets 0 to 360 end exactly at 420, so Substring
                                // never runs past the end. Text beyond 420 characters is not
                                // included in any slice.
                                string pedidosesp = "NFe: " + obj.dup_nota + " - " + obj.dup_pedidos.PadRight(52 * 8 + 4, ' ');
                                string hist = "APROP.CREDITO DUPL: " + obj.dup_cod + "-" + obj.dup_parc;
                                // Padding to 105 = 3*35 makes the three 35-character slices below
                                // always valid. Anything past 105 characters is dropped from the
                                // history fields.
                                hist = hist.PadRight(35 * 3, ' ');
                                obj.dup_pgto = txtPgto.Text;
                                obj.dup_hist1 = hist.Substring(0, 35).Trim();
                                obj.dup_hist4 = hist.Substring(35, 35).Trim();
                                obj.dup_hist5 = hist.Substring(70, 35).Trim();
                                // The title's interest becomes its share of the marked interest in
                                // proportion to valor over the marked principal, without rounding.
                                // For example, juros 2, total 150 and valor 98.68 give about
                                // 1.3157. This replaces the interest computed in carregarGrid.
                                obj.dup_juros = juros * valor / total;
                                // Amount received and amount paid both include the bank charge on
                                // top of the share and the interest.
                                obj.dup_vlrrec = valor + obj.dup_juros + obj.dup_despbco;
                                obj.dup_vlpgto = valor + obj.dup_juros + obj.dup_despbco;
                                lRecibo.Add(obj);

                                // The receipt holds a single title's fields, so each ticked title
                                // overwrites them and the last one processed remains. r_vlrtot is
                                // always the whole amount.
                                reciboDupl.r_titulo = obj.dup_cod;
                                reciboDupl.r_parc = obj.dup_parc;
                                reciboDupl.r_data = obj.dup_pgto;
                                reciboDupl.r_cliente = obj.dup_codcli;
                                reciboDupl.r_vlrtot = valoraprop;
                                reciboDupl.r_vlrjur = obj.dup_juros;
                                // A negative marked interest is carried as a discount on the
                                // receipt.
                                reciboDupl.r_vlrdesc = juros < 0 ? juros : 0;
                                reciboDupl.r_hist1 = obj.dup_hist1;
                                reciboDupl.r_hist2 = obj.dup_hist4;
                                reciboDupl.r_hist3 = obj.dup_hist5;

                                // In normal mode, one type-15 movement is written per deposit that
                                // received a portion from this title. Each carries that portion
                                // and is linked to the deposit through mr_crid.
                                if (rdbNormal.Checked)
                                {
                                    foreach(CL_MovCreditos objCred in lMovCredito)
                                    {
                                        if (objCred.cr_saldoatual > 0)
                                        {
                                            lMovduprec.Add(new CL_Movduprec
                                            {
                                                mr_data = Convert.ToDateTime(obj.dup_pgto),
                                                mr_tipo = 15,
                                                mr_acumul = "C",
                                                mr_duplic = obj.dup_cod,
                                                mr_parc = obj.dup_parc,
                                                mr_codcli = obj.dup_codcli,
                                                mr_cliente = txtParticip.Text,
                                                mr_vend = obj.dup_vend,
                                                mr_nomeven = obj.dup_vendnome,
                                                mr_valor = objCred.cr_saldoatual,
                                                mr_hist = 0,
                                                mr_hist1 = obj.dup_hist1,
                                                mr_hist2 = obj.dup_hist4,
                                                mr_hist3 = obj.dup_hist5,
                                                mr_situac = obj.dup_stit,
                                                mr_movdig = DateTime.Now,
                                                mr_bco = 0,
                                                mr_dalbetor = objDalbetor.u_email,
                                                mr_descricao = "",
                                                mr_stit = obj.dup_stit,
                                                mr_somatot = "S",
                                                mr_recibo = reciboDupl.r_codigo,
                                                mr_comis = obj.dup_comis,
                                                mr_vlrcomis = valor * (obj.dup_comis / 100),
                                                mr_crid = objCred.cr_id
                                            });
                                        }
                                    }
                                }
                                else
                                {
                                    // In dívida mode, there is a single type-15 movement for the
                                    // title's whole share. Its mr_crid is filled in later with the
                                    // id of the credit entry created after the loop.
                                    lMovduprec.Add(new CL_Movduprec
                                    {
                                        mr_data = Convert.ToDateTime(obj.dup_pgto),
                                        mr_tipo = 15,
                                        mr_acumul = "C",
                                        mr_duplic = obj.dup_cod,
                                        mr_parc = obj.dup_parc,
                                        mr_codcli = obj.dup_codcli,
                                        mr_cliente = txtParticip.Text,
                                        mr_vend = obj.dup_vend,
                                        mr_nomeven = obj.dup_vendnome,
                                        mr_valor = valor,
                                        mr_hist = 0,
                                        mr_hist1 = obj.dup_hist1,
                                        mr_hist2 = obj.dup_hist4,
                                        mr_hist3 = obj.dup_hist5,
                                        mr_situac = obj.dup_stit,
                                        mr_movdig = DateTime.Now,
                                        mr_bco = 0,
                                        mr_dalbetor = objDalbetor.u_email,
                                        mr_descricao = "",
                                        mr_stit = obj.dup_stit,
                                        mr_somatot = "S",
                                        mr_recibo = reciboDupl.r_codigo,
                                        mr_comis = obj.dup_comis,
                                        mr_vlrcomis = valor * (obj.dup_comis / 100)
                                    });
                                }

                                
                                // Positive interest is posted as type 4 with "C", negative as type
                                // 5 with "D". The amount is this title's interest share.
                                String tipo = "";
                                int tipoHist = 0;

                                if (juros != 0)
                                {
                                    if (juros > 0)
                                    {
                                        tipo = "C";
                                        tipoHist = 4;
                                    }
                                    else if( juros < 0)
                                    {
                                        tipo = "D";
                                        tipoHist = 5;
                                    }
                                

                                    lMovjuros.Add(new CL_Movduprec
                                    {
                                        mr_data = Convert.ToDateTime(obj.dup_pgto),
                                        mr_tipo = tipoHist,
                                        mr_acumul = tipo,
                                        mr_duplic = obj.dup_cod,
                                        mr_parc = obj.dup_parc,
                                        mr_codcli = obj.dup_codcli,
                                        mr_cliente = txtParticip.Text,
                                        mr_vend = obj.dup_vend,
                                        mr_nomeven = obj.dup_vendnome,
                                        mr_valor = obj.dup_juros,
                                        mr_hist = 0,
                                        mr_hist1 = obj.dup_hist1,
                                        mr_hist2 = obj.dup_hist4,
                                        mr_hist3 = obj.dup_hist5,
                                        mr_situac = obj.dup_stit,
                                        mr_movdig = DateTime.Now,
                                        mr_somatot = "N",
                                        mr_stit = obj.dup_stit,
                                        mr_dalbetor = objDalbetor.u_email,
                                        mr_bco = 0,
                                        mr_recibo = reciboDupl.r_codigo,
                                        mr_descricao = ""
                                    });
                                }

                                // A positive bank charge gets its own type-10 movement, kept out
                                // of the totals like the interest movement (mr_somatot "N").
                                if (obj.dup_despbco > 0)
                                {
                                    lMovjuros.Add(new CL_Movduprec
                                    {
                                        mr_data = Convert.ToDateTime(obj.dup_pgto),
                                        mr_tipo = 10,
                                        mr_acumul = "C",
                                        mr_duplic = obj.dup_cod,
                                        mr_parc = obj.dup_parc,
                                        mr_codcli = obj.dup_codcli,
                                        mr_cliente = txtParticip.Text,
                                        mr_vend = obj.dup_vend,
                                        mr_nomeven = obj.dup_vendnome,
                                        mr_valor = obj.dup_despbco,
                                        mr_hist = 0,
                                        mr_hist1 = obj.dup_hist1,
                                        mr_hist2 = obj.dup_hist4,
                                        mr_hist3 = obj.dup_hist5,
                                        mr_situac = obj.dup_stit,
                                        mr_movdig = DateTime.Now,
                                        mr_somatot = "N",
                                        mr_stit = obj.dup_stit,
                                        mr_dalbetor = objDalbetor.u_email,
                                        mr_bco = 0,
                                        mr_recibo = reciboDupl.r_codigo,
                                        mr_descricao = ""
                                    });
                                }
                                
                                // In normal mode, each deposit portion gets its own debit
                                // credit-movement with a pair of ledger lines. The lines run
                                // opposite ways between the client's p_ctadeb and p_ctaadia
                                // accounts, and the title's positive interest is posted once.
                                if (rdbNormal.Checked)
                                {
                                    // Ensures that a title whose share is spread over several
                                    // deposits posts its interest only with the first deposit.
                                    bool jurosLancado = false;
                                    foreach (CL_MovCreditos objCred in lMovCredito)
                                    {
                                        if (objCred.cr_saldoatual > 0)
                                        {
                                            CL_MovCreditos objMovCred = new CL_MovCreditos();
                                            objMovCred.cr_ccusto = obj.dup_ccusto;
                                            objMovCred.cr_clicod = objParticip.p_clicod;
                                            objMovCred.cr_ctacre = objParticip.p_ctadeb;
                                            objMovCred.cr_ctadeb = objParticip.p_ctaadia;
                                            objMovCred.cr_data = Convert.ToDateTime(txtPgto.Text);
                                            objMovCred.cr_dtmov = DateTime.Now;
                                            objMovCred.cr_histori = hist.Trim();
                                            objMovCred.cr_pedido = obj.dup_pedido;
                                            objMovCred.cr_tipo = "D";
                                            objMovCred.cr_valor = objCred.cr_saldoatual;
                                            objMovCred.cr_vcto = obj.dup_vcto;
                                            objMovCred.cr_pedidos = pedidosesp.Trim();
                                            objMovCred.cr_duprecid = obj.dup_id;
                                            objMovCred.cr_nfid = obj.dup_nfid;

                                            // The credit movement is written at once because the
                                            // new id is needed for mv_movcrid. A result such as
                                            // "OK123" means success with id 123.
                                            string strmov = NG_MovCreditos.gravaMovCredito(objMovCred, null, null, 0, con);
                                            if (strmov.Substring(0, 2) != "OK")
                                            {
                                                s1 = "N";
                                                MessageBox.Show("Não foi possível realizar os lançamentos na conta credora. Erro: " + strmov,
                                                                "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                break;
                                            }
                                            else
                                            {
                                                // Removing "OK" leaves only the id digits. Anything
                                                // else in the text would make Convert.ToInt32 throw,
                                                // and the outer catch would report it.
                                                objMovCred.cr_id = Convert.ToInt32(strmov.Replace("OK",""));
                                            }

                                            lMovim.Add(new CL_Movim
                                            {
                                                mv_ccontra = objParticip.p_ctaadia,
                                                mv_clicod = obj.particip.p_clicod,
                                                mv_conta = obj.particip.p_ctadeb,
                                                mv_data = txtPgto.Text.Trim(),
                                                mv_hist1 = obj.dup_hist1,
                                                mv_hist2 = obj.dup_hist4,
                                                mv_hist3 = obj.dup_hist5,
                                                mv_hist4 = pedidosesp.Substring(0, 60).Trim(),
                                                mv_hist5 = pedidosesp.Substring(60, 60).Trim(),
                                                mv_hist6 = pedidosesp.Substring(120, 60).Trim(),
                                                mv_hist7 = pedidosesp.Substring(180, 60).Trim(),
                                                mv_hist8 = pedidosesp.Substring(240, 60).Trim(),
                                                mv_hist9 = pedidosesp.Substring(300, 60).Trim(),
                                                mv_hist10 = pedidosesp.Substring(360, 60).Trim(),
                                                mv_movdig = DateTime.Now,
                                                mv_tipo = "C",
                                                mv_usuario = objDalbetor.u_codigo,
                                                mv_dalbetor = objDalbetor.u_email,
                                                mv_dpto = obj.dup_ccusto,
                                                mv_valor = objCred.cr_saldoatual,
                                                mv_serie = "DUPRC",
                                                mv_nota = obj.dup_nota,
                                                mv_lclvct = obj.dup_lclvct,
                                                mv_duprecid = obj.dup_id,
                                                mv_movcrid = objMovCred.cr_id
                                            });

                                            // Only positive interest gets a credit entry and
                                            // ledger pair here. Negative interest is recorded only
                                            // through the type-5 movement in lMovjuros.
                                            if (obj.dup_juros != 0 && obj.dup_juros > 0 && !jurosLancado)
                                            {
                                                jurosLancado = true;
                                                CL_MovCreditos objMovCredJur = new CL_MovCreditos();
                                                objMovCredJur.cr_clicod = objParticip.p_clicod;
                                                // Interest is credited to the company's
                                                // client-interest account against the client's
                                                // p_ctaadia account.
                                                objMovCredJur.cr_ctacre = objEmpresa.timporta.t_jurcli;
                                                objMovCredJur.cr_ctadeb = objParticip.p_ctaadia;
                                                objMovCredJur.cr_data = Convert.ToDateTime(txtPgto.Text);
                                                objMovCredJur.cr_dtmov = DateTime.Now;
                                                objMovCredJur.cr_histori = "JUROS " + hist.Trim();
                                                objMovCredJur.cr_pedido = obj.dup_pedido;
                                                objMovCredJur.cr_tipo = "D";
                                                objMovCredJur.cr_valor = obj.dup_juros;
                                                objMovCredJur.cr_vcto = obj.dup_vcto;
                                                objMovCredJur.cr_pedidos = pedidosesp.Trim();

                                                string strmv = NG_MovCreditos.gravaMovCredito(objMovCredJur, null, null, 0, con);
                                                if (strmv.Substring(0, 2) != "OK")
                                                {
                                                    s1 = "N";
                                                    MessageBox.Show("Não foi possível realizar os lançamentos de juros na conta credora. Erro: " + strmv,
                                                                    "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                }
                                                else
                                                {
                                                    objMovCredJur.cr_id = Convert.ToInt32(strmv.Replace("OK", ""));
                                                }

                                                // The debit side of the interest, between p_ctaadia
                                                // and t_jurcli, linked to the interest credit entry.
                                                lMovim.Add(new CL_Movim
                                                {
                                                    mv_ccontra = objEmpresa.timporta.t_jurcli,
                                                    mv_clicod = obj.particip.p_clicod,
                                                    mv_conta = objParticip.p_ctaadia,
                                                    mv_data = txtPgto.Text.Trim(),
                                                    mv_hist1 = "JUROS " + obj.dup_hist1,
                                                    mv_hist2 = obj.dup_hist4,
                                                    mv_hist3 = obj.dup_hist5,
                                                    mv_movdig = DateTime.Now,
                                                    mv_tipo = "D",
                                                    mv_usuario = objDalbetor.u_codigo,
                                                    mv_dalbetor = objDalbetor.u_email,
                                                    mv_valor = obj.dup_juros,
                                                    mv_serie = "DUPRC",
                                                    mv_nota = obj.dup_nota,
                                                    mv_lclvct = obj.dup_lclvct,
                                                    mv_duprecid = obj.dup_id,
                                                    mv_movcrid = objMovCredJur.cr_id
                                                });


                                                //Lançamanto de juros
                                                lMovim.Add(new CL_Movim
                                                {
                                                    mv_ccontra = objParticip.p_ctaadia,
                                                    mv_clicod = obj.particip.p_clicod,
                                                    mv_conta = objEmpresa.timporta.t_jurcli,
                                                    mv_data = txtPgto.Text.Trim(),
                                                    mv_hist1 = "JUROS " + obj.dup_hist1,
                                                    mv_hist2 = obj.dup_hist4,
                                                    mv_hist3 = obj.dup_hist5,
                                                    mv_movdig = DateTime.Now,
                                                    mv_tipo = "C",
                                                    mv_usuario = objDalbetor.u_codigo,
                                                    mv_dalbetor = objDalbetor.u_email,
                                                    mv_valor = obj.dup_juros,
                                                    mv_serie = "DUPRC",
                                                    mv_nota = obj.dup_nota,
                                                    mv_lclvct = obj.dup_lclvct,
                                                    mv_duprecid = obj.dup_id,
                                                    mv_movcrid = objMovCredJur.cr_id
                                                });
                                            }

                                            //Baixa de Credito

                                            lMovim.Add(new CL_Movim
                                            {
                                                mv_ccontra = obj.particip.p_ctadeb,
                                                mv_clicod = obj.particip.p_clicod,
                                                mv_conta = objParticip.p_ctaadia,
                                                mv_data = txtPgto.Text.Trim(),
                                                mv_hist1 = obj.dup_hist1,
                                                mv_hist2 = obj.dup_hist4,
                                                mv_hist3 = obj.dup_hist5,
                                                mv_hist4 = pedidosesp.Substring(0, 60).Trim(),
                                                mv_hist5 = pedidosesp.Substring(60, 60).Trim(),
                                                mv_hist6 = pedidosesp.Substring(120, 60).Trim(),
                                                mv_hist7 = pedidosesp.Substring(180, 60).Trim(),
                                                mv_hist8 = pedidosesp.Substring(240, 60).Trim(),
                                                mv_hist9 = pedidosesp.Substring(300, 60).Trim(),
                                                mv_hist10 = pedidosesp.Substring(360, 60).Trim(),
                                                mv_movdig = DateTime.Now,
                                                mv_tipo = "D",
                                                mv_usuario = objDalbetor.u_codigo,
                                                mv_dalbetor = objDalbetor.u_email,
                                                mv_dpto = obj.dup_ccusto,
                                                mv_valor = objCred.cr_saldoatual,
                                                mv_serie = "DUPRC",
                                                mv_nota = obj.dup_nota,
                                                mv_lclvct = obj.dup_lclvct,
                                                mv_duprecid = obj.dup_id,
                                                mv_movcrid = objMovCred.cr_id
                                            });
                                        }
                                    }

                                    // This runs once per marked title, each time with the whole
                                    // lMovCredito holding that title's portions in cr_saldoatual.
                                    // A failure shows a message and sets s1 to "N", so
                                    // processing stops.
                                    string strbaixa = NG_MovCreditos.baixaSaldoPedidos(lMovCredito, con);
                                    // Success here requires an exact "OK", not just a leading "OK"
                                    // as with gravaMovCredito.
                                    if (strbaixa != "OK")
                                    {
                                        MessageBox.Show("Não foi possível realizar as baixas dos saldos dos pedidos",
                                                        "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        s1 = "N";
                                    }
                                }
                                else
                                {
                                    // In dívida mode there is one debit credit-movement per title
                                    // for its whole share, with no deposits involved. The accounts
                                    // and ledger lines mirror the normal branch.
                                    CL_MovCreditos objMovCred = new CL_MovCreditos();
                                    objMovCred.cr_ccusto = obj.dup_ccusto;
                                    objMovCred.cr_clicod = objParticip.p_clicod;
                                    objMovCred.cr_ctacre = objParticip.p_ctadeb;
                                    objMovCred.cr_ctadeb = objParticip.p_ctaadia;
                                    objMovCred.cr_data = Convert.ToDateTime(txtPgto.Text);
                                    objMovCred.cr_dtmov = DateTime.Now;
                                    objMovCred.cr_histori = hist.Trim();
                                    objMovCred.cr_pedido = obj.dup_pedido;
                                    objMovCred.cr_tipo = "D";
                                    objMovCred.cr_valor = valor;
                                    objMovCred.cr_vcto = obj.dup_vcto;
                                    objMovCred.cr_pedidos = pedidosesp.Trim();
                                    objMovCred.cr_duprecid = obj.dup_id;
                                    objMovCred.cr_nfid = obj.dup_nfid;

                                    // Same "OK" plus id result format as in the normal branch.
                                    // Failure stops this title and, through s1, the title loop.
                                    string strmov = NG_MovCreditos.gravaMovCredito(objMovCred, null, null, 0, con);
                                    if (strmov.Substring(0,2) != "OK")
                                    {
                                        s1 = "N";
                                        MessageBox.Show("Não foi possível realizar os lançamentos na conta credora. Erro: " + strmov,
                                                        "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    }
                                    else
                                    {
                                        objMovCred.cr_id = Convert.ToInt32(strmov.Replace("OK", ""));
                                    }

                                    lMovim.Add(new CL_Movim
                                    {
                                        mv_ccontra = objParticip.p_ctaadia,
                                        mv_clicod = obj.particip.p_clicod,
                                        mv_conta = obj.particip.p_ctadeb,
                                        mv_data = txtPgto.Text.Trim(),
                                        mv_hist1 = obj.dup_hist1,
                                        mv_hist2 = obj.dup_hist4,
                                        mv_hist3 = obj.dup_hist5,
                                        mv_hist4 = pedidosesp.Substring(0, 60).Trim(),
                                        mv_hist5 = pedidosesp.Substring(60, 60).Trim(),
                                        mv_hist6 = pedidosesp.Substring(120, 60).Trim(),
                                        mv_hist7 = pedidosesp.Substring(180, 60).Trim(),
                                        mv_hist8 = pedidosesp.Substring(240, 60).Trim(),
                                        mv_hist9 = pedidosesp.Substring(300, 60).Trim(),
                                        mv_hist10 = pedidosesp.Substring(360, 60).Trim(),
                                        mv_movdig = DateTime.Now,
                                        mv_tipo = "C",
                                        mv_usuario = objDalbetor.u_codigo,
                                        mv_dalbetor = objDalbetor.u_email,
                                        mv_dpto = obj.dup_ccusto,
                                        mv_valor = valor,
                                        mv_serie = "DUPRC",
                                        mv_nota = obj.dup_nota,
                                        mv_lclvct = obj.dup_lclvct,
                                        mv_duprecid = obj.dup_id,
                                        mv_movcrid = objMovCred.cr_id
                                    });

                                    // Only positive interest is posted. No once-only flag is
                                    // needed because this branch runs a single time per title.
                                    if (obj.dup_juros != 0 && obj.dup_juros > 0)
                                    {
                                        CL_MovCreditos objMovCredJur = new CL_MovCreditos();
                                        objMovCredJur.cr_clicod = objParticip.p_clicod;
                                        objMovCredJur.cr_ctacre = objEmpresa.timporta.t_jurcli;
                                        objMovCredJur.cr_ctadeb = objParticip.p_ctaadia;
                                        objMovCredJur.cr_data = Convert.ToDateTime(txtPgto.Text);
                                        objMovCredJur.cr_dtmov = DateTime.Now;
                                        objMovCredJur.cr_histori = "JUROS " + hist.Trim();
                                        objMovCredJur.cr_pedido = obj.dup_pedido;
                                        objMovCredJur.cr_tipo = "D";
                                        objMovCredJur.cr_valor = obj.dup_juros;
                                        objMovCredJur.cr_vcto = obj.dup_vcto;
                                        objMovCredJur.cr_pedidos = pedidosesp.Trim();

                                        string strmv = NG_MovCreditos.gravaMovCredito(objMovCredJur, null, null, 0, con);
                                        if (strmv.Substring(0, 2) != "OK")
                                        {
                                            s1 = "N";
                                            MessageBox.Show("Não foi possível realizar os lançamentos de juros na conta credora. Erro: " + strmv,
                                                            "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            break;
                                        }
                                        else
                                        {
                                            objMovCredJur.cr_id = Convert.ToInt32(strmv.Replace("OK", ""));
                                        }

                                        //Lançamanto do juros
                                        lMovim.Add(new CL_Movim
                                        {
                                            mv_ccontra = objEmpresa.timporta.t_jurcli,
                                            mv_clicod = obj.particip.p_clicod,
                                            mv_conta = objParticip.p_ctaadia,
                                            mv_data = txtPgto.Text.Trim(),
                                            mv_hist1 = "JUROS " + obj.dup_hist1,
                                            mv_hist2 = obj.dup_hist4,
                                            mv_hist3 = obj.dup_hist5,
                                            mv_movdig = DateTime.Now,
                                            mv_tipo = "D",
                                            mv_usuario = objDalbetor.u_codigo,
                                            mv_dalbetor = objDalbetor.u_email,
                                            mv_valor = obj.dup_juros,
                                            mv_serie = "DUPRC",
                                            mv_nota = obj.dup_nota,
                                            mv_lclvct = obj.dup_lclvct,
                                            mv_duprecid = obj.dup_id,
                                            mv_movcrid = objMovCredJur.cr_id
                                        });
                                        //Lançamento da Baixa do Juros
                                        lMovim.Add(new CL_Movim
                                        {
                                            mv_ccontra = objParticip.p_ctaadia,
                                            mv_clicod = obj.particip.p_clicod,
                                            mv_conta = objEmpresa.timporta.t_jurcli,
                                            mv_data = txtPgto.Text.Trim(),
                                            mv_hist1 = "JUROS " + obj.dup_hist1,
                                            mv_hist2 = obj.dup_hist4,
                                            mv_hist3 = obj.dup_hist5,
                                            mv_movdig = DateTime.Now,
                                            mv_tipo = "C",
                                            mv_usuario = objDalbetor.u_codigo,
                                            mv_dalbetor = objDalbetor.u_email,
                                            mv_valor = obj.dup_juros,
                                            mv_serie = "DUPRC",
                                            mv_nota = obj.dup_nota,
                                            mv_lclvct = obj.dup_lclvct,
                                            mv_duprecid = obj.dup_id,
                                            mv_movcrid = objMovCredJur.cr_id
                                        });
                                    }

                                    //Baixa de Credito

                                    lMovim.Add(new CL_Movim
                                    {
                                        mv_ccontra = obj.particip.p_ctadeb,
                                        mv_clicod = obj.particip.p_clicod,
                                        mv_conta = objParticip.p_ctaadia,
                                        mv_data = txtPgto.Text.Trim(),
                                        mv_hist1 = obj.dup_hist1,
                                        mv_hist2 = obj.dup_hist4,
                                        mv_hist3 = obj.dup_hist5,
                                        mv_hist4 = pedidosesp.Substring(0, 60).Trim(),
                                        mv_hist5 = pedidosesp.Substring(60, 60).Trim(),
                                        mv_hist6 = pedidosesp.Substring(120, 60).Trim(),
                                        mv_hist7 = pedidosesp.Substring(180, 60).Trim(),
                                        mv_hist8 = pedidosesp.Substring(240, 60).Trim(),
                                        mv_hist9 = pedidosesp.Substring(300, 60).Trim(),
                                        mv_hist10 = pedidosesp.Substring(360, 60).Trim(),
                                        mv_movdig = DateTime.Now,
                                        mv_tipo = "D",
                                        mv_usuario = objDalbetor.u_codigo,
                                        mv_dalbetor = objDalbetor.u_email,
                                        mv_dpto = obj.dup_ccusto,
                                        mv_valor = valor,
                                        mv_serie = "DUPRC",
                                        mv_nota = obj.dup_nota,
                                        mv_lclvct = obj.dup_lclvct,
                                        mv_duprecid = obj.dup_id,
                                        mv_movcrid = objMovCred.cr_id
                                    });
                                }

                                
                            }                            
                        }
                        // After a failure, no later title is processed. Credit movements already
                        // written for earlier titles are not affected by this break.
                        if(s1 == "N")
                        {
                            break;
                        }
                    }

                    // A receipt covering several titles carries title and parcel 0 instead of the
                    // last title's values.
                    if(lRecibo.Count > 1)
                    {
                        reciboDupl.r_titulo = 0;
                        reciboDupl.r_parc = 0;
                    }

                    if(s1 == "S")
                    {
                        string msgSePedido = "";
                        #region VERIFICA SE BUSCA SUPERIOR
                        // In dívida mode, a dialog supplies the vendor, cost center, payment
                        // method and history. A "C" credit entry for the whole amount then credits
                        // the client's p_ctaadia against the cash account, and every duplicate
                        // movement is linked to it.
                        if (rdbSuperior.Checked)
                        {
                            Frm_HistCCustVend frm = new Frm_HistCCustVend(con);
                            frm.ShowDialog();
                            int vendedor = frm.vendedor;
                            int ccusto = frm.ccusto;
                            int formapgto = frm.formapgto;
                            // Padded to 105 characters so the three 35-character history slices
                            // below are always valid.
                            msgSePedido = frm.historico.PadRight(35 * 3);


                            CL_MovCreditos objMovCred = new CL_MovCreditos();
                            objMovCred.cr_ccusto = ccusto;
                            objMovCred.cr_clicod = objParticip.p_clicod;
                            objMovCred.cr_ctacre = objParticip.p_ctaadia;
                            objMovCred.cr_ctadeb = objEmpresa.timporta.t_ctacxa;
                            objMovCred.cr_data = Convert.ToDateTime(txtPgto.Text);
                            objMovCred.cr_dtmov = DateTime.Now;
                            objMovCred.cr_formapgto = formapgto;
                            objMovCred.cr_histori = msgSePedido.Trim();
                            objMovCred.cr_tipo = "C";
                            // The amount is read from the box again here, unrounded, not taken
                            // from the rounded valoraprop.
                            objMovCred.cr_valor = Convert.ToDouble(txtTotalApropriar.Text);
                            objMovCred.cr_vcto = Convert.ToDateTime("01/01/0001");
                            objMovCred.cr_vend = vendedor;

                            string strmov = NG_MovCreditos.gravaMovCredito(objMovCred, null, null, 0, con);
                            if (strmov.Substring(0, 2) != "OK")
                            {
                                MessageBox.Show("Não foi possível realizar os lançamentos de juros na conta credora. Erro: " + strmov,
                                                "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Returns before recebeDupCliente, so no titles are settled. The
                                // per-title credit entries written in the loop remain.
                                return;
                            }
                            else
                            {
                                objMovCred.cr_id = Convert.ToInt32(strmov.Replace("OK", "").Trim());
                                // Every duplicate movement from this run gets the new entry's id,
                                // replacing any value it had.
                                foreach(CL_Movduprec obj in lMovduprec)
                                {
                                    obj.mr_crid = Convert.ToInt32(strmov.Replace("OK", "").Trim());
                                }
                            }

                            // The cash-versus-advance ledger pair is added only when the company's
                            // emp_intcon flag is "S".
                            if (objEmpresa.emp_intcon == "S")
                            {
                                lMovim.Add(new CL_Movim
                                {
                                    mv_ccontra = objEmpresa.timporta.t_ctacxa,
                                    mv_clicod = objParticip.p_clicod,
                                    mv_conta = objParticip.p_ctaadia,
                                    mv_data = objMovCred.cr_data.ToShortDateString(),
                                    mv_hist1 = msgSePedido.Substring(0, 35).Trim(),
                                    mv_hist2 = msgSePedido.Substring(35, 35).Trim(),
                                    mv_hist3 = msgSePedido.Substring(70, 35).Trim(),
                                    mv_movdig = DateTime.Now,
                                    mv_tipo = "C",
                                    mv_usuario = objDalbetor.u_codigo,
                                    mv_dalbetor = objDalbetor.u_email,
                                    mv_dpto = objMovCred.cr_ccusto,
                                    mv_valor = objMovCred.cr_valor,
                                    mv_serie = "MVCRE",
                                    mv_nota = objMovCred.cr_pedido,
                                    mv_pedido = objMovCred.cr_pedido,
                                    mv_formapgto = formapgto,
                                    mv_movcrid = objMovCred.cr_id
                                });
                                lMovim.Add(new CL_Movim
                                {
                                    mv_ccontra = objParticip.p_ctaadia,
                                    mv_clicod = objParticip.p_clicod,
                                    mv_conta = objEmpresa.timporta.t_ctacxa,
                                    mv_data = objMovCred.cr_data.ToShortDateString(),
                                    mv_hist1 = msgSePedido.Substring(0, 35).Trim(),
                                    mv_hist2 = msgSePedido.Substring(35, 35).Trim(),
                                    mv_hist3 = msgSePedido.Substring(70, 35).Trim(),
                                    mv_movdig = DateTime.Now,
                                    mv_tipo = "D",
                                    mv_usuario = objDalbetor.u_codigo,
                                    mv_dalbetor = objDalbetor.u_email,
                                    mv_dpto = objMovCred.cr_ccusto,
                                    mv_valor = objMovCred.cr_valor,
                                    mv_serie = "MVCRE",
                                    mv_nota = objMovCred.cr_pedido,
                                    mv_pedido = objMovCred.cr_pedido,
                                    mv_movcrid = objMovCred.cr_id
                                });
                            }
                        }
                        #endregion

                        // All lists and the receipt go to the business layer in one call, with the
                        // whole objListDuprec and its dup_receber flags. A result starting with
                        // "OK" means success.
                        string strgrav = NG_Duprec.recebeDupCliente(objListDuprec, lMovduprec, lMovjuros, reciboDupl, lMovim, null, 0, "", con);
                        if (strgrav.Length >= 2 && strgrav.Substring(0, 2) == "OK")
                        {
                            DialogResult resp = MessageBox.Show("Títulos baixados com sucesso.\nDeseja Imprimir o Recibo?", "Aviso",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            // Three receipt layouts are chosen from company data: two fixed
                            // emitter names use one layout, one fixed company tax ID uses another,
                            // and every other company uses the default.
                            if (resp == DialogResult.Yes)
                            {
                                Frm_ExibeRelatorio frmExibeRelatorio = new Frm_ExibeRelatorio(con);


                                if (objEmpresa.emp_emissor == "LORVIRO" || objEmpresa.emp_emissor == "BELLEFEN")
                                {
                                    frmExibeRelatorio.ShowDialog(objParticip, objEmpresa, reciboDupl.r_vlrtot, "historico", "RECEBIMENTO");
                                }
                                else if (objEmpresa.emp_cgc == "35.112.680/0001-10")
                                {
                                    // The client name and tax ID shown on this receipt come from
                                    // the first ticked title's client.
                                    foreach (CL_Duprec objDuprec in objListDuprec)
                                    {
                                        if (objDuprec.dup_receber)
                                        {
                                            reciboDupl.r_codnome = objDuprec.particip.p_nome;
                                            reciboDupl.r_cnpj = objDuprec.particip.p_cgc;
                                            break;
                                        }
                                    }

                                    // The receipt date is split into month name, four-digit year
                                    // and two-digit day, all taken from the payment date text.
                                    string _mes = NG_Funcoes.escreve_mes(txtPgto.Text);
                                    string _ano = Convert.ToDateTime(txtPgto.Text).Year.ToString("0000");
                                    string _dia = Convert.ToDateTime(txtPgto.Text).Day.ToString("00");
                                    string descricao = "";

                                    descricao += "<br><br>E, por ser verdade, firmamos o presente recibo, dando plena, geral e irrevogável quitação.<br><br>";
                                    reciboDupl.r_descricao = descricao;
                                    // The receipt is saved with its description before it is
                                    // shown. The form closes only when the save returns exactly
                                    // "OK".
                                    strgrav = NG_ReciboDupl.gravaReciboDupl(reciboDupl, 1, con);
                                    if (strgrav == "OK")
                                    {
                                        Frm_ExibeRelatorio frm_ExibeRelatorio = new Frm_ExibeRelatorio(con);
                                        frm_ExibeRelatorio.ShowDialog(reciboDupl, objEmpresa, _mes, _ano, _dia, "S");
                                        this.Close();
                                    }
                                    else
                                    {
                                        MessageBox.Show("Não foi possível atualizar o recibo, ERRO: " + strgrav,
                                            "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }                         
                                }
                                else
                                {
                                    // The default receipt receives the whole title list and the
                                    // amount in txtTotal.
                                    frmExibeRelatorio.ShowDialog(objListDuprec, reciboDupl, objEmpresa, Convert.ToDouble(txtTotal.Text), objDalbetor.u_email, con);
                                }
                            }
                            // Runs after any successful settlement, whether or not a receipt was
                            // printed.
                            preparaNovo();
                        }
                        else
                        {
                            // The business layer's returned text is shown as the error. Credit
                            // entries written earlier in this run are unaffected.
                            MessageBox.Show("Erro ao dar baixa nos títulos, ERRO: " + strgrav,
                                            "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(),
                                "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the client, list, grid and totals and resets the payment date to today. The
        /// period, interest rate and mode choice are kept for the next client.
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                objParticip = null;
                // Setting the list to null means calculaTotal and Apropriar have no titles until
                // the next carregarGrid.
                objListDuprec = null;
                gvDuprec.DataSource = null;
                gvDuprec.Refresh();
                txtJuros.Text = "0";
                txtParticip.Text = "";
                txtPgto.Text = DateTime.Now.ToShortDateString();
                txtSaldoCredor.Text = "0";
                txtTotal.Text = "0";
                txtTotalVencer.Text = "0";
                txtTotDevedor.Text = "0";
                txtTotVencido.Text = "0";
                txtTotalApropriar.Text = "0";
            }
            catch(Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(),
                                "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the client's credit-ledger search for the current client, passing an empty second
        /// argument. It does nothing when no client is resolved.
        /// </summary>
        private void btnSaldoCredor_Click(object sender, EventArgs e)
        {
            try
            {
                if(objParticip != null)
                {
                    Pesq_FichaCredorCliente frm = new Pesq_FichaCredorCliente(con, "", objParticip.p_clicod);
                    frm.ShowDialog();
                }
            }
            catch(Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(),
                                "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
