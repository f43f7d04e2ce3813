/*
 * Holds the sale objects handed in by the caller and fills the customer, condition,
 * payment-method, cost-centre and presence boxes. It keeps the balance box in step with the total,
 * surcharge, discount and recorded payments. Every recalculation reads txtVlrAcres, txtVlrDesc and
 * txtEntrada as numbers, so those boxes must always hold parseable text. objListPgto is the single
 * payment list: txtForma_Leave adds to it, somaPagamentos sums it and button1_Click empties it.
 * The twelve instalment rows (term, date, value) are filled by prazo, espalhaSaldo and somaCents,
 * which work from objMovnf.nf_totnota.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.OUTROS
{
    // The form's state, its construction and the handlers its layout wires that no other piece
    // holds. The flow: the data group (customer, condition, discount, surcharge) is confirmed,
    // then payments are picked from the methods grid until the sale is covered, then the note
    // is issued (btn_emite). The screens that open it read retorno: "OK", "ERRO" or "ABANDONA".
    public partial class Frm_FinalizaFormaPgto : Form
    {
        string con;
        CL_Movnf objMovnf;
        List<CL_Movest> objListMovest;
        List<CL_Duprec> objListDuprec;
        CL_Particip objParticip;
        CL_Condic objCondic;
        CL_Empresa objEmpresa;
        CL_Pedido objPedido;
        List<CL_Pedidos> objListPedidos;
        /// <summary>
        /// tipo decides whether instalments open once the sale is paid (NFCE or PV, in
        /// verificaTotal). moddoc 65 or 55 selects the NFE payment-method list, and 65 also sets
        /// the button label and the presence list.
        /// </summary>
        string tipooperacao, moddoc, tipo, consfinal, notaEmpresa, obs;
        // The cash-register closing the payments belong to; none is open on this screen.
        CL_FechamentoCaixa objFechamento = null;
        CL_Dalbetor objDalbetor;
        CL_Empctb objEmpctb;
        List<CL_FormaPgto> objListFormasPgto;
        List<CL_FormaPgto> objListPgto = new List<CL_FormaPgto>();
        List<CL_Naovenda> objListNaoVenda;
        /// <summary>
        /// The note total rounded to two places once, in the constructor. It is the base for the
        /// balance, the percentages and the coverage checks.
        /// </summary>
        double totalVenda;
        string ret = "";

        public string retorno { get { return ret; } }

        // Exchanged with the PagSeguro reader forms (BRISATEC.PAGSEGURO), which read the amount
        // and note and write back the choice and the reader's answer.
        public static int vlTotal, qtdeParcelas, installmenttype, tipoPagamento, tipoPagamentoSelecionado, ConfirmaPagamento;
        /// <summary>
        /// Static like the fields above, so its value outlives the form and is shared by every
        /// instance; whatever one opening writes is what the next one reads.
        /// </summary>
        public static string nota;
        public static CL_RespostaPagSeguro objRespostaPagSeguro;

        public Frm_FinalizaFormaPgto(CL_Movnf objMovnf, List<CL_Movest> objListMovest, List<CL_Duprec> objListDuprec, CL_Particip objParticip, CL_Condic objCondic, CL_Empresa objEmpresa, CL_Pedido objPedido, List<CL_Pedidos> objListPedidos, string tipooperacao, string moddoc, string tipo, string consfinal, string notaEmpresa, string obs, List<CL_Naovenda> objListNaoVenda, CL_Dalbetor objDalbetor, string con)
        {
            InitializeComponent();
            this.objMovnf = objMovnf;
            this.objListMovest = objListMovest;
            this.objListDuprec = objListDuprec;
            this.objParticip = objParticip;
            this.objCondic = objCondic;
            this.objEmpresa = objEmpresa;
            this.objPedido = objPedido;
            this.objListPedidos = objListPedidos;
            this.tipooperacao = tipooperacao;
            this.moddoc = moddoc;
            this.tipo = tipo;
            this.consfinal = consfinal;
            this.notaEmpresa = notaEmpresa;
            this.obs = obs ?? "";
            this.objListNaoVenda = objListNaoVenda;
            this.objDalbetor = objDalbetor;
            this.con = con;
            try
            {
                gvFormas.AutoGenerateColumns = false;
                gvPgto.AutoGenerateColumns = false;
                objEmpctb = new NG_Empctb().buscaEmpctb(con);

                // ToString shows no trailing zeros, e.g. 99.999 rounds to 100 and shows as "100".
                totalVenda = Math.Round(objMovnf.nf_totnota, 2);
                txtTotVenda.Text = totalVenda.ToString();
                txtSaldo.Text = totalVenda.ToString();
                btn_emite.Text = moddoc == "65" ? "Emite NFC-e" : "Emite NF-e";

                if (objParticip != null)
                {
                    txtCliente.Text = objParticip.p_nome;
                    txtCgc.Text = objParticip.p_cgc;
                    // carregaAutorizados reads objParticip, so it runs only inside this null
                    // check.
                    carregaAutorizados();
                }
                if (objCondic != null)
                {
                    txtCondicao.Text = objCondic.c_cod + " - " + objCondic.c_nome;
                }

                // A null result becomes an empty list, so the grid binding and the index lookup in
                // txtForma_Leave still work when no method is configured.
                objListFormasPgto = new NG_FormaPgto().listar(moddoc == "65" || moddoc == "55" ? "NFE" : "", con) ?? new List<CL_FormaPgto>();
                gvFormas.DataSource = objListFormasPgto;
                // ToList gives the combo its own list, so its current position is not shared with
                // gvFormas through one binding context, as it would be if both were bound to the
                // same object.
                cmbEntrada.DataSource = objListFormasPgto.ToList();

                List<CL_Centrocustos> objListCentro = new NG_Centrocustos().listar(con, "") ?? new List<CL_Centrocustos>();
                // The blank entry with id 0 is appended last, unlike the authorised-buyer list,
                // where it is inserted first.
                objListCentro.Add(new CL_Centrocustos() { c_id = 0, c_nome = "" });
                cmbCentro.DataSource = objListCentro;
                cmbCentro.SelectedValue = objMovnf.nf_ccusto;

                cmbIndicador.Items.Clear();
                cmbIndicador.DataSource = CL_TiposDDL.carregarIndicadorPresenca(moddoc == "65" ? "NFCE" : "NFE");
                // An empty nf_indpres leaves the list's default selection in place.
                if (!string.IsNullOrEmpty(objMovnf.nf_indpres))
                    cmbIndicador.SelectedValue = objMovnf.nf_indpres;

                txtDuplicata.Text = objEmpresa.emp_dupl.ToString();
                // Any c_dupl other than "N", including empty or null, calls zeraDuplicatas.
                if (objCondic != null && objCondic.c_dupl != "N")
                    zeraDuplicatas();

                // The data group cannot be confirmed until a condition exists; txtCondicao_Leave
                // and button1_Click recompute this.
                btn_confirma.Enabled = objCondic != null;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // The people the customer authorises to buy on its account, with a blank first entry.
        void carregaAutorizados()
        {
            List<CL_PartAutorizacompra> lista = new NG_PartAutorizacompra().listar(objParticip.p_clicod, con) ?? new List<CL_PartAutorizacompra>();
            lista.Insert(0, new CL_PartAutorizacompra() { a_id = 0, a_codnome = "" });
            cmbAutCpa.DataSource = lista;
        }

        private void Frm_FinalizaFormaPgto_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus like Tab, and Shift+Enter moves it backwards. Buttons are excluded
            // so they keep their click, and grids are excluded so they keep their own row
            // navigation.
            if (e.KeyCode == Keys.Enter && !(ActiveControl is Button) && !(ActiveControl is DataGridView))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through btn_abandona, so cancelling has a single path.
                btn_abandona.PerformClick();
            }
        }

        private void btn_confirma_Click(object sender, EventArgs e)
        {
            try
            {
                double desc = Convert.ToDouble(txtVlrDesc.Text), acres = Convert.ToDouble(txtVlrAcres.Text);
                // The discount may equal total plus surcharge, bringing the amount due to zero,
                // but may not exceed it. For example, with a total of 100 and a surcharge of 10,
                // discounts up to 110 are accepted.
                if (desc > totalVenda + acres)
                {
                    MessageBox.Show("Desconto maior que o total da venda", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtVlrDesc.Focus();
                    return;
                }
                // Payments already recorded are subtracted, so confirming again still shows what
                // remains, e.g. 100 + 10 − 5 − 60 = 45.
                txtSaldo.Text = Math.Round(totalVenda + acres - desc - somaPagamentos(), 2).ToString();
                // txtForma_Leave returns early while this group is disabled, so payments can be
                // recorded only after confirming.
                gbFormas.Enabled = true;
                gvFormas.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_fichaCliente_Click(object sender, EventArgs e)
        {
            new BRISATEC.CONSULTAS.CONTAS_A_RECEBER.Cons_FichaCliente(con, "CONSULTA", objDalbetor).ShowDialog();
        }

        // "Voltar": drops the payments typed so far and goes back to the data group.
        private void button1_Click(object sender, EventArgs e)
        {
            objListPgto.Clear();
            gvPgto.DataSource = null;
            gvPgto.DataSource = objListPgto;
            txtTotPgto.Text = "0";
            txtTroco.Text = "0";
            // Only the plain total is restored. The surcharge and discount boxes keep their text
            // and are applied again by the next confirm.
            txtSaldo.Text = totalVenda.ToString();
            gbPgto.Enabled = false;
            gbFormas.Enabled = false;
            gbDuplicatas.Enabled = false;
            gbDuplicatas.Visible = false;
            gbDados.Enabled = true;
            btn_emite.Enabled = false;
            btn_confirma.Enabled = objCondic != null;
        }

        private void txtNotaAnt_Leave(object sender, EventArgs e)
        {
            btn_confirma.Focus();
        }

        private void txtCondicao_Enter(object sender, EventArgs e)
        {
            // While the box has focus it shows only the code, so it can be retyped; Leave restores
            // "code - name".
            if (objCondic != null)
                txtCondicao.Text = objCondic.c_cod.ToString();
        }

        private void txtCondicao_Leave(object sender, EventArgs e)
        {
            try
            {
                int cod;
                // Dots are stripped, so a code typed with a group separator such as "1.234" parses
                // as 1234. Text that is not a positive number keeps the current condition.
                if (int.TryParse(txtCondicao.Text.Replace(".", "").Trim(), out cod) && cod > 0)
                {
                    CL_Condic condic = new NG_Condic().buscaCondic(cod, con);
                    if (condic != null)
                    {
                        objCondic = condic;
                        // The chosen condition is written straight onto the note.
                        objMovnf.nf_condic = condic.c_cod;
                        if (objCondic.c_dupl != "N")
                            zeraDuplicatas();
                    }
                    else
                    {
                        MessageBox.Show("Erro ao buscar a Condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (objCondic != null)
                    txtCondicao.Text = objCondic.c_cod + " - " + objCondic.c_nome;
                btn_confirma.Enabled = objCondic != null;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCliente_Enter(object sender, EventArgs e)
        {
            // Codes of 1 or less are not put into the box for editing, so the name stays
            // displayed.
            if (objParticip != null && objParticip.p_clicod > 1)
                txtCliente.Text = objParticip.p_clicod.ToString();
        }

        // A code looks the participant up; any other text is the consumer's name, kept for the
        // note issued to the default participant.
        private void txtCliente_Leave(object sender, EventArgs e)
        {
            try
            {
                int cod;
                if (int.TryParse(txtCliente.Text.Replace(".", "").Trim(), out cod) && cod > 0)
                {
                    CL_Particip particip = new NG_Particip().buscaParticip(cod.ToString(), con);
                    if (particip != null)
                    {
                        objParticip = particip;
                        txtCgc.Text = particip.p_cgc;
                        carregaAutorizados();
                    }
                    else
                    {
                        MessageBox.Show("Participante não encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // cod is 0 whenever TryParse fails. The participant's name replaces the box only
                // after a numeric entry or when the box was left empty, so a typed consumer name
                // stays. A code that is not found brings back the previous participant's name.
                if (objParticip != null && (cod > 0 || txtCliente.Text.Trim() == ""))
                    txtCliente.Text = objParticip.p_nome;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCgc_Leave(object sender, EventArgs e)
        {
            // Dots, dashes and slashes are stripped, so masked and bare input validate alike.
            string doc = txtCgc.Text.Trim().Replace(".", "").Replace("-", "").Replace("/", "");
            if (doc == "")
                return;
            // Eleven digits are checked as a CPF and fourteen as a CNPJ. ToUInt64 drops leading
            // zeros and the 0 placeholders of the mask put them back, so 01234567890 still shows
            // all eleven digits as 012.345.678-90.
            if (doc.Length == 11 && NG_Funcoes.validaCPF(doc))
                txtCgc.Text = Convert.ToUInt64(doc).ToString(@"000\.000\.000\-00");
            else if (doc.Length == 14 && NG_Funcoes.validaCNPJ(doc))
                txtCgc.Text = Convert.ToUInt64(doc).ToString(@"00\.000\.000\/0000\-00");
            else
            {
                // Any other length, or a failed check, keeps the text as typed and returns focus
                // to the box.
                MessageBox.Show("Verifique o CPF / CNPJ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtCgc.Focus();
            }
        }

        // Surcharge and discount are typed as a value or as a percentage of the sale; each box
        // fills its partner.
        private void txtVlrAcres_Leave(object sender, EventArgs e)
        {
            // The percentage keeps 8 decimals so that converting back reproduces the value, e.g. 5
            // on a total of 200 gives 2.5. A zero total writes "0" instead of dividing by zero.
            txtPAcres.Text = totalVenda > 0 ? Math.Round(Convert.ToDouble(txtVlrAcres.Text) * 100 / totalVenda, 8).ToString() : "0";
            atualizaSaldo();
        }

        private void txtPAcres_Leave(object sender, EventArgs e)
        {
            // The value is rounded to cents, e.g. 2.5 percent of 200 gives 5.
            txtVlrAcres.Text = Math.Round(totalVenda * Convert.ToDouble(txtPAcres.Text) / 100, 2).ToString();
            atualizaSaldo();
        }

        private void txtVlrDesc_Leave(object sender, EventArgs e)
        {
            txtPDesc.Text = totalVenda > 0 ? Math.Round(Convert.ToDouble(txtVlrDesc.Text) * 100 / totalVenda, 8).ToString() : "0";
            atualizaSaldo();
        }

        private void txtPDesc_Leave(object sender, EventArgs e)
        {
            txtVlrDesc.Text = Math.Round(totalVenda * Convert.ToDouble(txtPDesc.Text) / 100, 2).ToString();
            atualizaSaldo();
        }

        void atualizaSaldo()
        {
            // This balance may go negative, unlike in txtForma_Leave, which floors it at zero.
            double rec = totalVenda + Convert.ToDouble(txtVlrAcres.Text) - Convert.ToDouble(txtVlrDesc.Text);
            txtSaldo.Text = Math.Round(rec - somaPagamentos(), 2).ToString();
            if (objCondic != null && objCondic.c_dupl != "N")
                zeraDuplicatas();
        }

        double somaPagamentos()
        {
            double total = 0;
            // Payments made with method 90 hold 0 here, so they never count toward coverage.
            foreach (CL_FormaPgto objPgto in objListPgto)
            {
                total += objPgto.f_vlrtot;
            }
            return total;
        }

        // The amount typed for the method chosen in the methods grid becomes a payment.
        private void txtForma_Leave(object sender, EventArgs e)
        {
            try
            {
                // The amount is read before the guards, so non-numeric text throws into the catch.
                // An amount of zero or less, no current method row, or a locked methods group adds
                // nothing.
                double valor = Convert.ToDouble(txtForma.Text);
                if (gvFormas.CurrentRow == null || valor <= 0 || !gbFormas.Enabled)
                    return;
                // Relies on the grid rows staying in the same order as objListFormasPgto.
                CL_FormaPgto forma = objListFormasPgto.ElementAt(gvFormas.CurrentRow.Index);
                // Method code 90 records a zero-valued payment, and below it enables issuing
                // whatever the balance. f_idfech is always 0 because objFechamento stays null. The
                // instalment count is read only when that box is visible and otherwise defaults to
                // 1. A null cost-centre SelectedValue converts to 0.
                CL_FormaPgto objForma = new CL_FormaPgto()
                {
                    f_vlrtot = forma.f_codigo == 90 ? 0 : valor,
                    f_codigo = forma.f_codigo,
                    f_descri = forma.f_descri,
                    f_tipo = forma.f_tipo,
                    f_codsefaz = forma.f_codsefaz,
                    f_idfech = objFechamento != null ? objFechamento.f_id : 0,
                    f_ccusto = Convert.ToInt32(cmbCentro.SelectedValue),
                    f_cnpjpgto = forma.f_cnpjpgto,
                    f_tef = forma.f_tef,
                    f_nrparcela = txtQtdeParcela.Visible ? Convert.ToInt32(txtQtdeParcela.Text.Replace(".", "")) : 1
                };
                // SEFAZ code 99 carries a description; an empty box falls back to the generic
                // text.
                if (forma.f_codsefaz == 99)
                    objForma.f_cforma = txtDescricaoOutras.Text.Trim() == "" ? "OUTRAS FORMAS DE PAGAMENTO" : txtDescricaoOutras.Text.Trim();
                // A due date is taken only from a visible box holding ten characters;
                // Convert.ToDateTime throws on a text it cannot read.
                if (txtVctoDeb.Visible && txtVctoDeb.Text.Trim().Length == 10)
                    objForma.f_vcto = Convert.ToDateTime(txtVctoDeb.Text);
                objListPgto.Add(objForma);
                // Setting DataSource to null first forces a rebind. A List<T> raises no change
                // events, so reassigning the same list alone would not refresh the grid.
                gvPgto.DataSource = null;
                gvPgto.DataSource = objListPgto;
                txtForma.Text = "0";
                // After the first payment the data group can no longer be confirmed; button1_Click
                // reverses this.
                btn_confirma.Enabled = false;
                gbPgto.Enabled = true;

                double rec = Math.Round(totalVenda + Convert.ToDouble(txtVlrAcres.Text) - Convert.ToDouble(txtVlrDesc.Text), 2);
                double pago = somaPagamentos();
                txtTotPgto.Text = pago.ToString();
                // The balance is floored at zero and any excess is shown as change, e.g. with 100
                // due and 120 paid, the balance is 0 and the change is 20.
                txtSaldo.Text = Math.Max(0, Math.Round(rec - pago, 2)).ToString();
                txtTroco.Text = pago > rec ? Math.Round(pago - rec, 2).ToString() : "0";
                if (forma.f_codigo == 90 || pago >= rec)
                {
                    // Full coverage enables issuing, except for the emp_emissor value compared
                    // here.
                    btn_emite.Enabled = objEmpresa.emp_emissor != "AIRSOFT";
                    btn_emite.Focus();
                }
                verificaTotal();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Once the payments cover the sale the data group is locked; a condition that makes
        // instalments then opens them for the note (NFC-e and sales).
        void verificaTotal()
        {
            double rec = totalVenda + Convert.ToDouble(txtVlrAcres.Text) - Convert.ToDouble(txtVlrDesc.Text);
            // The sum is compared with the rounded amount due, so 100.004 due is covered by
            // 100.00.
            if (somaPagamentos() >= Math.Round(rec, 2))
            {
                gbDados.Enabled = false;
                bool dupl = objCondic != null && objCondic.c_dupl != "N" && (tipo == "NFCE" || tipo == "PV");
                gbDuplicatas.Visible = dupl;
                gbDuplicatas.Enabled = dupl;
                if (dupl)
                    zeraDuplicatas();
            }
        }

        // Same rule as somaCents of the other billing screens: the last instalment takes what
        // rounding left over, against the sale plus surcharge minus discount and down payment.
        private void somaCents(int parcela, NumericBox.NumericBox txtParcela)
        {
            try
            {
                NumericBox.NumericBox[] v = valores();
                double parciais = 0;
                // Sums instalments 1 to parcela, including the one being corrected, then adds the
                // shortfall to it. For example, 100 split as 33.33 three times sums to 99.99, so
                // the third becomes 33.34. The i < 12 guard keeps the index inside the twelve
                // boxes.
                for (int i = 0; i < parcela && i < 12; i++)
                    parciais += Convert.ToDouble(v[i].Text);
                double total = objMovnf.nf_totnota + Convert.ToDouble(txtVlrAcres.Text) - Convert.ToDouble(txtVlrDesc.Text) - Convert.ToDouble(txtEntrada.Text);
                txtParcela.Text = Math.Round(Convert.ToDouble(txtParcela.Text) + total - parciais, 2).ToString();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        NumericBox.NumericBox[] valores()
        {
            // Index 0 is instalment 1; prazo and espalhaSaldo use the same order.
            return new[] { txtValor1, txtValor2, txtValor3, txtValor4, txtValor5, txtValor6, txtValor7, txtValor8, txtValor9, txtValor10, txtValor11, txtValor12 };
        }

        // Leaving instalment n (7 to 11) spreads what is left of the sale evenly over instalment
        // n+1 up to the last later instalment holding a value, as the handlers of instalments 1
        // to 6 do.
        void espalhaSaldo(int n)
        {
            try
            {
                NumericBox.NumericBox[] v = valores();
                // What is still owed after the down payment and instalments 1 to n.
                double saldo = objMovnf.nf_totnota + Convert.ToDouble(txtVlrAcres.Text) - Convert.ToDouble(txtVlrDesc.Text) - Convert.ToDouble(txtEntrada.Text);
                for (int i = 0; i < n; i++)
                    saldo -= Convert.ToDouble(v[i].Text);
                saldo = Math.Round(saldo, 2);
                if (saldo > 0)
                {
                    int ultima = n + 1;
                    // Finds the highest instalment after n that already holds a value. If there is
                    // none, only n+1 receives the rest.
                    for (int k = n + 2; k <= 12; k++)
                        if (Convert.ToDouble(v[k - 1].Text) > 0) ultima = k;
                    for (int k = n + 1; k <= ultima; k++)
                        v[k - 1].Text = (saldo / (ultima - n)).ToString();
                    if (ultima > n + 1)
                        somaCents(ultima, v[ultima - 1]);
                }
                else
                {
                    // A balance of zero or less clears the instalments after n; a negative balance
                    // also shows a warning.
                    zeraProximasParcelas(n);
                    if (saldo < 0)
                        MessageBox.Show("Total das Parcelas é maior que total da venda!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtValor7_Leave(object sender, EventArgs e) { espalhaSaldo(7); }
        private void txtValor8_Leave(object sender, EventArgs e) { espalhaSaldo(8); }
        private void txtValor9_Leave(object sender, EventArgs e) { espalhaSaldo(9); }
        private void txtValor10_Leave(object sender, EventArgs e) { espalhaSaldo(10); }
        private void txtValor11_Leave(object sender, EventArgs e) { espalhaSaldo(11); }

        // A term other than "0" sets the due date counted from today; when that instalment's
        // amount is still zero, the sale is split evenly over instalments 1 to n.
        void prazo(int n)
        {
            try
            {
                NumericBox.NumericBox[] p = { txtPrazo1, txtPrazo2, txtPrazo3, txtPrazo4, txtPrazo5, txtPrazo6, txtPrazo7, txtPrazo8, txtPrazo9, txtPrazo10, txtPrazo11, txtPrazo12 };
                MaskedTextBox[] d = { txtDt1, txtDt2, txtDt3, txtDt4, txtDt5, txtDt6, txtDt7, txtDt8, txtDt9, txtDt10, txtDt11, txtDt12 };
                NumericBox.NumericBox[] v = valores();
                // The exact text "0" ends here without touching the date or values. Empty text
                // reaches Convert.ToInt32 and throws into the catch.
                if (p[n - 1].Text == "0")
                    return;
                // Dots are stripped before the term is read as days, and the date is written in
                // the current culture's short format.
                d[n - 1].Text = DateTime.Now.AddDays(Convert.ToInt32(p[n - 1].Text.Replace(".", ""))).ToShortDateString();
                // Existing values are kept. Only a zero value in instalment n triggers the even
                // split, which then overwrites instalments 1 to n.
                if (Convert.ToDouble(v[n - 1].Text) == 0)
                {
                    double total = objMovnf.nf_totnota + Convert.ToDouble(txtVlrAcres.Text) - Convert.ToDouble(txtVlrDesc.Text) - Convert.ToDouble(txtEntrada.Text);
                    for (int i = 0; i < n; i++)
                        v[i].Text = Math.Round(total / n, 2).ToString();
                    somaCents(n, v[n - 1]);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtPrazo1_Leave(object sender, EventArgs e) { prazo(1); }
        private void txtPrazo2_Leave(object sender, EventArgs e) { prazo(2); }
        private void txtPrazo3_Leave(object sender, EventArgs e) { prazo(3); }
        private void txtPrazo4_Leave(object sender, EventArgs e) { prazo(4); }
        private void txtPrazo5_Leave(object sender, EventArgs e) { prazo(5); }
        private void txtPrazo6_Leave(object sender, EventArgs e) { prazo(6); }
        private void txtPrazo7_Leave(object sender, EventArgs e) { prazo(7); }
        private void txtPrazo8_Leave(object sender, EventArgs e) { prazo(8); }
        private void txtPrazo9_Leave(object sender, EventArgs e) { prazo(9); }
        private void txtPrazo10_Leave(object sender, EventArgs e) { prazo(10); }
        private void txtPrazo11_Leave(object sender, EventArgs e) { prazo(11); }
        private void txtPrazo12_Leave(object sender, EventArgs e) { prazo(12); }
    }
}
