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
    public class Frm_PesqProdutos : Form
    {
        public CL_Est est { get; private set; }

        protected string con;
        protected readonly TextBox txtPesquisa = new TextBox { Left = 10, Top = 12, Width = 560, Name = "txtPesquisa" };
        protected readonly DataGridView gvProdutos = new DataGridView { Left = 10, Top = 42, Width = 660, Height = 330, Name = "gvProdutos",
            AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public Frm_PesqProdutos()
        {
            Text = "Pesquisa de Produtos";
            Name = "Frm_PesqProdutos";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(680, 420);
            gvProdutos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Código", DataPropertyName = "est_cod", Width = 110 });
            gvProdutos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Descrição", DataPropertyName = "est_nome", Width = 300 });
            gvProdutos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Unid.", DataPropertyName = "est_unid", Width = 50 });
            gvProdutos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Preço", DataPropertyName = "est_pcven", Width = 85, DefaultCellStyle = { Format = "N2" } });
            gvProdutos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Estoque", DataPropertyName = "est_qtde", Width = 85, DefaultCellStyle = { Format = "N3" } });
            Button btnPesquisa = new Button { Text = "Pesquisar", Left = 580, Top = 10, Width = 90 };
            Button btnOk = new Button { Text = "OK", Left = 490, Top = 382, Width = 85, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnCancela = new Button { Text = "Cancelar", Left = 585, Top = 382, Width = 85, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnPesquisa.Click += (s, e) => pesquisar();
            btnOk.Click += (s, e) => selecionar();
            gvProdutos.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) selecionar(); };
            txtPesquisa.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; pesquisar(); } };
            CancelButton = btnCancela;
            Controls.AddRange(new Control[] { txtPesquisa, btnPesquisa, gvProdutos, btnOk, btnCancela });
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
                gvProdutos.DataSource = lista;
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
            if (gvProdutos.CurrentRow == null) return;
            est = (CL_Est)gvProdutos.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
        }
    }
}
