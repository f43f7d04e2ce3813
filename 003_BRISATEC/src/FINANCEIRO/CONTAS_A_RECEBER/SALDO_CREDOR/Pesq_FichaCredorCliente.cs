/*
 * Shows one customer's credit movements for a date range with a running balance. The constructor
 * sets default dates. For a positive customer code, it also hooks Load so the list appears as soon
 * as the form opens. Otherwise, choosing a participant in the search, leaving the code field, or
 * pressing the button each calls consultar. consultar reads the code, fills the name, and fetches
 * the list. It then fills the credit, debit and balance fields of the returned objects before
 * binding them to the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRISATEC.PESQUISAS;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR
{
    /// <summary>
    /// A customer's credit ledger (mov_creditos): every credit ("C") and use ("D") in the period
    /// with the running balance, and the balance up to the end date. Opened for one customer
    /// (Frm_ApropriarSaldo, Frm_EncerraPedido) or with customer 0 from the menu, where the
    /// customer is typed or searched. The text argument narrows the list to a CNPJ/CPF.
    /// </summary>
    public partial class Pesq_FichaCredorCliente : Form
    {
        string con;
        string cgc;

        public Pesq_FichaCredorCliente(string con, string cgc, int clicod)
        {
            InitializeComponent();
            gvCreditos.AutoGenerateColumns = false;
            this.con = con;
            this.cgc = cgc;

            // The default period runs from January 1 of the current year to today.
            txtDataI.Text = new DateTime(DateTime.Now.Year, 1, 1).ToShortDateString();
            txtDataF.Text = DateTime.Now.ToShortDateString();
            if (clicod > 0)
            {
                txtCliente.Text = clicod.ToString();
                // Load is hooked only here, so opening with code 0 leaves the grid empty until a
                // code is entered.
                this.Load += new System.EventHandler(this.Pesq_FichaCredorCliente_Load);
            }
        }

        private void Pesq_FichaCredorCliente_Load(object sender, EventArgs e)
        {
            consultar();
        }

        private void btnPesqCli_Click(object sender, EventArgs e)
        {
            Frm_PesqParticip frm = new Frm_PesqParticip(con);
            frm.ShowDialog();
            // A null participant means the search closed without a choice, and the field keeps its
            // old value.
            if (frm.particip != null)
            {
                txtCliente.Text = frm.particip.p_clicod.ToString();
                consultar();
            }
        }

        private void txtCliente_Leave(object sender, EventArgs e)
        {
            consultar();
        }

        private void btnConsulta_Click(object sender, EventArgs e)
        {
            consultar();
        }

        /// <summary>
        /// Lists the period's entries with the balance carried from before the start date.
        /// </summary>
        void consultar()
        {
            try
            {
                int clicod;
                // An empty, non-numeric, zero or negative code returns silently, so leaving the
                // field blank does nothing.
                if (!int.TryParse(txtCliente.Text.Trim(), out clicod) || clicod <= 0)
                    return;
                CL_Particip objParticip = new NG_Particip().buscaParticip(clicod.ToString(), con);
                txtNome.Text = objParticip != null ? objParticip.p_nome : "";

                DateTime dataI, dataF;
                // An unreadable date becomes DateTime.MinValue and is still passed to listar.
                if (!DateTime.TryParse(txtDataI.Text, out dataI)) dataI = DateTime.MinValue;
                if (!DateTime.TryParse(txtDataF.Text, out dataF)) dataF = DateTime.MinValue;

                List<CL_MovCreditos> lista = new NG_MovCreditos().listar(clicod, 0, "", 0, "", dataI, dataF, cgc, "N", con);
                if (lista == null)
                {
                    MessageBox.Show("Erro ao listar os créditos do cliente", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Starting from the balance at the day before the start date keeps start-day
                // entries from being counted twice. For example, a prior balance of 100 followed
                // by C 50 and D 30 gives rows of 150 and 120.
                double saldo = dataI == DateTime.MinValue ? 0 : NG_MovCreditos.buscaSaldo(clicod, dataI.AddDays(-1), con);
                foreach (CL_MovCreditos m in lista)
                {
                    // A cr_tipo other than "C" or "D" gets zero in both columns and leaves the
                    // balance unchanged.
                    m.cr_credito = m.cr_tipo == "C" ? m.cr_valor : 0;
                    m.cr_debito = m.cr_tipo == "D" ? m.cr_valor : 0;
                    saldo += m.cr_credito - m.cr_debito;
                    // Only the stored row value is rounded. The running sum keeps full precision.
                    m.cr_saldo = Math.Round(saldo, 2);
                }
                gvCreditos.DataSource = null;
                gvCreditos.DataSource = lista;
                // The closing balance comes from its own query up to the end date, not from the
                // last grid row.
                txtSaldo.Text = NG_MovCreditos.buscaSaldo(clicod, dataF, con).ToString("N2");
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
