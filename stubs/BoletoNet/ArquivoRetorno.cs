// Stand-in for BoletoNet's return file readers (ArquivoRetornoCNAB240 / ArquivoRetornoCNAB400),
// which no package source serves here. They read the bank's fixed-width return file into one
// DetalheRetorno per title: CNAB 240 segments T and U (FEBRABAN layout), CNAB 400 detail records
// (type 1, the same common 400-column layout the remittance writer uses).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace BoletoNet.Arquivo
{
    public class DetalheRetorno
    {
        public string NossoNumero { get; set; }
        public string NumeroDocumento { get; set; }
        public int CodigoOcorrencia { get; set; }
        public string MotivosRejeicao { get; set; }
        public DateTime DataOcorrencia { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataCredito { get; set; }
        public decimal ValorTitulo { get; set; }
        public decimal ValorPago { get; set; }
        public decimal JurosMora { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal ValorTarifa { get; set; }
        public string NomeSacado { get; set; }
    }

    internal static class Leitura
    {
        public static List<string> Linhas(Stream arquivo)
        {
            List<string> l = new List<string>();
            using (StreamReader r = new StreamReader(arquivo, Encoding.GetEncoding("ISO-8859-1")))
            {
                string s;
                while ((s = r.ReadLine()) != null)
                    if (s.Trim().Length > 0) l.Add(s);
            }
            return l;
        }

        // Field from 1-based positions ini..fim; a short line gives what it has.
        public static string Campo(string linha, int ini, int fim)
        {
            if (linha.Length < ini) return "";
            return linha.Substring(ini - 1, Math.Min(fim, linha.Length) - ini + 1).Trim();
        }

        public static decimal Valor(string linha, int ini, int fim)
        {
            long v;
            return long.TryParse(Campo(linha, ini, fim), out v) ? v / 100m : 0m;
        }

        public static DateTime Data(string linha, int ini, int fim)
        {
            string s = Campo(linha, ini, fim);
            DateTime d;
            return DateTime.TryParseExact(s, s.Length == 8 ? "ddMMyyyy" : "ddMMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                ? d : DateTime.MinValue;
        }

        public static int Int(string linha, int ini, int fim)
        {
            int v;
            return int.TryParse(Campo(linha, ini, fim), out v) ? v : 0;
        }
    }

    public class ArquivoRetornoCNAB240
    {
        public List<DetalheRetorno> ListaDetalhe { get; } = new List<DetalheRetorno>();

        /// <summary>
        /// The banco argument is never read, so every bank's return file is parsed with the one
        /// FEBRABAN segment T/U layout below. In BoletoNet, each detail line goes to that bank's
        /// own reader, so fields a bank places differently come out here at the common positions.
        /// </summary>
        public void LerArquivoRetorno(IBanco banco, Stream arquivo)
        {
            ListaDetalhe.Clear();
            DetalheRetorno d = null;
            foreach (string l in Leitura.Linhas(arquivo))
            {
                if (l.Length < 14 || l[7] != '3') continue;
                if (l[13] == 'T')
                {
                    d = new DetalheRetorno
                    {
                        CodigoOcorrencia = Leitura.Int(l, 16, 17),
                        NossoNumero = Leitura.Campo(l, 38, 57),
                        NumeroDocumento = Leitura.Campo(l, 59, 73),
                        DataVencimento = Leitura.Data(l, 74, 81),
                        ValorTitulo = Leitura.Valor(l, 82, 96),
                        NomeSacado = Leitura.Campo(l, 149, 188),
                        ValorTarifa = Leitura.Valor(l, 199, 213),
                        MotivosRejeicao = Leitura.Campo(l, 214, 223)
                    };
                    ListaDetalhe.Add(d);
                }
                else if (l[13] == 'U' && d != null)
                {
                    d.JurosMora = Leitura.Valor(l, 18, 32);
                    d.ValorDesconto = Leitura.Valor(l, 33, 47);
                    d.ValorPago = Leitura.Valor(l, 78, 92);
                    d.DataOcorrencia = Leitura.Data(l, 138, 145);
                    d.DataCredito = Leitura.Data(l, 146, 153);
                }
            }
        }
    }

    public class ArquivoRetornoCNAB400
    {
        public List<DetalheRetorno> ListaDetalhe { get; } = new List<DetalheRetorno>();

        /// <summary>
        /// As in the CNAB 240 reader, banco is ignored and every bank's type-1 record is read at
        /// the same common positions. BoletoNet instead lets the bank parse its own CNAB 400 detail
        /// record.
        /// </summary>
        public void LerArquivoRetorno(IBanco banco, Stream arquivo)
        {
            ListaDetalhe.Clear();
            foreach (string l in Leitura.Linhas(arquivo))
            {
                if (l[0] != '1') continue;
                ListaDetalhe.Add(new DetalheRetorno
                {
                    NossoNumero = Leitura.Campo(l, 63, 70),
                    CodigoOcorrencia = Leitura.Int(l, 109, 110),
                    DataOcorrencia = Leitura.Data(l, 111, 116),
                    NumeroDocumento = Leitura.Campo(l, 117, 126),
                    DataVencimento = Leitura.Data(l, 147, 152),
                    ValorTitulo = Leitura.Valor(l, 153, 165),
                    ValorTarifa = Leitura.Valor(l, 176, 188),
                    ValorDesconto = Leitura.Valor(l, 241, 253),
                    ValorPago = Leitura.Valor(l, 254, 266),
                    JurosMora = Leitura.Valor(l, 267, 279),
                    DataCredito = Leitura.Data(l, 296, 301),
                    NomeSacado = Leitura.Campo(l, 325, 354),
                    MotivosRejeicao = Leitura.Campo(l, 378, 385)
                });
            }
        }
    }
}
