/*
 * Works out how much of the order total is still not covered by the installment amounts typed into
 * the form's numbered value boxes, reporting any parsing error instead of throwing it.
 */
using System;
using System.Windows.Forms;

using BANCO;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        /// <summary>
        /// Sums the first parcela boxes and subtracts the sum from totalPedido. For example, with
        /// totalPedido 300, parcela 2 and boxes "100" and "150", it returns 300 - 250 = 50.
        /// </summary>
        double somaCents(int parcela)
        {
            try
            {
                // The checks are cumulative, so parcela 3 reads boxes 1 to 3. Zero or less reads
                // none and returns totalPedido, and anything over 24 reads the same 24 boxes.
                double total = 0;
                if (parcela >= 1) { total += Convert.ToDouble(txtValor1.Text); }
                if (parcela >= 2) { total += Convert.ToDouble(txtValor2.Text); }
                if (parcela >= 3) { total += Convert.ToDouble(txtValor3.Text); }
                if (parcela >= 4) { total += Convert.ToDouble(txtValor4.Text); }
                if (parcela >= 5) { total += Convert.ToDouble(txtValor5.Text); }
                if (parcela >= 6) { total += Convert.ToDouble(txtValor6.Text); }
                if (parcela >= 7) { total += Convert.ToDouble(txtValor7.Text); }
                if (parcela >= 8) { total += Convert.ToDouble(txtValor8.Text); }
                if (parcela >= 9) { total += Convert.ToDouble(txtValor9.Text); }
                if (parcela >= 10) { total += Convert.ToDouble(txtValor10.Text); }
                if (parcela >= 11) { total += Convert.ToDouble(txtValor11.Text); }
                if (parcela >= 12) { total += Convert.ToDouble(txtValor12.Text); }
                if (parcela >= 13) { total += Convert.ToDouble(txtValor13.Text); }
                if (parcela >= 14) { total += Convert.ToDouble(txtValor14.Text); }
                if (parcela >= 15) { total += Convert.ToDouble(txtValor15.Text); }
                if (parcela >= 16) { total += Convert.ToDouble(txtValor16.Text); }
                if (parcela >= 17) { total += Convert.ToDouble(txtValor17.Text); }
                if (parcela >= 18) { total += Convert.ToDouble(txtValor18.Text); }
                if (parcela >= 19) { total += Convert.ToDouble(txtValor19.Text); }
                if (parcela >= 20) { total += Convert.ToDouble(txtValor20.Text); }
                if (parcela >= 21) { total += Convert.ToDouble(txtValor21.Text); }
                if (parcela >= 22) { total += Convert.ToDouble(txtValor22.Text); }
                if (parcela >= 23) { total += Convert.ToDouble(txtValor23.Text); }
                if (parcela >= 24) { total += Convert.ToDouble(txtValor24.Text); }
                // The result is negative when the installments exceed the order total.
                return totalPedido - total;
            }
            catch (Exception ex)
            {
                // The error is logged with the form's connection before the user sees it.
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returns 0, the same value an exactly covered total gives, so callers cannot tell
                // the two cases apart by the result.
                return 0;
            }
        }
    }
}
