/*
 * Fills editable boxes with the note's recipient data, then prints a ten-line label from those
 * boxes through a print preview. The constructor prefers the participant already attached to the
 * note and otherwise looks it up by the note's customer code. The boxes, not the participant, feed
 * desenhaEtiqueta, so corrections typed before printing appear on the label. Printing and
 * abandoning both close the form.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.OUTROS
{
    // Delivery label of a note: recipient and address come from the note's participant and can
    // be corrected before printing; the label goes to the print preview.
    public partial class Frm_DadosEntrega : Form
    {
        string con;
        CL_Movnf objMovnf;
        CL_Empresa objEmpresa;

        public Frm_DadosEntrega(string con, CL_Movnf objMovnf, CL_Empresa objEmpresa)
        {
            InitializeComponent();
            this.con = con;
            this.objMovnf = objMovnf;
            this.objEmpresa = objEmpresa;
            try
            {
                // The database is queried only when the note carries no participant. A lookup that
                // finds nothing leaves p null, and the name taken from the note then stays.
                CL_Particip p = objMovnf.particip ?? new NG_Particip().buscaParticip(objMovnf.nf_clicod.ToString(), con);
                txtNome.Text = objMovnf.nf_clnome;
                if (p != null)
                {
                    txtNome.Text = p.p_nome;
                    txtEndereco.Text = (p.p_ende + " " + p.p_nr).Trim();
                    txtBairro.Text = p.p_bairro;
                    // Trimming spaces and dashes removes the separator when a part is empty, e.g.
                    // "Cidade - " becomes "Cidade".
                    txtCidade.Text = (p.p_cida + " - " + p.p_est).Trim(' ', '-');
                    txtFone.Text = p.p_fone;
                }
                // A volume count of zero or less is shown as 1.
                txtVolumes.Text = objMovnf.nf_qtdvol > 0 ? objMovnf.nf_qtdvol.ToString() : "1";
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            PrintDocument doc = new PrintDocument();
            doc.PrintPage += desenhaEtiqueta;
            // ShowDialog blocks until the preview closes. The PrintPage handler runs to render the
            // preview and again for any print sent from it, reading the boxes each time.
            using (PrintPreviewDialog preview = new PrintPreviewDialog() { Document = doc, Width = 800, Height = 600 })
                preview.ShowDialog(this);
            Close();
        }

        void desenhaEtiqueta(object sender, PrintPageEventArgs e)
        {
            string[] linhas = {
                "REMETENTE: " + objEmpresa.emp_nome,
                "NOTA: " + objMovnf.nf_nota + " SÉRIE: " + objMovnf.nf_serie,
                "",
                "DESTINATÁRIO: " + txtNome.Text,
                txtEndereco.Text,
                txtBairro.Text,
                txtCidade.Text,
                "FONE: " + txtFone.Text,
                "VOLUMES: " + txtVolumes.Text,
                txtObs.Text };
            using (Font f = new Font("Arial", 12))
            {
                // Lines start at the top-left corner of the margin and move down by the font
                // height plus 4 units. HasMorePages is never set, so all ten lines go on a single
                // page.
                float y = e.MarginBounds.Top;
                foreach (string l in linhas)
                {
                    e.Graphics.DrawString(l, f, Brushes.Black, e.MarginBounds.Left, y);
                    y += f.GetHeight(e.Graphics) + 4;
                }
            }
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
