/*
 * Recalculates the order total and fills in the due dates and amounts for up to fourteen payment
 * terms when the user leaves the related text boxes on the order-finalization form. Leaving the
 * freight or insurance box runs calculaTotalPedido, which stores the result in the shared field
 * totalPedido and then calls calculaPrazo. Leaving a term box reads totalPedido, so the total must
 * be computed before a term is split. Due dates are counted from objPedido.p_data. Every handler
 * catches its own exceptions, passes ex.ToString() and con to NG_Funcoes.gravaErro, and shows the
 * full exception text in an error dialog.
 */
using System;
using System.Windows.Forms;
using FontAwesome.Sharp;
using NEGOCIO;
using static BRISATEC.NG_Comunicacao;
using BarcodeLib;
using System.Drawing.Imaging;
using AForge.Video;
using NumericBox;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        /// <summary>
        /// Runs when focus leaves the freight box: sets the freight flag, recalculates the total,
        /// then calls calculaOperacao.
        /// </summary>
        private void txtValorFrete_Leave(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before any parsing, so it stays true even if the freight text
                // turns out to be invalid.
                passouFrete = true;
                calculaTotalPedido();
                // calculaTotalPedido catches its own exceptions, so a bad number in one of the
                // value boxes does not stop this call from running.
                calculaOperacao();
            }
            catch (Exception ex)
            {
                // This catch only sees exceptions from calculaOperacao, because calculaTotalPedido
                // handles its own.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Leaving the insurance box only recalculates the total; unlike the freight handler, it
        /// sets no flag and does not call calculaOperacao.
        /// </summary>
        private void txtValorSeguro_Leave(object sender, EventArgs e)
        {
            try
            {
                calculaTotalPedido();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sums the order as total + freight + insurance + expenses − down payment, rounds the sum
        /// to two places, and stores it in totalPedido for the term handlers to read.
        /// </summary>
        private void calculaTotalPedido()
        {
            try
            {
                double frete = Convert.ToDouble(txtValorFrete.Text);
                double seguro = Convert.ToDouble(txtValorSeguro.Text);
                double entrada = Convert.ToDouble(txtValorEntrada.Text);
                double despesa = Convert.ToDouble(txtValorDesp.Text);

                // Example: total 100, freight 10, insurance 5, expenses 2.5 and down payment 20
                // give 97.5. Math.Round with no mode argument rounds midpoints to the even digit.
                // The down payment is subtracted, so the amount that gets split into terms
                // excludes it.
                totalPedido = Math.Round(total + frete + seguro + despesa - entrada, 2);
                // The total is written with ToString() and no format, so 97.5 appears as "97,5" or
                // "97.5" depending on the culture, not with two fixed decimals.
                txtValorTotal.Text = totalPedido.ToString();
                // calculaPrazo runs only after totalPedido has been updated. Any exception it
                // throws is caught by the handler below.
                calculaPrazo();
            }
            catch (Exception ex)
            {
                // The error is passed to gravaErro together with the connection field con before
                // the dialog is shown.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Term 1 takes the whole total and does no splitting: the date is set, and the amount is
        /// filled only if its box still holds the placeholder.
        /// </summary>
        private void txtPrazo1_Leave(object sender, EventArgs e)
        {
            try
            {
                // A term of "0" leaves both the date and the amount untouched, so a date set
                // earlier remains on screen.
                if (txtPrazo1.Text != "0")
                {
                    // Dots are removed before parsing, so "1.000" becomes 1000 days. An empty box
                    // makes Convert.ToInt32 throw, and the catch reports it. The date is formatted
                    // with the current culture's short pattern.
                    txtDt1.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo1.Text.Replace(".", ""))).ToShortDateString();
                    // This is an exact string comparison. A box showing "0" or "0.00" does not
                    // match, so its amount is left as it is.
                    if (txtValor1.Text == "0,00")
                    {
                        // Example: with totalPedido 97.5, the box receives "97,5" or "97.5"
                        // depending on the culture.
                        txtValor1.Text = Math.Round(totalPedido, 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Entering a second term splits the total into two equal, rounded shares in boxes 1 and 2.
        /// </summary>
        private void txtPrazo2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo2.Text != "0")
                {
                    txtDt2.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo2.Text.Replace(".", ""))).ToShortDateString();
                    // Only the second box is checked. Box 1 is overwritten whatever it holds.
                    // double.ToString() never produces "0,00", so after this fill, leaving the
                    // term box again does not re-split unless box 2 is reset to that exact text.
                    if (txtValor2.Text == "0,00")
                    {
                        // Example: a total of 100.01 gives 50.005, which is stored as the double
                        // nearest it, so each box gets either 50 or 50.01; two equal shares can
                        // miss the total by a cent.
                        txtValor1.Text = Math.Round(totalPedido / 2, 2).ToString();
                        txtValor2.Text = Math.Round(totalPedido / 2, 2).ToString();
                        // The value returned by somaCents(2) is added only to the last box. The
                        // earlier shares stay at the plain rounded quotient.
                        double value = somaCents(2);
                        // The box is re-parsed from the text just written, so the addition goes
                        // through a round trip with the current culture.
                        txtValor2.Text = (Convert.ToDouble(txtValor2.Text) + value).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Three terms: boxes 1–3 all receive totalPedido / 3, rounded to two places.
        /// </summary>
        private void txtPrazo3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo3.Text != "0")
                {
                    txtDt3.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo3.Text.Replace(".", ""))).ToShortDateString();
                    // The split happens only while box 3 still holds "0,00". Boxes 1 and 2 are
                    // replaced regardless of their contents.
                    if (txtValor3.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round(totalPedido / 3, 2).ToString();
                        txtValor2.Text = Math.Round(totalPedido / 3, 2).ToString();
                        txtValor3.Text = Math.Round(totalPedido / 3, 2).ToString();
                        // Example: a total of 100 gives 33.33 per box, which sums to 99.99. The
                        // value from somaCents(3) is then added to box 3 alone.
                        double value = somaCents(3);
                        txtValor3.Text = (Convert.ToDouble(txtValor3.Text) + value).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Four terms: the same equal split across boxes 1–4, with the last box adjusted.
        /// </summary>
        private void txtPrazo4_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo4.Text != "0")
                {
                    txtDt4.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo4.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor4.Text == "0,00")
                    {
                        // Example: a total of 100 gives 25 per box, which is exact and appears as
                        // "25" with no decimals.
                        txtValor1.Text = Math.Round(totalPedido / 4, 2).ToString();
                        txtValor2.Text = Math.Round(totalPedido / 4, 2).ToString();
                        txtValor3.Text = Math.Round(totalPedido / 4, 2).ToString();
                        txtValor4.Text = Math.Round(totalPedido / 4, 2).ToString();
                        // The somaCents(4) result is added to box 4 only, even when the shares
                        // already add up to the total.
                        double value = somaCents(4);
                        txtValor4.Text = (Convert.ToDouble(txtValor4.Text) + value).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Five terms: equal rounded shares in boxes 1–5, then an adjustment to box 5.
        /// </summary>
        private void txtPrazo5_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo5.Text != "0")
                {
                    txtDt5.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo5.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor5.Text == "0,00")
                    {
                        // Example: a total of 97.5 gives 19.5 per box, and five shares sum exactly
                        // to 97.5.
                        txtValor1.Text = Math.Round(totalPedido / 5, 2).ToString();
                        txtValor2.Text = Math.Round(totalPedido / 5, 2).ToString();
                        txtValor3.Text = Math.Round(totalPedido / 5, 2).ToString();
                        txtValor4.Text = Math.Round(totalPedido / 5, 2).ToString();
                        txtValor5.Text = Math.Round(totalPedido / 5, 2).ToString();
                        // somaCents is given the term count so the adjustment can be applied to
                        // box 5.
                        double value = somaCents(5);
                        txtValor5.Text = (Convert.ToDouble(txtValor5.Text) + value).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Six terms: each of boxes 1–6 gets totalPedido / 6, rounded.
        /// </summary>
        private void txtPrazo6_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo6.Text != "0")
                {
                    txtDt6.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo6.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor6.Text == "0,00")
                    {
                        // Example: 100 / 6 = 16.666… rounds to 16.67, and six shares sum to
                        // 100.02, which is more than the total.
                        txtValor1.Text = Math.Round(totalPedido / 6, 2).ToString();
                        txtValor2.Text = Math.Round(totalPedido / 6, 2).ToString();
                        txtValor3.Text = Math.Round(totalPedido / 6, 2).ToString();
                        txtValor4.Text = Math.Round(totalPedido / 6, 2).ToString();
                        txtValor5.Text = Math.Round(totalPedido / 6, 2).ToString();
                        txtValor6.Text = Math.Round(totalPedido / 6, 2).ToString();
                        // The value from somaCents(6) is added only to box 6, on top of its
                        // rounded share.
                        double value = somaCents(6);
                        txtValor6.Text = (Convert.ToDouble(txtValor6.Text) + value).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Seven terms: equal rounded shares in boxes 1–7.
        /// </summary>
        private void txtPrazo7_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo7.Text != "0")
                {
                    txtDt7.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo7.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor7.Text == "0,00")
                    {
                        // Example: 100 / 7 = 14.2857… rounds to 14.29, and seven shares sum to
                        // 100.03.
                        txtValor1.Text = Math.Round(totalPedido / 7, 2).ToString();
                        txtValor2.Text = Math.Round(totalPedido / 7, 2).ToString();
                        txtValor3.Text = Math.Round(totalPedido / 7, 2).ToString();
                        txtValor4.Text = Math.Round(totalPedido / 7, 2).ToString();
                        txtValor5.Text = Math.Round(totalPedido / 7, 2).ToString();
                        txtValor6.Text = Math.Round(totalPedido / 7, 2).ToString();
                        txtValor7.Text = Math.Round(totalPedido / 7, 2).ToString();
                        // Only box 7 receives the value returned by somaCents(7).
                        double value = somaCents(7);
                        txtValor7.Text = (Convert.ToDouble(txtValor7.Text) + value).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Eight terms: boxes 1–8 are each overwritten with the rounded eighth.
        /// </summary>
        private void txtPrazo8_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo8.Text != "0")
                {
                    txtDt8.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo8.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor8.Text == "0,00")
                    {
                        // Example: 100 / 8 = 12.5 exactly, so eight shares sum to the total.
                        txtValor1.Text = Math.Round(totalPedido / 8, 2).ToString();
                        txtValor2.Text = Math.Round(totalPedido / 8, 2).ToString();
                        txtValor3.Text = Math.Round(totalPedido / 8, 2).ToString();
                        txtValor4.Text = Math.Round(totalPedido / 8, 2).ToString();
                        txtValor5.Text = Math.Round(totalPedido / 8, 2).ToString();
                        txtValor6.Text = Math.Round(totalPedido / 8, 2).ToString();
                        txtValor7.Text = Math.Round(totalPedido / 8, 2).ToString();
                        txtValor8.Text = Math.Round(totalPedido / 8, 2).ToString();
                        // The value from somaCents(8) is added to box 8 only.
                        double value = somaCents(8);
                        txtValor8.Text = (Convert.ToDouble(txtValor8.Text) + value).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Nine terms: equal rounded shares in boxes 1–9.
        /// </summary>
        private void txtPrazo9_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo9.Text != "0")
                {
                    txtDt9.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo9.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor9.Text == "0,00")
                    {
                        // Example: 100 / 9 = 11.111… rounds to 11.11, and nine shares sum to
                        // 99.99.
                        txtValor1.Text = Math.Round(totalPedido / 9, 2).ToString();
                        txtValor2.Text = Math.Round(totalPedido / 9, 2).ToString();
                        txtValor3.Text = Math.Round(totalPedido / 9, 2).ToString();
                        txtValor4.Text = Math.Round(totalPedido / 9, 2).ToString();
                        txtValor5.Text = Math.Round(totalPedido / 9, 2).ToString();
                        txtValor6.Text = Math.Round(totalPedido / 9, 2).ToString();
                        txtValor7.Text = Math.Round(totalPedido / 9, 2).ToString();
                        txtValor8.Text = Math.Round(totalPedido / 9, 2).ToString();
                        txtValor9.Text = Math.Round(totalPedido / 9, 2).ToString();
                        // The value from somaCents(9) is added only to box 9.
                        double value = somaCents(9);
                        txtValor9.Text = (Convert.ToDouble(txtValor9.Text) + value).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Ten terms: each of boxes 1–10 receives a tenth of the total.
        /// </summary>
        private void txtPrazo10_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo10.Text != "0")
                {
                    txtDt10.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo10.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor10.Text == "0,00")
                    {
                        // Example: a total of 100 gives 10 per box, written as "10".
                        txtValor1.Text = Math.Round(totalPedido / 10, 2).ToString();
                        txtValor2.Text = Math.Round(totalPedido / 10, 2).ToString();
                        txtValor3.Text = Math.Round(totalPedido / 10, 2).ToString();
                        txtValor4.Text = Math.Round(totalPedido / 10, 2).ToString();
                        txtValor5.Text = Math.Round(totalPedido / 10, 2).ToString();
                        txtValor6.Text = Math.Round(totalPedido / 10, 2).ToString();
                        txtValor7.Text = Math.Round(totalPedido / 10, 2).ToString();
                        txtValor8.Text = Math.Round(totalPedido / 10, 2).ToString();
                        txtValor9.Text = Math.Round(totalPedido / 10, 2).ToString();
                        txtValor10.Text = Math.Round(totalPedido / 10, 2).ToString();
                        // Box 10 alone receives the value returned by somaCents(10).
                        double value = somaCents(10);
                        txtValor10.Text = (Convert.ToDouble(txtValor10.Text) + value).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Eleven terms: equal rounded shares in boxes 1–11.
        /// </summary>
        private void txtPrazo11_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo11.Text != "0")
                {
                    txtDt11.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo11.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor11.Text == "0,00")
                    {
                        // Example: 100 / 11 = 9.0909… rounds to 9.09, and eleven shares sum to
                        // 99.99.
                        txtValor1.Text = Math.Round(totalPedido / 11, 2).ToString();
                        txtValor2.Text = Math.Round(totalPedido / 11, 2).ToString();
                        txtValor3.Text = Math.Round(totalPedido / 11, 2).ToString();
                        txtValor4.Text = Math.Round(totalPedido / 11, 2).ToString();
                        txtValor5.Text = Math.Round(totalPedido / 11, 2).ToString();
                        txtValor6.Text = Math.Round(totalPedido / 11, 2).ToString();
                        txtValor7.Text = Math.Round(totalPedido / 11, 2).ToString();
                        txtValor8.Text = Math.Round(totalPedido / 11, 2).ToString();
                        txtValor9.Text = Math.Round(totalPedido / 11, 2).ToString();
                        txtValor10.Text = Math.Round(totalPedido / 11, 2).ToString();
                        txtValor11.Text = Math.Round(totalPedido / 11, 2).ToString();
                        // Only box 11 receives the value from somaCents(11).
                        double value = somaCents(11);
                        txtValor11.Text = (Convert.ToDouble(txtValor11.Text) + value).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Twelve terms: each of boxes 1–12 gets totalPedido / 12, rounded.
        /// </summary>
        private void txtPrazo12_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo12.Text != "0")
                {
                    txtDt12.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo12.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor12.Text == "0,00")
                    {
                        // Example: 100 / 12 = 8.333… rounds to 8.33, and twelve shares sum to
                        // 99.96, a gap of 0.04.
                        txtValor1.Text = Math.Round(totalPedido / 12, 2).ToString();
                        txtValor2.Text = Math.Round(totalPedido / 12, 2).ToString();
                        txtValor3.Text = Math.Round(totalPedido / 12, 2).ToString();
                        txtValor4.Text = Math.Round(totalPedido / 12, 2).ToString();
                        txtValor5.Text = Math.Round(totalPedido / 12, 2).ToString();
                        txtValor6.Text = Math.Round(totalPedido / 12, 2).ToString();
                        txtValor7.Text = Math.Round(totalPedido / 12, 2).ToString();
                        txtValor8.Text = Math.Round(totalPedido / 12, 2).ToString();
                        txtValor9.Text = Math.Round(totalPedido / 12, 2).ToString();
                        txtValor10.Text = Math.Round(totalPedido / 12, 2).ToString();
                        txtValor11.Text = Math.Round(totalPedido / 12, 2).ToString();
                        txtValor12.Text = Math.Round(totalPedido / 12, 2).ToString();
                        // The value from somaCents(12) is added to box 12 only.
                        double value = somaCents(12);
                        txtValor12.Text = (Convert.ToDouble(txtValor12.Text) + value).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Thirteen terms: equal rounded shares in boxes 1–13.
        /// </summary>
        private void txtPrazo13_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo13.Text != "0")
                {
                    txtDt13.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo13.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor13.Text == "0,00")
                    {
                        // Example: 100 / 13 = 7.6923… rounds to 7.69, and thirteen shares sum to
                        // 99.97.
                        txtValor1.Text = Math.Round(totalPedido / 13, 2).ToString();
                        txtValor2.Text = Math.Round(totalPedido / 13, 2).ToString();
                        txtValor3.Text = Math.Round(totalPedido / 13, 2).ToString();
                        txtValor4.Text = Math.Round(totalPedido / 13, 2).ToString();
                        txtValor5.Text = Math.Round(totalPedido / 13, 2).ToString();
                        txtValor6.Text = Math.Round(totalPedido / 13, 2).ToString();
                        txtValor7.Text = Math.Round(totalPedido / 13, 2).ToString();
                        txtValor8.Text = Math.Round(totalPedido / 13, 2).ToString();
                        txtValor9.Text = Math.Round(totalPedido / 13, 2).ToString();
                        txtValor10.Text = Math.Round(totalPedido / 13, 2).ToString();
                        txtValor11.Text = Math.Round(totalPedido / 13, 2).ToString();
                        txtValor12.Text = Math.Round(totalPedido / 13, 2).ToString();
                        txtValor13.Text = Math.Round(totalPedido / 13, 2).ToString();
                        // Only box 13 receives the value returned by somaCents(13).
                        double value = somaCents(13);
                        txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + value).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fourteen terms, the largest split on this form: all fourteen amount boxes are
        /// overwritten.
        /// </summary>
        private void txtPrazo14_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo14.Text != "0")
                {
                    txtDt14.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo14.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor14.Text == "0,00")
                    {
                        // Example: 100 / 14 = 7.1428… rounds to 7.14, and fourteen shares sum to
                        // 99.96.
                        txtValor1.Text = Math.Round(totalPedido / 14, 2).ToString();
                        txtValor2.Text = Math.Round(totalPedido / 14, 2).ToString();
                        txtValor3.Text = Math.Round(totalPedido / 14, 2).ToString();
                        txtValor4.Text = Math.Round(totalPedido / 14, 2).ToString();
                        txtValor5.Text = Math.Round(totalPedido / 14, 2).ToString();
                        txtValor6.Text = Math.Round(totalPedido / 14, 2).ToString();
                        txtValor7.Text = Math.Round(totalPedido / 14, 2).ToString();
                        txtValor8.Text = Math.Round(totalPedido / 14, 2).ToString();
                        txtValor9.Text = Math.Round(totalPedido / 14, 2).ToString();
                        txtValor10.Text = Math.Round(totalPedido / 14, 2).ToString();
                        txtValor11.Text = Math.Round(totalPedido / 14, 2).ToString();
                        txtValor12.Text = Math.Round(totalPedido / 14, 2).ToString();
                        txtValor13.Text = Math.Round(totalPedido / 14, 2).ToString();
                        txtValor14.Text = Math.Round(totalPedido / 14, 2).ToString();
                        // The value from somaCents(14) is added only to box 14. The split uses
                        // totalPedido as it stands when this event fires.
                        double value = somaCents(14);
                        txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + value).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
