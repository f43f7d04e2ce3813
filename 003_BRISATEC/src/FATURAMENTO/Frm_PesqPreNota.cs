/*
 * Loads every pre-note once in the constructor and binds that list to the read-only grid. A
 * double-clicked row copies its nf_id into nota and closes the form, and Sair closes with 0. The
 * grid's row index is used directly as a position in objListNotas, so the grid must keep the
 * list's order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FATURAMENTO
{
    // Lists the pre-notes (mvnf) and hands back the chosen pre-note's id (nf_id) in nota (0 for none).
    public partial class Frm_PesqPreNota : Form
    {
        string con;
        List<CL_Movnf> objListNotas;
        public int nota { get; private set; }

        public Frm_PesqPreNota(string con)
        {
            InitializeComponent();
            this.con = con;
            gvNotas.AutoGenerateColumns = false;
            try
            {
                objListNotas = new NG_Mvnf().listar(con);
                gvNotas.DataSource = objListNotas;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvNotas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click gives RowIndex -1, and a failed load leaves objListNotas null;
            // in both cases nota keeps its default 0.
            if (e.RowIndex >= 0 && objListNotas != null)
            {
                nota = Convert.ToInt32(objListNotas.ElementAt(e.RowIndex).nf_id);
                Close();
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            nota = 0;
            Close();
        }
    }
}
