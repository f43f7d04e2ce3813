/*
 * Shows twelve invoice totals in text boxes and writes the edited numbers back onto the invoice
 * object through reflection. The campos table pairs each label with a CL_Movnf property name, and
 * txtCampos holds the boxes in the same order, so index i links label, property and box. The
 * constructor reads each property into its box as text; OK parses every box first and only then
 * sets any property, so one bad entry leaves the invoice untouched.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.OUTROS
{
    /// <summary>
    /// Lets the user type the invoice totals by hand (products, ICMS base/rate/value, ST base and
    /// value, IPI, freight, insurance, other expenses, discount and invoice total). OK writes them
    /// onto the invoice given; movnf is that same invoice, unchanged when the dialog is cancelled.
    /// </summary>
    public partial class Frm_AlteraTotais : Form
    {
        public CL_Movnf movnf { get; private set; }

        readonly string con;
        /// <summary>
        /// Column 0 is the label used in the warning; column 1 must be the exact property name,
        /// since GetProperty returns null for a name it cannot find and the following GetValue or
        /// SetValue call then throws.
        /// </summary>
        static readonly string[,] campos = {
            { "Total dos produtos", "nf_totiten" }, { "Base do ICMS", "nf_baseicm" }, { "Alíquota ICMS", "nf_aliq" },
            { "Valor do ICMS", "nf_toticm" }, { "Base do ICMS ST", "nf_subtri" }, { "Valor do ICMS ST", "nf_icmsub" },
            { "Valor do IPI", "nf_totipi" }, { "Frete", "nf_frete" }, { "Seguro", "nf_seguro" },
            { "Outras despesas", "nf_acesso" }, { "Desconto", "nf_totdesc" }, { "Total da nota", "nf_totnota" } };
        /// <summary>
        /// Filled in the constructor and must follow the row order of campos.
        /// </summary>
        readonly TextBox[] txtCampos;

        public Frm_AlteraTotais(string con, CL_Movnf objMovnf)
        {
            InitializeComponent();
            this.con = con;
            movnf = objMovnf;
            txtCampos = new TextBox[] { txtnf_totiten, txtnf_baseicm, txtnf_aliq, txtnf_toticm, txtnf_subtri, txtnf_icmsub,
                txtnf_totipi, txtnf_frete, txtnf_seguro, txtnf_acesso, txtnf_totdesc, txtnf_totnota };
            for (int i = 0; i < txtCampos.Length; i++)
            {
                object valor = typeof(CL_Movnf).GetProperty(campos[i, 1]).GetValue(objMovnf);
                txtCampos[i].Text = Convert.ToDouble(valor).ToString("N2");
            }
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                double[] valores = new double[txtCampos.Length];
                for (int i = 0; i < txtCampos.Length; i++)
                {
                    // The default style of TryParse accepts the group separators that N2 added, so
                    // an untouched box parses back to its shown value.
                    if (!double.TryParse(txtCampos[i].Text, out valores[i]))
                    {
                        MessageBox.Show("Valor inválido: " + campos[i, 0], "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCampos[i].Focus();
                        return;
                    }
                }
                // Writing starts only after every box has parsed. SetValue passes a double, so
                // each listed property must be double-typed, otherwise it throws into the catch
                // below.
                for (int i = 0; i < txtCampos.Length; i++)
                    typeof(CL_Movnf).GetProperty(campos[i, 1]).SetValue(movnf, valores[i]);
                // Setting DialogResult closes the modally shown form and reports OK to the caller.
                DialogResult = DialogResult.OK;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
