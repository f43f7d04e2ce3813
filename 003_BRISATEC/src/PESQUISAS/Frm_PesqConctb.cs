/*
 * Modal picker over the chart of accounts. The Load event, the Pesquisar button and Enter in the
 * text box all go through pesquisar, which rebinds the grid from NG_Conctb.listar. selecionar
 * turns the current row into the result and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Chart of accounts search: it opens listing every account and the typed text lists the
    /// accounts whose name contains it (NG_Conctb.listar type "1"). A double-click or OK puts the
    /// row in conctb; closing without a pick leaves it null.
    /// </summary>
    public partial class Frm_PesqConctb : Form
    {
        public CL_Conctb conctb { get; private set; }

        readonly string con;

        public Frm_PesqConctb(string con)
        {
            InitializeComponent();
            this.con = con;
            // Turned off so the grid shows only the columns defined in the designer, bound by
            // DataPropertyName, and not one column per property of CL_Conctb.
            gvConctb.AutoGenerateColumns = false;
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            pesquisar();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            selecionar();
        }

        private void gvConctb_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the header is double-clicked, and that must not pick a row.
            if (e.RowIndex >= 0)
            {
                selecionar();
            }
        }

        private void txtPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Stops the Enter key from also being processed by the text box.
                e.SuppressKeyPress = true;
                pesquisar();
            }
        }

        private void Frm_PesqConctb_Load(object sender, EventArgs e)
        {
            pesquisar();
        }

        void pesquisar()
        {
            try
            {
                var lista = new NG_Conctb().listar(txtPesquisa.Text.Trim(), "1", "", "", "", "T", "", con);
                if (lista == null)
                    MessageBox.Show("Erro ao listar as contas", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // This runs even when lista is null, so a failed listing empties the grid instead
                // of leaving stale rows.
                gvConctb.DataSource = lista;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void selecionar()
        {
            // CurrentRow is null when the search returned no rows. In that case conctb stays unset
            // and the dialog stays open.
            if (gvConctb.CurrentRow == null) return;
            conctb = (CL_Conctb)gvConctb.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
        }
    }
}
