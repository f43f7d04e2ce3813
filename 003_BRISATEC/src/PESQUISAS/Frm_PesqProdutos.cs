/*
 * Product search dialog: pesquisar sends the trimmed text to NG_Est.listar and binds the result to
 * the grid. selecionar returns the current row through est and closes with OK. Open it with
 * ShowDialog(con) so that con is set before any search or error log.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Product search: the typed text lists the products whose name contains it (NG_Est.listar
    /// campo "1", as the screens that look a typed product up call it). A double-click or OK puts
    /// the row in est; closing without a pick leaves it null.
    /// </summary>
    public partial class Frm_PesqProdutos : Form
    {
        public CL_Est est { get; private set; }

        protected string con;

        public Frm_PesqProdutos()
        {
            InitializeComponent();
            gvProdutos.AutoGenerateColumns = false;
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            pesquisar();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            selecionar();
        }

        private void gvProdutos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                selecionar();
            }
        }

        private void txtPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Stops Enter from also being handled as an ordinary keystroke once it has started
                // the search.
                e.SuppressKeyPress = true;
                pesquisar();
            }
        }

        public DialogResult ShowDialog(string con)
        {
            this.con = con;
            return ShowDialog();
        }

        void pesquisar()
        {
            try
            {
                var lista = new NG_Est().listar(txtPesquisa.Text.Trim(), "1", "T", 0, 0, "est_cod", "N", con);
                if (lista == null)
                    MessageBox.Show("Erro ao listar os produtos", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A null list is still bound, which clears the rows of the previous search.
                gvProdutos.DataSource = lista;
                // Focus moves to the grid only when there are rows, so the user can pick with the
                // keyboard.
                if (lista != null && lista.Count > 0) gvProdutos.Focus();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void selecionar()
        {
            // With an empty grid the dialog stays open and est keeps its earlier value.
            if (gvProdutos.CurrentRow == null) return;
            est = (CL_Est)gvProdutos.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
        }
    }
}
