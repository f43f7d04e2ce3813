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
    public class Frm_PesqVendedor : Form
    {
        public CL_Convenio convenio { get; private set; }

        string con;
        readonly TextBox txtPesquisa = new TextBox { Left = 10, Top = 12, Width = 360, Name = "txtPesquisa" };
        readonly DataGridView gvVendedor = new DataGridView { Left = 10, Top = 42, Width = 460, Height = 300, Name = "gvVendedor",
            AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public Frm_PesqVendedor()
        {
            Text = "Pesquisa de Vendedores";
            Name = "Frm_PesqVendedor";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(480, 390);
            gvVendedor.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Código", DataPropertyName = "con_cod", Width = 70 });
            gvVendedor.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Nome", DataPropertyName = "con_nome", Width = 330 });
            Button btnPesquisa = new Button { Text = "Pesquisar", Left = 380, Top = 10, Width = 90 };
            Button btnOk = new Button { Text = "OK", Left = 290, Top = 352, Width = 85, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnCancela = new Button { Text = "Cancelar", Left = 385, Top = 352, Width = 85, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnPesquisa.Click += (s, e) => pesquisar();
            btnOk.Click += (s, e) => selecionar();
            gvVendedor.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) selecionar(); };
            txtPesquisa.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; pesquisar(); } };
            CancelButton = btnCancela;
            Controls.AddRange(new Control[] { txtPesquisa, btnPesquisa, gvVendedor, btnOk, btnCancela });
        }

        public DialogResult ShowDialog(string con)
        {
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
            if (gvVendedor.CurrentRow == null) return;
            convenio = (CL_Convenio)gvVendedor.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
        }
    }
}
