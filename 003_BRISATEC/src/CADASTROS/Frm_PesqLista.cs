using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    /// <summary>
    /// Common body of the search dialogs of the register screens: a text box, a grid filled by
    /// listar with the typed text, OK / double-click to choose the row (escolhido) and Cancel to
    /// leave it null.
    /// </summary>
    public partial class Frm_PesqLista<T> : Form where T : class
    {
        readonly Func<string, List<T>> fonte;
        protected string con;
        protected T escolhido;

        /// <summary>A search over fonte, which lists the rows for the typed text.</summary>
        public Frm_PesqLista(string titulo, Func<string, List<T>> fonte, params string[] colunas) : this(titulo, colunas)
        {
            this.fonte = fonte;
        }

        /// <summary>The row chosen; null when the dialog closed without a pick.</summary>
        public T selecionado { get { return escolhido; } }

        protected Frm_PesqLista(string titulo, params string[] colunas)
        {
            InitializeComponent();
            gvLista.AutoGenerateColumns = false;
            Text = titulo;
            // colunas holds pairs of header text and property name.
            for (int i = 0; i + 1 < colunas.Length; i += 2)
            {
                DataGridViewTextBoxColumn coluna = new DataGridViewTextBoxColumn();
                coluna.HeaderText = colunas[i];
                coluna.DataPropertyName = colunas[i + 1];
                coluna.Width = i == 2 ? 330 : 90;
                gvLista.Columns.Add(coluna);
            }
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            pesquisar();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            selecionar();
        }

        private void gvLista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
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

        private void Frm_PesqLista_Shown(object sender, EventArgs e)
        {
            pesquisar();
        }

        /// <summary>Rows for the typed text; null means the lookup failed.</summary>
        protected virtual List<T> listar(string texto)
        {
            return fonte(texto);
        }

        protected void pesquisar()
        {
            try
            {
                List<T> lista = listar(txtPesquisa.Text.Trim());
                if (lista == null)
                    MessageBox.Show("Erro ao listar os registros", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                gvLista.DataSource = lista;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void selecionar()
        {
            if (gvLista.CurrentRow == null) return;
            escolhido = gvLista.CurrentRow.DataBoundItem as T;
            DialogResult = DialogResult.OK;
        }
    }
}
