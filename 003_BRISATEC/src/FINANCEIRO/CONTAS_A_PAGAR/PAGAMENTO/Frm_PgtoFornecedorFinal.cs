/*
 * Settles the payable titles that are marked for payment. The constructor binds the grid to the
 * marked titles, fills the bank list with no blank entry, and computes the totals. totaliza adds
 * up dup_vlpgto of the marked titles and applies the interest or discount. It runs when the
 * interest box loses focus and again at the start of pagar, so the amounts used always match the
 * current text. pagar checks the input, hands the whole list to NG_Duppag.pagarFornec, offers the
 * receipt, and then closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRISATEC.TELA_RELATORIO;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.PAGAMENTO
{
    /// <summary>
    /// Pays the payable titles marked (dup_pagar) in the list it is handed, each for its dup_vlpgto:
    /// the user picks the paying bank, the date, the history and the interest (positive) or
    /// discount (negative), and NG_Duppag.pagarFornec settles them with one receipt, which can
    /// then be printed. objParticip is the supplier when every title is his, else null.
    /// </summary>
    public partial class Frm_PgtoFornecedorFinal : Form
    {
        /// <summary>
        /// A null list becomes empty, so titulosMarcados and totaliza never see null.
        /// </summary>
        List<CL_Duppag> objListDuppag;
        CL_Particip objParticip;
        CL_Empresa objEmpresa;
        CL_Dalbetor objDalbetor;
        string con;
        /// <summary>
        /// Sum of the marked titles, rounded to 2 places, before interest or discount. Only
        /// totaliza sets it.
        /// </summary>
        double totalTitulos;

        public Frm_PgtoFornecedorFinal(List<CL_Duppag> objListDuppag, CL_Particip objParticip, CL_Empresa objEmpresa, CL_Dalbetor objDalbetor, string con)
        {
            InitializeComponent();
            // Only the designer columns are shown, each bound through its DataPropertyName.
            gvTitulos.AutoGenerateColumns = false;
            this.objListDuppag = objListDuppag ?? new List<CL_Duppag>();
            this.objParticip = objParticip;
            this.objEmpresa = objEmpresa;
            this.objDalbetor = objDalbetor;
            this.con = con;

            txtPgto.Text = DateTime.Now.ToShortDateString();
            // The grid gets a new list built once here. Marks changed later in objListDuppag do
            // not change what it shows.
            gvTitulos.DataSource = titulosMarcados();
            try
            {
                List<CL_Bancos> bancos = new NG_Bancos().listar(con, "", 0);
                if (bancos != null)
                {
                    cmbBanco.DisplayMember = "bco_nome";
                    cmbBanco.ValueMember = "bco_cod";
                    cmbBanco.DataSource = bancos;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            totaliza();
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            pagar();
        }

        private void txtJurDesc_Leave(object sender, EventArgs e)
        {
            totaliza();
        }

        /// <summary>The titles marked to be paid (dup_pagar), in list order.</summary>
        List<CL_Duppag> titulosMarcados()
        {
            List<CL_Duppag> lista = new List<CL_Duppag>();
            foreach (CL_Duppag d in objListDuppag)
            {
                if (d.dup_pagar)
                    lista.Add(d);
            }
            return lista;
        }

        /// <summary>
        /// Text that does not parse counts as 0, so a bad entry neither blocks the totals nor
        /// changes them.
        /// </summary>
        double jurDesc()
        {
            double v;
            return double.TryParse(txtJurDesc.Text.Trim(), out v) ? v : 0;
        }

        void totaliza()
        {
            double soma = 0;
            foreach (CL_Duppag d in titulosMarcados())
                soma += d.dup_vlpgto;
            totalTitulos = Math.Round(soma, 2);
            txtTotTitulos.Text = totalTitulos.ToString("N2");
            // For example, titles of 100.00 and 50.50 with -10 give Títulos 150.50 and a total to
            // pay of 140.50.
            txtTotal.Text = (totalTitulos + jurDesc()).ToString("N2");
        }

        void pagar()
        {
            try
            {
                // Recomputed here because the interest may have been typed without leaving the
                // box.
                totaliza();
                List<CL_Duppag> marcados = titulosMarcados();
                DateTime pgto;
                // A zero total also stops payment, for example when every marked title has
                // dup_vlpgto 0.
                if (marcados.Count == 0 || totalTitulos == 0)
                {
                    MessageBox.Show("Nenhum título marcado para pagamento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!DateTime.TryParse(txtPgto.Text, out pgto))
                {
                    MessageBox.Show("Data de pagamento inválida", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // SelectedItem is null when the bank list is empty or could not be loaded.
                CL_Bancos banco = cmbBanco.SelectedItem as CL_Bancos;
                if (banco == null)
                {
                    MessageBox.Show("Selecione o banco do pagamento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                string historico = txtHistorico.Text.Trim();
                double jur = jurDesc();

                // The whole list goes to pagarFornec, marked or not, together with the rounded
                // titles total. A null result means nothing was paid.
                List<CL_Duppag> pagos = NG_Duppag.pagarFornec(objEmpresa, objDalbetor, objListDuppag, con, pgto, historico, banco, jur, totalTitulos, objParticip);
                if (pagos == null)
                {
                    MessageBox.Show("Não foi possível realizar o pagamento", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (MessageBox.Show("Pagamento realizado. Imprimir recibo?", "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Frm_ExibeRelatorio rel = new Frm_ExibeRelatorio(con);
                    // The receipt gets the marked titles, the grand total, and the titles total
                    // and the interest separately.
                    rel.ShowDialog(marcados, objParticip, objEmpresa, historico, totalTitulos + jur, totalTitulos, jur);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
