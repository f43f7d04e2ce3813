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
    public class Frm_PesqParticip : Form
    {
        public CL_Particip particip { get; private set; }

        protected string con;
        protected readonly TextBox txtPesquisa = new TextBox { Left = 10, Top = 12, Width = 560, Name = "txtPesquisa" };
        protected readonly DataGridView gvParticip = new DataGridView { Left = 10, Top = 42, Width = 660, Height = 330, Name = "gvParticip",
            AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public Frm_PesqParticip(string con)
        {
            this.con = con;
            Text = "Pesquisa de Participantes";
            Name = "Frm_PesqParticip";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(680, 420);
            gvParticip.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Código", DataPropertyName = "p_clicod", Width = 70 });
            gvParticip.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Nome", DataPropertyName = "p_nome", Width = 220 });
            gvParticip.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Fantasia", DataPropertyName = "p_fantas", Width = 130 });
            gvParticip.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "CPF/CNPJ", DataPropertyName = "p_cgc", Width = 110 });
            gvParticip.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Cidade", DataPropertyName = "p_cida", Width = 90 });
            gvParticip.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "UF", DataPropertyName = "p_est", Width = 35 });
            Button btnPesquisa = new Button { Text = "Pesquisar", Left = 580, Top = 10, Width = 90 };
            Button btnOk = new Button { Text = "OK", Left = 490, Top = 382, Width = 85, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnCancela = new Button { Text = "Cancelar", Left = 585, Top = 382, Width = 85, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnPesquisa.Click += (s, e) => pesquisar();
            btnOk.Click += (s, e) => selecionar();
            gvParticip.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) selecionar(); };
            txtPesquisa.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; pesquisar(); } };
            CancelButton = btnCancela;
            Controls.AddRange(new Control[] { txtPesquisa, btnPesquisa, gvParticip, btnOk, btnCancela });
        }

        void pesquisar()
        {
            try
            {
                var lista = new NG_Particip().listar(txtPesquisa.Text.Trim(), con, "3", 500, 0);
                if (lista == null)
                    MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                gvParticip.DataSource = lista;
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
