// Stand-in for BoletoNet's remittance file writer (ArquivoRemessa), which no package source serves
// here. It writes the slips as a CNAB 240 file (FEBRABAN layout: file header, lot header, segments
// P, Q and R, lot and file trailers) or a CNAB 400 file (one common 400-column layout, the Itaú
// base, for every bank) from the fields the callers fill. Only the members the project calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace BoletoNet.Arquivo
{
    public enum TipoArquivo { CNAB240, CNAB400 }

    public class ArquivoRemessa
    {
        private readonly TipoArquivo tipo;

        public ArquivoRemessa(TipoArquivo tipoArquivo) { tipo = tipoArquivo; }

        /// <summary>
        /// This stub only checks presence: bank, cedente document and account, and for each slip
        /// the nosso número, value, due date and sacado. numeroConvenio and numeroArquivoRemessa
        /// are unused. BoletoNet instead hands validation to the bank's own ValidarRemessa, which
        /// applies that bank's rules.
        /// </summary>
        public bool ValidarArquivoRemessa(string numeroConvenio, IBanco banco, Cedente cedente, Boletos boletos,
            int numeroArquivoRemessa, out string mensagem)
        {
            StringBuilder sb = new StringBuilder();
            if (banco == null) sb.AppendLine("Banco não informado.");
            if (cedente == null) sb.AppendLine("Cedente não informado.");
            else
            {
                if (Calc.Digitos(cedente.CPFCNPJ) == "") sb.AppendLine("CPF/CNPJ do cedente não informado.");
                if (cedente.ContaBancaria == null || Calc.Digitos(cedente.ContaBancaria.Agencia) == "" || Calc.Digitos(cedente.ContaBancaria.Conta) == "")
                    sb.AppendLine("Agência/conta do cedente não informada.");
            }
            if (boletos == null || boletos.Count == 0) sb.AppendLine("Nenhum boleto na remessa.");
            else
                foreach (Boleto b in boletos)
                {
                    string id = "Documento " + b.NumeroDocumento + ": ";
                    if (Calc.Digitos(b.NossoNumero) == "") sb.AppendLine(id + "nosso número não informado.");
                    if (b.ValorBoleto <= 0) sb.AppendLine(id + "valor não informado.");
                    if (b.DataVencimento == DateTime.MinValue) sb.AppendLine(id + "vencimento não informado.");
                    if (b.Sacado == null || Calc.Digitos(b.Sacado.CPFCNPJ) == "" || string.IsNullOrWhiteSpace(b.Sacado.Nome))
                        sb.AppendLine(id + "CPF/CNPJ ou nome do sacado não informado.");
                }
            mensagem = sb.ToString();
            return mensagem.Length == 0;
        }

        /// <summary>Writes the file to arquivo and closes it.</summary>
        public void GerarArquivoRemessa(string numeroConvenio, IBanco banco, Cedente cedente, Boletos boletos,
            Stream arquivo, int numeroArquivoRemessa)
        {
            // Both layouts are written here for whatever bank is passed, and the CNAB 400 path
            // drops numeroConvenio. BoletoNet has each IBanco write its own header, detail and
            // trailer records.
            List<string> linhas = tipo == TipoArquivo.CNAB240
                ? Cnab240(numeroConvenio, banco, cedente, boletos, numeroArquivoRemessa)
                : Cnab400(banco, cedente, boletos, numeroArquivoRemessa);
            using (StreamWriter w = new StreamWriter(arquivo, Encoding.GetEncoding("ISO-8859-1")))
                foreach (string l in linhas) w.Write(l + "\r\n");
        }

        private static string Check(string linha, int tamanho)
        {
            if (linha.Length != tamanho) throw new InvalidOperationException("Registro de remessa com " + linha.Length + " posições.");
            return linha;
        }

        private static string Insc(string cpfcnpj) { return Calc.Digitos(cpfcnpj).Length == 11 ? "1" : "2"; }

        private static string Convenio(string numeroConvenio, Cedente c)
        {
            string conv = Calc.Digitos(numeroConvenio);
            return conv == "" || conv.All(ch => ch == '0') ? Calc.Digitos(c.Codigo) : conv;
        }

        // Interest per day: a monthly rate (PercJurosMora) becomes value x rate / 30; JurosMora is a daily value.
        private static decimal JurosDia(Boleto b)
        {
            return b.PercJurosMora > 0 ? Math.Round(b.ValorBoleto * b.PercJurosMora / 100m / 30m, 2) : b.JurosMora;
        }

        private static int DiasProtesto(Boleto b)
        {
            if (b.NumeroDiasProtesto > 0) return b.NumeroDiasProtesto;
            AbstractInstrucao i = b.Instrucoes.FirstOrDefault(x => x.Codigo < 100 && x.QuantidadeDias > 0);
            return i == null ? 0 : i.QuantidadeDias;
        }

        private static string Ocorrencia(Boleto b)
        {
            string o = b.Remessa != null && !string.IsNullOrEmpty(b.Remessa.CodigoOcorrencia) ? b.Remessa.CodigoOcorrencia : b.Situacao;
            return Calc.Num(string.IsNullOrEmpty(o) ? "01" : o, 2);
        }

        private List<string> Cnab240(string numeroConvenio, IBanco banco, Cedente c, Boletos boletos, int nsa)
        {
            ContaBancaria cb = c.ContaBancaria ?? new ContaBancaria();
            string bco = banco.Codigo.ToString("000");
            string conv = Calc.Alfa(Convenio(numeroConvenio, c), 20);
            string conta = Calc.Num(cb.Agencia, 5) + Calc.Alfa(cb.DigitoAgencia, 1) + Calc.Num(cb.Conta, 12) + Calc.Alfa(cb.DigitoConta, 1) + " ";
            DateTime agora = DateTime.Now;
            List<string> l = new List<string>();

            l.Add(Check(bco + "0000" + "0" + new string(' ', 9) + Insc(c.CPFCNPJ) + Calc.Num(c.CPFCNPJ, 14) + conv + conta
                + Calc.Alfa(c.Nome, 30) + Calc.Alfa(banco.Nome, 30) + new string(' ', 10) + "1" + agora.ToString("ddMMyyyy")
                + agora.ToString("HHmmss") + Calc.Num(nsa.ToString(), 6) + "087" + "00000" + new string(' ', 69), 240));
            l.Add(Check(bco + "0001" + "1" + "R" + "01" + "  " + "045" + " " + Insc(c.CPFCNPJ) + Calc.Num(c.CPFCNPJ, 15) + conv + conta
                + Calc.Alfa(c.Nome, 30) + new string(' ', 80) + Calc.Num(nsa.ToString(), 8) + agora.ToString("ddMMyyyy") + "00000000"
                + new string(' ', 33), 240));

            int reg = 0;
            decimal total = 0;
            foreach (Boleto b in boletos)
            {
                string mov = Ocorrencia(b);
                string cab = bco + "0001" + "3";
                decimal juros = b.PercJurosMora > 0 ? b.PercJurosMora : b.JurosMora;
                string codJuros = juros <= 0 ? "3" : !string.IsNullOrEmpty(b.CodJurosMora) ? Calc.Num(b.CodJurosMora, 1)
                    : b.PercJurosMora > 0 || b.TipoJuros == "B" ? "2" : "1";
                DateTime dataJuros = b.DataJurosMora != DateTime.MinValue ? b.DataJurosMora : juros > 0 ? b.DataVencimento : DateTime.MinValue;
                int dias = DiasProtesto(b);
                string especie = b.EspecieDocumento == null ? "02" : Calc.Num(b.EspecieDocumento.Codigo, 2);

                l.Add(Check(cab + Calc.Num((++reg).ToString(), 5) + "P" + " " + mov + conta
                    + Calc.Alfa(Calc.Digitos(b.NossoNumero) + Calc.Digitos(b.DigitoNossoNumero), 20) + Calc.Num(b.Carteira, 1)
                    + "1" + "1" + "2" + "2" + Calc.Alfa(b.NumeroDocumento, 15) + Calc.Data8(b.DataVencimento) + Calc.Valor(b.ValorBoleto, 15)
                    + "00000" + " " + especie + "N" + Calc.Data8(b.DataProcessamento)
                    + codJuros + Calc.Data8(dataJuros) + Calc.Valor(juros, 15)
                    + (b.ValorDescontoAntecipacao > 0 ? "1" : "0") + Calc.Data8(b.ValorDescontoAntecipacao > 0 ? b.DataDesconto : DateTime.MinValue)
                    + Calc.Valor(b.ValorDescontoAntecipacao, 15) + Calc.Valor(0, 15) + Calc.Valor(0, 15)
                    + Calc.Alfa(b.NumeroControle ?? b.NumeroDocumento, 25) + (dias > 0 ? "1" : "3") + Calc.Num(dias.ToString(), 2)
                    + "0" + "000" + "09" + "0000000000" + " ", 240));

                Sacado s = b.Sacado ?? new Sacado("", "");
                Endereco e = s.Endereco ?? new Endereco();
                string cep = Calc.Num(e.CEP, 8);
                l.Add(Check(cab + Calc.Num((++reg).ToString(), 5) + "Q" + " " + mov + Insc(s.CPFCNPJ) + Calc.Num(s.CPFCNPJ, 15)
                    + Calc.Alfa(s.Nome, 40) + Calc.Alfa(e.End, 40) + Calc.Alfa(e.Bairro, 15) + cep + Calc.Alfa(e.Cidade, 15)
                    + Calc.Alfa(e.UF, 2) + "0" + new string('0', 15) + new string(' ', 40) + "000" + new string(' ', 20) + new string(' ', 8), 240));

                if (b.PercMulta > 0 || b.ValorMulta > 0)
                {
                    DateTime dataMulta = b.DataMulta != DateTime.MinValue ? b.DataMulta : b.DataVencimento;
                    l.Add(Check(cab + Calc.Num((++reg).ToString(), 5) + "R" + " " + mov + "0" + "00000000" + Calc.Valor(0, 15)
                        + "0" + "00000000" + Calc.Valor(0, 15) + (b.PercMulta > 0 ? "2" : "1") + Calc.Data8(dataMulta)
                        + Calc.Valor(b.PercMulta > 0 ? b.PercMulta : b.ValorMulta, 15) + new string(' ', 90) + new string(' ', 20)
                        + "00000000" + "000" + "00000" + " " + "000000000000" + " " + " " + "0" + new string(' ', 9), 240));
                }
                total += b.ValorBoleto;
            }

            l.Add(Check(bco + "0001" + "5" + new string(' ', 9) + Calc.Num((reg + 2).ToString(), 6) + Calc.Num(boletos.Count.ToString(), 6)
                + Calc.Valor(total, 17) + new string('0', 69) + new string(' ', 8) + new string(' ', 117), 240));
            l.Add(Check(bco + "9999" + "9" + new string(' ', 9) + "000001" + Calc.Num((reg + 4).ToString(), 6) + "000000"
                + new string(' ', 205), 240));
            return l;
        }

        private List<string> Cnab400(IBanco banco, Cedente c, Boletos boletos, int nsa)
        {
            ContaBancaria cb = c.ContaBancaria ?? new ContaBancaria();
            string bco = banco.Codigo.ToString("000");
            string ag = Calc.NumEsq(cb.Agencia, 4), conta = Calc.Num(cb.Conta, 5), dac = Calc.Num(cb.DigitoConta, 1);
            List<string> l = new List<string>();
            int seq = 1;

            l.Add(Check("01REMESSA01" + Calc.Alfa("COBRANCA", 15) + ag + "00" + conta + dac + new string(' ', 8) + Calc.Alfa(c.Nome, 30)
                + bco + Calc.Alfa(banco.Nome, 15) + Calc.Data6(DateTime.Now) + new string(' ', 10) + Calc.Num(nsa.ToString(), 7)
                + new string(' ', 277) + Calc.Num((seq++).ToString(), 6), 400));

            foreach (Boleto b in boletos)
            {
                Sacado s = b.Sacado ?? new Sacado("", "");
                Endereco e = s.Endereco ?? new Endereco();
                List<AbstractInstrucao> instr = b.Instrucoes.Where(i => i.Codigo < 100).ToList();
                decimal juros = JurosDia(b);
                int dias = DiasProtesto(b);
                string especie = b.EspecieDocumento == null ? "01" : Calc.Num(b.EspecieDocumento.Codigo, 2);

                l.Add(Check("1" + "0" + Insc(c.CPFCNPJ) + Calc.Num(c.CPFCNPJ, 14) + ag + "00" + conta + dac + new string(' ', 4) + "0000"
                    + Calc.Alfa(b.NumeroControle ?? b.NumeroDocumento, 25) + Calc.Num(b.NossoNumero, 8) + new string('0', 13)
                    + Calc.Num(b.Carteira, 3) + new string(' ', 21) + "I" + Ocorrencia(b) + Calc.Alfa(b.NumeroDocumento, 10)
                    + Calc.Data6(b.DataVencimento) + Calc.Valor(b.ValorBoleto, 13) + bco + "00000" + especie + "N"
                    + Calc.Data6(b.DataProcessamento) + (instr.Count > 0 ? Calc.Num(instr[0].Codigo.ToString(), 2) : "00")
                    + (instr.Count > 1 ? Calc.Num(instr[1].Codigo.ToString(), 2) : "00") + Calc.Valor(juros, 13)
                    + Calc.Data6(b.ValorDescontoAntecipacao > 0 ? b.DataDesconto : DateTime.MinValue) + Calc.Valor(b.ValorDescontoAntecipacao, 13)
                    + Calc.Valor(0, 13) + Calc.Valor(0, 13) + "0" + Insc(s.CPFCNPJ) + Calc.Num(s.CPFCNPJ, 14) + Calc.Alfa(s.Nome, 30)
                    + new string(' ', 10) + Calc.Alfa(e.End, 40) + Calc.Alfa(e.Bairro, 12) + Calc.Num(e.CEP, 8) + Calc.Alfa(e.Cidade, 15)
                    + Calc.Alfa(e.UF, 2) + new string(' ', 30) + new string(' ', 4)
                    + Calc.Data6(juros > 0 ? (b.DataJurosMora != DateTime.MinValue ? b.DataJurosMora : b.DataVencimento) : DateTime.MinValue)
                    + Calc.Num(dias.ToString(), 2) + " " + Calc.Num((seq++).ToString(), 6), 400));
            }

            l.Add(Check("9" + new string(' ', 393) + Calc.Num((seq++).ToString(), 6), 400));
            return l;
        }
    }
}
