using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using Microsoft.SqlServer.Server;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;

namespace CLASSE.XMLContador
{
    /// <summary>
    /// Cliente mínimo para o Web Service CONSULTA NF-e SERVIÇO INTEGRAÇÃO (NTF-RS)
    /// Métodos: nfeIntegracaoContab
    /// </summary>
    public sealed class NFeRSIntegracaoClient
    {
        private readonly X509Certificate2 _cert;
        private readonly Ambiente _ambiente;

        private const string UrlProd = "https://nfe-rs-integracao.sefazvirtual.rs.gov.br/ws/NfeIntegracao/NfeIntegracao.asmx";
        private const string UrlHml = "https://nfe-rs-integracao-hmle.sefazvirtual.rs.gov.br/ws/NfeIntegracao/NfeIntegracao.asmx";
        private const string Metodo = "nfeIntegracaoContab";

        /// <summary>
        /// The certificate is loaded once, here. A missing file fails with FileNotFoundException
        /// and a wrong password fails when the certificate is opened, so Consultar never runs
        /// without a certificate.
        /// </summary>
        public NFeRSIntegracaoClient(string caminhoPfx, string senha, Ambiente ambiente)
        {
            if (!File.Exists(caminhoPfx))
                throw new FileNotFoundException("Certificado A1 não encontrado", caminhoPfx);

            _cert = new X509Certificate2(caminhoPfx, senha,
                X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);

            _ambiente = ambiente;
            // OR-ing adds TLS 1.2 and keeps the protocols already enabled. The setting is
            // process-wide, so it affects every later ServicePointManager connection.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
        }

        public NFeRSIntegracaoResponse Consultar(NFeRSIntegracaoRequest req)
        {
            // The URL follows the client's environment, while tpAmb follows the request's. Nothing
            // here keeps the two in step.
            var url = _ambiente == Ambiente.Producao ? UrlProd : UrlHml;

            // 1) Monta o XML do <distNFeRS>
            var xmlPedido = MontarXmlPedido(req);

            // 2) Encapsula em SOAP 1.2 com namespace interno do SEFAZ
            var envelope = MontarSoapEnvelope(xmlPedido);

            // 3) POST com certificado
            var retorno = PostSoap(url, envelope);

            // 4) Faz parse básico e descompacta os XMLs se veio lote
            var resp = ParseRetorno(retorno);
            resp.XmlBrutoRetorno = retorno;

            // The batch comes from a second parse of the raw reply, done separately from
            // ParseRetorno. A reply without retDistNFeRS gives cStat 0 and a null batch.
            var xmlLote = ExtrairLoteDescompactado(retorno);
            resp.XmlLoteDecompresso = xmlLote;

            // Files are written before returning, so an exception while saving propagates and the
            // parsed response is lost.
            if (!string.IsNullOrEmpty(xmlLote))
            {
                // opcional: já salva em disco
                SalvarDocumentosDoLote(xmlLote, req);
            }

            return resp;
        }

        /// <summary>
        /// Elements are written in the order of the writer calls, so moving a call changes their
        /// order in the document.
        /// </summary>
        private static string MontarXmlPedido(NFeRSIntegracaoRequest r)
        {
            var sb = new StringBuilder();

            var settings = new XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                OmitXmlDeclaration = true,
                Indent = false
            };

            using (var xw = XmlWriter.Create(sb, settings))
            {
                xw.WriteStartDocument();

                xw.WriteStartElement("distNFeRS", "http://www.portalfiscal.inf.br/nfe");
                xw.WriteAttributeString("versao", r.VersaoLayout); // "1.10"
                // The enum's numeric value is sent, so the Ambiente members must carry the codes
                // the service uses.
                xw.WriteElementString("tpAmb", ((int)r.Ambiente).ToString());
                // Only an explicit null reaches this fallback, because the request defaults to
                // "Dorlanex".
                xw.WriteElementString("verAplic", r.VersaoAplicacaoCliente ?? "DorlanexPRO");
                // The state code is fixed, so this client only ever queries the RS service.
                xw.WriteElementString("cUF", "43"); // RS
                xw.WriteElementString("CNPJ", SomenteNumeros(r.CNPJ));

                // Any other value, including 0, omits mod, and then no model filter is sent.
                if (r.Modelo == 55 || r.Modelo == 65)
                    xw.WriteElementString("mod", r.Modelo.ToString());

                // Consulta específica: opcionalmente chave e/ou NSU específico
                if (!string.IsNullOrWhiteSpace(r.ChaveAcessoEspecifica) || r.NSUEspecifico.HasValue)
                {
                    // solDFe is written only when a key or an NSU is given, and either one may
                    // appear alone.
                    xw.WriteStartElement("solDFe");
                    if (!string.IsNullOrWhiteSpace(r.ChaveAcessoEspecifica))
                        xw.WriteElementString("chAcesso", r.ChaveAcessoEspecifica);
                    if (r.NSUEspecifico.HasValue)
                        xw.WriteElementString("NSUSol", r.NSUEspecifico.Value.ToString());
                    xw.WriteEndElement();
                }

                // <solRel> tipo distSolRelType (não precisa NSU/versao aqui)
                xw.WriteStartElement("solRel");
                xw.WriteElementString("indXML", r.IndXML.ToString());   // 1=Procs / 2=Eventos / 7=ResNFe
                xw.WriteElementString("indEmit", r.IndEmit.ToString()); // 0/1
                xw.WriteElementString("indDest", r.IndDest.ToString()); // 0..7
                xw.WriteElementString("ultNSU", r.UltNSU.ToString());
                xw.WriteEndElement();

                xw.WriteEndElement(); // distNFeRS
                xw.WriteEndDocument();
            }

            return sb.ToString();
        }

        /// <summary>
        /// The envelope is built by concatenating text. innerXml is inserted unescaped, so it must
        /// already be well-formed XML.
        /// </summary>
        private static string MontarSoapEnvelope(string innerXml)
        {
            // O SOAP FINAL precisa passar o elemento como mensagem raw <nfeIntegracaoContab ...>
            // Exemplo - soap 1.2 com body filho (qualquer elemento serve desde que esteja no namespace certo)
            // Aqui empacotamos o <distNFeRS> dentro de um wrapper com o namespace do método:
            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.Append("<soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" ");
            sb.Append("xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" ");
            sb.Append("xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\">");
            sb.Append("<soap12:Body>");
            sb.Append("<nfeIntegracaoContab xmlns=\"http://www.portalfiscal.inf.br/nfe\">"); // nome lógico do método do NS do SEFAZ
            sb.Append(innerXml);
            sb.Append("</nfeIntegracaoContab>");
            sb.Append("</soap12:Body></soap12:Envelope>");
            return sb.ToString();
        }

        private string PostSoap(string url, string envelope)
        {
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "application/soap+xml; charset=utf-8";
            req.ClientCertificates.Add(_cert);
            // 120000 ms is two minutes. It applies to GetRequestStream and GetResponse.
            req.Timeout = 120000;

            var bytes = Encoding.UTF8.GetBytes(envelope);
            using (var s = req.GetRequestStream())
                s.Write(bytes, 0, bytes.Length);

            // A non-success HTTP status, such as a SOAP fault sent with 500, makes GetResponse
            // throw WebException, so the reply is never parsed. The body is always decoded as
            // UTF-8, whatever charset the reply declares.
            using (var resp = (HttpWebResponse)req.GetResponse())
            using (var sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                return sr.ReadToEnd(); // vem SOAP 1.2 com retorno do WS
        }

        /// <summary>
        /// If retDistNFeRS is absent, the response keeps its defaults. cStat is then 0, so neither
        /// Sucesso nor NenhumDocumento holds.
        /// </summary>
        private static NFeRSIntegracaoResponse ParseRetorno(string soapRet)
        {
            // Localiza o corpo do SOAP e pega o primeiro elemento de retorno do WS
            // O retorno do WS contém <retDistNFeRS ...> (distribuicaoDFe + cStat etc)
            string xmlRet = ExtrairXmlInterno(soapRet, "retDistNFeRS");
            var r = new NFeRSIntegracaoResponse();
            if (!string.IsNullOrEmpty(xmlRet))
            {
                var doc = new XmlDocument();
                doc.LoadXml(xmlRet);
                var ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("n", "http://www.portalfiscal.inf.br/nfe");

                r.cStat = LerInt(doc, "//n:cStat", ns);
                r.xMotivo = LerString(doc, "//n:xMotivo", ns);
                r.ultNSURet = LerLong(doc, "//n:ultNSURet", ns);
                // //n:ultNSU matches only elements named exactly ultNSU, never ultNSURet. A
                // missing element reads as 0.
                r.ultNSUInformado = LerLong(doc, "//n:ultNSU", ns);
            }
            return r;
        }

        private static string ExtrairLoteDescompactado(string soapRet)
        {
            var xmlRet = ExtrairXmlInterno(soapRet, "retDistNFeRS");
            if (string.IsNullOrEmpty(xmlRet)) return null;

            var doc = new XmlDocument();
            doc.LoadXml(xmlRet);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("n", "http://www.portalfiscal.inf.br/nfe");

            // Procura o campo de lote: <loteDistComp> geralmente
            var node = doc.SelectSingleNode("//n:loteDistComp", ns);
            // A missing or empty loteDistComp means there are no documents, and the caller then
            // skips saving.
            if (node == null || string.IsNullOrWhiteSpace(node.InnerText))
                return null;

            // Base64 gzip -> XML com <resNFe|procNFe|resEvento|procEvento>
            var gzBytes = Convert.FromBase64String(node.InnerText);
            // The text must be valid base64 holding a gzip stream. Bad base64 throws
            // FormatException and non-gzip data throws InvalidDataException.
            using (var input = new MemoryStream(gzBytes))
            using (var gz = new GZipStream(input, CompressionMode.Decompress))
            using (var outp = new MemoryStream())
            {
                gz.CopyTo(outp);
                outp.Position = 0;
                return Encoding.UTF8.GetString(outp.ToArray());
            }
        }

        /// <summary>
        /// Writes each document to PastaSaida\CNPJ digits\yyyyMM, using the current date, not the
        /// document's. CNPJ and PastaSaida must be non-null, because Path.Combine rejects null.
        /// </summary>
        private static void SalvarDocumentosDoLote(string xmlLote, NFeRSIntegracaoRequest r)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xmlLote);

            // Lote traz elementos sem namespace obrigatório, então salvamos cru preservando o XML retornado

            XmlNodeList nodes = doc.GetElementsByTagName("proc"); // primeira raiz “proc” é “procNFe”, “resNFe”, etc
            // When no element matches, nothing is written and no folder is created.
            if (nodes == null || nodes.Count == 0) return;

            string cnpjPath = SomenteNumeros(r.CNPJ);
            string pasta = Path.Combine(r.PastaSaida, cnpjPath, DateTime.Now.ToString("yyyyMM"));
            Directory.CreateDirectory(pasta);

            foreach (XmlNode n in nodes)
            {
                // A missing schema falls back to "doc.xml" and a missing NSU to "0", so several
                // such documents can end up with the same file name.
                string schema = n.Attributes?["schema"]?.Value ?? "doc.xml";
                string nsu = n.Attributes?["NSU"]?.Value ?? "0";
                string chave = n.Attributes?["chAcesso"]?.Value ?? ""; // nem sempre vem

                // localizar filho que seja elemento
                var root = n.ChildNodes.Cast<XmlNode>().FirstOrDefault(x => x.NodeType == XmlNodeType.Element);
                if (root == null) continue;

                // The key takes precedence over the NSU, and dots in the schema become
                // underscores. Example: no key, NSU 000000000000123 and schema procNFe_v4.00.xsd
                // give 000000000000123_procNFe_v4_00_xsd.xml. WriteAllText overwrites, so a
                // repeated name replaces the earlier file.
                string fileName = (!string.IsNullOrWhiteSpace(chave) ? chave : nsu) + "_" + schema.Replace('.', '_');
                string file = Path.Combine(pasta, fileName + ".xml");

                // Salva o elemento raiz (preserva namespaces do doc original)
                File.WriteAllText(file, root.OuterXml, Encoding.UTF8);
            }
        }

        // =============== helpers de parse ===============

        private static int LerInt(XmlDocument d, string xpath, XmlNamespaceManager ns)
        {
            // A missing node gives 0, and text that is not a number throws FormatException.
            var n = d.SelectSingleNode(xpath, ns);
            return n == null ? 0 : int.Parse(n.InnerText.Trim());
        }
        private static long LerLong(XmlDocument d, string xpath, XmlNamespaceManager ns)
        {
            var n = d.SelectSingleNode(xpath, ns);
            return n == null ? 0 : long.Parse(n.InnerText.Trim());
        }
        private static string LerString(XmlDocument d, string xpath, XmlNamespaceManager ns)
        {
            var n = d.SelectSingleNode(xpath, ns);
            return n == null ? null : n.InnerText.Trim();
        }

        /// <summary>
        /// This is a plain, case-insensitive text search. It returns the first opening tag through
        /// the first closing tag after it, or null if either is missing. A tag with a namespace
        /// prefix does not match.
        /// </summary>
        private static string ExtrairXmlInterno(string soap, string tagRaiz)
        {
            // Pega o <tagRaiz ...>...</tagRaiz> dentro do SOAP (simples contains para robustez)
            int i = soap.IndexOf("<" + tagRaiz, StringComparison.OrdinalIgnoreCase);
            if (i < 0) return null;

            int j = soap.IndexOf("</" + tagRaiz + ">", i, StringComparison.OrdinalIgnoreCase);
            if (j < 0) return null;

            j += ("</" + tagRaiz + ">").Length;
            return soap.Substring(i, j - i);
        }

        /// <summary>
        /// Keeps only digits, and null or empty input comes back unchanged. Example:
        /// "12.345.678/0001-90" becomes "12345678000190".
        /// </summary>
        private static string SomenteNumeros(string s)
        {
            if (string.IsNullOrEmpty(s)) return s;
            var sb = new StringBuilder(s.Length);
            foreach (char c in s) if (char.IsDigit(c)) sb.Append(c);
            return sb.ToString();
        }



    }
}
