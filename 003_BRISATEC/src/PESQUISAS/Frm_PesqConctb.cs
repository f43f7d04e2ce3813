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
    public class Frm_PesqConctb : Form
    {
        public CL_Conctb conctb { get; private set; }

        readonly string con;
        readonly TextBox txtPesquisa = new TextBox { Left = 10, Top = 12, Width = 560, Name = "txtPesquisa" };
        readonly DataGridView gvConctb = new DataGridView { Left = 10, Top = 42, Width = 660, Height = 330, Name = "gvConctb",
            AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public Frm_PesqConctb(string con)
        {
            this.con = con;
            Text = "Pesquisa do Plano de Contas";
            Name = "Frm_PesqConctb";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(680, 420);
            gvConctb.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Conta", DataPropertyName = "con_cod", Width = 130 });
            gvConctb.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Reduzida", DataPropertyName = "con_reduz", Width = 80 });
            gvConctb.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Nome", DataPropertyName = "con_nome", Width = 330 });
            gvConctb.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Tipo", DataPropertyName = "con_tipo", Width = 50 });
            Button btnPesquisa = new Button { Text = "Pesquisar", Left = 580, Top = 10, Width = 90 };
            Button btnOk = new Button { Text = "OK", Left = 490, Top = 382, Width = 85, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnCancela = new Button { Text = "Cancelar", Left = 585, Top = 382, Width = 85, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnPesquisa.Click += (s, e) => pesquisar();
            btnOk.Click += (s, e) => selecionar();
            gvConctb.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) selecionar(); };
            txtPesquisa.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; pesquisar(); } };
            Load += (s, e) => pesquisar();
            CancelButton = btnCancela;
            Controls.AddRange(new Control[] { txtPesquisa, btnPesquisa, gvConctb, btnOk, btnCancela });
        }

        void pesquisar()
        {
            try
            {
                var lista = new NG_Conctb().listar(txtPesquisa.Text.Trim(), "1", "", "", "", "T", "", con);
                if (lista == null)
                    MessageBox.Show("Erro ao listar as contas", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            if (gvConctb.CurrentRow == null) return;
            conctb = (CL_Conctb)gvConctb.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
        }
    }
}
