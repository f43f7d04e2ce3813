/*
 * Loads three lookup lists into drop-down combos, each headed by a blank entry with code 0, and on
 * confirmation copies the chosen codes and the trimmed history into read-only properties. The
 * constructor does all loading with the given connection string. confirmar checks only the
 * history, so seller, centre and payment form may come back as 0.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR
{
    /// <summary>
    /// Asks for the seller, cost centre, payment form and history of a credit entry
    /// (Frm_ApropriarSaldo). The caller reads vendedor, ccusto, formapgto and historico after
    /// the dialog closes; cancelling leaves 0 and an empty history.
    /// </summary>
    public partial class Frm_HistCCustVend : Form
    {
        public int vendedor { get; private set; }
        public int ccusto { get; private set; }
        public int formapgto { get; private set; }
        // The caller slices the history into three lines of 35 characters (txtHistorico takes 105).
        public string historico { get; private set; } = "";

        string con;

        public Frm_HistCCustVend(string con)
        {
            InitializeComponent();
            this.con = con;

            try
            {
                // The filter comes first and the connection second here and for formas;
                // NG_Centrocustos takes them in the reverse order.
                var vendedores = new NG_Convenio().listar("", con);
                if (vendedores != null)
                {
                    // The blank entry at index 0 is the default selection, so a combo left
                    // untouched yields code 0.
                    vendedores.Insert(0, new CL_Convenio { con_cod = 0, con_nome = "" });
                    cmbVendedor.DisplayMember = "con_nome";
                    cmbVendedor.ValueMember = "con_cod";
                    cmbVendedor.DataSource = vendedores;
                }
                var centros = new NG_Centrocustos().listar(con, "");
                if (centros != null)
                {
                    centros.Insert(0, new CL_Centrocustos { c_id = 0, c_nome = "" });
                    cmbCentro.DisplayMember = "c_nome";
                    cmbCentro.ValueMember = "c_id";
                    cmbCentro.DataSource = centros;
                }
                var formas = new NG_FormaPgto().listar("", con);
                if (formas != null)
                {
                    formas.Insert(0, new CL_FormaPgto { f_codigo = 0, f_descri = "" });
                    cmbForma.DisplayMember = "f_descri";
                    cmbForma.ValueMember = "f_codigo";
                    cmbForma.DataSource = formas;
                }
            }
            catch (Exception ex)
            {
                // A failure stops the remaining lists from loading; the dialog still opens with
                // those combos empty.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            confirmar();
        }

        void confirmar()
        {
            // Whitespace-only text counts as empty, and the dialog stays open with focus on the
            // history box.
            if (txtHistorico.Text.Trim() == "")
            {
                MessageBox.Show("Informe o histórico", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtHistorico.Focus();
                return;
            }
            // An unloaded combo has no int SelectedValue, so the code falls back to 0.
            vendedor = cmbVendedor.SelectedValue is int ? (int)cmbVendedor.SelectedValue : 0;
            ccusto = cmbCentro.SelectedValue is int ? (int)cmbCentro.SelectedValue : 0;
            formapgto = cmbForma.SelectedValue is int ? (int)cmbForma.SelectedValue : 0;
            historico = txtHistorico.Text.Trim();
            // Setting DialogResult closes the modal dialog and returns OK to ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
