/*
 * Splits the part of the order total that the first six payment fields leave uncovered across
 * fields 7 to 24 when the user leaves field 6. The handler subtracts the six typed amounts from
 * totalPedido. It then either sets fields 7 to 24 to zero or writes a run of equal shares starting
 * at field 7. The length of that run depends on which later fields already hold a positive value.
 * The checks go from field 8 to field 24 in order, and each check that passes rewrites every field
 * from 7 up to itself, so the last passing check sets the split. The value that somaCents gives
 * for that field is added to that field alone, and any error is logged and shown to the user.
 */
using System;
using FontAwesome.Sharp;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {

        #region "TextBox"
        /// <summary>
        /// Runs when focus leaves field 6. Fields 1 to 6 are read here but never written, so they
        /// stay as the user typed them, and only fields 7 to 24 can change.
        /// </summary>
        private void txtValor6_Leave(object sender, EventArgs e)
        {
            try
            {
                // Works in double; each share is rounded to cents. For example, 100 over 3 fields
                // gives 33.33 in each field before the cents correction.
                double vlTotalVendas = totalPedido;
                // Holds the value returned by somaCents in whichever block ran last. Each block
                // reassigns it and uses it right away, so no value carries from one block to the
                // next.
                double centavos = 0;
                // Field 6 is part of the sum because this is its own Leave handler, so the amount
                // the user just typed counts toward what is already paid.
                double somaVlrDigitado = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);

                // From here on vlTotalVendas is the amount still to split, not the order total.
                // Example: totalPedido 1000 with fields 1 to 6 summing 400 leaves 600.
                vlTotalVendas = vlTotalVendas - somaVlrDigitado;
                // If the typed payments cover or exceed the order, the handler stops here. The
                // later fields are set to zero so no earlier split is left behind.
                if (vlTotalVendas <= 0)
                {
                    // The array lists fields 7 to 24 in order, so its 18 entries are every field
                    // that this handler can write.
                    foreach (TextBox t in new[] { txtValor7, txtValor8, txtValor9, txtValor10, txtValor11, txtValor12, txtValor13, txtValor14, txtValor15, txtValor16, txtValor17, txtValor18, txtValor19, txtValor20, txtValor21, txtValor22, txtValor23, txtValor24 }) { t.Text = "0"; }
                    // Returning here skips every split block, and an exact zero remainder also
                    // takes this path.
                    return;
                }

                // This is the default when no later field holds a positive value: the whole
                // remainder goes into field 7. It does not pass through Math.Round like the shares
                // below, so the text is whatever the double subtraction produced.
                txtValor7.Text = (vlTotalVendas + 0).ToString();
                // Each test reads the field's text before this handler has written to it, because
                // the earlier blocks only write fields below the one being tested. A positive
                // value already in a later field therefore extends the run. A zero field does not
                // stop later blocks. If field 8 is 0 but field 12 is positive, the block for field
                // 12 still writes fields 7 to 12.
                if (Convert.ToDouble(txtValor8.Text) > 0)
                {
                    // The divisor is the number of fields in the run, from field 7 up to the
                    // tested field, so the block for field k divides by k minus 6, which is 2
                    // here. With 600 left, fields 7 and 8 each get 300.
                    txtValor7.Text = (Math.Round(vlTotalVendas / 2, 2) + 0).ToString();
                    // Math.Round to two places with no mode argument uses the default midpoint
                    // mode, round half to even, not round half away from zero.
                    txtValor8.Text = (Math.Round(vlTotalVendas / 2, 2) + 0).ToString();
                    //-----
                    centavos = somaCents(8);
                    // The text written just above is parsed back before the correction is added,
                    // so that text must read back in the current culture for this step to succeed.
                    txtValor8.Text = (Convert.ToDouble(txtValor8.Text) + centavos).ToString();
                }
                // When it runs, this block overwrites what the field 8 block wrote. With 600 left,
                // fields 7 to 9 each get 200. With 100 left, each gets 33.33, which sums to 99.99
                // before the somaCents(9) value is added to field 9.
                if (Convert.ToDouble(txtValor9.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 3, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 3, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 3, 2) + 0).ToString();
                    //------
                    centavos = somaCents(9);
                    txtValor9.Text = (Convert.ToDouble(txtValor9.Text) + centavos).ToString();
                }
                // Four-way split. Example: 250 left gives 62.5 in each of fields 7 to 10. The
                // rounding keeps 62.5, and the default ToString writes it without padding to two
                // decimals.
                if (Convert.ToDouble(txtValor10.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 4, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 4, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 4, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 4, 2) + 0).ToString();
                    //--------
                    centavos = somaCents(10);
                    txtValor10.Text = (Convert.ToDouble(txtValor10.Text) + centavos).ToString();
                }
                // From here to field 24 only the divisor and the field number passed to somaCents
                // change. Every block rewrites all fields from 7 up to its own, so a later block's
                // shares always replace an earlier block's shares and its correction.
                if (Convert.ToDouble(txtValor11.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 5, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 5, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 5, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 5, 2) + 0).ToString();
                    txtValor11.Text = (Math.Round(vlTotalVendas / 5, 2) + 0).ToString();
                    //-----
                    centavos = somaCents(11);
                    txtValor11.Text = (Convert.ToDouble(txtValor11.Text) + centavos).ToString();
                }
                // Six fields: 100 over 6 is 16.666…, rounded to 16.67 each, which totals 100.02.
                // The rounded shares can therefore sum to more than the remainder as well as to
                // less.
                if (Convert.ToDouble(txtValor12.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 6, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 6, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 6, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 6, 2) + 0).ToString();
                    txtValor11.Text = (Math.Round(vlTotalVendas / 6, 2) + 0).ToString();
                    txtValor12.Text = (Math.Round(vlTotalVendas / 6, 2) + 0).ToString();
                    //-------
                    centavos = somaCents(12);
                    txtValor12.Text = (Convert.ToDouble(txtValor12.Text) + centavos).ToString();
                }
                // Seven fields: 100 over 7 is 14.2857…, rounded to 14.29 each, which totals 100.03
                // before the field 13 correction.
                if (Convert.ToDouble(txtValor13.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 7, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 7, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 7, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 7, 2) + 0).ToString();
                    txtValor11.Text = (Math.Round(vlTotalVendas / 7, 2) + 0).ToString();
                    txtValor12.Text = (Math.Round(vlTotalVendas / 7, 2) + 0).ToString();
                    txtValor13.Text = (Math.Round(vlTotalVendas / 7, 2) + 0).ToString();
                    //-----
                    centavos = somaCents(13);
                    txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + centavos).ToString();
                }
                // Eight fields, divisor 8: 100 over 8 is exactly 12.5, so for that remainder
                // rounding changes nothing at this size.
                if (Convert.ToDouble(txtValor14.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 8, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 8, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 8, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 8, 2) + 0).ToString();
                    txtValor11.Text = (Math.Round(vlTotalVendas / 8, 2) + 0).ToString();
                    txtValor12.Text = (Math.Round(vlTotalVendas / 8, 2) + 0).ToString();
                    txtValor13.Text = (Math.Round(vlTotalVendas / 8, 2) + 0).ToString();
                    txtValor14.Text = (Math.Round(vlTotalVendas / 8, 2) + 0).ToString();
                    //-----
                    centavos = somaCents(14);
                    txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + centavos).ToString();
                }
                // Nine fields: 100 over 9 is 11.111…, rounded to 11.11 each, which totals 99.99
                // before the somaCents(15) value is added to field 15.
                if (Convert.ToDouble(txtValor15.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 9, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 9, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 9, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 9, 2) + 0).ToString();
                    txtValor11.Text = (Math.Round(vlTotalVendas / 9, 2) + 0).ToString();
                    txtValor12.Text = (Math.Round(vlTotalVendas / 9, 2) + 0).ToString();
                    txtValor13.Text = (Math.Round(vlTotalVendas / 9, 2) + 0).ToString();
                    txtValor14.Text = (Math.Round(vlTotalVendas / 9, 2) + 0).ToString();
                    txtValor15.Text = (Math.Round(vlTotalVendas / 9, 2) + 0).ToString();
                    //-----
                    centavos = somaCents(15);
                    txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + centavos).ToString();
                }
                // Ten fields, divisor 10: 100 over 10 gives 10 each with no rounding, while 1 over
                // 10 gives 0.1 each.
                if (Convert.ToDouble(txtValor16.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 10, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 10, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 10, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 10, 2) + 0).ToString();
                    txtValor11.Text = (Math.Round(vlTotalVendas / 10, 2) + 0).ToString();
                    txtValor12.Text = (Math.Round(vlTotalVendas / 10, 2) + 0).ToString();
                    txtValor13.Text = (Math.Round(vlTotalVendas / 10, 2) + 0).ToString();
                    txtValor14.Text = (Math.Round(vlTotalVendas / 10, 2) + 0).ToString();
                    txtValor15.Text = (Math.Round(vlTotalVendas / 10, 2) + 0).ToString();
                    txtValor16.Text = (Math.Round(vlTotalVendas / 10, 2) + 0).ToString();
                    //-----
                    centavos = somaCents(16);
                    txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + centavos).ToString();
                }
                // Eleven fields: 100 over 11 is 9.0909…, rounded to 9.09 each, which totals 99.99.
                if (Convert.ToDouble(txtValor17.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 11, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 11, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 11, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 11, 2) + 0).ToString();
                    txtValor11.Text = (Math.Round(vlTotalVendas / 11, 2) + 0).ToString();
                    txtValor12.Text = (Math.Round(vlTotalVendas / 11, 2) + 0).ToString();
                    txtValor13.Text = (Math.Round(vlTotalVendas / 11, 2) + 0).ToString();
                    txtValor14.Text = (Math.Round(vlTotalVendas / 11, 2) + 0).ToString();
                    txtValor15.Text = (Math.Round(vlTotalVendas / 11, 2) + 0).ToString();
                    txtValor16.Text = (Math.Round(vlTotalVendas / 11, 2) + 0).ToString();
                    txtValor17.Text = (Math.Round(vlTotalVendas / 11, 2) + 0).ToString();
                    //-----
                    centavos = somaCents(17);
                    txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + centavos).ToString();
                }
                // Twelve fields: 100 over 12 is 8.333…, rounded to 8.33 each, which totals 99.96,
                // so only field 18 takes the correction.
                if (Convert.ToDouble(txtValor18.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 12, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 12, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 12, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 12, 2) + 0).ToString();
                    txtValor11.Text = (Math.Round(vlTotalVendas / 12, 2) + 0).ToString();
                    txtValor12.Text = (Math.Round(vlTotalVendas / 12, 2) + 0).ToString();
                    txtValor13.Text = (Math.Round(vlTotalVendas / 12, 2) + 0).ToString();
                    txtValor14.Text = (Math.Round(vlTotalVendas / 12, 2) + 0).ToString();
                    txtValor15.Text = (Math.Round(vlTotalVendas / 12, 2) + 0).ToString();
                    txtValor16.Text = (Math.Round(vlTotalVendas / 12, 2) + 0).ToString();
                    txtValor17.Text = (Math.Round(vlTotalVendas / 12, 2) + 0).ToString();
                    txtValor18.Text = (Math.Round(vlTotalVendas / 12, 2) + 0).ToString();
                    //-----
                    centavos = somaCents(18);
                    txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + centavos).ToString();
                }
                // Thirteen fields: 100 over 13 is 7.6923…, rounded to 7.69 each, which totals
                // 99.97.
                if (Convert.ToDouble(txtValor19.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 13, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 13, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 13, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 13, 2) + 0).ToString();
                    txtValor11.Text = (Math.Round(vlTotalVendas / 13, 2) + 0).ToString();
                    txtValor12.Text = (Math.Round(vlTotalVendas / 13, 2) + 0).ToString();
                    txtValor13.Text = (Math.Round(vlTotalVendas / 13, 2) + 0).ToString();
                    txtValor14.Text = (Math.Round(vlTotalVendas / 13, 2) + 0).ToString();
                    txtValor15.Text = (Math.Round(vlTotalVendas / 13, 2) + 0).ToString();
                    txtValor16.Text = (Math.Round(vlTotalVendas / 13, 2) + 0).ToString();
                    txtValor17.Text = (Math.Round(vlTotalVendas / 13, 2) + 0).ToString();
                    txtValor18.Text = (Math.Round(vlTotalVendas / 13, 2) + 0).ToString();
                    txtValor19.Text = (Math.Round(vlTotalVendas / 13, 2) + 0).ToString();
                    //------
                    centavos = somaCents(19);
                    txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + centavos).ToString();
                }
                // The text written here is the default ToString of a double, so it follows the
                // current culture; the share is rounded to two decimals. Later parsing of these
                // fields depends on reading that same format back.
                if (Convert.ToDouble(txtValor20.Text) > 0)
                {
                    // Fourteen fields, divisor 14: 100 over 14 is 7.142857…, rounded to 7.14 each,
                    // which totals 99.96.
                    txtValor7.Text = (Math.Round(vlTotalVendas / 14, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 14, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 14, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 14, 2) + 0).ToString();
                    txtValor11.Text = (Math.Round(vlTotalVendas / 14, 2) + 0).ToString();
                    txtValor12.Text = (Math.Round(vlTotalVendas / 14, 2) + 0).ToString();
                    txtValor13.Text = (Math.Round(vlTotalVendas / 14, 2) + 0).ToString();
                    txtValor14.Text = (Math.Round(vlTotalVendas / 14, 2) + 0).ToString();
                    txtValor15.Text = (Math.Round(vlTotalVendas / 14, 2) + 0).ToString();
                    txtValor16.Text = (Math.Round(vlTotalVendas / 14, 2) + 0).ToString();
                    txtValor17.Text = (Math.Round(vlTotalVendas / 14, 2) + 0).ToString();
                    txtValor18.Text = (Math.Round(vlTotalVendas / 14, 2) + 0).ToString();
                    txtValor19.Text = (Math.Round(vlTotalVendas / 14, 2) + 0).ToString();
                    txtValor20.Text = (Math.Round(vlTotalVendas / 14, 2) + 0).ToString();
                    //------
                    centavos = somaCents(20);
                    txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + centavos).ToString();
                }
                // Fifteen fields: 100 over 15 is 6.666…, rounded to 6.67 each, which totals
                // 100.05, so here the rounded run is above the remainder.
                if (Convert.ToDouble(txtValor21.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    txtValor11.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    txtValor12.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    txtValor13.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    txtValor14.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    txtValor15.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    txtValor16.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    txtValor17.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    txtValor18.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    txtValor19.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    txtValor20.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    txtValor21.Text = (Math.Round(vlTotalVendas / 15, 2) + 0).ToString();
                    //-----
                    centavos = somaCents(21);
                    txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + centavos).ToString();
                }
                // Sixteen fields, divisor 16: 100 over 16 is exactly 6.25, so no rounding is
                // needed for that remainder.
                if (Convert.ToDouble(txtValor22.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor11.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor12.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor13.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor14.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor15.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor16.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor17.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor18.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor19.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor20.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor21.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    txtValor22.Text = (Math.Round(vlTotalVendas / 16, 2) + 0).ToString();
                    //----
                    centavos = somaCents(22);
                    txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + centavos).ToString();
                }
                // Seventeen fields: 100 over 17 is 5.882…, rounded to 5.88 each, which totals
                // 99.96.
                if (Convert.ToDouble(txtValor23.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor11.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor12.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor13.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor14.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor15.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor16.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor17.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor18.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor19.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor20.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor21.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor22.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    txtValor23.Text = (Math.Round(vlTotalVendas / 17, 2) + 0).ToString();
                    //-----
                    centavos = somaCents(23);
                    txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + centavos).ToString();
                }
                // Field 24 is the last field this handler writes, so this block splits over the
                // full run of 18 fields, 7 to 24. 100 over 18 is 5.555…, rounded to 5.56 each,
                // which totals 100.08.
                if (Convert.ToDouble(txtValor24.Text) > 0)
                {
                    txtValor7.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor8.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor9.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor10.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor11.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor12.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor13.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor14.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor15.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor16.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor17.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor18.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor19.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor20.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor21.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor22.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor23.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    txtValor24.Text = (Math.Round(vlTotalVendas / 18, 2) + 0).ToString();
                    //-----
                    centavos = somaCents(24);
                    // When this block runs, this is the handler's final write, and the
                    // somaCents(24) value lands on field 24 only.
                    txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + centavos).ToString();
                }
            }
            catch (Exception ex)
            {
                // Logs the full exception text through gravaErro with the form's con, then shows
                // the same text to the user. Fields already written before the error keep their
                // new values.
                NG_Funcoes.gravaErro(ex.ToString(),con); MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #endregion

    }
}
