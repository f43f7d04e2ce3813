/*
 * Formats a licence number: dashes are removed, then re-inserted so the characters fall into
 * groups of 3, 4 and 4 and a remainder, and the result is upper-cased.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;

namespace Operacoes.Classes
{
    public class Mascaras
    {
        #region mascara numero da licenca
        /// <summary>
        /// Trace: abc12345678901 becomes abc-12345678901, then abc-1234-5678901, then
        /// ABC-1234-5678-901. Each check uses the length after the previous insertion, hence the
        /// offsets 3, 8 and 13.
        /// </summary>
        public string MascaraNumeroLicenca(string strPalavra)
        {
            try
            {
                // A one-character or empty input skips formatting and is only upper-cased. A null
                // input throws inside the try.
                if (strPalavra.Length > 1)
                {
                    strPalavra = strPalavra.Replace("-", "");
                    if (strPalavra.Length >= 4) { strPalavra = string.Format("{0}-{1}", strPalavra.Substring(0, 3), strPalavra.Substring(3, strPalavra.Length - 3)); }
                    if (strPalavra.Length >= 9) { strPalavra = string.Format("{0}-{1}", strPalavra.Substring(0, 8), strPalavra.Substring(8, strPalavra.Length - 8)); }
                    if (strPalavra.Length >= 14) { strPalavra = string.Format("{0}-{1}", strPalavra.Substring(0, 13), strPalavra.Substring(13, strPalavra.Length - 13)); }
                }
                return strPalavra.ToUpper(); ;
            }
            catch (Exception e)
            {
                // The rethrown Exception carries only the message; the original exception type and
                // stack trace are lost.
                throw new Exception(e.Message);
            }
        }
        #endregion
    }
}
