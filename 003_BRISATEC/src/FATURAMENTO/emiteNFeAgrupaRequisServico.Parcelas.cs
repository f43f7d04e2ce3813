/*
 * Handlers for a Windows Forms screen that splits an invoice total across up to twelve installment
 * boxes and starts service-invoice processing. When the user leaves installment box N (3 through
 * 8, or 11), its handler works out the target from txtTotal, subtracting txtIpi when
 * objCondic.c_ipidupl is "N". It subtracts the sum of boxes 1..N and rounds the remainder to two
 * decimals. A positive remainder goes into box N+1, or is split evenly from box N+1 through the
 * highest later box that already holds a positive value, after which somaCents gets that last box.
 * Every handler sends exceptions to NG_Funcoes.gravaErro with the shared connection con and shows
 * them in a message box.
 */
using System;

namespace BRISATEC.FATURAMENTO
{
    public partial class emiteNFeAgrupaRequisServico : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs when focus leaves box 3: boxes 1-3 are taken as fixed, and the remainder is spread
        /// over boxes 4 onward as far as the highest later box that is still positive.
        /// </summary>
        private void txtValor3_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                double valorpai = Convert.ToDouble(txtTotal.Text);
                // Only the exact string "N" removes IPI from the target; any other value,
                // including null, leaves the full txtTotal as the amount to split.
                if (objCondic.c_ipidupl == "N")
                {
                    valorpai = (valorpai - Convert.ToDouble(txtIpi.Text));
                }

                // Boxes 1-3 are read as they are now, so whatever the user typed into box 3 is
                // taken as final and only the rest is shared out.
                double valoratual = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text));
                // Rounding to cents makes tiny double errors count as zero. Example: total 300,
                // IPI kept, boxes 100 + 50 + 50 give 100; a sum of 299.999999 would round to a
                // remainder of 0 and do nothing.
                valorpai = Math.Round(valorpai - valoratual, 2);
                // A zero or negative remainder (boxes 1-3 already cover or pass the total) leaves
                // boxes 4-12 exactly as they were; nothing is cleared or lowered.
                if (valorpai > 0)
                {
                    // Default when no later box holds a positive value: the whole remainder goes
                    // into box 4 as a single installment.
                    txtValor4.Text = valorpai.ToString();
                    // The checks run from box 5 up to box 12, and each one that passes overwrites
                    // all boxes from 4 to itself. So the highest positive box sets the divisor,
                    // even if boxes in between are zero. Example: remainder 100 with only box 7
                    // positive makes the box 5 and 6 checks fail, and the box 7 check writes 25
                    // into boxes 4 to 7.
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        // The divided value is not rounded before ToString, so a share such as
                        // 100/3 is written with full double precision, not as cents.
                        txtValor4.Text = (valorpai / 2).ToString();
                        txtValor5.Text = (valorpai / 2).ToString();
                        // somaCents receives the box number and the box that ends the current
                        // spread. Each later block that passes calls it again on its own last box.
                        somaCents(5, txtValor5);
                    }
                    // Box 6 is read before anything here writes to it, because earlier blocks only
                    // touch boxes up to 5. Each check therefore sees the user's value, not a
                    // computed share.
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor4.Text = (valorpai / 3).ToString();
                        txtValor5.Text = (valorpai / 3).ToString();
                        txtValor6.Text = (valorpai / 3).ToString();
                        somaCents(6, txtValor6);
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor4.Text = (valorpai / 4).ToString();
                        txtValor5.Text = (valorpai / 4).ToString();
                        txtValor6.Text = (valorpai / 4).ToString();
                        txtValor7.Text = (valorpai / 4).ToString();
                        somaCents(7, txtValor7);
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor4.Text = (valorpai / 5).ToString();
                        txtValor5.Text = (valorpai / 5).ToString();
                        txtValor6.Text = (valorpai / 5).ToString();
                        txtValor7.Text = (valorpai / 5).ToString();
                        txtValor8.Text = (valorpai / 5).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor4.Text = (valorpai / 6).ToString();
                        txtValor5.Text = (valorpai / 6).ToString();
                        txtValor6.Text = (valorpai / 6).ToString();
                        txtValor7.Text = (valorpai / 6).ToString();
                        txtValor8.Text = (valorpai / 6).ToString();
                        txtValor9.Text = (valorpai / 6).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor4.Text = (valorpai / 7).ToString();
                        txtValor5.Text = (valorpai / 7).ToString();
                        txtValor6.Text = (valorpai / 7).ToString();
                        txtValor7.Text = (valorpai / 7).ToString();
                        txtValor8.Text = (valorpai / 7).ToString();
                        txtValor9.Text = (valorpai / 7).ToString();
                        txtValor10.Text = (valorpai / 7).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor4.Text = (valorpai / 8).ToString();
                        txtValor5.Text = (valorpai / 8).ToString();
                        txtValor6.Text = (valorpai / 8).ToString();
                        txtValor7.Text = (valorpai / 8).ToString();
                        txtValor8.Text = (valorpai / 8).ToString();
                        txtValor9.Text = (valorpai / 8).ToString();
                        txtValor10.Text = (valorpai / 8).ToString();
                        txtValor11.Text = (valorpai / 8).ToString();
                        somaCents(11, txtValor11);
                    }
                    // Box 12 is the last box, so a positive value there sets the widest spread
                    // from this handler: nine boxes, 4 through 12, each getting remainder / 9.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor4.Text = (valorpai / 9).ToString();
                        txtValor5.Text = (valorpai / 9).ToString();
                        txtValor6.Text = (valorpai / 9).ToString();
                        txtValor7.Text = (valorpai / 9).ToString();
                        txtValor8.Text = (valorpai / 9).ToString();
                        txtValor9.Text = (valorpai / 9).ToString();
                        txtValor10.Text = (valorpai / 9).ToString();
                        txtValor11.Text = (valorpai / 9).ToString();
                        txtValor12.Text = (valorpai / 9).ToString();
                        somaCents(12, txtValor12);
                    }
                }
            }

            catch (System.Exception erro)
            {
                // The error is logged through con first and then shown to the user in full. Any
                // boxes written before the exception keep their new text.
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                System.Windows.Forms.MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same redistribution as the box 3 handler, one step further on: boxes 1-4 are fixed, and
        /// the remainder goes to box 5 and beyond.
        /// </summary>
        private void txtValor4_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                double valorpai = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    valorpai = (valorpai - Convert.ToDouble(txtIpi.Text));
                }

                // Box 4 now counts as entered, so the remainder is based on four fixed
                // installments.
                double valoratual = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                valorpai = Math.Round(valorpai - valoratual, 2);
                // With no positive remainder, boxes 5-12 keep their current values.
                if (valorpai > 0)
                {
                    txtValor5.Text = valorpai.ToString();
                    // A positive box 6 splits the remainder in half between boxes 5 and 6. Higher
                    // positive boxes then widen the split, and the highest one decides the final
                    // values.
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor5.Text = (valorpai / 2).ToString();
                        txtValor6.Text = (valorpai / 2).ToString();
                        somaCents(6, txtValor6);
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor5.Text = (valorpai / 3).ToString();
                        txtValor6.Text = (valorpai / 3).ToString();
                        txtValor7.Text = (valorpai / 3).ToString();
                        somaCents(7, txtValor7);
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor5.Text = (valorpai / 4).ToString();
                        txtValor6.Text = (valorpai / 4).ToString();
                        txtValor7.Text = (valorpai / 4).ToString();
                        txtValor8.Text = (valorpai / 4).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor5.Text = (valorpai / 5).ToString();
                        txtValor6.Text = (valorpai / 5).ToString();
                        txtValor7.Text = (valorpai / 5).ToString();
                        txtValor8.Text = (valorpai / 5).ToString();
                        txtValor9.Text = (valorpai / 5).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor5.Text = (valorpai / 6).ToString();
                        txtValor6.Text = (valorpai / 6).ToString();
                        txtValor7.Text = (valorpai / 6).ToString();
                        txtValor8.Text = (valorpai / 6).ToString();
                        txtValor9.Text = (valorpai / 6).ToString();
                        txtValor10.Text = (valorpai / 6).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor5.Text = (valorpai / 7).ToString();
                        txtValor6.Text = (valorpai / 7).ToString();
                        txtValor7.Text = (valorpai / 7).ToString();
                        txtValor8.Text = (valorpai / 7).ToString();
                        txtValor9.Text = (valorpai / 7).ToString();
                        txtValor10.Text = (valorpai / 7).ToString();
                        txtValor11.Text = (valorpai / 7).ToString();
                        somaCents(11, txtValor11);
                    }
                    // A positive box 12 gives the widest spread here: eight shares, boxes 5 to 12.
                    // Example: remainder 80 puts 10 in each.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor5.Text = (valorpai / 8).ToString();
                        txtValor6.Text = (valorpai / 8).ToString();
                        txtValor7.Text = (valorpai / 8).ToString();
                        txtValor8.Text = (valorpai / 8).ToString();
                        txtValor9.Text = (valorpai / 8).ToString();
                        txtValor10.Text = (valorpai / 8).ToString();
                        txtValor11.Text = (valorpai / 8).ToString();
                        txtValor12.Text = (valorpai / 8).ToString();
                        somaCents(12, txtValor12);
                    }
                }
            }

            catch (System.Exception erro)
            {
                // Same log-then-show error path as the other handlers, which gives the same
                // feedback whichever box was left.
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                System.Windows.Forms.MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handler for leaving box 5: boxes 1-5 are fixed, and the remainder is spread from box 6
        /// up to the highest later box that is still positive.
        /// </summary>
        private void txtValor5_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                double valorpai = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    valorpai = (valorpai - Convert.ToDouble(txtIpi.Text));
                }

                double valoratual = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                // The fifth box is added in its own statement; the result is the same as one sum
                // of boxes 1-5.
                valoratual += Convert.ToDouble(txtValor5.Text);
                valorpai = Math.Round(valorpai - valoratual, 2);
                if (valorpai > 0)
                {
                    // With no positive later box, box 6 takes the whole remainder.
                    txtValor6.Text = valorpai.ToString();
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor6.Text = (valorpai / 2).ToString();
                        txtValor7.Text = (valorpai / 2).ToString();
                        somaCents(7, txtValor7);
                    }
                    // This check still reads box 8's original text; the block before it wrote only
                    // boxes 6 and 7.
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor6.Text = (valorpai / 3).ToString();
                        txtValor7.Text = (valorpai / 3).ToString();
                        txtValor8.Text = (valorpai / 3).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor6.Text = (valorpai / 4).ToString();
                        txtValor7.Text = (valorpai / 4).ToString();
                        txtValor8.Text = (valorpai / 4).ToString();
                        txtValor9.Text = (valorpai / 4).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor6.Text = (valorpai / 5).ToString();
                        txtValor7.Text = (valorpai / 5).ToString();
                        txtValor8.Text = (valorpai / 5).ToString();
                        txtValor9.Text = (valorpai / 5).ToString();
                        txtValor10.Text = (valorpai / 5).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor6.Text = (valorpai / 6).ToString();
                        txtValor7.Text = (valorpai / 6).ToString();
                        txtValor8.Text = (valorpai / 6).ToString();
                        txtValor9.Text = (valorpai / 6).ToString();
                        txtValor10.Text = (valorpai / 6).ToString();
                        txtValor11.Text = (valorpai / 6).ToString();
                        somaCents(11, txtValor11);
                    }
                    // Box 12 positive means seven shares, boxes 6 to 12. Example: remainder 70
                    // gives 10 each, and somaCents then gets box 12.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor6.Text = (valorpai / 7).ToString();
                        txtValor7.Text = (valorpai / 7).ToString();
                        txtValor8.Text = (valorpai / 7).ToString();
                        txtValor9.Text = (valorpai / 7).ToString();
                        txtValor10.Text = (valorpai / 7).ToString();
                        txtValor11.Text = (valorpai / 7).ToString();
                        txtValor12.Text = (valorpai / 7).ToString();
                        somaCents(12, txtValor12);
                    }
                }
            }

            catch (System.Exception erro)
            {
                // The full exception text, stack trace included, goes both to the error log and to
                // the dialog.
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                System.Windows.Forms.MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handler for leaving box 6: boxes 1-6 are fixed, and the remainder goes to boxes 7-12 in
        /// the same cascading way.
        /// </summary>
        private void txtValor6_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                double valorpai = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    valorpai = (valorpai - Convert.ToDouble(txtIpi.Text));
                }

                double valoratual = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                // The running sum now covers boxes 1 to 6, so the remainder is what is left for
                // boxes 7 onward.
                valoratual = valoratual + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                valorpai = Math.Round(valorpai - valoratual, 2);
                if (valorpai > 0)
                {
                    // With no positive later box, box 7 takes the whole remainder.
                    txtValor7.Text = valorpai.ToString();
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor7.Text = (valorpai / 2).ToString();
                        txtValor8.Text = (valorpai / 2).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor7.Text = (valorpai / 3).ToString();
                        txtValor8.Text = (valorpai / 3).ToString();
                        txtValor9.Text = (valorpai / 3).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor7.Text = (valorpai / 4).ToString();
                        txtValor8.Text = (valorpai / 4).ToString();
                        txtValor9.Text = (valorpai / 4).ToString();
                        txtValor10.Text = (valorpai / 4).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor7.Text = (valorpai / 5).ToString();
                        txtValor8.Text = (valorpai / 5).ToString();
                        txtValor9.Text = (valorpai / 5).ToString();
                        txtValor10.Text = (valorpai / 5).ToString();
                        txtValor11.Text = (valorpai / 5).ToString();
                        somaCents(11, txtValor11);
                    }
                    // A positive box 12 gives six equal shares for boxes 7-12. Example: remainder
                    // 60 puts 10 in each before somaCents runs on box 12.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor7.Text = (valorpai / 6).ToString();
                        txtValor8.Text = (valorpai / 6).ToString();
                        txtValor9.Text = (valorpai / 6).ToString();
                        txtValor10.Text = (valorpai / 6).ToString();
                        txtValor11.Text = (valorpai / 6).ToString();
                        txtValor12.Text = (valorpai / 6).ToString();
                        somaCents(12, txtValor12);
                    }
                }
            }

            catch (System.Exception erro)
            {
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                System.Windows.Forms.MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts service-invoice checking: it sets the operation type, checks the participant with
        /// the "NFSE" key, and passes fixed flags plus the company's service series to
        /// verificaDadosNota.
        /// </summary>
        private void btnNFSe_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // These local values are passed to verificaDadosNota exactly as written; this
                // handler does not change them.
                string nfse = "N";
                string modulo = "55";
                string vendaentrega;
                vendaentrega = "S";
                // tipooperacao is a form field, and it is set before validation. It stays "VS"
                // even when validation fails and verificaDadosNota is never called.
                tipooperacao = "VS";
                // validaParticip returns a message string: only the exact text "OK" continues, and
                // any other text is taken as the reason to show the user.
                string retornoValida = objParticip.validaParticip("NFSE");
                if (retornoValida == "OK")
                {
                    // notaNFSe and numNotaNFSe are form state passed along with the company's
                    // emp_srserv; what happens next depends on verificaDadosNota.
                    verificaDadosNota(nfse, modulo, vendaentrega, notaNFSe, numNotaNFSe, objEmpresa.emp_srserv);
                }

                else
                {
                    // A failed validation is shown as a warning, not an error, and is not written
                    // to the error log.
                    System.Windows.Forms.MessageBox.Show(retornoValida, "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }

            catch (System.Exception erro)
            {
                // Only exceptions thrown by validation or by verificaDadosNota reach the log; a
                // validation failure returned as text does not.
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                System.Windows.Forms.MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handler for leaving box 7: boxes 1-7 are fixed, and the remainder goes to boxes 8-12.
        /// </summary>
        private void txtValor7_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                double valorpai = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    valorpai = (valorpai - Convert.ToDouble(txtIpi.Text));
                }

                double valoratual = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                // The sum is built in two statements; together they add boxes 1 through 7.
                valoratual = valoratual + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text);
                valorpai = Math.Round(valorpai - valoratual, 2);
                if (valorpai > 0)
                {
                    // With no positive later box, box 8 takes the whole remainder.
                    txtValor8.Text = valorpai.ToString();
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor8.Text = (valorpai / 2).ToString();
                        txtValor9.Text = (valorpai / 2).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor8.Text = (valorpai / 3).ToString();
                        txtValor9.Text = (valorpai / 3).ToString();
                        txtValor10.Text = (valorpai / 3).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor8.Text = (valorpai / 4).ToString();
                        txtValor9.Text = (valorpai / 4).ToString();
                        txtValor10.Text = (valorpai / 4).ToString();
                        txtValor11.Text = (valorpai / 4).ToString();
                        somaCents(11, txtValor11);
                    }
                    // A positive box 12 gives five shares for boxes 8-12. Example: remainder 50
                    // gives 10 each.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor8.Text = (valorpai / 5).ToString();
                        txtValor9.Text = (valorpai / 5).ToString();
                        txtValor10.Text = (valorpai / 5).ToString();
                        txtValor11.Text = (valorpai / 5).ToString();
                        txtValor12.Text = (valorpai / 5).ToString();
                        somaCents(12, txtValor12);
                    }
                }
            }

            catch (System.Exception erro)
            {
                // Same logging and message as the other handlers; boxes written before the failure
                // keep their values.
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                System.Windows.Forms.MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handler for leaving box 11: boxes 1-11 are fixed, and only box 12 can get the remainder,
        /// so no split is needed.
        /// </summary>
        private void txtValor11_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                double valorpai = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    valorpai = (valorpai - Convert.ToDouble(txtIpi.Text));
                }

                double valoratual = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                valoratual = valoratual + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                // This third statement adds boxes 9 to 11, which completes the sum of all eleven
                // fixed installments.
                valoratual = valoratual + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text);
                valorpai = Math.Round(valorpai - valoratual, 2);
                if (valorpai > 0)
                {
                    // A positive remainder replaces whatever box 12 held, and somaCents is not
                    // called here. A zero or negative remainder leaves box 12 unchanged.
                    txtValor12.Text = valorpai.ToString();
                }
            }

            catch (System.Exception erro)
            {
                // Parse failures in any of the twelve boxes read above end up here.
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                System.Windows.Forms.MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes the form without checking or saving the installment boxes.
        /// </summary>
        private void btnSair_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handler for leaving box 8: boxes 1-8 are fixed, and the remainder goes to boxes 9-12.
        /// </summary>
        private void txtValor8_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                double valorpai = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    valorpai = (valorpai - Convert.ToDouble(txtIpi.Text));
                }

                double valoratual = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                // After this line the sum covers boxes 1 to 8, which are treated as settled.
                valoratual = valoratual + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                valorpai = Math.Round(valorpai - valoratual, 2);
                if (valorpai > 0)
                {
                    // With no positive later box, box 9 takes the whole remainder.
                    txtValor9.Text = valorpai.ToString();
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor9.Text = (valorpai / 2).ToString();
                        txtValor10.Text = (valorpai / 2).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor9.Text = (valorpai / 3).ToString();
                        txtValor10.Text = (valorpai / 3).ToString();
                        txtValor11.Text = (valorpai / 3).ToString();
                        somaCents(11, txtValor11);
                    }
                    // A positive box 12 gives four shares for boxes 9-12. Example: remainder 100
                    // puts 25 in each, and somaCents gets box 12.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor9.Text = (valorpai / 4).ToString();
                        txtValor10.Text = (valorpai / 4).ToString();
                        txtValor11.Text = (valorpai / 4).ToString();
                        txtValor12.Text = (valorpai / 4).ToString();
                        somaCents(12, txtValor12);
                    }
                }
            }

            catch (System.Exception erro)
            {
                // As in every handler, the exception is logged through con and then shown in an
                // error dialog.
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                System.Windows.Forms.MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
