/*
 * Finishes an order already built in objPedido. The user sets the payment condition, the customer,
 * an overall discount and up to twelve instalments (days, due date, amount); the order is then
 * saved through NG_Pedido.gravaPedido and may be printed or emailed. The constructor fills the
 * boxes from objPedido, and Enter moves focus because KeyPreview is on. Each box's Leave handler
 * does the lookups and recalculations, writing into objPedido and other boxes. objPedido.condic
 * and objPedido.particip are set only by those handlers, and txtValorTotal is the base for every
 * instalment split.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS
{
    public partial class Dig_PedidosFinaliza : Form
    {
        /// <summary>
        /// Connection string passed to every NEGOCIO call and to the search, report and email
        /// dialogs opened from here. Every catch block also uses it to log the error.
        /// </summary>
        string con;
        /// <summary>
        /// The order being finished, changed in place. Leave handlers set condic and particip,
        /// txtTotalDesconto_Leave rewrites the item discounts, and the save copies every header
        /// field into it. btnFinalizarPedido_Click may replace it with the object returned by
        /// Frm_InfoCompl.
        /// </summary>
        CLASSE.CL_Pedido objPedido;
        /// <summary>
        /// Only emp_emissor is read. The values GELEIA, CALTETRA and EXCLUSIVE switch on
        /// company-specific branches: the typed name, the start-up defaults, printing, and the
        /// second print with zeroed prices.
        /// </summary>
        CLASSE.CL_Empresa objEmpresa;
        /// <summary>
        /// Not read by this form; it is only passed on to Frm_EnvEmail.
        /// </summary>
        CLASSE.CL_Dalbetor objDalbetor;
        /// <summary>
        /// Chooses between the start-up paths in the constructor. 1 reloads the saved observations.
        /// 0 stamps p_hora on save and, for CALTETRA, fills defaults.
        /// </summary>
        private int altera;
        /// <summary>
        /// Order total passed in by the caller. Added to totalDesconto it gives the amount before
        /// any discount, which txtTotalDesconto_Leave uses as the base for the rate and for the new
        /// displayed total.
        /// </summary>
        private double totalPedido;
        /// <summary>
        /// Daily ticket number for new CALTETRA orders. It stays 0 otherwise or when the lookup
        /// fails, and it is saved as p_sequencia either way.
        /// </summary>
        private int sequencia;
        /// <summary>
        /// Result read by the caller through finaliza. It is "OK" after a successful save and
        /// "VOLTAR" from btnVoltar. It stays null if the form is closed any other way before a
        /// save.
        /// </summary>
        private string finalizar;
        /// <summary>
        /// Sum of the items' ped_vldesc when the dialog opened. Nothing here updates it afterwards,
        /// so every discount recalculation starts from the same undiscounted amount, however many
        /// times the discount box is left.
        /// </summary>
        private double totalDesconto;
        /// <summary>
        /// Read-only view of finalizar for the caller once the dialog has closed.
        /// </summary>
        public string finaliza
        {
            get { return finalizar; }
        }
        /// <summary>
        /// Copies the arguments into fields and fills the display. txtValorTotal starts at
        /// totalPedido and txtParticip at the stored customer code, but condic and particip are not
        /// looked up here; they are set only when txtCondic and txtParticip raise Leave. Any
        /// exception is logged and shown, and the form is still created with whatever was filled
        /// before the failure.
        /// </summary>
        public Dig_PedidosFinaliza(string con, CLASSE.CL_Pedido objPedido, CLASSE.CL_Empresa objEmpresa, CLASSE.CL_Dalbetor objDalbetor, int altera, double totalPedido)
        {
            try
            {
                InitializeComponent();
                this.con = con;
                this.totalPedido = totalPedido;
                this.objPedido = objPedido;
                this.objEmpresa = objEmpresa;
                this.objDalbetor = objDalbetor;
                this.altera = altera;
                txtValorTotal.Text = totalPedido.ToString();
                txtPedido.Text = objPedido.p_cod.ToString();
                // p_data is shown through its own ToString in a box masked as 00/00/0000. The due
                // dates computed later come from p_data itself, not from this box.
                txtdata.Text = objPedido.p_data.ToString();
                // Only the code is placed here. objPedido.particip is filled when this box raises
                // Leave, so an edited order must pass through it before saving.
                txtParticip.Text = objPedido.p_codcli.ToString();
                // The editable name box is used only for GELEIA. Other companies hide it, and on
                // save their name comes from the customer record instead of this box.
                if (objEmpresa.emp_emissor != "GELEIA")
                {
                    lblNome.Visible = false;
                    txtNomeDig.Visible = false;
                }
                else
                {
                    // GELEIA shows the name already stored on the order; txtParticip_Leave may
                    // later replace it or unlock the box.
                    txtNomeDig.Text = objPedido.p_clinom;
                }
                // New CALTETRA orders start with condition 1, customer 1, a pickup note and a
                // ticket number. The user can still change all of them.
                if (altera == 0 && objEmpresa.emp_emissor == "CALTETRA")
                {
                    txtCondic.Text = "1";
                    txtParticip.Text = "1";
                    txtobs1.Text = "RETIRAR NO LOCAL";
                    // buscaQtdePedidoDia is called with today's date, not with the order's p_data.
                    // A zero return is treated as a failed lookup.
                    sequencia = NEGOCIO.NG_Pedido.buscaQtdePedidoDia(DateTime.Now, con);
                    if (sequencia == 0)
                    {
                        MessageBox.Show("Erro ao buscar a próxima senha", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // ToString("0000") pads to four digits, so ticket 7 shows as SENHA: 0007;
                        // a number above 9999 keeps all its digits.
                        txtobs4.Text = "SENHA: " + sequencia.ToString("0000");
                    }
                }
                else if (altera == 1)
                {
                    // Editing brings back the five observation lines saved earlier. The save
                    // copies all five boxes back into p_obs1..p_obs5, so without this they would
                    // be overwritten with blanks.
                    txtobs1.Text = objPedido.p_obs1;
                    txtobs2.Text = objPedido.p_obs2;
                    txtobs3.Text = objPedido.p_obs3;
                    txtobs4.Text = objPedido.p_obs4;
                    txtobs5.Text = objPedido.p_obs5;
                }

                // Adds up the per-item discount amounts, rounding the running sum to two decimals
                // at each step. Items of 1.25 and 2.10 give 3.35; an order with no items leaves 0.
                foreach (CLASSE.CL_Pedidos p in objPedido.pedidos)
                {
                    totalDesconto = Math.Round(totalDesconto + p.ped_vldesc, 2);
                }
                txtTotalDesconto.Text = totalDesconto.ToString();

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// KeyPreview is on, so this sees Enter before the focused control does. Enter is swallowed
        /// and focus moves to the next tab stop, or to the previous one with Shift. Each move
        /// raises the Leave handlers that do every lookup and recalculation on this form.
        /// </summary>
        private void Dig_PedidosFinaliza_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Looks up the payment condition. Text of one to four characters other than "0" is taken
        /// as a code and fetched directly. Empty text, "0" and anything longer, such as the "code -
        /// name" shown after a lookup, opens the search dialog instead. On success the name
        /// replaces the code, the twelve day counts fill txtPrazo1..12 and focus jumps to the
        /// customer box.
        /// </summary>
        private void txtCondic_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCondic.Text != "" && txtCondic.Text != "0" && txtCondic.Text.Length < 5)
                {
                    // Dots are removed before Convert.ToInt32. Any other non-digit text throws
                    // before the assignment and ends in the catch block, so objPedido.condic keeps
                    // its previous value.
                    objPedido.condic = new NEGOCIO.NG_Condic().buscaCondic(Convert.ToInt32(txtCondic.Text.Replace(".", "")), con);
                    if (objPedido.condic != null)
                    {
                        txtCondic.Text = objPedido.condic.c_cod + " - " + objPedido.condic.c_nome;
                        // Setting Text does not raise Leave, so these day counts do not yet
                        // produce due dates or amounts. Those appear only when the user leaves
                        // each txtPrazoN box.
                        txtPrazo1.Text = objPedido.condic.c_cond1.ToString();
                        txtPrazo2.Text = objPedido.condic.c_cond2.ToString();
                        txtPrazo3.Text = objPedido.condic.c_cond3.ToString();
                        txtPrazo4.Text = objPedido.condic.c_cond4.ToString();
                        txtPrazo5.Text = objPedido.condic.c_cond5.ToString();
                        txtPrazo6.Text = objPedido.condic.c_cond6.ToString();
                        txtPrazo7.Text = objPedido.condic.c_cond7.ToString();
                        txtPrazo8.Text = objPedido.condic.c_cond8.ToString();
                        txtPrazo9.Text = objPedido.condic.c_cond9.ToString();
                        txtPrazo10.Text = objPedido.condic.c_cond10.ToString();
                        txtPrazo11.Text = objPedido.condic.c_cond11.ToString();
                        txtPrazo12.Text = objPedido.condic.c_cond12.ToString();

                        txtParticip.Focus();
                    }
                    else
                    {
                        // A failed direct lookup leaves objPedido.condic null, and the save cannot
                        // go through until a condition is chosen.
                        MessageBox.Show("Erro ao buscar a Condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtCondic.Focus();
                    }

                }
                else
                {
                    // The new CL_Condic is replaced as soon as the dialog returns. The dialog
                    // yields null when nothing is picked, which leads to the warning below and
                    // sends focus back here.
                    objPedido.condic = new CLASSE.CL_Condic();
                    PESQUISAS.Frm_PesqCondic pesqCondic = new PESQUISAS.Frm_PesqCondic();
                    // This ShowDialog overload of Frm_PesqCondic takes the connection and two zero
                    // arguments. The chosen row is read afterwards from its condic property.
                    pesqCondic.ShowDialog(con, 0, 0);
                    objPedido.condic = pesqCondic.condic;
                    if (objPedido.condic != null)
                    {

                        txtCondic.Text = objPedido.condic.c_cod + " - " + objPedido.condic.c_nome;
                        txtPrazo1.Text = objPedido.condic.c_cond1.ToString();
                        txtPrazo2.Text = objPedido.condic.c_cond2.ToString();
                        txtPrazo3.Text = objPedido.condic.c_cond3.ToString();
                        txtPrazo4.Text = objPedido.condic.c_cond4.ToString();
                        txtPrazo5.Text = objPedido.condic.c_cond5.ToString();
                        txtPrazo6.Text = objPedido.condic.c_cond6.ToString();
                        txtPrazo7.Text = objPedido.condic.c_cond7.ToString();
                        txtPrazo8.Text = objPedido.condic.c_cond8.ToString();
                        txtPrazo9.Text = objPedido.condic.c_cond9.ToString();
                        txtPrazo10.Text = objPedido.condic.c_cond10.ToString();
                        txtPrazo11.Text = objPedido.condic.c_cond11.ToString();
                        txtPrazo12.Text = objPedido.condic.c_cond12.ToString();
                        txtParticip.Focus();

                    }
                    else
                    {
                        // Closing the search without a choice leaves objPedido.condic null, and
                        // the box keeps the text that was typed.
                        MessageBox.Show("Você deve selecionar uma condição", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCondic.Focus();
                    }
                }

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Puts back the bare code when the box gets focus. Leaving it again unchanged then takes
        /// the direct lookup path; otherwise the longer "code - name" text would open the search.
        /// </summary>
        private void txtCondic_Enter(object sender, EventArgs e)
        {
            try
            {
                if (objPedido.condic != null)
                {
                    txtCondic.Text = objPedido.condic.c_cod.ToString();
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Like txtCondic_Enter, swaps the "code - name" display for the bare customer code so the
        /// next Leave looks it up by code again.
        /// </summary>
        private void txtParticip_Enter(object sender, EventArgs e)
        {
            try
            {
                if (objPedido.particip != null)
                {
                    txtParticip.Text = objPedido.particip.p_clicod.ToString();
                }

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resolves the customer from the typed text. A direct lookup comes first. If it finds
        /// nothing, a list search on the same text follows: one hit is taken at once, several open
        /// a picker, and none clears the customer fields. Empty text just drops the customer. The
        /// phone and CPF/CNPJ shown afterwards are copied into the order on save.
        /// </summary>
        private void txtParticip_Leave(object sender, EventArgs e)
        {
            try
            {
                // fin stays "S" unless the cash-only rule below rejects the customer. In that case
                // the display fields are left as they were.
                string fin = "S";
                if (txtParticip.Text != "")
                {
                    objPedido.particip = new NEGOCIO.NG_Particip().buscaParticip(txtParticip.Text, con);
                    if (objPedido.particip != null)
                    {
                        // Customer code 1 cannot be used with a condition whose c_dupl is "S". The
                        // test needs a condition already chosen; with none yet it is skipped, and
                        // it runs only if this box is left again after the condition is set.
                        if (objPedido.particip.p_clicod == 1 && objPedido.condic != null && objPedido.condic.c_dupl == "S")
                        {
                            MessageBox.Show("CONSUMIDORES DIVERSOS somente pedido à vista", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            fin = "N";
                            // objPedido.particip still holds the looked-up customer at this point.
                            // Only the display is left untouched and focus is sent back.
                            txtParticip.Focus();
                        }
                        if (fin == "S")
                        {
                            txtParticip.Text = objPedido.particip.p_codNome;
                            txtfone.Text = objPedido.particip.p_fone;
                            txtCGC.Text = objPedido.particip.p_cgc;
                            // For GELEIA, customer 1 lets the user type the buyer's name, and any
                            // other customer shows the record's name and locks the box. Other
                            // companies also get the name set, but their box is hidden.
                            if (objEmpresa.emp_emissor == "GELEIA" && objPedido.particip.p_clicod == 1)
                            {
                                txtNomeDig.ReadOnly = false;
                            }
                            else
                            {
                                txtNomeDig.Text = objPedido.particip.p_nome;
                                txtNomeDig.ReadOnly = true;
                            }
                        }

                    }
                    else
                    {

                        // The "2" and the two zeros are passed to NG_Particip.listar as given. A
                        // null return is handled like an empty list and reaches the error branch
                        // below.
                        List<CLASSE.CL_Particip> listaParticip = new NEGOCIO.NG_Particip().listar(txtParticip.Text, con, "2", 0, 0);
                        if (listaParticip != null && listaParticip.Count == 1)
                        {
                            // ElementAt(0) takes the only element of the list found by the
                            // fallback search.
                            objPedido.particip = listaParticip.ElementAt(0);
                            txtParticip.Text = objPedido.particip.p_codNome;
                            txtfone.Text = objPedido.particip.p_fone;
                            txtCGC.Text = objPedido.particip.p_cgc;
                            // The name box is filled only when it is still empty, and then locked.
                            // The name comes from the one already stored on the order, not from
                            // the customer just found.
                            if (objEmpresa.emp_emissor == "GELEIA" && txtNomeDig.Text == "")
                            {
                                txtNomeDig.Text = objPedido.p_clinom;
                                txtNomeDig.ReadOnly = true;
                            }
                        }
                        else if (listaParticip != null && listaParticip.Count > 1)
                        {
                            PESQUISAS.Frm_SelectPesqParticip selectParticip = new PESQUISAS.Frm_SelectPesqParticip();
                            // As with the condition search, the placeholder is overwritten by the
                            // picker's result; null means the picker was closed without a choice.
                            objPedido.particip = new CLASSE.CL_Particip();
                            selectParticip.ShowDialog(listaParticip, con);
                            objPedido.particip = selectParticip.particip;
                            if (objPedido.particip != null)
                            {
                                txtParticip.Text = objPedido.particip.p_codNome;
                                txtfone.Text = objPedido.particip.p_fone;
                                txtCGC.Text = objPedido.particip.p_cgc;
                                if (objEmpresa.emp_emissor == "GELEIA" && txtNomeDig.Text == "")
                                {
                                    txtNomeDig.Text = objPedido.p_clinom;
                                    txtNomeDig.ReadOnly = true;
                                }
                            }
                            else
                            {
                                // Cancelling the picker drops the customer but leaves the typed
                                // text and the other boxes unchanged.
                                objPedido.particip = null;
                            }
                        }
                        else
                        {
                            // No match at all clears the customer, its shown phone and CPF/CNPJ
                            // and, for GELEIA, the name, then reports the error.
                            objPedido.particip = null;
                            txtParticip.Text = "";
                            txtfone.Text = "";
                            txtCGC.Text = "";
                            if (objEmpresa.emp_emissor == "GELEIA")
                            {
                                txtNomeDig.Text = "";
                            }
                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // Empty text drops the customer. A save without a new choice then fails on its
                    // first use of the customer and ends in the catch block.
                    objPedido.particip = null;
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills instalment 1 from its day count. The due date is the order date plus that many
        /// days, in short date form. If the amount box still shows its default "0,00", it receives
        /// the whole displayed total rounded to two places. With 30 days and a total of 250.00, the
        /// date is 30 days after p_data and slot 1 gets 250. A day count of "0" changes nothing.
        /// </summary>
        private void txtPrazo1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo1.Text != "0")
                {
                    // Dots are stripped before parsing, so a count displayed with a dot, such as
                    // 1.000, parses as 1000 days. Non-numeric text throws and is logged by the
                    // catch block.
                    txtDt1.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo1.Text.Replace(".", ""))).ToShortDateString();
                    // The test compares the text with the literal "0,00" the box starts with. Any
                    // other text, even one that parses to zero, keeps its value.
                    if (txtValor1.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round(Convert.ToDouble(txtValorTotal.Text), 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Marks the result as "VOLTAR" before closing, so the caller can tell going back apart
        /// from a completed save. No save happens here, but changes the Leave handlers already made
        /// to objPedido stay on it.
        /// </summary>
        private void btnVoltar_Click(object sender, EventArgs e)
        {
            finalizar = "VOLTAR";
            Close();
        }

        /// <summary>
        /// Filling slot 2 splits the displayed total (the overall discount already taken off) into
        /// halves over slots 1 and 2, overwriting slot 1 even if it had been typed. Each
        /// txtPrazoN_Leave does the same with N equal shares over slots 1..N.
        /// </summary>
        private void txtPrazo2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo2.Text != "0")
                {
                    // ToShortDateString follows the current culture. The masked box expects two
                    // digits each for day and month and four for the year.
                    txtDt2.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo2.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor2.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 2), 2).ToString();
                        txtValor2.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 2), 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern as txtPrazo2_Leave for three slots. Each share is rounded separately, so a
        /// total of 100.00 gives 33.33 in slots 1 to 3, which adds up to 99.99, one cent below the
        /// total.
        /// </summary>
        private void txtPrazo3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo3.Text != "0")
                {
                    txtDt3.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo3.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor3.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 3), 2).ToString();
                        txtValor2.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 3), 2).ToString();
                        txtValor3.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 3), 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Four equal shares in slots 1 to 4; a total of 250.00 gives 62.50 each. Only slot 4's due
        /// date is set here; slots 1 to 3 get theirs from their own Leave handlers.
        /// </summary>
        private void txtPrazo4_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo4.Text != "0")
                {
                    txtDt4.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo4.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor4.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 4), 2).ToString();
                        txtValor2.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 4), 2).ToString();
                        txtValor3.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 4), 2).ToString();
                        txtValor4.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 4), 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Five shares over slots 1 to 5. The check looks only at slot 5's own amount, so amounts
        /// already typed in slots 1 to 4 are replaced, while slots after 5 keep whatever they held.
        /// </summary>
        private void txtPrazo5_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo5.Text != "0")
                {
                    txtDt5.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo5.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor5.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 5), 2).ToString();
                        txtValor2.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 5), 2).ToString();
                        txtValor3.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 5), 2).ToString();
                        txtValor4.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 5), 2).ToString();
                        txtValor5.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 5), 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Six shares over slots 1 to 6. With 1000.00 each slot gets 166.67, which adds up to
        /// 1000.02.
        /// </summary>
        private void txtPrazo6_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo6.Text != "0")
                {
                    txtDt6.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo6.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor6.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 6), 2).ToString();
                        txtValor2.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 6), 2).ToString();
                        txtValor3.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 6), 2).ToString();
                        txtValor4.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 6), 2).ToString();
                        txtValor5.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 6), 2).ToString();
                        txtValor6.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 6), 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Seven shares over slots 1 to 7. txtValorTotal is read at the moment this runs, so a
        /// discount changed afterwards is not pushed back into these slots.
        /// </summary>
        private void txtPrazo7_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo7.Text != "0")
                {
                    txtDt7.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo7.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor7.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 7), 2).ToString();
                        txtValor2.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 7), 2).ToString();
                        txtValor3.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 7), 2).ToString();
                        txtValor4.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 7), 2).ToString();
                        txtValor5.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 7), 2).ToString();
                        txtValor6.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 7), 2).ToString();
                        txtValor7.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 7), 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Eight shares over slots 1 to 8. A total of 100.00 gives exactly 12.50 each, so here the
        /// slots add back to the total.
        /// </summary>
        private void txtPrazo8_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo8.Text != "0")
                {
                    txtDt8.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo8.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor8.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 8), 2).ToString();
                        txtValor2.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 8), 2).ToString();
                        txtValor3.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 8), 2).ToString();
                        txtValor4.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 8), 2).ToString();
                        txtValor5.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 8), 2).ToString();
                        txtValor6.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 8), 2).ToString();
                        txtValor7.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 8), 2).ToString();
                        txtValor8.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 8), 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtPrazo9_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo9.Text != "0")
                {
                    txtDt9.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo9.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor9.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 9), 2).ToString();
                        txtValor2.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 9), 2).ToString();
                        txtValor3.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 9), 2).ToString();
                        txtValor4.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 9), 2).ToString();
                        txtValor5.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 9), 2).ToString();
                        txtValor6.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 9), 2).ToString();
                        txtValor7.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 9), 2).ToString();
                        txtValor8.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 9), 2).ToString();
                        txtValor9.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 9), 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ten shares over slots 1 to 10. A total of 1234.56 gives 123.46 in each slot, which adds
        /// up to 1234.60.
        /// </summary>
        private void txtPrazo10_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo10.Text != "0")
                {
                    txtDt10.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo10.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor10.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 10), 2).ToString();
                        txtValor2.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 10), 2).ToString();
                        txtValor3.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 10), 2).ToString();
                        txtValor4.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 10), 2).ToString();
                        txtValor5.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 10), 2).ToString();
                        txtValor6.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 10), 2).ToString();
                        txtValor7.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 10), 2).ToString();
                        txtValor8.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 10), 2).ToString();
                        txtValor9.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 10), 2).ToString();
                        txtValor10.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 10), 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Eleven shares over slots 1 to 11; slot 12 is left as it was.
        /// </summary>
        private void txtPrazo11_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo11.Text != "0")
                {
                    txtDt11.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo11.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor11.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 11), 2).ToString();
                        txtValor2.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 11), 2).ToString();
                        txtValor3.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 11), 2).ToString();
                        txtValor4.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 11), 2).ToString();
                        txtValor5.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 11), 2).ToString();
                        txtValor6.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 11), 2).ToString();
                        txtValor7.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 11), 2).ToString();
                        txtValor8.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 11), 2).ToString();
                        txtValor9.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 11), 2).ToString();
                        txtValor10.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 11), 2).ToString();
                        txtValor11.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 11), 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Twelve shares over every slot; 600.00 gives 50.00 each.
        /// </summary>
        private void txtPrazo12_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo12.Text != "0")
                {
                    txtDt12.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo12.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor12.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 12), 2).ToString();
                        txtValor2.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 12), 2).ToString();
                        txtValor3.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 12), 2).ToString();
                        txtValor4.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 12), 2).ToString();
                        txtValor5.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 12), 2).ToString();
                        txtValor6.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 12), 2).ToString();
                        txtValor7.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 12), 2).ToString();
                        txtValor8.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 12), 2).ToString();
                        txtValor9.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 12), 2).ToString();
                        txtValor10.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 12), 2).ToString();
                        txtValor11.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 12), 2).ToString();
                        txtValor12.Text = Math.Round((Convert.ToDouble(txtValorTotal.Text) / 12), 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Spreads what is left of the displayed total after instalment 1 evenly over instalments 2..N. N is
        /// the highest slot that already holds a non-zero value. The tests run in ascending order
        /// and each one overwrites the previous split, so only the last true test counts. With
        /// slots 2 and 4 non-zero and slot 3 zero, the remainder is still split three ways over 2,
        /// 3 and 4.
        /// </summary>
        private void txtValor1_Leave(object sender, EventArgs e)
        {
            try
            {
                // The remainder is the displayed total, after the overall discount, minus what was
                // typed in slot 1. With 1000.00 and 400.00 in slot 1 the remainder is 600.
                double valor = Convert.ToDouble(txtValorTotal.Text);
                valor = valor - Convert.ToDouble(txtValor1.Text);
                // A remainder of zero or less, when slot 1 takes the whole total or more, leaves
                // slots 2 to 12 untouched.
                if (valor > 0)
                {
                    // Inside this branch slot 2 first receives the full remainder; the tests that
                    // follow only widen the split.
                    txtValor2.Text = valor.ToString();
                    // Each test reads a slot that no earlier branch has written yet, so it sees
                    // the value from before this handler ran. Shares are passed to the boxes
                    // unrounded: 600 over three slots gives 200 each, but 100 over three gives
                    // 33.333...
                    if (Convert.ToDouble(txtValor3.Text) > 0)
                    {
                        txtValor2.Text = (valor / 2).ToString();
                        txtValor3.Text = (valor / 2).ToString();
                    }
                    if (Convert.ToDouble(txtValor4.Text) > 0)
                    {
                        txtValor2.Text = (valor / 3).ToString();
                        txtValor3.Text = (valor / 3).ToString();
                        txtValor4.Text = (valor / 3).ToString();
                    }
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor2.Text = (valor / 4).ToString();
                        txtValor3.Text = (valor / 4).ToString();
                        txtValor4.Text = (valor / 4).ToString();
                        txtValor5.Text = (valor / 4).ToString();
                    }
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor2.Text = (valor / 5).ToString();
                        txtValor3.Text = (valor / 5).ToString();
                        txtValor4.Text = (valor / 5).ToString();
                        txtValor5.Text = (valor / 5).ToString();
                        txtValor6.Text = (valor / 5).ToString();
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor2.Text = (valor / 6).ToString();
                        txtValor3.Text = (valor / 6).ToString();
                        txtValor4.Text = (valor / 6).ToString();
                        txtValor5.Text = (valor / 6).ToString();
                        txtValor6.Text = (valor / 6).ToString();
                        txtValor7.Text = (valor / 6).ToString();
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor2.Text = (valor / 7).ToString();
                        txtValor3.Text = (valor / 7).ToString();
                        txtValor4.Text = (valor / 7).ToString();
                        txtValor5.Text = (valor / 7).ToString();
                        txtValor6.Text = (valor / 7).ToString();
                        txtValor7.Text = (valor / 7).ToString();
                        txtValor8.Text = (valor / 7).ToString();
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor2.Text = (valor / 8).ToString();
                        txtValor3.Text = (valor / 8).ToString();
                        txtValor4.Text = (valor / 8).ToString();
                        txtValor5.Text = (valor / 8).ToString();
                        txtValor6.Text = (valor / 8).ToString();
                        txtValor7.Text = (valor / 8).ToString();
                        txtValor8.Text = (valor / 8).ToString();
                        txtValor9.Text = (valor / 8).ToString();
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor2.Text = (valor / 9).ToString();
                        txtValor3.Text = (valor / 9).ToString();
                        txtValor4.Text = (valor / 9).ToString();
                        txtValor5.Text = (valor / 9).ToString();
                        txtValor6.Text = (valor / 9).ToString();
                        txtValor7.Text = (valor / 9).ToString();
                        txtValor8.Text = (valor / 9).ToString();
                        txtValor9.Text = (valor / 9).ToString();
                        txtValor10.Text = (valor / 9).ToString();
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor2.Text = (valor / 10).ToString();
                        txtValor3.Text = (valor / 10).ToString();
                        txtValor4.Text = (valor / 10).ToString();
                        txtValor5.Text = (valor / 10).ToString();
                        txtValor6.Text = (valor / 10).ToString();
                        txtValor7.Text = (valor / 10).ToString();
                        txtValor8.Text = (valor / 10).ToString();
                        txtValor9.Text = (valor / 10).ToString();
                        txtValor10.Text = (valor / 10).ToString();
                        txtValor11.Text = (valor / 10).ToString();
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor2.Text = (valor / 11).ToString();
                        txtValor3.Text = (valor / 11).ToString();
                        txtValor4.Text = (valor / 11).ToString();
                        txtValor5.Text = (valor / 11).ToString();
                        txtValor6.Text = (valor / 11).ToString();
                        txtValor7.Text = (valor / 11).ToString();
                        txtValor8.Text = (valor / 11).ToString();
                        txtValor9.Text = (valor / 11).ToString();
                        txtValor10.Text = (valor / 11).ToString();
                        txtValor11.Text = (valor / 11).ToString();
                        txtValor12.Text = (valor / 11).ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same scheme as txtValor1_Leave, one slot further along. The total minus slots 1 and 2
        /// goes to slot 3, then is spread over slots 3..N, where N is the highest later slot above
        /// zero. With 900.00 total, 300.00 and 200.00 typed, and slot 5 non-zero, slots 3, 4 and 5
        /// get 133.33... each.
        /// </summary>
        private void txtValor2_Leave(object sender, EventArgs e)
        {
            try
            {
                double valor = Convert.ToDouble(txtValorTotal.Text);
                // Earlier slots are taken as they stand. Working left to right, each amount the
                // user fixes stays, and the rest flows forward.
                valor = valor - Convert.ToDouble(txtValor1.Text) - Convert.ToDouble(txtValor2.Text);
                if (valor > 0)
                {
                    txtValor3.Text = valor.ToString();
                    if (Convert.ToDouble(txtValor4.Text) > 0)
                    {
                        txtValor3.Text = (valor / 2).ToString();
                        txtValor4.Text = (valor / 2).ToString();
                    }
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor3.Text = (valor / 3).ToString();
                        txtValor4.Text = (valor / 3).ToString();
                        txtValor5.Text = (valor / 3).ToString();
                    }
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor3.Text = (valor / 4).ToString();
                        txtValor4.Text = (valor / 4).ToString();
                        txtValor5.Text = (valor / 4).ToString();
                        txtValor6.Text = (valor / 4).ToString();
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor3.Text = (valor / 5).ToString();
                        txtValor4.Text = (valor / 5).ToString();
                        txtValor5.Text = (valor / 5).ToString();
                        txtValor6.Text = (valor / 5).ToString();
                        txtValor7.Text = (valor / 5).ToString();
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor3.Text = (valor / 6).ToString();
                        txtValor4.Text = (valor / 6).ToString();
                        txtValor5.Text = (valor / 6).ToString();
                        txtValor6.Text = (valor / 6).ToString();
                        txtValor7.Text = (valor / 6).ToString();
                        txtValor8.Text = (valor / 6).ToString();
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor3.Text = (valor / 7).ToString();
                        txtValor4.Text = (valor / 7).ToString();
                        txtValor5.Text = (valor / 7).ToString();
                        txtValor6.Text = (valor / 7).ToString();
                        txtValor7.Text = (valor / 7).ToString();
                        txtValor8.Text = (valor / 7).ToString();
                        txtValor9.Text = (valor / 7).ToString();
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor3.Text = (valor / 8).ToString();
                        txtValor4.Text = (valor / 8).ToString();
                        txtValor5.Text = (valor / 8).ToString();
                        txtValor6.Text = (valor / 8).ToString();
                        txtValor7.Text = (valor / 8).ToString();
                        txtValor8.Text = (valor / 8).ToString();
                        txtValor9.Text = (valor / 8).ToString();
                        txtValor10.Text = (valor / 8).ToString();
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor3.Text = (valor / 9).ToString();
                        txtValor4.Text = (valor / 9).ToString();
                        txtValor5.Text = (valor / 9).ToString();
                        txtValor6.Text = (valor / 9).ToString();
                        txtValor7.Text = (valor / 9).ToString();
                        txtValor8.Text = (valor / 9).ToString();
                        txtValor9.Text = (valor / 9).ToString();
                        txtValor10.Text = (valor / 9).ToString();
                        txtValor11.Text = (valor / 9).ToString();
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor3.Text = (valor / 10).ToString();
                        txtValor4.Text = (valor / 10).ToString();
                        txtValor5.Text = (valor / 10).ToString();
                        txtValor6.Text = (valor / 10).ToString();
                        txtValor7.Text = (valor / 10).ToString();
                        txtValor8.Text = (valor / 10).ToString();
                        txtValor9.Text = (valor / 10).ToString();
                        txtValor10.Text = (valor / 10).ToString();
                        txtValor11.Text = (valor / 10).ToString();
                        txtValor12.Text = (valor / 10).ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The remainder after slots 1 to 3 goes to slot 4, or is spread over 4..N. With 1200
        /// total, 300 in each of slots 1 to 3 and slot 6 non-zero, slots 4, 5 and 6 receive 100
        /// each.
        /// </summary>
        private void txtValor3_Leave(object sender, EventArgs e)
        {
            try
            {
                double valor = Convert.ToDouble(txtValorTotal.Text);
                valor = valor - Convert.ToDouble(txtValor1.Text) - Convert.ToDouble(txtValor2.Text) - Convert.ToDouble(txtValor3.Text);
                // When the typed amounts already reach or pass the total, no later slot changes,
                // so any amounts there stay and are saved as shown.
                if (valor > 0)
                {
                    txtValor4.Text = valor.ToString();
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor4.Text = (valor / 2).ToString();
                        txtValor5.Text = (valor / 2).ToString();
                    }
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor4.Text = (valor / 3).ToString();
                        txtValor5.Text = (valor / 3).ToString();
                        txtValor6.Text = (valor / 3).ToString();
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor4.Text = (valor / 4).ToString();
                        txtValor5.Text = (valor / 4).ToString();
                        txtValor6.Text = (valor / 4).ToString();
                        txtValor7.Text = (valor / 4).ToString();
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor4.Text = (valor / 5).ToString();
                        txtValor5.Text = (valor / 5).ToString();
                        txtValor6.Text = (valor / 5).ToString();
                        txtValor7.Text = (valor / 5).ToString();
                        txtValor8.Text = (valor / 5).ToString();
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor4.Text = (valor / 6).ToString();
                        txtValor5.Text = (valor / 6).ToString();
                        txtValor6.Text = (valor / 6).ToString();
                        txtValor7.Text = (valor / 6).ToString();
                        txtValor8.Text = (valor / 6).ToString();
                        txtValor9.Text = (valor / 6).ToString();
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor4.Text = (valor / 7).ToString();
                        txtValor5.Text = (valor / 7).ToString();
                        txtValor6.Text = (valor / 7).ToString();
                        txtValor7.Text = (valor / 7).ToString();
                        txtValor8.Text = (valor / 7).ToString();
                        txtValor9.Text = (valor / 7).ToString();
                        txtValor10.Text = (valor / 7).ToString();
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor4.Text = (valor / 8).ToString();
                        txtValor5.Text = (valor / 8).ToString();
                        txtValor6.Text = (valor / 8).ToString();
                        txtValor7.Text = (valor / 8).ToString();
                        txtValor8.Text = (valor / 8).ToString();
                        txtValor9.Text = (valor / 8).ToString();
                        txtValor10.Text = (valor / 8).ToString();
                        txtValor11.Text = (valor / 8).ToString();
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor4.Text = (valor / 9).ToString();
                        txtValor5.Text = (valor / 9).ToString();
                        txtValor6.Text = (valor / 9).ToString();
                        txtValor7.Text = (valor / 9).ToString();
                        txtValor8.Text = (valor / 9).ToString();
                        txtValor9.Text = (valor / 9).ToString();
                        txtValor10.Text = (valor / 9).ToString();
                        txtValor11.Text = (valor / 9).ToString();
                        txtValor12.Text = (valor / 9).ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The remainder after slots 1 to 4 goes to slot 5 or is spread over 5..N. Slots later than
        /// N are not cleared; only a value above zero widens the split.
        /// </summary>
        private void txtValor4_Leave(object sender, EventArgs e)
        {
            try
            {
                double valor = Convert.ToDouble(txtValorTotal.Text);
                valor = valor - Convert.ToDouble(txtValor1.Text) - Convert.ToDouble(txtValor2.Text) - Convert.ToDouble(txtValor3.Text) - Convert.ToDouble(txtValor4.Text);
                if (valor > 0)
                {
                    txtValor5.Text = valor.ToString();
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor5.Text = (valor / 2).ToString();
                        txtValor6.Text = (valor / 2).ToString();
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor5.Text = (valor / 3).ToString();
                        txtValor6.Text = (valor / 3).ToString();
                        txtValor7.Text = (valor / 3).ToString();
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor5.Text = (valor / 4).ToString();
                        txtValor6.Text = (valor / 4).ToString();
                        txtValor7.Text = (valor / 4).ToString();
                        txtValor8.Text = (valor / 4).ToString();
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor5.Text = (valor / 5).ToString();
                        txtValor6.Text = (valor / 5).ToString();
                        txtValor7.Text = (valor / 5).ToString();
                        txtValor8.Text = (valor / 5).ToString();
                        txtValor9.Text = (valor / 5).ToString();
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor5.Text = (valor / 6).ToString();
                        txtValor6.Text = (valor / 6).ToString();
                        txtValor7.Text = (valor / 6).ToString();
                        txtValor8.Text = (valor / 6).ToString();
                        txtValor9.Text = (valor / 6).ToString();
                        txtValor10.Text = (valor / 6).ToString();
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor5.Text = (valor / 7).ToString();
                        txtValor6.Text = (valor / 7).ToString();
                        txtValor7.Text = (valor / 7).ToString();
                        txtValor8.Text = (valor / 7).ToString();
                        txtValor9.Text = (valor / 7).ToString();
                        txtValor10.Text = (valor / 7).ToString();
                        txtValor11.Text = (valor / 7).ToString();
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor5.Text = (valor / 8).ToString();
                        txtValor6.Text = (valor / 8).ToString();
                        txtValor7.Text = (valor / 8).ToString();
                        txtValor8.Text = (valor / 8).ToString();
                        txtValor9.Text = (valor / 8).ToString();
                        txtValor10.Text = (valor / 8).ToString();
                        txtValor11.Text = (valor / 8).ToString();
                        txtValor12.Text = (valor / 8).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The remainder after slots 1 to 5 goes to slot 6 or over 6..N. A total of 1000 with 150
        /// in each of slots 1 to 5 leaves 250, which becomes 125 in slots 6 and 7 when slot 7 is
        /// non-zero.
        /// </summary>
        private void txtValor5_Leave(object sender, EventArgs e)
        {
            try
            {
                double valor = Convert.ToDouble(txtValorTotal.Text);
                valor = valor - Convert.ToDouble(txtValor1.Text) - Convert.ToDouble(txtValor2.Text) - Convert.ToDouble(txtValor3.Text) - Convert.ToDouble(txtValor4.Text);
                // The subtraction only continues on a second line; the result is the same single
                // remainder.
                valor = valor - Convert.ToDouble(txtValor5.Text);

                if (valor > 0)
                {
                    txtValor6.Text = valor.ToString();
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor6.Text = (valor / 2).ToString();
                        txtValor7.Text = (valor / 2).ToString();
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor6.Text = (valor / 3).ToString();
                        txtValor7.Text = (valor / 3).ToString();
                        txtValor8.Text = (valor / 3).ToString();
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor6.Text = (valor / 4).ToString();
                        txtValor7.Text = (valor / 4).ToString();
                        txtValor8.Text = (valor / 4).ToString();
                        txtValor9.Text = (valor / 4).ToString();
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor6.Text = (valor / 5).ToString();
                        txtValor7.Text = (valor / 5).ToString();
                        txtValor8.Text = (valor / 5).ToString();
                        txtValor9.Text = (valor / 5).ToString();
                        txtValor10.Text = (valor / 5).ToString();
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor6.Text = (valor / 6).ToString();
                        txtValor7.Text = (valor / 6).ToString();
                        txtValor8.Text = (valor / 6).ToString();
                        txtValor9.Text = (valor / 6).ToString();
                        txtValor10.Text = (valor / 6).ToString();
                        txtValor11.Text = (valor / 6).ToString();
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor6.Text = (valor / 7).ToString();
                        txtValor7.Text = (valor / 7).ToString();
                        txtValor8.Text = (valor / 7).ToString();
                        txtValor9.Text = (valor / 7).ToString();
                        txtValor10.Text = (valor / 7).ToString();
                        txtValor11.Text = (valor / 7).ToString();
                        txtValor12.Text = (valor / 7).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The remainder after slots 1 to 6 goes to slot 7 or is spread over 7..N. The split is at
        /// most six ways, when slot 12 is non-zero.
        /// </summary>
        private void txtValor6_Leave(object sender, EventArgs e)
        {
            try
            {
                double valor = Convert.ToDouble(txtValorTotal.Text);
                valor = valor - Convert.ToDouble(txtValor1.Text) - Convert.ToDouble(txtValor2.Text) - Convert.ToDouble(txtValor3.Text) - Convert.ToDouble(txtValor4.Text);
                valor = valor - Convert.ToDouble(txtValor5.Text) - Convert.ToDouble(txtValor6.Text);
                // A negative remainder, when the typed amounts exceed the total, is not reported;
                // the later slots simply stay as they are.
                if (valor > 0)
                {
                    txtValor7.Text = valor.ToString();
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor7.Text = (valor / 2).ToString();
                        txtValor8.Text = (valor / 2).ToString();
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor7.Text = (valor / 3).ToString();
                        txtValor8.Text = (valor / 3).ToString();
                        txtValor9.Text = (valor / 3).ToString();
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor7.Text = (valor / 4).ToString();
                        txtValor8.Text = (valor / 4).ToString();
                        txtValor9.Text = (valor / 4).ToString();
                        txtValor10.Text = (valor / 4).ToString();
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor7.Text = (valor / 5).ToString();
                        txtValor8.Text = (valor / 5).ToString();
                        txtValor9.Text = (valor / 5).ToString();
                        txtValor10.Text = (valor / 5).ToString();
                        txtValor11.Text = (valor / 5).ToString();
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor7.Text = (valor / 6).ToString();
                        txtValor8.Text = (valor / 6).ToString();
                        txtValor9.Text = (valor / 6).ToString();
                        txtValor10.Text = (valor / 6).ToString();
                        txtValor11.Text = (valor / 6).ToString();
                        txtValor12.Text = (valor / 6).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The remainder after slots 1 to 7 goes to slot 8 or over 8..N, at most five ways.
        /// </summary>
        private void txtValor7_Leave(object sender, EventArgs e)
        {
            try
            {
                double valor = Convert.ToDouble(txtValorTotal.Text);
                valor = valor - Convert.ToDouble(txtValor1.Text) - Convert.ToDouble(txtValor2.Text) - Convert.ToDouble(txtValor3.Text) - Convert.ToDouble(txtValor4.Text);
                valor = valor - Convert.ToDouble(txtValor5.Text) - Convert.ToDouble(txtValor6.Text) - Convert.ToDouble(txtValor7.Text);
                if (valor > 0)
                {
                    txtValor8.Text = valor.ToString();
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor8.Text = (valor / 2).ToString();
                        txtValor9.Text = (valor / 2).ToString();
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor8.Text = (valor / 3).ToString();
                        txtValor9.Text = (valor / 3).ToString();
                        txtValor10.Text = (valor / 3).ToString();
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor8.Text = (valor / 4).ToString();
                        txtValor9.Text = (valor / 4).ToString();
                        txtValor10.Text = (valor / 4).ToString();
                        txtValor11.Text = (valor / 4).ToString();
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor8.Text = (valor / 5).ToString();
                        txtValor9.Text = (valor / 5).ToString();
                        txtValor10.Text = (valor / 5).ToString();
                        txtValor11.Text = (valor / 5).ToString();
                        txtValor12.Text = (valor / 5).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The remainder after slots 1 to 8 goes to slot 9 or over 9..N. With 90.00 left and slot
        /// 11 non-zero, slots 9 to 11 get 30 each.
        /// </summary>
        private void txtValor8_Leave(object sender, EventArgs e)
        {
            try
            {
                double valor = Convert.ToDouble(txtValorTotal.Text);
                valor = valor - Convert.ToDouble(txtValor1.Text) - Convert.ToDouble(txtValor2.Text) - Convert.ToDouble(txtValor3.Text) - Convert.ToDouble(txtValor4.Text);
                valor = valor - Convert.ToDouble(txtValor5.Text) - Convert.ToDouble(txtValor6.Text) - Convert.ToDouble(txtValor7.Text) - Convert.ToDouble(txtValor8.Text);
                if (valor > 0)
                {
                    txtValor9.Text = valor.ToString();
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor9.Text = (valor / 2).ToString();
                        txtValor10.Text = (valor / 2).ToString();
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor9.Text = (valor / 3).ToString();
                        txtValor10.Text = (valor / 3).ToString();
                        txtValor11.Text = (valor / 3).ToString();
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor9.Text = (valor / 4).ToString();
                        txtValor10.Text = (valor / 4).ToString();
                        txtValor11.Text = (valor / 4).ToString();
                        txtValor12.Text = (valor / 4).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The remainder after slots 1 to 9 goes to slot 10 alone, to 10 and 11, or to 10 through
        /// 12. Which one depends on the highest later slot above zero.
        /// </summary>
        private void txtValor9_Leave(object sender, EventArgs e)
        {
            try
            {
                double valor = Convert.ToDouble(txtValorTotal.Text);
                valor = valor - Convert.ToDouble(txtValor1.Text) - Convert.ToDouble(txtValor2.Text) - Convert.ToDouble(txtValor3.Text) - Convert.ToDouble(txtValor4.Text);
                valor = valor - Convert.ToDouble(txtValor5.Text) - Convert.ToDouble(txtValor6.Text) - Convert.ToDouble(txtValor7.Text) - Convert.ToDouble(txtValor8.Text);
                valor = valor - Convert.ToDouble(txtValor9.Text);
                if (valor > 0)
                {
                    txtValor10.Text = valor.ToString();
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor10.Text = (valor / 2).ToString();
                        txtValor11.Text = (valor / 2).ToString();
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor10.Text = (valor / 3).ToString();
                        txtValor11.Text = (valor / 3).ToString();
                        txtValor12.Text = (valor / 3).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The remainder after slots 1 to 10 goes to slot 11, or is halved over 11 and 12 when slot
        /// 12 already holds a value above zero. 80 left becomes 40 and 40.
        /// </summary>
        private void txtValor10_Leave(object sender, EventArgs e)
        {
            try
            {
                double valor = Convert.ToDouble(txtValorTotal.Text);
                valor = valor - Convert.ToDouble(txtValor1.Text) - Convert.ToDouble(txtValor2.Text) - Convert.ToDouble(txtValor3.Text) - Convert.ToDouble(txtValor4.Text);
                valor = valor - Convert.ToDouble(txtValor5.Text) - Convert.ToDouble(txtValor6.Text) - Convert.ToDouble(txtValor7.Text) - Convert.ToDouble(txtValor8.Text);
                valor = valor - Convert.ToDouble(txtValor9.Text) - Convert.ToDouble(txtValor10.Text);
                if (valor > 0)
                {
                    txtValor11.Text = valor.ToString();
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor11.Text = (valor / 2).ToString();
                        txtValor12.Text = (valor / 2).ToString();
                    }

                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The remainder after slots 1 to 11 goes whole to slot 12. The twelfth amount box has no
        /// Leave handler wired, so editing it moves no other amount.
        /// </summary>
        private void txtValor11_Leave(object sender, EventArgs e)
        {
            try
            {
                double valor = Convert.ToDouble(txtValorTotal.Text);
                valor = valor - Convert.ToDouble(txtValor1.Text) - Convert.ToDouble(txtValor2.Text) - Convert.ToDouble(txtValor3.Text) - Convert.ToDouble(txtValor4.Text);
                valor = valor - Convert.ToDouble(txtValor5.Text) - Convert.ToDouble(txtValor6.Text) - Convert.ToDouble(txtValor7.Text) - Convert.ToDouble(txtValor8.Text);
                valor = valor - Convert.ToDouble(txtValor9.Text) - Convert.ToDouble(txtValor10.Text) - Convert.ToDouble(txtValor11.Text);
                if (valor > 0)
                {
                    txtValor12.Text = valor.ToString();
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies every box into objPedido, saves it with NG_Pedido.gravaPedido and, on "OK", sets
        /// finalizar and prints according to the company. It needs condic and particip set by the
        /// Leave handlers; if either is null, the first access throws, the catch logs and shows it,
        /// and nothing is saved.
        /// </summary>
        private void btnFinalizarPedido_Click(object sender, EventArgs e)
        {
            try
            {
                // The condition code comes from the looked-up object, not from txtCondic, whose
                // text by now is "code - name".
                objPedido.p_condic = objPedido.condic.c_cod;

                // The closing moment is stored as text in the current culture's date and time
                // format.
                objPedido.p_encer = DateTime.Now.ToString();
                // Observation lines are trimmed; empty ones are stored as empty strings.
                objPedido.p_obs1 = txtobs1.Text.Trim();
                objPedido.p_obs2 = txtobs2.Text.Trim();
                objPedido.p_obs3 = txtobs3.Text.Trim();
                objPedido.p_obs4 = txtobs4.Text.Trim();
                objPedido.p_obs5 = txtobs5.Text.Trim();
                // Outside GELEIA the name comes from the customer record and the order's phone is
                // not touched. For GELEIA both the typed name and the shown phone are stored.
                if (objEmpresa.emp_emissor != "GELEIA")
                {
                    objPedido.p_clinom = objPedido.particip.p_nome;
                }
                else
                {
                    objPedido.p_clinom = txtNomeDig.Text.Trim();
                    objPedido.p_fone = txtfone.Text.Trim();
                }
                // p_ende, p_cida, p_iest and p_clicod are taken from the customer record for every
                // company.
                objPedido.p_cliend = objPedido.particip.p_ende;
                objPedido.p_clicid = objPedido.particip.p_cida;
                // The document number is taken from the box, as formatted by txtCGC_Leave or as
                // typed, so it can differ from the customer record.
                objPedido.p_clicpf = txtCGC.Text;
                objPedido.p_iest = objPedido.particip.p_iest;
                objPedido.p_codcli = objPedido.particip.p_clicod;
                objPedido.p_vdigit = "E";
                objPedido.p_bloqfi = "N";
                // Each day count has its dots removed before parsing, as in the txtPrazoN_Leave
                // handlers. Empty or non-numeric text throws and stops the save in the catch
                // block.
                objPedido.p_pz1 = Convert.ToInt32(txtPrazo1.Text.Replace(".", ""));
                objPedido.p_pz2 = Convert.ToInt32(txtPrazo2.Text.Replace(".", ""));
                objPedido.p_pz3 = Convert.ToInt32(txtPrazo3.Text.Replace(".", ""));
                objPedido.p_pz4 = Convert.ToInt32(txtPrazo4.Text.Replace(".", ""));
                objPedido.p_pz5 = Convert.ToInt32(txtPrazo5.Text.Replace(".", ""));
                objPedido.p_pz6 = Convert.ToInt32(txtPrazo6.Text.Replace(".", ""));
                objPedido.p_pz7 = Convert.ToInt32(txtPrazo7.Text.Replace(".", ""));
                objPedido.p_pz8 = Convert.ToInt32(txtPrazo8.Text.Replace(".", ""));
                objPedido.p_pz9 = Convert.ToInt32(txtPrazo9.Text.Replace(".", ""));
                objPedido.p_pz10 = Convert.ToInt32(txtPrazo10.Text.Replace(".", ""));
                objPedido.p_pz11 = Convert.ToInt32(txtPrazo11.Text.Replace(".", ""));
                objPedido.p_pz12 = Convert.ToInt32(txtPrazo12.Text.Replace(".", ""));
                // Amounts are parsed in the current culture, matching how the handlers wrote them
                // with ToString.
                objPedido.p_vlr1 = Convert.ToDouble(txtValor1.Text);
                objPedido.p_vlr2 = Convert.ToDouble(txtValor2.Text);
                objPedido.p_vlr3 = Convert.ToDouble(txtValor3.Text);
                objPedido.p_vlr4 = Convert.ToDouble(txtValor4.Text);
                objPedido.p_vlr5 = Convert.ToDouble(txtValor5.Text);
                objPedido.p_vlr6 = Convert.ToDouble(txtValor6.Text);
                objPedido.p_vlr7 = Convert.ToDouble(txtValor7.Text);
                objPedido.p_vlr8 = Convert.ToDouble(txtValor8.Text);
                objPedido.p_vlr9 = Convert.ToDouble(txtValor9.Text);
                objPedido.p_vlr10 = Convert.ToDouble(txtValor10.Text);
                objPedido.p_vlr11 = Convert.ToDouble(txtValor11.Text);
                objPedido.p_vlr12 = Convert.ToDouble(txtValor12.Text);
                // A blank masked date still holds the slashes, possibly with spaces. Removing
                // those and trimming leaves an empty string, so unused slots are stored as null
                // instead of a blank date.
                objPedido.p_dt1 = txtDt1.Text.Replace("/", "").Trim() == "" ? null : txtDt1.Text;
                objPedido.p_dt2 = txtDt2.Text.Replace("/", "").Trim() == "" ? null : txtDt2.Text;
                objPedido.p_dt3 = txtDt3.Text.Replace("/", "").Trim() == "" ? null : txtDt3.Text;
                objPedido.p_dt4 = txtDt4.Text.Replace("/", "").Trim() == "" ? null : txtDt4.Text;
                objPedido.p_dt5 = txtDt5.Text.Replace("/", "").Trim() == "" ? null : txtDt5.Text;
                objPedido.p_dt6 = txtDt6.Text.Replace("/", "").Trim() == "" ? null : txtDt6.Text;
                objPedido.p_dt7 = txtDt7.Text.Replace("/", "").Trim() == "" ? null : txtDt7.Text;
                objPedido.p_dt8 = txtDt8.Text.Replace("/", "").Trim() == "" ? null : txtDt8.Text;
                objPedido.p_dt9 = txtDt9.Text.Replace("/", "").Trim() == "" ? null : txtDt9.Text;
                objPedido.p_dt10 = txtDt10.Text.Replace("/", "").Trim() == "" ? null : txtDt10.Text;
                objPedido.p_dt11 = txtDt11.Text.Replace("/", "").Trim() == "" ? null : txtDt11.Text;
                objPedido.p_dt12 = txtDt12.Text.Replace("/", "").Trim() == "" ? null : txtDt12.Text;
                // p_dtinst and p_dtsai are cleared to empty strings on every save.
                objPedido.p_dtinst = "";
                objPedido.p_dtsai = "";
                // Only a new order gets a time stamp; an edit keeps the p_hora it was loaded with.
                if (altera == 0)
                {
                    objPedido.p_hora = DateTime.Now.ToShortTimeString();
                }
                objPedido.p_sequencia = sequencia;
                objPedido.p_dtinst = "";
                objPedido.p_dtinst = "";
                // p_total adds p_entrad to the displayed total. With 900.00 shown and 100.00
                // already in p_entrad, the stored total is 1000.00. This form never sets p_entrad.
                objPedido.p_total = Convert.ToDouble(txtValorTotal.Text) + objPedido.p_entrad;
                // Conditions with c_complem "S" ask for extra information. The dialog's pedido
                // then replaces objPedido, so the item updates, the save and the printing below
                // all use the returned object.
                if (objPedido.condic.c_complem == "S")
                {
                    OUTROS.Frm_InfoCompl infoCompl = new OUTROS.Frm_InfoCompl();
                    infoCompl.ShowDialog(objPedido, con);
                    objPedido = infoCompl.pedido;
                }

                string sqlPedidos = "";
                // Item updates are built when there is an overall discount, or when the items had
                // discounts as the dialog opened, so that clearing it stores their zeroed
                // discounts. Each item becomes one UPDATE, and they are joined with semicolons
                // into a single string for gravaPedido.
                if (Convert.ToDouble(txtTotalDesconto.Text) > 0 || totalDesconto > 0)
                {
                    foreach (CLASSE.CL_Pedidos p in objPedido.pedidos)
                    {
                        // ped_desc and ped_vldesc are formatted with two decimals, and any comma
                        // becomes a dot so the SQL literal does not depend on the culture. A rate
                        // of 0.0833 is therefore written as 0.08.
                        sqlPedidos += "UPDATE pedidos SET ped_desc=" + p.ped_desc.ToString("F2").Replace(",", ".") + ", ped_vldesc=" + p.ped_vldesc.ToString("F2").Replace(",", ".") + " WHERE ped_id=" + p.ped_id + ";";
                    }
                }
                // The second argument is passed as null. gravaPedido returns "OK" on success; any
                // other text is shown to the user as the error.
                string retorno = NEGOCIO.NG_Pedido.gravaPedido(objPedido, null, sqlPedidos, con);
                if (retorno == "OK")
                {
                    // finalizar is set right after the save and before any printing, so the caller
                    // sees "OK" even if a later print step ends in the catch block.
                    finalizar = "OK";
                    if (objEmpresa.emp_emissor == "CALTETRA")
                    {
                        // CALTETRA prints straight away without asking, then closes.
                        new TELA_RELATORIO.Frm_ExibeRelatorio(con).ShowDialog(objPedido, "S", 1);
                        Close();
                    }
                    else
                    {
                        // Other companies are asked first; either answer closes the dialog, since
                        // the order is already saved.
                        DialogResult r = MessageBox.Show("Pedido gravado com sucesso!\nDeseja Imprimir?", "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (r == DialogResult.Yes)
                        {
                            TELA_RELATORIO.Frm_Pedido f2 = new TELA_RELATORIO.Frm_Pedido();
                            f2.ShowDialog(objPedido, objEmpresa, con);
                            // EXCLUSIVE gets a second print with ped_preco, ped_total, ped_totEst,
                            // ped_vldesc, ped_vlripi, ped_icmst, p_frete and p_seguro set to zero.
                            // The order was already saved, so these zeros exist only on the
                            // in-memory objects used for this print and for the email.
                            if (objEmpresa.emp_emissor == "EXCLUSIVE")
                            {
                                foreach (CLASSE.CL_Pedidos p in objPedido.pedidos)
                                {
                                    p.ped_preco = 0;
                                    p.ped_total = 0;
                                    p.ped_totEst = 0;
                                    p.ped_vldesc = 0;
                                    p.ped_vlripi = 0;
                                    p.ped_icmst = 0;
                                }
                                objPedido.p_frete = 0;
                                objPedido.p_seguro = 0;
                                // A new Frm_Pedido is created for the second print instead of
                                // reusing the first one.
                                f2 = new TELA_RELATORIO.Frm_Pedido();
                                f2.ShowDialog(objPedido, objEmpresa, con);
                                // The email offer needs a non-empty p_email on the customer. "P"
                                // and the other arguments are passed to Frm_EnvEmail as given.
                                if (objPedido.particip.p_email != null && objPedido.particip.p_email != "")
                                {
                                    r = MessageBox.Show("Deseja enviar por e-mail?", "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (r == DialogResult.Yes)
                                    {
                                        OUTROS.Frm_EnvEmail f3 = new OUTROS.Frm_EnvEmail(con, null, objDalbetor, objPedido, "P", objEmpresa);
                                        f3.ShowDialog();
                                    }
                                }
                            }
                            Close();
                        }
                        else
                        {
                            Close();
                        }
                    }
                }
                else
                {
                    // finalizar keeps its value and the form stays open, so the user can correct
                    // the data and press the button again. Fields already copied into objPedido
                    // remain set.
                    MessageBox.Show("Erro ao gravar o Pedido, erro: " + retorno, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks and formats the CPF/CNPJ box. Dots, dashes and slashes are removed first. Eleven
        /// digits are checked as CPF and shown as 000.000.000-00; fourteen are checked as CNPJ and
        /// shown as 00.000.000/0000-00. A failed check warns and refocuses the box; any other
        /// length only warns. Digits abcdefghijk become abc.def.ghi-jk.
        /// </summary>
        private void txtCGC_Leave(object sender, EventArgs e)
        {
            try
            {
                string doc;
                doc = txtCGC.Text.Trim();
                doc = doc.Replace(".", "").Replace("-", "").Replace("/", "");
                // The test uses the untrimmed text, so a box holding only spaces is not skipped.
                // It reaches the length check and gets the generic warning.
                if (txtCGC.Text != "")
                {
                    if (doc.Length == 11)
                    {
                        if (NEGOCIO.NG_Funcoes.validaCPF(doc))
                        {
                            // The custom format escapes its literals and keeps leading zeros, so
                            // 01234567890 becomes 012.345.678-90 even though the number parsed is
                            // 1234567890.
                            txtCGC.Text = Convert.ToUInt64(doc).ToString(@"000\.000\.000\-00");

                        }
                        else
                        {
                            MessageBox.Show("Verifique o CPF", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtCGC.Focus();
                        }
                    }
                    else if (doc.Length == 14)
                    {
                        // validaCNPJ receives the stripped fourteen digits.
                        if (NEGOCIO.NG_Funcoes.validaCNPJ(doc))
                        {
                            txtCGC.Text = Convert.ToUInt64(doc).ToString(@"00\.000\.000\/0000\-00");
                        }
                        else
                        {
                            MessageBox.Show("Verifique o CNPJ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtCGC.Focus();
                        }
                    }
                    else
                    {
                        // Any length other than 11 or 14 only warns. The text stays as typed and
                        // is saved that way.
                        MessageBox.Show("Verifique o CGC", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Spreads an overall discount over the items. The base is totalPedido plus totalDesconto,
        /// the amount before any discount. The rate is the typed discount divided by that base,
        /// rounded to four places, and each item gets price × quantity × rate, rounded to two
        /// places. Any cents lost to rounding go to the first item, and txtValorTotal becomes base
        /// minus discount.
        /// </summary>
        private void txtTotalDesconto_Leave(object sender, EventArgs e)
        {
            try
            {
                double desconto = Convert.ToDouble(txtTotalDesconto.Text);
                // novo_desconto collects the rounded item discounts so their sum can be compared
                // with what was typed.
                double novo_desconto = 0;
                double novo_desc;
                // With a base of 30.00 and a discount of 10.00 the rate is 0.3333. A base of zero
                // makes the double division give infinity or NaN instead of throwing.
                novo_desc = Math.Round((desconto / (totalPedido + totalDesconto)), 4);
                foreach (CLASSE.CL_Pedidos p in objPedido.pedidos)
                {
                    // ped_desc stores the rate as the fraction itself, 0.3333 in the example, not
                    // as a percentage.
                    p.ped_vldesc = Math.Round((p.ped_preco * p.ped_qtdade) * novo_desc, 2);
                    p.ped_desc = novo_desc;
                    novo_desconto += p.ped_vldesc;
                }
                // Continuing the example, three items of 10.00 each get 3.33, which sums to 9.99.
                // The 0.01 gap goes to the first item, which ends at 3.34. An order with no items
                // skips both loops.
                if (novo_desconto != desconto)
                {
                    foreach (CLASSE.CL_Pedidos p in objPedido.pedidos)
                    {
                        p.ped_vldesc = Math.Round((p.ped_vldesc + (desconto - novo_desconto)), 2);
                        // The break limits the correction to the first item in the list.
                        break;
                    }
                }
                // Instalment amounts already filled are not recalculated. The txtPrazoN and
                // txtValorN handlers use the new total only when those boxes are left again.
                txtValorTotal.Text = ((totalPedido + totalDesconto) - desconto).ToString();
                // A discount larger than the base triggers a warning but is kept. The negative
                // total stays in the box and goes into p_total if the user saves anyway.
                if (((totalPedido + totalDesconto) - desconto) < 0)
                {
                    MessageBox.Show("Desconto maior que o total do pedido", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
