/*
 * Shows a stock movement item's tax figures for editing, then writes them back into the same
 * CL_Movest object the caller passed in. The constructor fills only the ICMS, ICMS ST and IPI
 * boxes; the other boxes keep their designer default of zero. Leaving a rate box recomputes its
 * tax value, and Confirmar copies every box back and closes the form.
 */
using System;
using System.Windows.Forms;

namespace BRISATEC.OUTROS
{
    public partial class Frm_DigImpostoProduto : Form
    {

        string con;

        CLASSE.CL_Movest objMovest;

        /// <summary>
        /// Set only by a successful Confirmar, to the instance received in the constructor, so it
        /// stays null if the form is closed any other way.
        /// </summary>
        public CLASSE.CL_Movest movest { get; internal set; }


        public Frm_DigImpostoProduto(string con, CLASSE.CL_Movest objMovest)
        {
            try
            {
                InitializeComponent();
                this.con = con;
                this.objMovest = objMovest;

                txtBaseIcm.Text = objMovest.mov_base.ToString();
                txtAliqIcm.Text = objMovest.mov_aliq.ToString();
                txtValorIcm.Text = objMovest.mov_imp.ToString();

                txtBaseST.Text = objMovest.mov_subtri.ToString();
                txtAliqST.Text = objMovest.mov_aliqst.ToString();
                txtValorST.Text = objMovest.mov_icmsub.ToString();

                txtBaseIPI.Text = objMovest.mov_basei.ToString();
                txtAliqIPI.Text = objMovest.mov_alipi.ToString();
                txtValorIPI.Text = objMovest.mov_ipi.ToString();


            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Frm_DigImpostoProduto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                // KeyPreview is on, so the form sees Enter before the focused box does.
                // Shift+Enter moves focus backward, and SuppressKeyPress keeps the key from
                // reaching the box.
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);

            }
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {

                // Boxes are converted in order with the current culture, straight into the
                // caller's object. If one box fails to convert, fields already assigned keep their
                // new values and the form stays open.
                objMovest.mov_acesso = Convert.ToDouble(txtOutro.Text);

                // Some boxes feed two fields: the ICMS base goes to both mov_base and
                // mov_baseefet.
                objMovest.mov_base = Convert.ToDouble(txtBaseIcm.Text);
                objMovest.mov_baseefet = Convert.ToDouble(txtBaseIcm.Text);
                objMovest.mov_alicm = Convert.ToDouble(txtAliqIcm.Text);
                objMovest.mov_aliq = Convert.ToDouble(txtAliqIcm.Text);
                objMovest.mov_imp = Convert.ToDouble(txtValorIcm.Text);

                objMovest.mov_basest = Convert.ToDouble(txtBaseST.Text);
                objMovest.mov_subtri = Convert.ToDouble(txtBaseST.Text);
                objMovest.mov_aliqst = Convert.ToDouble(txtAliqST.Text);
                objMovest.mov_icmsub = Convert.ToDouble(txtValorST.Text);

                objMovest.mov_basei = Convert.ToDouble(txtBaseIPI.Text);
                objMovest.mov_ipi = Convert.ToDouble(txtValorIPI.Text);
                objMovest.mov_alipi = Convert.ToDouble(txtAliqIPI.Text);

                objMovest.mov_bcii = Convert.ToDouble(txtBaseII.Text);
                objMovest.mov_dspadu = Convert.ToDouble(txtDespAdu.Text);
                objMovest.mov_vlii = Convert.ToDouble(txtValorII.Text);
                objMovest.mov_vliof = Convert.ToDouble(txtValorIOF.Text);

                movest = objMovest;
                Close();

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtAliqIcm_Leave(object sender, EventArgs e)
        {
            double vBase, vAliq;
            if (!double.TryParse(txtBaseIcm.Text, out vBase) || !double.TryParse(txtAliqIcm.Text, out vAliq))
                return;
            // The value is base times percent rate, so base 200 at rate 18 gives 36. This runs
            // only when the rate box loses focus, so editing the base alone does not update the
            // value. Input that cannot be parsed leaves the value box unchanged.
            txtValorIcm.Text = ((vBase * vAliq) / 100).ToString();
        }

        private void txtAliqIPI_Leave(object sender, EventArgs e)
        {
            double vBase, vAliq;
            if (!double.TryParse(txtBaseIPI.Text, out vBase) || !double.TryParse(txtAliqIPI.Text, out vAliq))
                return;
            // Same rule as ICMS: base 1000 at rate 5 gives 50.
            txtValorIPI.Text = ((vBase * vAliq) / 100).ToString();
        }
    }
}
