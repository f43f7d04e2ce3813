/*
 * Leave handlers on the installment boxes redistribute the note's open balance after the user
 * edits one installment. Each takes the note total, minus IPI when objCondic.c_ipidupl is "N",
 * subtracts every installment up to and including the edited box, rounds to cents and, if
 * something is left, spreads it evenly over the following boxes. How many following boxes share it
 * is set by the highest-numbered later box that already holds a positive value; somaCents then
 * receives the index and box of the last installment written. btnNFSe_Click validates the
 * participant and hands fixed NFSE parameters to verificaDadosNota. Every failure is logged
 * through NG_Funcoes.gravaErro on the form's connection and shown to the user.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using NEGOCIO;
using CLASSE;
using System.Security.Cryptography;


namespace BRISATEC.FATURAMENTO
{
    public partial class emiteNFeAgrupaRequis : Form
    {
        /// <summary>
        /// Runs when focus leaves the third installment and rewrites installments 4 onward from
        /// what boxes 1 to 3 leave unpaid. Setting Text on the other boxes does not raise their
        /// Leave events, so this does not chain into the other handlers.
        /// </summary>
        private void txtValor3_Leave(object sender, EventArgs e)
        {
            // Any parse failure below, for example an empty or non-numeric box, lands in the
            // catch, so no box after the failing read is changed.
            try
            {
                //recalcula as outras parcelas

                Double totalNota, somaValor = 0.0;

                // Parsed with the current culture, the same culture ToString uses when the results
                // are written back, so values round-trip between handlers.
                totalNota = Convert.ToDouble(txtTotal.Text);
                // When c_ipidupl is "N" the IPI is excluded from the amount to be split, so the
                // installments only have to cover the total without IPI.
                if (objCondic.c_ipidupl == "N")
                    totalNota = totalNota - Convert.ToDouble(txtIpi.Text);

                // Only boxes up to and including the one just left count as fixed; boxes 4 to 12
                // are treated as open and are recomputed.
                somaValor = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                // Rounding to cents removes floating-point residue from the subtraction. Example:
                // total 1000.00, IPI 50.00 with c_ipidupl "N" gives 950.00; boxes 300, 300 and 100
                // sum to 700.00, leaving 250.00.
                totalNota = Math.Round(totalNota - somaValor, 2);

                // A zero or negative remainder, meaning the first installments already cover or
                // exceed the total, leaves every later box untouched with its old value.
                if (totalNota > 0)
                {
                    // Default case with no later installment in use: the whole remainder goes into
                    // box 4 and no somaCents call is made.
                    this.txtValor4.Text = totalNota.ToString();

                    // Each condition reads a box this handler has not yet written, so it tests the
                    // value from before the edit. The blocks are not exclusive: every true block
                    // overwrites the earlier split, and the last true one decides the count.
                    // Example: remainder 250.00 with boxes 5 and 6 positive and 7 to 12 zero gives
                    // 250, then 125 and 125, then about 83.33 in each of 4, 5 and 6, unrounded.
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        this.txtValor4.Text = (totalNota / 2).ToString();
                        this.txtValor5.Text = (totalNota / 2).ToString();
                        // somaCents gets the index and control of the last installment in the
                        // current split; the quotients written above are not rounded to cents.
                        somaCents(5, this.txtValor5);
                    }

                    // Box 5 does not need to be positive for this block to run; a positive box 6
                    // alone makes the split three-way.
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        this.txtValor4.Text = (totalNota / 3).ToString();
                        this.txtValor5.Text = (totalNota / 3).ToString();
                        this.txtValor6.Text = (totalNota / 3).ToString();
                        somaCents(6, this.txtValor6);
                    }

                    // Gaps among the later boxes are ignored. If only box 7 is positive, the
                    // remainder is still split four ways across boxes 4 to 7.
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        this.txtValor4.Text = (totalNota / 4).ToString();
                        this.txtValor5.Text = (totalNota / 4).ToString();
                        this.txtValor6.Text = (totalNota / 4).ToString();
                        this.txtValor7.Text = (totalNota / 4).ToString();
                        somaCents(7, this.txtValor7);
                    }

                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        this.txtValor4.Text = (totalNota / 5).ToString();
                        this.txtValor5.Text = (totalNota / 5).ToString();
                        this.txtValor6.Text = (totalNota / 5).ToString();
                        this.txtValor7.Text = (totalNota / 5).ToString();
                        this.txtValor8.Text = (totalNota / 5).ToString();
                        somaCents(8, this.txtValor8);
                    }

                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        this.txtValor4.Text = (totalNota / 6).ToString();
                        this.txtValor5.Text = (totalNota / 6).ToString();
                        this.txtValor6.Text = (totalNota / 6).ToString();
                        this.txtValor7.Text = (totalNota / 6).ToString();
                        this.txtValor8.Text = (totalNota / 6).ToString();
                        this.txtValor9.Text = (totalNota / 6).ToString();
                        somaCents(9, this.txtValor9);
                    }

                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        this.txtValor4.Text = (totalNota / 7).ToString();
                        this.txtValor5.Text = (totalNota / 7).ToString();
                        this.txtValor6.Text = (totalNota / 7).ToString();
                        this.txtValor7.Text = (totalNota / 7).ToString();
                        this.txtValor8.Text = (totalNota / 7).ToString();
                        this.txtValor9.Text = (totalNota / 7).ToString();
                        this.txtValor10.Text = (totalNota / 7).ToString();
                        somaCents(10, this.txtValor10);
                    }

                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        this.txtValor4.Text = (totalNota / 8).ToString();
                        this.txtValor5.Text = (totalNota / 8).ToString();
                        this.txtValor6.Text = (totalNota / 8).ToString();
                        this.txtValor7.Text = (totalNota / 8).ToString();
                        this.txtValor8.Text = (totalNota / 8).ToString();
                        this.txtValor9.Text = (totalNota / 8).ToString();
                        this.txtValor10.Text = (totalNota / 8).ToString();
                        this.txtValor11.Text = (totalNota / 8).ToString();
                        somaCents(11, this.txtValor11);
                    }

                    // Widest split for this handler: a positive box 12 spreads the remainder over
                    // all nine boxes 4 to 12, whatever the boxes in between held.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        this.txtValor4.Text = (totalNota / 9).ToString();
                        this.txtValor5.Text = (totalNota / 9).ToString();
                        this.txtValor6.Text = (totalNota / 9).ToString();
                        this.txtValor7.Text = (totalNota / 9).ToString();
                        this.txtValor8.Text = (totalNota / 9).ToString();
                        this.txtValor9.Text = (totalNota / 9).ToString();
                        this.txtValor10.Text = (totalNota / 9).ToString();
                        this.txtValor11.Text = (totalNota / 9).ToString();
                        this.txtValor12.Text = (totalNota / 9).ToString();
                        somaCents(12, this.txtValor12);
                    }
                }
            }
            catch (Exception eErroGravar)
            {
                // The full exception text, stack included, is written through NG_Funcoes.gravaErro
                // using the form's connection con before the user sees it.
                NG_Funcoes.gravaErro(eErroGravar.ToString(), con);
                // The form stays open after the message. Boxes written before the failing line
                // keep their new values.
                MessageBox.Show("ERRO: " + eErroGravar.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Same scheme as the third-installment handler, shifted by one: boxes 1 to 4 are fixed and
        /// boxes 5 to 12 are recomputed.
        /// </summary>
        private void txtValor4_Leave(object sender, EventArgs e)
        {
            try
            {
                //recalcula as outras parcelas

                Double totalNota, somaValor = 0.0;

                totalNota = Convert.ToDouble(txtTotal.Text);
                // Same IPI exclusion rule as the other handlers, so all of them agree on the
                // amount to be covered.
                if (objCondic.c_ipidupl == "N")
                    totalNota = totalNota - Convert.ToDouble(txtIpi.Text);

                // Example: total 800.00, boxes 200, 200, 100 and 100 sum to 600.00, leaving 200.00
                // for box 5 onward.
                somaValor = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                totalNota = Math.Round(totalNota - somaValor, 2);

                // When the first four boxes already reach the total, later boxes are left as they
                // were, including any stale values.
                if (totalNota > 0)
                {
                    // With no later box positive, box 5 takes the entire remainder.
                    this.txtValor5.Text = totalNota.ToString();

                    // Continuing the example, a positive box 6 makes boxes 5 and 6 hold 100 each
                    // before somaCents(6, txtValor6) runs.
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        this.txtValor5.Text = (totalNota / 2).ToString();
                        this.txtValor6.Text = (totalNota / 2).ToString();
                        somaCents(6, this.txtValor6);
                    }

                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        this.txtValor5.Text = (totalNota / 3).ToString();
                        this.txtValor6.Text = (totalNota / 3).ToString();
                        this.txtValor7.Text = (totalNota / 3).ToString();
                        somaCents(7, this.txtValor7);
                    }

                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        this.txtValor5.Text = (totalNota / 4).ToString();
                        this.txtValor6.Text = (totalNota / 4).ToString();
                        this.txtValor7.Text = (totalNota / 4).ToString();
                        this.txtValor8.Text = (totalNota / 4).ToString();
                        somaCents(8, this.txtValor8);
                    }

                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        this.txtValor5.Text = (totalNota / 5).ToString();
                        this.txtValor6.Text = (totalNota / 5).ToString();
                        this.txtValor7.Text = (totalNota / 5).ToString();
                        this.txtValor8.Text = (totalNota / 5).ToString();
                        this.txtValor9.Text = (totalNota / 5).ToString();
                        somaCents(9, this.txtValor9);
                    }

                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        this.txtValor5.Text = (totalNota / 6).ToString();
                        this.txtValor6.Text = (totalNota / 6).ToString();
                        this.txtValor7.Text = (totalNota / 6).ToString();
                        this.txtValor8.Text = (totalNota / 6).ToString();
                        this.txtValor9.Text = (totalNota / 6).ToString();
                        this.txtValor10.Text = (totalNota / 6).ToString();
                        somaCents(10, this.txtValor10);
                    }

                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        this.txtValor5.Text = (totalNota / 7).ToString();
                        this.txtValor6.Text = (totalNota / 7).ToString();
                        this.txtValor7.Text = (totalNota / 7).ToString();
                        this.txtValor8.Text = (totalNota / 7).ToString();
                        this.txtValor9.Text = (totalNota / 7).ToString();
                        this.txtValor10.Text = (totalNota / 7).ToString();
                        this.txtValor11.Text = (totalNota / 7).ToString();
                        somaCents(11, this.txtValor11);
                    }

                    // A positive box 12 gives an eight-way split over boxes 5 to 12, overriding
                    // every split written above.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        this.txtValor5.Text = (totalNota / 8).ToString();
                        this.txtValor6.Text = (totalNota / 8).ToString();
                        this.txtValor7.Text = (totalNota / 8).ToString();
                        this.txtValor8.Text = (totalNota / 8).ToString();
                        this.txtValor9.Text = (totalNota / 8).ToString();
                        this.txtValor10.Text = (totalNota / 8).ToString();
                        this.txtValor11.Text = (totalNota / 8).ToString();
                        this.txtValor12.Text = (totalNota / 8).ToString();
                        somaCents(12, this.txtValor12);
                    }
                }
            }
            catch (Exception eErroGravar)
            {
                NG_Funcoes.gravaErro(eErroGravar.ToString(), con);
                MessageBox.Show("ERRO: " + eErroGravar.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Fifth-installment variant: boxes 1 to 5 are fixed and the remainder is spread from box 6
        /// onward.
        /// </summary>
        private void txtValor5_Leave(object sender, EventArgs e)
        {
            try
            {
                //recalcula as outras parcelas

                Double totalNota, somaValor = 0.0;

                totalNota = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                    totalNota = totalNota - Convert.ToDouble(txtIpi.Text);

                somaValor = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                // Box 5 is added on a second line; together with the line above, the sum covers
                // all five fixed installments.
                somaValor = somaValor + Convert.ToDouble(txtValor5.Text);
                totalNota = Math.Round(totalNota - somaValor, 2);

                // Zero or negative means nothing is left to distribute, so boxes 6 to 12 keep
                // their previous contents.
                if (totalNota > 0)
                {
                    // Default when boxes 7 to 12 are all zero: box 6 takes the entire remainder.
                    this.txtValor6.Text = totalNota.ToString();

                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        this.txtValor6.Text = (totalNota / 2).ToString();
                        this.txtValor7.Text = (totalNota / 2).ToString();
                        somaCents(7, this.txtValor7);
                    }

                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        this.txtValor6.Text = (totalNota / 3).ToString();
                        this.txtValor7.Text = (totalNota / 3).ToString();
                        this.txtValor8.Text = (totalNota / 3).ToString();
                        somaCents(8, this.txtValor8);
                    }

                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        this.txtValor6.Text = (totalNota / 4).ToString();
                        this.txtValor7.Text = (totalNota / 4).ToString();
                        this.txtValor8.Text = (totalNota / 4).ToString();
                        this.txtValor9.Text = (totalNota / 4).ToString();
                        somaCents(9, this.txtValor9);
                    }

                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        this.txtValor6.Text = (totalNota / 5).ToString();
                        this.txtValor7.Text = (totalNota / 5).ToString();
                        this.txtValor8.Text = (totalNota / 5).ToString();
                        this.txtValor9.Text = (totalNota / 5).ToString();
                        this.txtValor10.Text = (totalNota / 5).ToString();
                        somaCents(10, this.txtValor10);
                    }

                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        this.txtValor6.Text = (totalNota / 6).ToString();
                        this.txtValor7.Text = (totalNota / 6).ToString();
                        this.txtValor8.Text = (totalNota / 6).ToString();
                        this.txtValor9.Text = (totalNota / 6).ToString();
                        this.txtValor10.Text = (totalNota / 6).ToString();
                        this.txtValor11.Text = (totalNota / 6).ToString();
                        somaCents(11, this.txtValor11);
                    }

                    // Seven-way split over boxes 6 to 12 when box 12 is positive; somaCents
                    // receives index 12 and that box.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        this.txtValor6.Text = (totalNota / 7).ToString();
                        this.txtValor7.Text = (totalNota / 7).ToString();
                        this.txtValor8.Text = (totalNota / 7).ToString();
                        this.txtValor9.Text = (totalNota / 7).ToString();
                        this.txtValor10.Text = (totalNota / 7).ToString();
                        this.txtValor11.Text = (totalNota / 7).ToString();
                        this.txtValor12.Text = (totalNota / 7).ToString();
                        somaCents(12, this.txtValor12);
                    }
                }
            }
            catch (Exception eErroGravar)
            {
                NG_Funcoes.gravaErro(eErroGravar.ToString(), con);
                MessageBox.Show("ERRO: " + eErroGravar.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Sixth-installment variant: boxes 1 to 6 are fixed and boxes 7 to 12 share what is left.
        /// </summary>
        private void txtValor6_Leave(object sender, EventArgs e)
        {
            try
            {
                //recalcula as outras parcelas

                Double totalNota, somaValor = 0.0;

                totalNota = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                    totalNota = totalNota - Convert.ToDouble(txtIpi.Text);

                somaValor = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                // The sum now includes boxes 5 and 6, so six installments are subtracted from the
                // total.
                somaValor = somaValor + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                totalNota = Math.Round(totalNota - somaValor, 2);

                if (totalNota > 0)
                {
                    // Box 7 receives the whole remainder unless a later box is positive. Example:
                    // remainder 90.00 with box 9 positive gives 30 each in boxes 7, 8 and 9.
                    this.txtValor7.Text = totalNota.ToString();

                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        this.txtValor7.Text = (totalNota / 2).ToString();
                        this.txtValor8.Text = (totalNota / 2).ToString();
                        somaCents(8, this.txtValor8);
                    }

                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        this.txtValor7.Text = (totalNota / 3).ToString();
                        this.txtValor8.Text = (totalNota / 3).ToString();
                        this.txtValor9.Text = (totalNota / 3).ToString();
                        somaCents(9, this.txtValor9);
                    }

                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        this.txtValor7.Text = (totalNota / 4).ToString();
                        this.txtValor8.Text = (totalNota / 4).ToString();
                        this.txtValor9.Text = (totalNota / 4).ToString();
                        this.txtValor10.Text = (totalNota / 4).ToString();
                        somaCents(10, this.txtValor10);
                    }

                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        this.txtValor7.Text = (totalNota / 5).ToString();
                        this.txtValor8.Text = (totalNota / 5).ToString();
                        this.txtValor9.Text = (totalNota / 5).ToString();
                        this.txtValor10.Text = (totalNota / 5).ToString();
                        this.txtValor11.Text = (totalNota / 5).ToString();
                        somaCents(11, this.txtValor11);
                    }

                    // Six-way split across boxes 7 to 12, the widest this handler produces.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        this.txtValor7.Text = (totalNota / 6).ToString();
                        this.txtValor8.Text = (totalNota / 6).ToString();
                        this.txtValor9.Text = (totalNota / 6).ToString();
                        this.txtValor10.Text = (totalNota / 6).ToString();
                        this.txtValor11.Text = (totalNota / 6).ToString();
                        this.txtValor12.Text = (totalNota / 6).ToString();
                        somaCents(12, this.txtValor12);
                    }
                }
            }
            catch (Exception eErroGravar)
            {
                NG_Funcoes.gravaErro(eErroGravar.ToString(), con);
                MessageBox.Show("ERRO: " + eErroGravar.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Starts service-note emission. The invoice parameters are fixed literals, and notaNFSe,
        /// numNotaNFSe and objEmpresa.emp_srserv are passed on to verificaDadosNota.
        /// </summary>
        private void btnNFSe_Click(object sender, EventArgs e)
        {
            try
            {
                // Passed as the nfeAuto argument of verificaDadosNota.
                String nfeAuto = "N";
                String modelo = "55";
                String tipoPagto = "";
                // The empty initial value is replaced at once, so verificaDadosNota always
                // receives "S" as tipoPagto.
                tipoPagto = "S";

                // tipooperacao is a form-level field, and it is set before validation, so it keeps
                // "VS" even when validation fails and the note is not processed.
                tipooperacao = "VS";

                // validaParticip returns the string "OK" on success; any other string is treated
                // as an error message to show the user.
                String msgValPar = objParticip.validaParticip("NFSE");
                if (msgValPar == "OK")
                {
                    // Called only after the participant passed validation for "NFSE".
                    verificaDadosNota(nfeAuto, modelo, tipoPagto, notaNFSe, numNotaNFSe, objEmpresa.emp_srserv);
                }
                else
                {
                    // A failed validation shows its message as a warning, goes to no log and does
                    // not call verificaDadosNota.
                    MessageBox.Show(msgValPar, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception eRel)
            {

                // Unexpected failures, including any thrown inside verificaDadosNota, are logged
                // on con and then shown with the full exception text.
                NG_Funcoes.gravaErro(eRel.ToString(), con);
                MessageBox.Show("ERRO: " + eRel.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop); ;
            }

        }

        /// <summary>
        /// Seventh-installment variant: boxes 1 to 7 are fixed and boxes 8 to 12 are recomputed.
        /// </summary>
        private void txtValor7_Leave(object sender, EventArgs e)
        {
            try
            {
                //recalcula as outras parcelas

                Double totalNota, somaValor = 0.0;

                totalNota = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                    totalNota = totalNota - Convert.ToDouble(txtIpi.Text);

                somaValor = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                // Adds boxes 5, 6 and 7 to the first four, so seven installments are subtracted.
                somaValor = somaValor + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text);
                totalNota = Math.Round(totalNota - somaValor, 2);

                if (totalNota > 0)
                {
                    // Box 8 holds the whole remainder unless box 9, 10, 11 or 12 is positive.
                    // Example: remainder 100.00 with box 10 positive gives about 33.33 in each of
                    // boxes 8, 9 and 10.
                    this.txtValor8.Text = totalNota.ToString();

                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        this.txtValor8.Text = (totalNota / 2).ToString();
                        this.txtValor9.Text = (totalNota / 2).ToString();
                        somaCents(9, this.txtValor9);
                    }

                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        this.txtValor8.Text = (totalNota / 3).ToString();
                        this.txtValor9.Text = (totalNota / 3).ToString();
                        this.txtValor10.Text = (totalNota / 3).ToString();
                        somaCents(10, this.txtValor10);
                    }

                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        this.txtValor8.Text = (totalNota / 4).ToString();
                        this.txtValor9.Text = (totalNota / 4).ToString();
                        this.txtValor10.Text = (totalNota / 4).ToString();
                        this.txtValor11.Text = (totalNota / 4).ToString();
                        somaCents(11, this.txtValor11);
                    }

                    // A positive box 12 gives a five-way split over boxes 8 to 12.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        this.txtValor8.Text = (totalNota / 5).ToString();
                        this.txtValor9.Text = (totalNota / 5).ToString();
                        this.txtValor10.Text = (totalNota / 5).ToString();
                        this.txtValor11.Text = (totalNota / 5).ToString();
                        this.txtValor12.Text = (totalNota / 5).ToString();
                        somaCents(12, this.txtValor12);
                    }
                }
            }
            catch (Exception eErroGravar)
            {
                NG_Funcoes.gravaErro(eErroGravar.ToString(), con);
                MessageBox.Show("ERRO: " + eErroGravar.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Eleventh-installment variant: only box 12 follows, so there is no split, no cascade and
        /// no somaCents call.
        /// </summary>
        private void txtValor11_Leave(object sender, EventArgs e)
        {
            try
            {
                //recalcula as outras parcelas

                Double totalNota, somaValor = 0.0;

                totalNota = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                    totalNota = totalNota - Convert.ToDouble(txtIpi.Text);

                somaValor = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                somaValor = somaValor + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                // Boxes 9, 10 and 11 complete the sum, so all eleven installments before the last
                // are counted.
                somaValor = somaValor + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text);

                totalNota = Math.Round(totalNota - somaValor, 2);

                // Box 12 is overwritten only when something remains. If boxes 1 to 11 already
                // cover the total, box 12 keeps whatever it held.
                if (totalNota > 0)
                {
                    // Example: total 1200.00 with eleven boxes of 100.00 each leaves 100.00, which
                    // is written to box 12.
                    this.txtValor12.Text = totalNota.ToString();
                }
            }
            catch (Exception eErroGravar)
            {
                NG_Funcoes.gravaErro(eErroGravar.ToString(), con);
                MessageBox.Show("ERRO: " + eErroGravar.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Closes the form without saving or checking anything first.
        /// </summary>
        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Eighth-installment variant: boxes 1 to 8 are fixed and boxes 9 to 12 share the
        /// remainder.
        /// </summary>
        private void txtValor8_Leave(object sender, EventArgs e)
        {
            try
            {
                //recalcula as outras parcelas

                Double totalNota, somaValor = 0.0;

                totalNota = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                    totalNota = totalNota - Convert.ToDouble(txtIpi.Text);

                somaValor = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                // Boxes 5 to 8 are added to the first four, so eight installments are subtracted
                // from the total.
                somaValor = somaValor + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                totalNota = Math.Round(totalNota - somaValor, 2);

                if (totalNota > 0)
                {
                    // Box 9 alone takes the remainder when boxes 10 to 12 are zero. Example:
                    // remainder 60.00 with box 11 positive gives 20 in each of boxes 9, 10 and 11.
                    this.txtValor9.Text = totalNota.ToString();

                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        this.txtValor9.Text = (totalNota / 2).ToString();
                        this.txtValor10.Text = (totalNota / 2).ToString();
                        somaCents(10, this.txtValor10);
                    }

                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        this.txtValor9.Text = (totalNota / 3).ToString();
                        this.txtValor10.Text = (totalNota / 3).ToString();
                        this.txtValor11.Text = (totalNota / 3).ToString();
                        somaCents(11, this.txtValor11);
                    }

                    // A positive box 12 gives a four-way split over boxes 9 to 12, overriding the
                    // smaller splits above.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        this.txtValor9.Text = (totalNota / 4).ToString();
                        this.txtValor10.Text = (totalNota / 4).ToString();
                        this.txtValor11.Text = (totalNota / 4).ToString();
                        this.txtValor12.Text = (totalNota / 4).ToString();
                        somaCents(12, this.txtValor12);
                    }
                }
            }
            catch (Exception eErroGravar)
            {
                // Same error path as the other handlers: logged on con, then shown in a stop-icon
                // message box.
                NG_Funcoes.gravaErro(eErroGravar.ToString(), con);
                MessageBox.Show("ERRO: " + eErroGravar.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
