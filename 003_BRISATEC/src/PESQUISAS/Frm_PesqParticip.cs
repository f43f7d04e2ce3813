/*
 * Participant picker with no initial listing: the grid stays empty until the Pesquisar button or
 * Enter runs pesquisar. pesquisar rebinds the grid from NG_Particip.listar and moves focus to it
 * when rows come back. selecionar returns the current row with DialogResult OK.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Search for customers, suppliers and carriers: the typed text (name, trade name or CPF/CNPJ
    /// containing it) lists participants through NG_Particip.listar mode "3". A double-click or OK
    /// puts the row in particip; closing without a pick leaves it null.
    /// </summary>
    public partial class Frm_PesqParticip : Form
    {
        public CL_Particip particip { get; private set; }

        /// <summary>
        /// Protected, like the designer's text box and grid, so a derived form can run its own
        /// searches on the same connection.
        /// </summary>
        protected string con;

        public Frm_PesqParticip(string con)
        {
            InitializeComponent();
            this.con = con;
            gvParticip.AutoGenerateColumns = false;
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            pesquisar();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            selecionar();
        }

        private void gvParticip_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Skips header double-clicks, which arrive with RowIndex -1.
            if (e.RowIndex >= 0)
            {
                selecionar();
            }
        }

        private void txtPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Keeps the Enter key from also being processed by the text box.
                e.SuppressKeyPress = true;
                pesquisar();
            }
        }

        void pesquisar()
        {
            try
            {
                var lista = new NG_Particip().listar(txtPesquisa.Text.Trim(), con, "3", 500, 0);
                if (lista == null)
                    MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Bound even when lista is null, which empties the grid after a failed listing.
                gvParticip.DataSource = lista;
                // Focus moves only when there are rows, so the user can pick with the arrow keys
                // and OK. An empty result leaves focus where it was.
                if (lista != null && lista.Count > 0) gvParticip.Focus();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void selecionar()
        {
            if (gvParticip.CurrentRow == null) return;
            particip = (CL_Particip)gvParticip.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
        }
    }
}
