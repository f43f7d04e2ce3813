using System;
using System.Linq;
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
    public class Frm_PesqCondic : Form
    {
        public CL_Condic condic { get; private set; }

        string con;
        int tipo, tipoNFe;
        readonly TextBox txtPesquisa = new TextBox { Left = 10, Top = 12, Width = 460, Name = "txtPesquisa" };
        readonly DataGridView gvCondic = new DataGridView { Left = 10, Top = 42, Width = 560, Height = 300, Name = "gvCondic",
            AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public Frm_PesqCondic()
        {
            Text = "Pesquisa de Condições de Pagamento";
            Name = "Frm_PesqCondic";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(580, 390);
            gvCondic.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Código", DataPropertyName = "c_cod", Width = 70 });
            gvCondic.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Descrição", DataPropertyName = "c_nome", Width = 330 });
            gvCondic.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "CFOP", DataPropertyName = "c_cfisc", Width = 80 });
            Button btnPesquisa = new Button { Text = "Pesquisar", Left = 480, Top = 10, Width = 90 };
            Button btnOk = new Button { Text = "OK", Left = 390, Top = 352, Width = 85, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnCancela = new Button { Text = "Cancelar", Left = 485, Top = 352, Width = 85, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnPesquisa.Click += (s, e) => pesquisar();
            btnOk.Click += (s, e) => selecionar();
            gvCondic.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) selecionar(); };
            txtPesquisa.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; pesquisar(); } };
            CancelButton = btnCancela;
            Controls.AddRange(new Control[] { txtPesquisa, btnPesquisa, gvCondic, btnOk, btnCancela });
        }

        /// <summary>
        /// tipo 1 lists sales terms, 2 the others, 0 all; tipoNFe 1 entry CFOPs, 2 exit CFOPs, 0 all.
        /// </summary>
        public DialogResult ShowDialog(string con, int tipo, int tipoNFe)
        {
            this.con = con;
            this.tipo = tipo;
            this.tipoNFe = tipoNFe;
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
                    gvCondic.DataSource = null;
                    return;
                }
                string texto = txtPesquisa.Text.Trim().ToUpper();
                gvCondic.DataSource = texto == "" ? lista
                    : lista.Where(c => c.c_cod.ToString() == texto || (c.c_nome ?? "").ToUpper().Contains(texto)).ToList();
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
