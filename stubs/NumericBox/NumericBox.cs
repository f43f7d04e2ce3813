// Stand-in for the NumericBox library: a TextBox that takes only a number. Only the members that
// the project sets or reads: the number of decimals, whether a minus sign is allowed, and the
// colour of a negative value. On leaving the box the value is written back with the given
// decimals and thousands grouping of the current culture (the callers strip the group separator
// with Replace(".", "") before converting).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace NumericBox
{
    public class NumericBox : TextBox
    {
        private Color normalColor;
        private Color negativeColor = Color.Red;

        public NumericBox()
        {
            normalColor = ForeColor;
            TextAlign = HorizontalAlignment.Right;
        }

        [DefaultValue(2)]
        public int NoDigitsAfterDecimalSymbol { get; set; } = 2;

        [DefaultValue(false)]
        public bool NegativeNumber { get; set; }

        public Color NegativeNumberColor
        {
            get { return negativeColor; }
            set { negativeColor = value; ShowColor(); }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { normalColor = value; base.ForeColor = value; ShowColor(); }
        }

        private static NumberFormatInfo Format { get { return CultureInfo.CurrentCulture.NumberFormat; } }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
            string ch = e.KeyChar.ToString();
            string beforeCaret = Text.Substring(0, SelectionStart);
            string rest = Text.Remove(SelectionStart, SelectionLength);
            if (ch == Format.NumberDecimalSeparator && NoDigitsAfterDecimalSymbol > 0 && !rest.Contains(ch)) return;
            if (ch == Format.NegativeSign && NegativeNumber && SelectionStart == 0 && !rest.StartsWith(ch)) return;
            e.Handled = true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            ShowColor();
            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            decimal value;
            if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                if (!NegativeNumber && value < 0) value = -value;
                Text = value.ToString("N" + Math.Max(0, NoDigitsAfterDecimalSymbol), CultureInfo.CurrentCulture);
            }
            base.OnLeave(e);
        }

        private void ShowColor()
        {
            decimal value;
            bool negative = decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) && value < 0;
            base.ForeColor = negative ? negativeColor : normalColor;
        }
    }
}
