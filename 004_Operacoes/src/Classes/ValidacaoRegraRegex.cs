/*
 * WPF validation rule that accepts input matching a configurable regular expression. The
 * constructors only fill the three properties. Validate passes when no pattern is set and treats
 * any non-string value as empty text. Otherwise it returns a failed result carrying ErrorMessage
 * when Regex.IsMatch finds no match.
 */
using System;
using System.Windows.Controls;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Operacoes.Classes
{
    public class ValidacaoRegraRegex : ValidationRule
    {
        private string regexText;
        private RegexOptions regexOptions = RegexOptions.None;
        private string errorMessage;

        #region Constructors

        public ValidacaoRegraRegex()
        {
        }

        public ValidacaoRegraRegex(string regexText)
        {
            this.RegexText = regexText;
        }

        public ValidacaoRegraRegex(string regexText, string errorMessage)
            : this(regexText)
        {
            this.ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Chains to the one-argument constructor for the pattern, then sets message and options;
        /// without options the field keeps RegexOptions.None.
        /// </summary>
        public ValidacaoRegraRegex(string regexText, string errorMessage, RegexOptions regexOptions)
            : this(regexText)
        {
            this.ErrorMessage = errorMessage;
            this.RegexOptions = regexOptions;
        }

        #endregion

        #region Public interface

        ///<summary>
        /// Gets and sets the error message shown when the user input does not match
        /// </summary>
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }
        
        /// <summary>
        /// Gets and sets the regular expression matching options
        /// </summary>
        public RegexOptions RegexOptions
        {
            get { return regexOptions; }
            set { regexOptions = value; }
        }

        /// <summary>
        /// Gets and sets the regular expression for validating the user input
        /// </summary>
        public string RegexText
        {
            get { return regexText; }
            set { regexText = value; }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            ValidationResult vr = ValidationResult.ValidResult;
            // A null or empty pattern makes every value valid.
            if (!String.IsNullOrEmpty(RegexText))
            {
                // A non-string value, null included, is tested as empty text, so ^\d+$ rejects it
                // while ^\d*$ accepts it.
                String valueText = value is String ? (String)value : String.Empty;
                // IsMatch searches anywhere in the text, so the unanchored pattern \d accepts a1b;
                // anchors are needed to require a full match.
                if (!Regex.IsMatch(valueText, RegexText, RegexOptions))
                    vr = new ValidationResult(false, this.ErrorMessage);
            }

            return vr;
        }
    
        #endregion
    }
}
