using System;
using System.Windows.Forms;

namespace BRISATEC.OUTROS
{
    /// <summary>
    /// Asks for the guide number that an entry invoice is stored with (nf_guia). guia holds the
    /// typed text after OK and stays empty when the dialog is cancelled.
    /// </summary>
    public partial class Frm_Guia : Form
    {
        public string guia { get; private set; } = "";

        public Frm_Guia()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            guia = txtGuia.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
