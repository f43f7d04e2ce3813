/*
 * Payment-terms picker that must be opened through ShowDialog(con, tipo, tipoNFe). That overload
 * stores the connection and filters that later searches reuse, fills the grid once, then shows the
 * form modally. Every search re-reads the whole list from NG_Condic.listar and filters it in
 * memory. selecionar returns the current row with DialogResult OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Payment terms search. It opens listing NG_Condic.listar(tipo, tipoNFe) and the typed text
    /// narrows that list to terms whose code or name contains it. A double-click or OK puts the row
    /// in condic; closing without a pick leaves it null.
    /// </summary>
    public partial class Frm_PesqCondic : Form
    {
        public CL_Condic condic { get; private set; }

        /// <summary>
        /// Set only by the ShowDialog overload. If the plain ShowDialog is used, con stays null and
        /// tipo and tipoNFe stay 0 when a search runs.
        /// </summary>
        string con;
        int tipo, tipoNFe;

        public Frm_PesqCondic()
        {
            InitializeComponent();
            gvCondic.AutoGenerateColumns = false;
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            pesquisar();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            selecionar();
        }

        private void gvCondic_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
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
                e.SuppressKeyPress = true;
                pesquisar();
            }
        }

        /// <summary>
        /// tipo 1 lists sales terms, 2 the others, 0 all; tipoNFe 1 entry CFOPs, 2 exit CFOPs, 0 all.
        /// </summary>
        public DialogResult ShowDialog(string con, int tipo, int tipoNFe)
        {
            this.con = con;
            this.tipo = tipo;
            this.tipoNFe = tipoNFe;
            // Fills the grid before the form appears, since the form has no Load handler that
            // searches.
            pesquisar();
            return ShowDialog();
        }

        void pesquisar()
        {
            try
            {
                var lista = new NG_Condic().listar(tipo, tipoNFe, "", con);
                if (lista == null)
                {
                    MessageBox.Show("Erro ao listar as condições de pagamento", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Cleared here because the return below skips the later bindings.
                    gvCondic.DataSource = null;
                    return;
                }
                // Upper-cased so the name test below ignores case. The code test compares against
                // this same text.
                string texto = txtPesquisa.Text.Trim().ToUpper();
                if (texto == "")
                {
                    gvCondic.DataSource = lista;
                    return;
                }
                List<CL_Condic> filtrada = new List<CL_Condic>();
                foreach (CL_Condic c in lista)
                {
                    // The code must match exactly, while the name only has to contain the text.
                    // Typing 30 keeps code 30 and a term named 30/60 DIAS, but not code 130 unless
                    // its name holds 30. A null name counts as empty.
                    if (c.c_cod.ToString() == texto || (c.c_nome ?? "").ToUpper().Contains(texto))
                    {
                        filtrada.Add(c);
                    }
                }
                gvCondic.DataSource = filtrada;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void selecionar()
        {
            if (gvCondic.CurrentRow == null) return;
            condic = (CL_Condic)gvCondic.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
        }
    }
}
