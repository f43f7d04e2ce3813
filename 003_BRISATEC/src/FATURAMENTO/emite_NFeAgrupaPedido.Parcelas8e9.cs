/*
 * Recalculates the later amount boxes of a form when focus leaves box 8 or box 9, spreading
 * whatever part of the total those boxes must still cover. Both handlers read the same shared form
 * state: txtTotal, txtIpi, the flag objCondic.c_ipidupl and the boxes txtValor1 to txtValor24. The
 * outstanding balance is the total, reduced by the IPI box when the flag is "N", minus every box
 * up to and including the one just left. That balance goes into the next box, or is split evenly
 * over a run of later boxes ending at the highest-numbered box that already holds a positive
 * amount. After each split, somaCents is called with that run's last index and box. Any exception
 * is logged through NG_Funcoes.gravaErro on the connection con and shown in a message box.
 */
using System;
using System.Windows.Forms;
using NEGOCIO;
using CLASSE;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeAgrupaPedido : Form
    {
        /// <summary>
        /// Event-style handler for txtValor8. It rebuilds boxes 9 to 24 from the balance left after
        /// boxes 1 to 8. Nothing is written when that balance is zero or negative.
        /// </summary>
        private void txtValor8_Leave(object sender, EventArgs e)
        {
            try
            {
                double _total = Convert.ToDouble(txtTotal.Text);
                // Only the exact string "N" removes the IPI amount from the balance; the ==
                // comparison is ordinal and case-sensitive. Any other value, including null, keeps
                // the full total. If objCondic itself is null, a NullReferenceException is thrown
                // and handled by the catch block.
                if (objCondic.c_ipidupl == "N") { _total = _total - Convert.ToDouble(txtIpi.Text); }
                // Boxes 1 to 8 are summed in two statements. Every one of them must hold parseable
                // text, even when its value is zero.
                double _soma = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                _soma = _soma + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                // The balance is rounded to cents before the sign test below. Without this, tiny
                // binary floating-point residues could leave a value such as 1e-13 and produce a
                // split where none is due. Math.Round uses the default banker's rounding at a
                // midpoint.
                _total = Math.Round(_total - _soma, 2);

                // If boxes 1 to 8 already meet or exceed the total, boxes 9 to 24 are left exactly
                // as they were.
                if (_total > 0)
                {
                    // This is the default when no box from 10 to 24 is positive: box 9 takes the
                    // whole balance and boxes 10 to 24 stay untouched. Example: total 1000, IPI 50
                    // with the flag "N", and boxes 1 to 8 at 100 each give 950 - 800 = 150 in box
                    // 9.
                    txtValor9.Text = _total.ToString();

                    // The tests are independent ifs, not else-ifs, and each one reads the box's
                    // current text. Branch k writes only boxes 9 to k, so a box above k still
                    // holds the value it had before the handler ran. As a result, the
                    // highest-numbered box from 10 to 24 that was positive decides the final
                    // divisor, k - 8, and overwrites every earlier branch. Example: balance 150,
                    // box 10 empty at 0, box 11 at 20, boxes 12 to 24 at 0. Box 10 is skipped, and
                    // the box 11 branch sets boxes 9, 10 and 11 to 50 each.
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        // The quotients are not rounded here. ToString writes the full double
                        // value in the current culture, so 100/3 shows as a long repeating decimal
                        // rather than a cent amount.
                        txtValor9.Text = (_total / 2).ToString();
                        txtValor10.Text = (_total / 2).ToString();

                        // This is called after the group is written, with the number and the box
                        // of the group's last member. If a later branch also matches, it rewrites
                        // boxes from 9 upward and calls somaCents again with its own last box.
                        somaCents(10, txtValor10);
                    }
                    // Box 11 positive: three-way split over boxes 9 to 11. The balance is read
                    // again from _total, not from the halves just written, so the earlier branch
                    // leaves no trace in the amounts.
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor9.Text = (_total / 3).ToString();
                        txtValor10.Text = (_total / 3).ToString();
                        txtValor11.Text = (_total / 3).ToString();

                        somaCents(11, txtValor11);
                    }
                    // Box 12 positive: the balance is divided by 4 (12 - 8) over boxes 9 to 12.
                    // For example, a balance of 200 gives 50 in each box.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor9.Text = (_total / 4).ToString();
                        txtValor10.Text = (_total / 4).ToString();
                        txtValor11.Text = (_total / 4).ToString();
                        txtValor12.Text = (_total / 4).ToString();

                        somaCents(12, txtValor12);
                    }
                    // Box 13 positive: five-way split over boxes 9 to 13. A balance of 100 gives
                    // 20 in each box.
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        txtValor9.Text = (_total / 5).ToString();
                        txtValor10.Text = (_total / 5).ToString();
                        txtValor11.Text = (_total / 5).ToString();
                        txtValor12.Text = (_total / 5).ToString();
                        txtValor13.Text = (_total / 5).ToString();

                        somaCents(13, txtValor13);
                    }
                    // Box 14 positive: six-way split over boxes 9 to 14. The same rule holds: the
                    // divisor is the box number minus 8.
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        txtValor9.Text = (_total / 6).ToString();
                        txtValor10.Text = (_total / 6).ToString();
                        txtValor11.Text = (_total / 6).ToString();
                        txtValor12.Text = (_total / 6).ToString();
                        txtValor13.Text = (_total / 6).ToString();
                        txtValor14.Text = (_total / 6).ToString();

                        somaCents(14, txtValor14);
                    }
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor9.Text = (_total / 7).ToString();
                        txtValor10.Text = (_total / 7).ToString();
                        txtValor11.Text = (_total / 7).ToString();
                        txtValor12.Text = (_total / 7).ToString();
                        txtValor13.Text = (_total / 7).ToString();
                        txtValor14.Text = (_total / 7).ToString();
                        txtValor15.Text = (_total / 7).ToString();

                        somaCents(15, txtValor15);
                    }
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor9.Text = (_total / 8).ToString();
                        txtValor10.Text = (_total / 8).ToString();
                        txtValor11.Text = (_total / 8).ToString();
                        txtValor12.Text = (_total / 8).ToString();
                        txtValor13.Text = (_total / 8).ToString();
                        txtValor14.Text = (_total / 8).ToString();
                        txtValor15.Text = (_total / 8).ToString();
                        txtValor16.Text = (_total / 8).ToString();

                        somaCents(16, txtValor16);
                    }
                    // Box 17 positive: nine-way split over boxes 9 to 17. A balance of 90 gives 10
                    // in each box, but a balance of 100 gives an unrounded 11.11... in each.
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor9.Text = (_total / 9).ToString();
                        txtValor10.Text = (_total / 9).ToString();
                        txtValor11.Text = (_total / 9).ToString();
                        txtValor12.Text = (_total / 9).ToString();
                        txtValor13.Text = (_total / 9).ToString();
                        txtValor14.Text = (_total / 9).ToString();
                        txtValor15.Text = (_total / 9).ToString();
                        txtValor16.Text = (_total / 9).ToString();
                        txtValor17.Text = (_total / 9).ToString();

                        somaCents(17, txtValor17);
                    }
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor9.Text = (_total / 10).ToString();
                        txtValor10.Text = (_total / 10).ToString();
                        txtValor11.Text = (_total / 10).ToString();
                        txtValor12.Text = (_total / 10).ToString();
                        txtValor13.Text = (_total / 10).ToString();
                        txtValor14.Text = (_total / 10).ToString();
                        txtValor15.Text = (_total / 10).ToString();
                        txtValor16.Text = (_total / 10).ToString();
                        txtValor17.Text = (_total / 10).ToString();
                        txtValor18.Text = (_total / 10).ToString();

                        somaCents(18, txtValor18);
                    }
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor9.Text = (_total / 11).ToString();
                        txtValor10.Text = (_total / 11).ToString();
                        txtValor11.Text = (_total / 11).ToString();
                        txtValor12.Text = (_total / 11).ToString();
                        txtValor13.Text = (_total / 11).ToString();
                        txtValor14.Text = (_total / 11).ToString();
                        txtValor15.Text = (_total / 11).ToString();
                        txtValor16.Text = (_total / 11).ToString();
                        txtValor17.Text = (_total / 11).ToString();
                        txtValor18.Text = (_total / 11).ToString();
                        txtValor19.Text = (_total / 11).ToString();

                        somaCents(19, txtValor19);
                    }
                    // Box 20 positive: twelve-way split over boxes 9 to 20. A balance of 1200
                    // gives 100 in each box.
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor9.Text = (_total / 12).ToString();
                        txtValor10.Text = (_total / 12).ToString();
                        txtValor11.Text = (_total / 12).ToString();
                        txtValor12.Text = (_total / 12).ToString();
                        txtValor13.Text = (_total / 12).ToString();
                        txtValor14.Text = (_total / 12).ToString();
                        txtValor15.Text = (_total / 12).ToString();
                        txtValor16.Text = (_total / 12).ToString();
                        txtValor17.Text = (_total / 12).ToString();
                        txtValor18.Text = (_total / 12).ToString();
                        txtValor19.Text = (_total / 12).ToString();
                        txtValor20.Text = (_total / 12).ToString();

                        somaCents(20, txtValor20);
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor9.Text = (_total / 13).ToString();
                        txtValor10.Text = (_total / 13).ToString();
                        txtValor11.Text = (_total / 13).ToString();
                        txtValor12.Text = (_total / 13).ToString();
                        txtValor13.Text = (_total / 13).ToString();
                        txtValor14.Text = (_total / 13).ToString();
                        txtValor15.Text = (_total / 13).ToString();
                        txtValor16.Text = (_total / 13).ToString();
                        txtValor17.Text = (_total / 13).ToString();
                        txtValor18.Text = (_total / 13).ToString();
                        txtValor19.Text = (_total / 13).ToString();
                        txtValor20.Text = (_total / 13).ToString();
                        txtValor21.Text = (_total / 13).ToString();

                        somaCents(21, txtValor21);
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor9.Text = (_total / 14).ToString();
                        txtValor10.Text = (_total / 14).ToString();
                        txtValor11.Text = (_total / 14).ToString();
                        txtValor12.Text = (_total / 14).ToString();
                        txtValor13.Text = (_total / 14).ToString();
                        txtValor14.Text = (_total / 14).ToString();
                        txtValor15.Text = (_total / 14).ToString();
                        txtValor16.Text = (_total / 14).ToString();
                        txtValor17.Text = (_total / 14).ToString();
                        txtValor18.Text = (_total / 14).ToString();
                        txtValor19.Text = (_total / 14).ToString();
                        txtValor20.Text = (_total / 14).ToString();
                        txtValor21.Text = (_total / 14).ToString();
                        txtValor22.Text = (_total / 14).ToString();

                        somaCents(22, txtValor22);
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor9.Text = (_total / 15).ToString();
                        txtValor10.Text = (_total / 15).ToString();
                        txtValor11.Text = (_total / 15).ToString();
                        txtValor12.Text = (_total / 15).ToString();
                        txtValor13.Text = (_total / 15).ToString();
                        txtValor14.Text = (_total / 15).ToString();
                        txtValor15.Text = (_total / 15).ToString();
                        txtValor16.Text = (_total / 15).ToString();
                        txtValor17.Text = (_total / 15).ToString();
                        txtValor18.Text = (_total / 15).ToString();
                        txtValor19.Text = (_total / 15).ToString();
                        txtValor20.Text = (_total / 15).ToString();
                        txtValor21.Text = (_total / 15).ToString();
                        txtValor22.Text = (_total / 15).ToString();
                        txtValor23.Text = (_total / 15).ToString();

                        somaCents(23, txtValor23);
                    }
                    // The last branch. When box 24 is positive, the balance is spread over all
                    // sixteen boxes from 9 to 24, replacing every earlier split.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor9.Text = (_total / 16).ToString();
                        txtValor10.Text = (_total / 16).ToString();
                        txtValor11.Text = (_total / 16).ToString();
                        txtValor12.Text = (_total / 16).ToString();
                        txtValor13.Text = (_total / 16).ToString();
                        txtValor14.Text = (_total / 16).ToString();
                        txtValor15.Text = (_total / 16).ToString();
                        txtValor16.Text = (_total / 16).ToString();
                        txtValor17.Text = (_total / 16).ToString();
                        txtValor18.Text = (_total / 16).ToString();
                        txtValor19.Text = (_total / 16).ToString();
                        txtValor20.Text = (_total / 16).ToString();
                        txtValor21.Text = (_total / 16).ToString();
                        txtValor22.Text = (_total / 16).ToString();
                        txtValor23.Text = (_total / 16).ToString();
                        txtValor24.Text = (_total / 16).ToString();

                        // Because no box follows 24, this call is the final somaCents call of the
                        // handler whenever box 24 was positive.
                        somaCents(24, txtValor24);
                    }
                }
            }
            catch (Exception erro)
            {
                // The full exception text, including the stack trace, is passed with the form's
                // connection con. If a parse fails inside a branch, the boxes that branch already
                // wrote keep their new values. If gravaErro itself throws, the message box below
                // is not shown and the exception leaves the handler.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                // The user sees the whole exception text, not only its message. The method then
                // returns normally, and focus handling continues.
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same algorithm, one position later. Boxes 1 to 9 are subtracted, the balance goes into
        /// box 10, and a split ending at box k uses the divisor k - 9 over boxes 10 to k. Box 9
        /// itself is never rewritten here.
        /// </summary>
        private void txtValor9_Leave(object sender, EventArgs e)
        {
            try
            {
                // The total is parsed under the same culture and exception rules as in the box 8
                // handler.
                double _total = Convert.ToDouble(txtTotal.Text);
                // The same rule applies: only the exact flag value "N" removes the IPI amount from
                // the total.
                if (objCondic.c_ipidupl == "N") { _total = _total - Convert.ToDouble(txtIpi.Text); }
                double _soma = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                _soma = _soma + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                // Adding box 9 is the only difference in the sum compared with the box 8 handler.
                // Example: total 1200, flag not "N", and boxes 1 to 9 at 100 each leave a balance
                // of 300.
                _soma += Convert.ToDouble(txtValor9.Text);
                // Rounding to cents keeps an exactly settled balance at 0, so the test below skips
                // all writes.
                _total = Math.Round(_total - _soma, 2);

                // A zero or negative balance leaves boxes 10 to 24 unchanged.
                if (_total > 0)
                {
                    // This is the default when none of boxes 11 to 24 is positive: box 10 takes
                    // the whole balance. With the example above, box 10 becomes 300.
                    txtValor10.Text = _total.ToString();

                    // As in the box 8 handler, these are independent ifs. The highest-numbered box
                    // from 11 to 24 that already holds a positive amount decides the final split,
                    // because branch k writes only boxes 10 to k.
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor10.Text = (_total / 2).ToString();
                        txtValor11.Text = (_total / 2).ToString();

                        // The index and box passed are those of the group's last member, box 11. A
                        // later matching branch rewrites boxes 10 upward and calls somaCents
                        // again.
                        somaCents(11, txtValor11);
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor10.Text = (_total / 3).ToString();
                        txtValor11.Text = (_total / 3).ToString();
                        txtValor12.Text = (_total / 3).ToString();

                        somaCents(12, txtValor12);
                    }
                    // Box 13 positive: the divisor is 4 (13 - 9), over boxes 10 to 13. A balance
                    // of 300 gives 75 in each box.
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        txtValor10.Text = (_total / 4).ToString();
                        txtValor11.Text = (_total / 4).ToString();
                        txtValor12.Text = (_total / 4).ToString();
                        txtValor13.Text = (_total / 4).ToString();

                        somaCents(13, txtValor13);
                    }
                    // Box 14 positive: five-way split over boxes 10 to 14. With a balance of 300,
                    // each box gets 60 and somaCents receives index 14.
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        txtValor10.Text = (_total / 5).ToString();
                        txtValor11.Text = (_total / 5).ToString();
                        txtValor12.Text = (_total / 5).ToString();
                        txtValor13.Text = (_total / 5).ToString();
                        txtValor14.Text = (_total / 5).ToString();

                        somaCents(14, txtValor14);
                    }
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor10.Text = (_total / 6).ToString();
                        txtValor11.Text = (_total / 6).ToString();
                        txtValor12.Text = (_total / 6).ToString();
                        txtValor13.Text = (_total / 6).ToString();
                        txtValor14.Text = (_total / 6).ToString();
                        txtValor15.Text = (_total / 6).ToString();

                        somaCents(15, txtValor15);
                    }
                    // Box 16 positive: seven-way split over boxes 10 to 16. A balance of 300 gives
                    // an unrounded 42.857... in each box, formatted with full precision.
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor10.Text = (_total / 7).ToString();
                        txtValor11.Text = (_total / 7).ToString();
                        txtValor12.Text = (_total / 7).ToString();
                        txtValor13.Text = (_total / 7).ToString();
                        txtValor14.Text = (_total / 7).ToString();
                        txtValor15.Text = (_total / 7).ToString();
                        txtValor16.Text = (_total / 7).ToString();

                        somaCents(16, txtValor16);
                    }
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor10.Text = (_total / 8).ToString();
                        txtValor11.Text = (_total / 8).ToString();
                        txtValor12.Text = (_total / 8).ToString();
                        txtValor13.Text = (_total / 8).ToString();
                        txtValor14.Text = (_total / 8).ToString();
                        txtValor15.Text = (_total / 8).ToString();
                        txtValor16.Text = (_total / 8).ToString();
                        txtValor17.Text = (_total / 8).ToString();

                        somaCents(17, txtValor17);
                    }
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor10.Text = (_total / 9).ToString();
                        txtValor11.Text = (_total / 9).ToString();
                        txtValor12.Text = (_total / 9).ToString();
                        txtValor13.Text = (_total / 9).ToString();
                        txtValor14.Text = (_total / 9).ToString();
                        txtValor15.Text = (_total / 9).ToString();
                        txtValor16.Text = (_total / 9).ToString();
                        txtValor17.Text = (_total / 9).ToString();
                        txtValor18.Text = (_total / 9).ToString();

                        somaCents(18, txtValor18);
                    }
                    
                    // Box 19 positive: ten-way split over boxes 10 to 19. A balance of 300 gives
                    // 30 in each box.
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor10.Text = (_total / 10).ToString();
                        txtValor11.Text = (_total / 10).ToString();
                        txtValor12.Text = (_total / 10).ToString();
                        txtValor13.Text = (_total / 10).ToString();
                        txtValor14.Text = (_total / 10).ToString();
                        txtValor15.Text = (_total / 10).ToString();
                        txtValor16.Text = (_total / 10).ToString();
                        txtValor17.Text = (_total / 10).ToString();
                        txtValor18.Text = (_total / 10).ToString();
                        txtValor19.Text = (_total / 10).ToString();

                        somaCents(19, txtValor19);
                    }
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor10.Text = (_total / 11).ToString();
                        txtValor11.Text = (_total / 11).ToString();
                        txtValor12.Text = (_total / 11).ToString();
                        txtValor13.Text = (_total / 11).ToString();
                        txtValor14.Text = (_total / 11).ToString();
                        txtValor15.Text = (_total / 11).ToString();
                        txtValor16.Text = (_total / 11).ToString();
                        txtValor17.Text = (_total / 11).ToString();
                        txtValor18.Text = (_total / 11).ToString();
                        txtValor19.Text = (_total / 11).ToString();
                        txtValor20.Text = (_total / 11).ToString();

                        somaCents(20, txtValor20);
                    }
                    // Box 21 positive: twelve-way split over boxes 10 to 21. A balance of 300
                    // gives 25 in each box.
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor10.Text = (_total / 12).ToString();
                        txtValor11.Text = (_total / 12).ToString();
                        txtValor12.Text = (_total / 12).ToString();
                        txtValor13.Text = (_total / 12).ToString();
                        txtValor14.Text = (_total / 12).ToString();
                        txtValor15.Text = (_total / 12).ToString();
                        txtValor16.Text = (_total / 12).ToString();
                        txtValor17.Text = (_total / 12).ToString();
                        txtValor18.Text = (_total / 12).ToString();
                        txtValor19.Text = (_total / 12).ToString();
                        txtValor20.Text = (_total / 12).ToString();
                        txtValor21.Text = (_total / 12).ToString();

                        somaCents(21, txtValor21);
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor10.Text = (_total / 13).ToString();
                        txtValor11.Text = (_total / 13).ToString();
                        txtValor12.Text = (_total / 13).ToString();
                        txtValor13.Text = (_total / 13).ToString();
                        txtValor14.Text = (_total / 13).ToString();
                        txtValor15.Text = (_total / 13).ToString();
                        txtValor16.Text = (_total / 13).ToString();
                        txtValor17.Text = (_total / 13).ToString();
                        txtValor18.Text = (_total / 13).ToString();
                        txtValor19.Text = (_total / 13).ToString();
                        txtValor20.Text = (_total / 13).ToString();
                        txtValor21.Text = (_total / 13).ToString();
                        txtValor22.Text = (_total / 13).ToString();

                        somaCents(22, txtValor22);
                    }
                    // Box 23 positive: fourteen-way split over boxes 10 to 23.
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor10.Text = (_total / 14).ToString();
                        txtValor11.Text = (_total / 14).ToString();
                        txtValor12.Text = (_total / 14).ToString();
                        txtValor13.Text = (_total / 14).ToString();
                        txtValor14.Text = (_total / 14).ToString();
                        txtValor15.Text = (_total / 14).ToString();
                        txtValor16.Text = (_total / 14).ToString();
                        txtValor17.Text = (_total / 14).ToString();
                        txtValor18.Text = (_total / 14).ToString();
                        txtValor19.Text = (_total / 14).ToString();
                        txtValor20.Text = (_total / 14).ToString();
                        txtValor21.Text = (_total / 14).ToString();
                        txtValor22.Text = (_total / 14).ToString();
                        txtValor23.Text = (_total / 14).ToString();

                        somaCents(23, txtValor23);
                    }
                    // The last branch. When box 24 is positive, the balance is divided by 15 over
                    // boxes 10 to 24. A balance of 300 gives 20 in each box.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor10.Text = (_total / 15).ToString();
                        txtValor11.Text = (_total / 15).ToString();
                        txtValor12.Text = (_total / 15).ToString();
                        txtValor13.Text = (_total / 15).ToString();
                        txtValor14.Text = (_total / 15).ToString();
                        txtValor15.Text = (_total / 15).ToString();
                        txtValor16.Text = (_total / 15).ToString();
                        txtValor17.Text = (_total / 15).ToString();
                        txtValor18.Text = (_total / 15).ToString();
                        txtValor19.Text = (_total / 15).ToString();
                        txtValor20.Text = (_total / 15).ToString();
                        txtValor21.Text = (_total / 15).ToString();
                        txtValor22.Text = (_total / 15).ToString();
                        txtValor23.Text = (_total / 15).ToString();
                        txtValor24.Text = (_total / 15).ToString();

                        // This is the final somaCents call whenever box 24 was positive, made
                        // after all fifteen boxes hold the new quotient.
                        somaCents(24, txtValor24);
                    }
                }
            }
            catch (Exception erro)
            {
                // Error handling matches the box 8 handler. The exception is logged with con and
                // then shown in full. Any boxes written before the failure keep their new text.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }        
    }
}
