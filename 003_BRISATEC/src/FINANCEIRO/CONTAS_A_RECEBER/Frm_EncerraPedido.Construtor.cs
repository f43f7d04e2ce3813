/*
 * Closes a sales order. The constructor loads the company and accounting settings, and the order
 * search and leave handler fill the shared fields with the order, its items, customer and terms.
 * "Encerrar" opens the payment area with the amount due and a freshly read title code. "Baixa"
 * posts item deliveries from the quantities typed in the grid, cheques and cards are registered
 * for the order in their own dialogs, and the day box beside each instalment sets its due date
 * from the closing date. Most handlers do nothing until an order is loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR;
using BRISATEC.PESQUISAS.PEDIDO;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    /// <summary>
    /// The part of the order-closing screen that the other pieces share: the constructor, the
    /// screen state, the control fields of the designer part and the handlers it wires.
    /// </summary>
    public partial class Frm_EncerraPedido : Form
    {
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        string con;
        CL_Dalbetor objDalbetor;
        CL_Empresa objEmpresa;
        CL_Empctb objEmpctb;
        CL_Pedido objPedido;
        /// <summary>
        /// Items of the loaded order. The grid handlers use a row index directly as an index into
        /// this list, so the rows must stay in list order.
        /// </summary>
        List<CL_Pedidos> objListPedidos;
        CL_Particip objParticip;
        CL_Condic objCondic;
        CL_Convenio objVend;
        CL_Movnf objMovnf = new CL_Movnf();
        List<CL_Movest> objListMovest;
        // Title code of this closing: the company's counter read when "Encerrar" is pressed.
        long dupl;
        bool grava;
        string registros = "";
        string autorizacao = "";

        public Frm_EncerraPedido(string con, CL_Dalbetor objDalbetor)
        {
            try
            {
                InitializeComponent();
                this.con = con;
                this.objDalbetor = objDalbetor;

                // Both settings records are required. On failure the form is not closed here;
                // Close is hooked to Load instead, so the form shuts as soon as it is shown.
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Load += (s, ev) => this.Close();
                    // Returning here skips the accounting lookup, so objEmpctb stays null on this
                    // path.
                    return;
                }
                objEmpctb = new NG_Empctb().buscaEmpctb(con);
                if (objEmpctb == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da contabilidade", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Load += (s, ev) => this.Close();
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and shown, and the form still opens with whatever had
                // been loaded.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Frm_EncerraPedido_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves on like Tab; Shift+Enter moves back.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnPesqPed_Click(object sender, EventArgs e)
        {
            try
            {
                Frm_SelectPesqPedido frm = new Frm_SelectPesqPedido(con);
                frm.ShowDialog();
                // A pick of 0 or less means the search closed without a choice; otherwise the
                // order loads through the same path as a typed number.
                if (frm.pedido > 0)
                {
                    txtPedido.Text = frm.pedido.ToString();
                    txtPedido_Leave(sender, e);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the payment box for the loaded order. The title code is read again from the
        /// company so that a title number taken meanwhile by another station is not reused; the
        /// closing date starts as today (only "EXCLUSIVE" may change it).
        /// </summary>
        private void btnEncerrar_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens until an order and its items are loaded.
                if (objPedido == null || objListPedidos == null)
                    return;

                CL_Empresa atual = new NG_Empresa().buscaEmpresa(con);
                // If the reread fails, the code kept from the constructor or from an earlier press
                // is used.
                if (atual != null)
                    objEmpresa.emp_dupl = atual.emp_dupl;
                dupl = objEmpresa.emp_dupl;

                // The amount to receive is the order total less its recorded down payment: 1000.00
                // with 200.00 paid gives 800.00. All payment boxes start at 0.
                txtValorReceber.Text = (objPedido.p_total - objPedido.p_entrad).ToString();
                txtEntradaPgto.Text = "0";
                txtCheque.Text = "0";
                txtCartao.Text = "0";
                txtValorPago.Text = "0";
                txtTroco.Text = "0";
                txtEncerra.Text = DateTime.Now.ToShortDateString();

                // With any other emp_emissor the date box is hidden, so its text stays at today's
                // date and conferePrazo counts from it.
                bool exclusive = objEmpresa.emp_emissor == "EXCLUSIVE";
                lbEncerramento.Visible = exclusive;
                txtEncerra.Visible = exclusive;
                lbObs.Visible = true;
                txtObs.Visible = true;
                gbPrazos.Visible = true;
                lbDescricao.Visible = true;
                gbPgto.Visible = true;

                // The customer's credit balance is shown when there is one; the icon beside it
                // opens the credit ledger.
                double saldo = NG_MovCreditos.buscaSaldo(objParticip.p_clicod, DateTime.Now, con);
                txtSaldoCliente.Text = saldo.ToString();
                lbSaldo.Visible = saldo != 0;
                txtSaldoCliente.Visible = saldo != 0;
                ptbCredChq.Visible = saldo != 0;

                txtEntradaPgto.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the closing of the order (p_encer, p_bloqfi, user and, for "OBMEFEN", the
        /// instalments set by btnConfirma_Click) with a history entry for the customer.
        /// </summary>
        private void gravaEncerramento(List<CL_Duprec> objListDuprec, CL_Convenio objConveniado)
        {
            try
            {
                // The total is summed from the titles passed in, not taken from the order: 3
                // titles of 500.00 give 1500.00, written with two decimals.
                double total = 0;
                foreach (CL_Duprec d in objListDuprec)
                    total += d.dup_valor;

                CL_PartHistorico ph = new CL_PartHistorico();
                ph.h_particip = objPedido.p_codcli;
                ph.h_data = DateTime.Now;
                string descri = "Pedido encerrado: " + objListDuprec.Count + " título(s), total " + total.ToString("N2")
                    + (objConveniado != null ? ". Vendedor: " + objConveniado.con_nome : "");
                // Text beyond 99 characters is cut off, so with a long seller name it is the end
                // of the name that is lost.
                ph.h_descri = descri.Length > 99 ? descri.Substring(0, 99) : descri;
                ph.h_tipo = "PED. ENCERRADO: " + objPedido.p_cod;
                ph.h_cnpj = objParticip.p_cgc;
                ph.h_iest = objParticip.p_iest;
                ph.h_dalbetor = objDalbetor.u_email;

                string retorno = NG_Pedido.gravaPedido(objPedido, ph, "", con);
                // Only an exact "OK" counts as success; any other text is shown as the error.
                if (retorno == "OK")
                {
                    MessageBox.Show("Pedido encerrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Não foi possível encerrar o pedido. ERRO: " + retorno, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Delivers the quantities typed in the "Baixa" column of items sold from own stock
        /// ("Terceiro" 0): each adds to the item's received quantity. The order is read again
        /// afterwards.
        /// </summary>
        private void btnBaixa_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens until an order and its items are loaded.
                if (objPedido == null || objListPedidos == null)
                    return;

                // Each line sent carries only the identifying fields, with the amount to deliver
                // now in ped_qtdade instead of the ordered quantity.
                List<CL_Pedidos> baixar = new List<CL_Pedidos>();
                foreach (CL_Pedidos item in objListPedidos)
                {
                    // Third-party items and items with no amount typed are skipped.
                    if (item.ped_terceiros == 0 && item.ped_baixa > 0)
                    {
                        baixar.Add(new CL_Pedidos
                        {
                            ped_cod = item.ped_cod, est_cod = item.est_cod, est_ngrupo = item.est_ngrupo,
                            est_nsgrup = item.est_nsgrup, ped_qtdade = item.ped_baixa
                        });
                    }
                }
                if (baixar.Count == 0)
                {
                    MessageBox.Show("Nenhum item com quantidade a baixar", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                string retorno = NG_Pedidos.atualizaExporta(baixar, con);
                if (retorno == "OK")
                {
                    MessageBox.Show("Baixa realizada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The order is read again through its leave handler, the same path that a
                    // typed order number takes.
                    txtPedido_Leave(sender, e);
                }
                else
                {
                    // On failure the typed amounts stay in the list for another attempt.
                    MessageBox.Show("Não foi possível realizar a baixa. ERRO: " + retorno, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvProdutos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double click on "Terceiro" switches the item between own stock (0) and a
                // third party's (1).
                if (e.RowIndex >= 0 && objListPedidos != null && gvProdutos.Columns[e.ColumnIndex].Name == "Column2")
                {
                    CL_Pedidos item = objListPedidos[e.RowIndex];
                    // Any value other than 0 becomes 0 and 0 becomes 1, so each double click flips
                    // the item.
                    item.ped_terceiros = item.ped_terceiros == 0 ? 1 : 0;
                    gvProdutos.Refresh();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvProdutos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Edits on the header row, or before an order is loaded, are ignored.
                if (e.RowIndex < 0 || objListPedidos == null)
                    return;
                CL_Pedidos item = objListPedidos[e.RowIndex];
                // The quantity to deliver stays between 0 and what is still open on the item.
                double aberto = item.ped_qtdade - item.ped_qtrec;
                if (item.ped_baixa < 0 || item.ped_baixa > aberto)
                {
                    MessageBox.Show("Quantidade de baixa deve estar entre 0 e " + aberto, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    item.ped_baixa = aberto;
                }
                // Any nonzero third-party flag is stored as 1, keeping the field to the two values
                // the other handlers test.
                if (item.ped_terceiros != 0)
                    item.ped_terceiros = 1;
                gvProdutos.Refresh();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCadChq_Click(object sender, EventArgs e)
        {
            try
            {
                // Both the order and its payment terms must be loaded; otherwise the click does
                // nothing.
                if (objPedido == null || objCondic == null)
                    return;
                // The order code goes in twice: as the linked order, and as text for the cheque's
                // order list. The history is left empty, and the customer is the order's own.
                Frm_CadCheques frmCheq = new Frm_CadCheques(con, objDalbetor, objPedido.p_cod, objCondic.c_impctb, objPedido.p_codcli, "", objPedido.p_cod.ToString());
                frmCheq.ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCadCartao_Click(object sender, EventArgs e)
        {
            try
            {
                if (objPedido == null || objCondic == null)
                    return;
                // Passes the order code, the terms' c_impctb, the user and the order's customer to
                // the card dialog.
                Frm_CadCartao frmCart = new Frm_CadCartao(con, objPedido.p_cod, objCondic.c_impctb, objDalbetor, objPedido.p_codcli);
                frmCart.ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ptbCredChq_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a loaded customer the icon does nothing.
                if (objParticip != null)
                {
                    Pesq_FichaCredorCliente frm = new Pesq_FichaCredorCliente(con, "", objParticip.p_clicod);
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEntradaPgto_Leave(object sender, EventArgs e)
        {
            // A new down payment splits the remaining amount again before the change is worked
            // out.
            recalculaPrazos();
            calculaTroco();
        }

        private void txtValorPago_Leave(object sender, EventArgs e)
        {
            // Only the change is recomputed, because the amount handed over does not affect the
            // split.
            calculaTroco();
        }

        /// <summary>
        /// The change is what the customer handed over beyond the down payment; never below 0.
        /// </summary>
        private void calculaTroco()
        {
            try
            {
                // Example: 100.00 handed over for an 85.00 down payment gives 15.00, and 50.00
                // gives 0. If either box does not hold a number, the catch runs and the change box
                // keeps its old text.
                double troco = Convert.ToDouble(txtValorPago.Text) - Convert.ToDouble(txtEntradaPgto.Text);
                txtTroco.Text = (troco > 0 ? troco : 0).ToString();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEncerra_Leave(object sender, EventArgs e)
        {
            DateTime data;
            // Only a complete ten-character entry is checked; a partly typed date passes without a
            // message, and conferePrazo then counts from today.
            if (txtEncerra.Text.Trim().Length == 10 && !DateTime.TryParse(txtEncerra.Text, out data))
            {
                MessageBox.Show("Data de encerramento inválida", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtEncerra.Focus();
            }
        }

        /// <summary>
        /// Rows 1 to 24 pass their day box and date box to conferePrazo when the day box loses
        /// focus.
        /// </summary>
        private void txtPrazo1_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo1, txtDt1); }
        private void txtPrazo2_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo2, txtDt2); }
        private void txtPrazo3_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo3, txtDt3); }
        private void txtPrazo4_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo4, txtDt4); }
        private void txtPrazo5_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo5, txtDt5); }
        private void txtPrazo6_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo6, txtDt6); }
        private void txtPrazo7_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo7, txtDt7); }
        private void txtPrazo8_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo8, txtDt8); }
        private void txtPrazo9_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo9, txtDt9); }
        private void txtPrazo10_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo10, txtDt10); }
        private void txtPrazo11_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo11, txtDt11); }
        private void txtPrazo12_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo12, txtDt12); }
        private void txtPrazo13_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo13, txtDt13); }
        private void txtPrazo14_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo14, txtDt14); }
        private void txtPrazo15_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo15, txtDt15); }
        private void txtPrazo16_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo16, txtDt16); }
        private void txtPrazo17_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo17, txtDt17); }
        private void txtPrazo18_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo18, txtDt18); }
        private void txtPrazo19_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo19, txtDt19); }
        private void txtPrazo20_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo20, txtDt20); }
        private void txtPrazo21_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo21, txtDt21); }
        private void txtPrazo22_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo22, txtDt22); }
        private void txtPrazo23_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo23, txtDt23); }
        private void txtPrazo24_Leave(object sender, EventArgs e) { conferePrazo(txtPrazo24, txtDt24); }

        /// <summary>
        /// Sets a due date to the closing date (today unless typed) plus the days in the paired
        /// box, then splits the amount again. A "0" leaves the date as typed.
        /// </summary>
        private void conferePrazo(NumericBox.NumericBox prazo, MaskedTextBox data)
        {
            try
            {
                // This is a text comparison, so a blank box does not count as 0: Convert.ToInt32
                // then throws and the catch reports it.
                if (prazo.Text != "0")
                {
                    int dias = Convert.ToInt32(prazo.Text.Replace(".", ""));
                    // Example: a closing date of the 10th plus 30 days gives a due date 30 days
                    // after the 10th. A partial or empty closing date makes today the base.
                    DateTime baseData = txtEncerra.Text.Trim().Length == 10 ? Convert.ToDateTime(txtEncerra.Text) : DateTime.Now;
                    data.Text = baseData.AddDays(dias).ToShortDateString();
                    // The split is redone after every due-date change, so the values follow the
                    // new last dated slot.
                    recalculaPrazos();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Controles
        /// <summary>
        /// txtPrazoN sets txtDtN through its leave handler above.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private NumericBox.NumericBox TxtFrete;
        private System.Windows.Forms.Button btnBaixa;
        private System.Windows.Forms.Button btnBloq;
        private System.Windows.Forms.PictureBox btnCadCartao;
        private System.Windows.Forms.PictureBox btnCadChq;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnEncerrar;
        private System.Windows.Forms.PictureBox btnPesqPed;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnTerceiros;
        private System.Windows.Forms.DataGridViewTextBoxColumn codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn descricao;
        private System.Windows.Forms.GroupBox gbLimite;
        private System.Windows.Forms.GroupBox gbPgto;
        private System.Windows.Forms.GroupBox gbPrazos;
        private System.Windows.Forms.GroupBox gbTotais;
        private System.Windows.Forms.DataGridView gvProdutos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbDescricao;
        private System.Windows.Forms.Label lbEncerramento;
        private System.Windows.Forms.Label lbObs;
        private System.Windows.Forms.Label lbSaldo;
        private System.Windows.Forms.DataGridViewTextBoxColumn preco;
        private System.Windows.Forms.PictureBox ptbCredChq;
        private System.Windows.Forms.DataGridViewTextBoxColumn qtde;
        private System.Windows.Forms.DataGridViewTextBoxColumn total;
        private NumericBox.NumericBox txtAVencer;
        private NumericBox.NumericBox txtCartao;
        private NumericBox.NumericBox txtCheque;
        private NumericBox.NumericBox txtDeposito;
        private NumericBox.NumericBox txtDesconto;
        private NumericBox.NumericBox txtDespesa;
        private System.Windows.Forms.MaskedTextBox txtDt1;
        private System.Windows.Forms.MaskedTextBox txtDt10;
        private System.Windows.Forms.MaskedTextBox txtDt11;
        private System.Windows.Forms.MaskedTextBox txtDt12;
        private System.Windows.Forms.MaskedTextBox txtDt13;
        private System.Windows.Forms.MaskedTextBox txtDt14;
        private System.Windows.Forms.MaskedTextBox txtDt15;
        private System.Windows.Forms.MaskedTextBox txtDt16;
        private System.Windows.Forms.MaskedTextBox txtDt17;
        private System.Windows.Forms.MaskedTextBox txtDt18;
        private System.Windows.Forms.MaskedTextBox txtDt19;
        private System.Windows.Forms.MaskedTextBox txtDt2;
        private System.Windows.Forms.MaskedTextBox txtDt20;
        private System.Windows.Forms.MaskedTextBox txtDt21;
        private System.Windows.Forms.MaskedTextBox txtDt22;
        private System.Windows.Forms.MaskedTextBox txtDt23;
        private System.Windows.Forms.MaskedTextBox txtDt24;
        private System.Windows.Forms.MaskedTextBox txtDt3;
        private System.Windows.Forms.MaskedTextBox txtDt4;
        private System.Windows.Forms.MaskedTextBox txtDt5;
        private System.Windows.Forms.MaskedTextBox txtDt6;
        private System.Windows.Forms.MaskedTextBox txtDt7;
        private System.Windows.Forms.MaskedTextBox txtDt8;
        private System.Windows.Forms.MaskedTextBox txtDt9;
        private System.Windows.Forms.MaskedTextBox txtEncerra;
        private NumericBox.NumericBox txtEntrada;
        private NumericBox.NumericBox txtEntradaPgto;
        private NumericBox.NumericBox txtIPI;
        private NumericBox.NumericBox txtLCred;
        private System.Windows.Forms.TextBox txtObs;
        private System.Windows.Forms.TextBox txtParticip;
        private NumericBox.NumericBox txtPedido;
        private NumericBox.NumericBox txtPrazo1;
        private NumericBox.NumericBox txtPrazo10;
        private NumericBox.NumericBox txtPrazo11;
        private NumericBox.NumericBox txtPrazo12;
        private NumericBox.NumericBox txtPrazo13;
        private NumericBox.NumericBox txtPrazo14;
        private NumericBox.NumericBox txtPrazo15;
        private NumericBox.NumericBox txtPrazo16;
        private NumericBox.NumericBox txtPrazo17;
        private NumericBox.NumericBox txtPrazo18;
        private NumericBox.NumericBox txtPrazo19;
        private NumericBox.NumericBox txtPrazo2;
        private NumericBox.NumericBox txtPrazo20;
        private NumericBox.NumericBox txtPrazo21;
        private NumericBox.NumericBox txtPrazo22;
        private NumericBox.NumericBox txtPrazo23;
        private NumericBox.NumericBox txtPrazo24;
        private NumericBox.NumericBox txtPrazo3;
        private NumericBox.NumericBox txtPrazo4;
        private NumericBox.NumericBox txtPrazo5;
        private NumericBox.NumericBox txtPrazo6;
        private NumericBox.NumericBox txtPrazo7;
        private NumericBox.NumericBox txtPrazo8;
        private NumericBox.NumericBox txtPrazo9;
        private NumericBox.NumericBox txtProd;
        private NumericBox.NumericBox txtRequis;
        private NumericBox.NumericBox txtST;
        private NumericBox.NumericBox txtSaldoCliente;
        private NumericBox.NumericBox txtSaldoDevedor;
        private NumericBox.NumericBox txtSaldoPedido;
        private NumericBox.NumericBox txtSeguro;
        private System.Windows.Forms.TextBox txtSit1;
        private System.Windows.Forms.TextBox txtSit10;
        private System.Windows.Forms.TextBox txtSit11;
        private System.Windows.Forms.TextBox txtSit12;
        private System.Windows.Forms.TextBox txtSit13;
        private System.Windows.Forms.TextBox txtSit14;
        private System.Windows.Forms.TextBox txtSit15;
        private System.Windows.Forms.TextBox txtSit16;
        private System.Windows.Forms.TextBox txtSit17;
        private System.Windows.Forms.TextBox txtSit18;
        private System.Windows.Forms.TextBox txtSit19;
        private System.Windows.Forms.TextBox txtSit2;
        private System.Windows.Forms.TextBox txtSit20;
        private System.Windows.Forms.TextBox txtSit21;
        private System.Windows.Forms.TextBox txtSit22;
        private System.Windows.Forms.TextBox txtSit23;
        private System.Windows.Forms.TextBox txtSit24;
        private System.Windows.Forms.TextBox txtSit3;
        private System.Windows.Forms.TextBox txtSit4;
        private System.Windows.Forms.TextBox txtSit5;
        private System.Windows.Forms.TextBox txtSit6;
        private System.Windows.Forms.TextBox txtSit7;
        private System.Windows.Forms.TextBox txtSit8;
        private System.Windows.Forms.TextBox txtSit9;
        private NumericBox.NumericBox txtTitulos;
        private NumericBox.NumericBox txtTotal;
        private NumericBox.NumericBox txtTotalPedido;
        private NumericBox.NumericBox txtTroco;
        private NumericBox.NumericBox txtValor1;
        private NumericBox.NumericBox txtValor10;
        private NumericBox.NumericBox txtValor11;
        private NumericBox.NumericBox txtValor12;
        private NumericBox.NumericBox txtValor13;
        private NumericBox.NumericBox txtValor14;
        private NumericBox.NumericBox txtValor15;
        private NumericBox.NumericBox txtValor16;
        private NumericBox.NumericBox txtValor17;
        private NumericBox.NumericBox txtValor18;
        private NumericBox.NumericBox txtValor19;
        private NumericBox.NumericBox txtValor2;
        private NumericBox.NumericBox txtValor20;
        private NumericBox.NumericBox txtValor21;
        private NumericBox.NumericBox txtValor22;
        private NumericBox.NumericBox txtValor23;
        private NumericBox.NumericBox txtValor24;
        private NumericBox.NumericBox txtValor3;
        private NumericBox.NumericBox txtValor4;
        private NumericBox.NumericBox txtValor5;
        private NumericBox.NumericBox txtValor6;
        private NumericBox.NumericBox txtValor7;
        private NumericBox.NumericBox txtValor8;
        private NumericBox.NumericBox txtValor9;
        private NumericBox.NumericBox txtValorPago;
        private NumericBox.NumericBox txtValorReceber;
        #endregion
    }
}
