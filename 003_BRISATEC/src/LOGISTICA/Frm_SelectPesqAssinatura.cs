/*
 * Lists subscription deliveries in a date range in a read-only grid and returns the id of the one
 * the user picks. The form searches on load and on each Pesquisar click. OK and a row double-click
 * both call selecionar, which sets codigo and closes with DialogResult.OK; Cancelar closes with
 * Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.LOGISTICA
{
    /// <summary>
    /// Search of the subscription deliveries (model ASSINATURA) ordered in a date range, through
    /// NG_Entrega.consultaPgtoAwb with every courier and every status. The chosen delivery's e_id is
    /// read from codigo; closing without a pick leaves it 0.
    /// </summary>
    public partial class Frm_SelectPesqAssinatura : Form
    {
        public int codigo { get; private set; }

        readonly string con;

        public Frm_SelectPesqAssinatura(string con)
        {
            InitializeComponent();
            // Turned off so only the designer columns appear. The courier column is bound to a
            // CL_Mecanico object, so it relies on the formatting handler to show text.
            gvAssinaturas.AutoGenerateColumns = false;
            this.con = con;
            // The default range runs from the first day of the current month to today. For
            // example, on the 20th it covers days 1 to 20.
            dtDataI.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtDataF.Value = DateTime.Today;
        }

        private void Frm_SelectPesqAssinatura_Load(object sender, EventArgs e)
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

        private void gvAssinaturas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                selecionar();
            }
        }

        /// <summary>The courier column shows the courier's name (entregador.mec_nome); none shows empty.</summary>
        private void gvAssinaturas_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == colEntregador.Index && e.RowIndex >= 0)
            {
                CL_Mecanico entregador = e.Value as CL_Mecanico;
                e.Value = entregador == null ? "" : entregador.mec_nome;
                // Marks the value as final, so the grid does not convert the object again.
                e.FormattingApplied = true;
            }
        }

        void pesquisar()
        {
            try
            {
                // .Date drops the time of day the pickers carry, so both bounds are whole days.
                List<CL_Entrega> lista = new NG_Entrega().consultaPgtoAwb(dtDataI.Value.Date, dtDataF.Value.Date, "ASSINATURA", "-1", "T", "", "e_dataenco", con);
                // On null the user sees an error and the grid keeps the rows it already showed.
                if (lista == null)
                {
                    MessageBox.Show("Erro ao listar as assinaturas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                gvAssinaturas.DataSource = lista;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void selecionar()
        {
            if (gvAssinaturas.CurrentRow == null) return;
            // The id is read by position: cell 0 holds e_id only while colCodigo stays the first
            // column. Convert.ToInt32 returns 0 for a null cell.
            codigo = Convert.ToInt32(gvAssinaturas.CurrentRow.Cells[0].Value);
            DialogResult = DialogResult.OK;
        }
    }
}
