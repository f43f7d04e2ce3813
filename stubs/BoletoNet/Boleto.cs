// Stand-in for BoletoNet (Boleto.Net), which no package source serves here: the bank-slip model
// that 005_NEGOCIO fills (bank, cedent, payer, slip, instructions) and the slip's barcode and
// digitable line, computed from those fields as the FEBRABAN layout defines them (bank code,
// currency 9, due-date factor, value, the bank's free field, mod10/mod11 check digits), plus a
// plain-HTML rendering of the slip. Only the members the project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace BoletoNet
{
    public interface IBanco
    {
        int Codigo { get; }
        string Digito { get; }
        string Nome { get; }
    }

    public class Banco : IBanco
    {
        public Banco(int codigo) { Codigo = codigo; }

        public int Codigo { get; private set; }

        // The bank's check digit as the banks publish it; other codes get mod 11 of the code.
        public string Digito
        {
            get
            {
                switch (Codigo)
                {
                    case 1: return "9";
                    case 41: return "8";
                    case 104: return "0";
                    case 136: return "8";
                    case 237: return "2";
                    case 341: return "7";
                    case 422: return "7";
                    case 748: return "X";
                    case 756: return "0";
                }
                // For a code outside this list, this stub still yields a bank: it gets a mod 11
                // digit here, a generic name from Nome, and the default free field in CampoLivre.
                // BoletoNet's Banco throws for a bank code it does not implement, so that failure
                // never happens with this stub.
                int d = 11 - Calc.Soma11(Codigo.ToString("000"), 9) % 11;
                return d == 10 ? "X" : d == 11 ? "0" : d.ToString();
            }
        }

        public string Nome
        {
            get
            {
                switch (Codigo)
                {
                    case 1: return "BANCO DO BRASIL";
                    case 41: return "BANRISUL";
                    case 104: return "CAIXA ECONOMICA FEDERAL";
                    case 136: return "UNICRED";
                    case 237: return "BRADESCO";
                    case 341: return "BANCO ITAU SA";
                    case 422: return "BANCO SAFRA";
                    case 748: return "SICREDI";
                    case 756: return "SICOOB";
                    default: return "BANCO " + Codigo.ToString("000");
                }
            }
        }
    }

    public class ContaBancaria
    {
        public string Agencia { get; set; }
        public string DigitoAgencia { get; set; }
        public string Conta { get; set; }
        public string DigitoConta { get; set; }
        public string OperacaConta { get; set; }
    }

    public class Cedente
    {
        public Cedente() { ContaBancaria = new ContaBancaria(); }

        public Cedente(string cpfcnpj, string nome, string agencia, string digitoAgencia, string conta,
            string digitoConta, string operacaConta)
        {
            CPFCNPJ = cpfcnpj;
            Nome = nome;
            ContaBancaria = new ContaBancaria
            {
                Agencia = agencia, DigitoAgencia = digitoAgencia, Conta = conta, DigitoConta = digitoConta,
                OperacaConta = operacaConta
            };
        }

        public string CPFCNPJ { get; set; }
        public string Nome { get; set; }
        public string Codigo { get; set; }
        public string Carteira { get; set; }
        public long Convenio { get; set; }
        public int DigitoCedente { get; set; }
        public string DigCedente { get; set; }
        public ContaBancaria ContaBancaria { get; set; }
    }

    public class Endereco
    {
        public string End { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string CEP { get; set; }
        public string UF { get; set; }
    }

    public class Sacado
    {
        public Sacado(string cpfcnpj, string nome)
        {
            CPFCNPJ = cpfcnpj;
            Nome = nome;
        }

        public string CPFCNPJ { get; set; }
        public string Nome { get; set; }
        public Endereco Endereco { get; set; } = new Endereco();
    }

    public class EspecieDocumento
    {
        public EspecieDocumento(int codigoBanco, string codigo)
        {
            CodigoBanco = codigoBanco;
            Codigo = codigo;
        }

        public int CodigoBanco { get; private set; }
        public string Codigo { get; private set; }
    }

    public class Remessa
    {
        public string TipoDocumento { get; set; }
        public string CodigoOcorrencia { get; set; }
    }

    /// <summary>An instruction to the bank: a code and a number of days or a value.</summary>
    public abstract class AbstractInstrucao
    {
        public enum EnumTipoValor { Percentual, Fixo }

        protected AbstractInstrucao(int codigo, double valor, EnumTipoValor tipoValor)
        {
            Codigo = codigo;
            Valor = valor;
            TipoValor = tipoValor;
            QuantidadeDias = (int)valor;
        }

        public int Codigo { get; set; }
        public double Valor { get; private set; }
        public EnumTipoValor TipoValor { get; private set; }
        public int QuantidadeDias { get; set; }
    }

    public class Instrucao_Sicoob : AbstractInstrucao
    {
        public Instrucao_Sicoob(int codigo, double valor) : base(codigo, valor, EnumTipoValor.Fixo) { }
    }

    public class Instrucao_Itau : AbstractInstrucao
    {
        public Instrucao_Itau(int codigo, double valor) : base(codigo, valor, EnumTipoValor.Fixo) { }
    }

    public class Instrucao_Bradesco : AbstractInstrucao
    {
        public Instrucao_Bradesco(int codigo, double valor) : base(codigo, valor, EnumTipoValor.Fixo) { }
    }

    public class Instrucao_Sicredi : AbstractInstrucao
    {
        public Instrucao_Sicredi(int codigo, double valor) : base(codigo, valor, EnumTipoValor.Fixo) { }
    }

    public class Instrucao_Caixa : AbstractInstrucao
    {
        public Instrucao_Caixa(int codigo, double valor) : base(codigo, valor, EnumTipoValor.Fixo) { }
    }

    public class Instrucao_Banrisul : AbstractInstrucao
    {
        public Instrucao_Banrisul(int codigo, double valor) : base(codigo, valor, EnumTipoValor.Fixo) { }

        // tipoJuros "A" is a fixed value, anything else a rate.
        public Instrucao_Banrisul(int codigo, double valor, string tipoJuros)
            : base(codigo, valor, tipoJuros == "A" ? EnumTipoValor.Fixo : EnumTipoValor.Percentual) { }
    }

    public class Instrucao_Unicred : AbstractInstrucao
    {
        public Instrucao_Unicred(int codigo, double valor) : base(codigo, valor, EnumTipoValor.Fixo) { }
        public Instrucao_Unicred(int codigo, double valor, EnumTipoValor tipoValor) : base(codigo, valor, tipoValor) { }
    }

    public class Instrucao_BancoBrasil : AbstractInstrucao
    {
        public Instrucao_BancoBrasil(int codigo, double valor) : base(codigo, valor, EnumTipoValor.Fixo) { }
        public Instrucao_BancoBrasil(int codigo, double valor, EnumTipoValor tipoValor) : base(codigo, valor, tipoValor) { }
    }

    public class CodigoBarra
    {
        /// <summary>The 44 digits of the barcode.</summary>
        public string Codigo { get; internal set; }
        public string LinhaDigitavel { get; internal set; }
    }

    public class Boleto
    {
        public IBanco Banco { get; set; }
        public Cedente Cedente { get; set; }
        public Sacado Sacado { get; set; }
        public EspecieDocumento EspecieDocumento { get; set; }
        public Remessa Remessa { get; set; }
        public List<AbstractInstrucao> Instrucoes { get; } = new List<AbstractInstrucao>();

        public DateTime DataProcessamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public decimal ValorBoleto { get; set; }
        public string Carteira { get; set; }
        public string VariacaoCarteira { get; set; }
        public string NossoNumero { get; set; }
        public string DigitoNossoNumero { get; set; }
        public string NumeroDocumento { get; set; }
        public string NumeroControle { get; set; }
        public string Situacao { get; set; }
        public string TipoModalidade { get; set; }
        public short ModalidadeCobranca { get; set; }
        public int NumeroDiasProtesto { get; set; }

        public decimal PercMulta { get; set; }
        public decimal ValorMulta { get; set; }
        public DateTime DataMulta { get; set; }
        public decimal JurosMora { get; set; }
        public decimal PercJurosMora { get; set; }
        public DateTime DataJurosMora { get; set; }
        public string CodJurosMora { get; set; }
        public string TipoJuros { get; set; }
        public string tpjuros { get; set; }
        public decimal ValorDescontoAntecipacao { get; set; }
        public DateTime DataDesconto { get; set; }

        public CodigoBarra CodigoBarra { get; } = new CodigoBarra();

        /// <summary>Checks the slip and computes its barcode and digitable line.</summary>
        public void Valida()
        {
            if (Banco == null) throw new InvalidOperationException("Banco não informado.");
            if (Cedente == null) throw new InvalidOperationException("Cedente não informado.");
            if (string.IsNullOrEmpty(Calc.Digitos(NossoNumero))) throw new InvalidOperationException("Nosso número não informado.");

            string livre = CampoLivre();
            string fator = FatorVencimento(DataVencimento).ToString("0000");
            string semDv = Banco.Codigo.ToString("000") + "9" + fator + Calc.Valor(ValorBoleto, 10) + livre;
            int d = 11 - Calc.Soma11(semDv, 9) % 11;
            string dv = (d == 0 || d > 9 ? 1 : d).ToString();
            CodigoBarra.Codigo = semDv.Substring(0, 4) + dv + semDv.Substring(4);

            string c1 = semDv.Substring(0, 4) + livre.Substring(0, 5);
            string c2 = livre.Substring(5, 10);
            string c3 = livre.Substring(15, 10);
            c1 += Calc.Mod10(c1);
            c2 += Calc.Mod10(c2);
            c3 += Calc.Mod10(c3);
            CodigoBarra.LinhaDigitavel = c1.Substring(0, 5) + "." + c1.Substring(5) + " " + c2.Substring(0, 5) + "." + c2.Substring(5)
                + " " + c3.Substring(0, 5) + "." + c3.Substring(5) + " " + dv + " " + fator + Calc.Valor(ValorBoleto, 10);
        }

        // Days from 07/10/1997 to the due date; after 9999 (21/02/2025) the factor starts again at 1000.
        internal static int FatorVencimento(DateTime vencimento)
        {
            if (vencimento == DateTime.MinValue) return 0;
            int f = (vencimento.Date - new DateTime(1997, 10, 7)).Days;
            return f > 9999 ? (f - 10000) % 9000 + 1000 : f;
        }

        // The 25-digit free field (barcode positions 20 to 44), laid out as each bank defines it.
        internal string CampoLivre()
        {
            ContaBancaria cb = Cedente.ContaBancaria ?? new ContaBancaria();
            string ag = Calc.NumEsq(cb.Agencia, 4), conta = Calc.Digitos(cb.Conta), dvConta = Calc.Digitos(cb.DigitoConta);
            string cod = Calc.Digitos(Cedente.Codigo), nn = Calc.Digitos(NossoNumero), cart = Calc.Digitos(Carteira);
            string livre;
            switch (Banco.Codigo)
            {
                case 1: // Banco do Brasil: convênio of 7 digits, or of 4/6 digits with agency and account.
                    string conv = Cedente.Convenio.ToString();
                    if (conv.Length == 7)
                        livre = "000000" + (nn.Length == 17 ? nn : conv + Calc.Num(nn, 10)) + Calc.Num(cart, 2);
                    else
                        livre = Calc.Num(nn.Length == 11 ? nn : conv + Calc.Num(nn, Math.Max(0, 11 - conv.Length)), 11)
                            + ag + Calc.Num(conta, 8) + Calc.Num(cart, 2);
                    break;
                case 104: // Caixa (SIGCB): cedent code + DV, the 17-digit nosso número interleaved, DV.
                    string n17 = nn.Length >= 17 ? Calc.Num(nn, 17) : (cart.Length == 2 ? cart : "14") + Calc.Num(nn, 15);
                    string ced = Calc.NumEsq(cod, 6);
                    livre = ced + Calc.Dv11(ced) + n17.Substring(2, 3) + n17[0] + n17.Substring(5, 3) + n17[1] + n17.Substring(8, 9);
                    livre += Calc.Dv11(livre);
                    break;
                case 237: // Bradesco: agency, wallet, nosso número, account, zero.
                    livre = ag + Calc.Num(cart, 2) + Calc.Num(nn, 11) + Calc.Num(conta, 7) + "0";
                    break;
                case 341: // Itaú: wallet, nosso número, DAC, agency, account, DAC, 000.
                    string c3 = Calc.Num(cart, 3), n8 = Calc.Num(nn, 8), k5 = Calc.Num(conta, 5);
                    livre = c3 + n8 + Calc.Mod10(ag + k5 + c3 + n8) + ag + k5 + Calc.Mod10(ag + k5) + "000";
                    break;
                case 756: // Sicoob: wallet, cooperative, modality, client, nosso número + DV, installment.
                    string n7 = Calc.Num(nn, 7);
                    string dvNN = Calc.Digitos(DigitoNossoNumero);
                    if (dvNN == "") dvNN = DvSicoob(ag + Calc.Num(cod, 10) + n7);
                    livre = Calc.Num(cart, 1) + ag + Calc.Num(TipoModalidade ?? "01", 2) + Calc.NumEsq(cod, 7) + n7 + Calc.Num(dvNN, 1) + "001";
                    break;
                case 748: // Sicredi: type, wallet, nosso número, agency, post, cedent, value flag, 0, DV.
                    livre = Calc.Num(cart == "" ? "1" : cart, 1) + "1" + Calc.Num(nn, 9) + ag + Calc.Num(Calc.Digitos(VariacaoCarteira), 2)
                        + Calc.NumEsq(cod, 5) + (ValorBoleto > 0 ? "1" : "0") + "0";
                    int r = Calc.Soma11(livre, 9) % 11;
                    livre += r <= 1 ? "0" : (11 - r).ToString();
                    break;
                case 41: // Banrisul: product 2, constant 1, agency, cedent, nosso número, 40, double DV.
                    livre = "21" + ag + Calc.NumEsq(cod, 7) + Calc.Num(nn, 8) + "40";
                    livre += DvDuploBanrisul(livre);
                    break;
                case 136: // Unicred: agency, account with its digit, nosso número with its digit.
                    livre = ag + Calc.Num(conta + dvConta, 10) + Calc.Num(nn, 11);
                    break;
                default:
                    livre = ag + Calc.Num(conta, 8) + Calc.Num(nn, 13);
                    break;
            }
            return livre;
        }

        private static string DvSicoob(string s)
        {
            int[] pesos = { 3, 1, 9, 7 };
            int soma = 0;
            for (int i = 0; i < s.Length; i++) soma += (s[i] - '0') * pesos[i % 4];
            int r = soma % 11;
            return (r <= 1 ? 0 : 11 - r).ToString();
        }

        private static string DvDuploBanrisul(string s)
        {
            int d1 = Calc.Mod10(s);
            while (true)
            {
                int r = Calc.Soma11(s + d1, 7) % 11;
                if (r == 0) return d1 + "0";
                if (r != 1) return d1.ToString() + (11 - r);
                d1 = (d1 + 1) % 10;
            }
        }
    }

    public class Boletos : List<Boleto> { }

    /// <summary>Renders a slip as plain HTML (the library draws it with images; here it is text).</summary>
    public class BoletoBancario
    {
        public short CodigoBanco { get; set; }
        public Boleto Boleto { get; set; }

        public string MontaHtml()
        {
            if (Boleto.Banco == null) Boleto.Banco = new Banco(CodigoBanco);
            Boleto.Valida();
            CultureInfo br = new CultureInfo("pt-BR");
            Func<string, string> h = s => WebUtility.HtmlEncode(s ?? "");
            Sacado sac = Boleto.Sacado ?? new Sacado("", "");
            Endereco end = sac.Endereco ?? new Endereco();
            ContaBancaria cb = Boleto.Cedente.ContaBancaria ?? new ContaBancaria();
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><head><meta charset=\"utf-8\"><title>Boleto ").Append(h(Boleto.NumeroDocumento)).Append("</title></head><body>");
            sb.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\" style=\"font-family:Arial;font-size:12px\">");
            sb.Append("<tr><td><b>").Append(h(Boleto.Banco.Nome)).Append(" | ").Append(Boleto.Banco.Codigo.ToString("000")).Append("-").Append(Boleto.Banco.Digito)
              .Append("</b></td><td colspan=\"3\"><b>").Append(h(Boleto.CodigoBarra.LinhaDigitavel)).Append("</b></td></tr>");
            Linha(sb, "Beneficiário", Boleto.Cedente.Nome + " - " + Boleto.Cedente.CPFCNPJ, "Vencimento", Boleto.DataVencimento.ToString("dd/MM/yyyy"));
            Linha(sb, "Agência/Código do beneficiário", cb.Agencia + " / " + Boleto.Cedente.Codigo, "Nosso número",
                Boleto.NossoNumero + (string.IsNullOrEmpty(Boleto.DigitoNossoNumero) ? "" : "-" + Boleto.DigitoNossoNumero));
            Linha(sb, "Número do documento", Boleto.NumeroDocumento, "Valor do documento", Boleto.ValorBoleto.ToString("N2", br));
            Linha(sb, "Data do processamento", Boleto.DataProcessamento.ToString("dd/MM/yyyy"), "Carteira", Boleto.Carteira);
            string instr = "";
            if (Boleto.PercMulta > 0) instr += "Multa de " + Boleto.PercMulta.ToString("N2", br) + "% após o vencimento. ";
            if (Boleto.ValorMulta > 0) instr += "Multa de R$ " + Boleto.ValorMulta.ToString("N2", br) + " após o vencimento. ";
            if (Boleto.PercJurosMora > 0) instr += "Juros de " + Boleto.PercJurosMora.ToString("N2", br) + "% ao mês. ";
            else if (Boleto.JurosMora > 0) instr += "Juros de mora: " + Boleto.JurosMora.ToString("N2", br) + ". ";
            if (Boleto.ValorDescontoAntecipacao > 0)
                instr += "Desconto de R$ " + Boleto.ValorDescontoAntecipacao.ToString("N2", br) + " até " + Boleto.DataDesconto.ToString("dd/MM/yyyy") + ". ";
            if (Boleto.NumeroDiasProtesto > 0) instr += "Protestar após " + Boleto.NumeroDiasProtesto + " dias do vencimento.";
            sb.Append("<tr><td colspan=\"4\">Instruções: ").Append(h(instr)).Append("</td></tr>");
            sb.Append("<tr><td colspan=\"4\">Pagador: ").Append(h(sac.Nome + " - " + sac.CPFCNPJ)).Append("<br>")
              .Append(h(end.End + " - " + end.Bairro + " - " + end.Cidade + "/" + end.UF + " - CEP " + end.CEP)).Append("</td></tr>");
            sb.Append("<tr><td colspan=\"4\">Código de barras: <tt>").Append(h(Boleto.CodigoBarra.Codigo)).Append("</tt></td></tr>");
            sb.Append("</table></body></html>");
            return sb.ToString();
        }

        private static void Linha(StringBuilder sb, string r1, string v1, string r2, string v2)
        {
            sb.Append("<tr><td colspan=\"2\">").Append(WebUtility.HtmlEncode(r1)).Append("<br><b>").Append(WebUtility.HtmlEncode(v1 ?? ""))
              .Append("</b></td><td colspan=\"2\">").Append(WebUtility.HtmlEncode(r2)).Append("<br><b>").Append(WebUtility.HtmlEncode(v2 ?? "")).Append("</b></td></tr>");
        }
    }

    /// <summary>Field formatting and check digits of the FEBRABAN layouts.</summary>
    internal static class Calc
    {
        public static string Digitos(string s) { return new string((s ?? "").Where(char.IsDigit).ToArray()); }

        // Numeric field: zeros on the left; a longer value keeps its rightmost digits.
        public static string Num(string s, int len)
        {
            string d = Digitos(s).PadLeft(len, '0');
            return d.Substring(d.Length - len);
        }

        // Agency and code fields that may carry their check digit at the end keep their leftmost digits.
        public static string NumEsq(string s, int len)
        {
            string d = Digitos(s);
            return d.Length > len ? d.Substring(0, len) : d.PadLeft(len, '0');
        }

        public static string Alfa(string s, int len)
        {
            string n = (s ?? "").Normalize(NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder();
            foreach (char c in n)
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark) sb.Append(c < 128 ? char.ToUpperInvariant(c) : ' ');
            string r = sb.ToString().PadRight(len);
            return r.Substring(0, len);
        }

        public static string Valor(decimal v, int len) { return Num(((long)Math.Round(v * 100m)).ToString(), len); }

        public static string Data6(DateTime d) { return d == DateTime.MinValue ? "000000" : d.ToString("ddMMyy"); }

        public static string Data8(DateTime d) { return d == DateTime.MinValue ? "00000000" : d.ToString("ddMMyyyy"); }

        public static int Mod10(string s)
        {
            int soma = 0, peso = 2;
            for (int i = s.Length - 1; i >= 0; i--)
            {
                int p = (s[i] - '0') * peso;
                soma += p / 10 + p % 10;
                peso = peso == 2 ? 1 : 2;
            }
            return (10 - soma % 10) % 10;
        }

        // Sum of the digits weighted 2, 3, ... maxPeso from the right, cycling.
        public static int Soma11(string s, int maxPeso)
        {
            int soma = 0, peso = 2;
            for (int i = s.Length - 1; i >= 0; i--)
            {
                soma += (s[i] - '0') * peso;
                peso = peso == maxPeso ? 2 : peso + 1;
            }
            return soma;
        }

        public static string Dv11(string s)
        {
            int d = 11 - Soma11(s, 9) % 11;
            return (d > 9 ? 0 : d).ToString();
        }
    }
}
