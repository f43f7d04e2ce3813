using System;
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.OUTROS
{
    // Additional description lines of a product on the note (vehicles: chassis, colour, ...),
    // kept in est_nome2..est_nome4 of the product handed back in est.
    public partial class Frm_DadosAdicionaisProduto : Form
    {
        public CL_Est est { get; private set; }

        public Frm_DadosAdicionaisProduto(CL_Est objEst)
        {
            InitializeComponent();
            est = objEst;
            txtProduto.Text = objEst.est_cod + " - " + objEst.est_nome;
            txtNome2.Text = objEst.est_nome2;
            txtNome3.Text = objEst.est_nome3;
            txtNome4.Text = objEst.est_nome4;
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            est.est_nome2 = txtNome2.Text.Trim();
            est.est_nome3 = txtNome3.Text.Trim();
            est.est_nome4 = txtNome4.Text.Trim();
            Close();
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
