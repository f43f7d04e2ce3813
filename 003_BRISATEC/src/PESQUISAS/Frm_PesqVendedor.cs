/*
 * Modal salesperson search: ShowDialog(con) keeps the connection string, fills the grid once
 * through pesquisar, then opens the form; Enter in the box or the button runs pesquisar again with
 * the trimmed text, and selecionar reads the bound row and closes with OK.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Salesperson search. It opens listing every salesperson and the typed text lists those whose
    /// name contains it (NG_Convenio.listar). A double-click or OK puts the row in convenio;
    /// closing without a pick leaves it null.
    /// </summary>
    public partial class Frm_PesqVendedor : Form
    {
        public CL_Convenio convenio { get; private set; }

        string con;

        public Frm_PesqVendedor()
        {
            InitializeComponent();
            // Off so the grid shows only the designer columns, bound by con_cod and con_nome.
            gvVendedor.AutoGenerateColumns = false;
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            pesquisar();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            selecionar();
        }

        private void gvVendedor_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double click on the header, which must not select.
            if (e.RowIndex >= 0)
            {
                selecionar();
            }
        }

        private void txtPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Keeps the Enter from going on as a key press once the search has used it.
                e.SuppressKeyPress = true;
                pesquisar();
            }
        }

        public DialogResult ShowDialog(string con)
        {
            // Must be set before pesquisar, which passes it to listar and to gravaErro.
            this.con = con;
            pesquisar();
            return ShowDialog();
        }

        void pesquisar()
        {
            try
            {
                var lista = new NG_Convenio().listar(txtPesquisa.Text.Trim(), con);
                if (lista == null)
                    MessageBox.Show("Erro ao listar os vendedores", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A null list is still bound, so the grid is emptied after the message.
                gvVendedor.DataSource = lista;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void selecionar()
        {
            // With no current row, for instance after an empty result, the dialog stays open.
            if (gvVendedor.CurrentRow == null) return;
            convenio = (CL_Convenio)gvVendedor.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
        }
    }
}
