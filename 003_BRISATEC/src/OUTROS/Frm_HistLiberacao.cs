/*
 * A dialog that shows the user's name and collects a two-line release history. The caller reads
 * historico after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace BRISATEC.OUTROS
{
    public partial class Frm_HistLiberacao : Form
    {
        private string con;
        /// <summary>
        /// Null if the window is closed without either button, "" after Abandona, and the joined
        /// text after Confirma.
        /// </summary>
        private string hist;
        private CLASSE.CL_Dalbetor objDalbetor;
        public string historico
        {
            get { return hist; }
        }
        public Frm_HistLiberacao(string con, CLASSE.CL_Dalbetor objDalbetor)
        {
            InitializeComponent();
            this.con = con;
            this.objDalbetor = objDalbetor;
            txtDalbetor.Text = objDalbetor.u_nome;
        }

        private void Frm_HistLiberacao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Enter moves focus forward and Shift+Enter moves it back. KeyPreview lets the
                // form see the key before the focused control does.
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            hist = "";
            this.Close();
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            hist = txtHist1.Text.Trim();
            // The two lines are joined with one space. Confirming with both lines blank therefore
            // returns " ", not "".
            hist = hist + " " + txtHist2.Text.Trim();
            this.Close();
        }
    }
}
