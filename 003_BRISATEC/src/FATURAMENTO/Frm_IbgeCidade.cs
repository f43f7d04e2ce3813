/*
 * A search trims and upper-cases the typed name, queries the city table and shows the matches in a
 * grid. A double-click stores that row's muncoddv in ibge and closes. Abandoning, or closing
 * without choosing, leaves ibge empty for the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.OUTROS
{
    // Finds a city by name in the IBGE city table (cadmun) and hands back its 7-digit code in
    // ibge (empty when none is chosen).
    public partial class Frm_IbgeCidade : Form
    {
        string con;
        List<CL_Cadmun> objListCidade;
        public string ibge { get; private set; }

        public Frm_IbgeCidade(string con)
        {
            InitializeComponent();
            this.con = con;
            // Starting empty means closing the window any other way also returns an empty code.
            ibge = "";
            gvCidades.AutoGenerateColumns = false;
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            try
            {
                objListCidade = new NG_Cadmun().listar(txtCidade.Text.Trim().ToUpper(), con);
                gvCidades.DataSource = objListCidade;
                // A null result clears the grid and is reported as a message, not as an exception.
                if (objListCidade == null)
                    MessageBox.Show("Não foi possível buscar as cidades", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvCidades_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && objListCidade != null)
            {
                // objListCidade is replaced on every search, so the row index always points into
                // the latest result.
                ibge = objListCidade.ElementAt(e.RowIndex).muncoddv;
                Close();
            }
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            ibge = "";
            Close();
        }
    }
}
