using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.KART
{
    /// <summary>
    /// Search of the heats of a day, optionally by pilot name, through NG_Bateria.listar. The
    /// chosen heat's race number is read from corrida; closing without a pick leaves it 0.
    /// </summary>
    public class Frm_PesqBateria : Form
    {
        public int corrida { get; private set; }

        readonly string con;
        readonly DateTimePicker dtData = new DateTimePicker { Left = 60, Top = 10, Width = 110, Format = DateTimePickerFormat.Short };
        readonly TextBox txtNome = new TextBox { Left = 235, Top = 10, Width = 220, CharacterCasing = CharacterCasing.Upper };
        readonly DataGridView gvBaterias = new DataGridView { Left = 10, Top = 45, Width = 660, Height = 300, Name = "gvBaterias",
            AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public Frm_PesqBateria(string con)
        {
            this.con = con;
            Name = "Frm_PesqBateria";
            Text = "Pesquisa de Baterias";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(680, 390);
            dtData.Value = DateTime.Today;
            gvBaterias.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Corrida", DataPropertyName = "b_corrida", Width = 65 });
            gvBaterias.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Bateria", DataPropertyName = "b_bateria", Width = 65 });
            gvBaterias.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Data", DataPropertyName = "b_data", Width = 85 });
            gvBaterias.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Início", DataPropertyName = "b_horai", Width = 60 });
            gvBaterias.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Kart", DataPropertyName = "b_kart", Width = 50 });
            gvBaterias.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Piloto", DataPropertyName = "b_nomepart", Width = 200 });
            Button btnPesquisa = new Button { Text = "Pesquisar", Left = 465, Top = 9, Width = 90 };
            Button btnOk = new Button { Text = "OK", Left = 490, Top = 355, Width = 85, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnCancela = new Button { Text = "Cancelar", Left = 585, Top = 355, Width = 85, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnPesquisa.Click += (s, e) => pesquisar();
            btnOk.Click += (s, e) => selecionar();
            gvBaterias.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) selecionar(); };
            AcceptButton = btnPesquisa;
            CancelButton = btnCancela;
            Controls.AddRange(new Control[] { new Label { Text = "Data:", Left = 10, Top = 14, Width = 45 }, dtData,
                new Label { Text = "Piloto:", Left = 180, Top = 14, Width = 50 }, txtNome, btnPesquisa, gvBaterias, btnOk, btnCancela });
            Load += (s, e) => pesquisar();
        }

        void pesquisar()
        {
            try
            {
                List<CL_Bateria> lista = new NG_Bateria().listar(dtData.Value.ToShortDateString(), txtNome.Text.Trim(), 0, con);
                if (lista == null)
                {
                    MessageBox.Show("Erro ao listar as baterias", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                gvBaterias.DataSource = lista;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void selecionar()
        {
            if (gvBaterias.CurrentRow == null) return;
            corrida = ((CL_Bateria)gvBaterias.CurrentRow.DataBoundItem).b_corrida;
            DialogResult = DialogResult.OK;
        }
    }
}
