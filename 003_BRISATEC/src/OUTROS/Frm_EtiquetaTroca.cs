using System;
using System.Windows.Forms;

namespace BRISATEC.OUTROS
{
    // Asks how many exchange labels to print for the note just issued; qtde stays 0 when the
    // user gives up.
    public partial class Frm_EtiquetaTroca : Form
    {
        public int qtde { get; private set; }

        public Frm_EtiquetaTroca()
        {
            InitializeComponent();
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            qtde = Convert.ToInt32(nudQtde.Value);
            Close();
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            qtde = 0;
            Close();
        }
    }
}
