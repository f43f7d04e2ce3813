/*
 * Shows the thirteen extra text lines of an order for editing and writes them back into the same
 * order object. A caller uses ShowDialog(objPed, con), which stores the order and connection,
 * copies p_lin1..p_lin13 into the boxes and opens the form modally. The save button copies the
 * boxes back and closes the form, and the result can be read through pedido. Errors are logged
 * with the stored connection string and shown.
 */
using System;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.OUTROS
{
    public partial class Frm_InfoCompl : Form
    {
        CL_Pedido objPedido;
        string con;

        public Frm_InfoCompl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the order held by the form, so after the dialog closes the caller can read the
        /// edited lines from it.
        /// </summary>
        public CL_Pedido pedido { get { return objPedido; } }

        private void btnGrava_Click(object sender, EventArgs e)
        {
            try
            {
                objPedido.p_lin1 = txtLin1.Text;
                objPedido.p_lin2 = txtLin2.Text;
                objPedido.p_lin3 = txtLin3.Text;
                objPedido.p_lin4 = txtLin4.Text;
                objPedido.p_lin5 = txtLin5.Text;
                objPedido.p_lin6 = txtLin6.Text;
                objPedido.p_lin7 = txtLin7.Text;
                objPedido.p_lin8 = txtLin8.Text;
                objPedido.p_lin9 = txtLin9.Text;
                objPedido.p_lin10 = txtLin10.Text;
                objPedido.p_lin11 = txtLin11.Text;
                objPedido.p_lin12 = txtLin12.Text;
                objPedido.p_lin13 = txtLin13.Text;

                // The form closes only after all thirteen assignments, so a failure part way
                // leaves it open with the error shown.
                Close();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);

                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// objPedido and con must be set before setDados reads them and before the modal loop
        /// starts. The ShowDialog() call below is the base Form overload, which blocks until the
        /// form closes.
        /// </summary>
        internal void ShowDialog(CL_Pedido objPed, string con)
        {
            objPedido = new CL_Pedido();
            objPedido = objPed;
            this.con = con;

            setDados();

            ShowDialog();
        }

        private void setDados()
        {
            try
            {
                txtLin1.Text = objPedido.p_lin1;
                txtLin2.Text = objPedido.p_lin2;
                txtLin3.Text = objPedido.p_lin3;
                txtLin4.Text = objPedido.p_lin4;
                txtLin5.Text = objPedido.p_lin5;
                txtLin6.Text = objPedido.p_lin6;
                txtLin7.Text = objPedido.p_lin7;
                txtLin8.Text = objPedido.p_lin8;
                txtLin9.Text = objPedido.p_lin9;
                txtLin10.Text = objPedido.p_lin10;
                txtLin11.Text = objPedido.p_lin11;
                txtLin12.Text = objPedido.p_lin12;
                txtLin13.Text = objPedido.p_lin13;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);

                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Frm_InfoCompl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // KeyPreview is on in the designer, so Enter from any box reaches this handler.
                // Enter moves focus forward and Shift+Enter backward, wrapping past the last
                // control.
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }
    }
}
