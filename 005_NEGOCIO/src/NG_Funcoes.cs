/*
 * Shared helpers for the business layer. They cover mod-11 check-digit validation of CPF and
 * alphanumeric CNPJ strings, character filters that uppercase text, and Portuguese wording of
 * numbers, ordinals, months and amounts in reais. There is also a truncating decimal helper, file
 * logging of errors and TEF messages, and thin pass-throughs that hand a con string to DB_Funcoes
 * and other classes. The table-driven wording methods return an empty string, or only their
 * prefix, for values outside their tables, and toExtenso spells each three-digit group through
 * escreva_parte. gravaErro finds its folder through the company record and is also where
 * buscaCodigoIBGE sends its exceptions.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Linq;
using System.Globalization;
using System.IO;
using System.Text;

namespace NEGOCIO
{
    /// <summary>
    /// Every member is static except confereSenhaGer, which is called on an instance; none of the
    /// shown methods reads fields of this class or of its Conexao base.
    /// </summary>
    public class NG_Funcoes : Conexao
    {
        /// <summary>
        /// Validates an 11-digit CPF string by recomputing both check digits. The input must hold
        /// at least 11 characters, all decimal digits: null throws, a shorter string throws an
        /// index error, a dot or dash throws from Convert.ToInt32, and characters after the
        /// eleventh are ignored.
        /// </summary>
        public static bool validaCPF(string cgc)
        {
            // A string of one repeated digit passes the mod-11 arithmetic, so it has to be
            // rejected here before any calculation.
            if (
                cgc == "00000000000" ||
                cgc == "11111111111" ||
                cgc == "22222222222" ||
                cgc == "33333333333" ||
                cgc == "44444444444" ||
                cgc == "55555555555" ||
                cgc == "66666666666" ||
                cgc == "77777777777" ||
                cgc == "88888888888" ||
                cgc == "99999999999"
                )
            {
                return false;
            }
            else
            {
                int total = 0;
                int resto = 0;
                int rverificador1 = 0;
                int rverificador2 = 0;
                int verificador1 = 0;
                int verificador2 = 0;
                int digito2 = 0;
                int[] numeros = new int[11];
                char[] caracteres = cgc.ToCharArray();

                numeros[0] = Convert.ToInt32(caracteres[0].ToString());
                numeros[1] = Convert.ToInt32(caracteres[1].ToString());
                numeros[2] = Convert.ToInt32(caracteres[2].ToString());
                numeros[3] = Convert.ToInt32(caracteres[3].ToString());
                numeros[4] = Convert.ToInt32(caracteres[4].ToString());
                numeros[5] = Convert.ToInt32(caracteres[5].ToString());
                numeros[6] = Convert.ToInt32(caracteres[6].ToString());
                numeros[7] = Convert.ToInt32(caracteres[7].ToString());
                numeros[8] = Convert.ToInt32(caracteres[8].ToString());
                numeros[9] = Convert.ToInt32(caracteres[9].ToString());
                numeros[10] = Convert.ToInt32(caracteres[10].ToString());

                // First check digit: weights 10 down to 2 over the first nine digits.
                total = numeros[0] * 10 + numeros[1] * 9 + numeros[2] * 8 + numeros[3] * 7 + numeros[4] * 6 + numeros[5] * 5 + numeros[6] * 4 + numeros[7] * 3 + numeros[8] * 2;

                // (total / 11) * 11 uses integer division, so subtracting it leaves total mod 11;
                // a total of 295 gives 286 and a remainder of 9.
                rverificador1 = (total / 11) * 11;
                verificador1 = total - rverificador1;

                // A remainder of 0 or 1 gives check digit 0, any other gives 11 minus the
                // remainder, so 9 yields 2; verificador2 holds this first check digit.
                if (verificador1 == 0 || verificador1 == 1)
                {
                    verificador2 = 0;
                }
                else
                {
                    verificador2 = 11 - verificador1;
                }

                // Second check digit: weights 11 down to 3 over the first nine digits, plus weight
                // 2 on the computed first digit rather than on the typed numeros[9].
                total = numeros[0] * 11 + numeros[1] * 10 + numeros[2] * 9 + numeros[3] * 8 + numeros[4] * 7 + numeros[5] * 6 + numeros[6] * 5 + numeros[7] * 4 + numeros[8] * 3 + verificador2 * 2;

                rverificador2 = (total / 11) * 11;
                resto = total - rverificador2;

                if (resto == 0 || resto == 1)
                {
                    digito2 = 0;
                }
                else
                {
                    digito2 = 11 - resto;
                }

                // verificador2 must equal the tenth character and digito2 the eleventh.
                if (verificador2 != numeros[9] || digito2 != numeros[10])
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Validates a 14-character CNPJ whose first 12 positions may be letters, in either case,
        /// or digits. Null, blank, wrong length or any character other than a digit or a letter A–Z
        /// returns false instead of throwing, so masks with dots, slash and dash must be removed by
        /// the caller.
        /// </summary>
        public static bool validaCNPJ(string cgc)
        {
            if (string.IsNullOrWhiteSpace(cgc))
                return false;

            if (cgc.Length != 14)
                return false;

            // Alfanumérico permite letras nas 12 posições iniciais.
            // Os 2 dígitos verificadores (posições 12..13) precisam ser dígitos.
            if (!char.IsDigit(cgc[12]) || !char.IsDigit(cgc[13]))
                return false;

            int[] valores = new int[14];
            for (int i = 0; i < 14; i++)
            {
                // Uppercasing first lets lowercase letters pass the A–Z test and gives them the
                // same value as their uppercase form.
                char c = char.ToUpperInvariant(cgc[i]);
                // Values are the character code minus that of '0': 'A' becomes 17 and 'Z' 42,
                // while '7' stays 7.
                if (!char.IsDigit(c))
                {
                    // letras válidas: A–Z
                    if (c < 'A' || c > 'Z')
                        return false;
                }
                // mapeamento simples: dígitos mapeiam para o próprio dígito;
                // letras mapeiam para (c - '0') — uma transformação determinística
                // que mantém consistência com o algoritmo generalizado:
                valores[i] = (c - '0');
            }

            // peso1 weights the first 12 positions and peso2 the first 13, both cycling 2 to 9
            // from the right.
            int[] peso1 = { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            int[] peso2 = { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            int soma = 0;
            for (int i = 0; i < 12; i++)
                soma += valores[i] * peso1[i];
            // Same rule as the CPF: a remainder of 0 or 1 gives 0, otherwise 11 minus it; a soma
            // of 100 leaves remainder 1, so dv1 is 0.
            int resto = soma % 11;
            int dv1 = resto == 0 || resto == 1 ? 0 : 11 - resto;

            int soma2 = 0;
            // This sum weights the supplied first check digit valores[12] by 2; when it differs
            // from dv1 the final comparison fails anyway.
            for (int i = 0; i < 13; i++)
                soma2 += valores[i] * peso2[i];
            int resto2 = soma2 % 11;
            int dv2 = resto2 == 0 || resto2 == 1 ? 0 : 11 - resto2;

            return dv1 == valores[12] && dv2 == valores[13];
        }

        /// <summary>
        /// Walks the public properties of obj by reflection and replaces null strings with "", so
        /// callers can compare fields with "" without null checks. The same instance is returned,
        /// and a null obj returns null.
        /// </summary>
        internal static T AtribuirValorPadrao<T>(T obj) where T : class
        {
            if (obj == null) return null;

            foreach (var p in obj.GetType().GetProperties())
            {
                // Properties without a setter are left untouched.
                if (!p.CanWrite) continue;

                var tipo = p.PropertyType;
                var valorAtual = p.GetValue(obj);

                if (tipo == typeof(string) && valorAtual == null)
                {
                    p.SetValue(obj, "");
                }
                else if ((tipo == typeof(int) || tipo == typeof(long) || tipo == typeof(float)
                      || tipo == typeof(double) || tipo == typeof(decimal))
                      && valorAtual == null)
                {
                    p.SetValue(obj, Activator.CreateInstance(tipo));
                }
                else if (tipo == typeof(DateTime) && valorAtual == null)
                {
                    p.SetValue(obj, DateTime.MinValue);
                }
            }

            return obj;
        }
        /// <summary>
        /// Hands sql and con unchanged to DB_Funcoes.atualizaVersao and returns its string.
        /// </summary>
        public static string atualizaVersao(string sql, String con)
        {
            return DB_Funcoes.atualizaVersao(sql, con);
        }
        /// <summary>
        /// Uppercases each character and keeps it only when it matches a branch below: the listed
        /// letters, digits, space and @ - / \ , . An ampersand becomes E, anything else (accented
        /// letters included) is dropped, and null counts as empty. "Pão &amp; Café-1" gives "PO E
        /// CAF-1".
        /// </summary>
        public static string acertaString(String texto)
        {
            if (texto == null) { texto = ""; }
            String retorno = "";
            for (int i = 0; i < texto.Count(); i++)
            {

                var pos = texto[i].ToString().ToUpper();

                if (pos == "A")
                {
                    retorno += pos;
                }
                else if (pos == "B")
                {
                    retorno += pos;
                }
                else if (pos == "C")
                {
                    retorno += pos;
                }
                else if (pos == "D")
                {
                    retorno += pos;
                }
                else if (pos == "E")
                {
                    retorno += pos;
                }
                else if (pos == "F")
                {
                    retorno += pos;
                }
                else if (pos == "G")
                {
                    retorno += pos;
                }
                else if (pos == "H")
                {
                    retorno += pos;
                }
                else if (pos == "I")
                {
                    retorno += pos;
                }
                else if (pos == "J")
                {
                    retorno += pos;
                }
                else if (pos == "K")
                {
                    retorno += pos;
                }
                else if (pos == "L")
                {
                    retorno += pos;
                }
                else if (pos == "M")
                {
                    retorno += pos;
                }
                else if (pos == "N")
                {
                    retorno += pos;
                }
                else if (pos == "O")
                {
                    retorno += pos;
                }
                else if (pos == "P")
                {
                    retorno += pos;
                }
                else if (pos == "Q")
                {
                    retorno += pos;
                }
                else if (pos == "R")
                {
                    retorno += pos;
                }
                else if (pos == "S")
                {
                    retorno += pos;
                }
                else if (pos == "T")
                {
                    retorno += pos;
                }
                else if (pos == "U")
                {
                    retorno += pos;
                }
                else if (pos == "V")
                {
                    retorno += pos;
                }
                else if (pos == "X")
                {
                    retorno += pos;
                }
                else if (pos == "Z")
                {
                    retorno += pos;
                }
                else if (pos == "Y")
                {
                    retorno += pos;
                }
                else if (pos == "0") { retorno += pos; }
                else if (pos == "1") { retorno += pos; }
                else if (pos == "2") { retorno += pos; }
                else if (pos == "3") { retorno += pos; }
                else if (pos == "4") { retorno += pos; }
                else if (pos == "5") { retorno += pos; }
                else if (pos == "6") { retorno += pos; }
                else if (pos == "7") { retorno += pos; }
                else if (pos == "8") { retorno += pos; }
                else if (pos == "9") { retorno += pos; }
                else if (pos == " ") { retorno += pos; }

                else if (pos == "@") { retorno += pos; }
                else if (pos == "-") { retorno += pos; }
                else if (pos == "/") { retorno += pos; }
                else if (pos == "\\") { retorno += pos; }
                else if (pos == ",") { retorno += pos; }
                else if (pos == ".") { retorno += pos; }
                else if (pos == "&") { retorno += "E"; }
                else { retorno += "" + ""; }

            }
            return retorno;
        }

        /// <summary>
        /// Appends erro to a text file in a fixed Erros folder under the company's emp_pasta, read
        /// through NG_Empresa.buscaEmpresa(con). Nothing is written when no company is found, and
        /// any exception, including one from that lookup, is swallowed, so logging never reaches
        /// the caller.
        /// </summary>
        public static void gravaErro(string erro, String con)
        {
            try
            {
                var objEmpShow = new NG_Empresa().buscaEmpresa(con);
                if (objEmpShow != null)
                {
                    // A blank folder falls back to C:\; the path is joined by plain concatenation,
                    // so the folder value carries its own trailing backslash.
                    if (objEmpShow.emp_pasta == null || objEmpShow.emp_pasta.Trim() == "") { objEmpShow.emp_pasta = @"C:\"; }
                    // A message containing THREAD as a whole space-separated word, in any case, is
                    // not logged; THREAD joined to punctuation, as in "THREAD.", still is.
                    if (!erro.ToUpper().Split(' ').Contains("THREAD"))
                    {
                        if (!Directory.Exists(objEmpShow.emp_pasta + "Vertana\\Erros"))
                        {
                            Directory.CreateDirectory(objEmpShow.emp_pasta + "Vertana\\Erros");
                        }
                        // The name comes from DateTime.Now in the current culture's format, with
                        // spaces turned into ___, slashes into - and colons into _. It changes
                        // once per second, and since append is on, errors in the same second share
                        // one file.
                        string data = DateTime.Now.ToString().Replace(" ", "___").Replace("/", "-").Replace(":", "_");
                        // With ASCII encoding, characters outside ASCII, such as accented letters,
                        // are written as '?'.
                        StreamWriter sw = new StreamWriter(objEmpShow.emp_pasta + "Vertana\\Erros\\Erro___" + data + ".txt", true, Encoding.ASCII);
                        sw.WriteLine(erro);

                        sw.Close();
                    }
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }

        //corrige arredondamento de 2 casas decimais quando valor=94
        //no caso acima irá retornar mesmo valor: 94
        public static double ObtemValorCampoDecimalTruncado(double valor, int precisao)
        {
            // Multiplies by 10^precision and floors, which truncates instead of rounding. For
            // example, 1.239 with precision 2 gives floor(123.9) = 123, then 1.23. A product with
            // binary noise such as 1.15*100 = 114.99999… is taken as 115 when 115/100 is the value.
            double baseNumerico = System.Math.Pow(10, precisao);
            // Floor goes toward negative infinity, so negative values move away from zero: -1.239
            // with precision 2 gives floor(-123.9) = -124, hence -1.24.
            return System.Math.Floor(System.Math.Round(
                        System.Math.Round(valor * baseNumerico) / baseNumerico == valor ? System.Math.Round(valor * baseNumerico) : System.Math.Floor(valor * baseNumerico), precisao
                    ))
                    / baseNumerico;
        }

        /// <summary>
        /// Forwards the password, the five u_ger strings and con unchanged to
        /// DB_Funcoes.confereSenhaGer.
        /// </summary>
        public Boolean confereSenhaGer(String senha, String u_gersis, String u_gerest, String u_gerfin, String u_gerven, String u_gerctb, String con)
        {
            return DB_Funcoes.confereSenhaGer(senha, u_gersis, u_gerest, u_gerfin, u_gerven, u_gerctb, con);
        }

        /// <summary>
        /// Lowercases the whole text, splits it on single spaces and title-cases each word with
        /// pt-BR rules. The connectives de, da, do, dos, das and e stay lowercase unless they open
        /// the text, so "CASA DE PEDRA E CAL" becomes "Casa de Pedra e Cal". Null or blank input is
        /// returned as is, and repeated spaces survive as empty words.
        /// </summary>
        public static string corrigirTitulo(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
                return texto;

            var cultura = new CultureInfo("pt-BR");

            // Palavras que não devem ser capitalizadas (minúsculas)
            var palavrasMinusculas = new[] { "de", "da", "do", "dos", "das", "e" };

            string[] palavras = texto.ToLower().Split(' ');

            for (int i = 0; i < palavras.Length; i++)
            {
                if (!palavrasMinusculas.Contains(palavras[i]) || i == 0)
                {
                    palavras[i] = cultura.TextInfo.ToTitleCase(palavras[i]);
                }
            }

            return string.Join(" ", palavras);
        }

        /// <summary>
        /// Forwards objEstAux and conFranq unchanged to DB_Funcoes.buscaGrupoFranq.
        /// </summary>
        public static CLASSE.CL_Est buscaGrupoFranq(CLASSE.CL_Est objEstAux, string conFranq)
        {
            return DB_Funcoes.buscaGrupoFranq(objEstAux, conFranq);
        }
        /// <summary>
        /// Spells nro in uppercase Portuguese by direct lookup, for 0 to 49 only; any value outside
        /// that range gives "". genero "F" or "M" picks the form only for 1, 2, 21, 22, 31, 32, 41
        /// and 42, and any other genero gives "" for those. Zero returns "ZERO" whatever genero is.
        /// </summary>
        public static string escreve_cardinal(Int32 nro, string genero)
        {
            String retorno = "";

            if (nro == 0)
            {
                return "ZERO";
            }
            if (nro == 1 && genero == "F")
            {
                retorno += "UMA";
            }
            else if (nro == 1 && genero == "M")
            {
                retorno += "UM";
            }
            else if (nro == 2 && genero == "F")
            {
                retorno += "DUAS";
            }
            else if (nro == 2 && genero == "M")
            {
                retorno += "DOIS";
            }
            else if (nro == 3) { retorno += "TRÊS"; }
            else if (nro == 4) { retorno += "QUATRO"; }
            else if (nro == 5) { retorno += "CINCO"; }
            else if (nro == 6) { retorno += "SEIS"; }
            else if (nro == 7) { retorno += "SETE"; }
            else if (nro == 8) { retorno += "OITO"; }
            else if (nro == 9) { retorno += "NOVE"; }
            else if (nro == 10) { retorno += "DEZ"; }
            else if (nro == 11) { retorno += "ONZE"; }
            else if (nro == 12) { retorno += "DOZE"; }
            else if (nro == 13) { retorno += "TREZE"; }
            else if (nro == 14) { retorno += "QUATORZE"; }
            else if (nro == 15) { retorno += "QUINZE"; }
            else if (nro == 16) { retorno += "DEZESSEIS"; }
            else if (nro == 17) { retorno += "DEZESSETE"; }
            else if (nro == 18) { retorno += "DEZOITO"; }
            else if (nro == 19) { retorno += "DEZENOVE"; }
            else if (nro == 20) { retorno += "VINTE"; }
            else if (nro == 21 && genero == "F")
            {
                retorno += "VINTE E UMA";
            }
            else if (nro == 21 && genero == "M")
            {
                retorno += "VINTE E UM";
            }
            else if (nro == 22 && genero == "F")
            {
                retorno += "VINTE E DUAS";
            }
            else if (nro == 22 && genero == "M")
            {
                retorno += "VINTE E DOIS";
            }
            else if (nro == 23) { retorno += "VINTE E TRÊS"; }
            else if (nro == 24) { retorno += "VINTE E QUATRO"; }
            else if (nro == 25) { retorno += "VINTE E CINCO"; }
            else if (nro == 26) { retorno += "VINTE E SEIS"; }
            else if (nro == 27) { retorno += "VINTE E SETE"; }
            else if (nro == 28) { retorno += "VINTE E OITO"; }
            else if (nro == 29) { retorno += "VINTE E NOVE"; }
            else if (nro == 30) { retorno += "TRINTA"; }
            else if (nro == 31 && genero == "F")
            {
                retorno += "TRINTA E UMA";
            }
            else if (nro == 31 && genero == "M")
            {
                retorno += "TRINTA E UM";
            }
            else if (nro == 32 && genero == "F")
            {
                retorno += "TRINTA E DUAS";
            }
            else if (nro == 32 && genero == "M")
            {
                retorno += "TRINTA E DOIS";
            }
            else if (nro == 33) { retorno += "TRINTA E TRÊS"; }
            else if (nro == 34) { retorno += "TRINTA E QUATRO"; }
            else if (nro == 35) { retorno += "TRINTA E CINCO"; }
            else if (nro == 36) { retorno += "TRINTA E SEIS"; }
            else if (nro == 37) { retorno += "TRINTA E SETE"; }
            else if (nro == 38) { retorno += "TRINTA E OITO"; }
            else if (nro == 39) { retorno += "TRINTA E NOVE"; }
            else if (nro == 40) { retorno += "QUARENTA"; }
            else if (nro == 41 && genero == "F")
            {
                retorno += "QUARENTA E UMA";
            }
            else if (nro == 41 && genero == "M")
            {
                retorno += "QUARENTA E UM";
            }
            else if (nro == 42 && genero == "F")
            {
                retorno += "QUARENTA E DUAS";
            }
            else if (nro == 42 && genero == "M")
            {
                retorno += "QUARENTA E DOIS";
            }
            else if (nro == 43) { retorno += "QUARENTA E TRÊS"; }
            else if (nro == 44) { retorno += "QUARENTA E QUATRO"; }
            else if (nro == 45) { retorno += "QUARENTA E CINCO"; }
            else if (nro == 46) { retorno += "QUARENTA E SEIS"; }
            else if (nro == 47) { retorno += "QUARENTA E SETE"; }
            else if (nro == 48) { retorno += "QUARENTA E OITO"; }
            else if (nro == 49) { retorno += "QUARENTA E NOVE"; }

            return retorno;
        }

        /// <summary>
        /// Turns the month into a single character: 1 to 9 as their digit, October "O", November
        /// "N" and December "D".
        /// </summary>
        internal static string codigoMes(DateTime data)
        {
            if (data.Month == 1) { return "1"; }
            if (data.Month == 2) { return "2"; }
            if (data.Month == 3) { return "3"; }
            if (data.Month == 4) { return "4"; }
            if (data.Month == 5) { return "5"; }
            if (data.Month == 6) { return "6"; }
            if (data.Month == 7) { return "7"; }
            if (data.Month == 8) { return "8"; }
            if (data.Month == 9) { return "9"; }
            if (data.Month == 10) { return "O"; }
            if (data.Month == 11) { return "N"; }
            return "D";
        }

        /// <summary>
        /// Forwards codEst and con unchanged to DB_Funcoes.buscaCodigoEstado.
        /// </summary>
        public static int buscaCodigoEstado(String codEst, String con)
        {
            return DB_Funcoes.buscaCodigoEstado(codEst, con);
        }

        /// <summary>
        /// Rebuilds texto in uppercase. Accented vowels and Ç become plain letters, A–Z, digits and
        /// the listed punctuation stay, and every other character is dropped. Each character is
        /// uppercased and trimmed alone, so a space, tab or newline trims to "" and comes out as
        /// one space. "Ação (nº 5)" gives "ACAO (N 5)", and null throws.
        /// </summary>
        public static string removeAcento(string texto)
        {
            Char[] texto1 = texto.ToCharArray();
            texto = "";
            for (int i = 0; i < texto1.Length; i++)
            {
                var caracter = texto1[i].ToString().ToUpper().Trim();
                if (caracter == "Ä" || caracter == "Å" || caracter == "Á" || caracter == "Â" || caracter == "À" || caracter == "Ã") { texto += "A"; }
                else if (caracter == "É" || caracter == "Ê" || caracter == "Ë" || caracter == "È") { texto += "E"; }
                else if (caracter == "Í" || caracter == "Î" || caracter == "Ï" || caracter == "Ì") { texto += "I"; }
                else if (caracter == "Ö" || caracter == "Ó" || caracter == "Ô" || caracter == "Ò" || caracter == "Õ") { texto += "O"; }
                else if (caracter == "Ü" || caracter == "Ú" || caracter == "Û" || caracter == "Ù") { texto += "U"; }
                else if (caracter == "Ç") { texto += "C"; }
                else if (caracter == "/") { texto += "/"; }
                else if (caracter == "\"") { texto += "\""; }
                else if (caracter == ".") { texto += "."; }
                else if (caracter == ",") { texto += ","; }
                else if (caracter == "-") { texto += "-"; }
                else if (caracter == "_") { texto += "_"; }
                else if (caracter == ":") { texto += ":"; }
                else if (caracter == "*") { texto += "*"; }
                else if (caracter == "'") { texto += "'"; }
                else if (caracter == "\"") { texto += "\""; }
                else if (caracter == "(") { texto += "("; }
                else if (caracter == ")") { texto += ")"; }
                else if ( //Letras e numeros
                caracter == "A" ||
                caracter == "B" ||
                caracter == "C" ||
                caracter == "D" ||
                caracter == "E" ||
                caracter == "F" ||
                caracter == "G" ||
                caracter == "H" ||
                caracter == "I" ||
                caracter == "J" ||
                caracter == "K" ||
                caracter == "L" ||
                caracter == "M" ||
                caracter == "N" ||
                caracter == "O" ||
                caracter == "P" ||
                caracter == "Q" ||
                caracter == "R" ||
                caracter == "S" ||
                caracter == "T" ||
                caracter == "U" ||
                caracter == "V" ||
                caracter == "X" ||
                caracter == "Y" ||
                caracter == "Z" ||
                caracter == "W" ||
                caracter == "0" ||
                caracter == "1" ||
                caracter == "2" ||
                caracter == "3" ||
                caracter == "4" ||
                caracter == "5" ||
                caracter == "6" ||
                caracter == "7" ||
                caracter == "8" ||
                caracter == "9")
                {
                    texto += caracter;
                }
                else if (caracter == " " || caracter == "")
                {
                    texto += " ";
                }
                else
                {
                    texto += "";
                }
            }

            return texto;
        }

        /// <summary>
        /// Looks the code up in two steps: buscaCodigoEstado turns codEst into a numeric state
        /// code, then NG_Particip.buscaCodigoIBGE searches the uppercased city within it. The
        /// result is either the code as digits or a Portuguese message, so callers must tell them
        /// apart. Exceptions, such as one from a null cida, are logged through gravaErro and their
        /// text is returned.
        /// </summary>
        public static string buscaCodigoIBGE(String codEst, String cida, String con)
        {
            try
            {
                var codEstado = buscaCodigoEstado(codEst, con);
                // A state code of zero or below stops here, before the city is searched.
                if (codEstado > 0)
                {
                    var codCidade = NG_Particip.buscaCodigoIBGE(cida.ToUpper(), codEstado, con);
                    if (codCidade > 0)
                    {
                        return codCidade.ToString();
                    }
                    else
                    {
                        return "NÃO FOI POSSÍVEL LOCALIZAR O CÓDIGO DO IBGE";
                    }
                }
                else
                {
                    return "NÃO FOI POSSÍVEL LOCALIZAR O CÓDIGO DO ESTADO";
                }
            }
            catch (Exception ex)
            {
                gravaErro(ex.ToString(), con);
                return ex.ToString();
            }

        }
        /// <summary>
        /// Builds an uppercase Portuguese ordinal for 1 to 19, feminine with genero "F" and
        /// masculine with "M"; paragrafo "P" prefixes "PARÁGRAFO ". Zero returns "" even when the
        /// prefix is asked for, and any other value or genero leaves only the prefix or "". (12,
        /// "F", "P") gives "PARÁGRAFO DÉCIMA SEGUNDA".
        /// </summary>
        public static string escreve_ordinal(Int32 nro, string genero, String paragrafo)
        {
            String retorno = "";
            if (paragrafo == "P") { retorno = "PARÁGRAFO "; }

            if (nro == 0)
            {
                return "";
            }
            if (nro == 1 && genero == "F")
            {
                retorno += "PRIMEIRA";
            }
            else if (nro == 1 && genero == "M")
            {
                retorno += "PRIMEIRO";
            }
            else if (nro == 2 && genero == "F")
            {
                retorno += "SEGUNDA";
            }
            else if (nro == 2 && genero == "M")
            {
                retorno += "SEGUNDO";
            }
            else if (nro == 3 && genero == "F")
            {
                retorno += "TERCEIRA";
            }
            else if (nro == 3 && genero == "M")
            {
                retorno += "TERCEIRO";
            }
            else if (nro == 4 && genero == "F")
            {
                retorno += "QUARTA";
            }
            else if (nro == 4 && genero == "M")
            {
                retorno += "QUARTO";
            }
            else if (nro == 5 && genero == "F")
            {
                retorno += "QUINTA";
            }
            else if (nro == 5 && genero == "M")
            {
                retorno += "QUINTO";
            }
            else if (nro == 6 && genero == "F")
            {
                retorno += "SEXTA";
            }
            else if (nro == 6 && genero == "M")
            {
                retorno += "SEXTO";
            }
            else if (nro == 7 && genero == "F")
            {
                retorno += "SÉTIMA";
            }
            else if (nro == 7 && genero == "M")
            {
                retorno += "SÉTIMO";
            }
            else if (nro == 8 && genero == "F")
            {
                retorno += "OITAVA";
            }
            else if (nro == 8 && genero == "M")
            {
                retorno += "OITAVO";
            }
            else if (nro == 9 && genero == "F")
            {
                retorno += "NONA";
            }
            else if (nro == 9 && genero == "M")
            {
                retorno += "NONO";
            }
            else if (nro == 10 && genero == "F")
            {
                retorno += "DÉCIMA";
            }
            else if (nro == 10 && genero == "M")
            {
                retorno += "DÉCIMO";
            }
            else if (nro == 11 && genero == "F")
            {
                retorno += "DÉCIMA PRIMEIRA";
            }
            else if (nro == 11 && genero == "M")
            {
                retorno += "DÉCIMO PRIMEIRO";
            }
            else if (nro == 12 && genero == "F")
            {
                retorno += "DÉCIMA SEGUNDA";
            }
            else if (nro == 12 && genero == "M")
            {
                retorno += "DÉCIMO SEGUNDO";
            }
            else if (nro == 13 && genero == "F")
            {
                retorno += "DÉCIMA TERCEIRA";
            }
            else if (nro == 13 && genero == "M")
            {
                retorno += "DÉCIMO TERCEIRO";
            }
            else if (nro == 14 && genero == "F")
            {
                retorno += "DÉCIMA QUARTA";
            }
            else if (nro == 14 && genero == "M")
            {
                retorno += "DÉCIMO QUARTO";
            }
            else if (nro == 15 && genero == "F")
            {
                retorno += "DÉCIMA QUINTA";
            }
            else if (nro == 15 && genero == "M")
            {
                retorno += "DÉCIMO QUINTO";
            }
            else if (nro == 16 && genero == "F")
            {
                retorno += "DÉCIMA SEXTA";
            }
            else if (nro == 16 && genero == "M")
            {
                retorno += "DÉCIMO SEXTO";
            }
            else if (nro == 17 && genero == "F")
            {
                retorno += "DÉCIMA SÉTIMA";
            }
            else if (nro == 17 && genero == "M")
            {
                retorno += "DÉCIMO SÉTIMO";
            }
            else if (nro == 18 && genero == "F")
            {
                retorno += "DÉCIMA OITAVA";
            }
            else if (nro == 18 && genero == "M")
            {
                retorno += "DÉCIMO OITAVO";
            }
            else if (nro == 19 && genero == "F")
            {
                retorno += "DÉCIMA NONA";
            }
            else if (nro == 19 && genero == "M")
            {
                retorno += "DÉCIMO NONO";
            }

            return retorno;
        }
        /// <summary>
        /// Writes an amount in reais in uppercase Portuguese. Each nonzero thousand-group of the
        /// integer part is spelled by escreva_parte with its scale word, the groups are joined with
        /// E, and then REAL or REAIS and the centavos follow. For 1250.35, groups 1 and 250 give
        /// "MIL" and "DUZENTOS E CINQUENTA", followed by REAIS and "E TRINTA E CINCO CENTAVOS".
        /// </summary>
        public static string toExtenso(decimal valor)
        {
            // Trata valor negativo, zero e maior que 999 trilhões
            if (valor < 0 || valor >= 1000000000000000)
            {
                return "Valor não suportado pelo sistema.";
            }

            if (valor == 0)
            {
                return "Zero.";
            }

            // Arredonda o valor para duas casas decimais
            valor = Decimal.Round(valor, 2, MidpointRounding.AwayFromZero);

            // Separa a parte inteira da parte decimal
            long inteiro = (long)valor;
            // After rounding to two places the fraction times 100 is exact in decimal: 12.345
            // rounds to 12.35, giving inteiro 12 and centavos 35.
            int centavos = (int)((valor - inteiro) * 100);

            string resultado = string.Empty;

            // Arrays para auxiliar na descrição dos valores
            string[] escalas = { "TRILHÃO", "BILHÃO", "MILHÃO", "MIL", "" };
            string[] escalasPlural = { "TRILHÕES", "BILHÕES", "MILHÕES", "MIL", "" };

            // Separa a parte inteira em partes de 3 dígitos
            int[] partes = { (int)(inteiro / 1000000000000 % 1000), (int)(inteiro / 1000000000 % 1000), (int)(inteiro / 1000000 % 1000), (int)(inteiro / 1000 % 1000), (int)(inteiro % 1000) };

            List<string> escritaPartes = new List<string>();

            // partes runs from trillions at index 0 down to units at index 4, in the same order as
            // escalas; 2,005,300 gives {0, 0, 2, 5, 300}.
            for (int i = 0; i < partes.Length; i++)
            {
                // Ignora partes vazias
                if (partes[i] != 0)
                {
                    string escritaParte = escreva_parte(partes[i]);

                    // Adiciona a escala correspondente
                    if (i == 3) // Caso especial para MIL
                    {
                        // Index 3 is the thousands group: 1000 reads "MIL" rather than "UM MIL",
                        // 5000 reads "CINCO MIL", and MIL has no plural.
                        escritaPartes.Add(partes[i] == 1 ? "MIL" : escritaParte + " MIL");
                    }
                    else
                    {
                        // A group equal to 1 takes the singular scale (UM MILHÃO); any other takes
                        // the plural (DOIS MILHÕES).
                        escritaPartes.Add(partes[i] == 1 ? escritaParte + " " + (escalas[i]) : escritaParte + " " + (escalasPlural[i]));
                    }
                }
            }

            // Junta as partes com 'E'
            resultado = string.Join(" E ", escritaPartes);

            // Verifica se termina em uma palavra que exige "DE"
            if (resultado.EndsWith("MILHÃO") || resultado.EndsWith("MILHÕES") ||
                resultado.EndsWith("BILHÃO") || resultado.EndsWith("BILHÕES") ||
                resultado.EndsWith("TRILHÃO") || resultado.EndsWith("TRILHÕES"))
            {
                // A text ending on a million or larger scale reads "DE REAIS": 2,000,000 gives
                // "DOIS MILHÕES DE REAIS", while 2,000,001 ends in UM and gets no DE.
                resultado += " DE";
            }

            // Adiciona "REAIS" ou "REAL"
            if (inteiro > 0) resultado += (resultado == "" ? "" : " ") + ((inteiro == 1) ? "REAL" : "REAIS");

            // Adiciona os centavos, se houver
            if (centavos > 0)
            {
                // Below one real the text starts directly with the centavos, so 0.50 gives
                // "CINQUENTA CENTAVOS".
                resultado += (resultado == "" ? "" : " E ");
                resultado += escreva_parte(centavos);
                resultado += (centavos == 1) ? " CENTAVO" : " CENTAVOS";
            }

            return resultado;
        }
        /// <summary>
        /// Forwards sql and con unchanged to DB_Funcoes.buscaID.
        /// </summary>
        public static int buscaID(String sql, String con)
        {
            return DB_Funcoes.buscaID(sql, con);
        }

        /// <summary>
        /// Spells a group from 1 to 999 as hundreds, tens and units joined with E; callers pass
        /// groups of at most 999. Exactly 100 is CEM, while 101 to 199 use CENTO, and a tens digit
        /// of 1 takes the teen word indexed by the units digit. 115 gives "CENTO E QUINZE" and 307
        /// "TREZENTOS E SETE"; zero or less gives "".
        /// </summary>
        private static string escreva_parte(int valor)
        {
            if (valor <= 0) return string.Empty;
            if (valor == 100) return "CEM";

            string[] unidades = { "", "UM", "DOIS", "TRÊS", "QUATRO", "CINCO", "SEIS", "SETE", "OITO", "NOVE" };
            string[] dezenasEspeciais = { "DEZ", "ONZE", "DOZE", "TREZE", "QUATORZE", "QUINZE", "DEZESSEIS", "DEZESSETE", "DEZOITO", "DEZENOVE" };
            string[] dezenas = { "", "", "VINTE", "TRINTA", "QUARENTA", "CINQUENTA", "SESSENTA", "SETENTA", "OITENTA", "NOVENTA" };
            string[] centenas = { "", "CENTO", "DUZENTOS", "TREZENTOS", "QUATROCENTOS", "QUINHENTOS", "SEISCENTOS", "SETECENTOS", "OITOCENTOS", "NOVECENTOS" };

            int centena = valor / 100;
            int dezena = (valor / 10) % 10;
            int unidade = valor % 10;

            List<string> partes = new List<string>();

            if (centena > 0) partes.Add(centenas[centena]);

            if (dezena == 1)
            {
                partes.Add(dezenasEspeciais[unidade]);
            }
            else
            {
                if (dezena > 1) partes.Add(dezenas[dezena]);
                if (unidade > 0) partes.Add(unidades[unidade]);
            }

            return string.Join(" E ", partes);
        }

        /// <summary>
        /// Returns the uppercase Portuguese month name of a 10-character date string, parsed by
        /// Convert.ToDateTime in the current culture. Other lengths, and "01/01/0001"
        /// (DateTime.MinValue written as dd/MM/yyyy), return "". A 10-character string that does
        /// not parse throws.
        /// </summary>
        public static string escreve_mes(string dtaSaida)
        {
            if (dtaSaida.Length == 10)
            {
                if (dtaSaida != "01/01/0001")
                {
                    if ((Convert.ToDateTime(dtaSaida)).Month == 1) { return "JANEIRO"; }
                    if ((Convert.ToDateTime(dtaSaida)).Month == 2) { return "FEVEREIRO"; }
                    if ((Convert.ToDateTime(dtaSaida)).Month == 3) { return "MARÇO"; }
                    if ((Convert.ToDateTime(dtaSaida)).Month == 4) { return "ABRIL"; }
                    if ((Convert.ToDateTime(dtaSaida)).Month == 5) { return "MAIO"; }
                    if ((Convert.ToDateTime(dtaSaida)).Month == 6) { return "JUNHO"; }
                    if ((Convert.ToDateTime(dtaSaida)).Month == 7) { return "JULHO"; }
                    if ((Convert.ToDateTime(dtaSaida)).Month == 8) { return "AGOSTO"; }
                    if ((Convert.ToDateTime(dtaSaida)).Month == 9) { return "SETEMBRO"; }
                    if ((Convert.ToDateTime(dtaSaida)).Month == 10) { return "OUTUBRO"; }
                    if ((Convert.ToDateTime(dtaSaida)).Month == 11) { return "NOVEMBRO"; }
                    if ((Convert.ToDateTime(dtaSaida)).Month == 12) { return "DEZEMBRO"; }
                    return "";
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Uppercases texto and drops the letters A–Z and colons, keeping digits, punctuation and
        /// accented letters; spaces trim to "" and vanish. An empty result becomes "0", so "12:30h"
        /// gives "1230" and "ABC" gives "0"; null throws.
        /// </summary>
        public static string removeLetra(string texto)
        {
            Char[] texto1 = texto.ToUpper().ToCharArray();
            texto = "";
            for (int i = 0; i < texto1.Length; i++)
            {
                var caracter = texto1[i].ToString().ToUpper().Trim();
                if (caracter == "A" ||
                caracter == "B" ||
                caracter == "C" ||
                caracter == "D" ||
                caracter == "E" ||
                caracter == "F" ||
                caracter == "G" ||
                caracter == "H" ||
                caracter == "I" ||
                caracter == "J" ||
                caracter == "K" ||
                caracter == "L" ||
                caracter == "M" ||
                caracter == "N" ||
                caracter == "O" ||
                caracter == "P" ||
                caracter == "Q" ||
                caracter == "R" ||
                caracter == "S" ||
                caracter == "T" ||
                caracter == "U" ||
                caracter == "V" ||
                caracter == "X" ||
                caracter == "Y" ||
                caracter == "Z" ||
                caracter == "W" ||
                caracter == ":") { texto += ""; }
                else { texto += caracter; }
            }
            if (texto.Trim() == "") { texto = "0"; }
            return texto;
        }

        /// <summary>
        /// An empty sql returns "OK" without reaching DB_Funcoes.att; null is not empty and is
        /// passed on.
        /// </summary>
        public static string att(string sql, String con)
        {
            if (sql != "")
            {
                return DB_Funcoes.att(sql, con);
            }
            else { return "OK"; }

        }

        //método provisório para gravar log de TEF
        public static void gravaLogTef(CL_Empresa objEmpresa, String msg)
        {
            // Writes only for the company whose emp_cgc equals the one formatted value below; for
            // any other company the call does nothing. Lines go to a TEF folder under emp_pasta,
            // one UTF-8 file per day, each stamped with date and time.
            try
            {
                if (objEmpresa.emp_cgc == "11.222.333/0001-81")
                {
                    var pastaLog = objEmpresa.emp_pasta + @"\Vertana\Erros\TEF";
                    if (!Directory.Exists(pastaLog))
                    {
                        Directory.CreateDirectory(pastaLog);
                    }

                    var nomeArquivo = "TEF_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                    using (var writer = new StreamWriter(Path.Combine(pastaLog, nomeArquivo), true, Encoding.UTF8))
                    {
                        writer.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} - {msg}");
                    }
                }
            }
            catch (Exception e)
            {
                // A failure opens a modal Windows Forms error box, so the call does not return
                // until the user closes it.
                System.Windows.Forms.MessageBox.Show("ERRO: " + e.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
