/*
 * Lets the user pick a client and lists that client's orders in a grid. It then either merges
 * several orders into one or gathers their items into a report, depending on the mode string given
 * to the constructor. Leaving the client box runs a lookup chain (txtParticip_Leave, then
 * buscaComplEnde, then buscaPedidos) that sets objParticip and codend and refreshes the grid; in
 * JUNTAR mode it also prefills the order-number boxes. btnConfirma_Click then reads the boxes and
 * treats box 1 as the receiving order. Every data call goes through the NG_ classes with the
 * connection string held in con, and each handler logs and shows any exception instead of letting
 * it escape.
 */
using CLASSE;
using BRISATEC.PESQUISAS;
using BRISATEC.TELA_RELATORIO;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.OUTROS
{
    public partial class Frm_JuntaPedido : Form
    {
        /// <summary>
        /// Client chosen by the lookup chain. It is null until a lookup succeeds, and is reset to
        /// null whenever a lookup fails or the box is left empty. It is read by the Enter handler,
        /// by buscaComplEnde and buscaPedidos, and for the client name passed to the report.
        /// </summary>
        private CL_Particip objParticip;
        private CL_Empresa objEmpresa;
        /// <summary>
        /// Only its u_email is read here, as the user written into each merge history row; a null
        /// email is written as empty.
        /// </summary>
        private CL_Dalbetor objDalbetor;
        /// <summary>
        /// Connection string handed unchanged to every NG_ call and to the error log.
        /// </summary>
        private string con;
        /// <summary>
        /// Code of the address complement chosen for the client, or 0 when the client has none or
        /// the user cancels the choice. buscaPedidos passes it to the order listing alongside the
        /// client code.
        /// </summary>
        private int codend = 0;

        /// <summary>
        /// "JUNTAR" makes Confirma merge orders and makes buscaPedidos fill the boxes. Any other
        /// value makes Confirma build a report and leaves the boxes for the user to type.
        /// </summary>
        private string tipo;

        public Frm_JuntaPedido(string con, string tipo, CL_Dalbetor objDalbetor)
        {
            try
            {
                this.con = con;
                this.tipo = tipo;
                this.objDalbetor = objDalbetor;

                InitializeComponent();

                gvPedido.AutoGenerateColumns = false;
                // Column3 is bound to p_total, so order values show with two decimals, for example
                // 1234.5 as 1,234.50 or 1.234,50 depending on the culture.
                gvPedido.Columns["Column3"].DefaultCellStyle.Format = "N2";

                // Its emp_emissor is used by every order lookup and by the client checks below.
                objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The form is not shown yet while the constructor runs, so closing is deferred
                    // to the Load event and the form closes as soon as it would appear.
                    this.Load += (s, ev) => this.Close();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so this handler sees Enter before the focused control
        /// does.
        /// </summary>
        private void Frm_JuntaPedido_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Handled and SuppressKeyPress stop the Enter from reaching the control. Focus
                // then moves to the next tab stop as Tab would, or to the previous one with
                // Shift+Enter, wrapping at the ends.
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Box 1 holds the order that receives the others. In JUNTAR mode the orders in boxes 2 to
        /// 24 are folded into it in one save. In any other mode its items and theirs are gathered
        /// and shown together in a report.
        /// </summary>
        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                // Items gathered for the report; the list stays empty in JUNTAR mode.
                List<CL_Pedidos> pedidos = new List<CL_Pedidos>();
                // Order codes already handled. It is used to skip repeats among the boxes and is
                // passed to the report as the list of orders shown.
                List<int> cod = new List<int>();

                // The box text can carry group separators, so dots are stripped before parsing:
                // "1.234" becomes 1234. An empty box makes Convert.ToInt32 throw, which lands in
                // the catch below. If order 1 or its items can't be found, the click ends with no
                // message.
                CL_Pedido objPedido1 = new NG_Pedido().buscaPedido(Convert.ToInt32(txtPed1.Text.Replace(".", "")), objEmpresa.emp_emissor, con);

                if (objPedido1 != null)
                {
                    objPedido1.pedidos = new NG_Pedidos().buscaPedidos(objPedido1.p_cod, con);

                    if (objPedido1.pedidos != null)
                    {
                        // In report mode box 1's code and items go first. In JUNTAR mode order 1
                        // is the target, and its own items are not collected.
                        if (tipo != "JUNTAR")
                        {
                            cod.Add(objPedido1.p_cod);
                            foreach (CL_Pedidos objPedidos in objPedido1.pedidos)
                            {
                                pedidos.Add(objPedidos);
                            }
                        }

                        // Accumulators for JUNTAR mode. In report mode they stay 0, so the
                        // additions after the loop change nothing.
                        string sqlJunta = "";
                        string obs = "";
                        double frete = 0;
                        double entrada = 0;
                        double total = 0;

                        CL_Pedido objPedido2 = null;

                        // Boxes 2 to 24 are read in order; the chain below maps i to its box.
                        for (int i = 2; i <= 24; i++)
                        {
                            int codPed = 0;

                            if (i == 2) codPed = Convert.ToInt32(txtPed2.Text.Replace(".", ""));
                            else if (i == 3) codPed = Convert.ToInt32(txtPed3.Text.Replace(".", ""));
                            else if (i == 4) codPed = Convert.ToInt32(txtPed4.Text.Replace(".", ""));
                            else if (i == 5) codPed = Convert.ToInt32(txtPed5.Text.Replace(".", ""));
                            else if (i == 6) codPed = Convert.ToInt32(txtPed6.Text.Replace(".", ""));
                            else if (i == 7) codPed = Convert.ToInt32(txtPed7.Text.Replace(".", ""));
                            else if (i == 8) codPed = Convert.ToInt32(txtPed8.Text.Replace(".", ""));
                            else if (i == 9) codPed = Convert.ToInt32(txtPed9.Text.Replace(".", ""));
                            else if (i == 10) codPed = Convert.ToInt32(txtPed10.Text.Replace(".", ""));
                            else if (i == 11) codPed = Convert.ToInt32(txtPed11.Text.Replace(".", ""));
                            else if (i == 12) codPed = Convert.ToInt32(txtPed12.Text.Replace(".", ""));
                            else if (i == 13) codPed = Convert.ToInt32(txtPed13.Text.Replace(".", ""));
                            else if (i == 14) codPed = Convert.ToInt32(txtPed14.Text.Replace(".", ""));
                            else if (i == 15) codPed = Convert.ToInt32(txtPed15.Text.Replace(".", ""));
                            else if (i == 16) codPed = Convert.ToInt32(txtPed16.Text.Replace(".", ""));
                            else if (i == 17) codPed = Convert.ToInt32(txtPed17.Text.Replace(".", ""));
                            else if (i == 18) codPed = Convert.ToInt32(txtPed18.Text.Replace(".", ""));
                            else if (i == 19) codPed = Convert.ToInt32(txtPed19.Text.Replace(".", ""));
                            else if (i == 20) codPed = Convert.ToInt32(txtPed20.Text.Replace(".", ""));
                            else if (i == 21) codPed = Convert.ToInt32(txtPed21.Text.Replace(".", ""));
                            else if (i == 22) codPed = Convert.ToInt32(txtPed22.Text.Replace(".", ""));
                            else if (i == 23) codPed = Convert.ToInt32(txtPed23.Text.Replace(".", ""));
                            else if (i == 24) codPed = Convert.ToInt32(txtPed24.Text.Replace(".", ""));

                            // Skips empty boxes (0), box 1's own order and repeated codes.
                            // Example: boxes 1 to 4 holding 100, 205, 205, 0 handle 205 once and
                            // ignore the rest. The code is recorded before the lookup, so an order
                            // that isn't found still counts as seen and, in report mode, is still
                            // passed to the report in cod.
                            if (codPed != 0 && codPed != objPedido1.p_cod && !cod.Contains(codPed))
                            {
                                cod.Add(codPed);

                                objPedido2 = new NG_Pedido().buscaPedido(codPed, objEmpresa.emp_emissor, con);

                                if (objPedido2 != null)
                                {
                                    if (tipo == "JUNTAR")
                                    {
                                        // Freight, down payment and total of each merged order are
                                        // summed here and added onto order 1 after the loop.
                                        frete = frete + objPedido2.p_frete;
                                        entrada = entrada + objPedido2.p_entrad;
                                        total = total + objPedido2.p_total;

                                        obs = obs + " " + objPedido2.p_obped1 + " " + objPedido2.p_obped2;

                                        // Each merged order appends three statements: its item
                                        // rows are moved to order 1's code, its header row is
                                        // deleted, and a history row is written. Nothing runs
                                        // here; the whole script is handed to gravaPedido with
                                        // order 1. Example: merging 205 into 100 adds "UPDATE
                                        // pedidos SET ped_cod=100 WHERE ped_cod=205;" plus the
                                        // matching DELETE and INSERT.
                                        sqlJunta = sqlJunta + "UPDATE pedidos SET ped_cod=" + objPedido1.p_cod.ToString() + " WHERE ped_cod=" + objPedido2.p_cod + ";";
                                        sqlJunta = sqlJunta + "DELETE FROM pedido WHERE p_cod=" + objPedido2.p_cod + ";";
                                        // Quotes in the email are doubled so they stay inside the
                                        // SQL string literal; the date uses the machine's short
                                        // date format.
                                        sqlJunta = sqlJunta + "INSERT INTO hist_usuario(h_usuario, h_arquivo, h_descrica, h_data) VALUES('" + (objDalbetor.u_email ?? "").Replace("'", "''") + "', 'pedidos', 'Junção do Pedido: " + objPedido2.p_cod + " para " + objPedido1.p_cod + "', '" + DateTime.Now.ToShortDateString() + "');";
                                    }
                                    else
                                    {
                                        // In report mode the items of each extra order are
                                        // appended after those already collected; an order whose
                                        // item lookup returns null adds nothing.
                                        objPedido2.pedidos = new NG_Pedidos().buscaPedidos(codPed, con);

                                        if (objPedido2.pedidos != null)
                                        {
                                            foreach (CL_Pedidos objPedidos in objPedido2.pedidos)
                                            {
                                                pedidos.Add(objPedidos);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Worked example: order 1 with total 100, plus merged totals 40 and 60, is
                        // saved with total 200.
                        objPedido1.p_frete += frete;
                        objPedido1.p_entrad += entrada;
                        objPedido1.p_total += total;

                        if (tipo == "JUNTAR")
                        {
                            // The updated order 1 and the merge script go to gravaPedido together.
                            // It returns "OK" on success, and any other string is shown to the
                            // user as the error text. On failure the form stays open so the boxes
                            // can be corrected.
                            string id = NG_Pedido.gravaPedido(objPedido1, null, sqlJunta, con);

                            if (id == "OK")
                            {
                                MessageBox.Show("Pedidos agrupados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.Close();
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível agrupar os pedidos. Erro: " + id, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            Frm_ExibeRelatorio juntaPedido = new Frm_ExibeRelatorio(con);
                            // The report gets all gathered items, the company, the codes in cod
                            // (box 1 first) and the client name, or an empty name when no client
                            // was chosen.
                            juntaPedido.ShowDialog(pedidos, objEmpresa, cod, objParticip != null ? objParticip.p_nome : "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure above, including a box whose text isn't a whole number, is logged
                // with the full exception text and then shown.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resolves the typed text to a client. An exact lookup is tried first; if it finds
        /// nothing, a list search runs with option "2". When that list is empty and emp_emissor is
        /// "SAFRA", the search is retried with option "3". No match clears the box, warns and keeps
        /// focus here; one match is taken directly; several open a selection dialog. Each success
        /// runs buscaComplEnde, which refreshes the orders.
        /// </summary>
        private void txtParticip_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtParticip.Text != "")
                {
                    objParticip = new NG_Particip().buscaParticip(txtParticip.Text, con);

                    if (objParticip != null)
                    {
                        // Replaces what was typed with the client's code-and-name text; the Enter
                        // handler swaps it back to the bare code.
                        txtParticip.Text = objParticip.p_codNome;

                        // Applies to "SAFARI" only. A functional ID whose validity date has passed
                        // only triggers a warning, and the client is still selected. A validity
                        // text that can't be parsed as a date throws into the catch.
                        if (objEmpresa.emp_emissor == "SAFARI")
                        {
                            if (objParticip.p_idenfunc.Trim() != "" && objParticip.p_idenval != null && objParticip.p_idenval.Trim() != "")
                            {
                                if (Convert.ToDateTime(objParticip.p_idenval) < DateTime.Now)
                                {
                                    MessageBox.Show("Cliente com identidade funcional vencida", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }

                        buscaComplEnde();
                    }
                    else
                    {
                        // The typed text is used as the search term; a null result means the
                        // search itself failed, which is reported as an error further down.
                        List<CL_Particip> participantes = new NG_Particip().listar(txtParticip.Text, con, "2", 0, 0);

                        if (participantes != null)
                        {
                            if (participantes.Count == 0)
                            {
                                if (objEmpresa.emp_emissor == "SAFRA")
                                {
                                    participantes = new NG_Particip().listar(txtParticip.Text, con, "3", 0, 0);

                                    if (participantes != null)
                                    {
                                        if (participantes.Count == 0)
                                        {
                                            codend = 0;
                                            objParticip = null;

                                            MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                            txtParticip.Text = "";
                                            txtParticip.Focus();
                                        }
                                        else if (participantes.Count == 1)
                                        {
                                            objParticip = new CL_Particip();
                                            objParticip = participantes.ElementAt(0);

                                            txtParticip.Text = objParticip.p_codNome;

                                            buscaComplEnde();
                                        }
                                        else if (participantes.Count > 1)
                                        {
                                            Frm_SelectPesqParticip pesqPart = new Frm_SelectPesqParticip();

                                            objParticip = new CL_Particip();
                                            // The dialog's particip stays null when the user
                                            // closes it without choosing, and the client is then
                                            // cleared below.
                                            pesqPart.ShowDialog(participantes, con);

                                            objParticip = pesqPart.particip;

                                            if (objParticip != null)
                                            {
                                                txtParticip.Text = objParticip.p_codNome;

                                                buscaComplEnde();
                                            }
                                            else
                                            {
                                                codend = 0;
                                                objParticip = null;
                                            }
                                        }
                                        else
                                        {
                                            codend = 0;
                                            objParticip = null;
                                            txtParticip.Text = "";

                                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        codend = 0;
                                        objParticip = null;
                                        txtParticip.Text = "";

                                        MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    codend = 0;
                                    objParticip = null;

                                    MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                    txtParticip.Text = "";
                                    txtParticip.Focus();
                                }
                            }
                            else if (participantes.Count == 1)
                            {
                                objParticip = new CL_Particip();
                                objParticip = participantes.ElementAt(0);

                                txtParticip.Text = objParticip.p_codNome;

                                buscaComplEnde();
                            }
                            else if (participantes.Count > 1)
                            {
                                Frm_SelectPesqParticip pesqPart = new Frm_SelectPesqParticip();

                                objParticip = new CL_Particip();
                                // Same selection dialog as in the SAFRA branch above; a null
                                // choice clears the client and codend.
                                pesqPart.ShowDialog(participantes, con);

                                objParticip = pesqPart.particip;

                                if (objParticip != null)
                                {
                                    txtParticip.Text = objParticip.p_codNome;

                                    buscaComplEnde();
                                }
                                else
                                {
                                    codend = 0;
                                    objParticip = null;
                                }
                            }
                            else
                            {
                                codend = 0;
                                objParticip = null;
                                txtParticip.Text = "";

                                MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            codend = 0;
                            objParticip = null;
                            txtParticip.Text = "";

                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // An empty box clears the client but leaves the grid and the boxes as they
                    // were.
                    codend = 0;
                    objParticip = null;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For the chosen client, asks which address complement to use. The dialog opens whenever
        /// there is at least one entry, even a single one. A choice shows the complement's code and
        /// name and sets codend; cancelling sets codend to 0.
        /// </summary>
        private void buscaComplEnde()
        {
            try
            {
                if (objParticip != null)
                {
                    List<CL_Partcomplende> listCompl = new NG_Partcomplende().buscaComplendes(objParticip.p_clicod, con);

                    if (listCompl != null)
                    {
                        if (listCompl.Count == 0)
                        {
                            codend = 0;
                        }
                        else if (listCompl.Count > 0)
                        {
                            Frm_SelectPesqPartCompl pesqPartCompl = new Frm_SelectPesqPartCompl();
                            CL_Partcomplende complEnde = new CL_Partcomplende();

                            pesqPartCompl.ShowDialog(objParticip, listCompl, con);
                            complEnde = pesqPartCompl.partCompl;

                            if (complEnde != null)
                            {
                                txtParticip.Text = complEnde.pc_codpart.ToString() + " - " + complEnde.pc_nome;

                                codend = complEnde.pc_codigo;
                            }
                            else
                            {
                                codend = 0;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Erro ao listar os complementos de endereço do cliente", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Runs even when the complement list failed, so the grid is refreshed with
                    // whatever codend holds at that moment.
                    buscaPedidos();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists the client's orders filtered by codend and binds them to the grid. The many fixed
        /// arguments are filters passed unchanged to NG_Pedido.listar.
        /// </summary>
        private void buscaPedidos()
        {
            try
            {
                // objParticip is not null-checked here; the only caller checks it first.
                List<CL_Pedido> listPedidos = new NG_Pedido().listar(0, objParticip.p_clicod, codend, "N", "", 0, Convert.ToDateTime("01/01/0001"), Convert.ToDateTime("01/01/0001"), "TODOS", "", 0, 0, 0, "", 0, 0, "", 0, 0, con);

                if (listPedidos != null)
                {
                    // The grid is bound in both modes, so in report mode it shows which order
                    // codes exist to be typed into the boxes.
                    gvPedido.DataSource = listPedidos;

                    int i = 1;

                    // Only JUNTAR mode prefills the boxes; in report mode the user types the
                    // codes.
                    if (tipo == "JUNTAR")
                    {
                        // All 24 boxes are reset first, so codes left from a previously chosen
                        // client can't be merged into this one.
                        txtPed1.Text = "0";
                        txtPed2.Text = "0";
                        txtPed3.Text = "0";
                        txtPed4.Text = "0";
                        txtPed5.Text = "0";
                        txtPed6.Text = "0";
                        txtPed7.Text = "0";
                        txtPed8.Text = "0";
                        txtPed9.Text = "0";
                        txtPed10.Text = "0";
                        txtPed11.Text = "0";
                        txtPed12.Text = "0";
                        txtPed13.Text = "0";
                        txtPed14.Text = "0";
                        txtPed15.Text = "0";
                        txtPed16.Text = "0";
                        txtPed17.Text = "0";
                        txtPed18.Text = "0";
                        txtPed19.Text = "0";
                        txtPed20.Text = "0";
                        txtPed21.Text = "0";
                        txtPed22.Text = "0";
                        txtPed23.Text = "0";
                        txtPed24.Text = "0";

                        // Listed orders fill boxes 1 to 15 in list order, so the first listed
                        // order becomes the receiving order. From the sixteenth on, each goes into
                        // box 16 and overwrites the one before. With 20 orders, box 16 ends with
                        // the twentieth and boxes 17 to 24 stay 0.
                        foreach (CL_Pedido objPedido in listPedidos)
                        {
                            if (i == 1)
                            {
                                txtPed1.Text = objPedido.p_cod.ToString();
                            }
                            else if (i == 2)
                            {
                                txtPed2.Text = objPedido.p_cod.ToString();
                            }
                            else if (i == 3)
                            {
                                txtPed3.Text = objPedido.p_cod.ToString();
                            }
                            else if (i == 4)
                            {
                                txtPed4.Text = objPedido.p_cod.ToString();
                            }
                            else if (i == 5)
                            {
                                txtPed5.Text = objPedido.p_cod.ToString();
                            }
                            else if (i == 6)
                            {
                                txtPed6.Text = objPedido.p_cod.ToString();
                            }
                            else if (i == 7)
                            {
                                txtPed7.Text = objPedido.p_cod.ToString();
                            }
                            else if (i == 8)
                            {
                                txtPed8.Text = objPedido.p_cod.ToString();
                            }
                            else if (i == 9)
                            {
                                txtPed9.Text = objPedido.p_cod.ToString();
                            }
                            else if (i == 10)
                            {
                                txtPed10.Text = objPedido.p_cod.ToString();
                            }
                            else if (i == 11)
                            {
                                txtPed11.Text = objPedido.p_cod.ToString();
                            }
                            else if (i == 12)
                            {
                                txtPed12.Text = objPedido.p_cod.ToString();
                            }
                            else if (i == 13)
                            {
                                txtPed13.Text = objPedido.p_cod.ToString();
                            }
                            else if (i == 14)
                            {
                                txtPed14.Text = objPedido.p_cod.ToString();
                            }
                            else if (i == 15)
                            {
                                txtPed15.Text = objPedido.p_cod.ToString();
                            }
                            else
                            {
                                txtPed16.Text = objPedido.p_cod.ToString();
                            }

                            i++;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Erro ao listar os pedidos do cliente", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the bare client code while editing. Leaving without changes then looks the same
        /// client up again by code, which reruns the complement dialog and the order refresh and,
        /// in JUNTAR mode, refills the boxes over any codes typed there.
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
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
