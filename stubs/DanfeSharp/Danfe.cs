// Stand-in for DanfeSharp, a DANFE (NF-e printout) renderer that no package source serves here.
// DanfeViewModelCreator reads the authorised NF-e XML; Danfe writes, at the path asked, a plain
// text DANFE with the invoice data (key, number, issuer, recipient, items, totals) instead of a
// PDF. Only the members the project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DanfeSharp.Modelo;

namespace DanfeSharp.Modelo
{
    /// <summary>
    /// Values sit in internal fields that only this assembly can read or set, while the library's
    /// DanfeViewModel exposes public properties that callers may fill in themselves.
    /// </summary>
    public class DanfeViewModel
    {
        internal string ChaveAcesso, Numero, Serie, Emissao, NaturezaOperacao, TipoNF, Protocolo, InformacoesComplementares, ModalidadeFrete;
        internal string[] Emitente, Destinatario;
        internal List<string[]> Produtos = new List<string[]>();
        internal List<KeyValuePair<string, string>> Totais = new List<KeyValuePair<string, string>>();
    }

    public static class DanfeViewModelCreator
    {
        /// <summary>Reads an NF-e XML (nfeProc or NFe) from a file.</summary>
        public static DanfeViewModel CriarDeArquivoXml(string caminho)
        {
            XDocument doc = XDocument.Load(caminho);
            XElement inf = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "infNFe");
            if (inf == null) throw new InvalidDataException("O arquivo não contém uma NF-e (infNFe): " + caminho);

            DanfeViewModel m = new DanfeViewModel();
            XElement ide = Filho(inf, "ide");
            string id = (string)inf.Attribute("Id") ?? "";
            m.ChaveAcesso = id.StartsWith("NFe") ? id.Substring(3) : Valor(doc.Root, "chNFe");
            m.Numero = Valor(ide, "nNF");
            m.Serie = Valor(ide, "serie");
            m.Emissao = Valor(ide, "dhEmi") != "" ? Valor(ide, "dhEmi") : Valor(ide, "dEmi");
            m.NaturezaOperacao = Valor(ide, "natOp");
            m.TipoNF = Valor(ide, "tpNF") == "0" ? "0 - Entrada" : "1 - Saída";
            XElement prot = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "infProt");
            m.Protocolo = prot == null ? "" : Valor(prot, "nProt") + " " + Valor(prot, "dhRecbto");
            m.Emitente = Pessoa(Filho(inf, "emit"), "enderEmit");
            m.Destinatario = Pessoa(Filho(inf, "dest"), "enderDest");
            foreach (XElement det in inf.Elements().Where(e => e.Name.LocalName == "det"))
            {
                XElement p = Filho(det, "prod");
                m.Produtos.Add(new[] { Valor(p, "cProd"), Valor(p, "xProd"), Valor(p, "NCM"), Valor(p, "CFOP"), Valor(p, "uCom"),
                    Valor(p, "qCom"), Valor(p, "vUnCom"), Valor(p, "vProd") });
            }
            XElement tot = Filho(Filho(inf, "total"), "ICMSTot");
            if (tot != null)
                foreach (XElement e in tot.Elements())
                    m.Totais.Add(new KeyValuePair<string, string>(e.Name.LocalName, e.Value));
            m.ModalidadeFrete = Valor(Filho(inf, "transp"), "modFrete");
            m.InformacoesComplementares = Valor(Filho(inf, "infAdic"), "infCpl");
            return m;
        }

        private static XElement Filho(XElement pai, string nome)
        {
            return pai == null ? null : pai.Elements().FirstOrDefault(e => e.Name.LocalName == nome);
        }

        private static string Valor(XElement pai, string nome)
        {
            XElement e = pai == null ? null : pai.Descendants().FirstOrDefault(x => x.Name.LocalName == nome);
            return e == null ? "" : e.Value.Trim();
        }

        // Name, CNPJ/CPF, IE and address lines of the issuer or the recipient.
        private static string[] Pessoa(XElement p, string endereco)
        {
            if (p == null) return new string[0];
            XElement end = Filho(p, endereco);
            string doc = Valor(p, "CNPJ") != "" ? "CNPJ " + Valor(p, "CNPJ") : "CPF " + Valor(p, "CPF");
            return new[]
            {
                Valor(p, "xNome"), doc + "   IE " + Valor(p, "IE"),
                Valor(end, "xLgr") + ", " + Valor(end, "nro") + " " + Valor(end, "xCpl"),
                Valor(end, "xBairro") + " - " + Valor(end, "xMun") + "/" + Valor(end, "UF") + " - CEP " + Valor(end, "CEP")
            };
        }
    }
}

namespace DanfeSharp
{
    public class Danfe : IDisposable
    {
        private readonly DanfeViewModel modelo;
        private string texto;

        public Danfe(DanfeViewModel viewModel) { modelo = viewModel; }

        public void Gerar()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("DANFE - Documento Auxiliar da Nota Fiscal Eletrônica");
            sb.AppendLine("NF-e Nº " + modelo.Numero + "  Série " + modelo.Serie + "  " + modelo.TipoNF + "  Emissão " + modelo.Emissao);
            string chave = modelo.ChaveAcesso ?? "";
            sb.AppendLine("Chave de acesso: " + string.Join(" ", Enumerable.Range(0, (chave.Length + 3) / 4)
                .Select(i => chave.Substring(i * 4, Math.Min(4, chave.Length - i * 4)))));
            sb.AppendLine("Protocolo de autorização: " + modelo.Protocolo);
            sb.AppendLine("Natureza da operação: " + modelo.NaturezaOperacao);
            sb.AppendLine();
            sb.AppendLine("EMITENTE");
            foreach (string l in modelo.Emitente) sb.AppendLine("  " + l);
            sb.AppendLine("DESTINATÁRIO");
            foreach (string l in modelo.Destinatario) sb.AppendLine("  " + l);
            sb.AppendLine();
            sb.AppendLine(string.Format("{0,-14} {1,-40} {2,-8} {3,-4} {4,-4} {5,12} {6,14} {7,14}",
                "CÓDIGO", "DESCRIÇÃO", "NCM", "CFOP", "UN", "QTDE", "VL. UNIT.", "VL. TOTAL"));
            foreach (string[] p in modelo.Produtos)
                sb.AppendLine(string.Format("{0,-14} {1,-40} {2,-8} {3,-4} {4,-4} {5,12} {6,14} {7,14}", p.Cast<object>().ToArray()));
            sb.AppendLine();
            sb.AppendLine("TOTAIS");
            foreach (KeyValuePair<string, string> t in modelo.Totais) sb.AppendLine("  " + t.Key + ": " + t.Value);
            sb.AppendLine("Modalidade do frete: " + modelo.ModalidadeFrete);
            sb.AppendLine();
            sb.AppendLine("INFORMAÇÕES COMPLEMENTARES");
            sb.AppendLine(modelo.InformacoesComplementares);
            texto = sb.ToString();
        }

        /// <summary>Writes the DANFE text at the path asked.</summary>
        public void Salvar(string caminho)
        {
            if (texto == null) Gerar();
            File.WriteAllText(caminho, texto, Encoding.UTF8);
        }

        /// <summary>
        /// Releases nothing, since only a string is held, while the library's Danfe disposes the
        /// PDF document it builds.
        /// </summary>
        public void Dispose() { }
    }
}
