/*
 * Lists a day's heats in a read-only grid and returns the race number of the one the user picks.
 * The form searches on load and on each Pesquisar click, which is also the Enter key because it is
 * the accept button. OK and a row double-click both go through selecionar, which sets corrida and
 * closes with DialogResult.OK; Cancelar closes with Cancel.
 */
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
    public partial class Frm_PesqBateria : Form
    {
        public int corrida { get; private set; }

        readonly string con;

        public Frm_PesqBateria(string con)
        {
            InitializeComponent();
            // Turned off so the grid shows only the designer columns, which bind to CL_Bateria
            // properties through DataPropertyName.
            gvBaterias.AutoGenerateColumns = false;
            this.con = con;
            // Set before Load runs, so the first search lists today's heats.
            dtData.Value = DateTime.Today;
        }

        private void Frm_PesqBateria_Load(object sender, EventArgs e)
        {
            pesquisar();
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            pesquisar();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            selecionar();
        }

        private void gvBaterias_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                selecionar();
            }
        }

        void pesquisar()
        {
            try
            {
                // The date is sent as a short-date string in the current culture's format. The
                // name is trimmed, and the text box has already uppercased it.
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
            // With no current row the dialog stays open and corrida keeps its value.
            if (gvBaterias.CurrentRow == null) return;
            corrida = ((CL_Bateria)gvBaterias.CurrentRow.DataBoundItem).b_corrida;
            DialogResult = DialogResult.OK;
        }
    }
}
