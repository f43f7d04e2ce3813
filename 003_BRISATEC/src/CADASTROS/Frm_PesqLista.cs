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
    public class Frm_PesqLista<T> : Form where T : class
    {
        readonly Func<string, List<T>> fonte;
        protected string con;
        protected T escolhido;
        protected readonly TextBox txtPesquisa = new TextBox { Left = 10, Top = 12, Width = 460, Name = "txtPesquisa" };
        protected readonly DataGridView gvLista = new DataGridView { Left = 10, Top = 42, Width = 560, Height = 330, Name = "gvLista",
            AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        /// <summary>A search over fonte, which lists the rows for the typed text.</summary>
        public Frm_PesqLista(string titulo, Func<string, List<T>> fonte, params string[] colunas) : this(titulo, colunas)
        {
            this.fonte = fonte;
        }

        /// <summary>The row chosen; null when the dialog closed without a pick.</summary>
        public T selecionado { get { return escolhido; } }

        protected Frm_PesqLista(string titulo, params string[] colunas)
        {
            Text = titulo;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(580, 420);
            // colunas holds pairs of header text and property name.
            for (int i = 0; i + 1 < colunas.Length; i += 2)
                gvLista.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = colunas[i], DataPropertyName = colunas[i + 1], Width = i == 2 ? 330 : 90 });
            Button btnPesquisa = new Button { Text = "Pesquisar", Left = 480, Top = 10, Width = 90 };
            Button btnOk = new Button { Text = "OK", Left = 390, Top = 382, Width = 85, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnCancela = new Button { Text = "Cancelar", Left = 485, Top = 382, Width = 85, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnPesquisa.Click += (s, e) => pesquisar();
            btnOk.Click += (s, e) => selecionar();
            gvLista.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) selecionar(); };
            txtPesquisa.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; pesquisar(); } };
            CancelButton = btnCancela;
            Controls.AddRange(new Control[] { txtPesquisa, btnPesquisa, gvLista, btnOk, btnCancela });
            Shown += (s, e) => pesquisar();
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
