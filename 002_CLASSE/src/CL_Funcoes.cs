/*
 * Static helpers. gravaErro appends a message to a timestamped text file in a fixed folder.
 * ObtemValorCampoDecimalTruncado cuts a double down to a given number of decimal places.
 * removeAcento uppercases text, maps accented vowels and Ç to plain letters, and drops characters
 * outside a fixed set.
 */
namespace CLASSE
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    internal class CL_Funcoes
    {
        static internal void gravaErro(string erro)
        {
            try
            {
                // Logging is skipped when any space-separated word is exactly "thread"; "Thread"
                // or "thread." do not match, because Contains compares whole words
                // case-sensitively.
                var vetErro = erro.Split(' ');
                if (!vetErro.Contains("thread"))
                {

                    bool foundDir = Directory.Exists(@"C:\SistemaComercial\Erros");
                    if (!foundDir)
                        Directory.CreateDirectory(@"C:\SistemaComercial\Erros");
                    // The name uses the current local time in the machine's culture format, with
                    // spaces, slashes and colons replaced. Messages logged within the same second
                    // land in one file, which the true argument appends to.
                    string strDateLine = DateTime.Now.ToString().Replace(" ", "___").Replace("/", "-").Replace(":", "_");

                    // Text is written as ASCII, so non-ASCII characters in the message become '?'.
                    StreamWriter txt = new StreamWriter(@"C:\SistemaComercial\Erros\Erro___" + strDateLine + ".txt", true, Encoding.ASCII);
                    txt.WriteLine(erro);
                    txt.Close();
                }
            }

            catch (Exception e)
            {
                // Any failure while logging is shown in a dialog rather than rethrown.
                MessageBox.Show("Erro ao criar o log de exception: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        static internal double ObtemValorCampoDecimalTruncado(double valor, int precisao)
        {
            double d = Math.Pow(10, precisao);
            // An already-exact value keeps its rounded scaled form to absorb float drift;
            // otherwise it is floored. Example with 2.349 and precision 2: d=100,
            // Round(234.9)/100=2.35≠2.349, so vt=Floor(234.9)=234 and the result is 2.34;
            // negatives floor downward, so -2.349 gives -2.35.
            double vt = Math.Round(valor * d) / d == valor ? Math.Round(valor * d) : Math.Floor(valor * d);
            return Math.Floor(Math.Round(vt, precisao)) / d;
        }

        static internal String removeAcento(String texto)
        {
            // Each char is uppercased and trimmed, so lowercase input comes out uppercase and
            // whitespace such as a tab becomes an empty string, which maps to a single space.
            char[] t = texto.ToCharArray();
            texto = "";
            for (int i = 0; i < t.Length; i++)
            {
                String v = t[i].ToString().ToUpper().Trim();
                if (v == "Ä" || v == "Å" || v == "Á" || v == "Â" || v == "À" || v == "Ã")
                    texto += "A";
                else if (v == "É" || v == "Ê" || v == "Ë" || v == "È")
                    texto += "E";
                else if (v == "Í" || v == "Î" || v == "Ï" || v == "Ì")
                    texto += "I";
                else if (v == "Ö" || v == "Ó" || v == "Ô" || v == "Ò" || v == "Õ")
                    texto += "O";
                else if (v == "Ü" || v == "Ú" || v == "Û" || v == "Ù")
                    texto += "U";
                else if (v == "Ç")
                    texto += "C";
                else if (v == "/")
                    texto += "/";
                else if (v == @"""")
                    texto += @"""";
                else if (v == ".")
                    texto += ".";
                else if (v == ",")
                    texto += ",";
                else if (v == "-")
                    texto += "-";
                else if (v == "_")
                    texto += "_";
                else if (v == ":")
                    texto += ":";
                else if (v == "*")
                    texto += "*";
                else if (v == "'")
                    texto += "'";
                else if (v == "\"")
                    texto += "\"";
                else if (v == "(")
                    texto += "(";
                else if (v == ")")
                    texto += ")";
                else if (v == "A" || v == "B" || v == "C" || v == "D" || v == "E" || v == "F" || v == "G" || v == "H" || v == "I"
                    || v == "J" || v == "K" || v == "L" || v == "M" || v == "N" || v == "O" || v == "P" || v == "Q" || v == "R"
                    || v == "S" || v == "T" || v == "U" || v == "V" || v == "X" || v == "Y" || v == "Z" || v == "W" || v == "0"
                    || v == "1" || v == "2" || v == "3" || v == "4" || v == "5" || v == "6" || v == "7" || v == "8" || v == "9")
                    texto += v;
                else if (v == " " || v == "")
                    texto += " ";
                else
                    texto = (texto == null ? "" : texto);
            }
            // Example: "ação!" returns "ACAO", since the accented letters are mapped and '!' falls
            // to the final branch and is dropped.
            return texto;
        }
    }
}
