/*
 * Splits an order's amount due into up to 24 installment fields on the invoice form, and keeps the
 * order total in step with the discount field. When the discount field loses focus, txtDesc_Leave
 * rebuilds the shared totalPedido field from the orders in objListPedidos that still have a
 * pending quantity. It then shows that total less the discount and calls recalculaDupl.
 * recalculaDupl reads totalPedido, the discount and the down payment, and divides what remains
 * among as many value fields as the highest-numbered term field whose text is not "0". Both
 * methods catch any exception, record it through NG_Funcoes.gravaErro with the con connection, and
 * show it in an error dialog.
 */
using BANCO;
using CLASSE;
using NEGOCIO;
using OFXParser;
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFePedido : Form
    {
        /// <summary>
        /// Writes installment amounts into txtValor1 through txtValor24 based on the term fields
        /// txtPrazo1 through txtPrazo24. The blocks run in order, and each block that fires
        /// overwrites every field the earlier blocks wrote. As a result, the highest-numbered term
        /// whose text is not "0" decides the count N, and fields above N keep whatever they held.
        /// For example, with terms 1, 2 and 5 filled and the rest "0", blocks 1, 2 and 5 run, and
        /// the last one alone sets txtValor1 through txtValor5.
        /// </summary>
        private void recalculaDupl()
        {
            // Every failure, whether from parsing text or from the helper, lands in the catch
            // below. Parsing happens first, so a bad discount or down payment leaves every value
            // field as it was.
            try
            {
                Double valorAdd = totalPedido - Convert.ToDouble(txtDesc.Text) - Convert.ToDouble(txtValorEntrada.Text);

                // Only the exact text "0" marks a term as unused. An empty field or one with extra
                // characters counts as in use and triggers its block.
                if (txtPrazo1.Text != "0")
                {
                    // With a single term, the whole amount goes into the first field without
                    // calling the helper. If any later term is in use, its block replaces this
                    // value.
                    txtValor1.Text = valorAdd.ToString();
                }
                // From here on, block n divides the amount by n and writes fields 1 to n. A later
                // block that fires replaces everything this one wrote.
                if (txtPrazo2.Text != "0")
                {
                    // vDup is the per-installment share as returned by
                    // NG_Funcoes.ObtemValorCampoDecimalTruncado with a second argument of 0.
                    // Whatever that result leaves out of valorAdd / 2 is recovered as resto on the
                    // next line.
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 2, 0);
                    // resto is the part of the amount not covered by two equal shares. If the
                    // helper returned 400 for 801 / 2, resto would be 801 - 800 = 1.
                    Double resto = valorAdd - (vDup * 2);
                    // The remainder goes to the first installment only, so the fields add back up
                    // to valorAdd, within double precision. With the numbers above, the first
                    // field shows 401 and the second 400.
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                }
                // Each later block repeats the same pattern: n equal shares, with the leftover
                // added to the first field.
                if (txtPrazo3.Text != "0")
                {
                    // If the helper returned 266 for 800 / 3, resto would be 800 - 798 = 2, and
                    // the fields would read 268, 266, 266.
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 3, 0);
                    Double resto = valorAdd - (vDup * 3);
                    // The first field is rewritten even though earlier blocks already set it,
                    // because the share and the remainder both change with n.
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                }
                // Fields beyond the current count are not cleared. When four terms are the highest
                // in use, txtValor5 and up keep their previous text, including values left by an
                // earlier call with more terms.
                if (txtPrazo4.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 4, 0);
                    Double resto = valorAdd - (vDup * 4);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                }
                if (txtPrazo5.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 5, 0);
                    Double resto = valorAdd - (vDup * 5);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                }
                if (txtPrazo6.Text != "0")
                {
                    // ToString uses the current culture and default double formatting. A share
                    // that is not a whole number therefore shows with as many decimals as the
                    // double carries, and the decimal separator follows the machine's culture.
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 6, 0);
                    Double resto = valorAdd - (vDup * 6);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                }
                if (txtPrazo7.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 7, 0);
                    Double resto = valorAdd - (vDup * 7);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                }
                if (txtPrazo8.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 8, 0);
                    Double resto = valorAdd - (vDup * 8);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                }
                if (txtPrazo9.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 9, 0);
                    Double resto = valorAdd - (vDup * 9);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                }
                if (txtPrazo10.Text != "0")
                {
                    // With 800 to split across ten terms and a helper result of 80, resto is 0 and
                    // all ten fields show 80.
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 10, 0);
                    Double resto = valorAdd - (vDup * 10);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                }
                if (txtPrazo11.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 11, 0);
                    Double resto = valorAdd - (vDup * 11);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                    txtValor11.Text = vDup.ToString();
                }
                if (txtPrazo12.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 12, 0);
                    Double resto = valorAdd - (vDup * 12);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                    txtValor11.Text = vDup.ToString();
                    txtValor12.Text = vDup.ToString();
                }
                if (txtPrazo13.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 13, 0);
                    Double resto = valorAdd - (vDup * 13);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                    txtValor11.Text = vDup.ToString();
                    txtValor12.Text = vDup.ToString();
                    txtValor13.Text = vDup.ToString();
                }
                if (txtPrazo14.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 14, 0);
                    Double resto = valorAdd - (vDup * 14);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                    txtValor11.Text = vDup.ToString();
                    txtValor12.Text = vDup.ToString();
                    txtValor13.Text = vDup.ToString();
                    txtValor14.Text = vDup.ToString();
                }
                if (txtPrazo15.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 15, 0);
                    Double resto = valorAdd - (vDup * 15);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                    txtValor11.Text = vDup.ToString();
                    txtValor12.Text = vDup.ToString();
                    txtValor13.Text = vDup.ToString();
                    txtValor14.Text = vDup.ToString();
                    txtValor15.Text = vDup.ToString();
                }
                // A negative valorAdd goes through the same arithmetic, so each field would show a
                // negative share and the remainder would still land in the first field.
                if (txtPrazo16.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 16, 0);
                    Double resto = valorAdd - (vDup * 16);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                    txtValor11.Text = vDup.ToString();
                    txtValor12.Text = vDup.ToString();
                    txtValor13.Text = vDup.ToString();
                    txtValor14.Text = vDup.ToString();
                    txtValor15.Text = vDup.ToString();
                    txtValor16.Text = vDup.ToString();
                }
                if (txtPrazo17.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 17, 0);
                    Double resto = valorAdd - (vDup * 17);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                    txtValor11.Text = vDup.ToString();
                    txtValor12.Text = vDup.ToString();
                    txtValor13.Text = vDup.ToString();
                    txtValor14.Text = vDup.ToString();
                    txtValor15.Text = vDup.ToString();
                    txtValor16.Text = vDup.ToString();
                    txtValor17.Text = vDup.ToString();
                }
                if (txtPrazo18.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 18, 0);
                    Double resto = valorAdd - (vDup * 18);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                    txtValor11.Text = vDup.ToString();
                    txtValor12.Text = vDup.ToString();
                    txtValor13.Text = vDup.ToString();
                    txtValor14.Text = vDup.ToString();
                    txtValor15.Text = vDup.ToString();
                    txtValor16.Text = vDup.ToString();
                    txtValor17.Text = vDup.ToString();
                    txtValor18.Text = vDup.ToString();
                }
                if (txtPrazo19.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 19, 0);
                    Double resto = valorAdd - (vDup * 19);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                    txtValor11.Text = vDup.ToString();
                    txtValor12.Text = vDup.ToString();
                    txtValor13.Text = vDup.ToString();
                    txtValor14.Text = vDup.ToString();
                    txtValor15.Text = vDup.ToString();
                    txtValor16.Text = vDup.ToString();
                    txtValor17.Text = vDup.ToString();
                    txtValor18.Text = vDup.ToString();
                    txtValor19.Text = vDup.ToString();
                }
                if (txtPrazo20.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 20, 0);
                    Double resto = valorAdd - (vDup * 20);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                    txtValor11.Text = vDup.ToString();
                    txtValor12.Text = vDup.ToString();
                    txtValor13.Text = vDup.ToString();
                    txtValor14.Text = vDup.ToString();
                    txtValor15.Text = vDup.ToString();
                    txtValor16.Text = vDup.ToString();
                    txtValor17.Text = vDup.ToString();
                    txtValor18.Text = vDup.ToString();
                    txtValor19.Text = vDup.ToString();
                    txtValor20.Text = vDup.ToString();
                }
                if (txtPrazo21.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 21, 0);
                    Double resto = valorAdd - (vDup * 21);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                    txtValor11.Text = vDup.ToString();
                    txtValor12.Text = vDup.ToString();
                    txtValor13.Text = vDup.ToString();
                    txtValor14.Text = vDup.ToString();
                    txtValor15.Text = vDup.ToString();
                    txtValor16.Text = vDup.ToString();
                    txtValor17.Text = vDup.ToString();
                    txtValor18.Text = vDup.ToString();
                    txtValor19.Text = vDup.ToString();
                    txtValor20.Text = vDup.ToString();
                    txtValor21.Text = vDup.ToString();
                }
                if (txtPrazo22.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 22, 0);
                    Double resto = valorAdd - (vDup * 22);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                    txtValor11.Text = vDup.ToString();
                    txtValor12.Text = vDup.ToString();
                    txtValor13.Text = vDup.ToString();
                    txtValor14.Text = vDup.ToString();
                    txtValor15.Text = vDup.ToString();
                    txtValor16.Text = vDup.ToString();
                    txtValor17.Text = vDup.ToString();
                    txtValor18.Text = vDup.ToString();
                    txtValor19.Text = vDup.ToString();
                    txtValor20.Text = vDup.ToString();
                    txtValor21.Text = vDup.ToString();
                    txtValor22.Text = vDup.ToString();
                }
                if (txtPrazo23.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 23, 0);
                    Double resto = valorAdd - (vDup * 23);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                    txtValor11.Text = vDup.ToString();
                    txtValor12.Text = vDup.ToString();
                    txtValor13.Text = vDup.ToString();
                    txtValor14.Text = vDup.ToString();
                    txtValor15.Text = vDup.ToString();
                    txtValor16.Text = vDup.ToString();
                    txtValor17.Text = vDup.ToString();
                    txtValor18.Text = vDup.ToString();
                    txtValor19.Text = vDup.ToString();
                    txtValor20.Text = vDup.ToString();
                    txtValor21.Text = vDup.ToString();
                    txtValor22.Text = vDup.ToString();
                    txtValor23.Text = vDup.ToString();
                }
                // When the twenty-fourth term is in use, this block runs last and its values
                // replace everything written above, filling all 24 value fields. If every term is
                // "0", no block runs and no value field changes.
                if (txtPrazo24.Text != "0")
                {
                    Double vDup = NG_Funcoes.ObtemValorCampoDecimalTruncado(valorAdd / 24, 0);
                    Double resto = valorAdd - (vDup * 24);
                    txtValor1.Text = (vDup + resto).ToString();
                    txtValor2.Text = vDup.ToString();
                    txtValor3.Text = vDup.ToString();
                    txtValor4.Text = vDup.ToString();
                    txtValor5.Text = vDup.ToString();
                    txtValor6.Text = vDup.ToString();
                    txtValor7.Text = vDup.ToString();
                    txtValor8.Text = vDup.ToString();
                    txtValor9.Text = vDup.ToString();
                    txtValor10.Text = vDup.ToString();
                    txtValor11.Text = vDup.ToString();
                    txtValor12.Text = vDup.ToString();
                    txtValor13.Text = vDup.ToString();
                    txtValor14.Text = vDup.ToString();
                    txtValor15.Text = vDup.ToString();
                    txtValor16.Text = vDup.ToString();
                    txtValor17.Text = vDup.ToString();
                    txtValor18.Text = vDup.ToString();
                    txtValor19.Text = vDup.ToString();
                    txtValor20.Text = vDup.ToString();
                    txtValor21.Text = vDup.ToString();
                    txtValor22.Text = vDup.ToString();
                    txtValor23.Text = vDup.ToString();
                    txtValor24.Text = vDup.ToString();
                }
            }
            catch (Exception erro)
            {
                // The exception is recorded with the con connection first and then shown. Since
                // parsing comes before any write, a parse failure leaves every value field
                // untouched.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                // The dialog shows the full exception text, which for an exception's ToString
                // includes the stack trace, after an "ERRO: " prefix.
                System.Windows.Forms.MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when the discount field loses focus. It recomputes totalPedido from the order list
        /// rather than adjusting the old value, so repeated edits of the discount never build on
        /// each other. It then refreshes the displayed total and the installments.
        /// </summary>
        private void txtDesc_Leave(object sender, EventArgs e)
        {
            // This catch handles errors from parsing the discount or from reading the order list.
            // Errors inside recalculaDupl are handled by that method's own catch and do not reach
            // here.
            try
            {
                // The discount is parsed before totalPedido is reset. An empty or non-numeric
                // discount therefore throws here and leaves the previous total, the total display
                // and the value fields unchanged.
                double desc = Convert.ToDouble(txtDesc.Text);
                // totalPedido is the field recalculaDupl reads. It is zeroed and rebuilt so it
                // reflects only orders still pending, and it must be current before the call
                // below.
                totalPedido = 0;
                // objListPedidos must not be null. Enumerating a null list throws, and it is
                // caught below after totalPedido has already been set to 0.
                foreach (CL_Pedidos dat in objListPedidos)
                {
                    // Only orders with a pending quantity above zero count; zero or negative
                    // pending quantities are skipped. Example: totals 500 (pending 3) and 200
                    // (pending 0) give totalPedido 500.
                    if (dat.ped_qtpend > 0)
                    {
                        // ped_total is added as stored, with no quantity weighting here. An empty
                        // or fully delivered list leaves the total at 0.
                        totalPedido += dat.ped_total;
                    }
                }
                // The displayed total subtracts only the discount. recalculaDupl subtracts the
                // down payment separately, so a total of 500 with a discount of 20 shows 480,
                // while the installments split 480 minus the down payment.
                txtTotal.Text = (totalPedido - desc).ToString();

                //recalcula duplicatas
                recalculaDupl();
            }
            catch (Exception erro)
            {
                // Same handling as in recalculaDupl: the error is recorded via gravaErro with con
                // and then shown in a dialog.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                // Reaching this catch means the failure happened before recalculaDupl was called,
                // so the installment fields still reflect the previous total.
                System.Windows.Forms.MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
