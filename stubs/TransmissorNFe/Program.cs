// Stand-in for the NF-e transmitter program and SEFAZ behind it. The screens write each request
// into the company's NF-e folder (empresa.emp_pstnfe) and wait for the answer files there
// (NEGOCIO.NG_Movnf.buscaRetornoAValidar, buscaRetornoStatusServico). This program watches that
// folder and answers from the XML it receives:
//   avalidar\<name>.xml     -> retorno\<name>-ret.xml (a well-formed NF-e, voiding or cancelling
//                              request) or retorno\<key>-nfe.err
//   envio\<key>-nfe.xml     -> enviadas\autorizados\<yyyyMM>\<key>-procnfe.xml with a protocol
//                              number and retorno\<key>-num-lot.xml, or retorno\<key>-pro-rec.xml
//                              with the rejection (bad check digit of the key: 253; a key already
//                              authorised: 204)
//   envio\<key>-ped-inu.xml -> enviadas\autorizados\<yyyyMM>\<key>-procInutNFe.xml, retorno\<key>-inu.xml;
//                              a range holding a number authorised here (241) or voided before (256)
//                              gets only retorno\<key>-inu.err with the rejection (cStat - xMotivo)
//   envio\<key>-env-canc.xml-> enviadas\autorizados\<yyyyMM>\<key>_110111_01-procEventoNFe.xml,
//                              retorno\<key>-ret-env-canc.xml (135), or 218 for a key never authorised
//   envio\<key>-env-cce.xml -> enviadas\autorizados\<yyyyMM>\<key>_<nn>-procEventoNFe.xml (correction
//                              letter nn), retorno\<key>-ret-env-cce.xml (135), or 218 for a key never authorised
//   envio\<id>-ped-sta.xml  -> retorno\<id>-sta.xml (107, service running)
// and, for the service note (NFS-e), the city hall behind it, in <folder>\<CNPJ>\nfse
// (NEGOCIO.NG_Movnf.buscaRetornoAValidarNFSe reads the answers):
//   avalidar\<name>.xml              -> retorno\<name>-ret.xml, cStat 1 (validated) or 2 with xMotivo
//                                       (a batch without a complete RPS, a query without protocol/RPS);
//                                       a new <n>-env-loterps.xml drops the old answers named <n>
//   envio\<n>-env-loterps.xml        -> retorno\<n>-ret-loterps.xml with the batch's Protocolo, kept in
//                                       nfse\prefeitura\<protocol>-lote.xml; or ListaMensagemRetorno
//                                       (no RPS, or the batch's CNPJ is not the folder's)
//   envio\<n>-ped-loterps.xml        -> retorno\<n>-loterps.xml: the batch of that Protocolo with each
//   envio\<n>-ped-sitnfserps.xml        RPS turned into an NFS-e (InfNfse Numero from a counter,
//                                       CodigoVerificacao, DataEmissao), kept in prefeitura\<protocol>-nfse.xml;
//                                       or a message (unknown protocol, RPS already converted);
//                                       by RPS number/series: retorno\<n>-sitnfserps.xml
// Usage: mono TransmissorNFe.exe <folder> [<CNPJ digits>...]   (the folder set in empresa.emp_pstnfe;
// for each CNPJ given it makes <CNPJ>\nfse\{teste,avalidar,envio,retorno,autorizados}, as the real
// transmitter does for the companies it serves; the screens run with MONO_IOMAP=all so their
// backslash paths land in its sub-folders). Installed as the transmitter the screens start by its
// fixed path (copied to /Unimake/UniNFe/uninfe.exe, where MONO_IOMAP=all puts C:\Unimake\UniNFe\uninfe.exe)
// and started with no arguments, it reads them from the .ini beside it (uninfe.ini: "<folder> [<CNPJ>...]").
// One instance serves a folder: under Mono every instance is named "mono-sgen", so the screens start
// another each time, and a later one leaves while the first holds the folder's lock.
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace TransmissorNFe
{
    public static class Program
    {
        static readonly XNamespace nfe = "http://www.portalfiscal.inf.br/nfe";
        static FileStream trava;

        public static int Main(string[] args)
        {
            // Started by its Windows path (C:\Unimake\UniNFe\uninfe.exe), Mono names the program by
            // that path put after the current folder; the part after the drive is where it lies.
            string exe = typeof(Program).Assembly.Location;
            if (exe.IndexOf(":\\") > 0)
                exe = exe.Substring(exe.IndexOf(":\\") + 1).Replace('\\', '/');
            string ini = Path.ChangeExtension(exe, ".ini");
            if (args.Length < 1 && File.Exists(ini))
                args = File.ReadAllText(ini).Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (args.Length < 1)
            {
                Console.Error.WriteLine("uso: TransmissorNFe <pasta>");
                return 1;
            }
            var t = new Transmissor(args[0], args.Skip(1).ToArray());
            trava = new FileStream(Path.Combine(t.Pasta, "transmissor.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                trava.Lock(0, 1);
            }
            catch (IOException)
            {
                Console.WriteLine("Transmissor NF-e (local) já em execução em " + t.Pasta);
                return 0;
            }
            Console.WriteLine("Transmissor NF-e (local) em " + t.Pasta);
            while (true)
            {
                t.Processa();
                Thread.Sleep(500);
            }
        }

        public class Transmissor
        {
            public string Pasta { get; private set; }

            public Transmissor(string pasta, params string[] cnpjs)
            {
                Pasta = Path.GetFullPath(pasta);
                foreach (string d in new[] { "teste", "avalidar", "envio", "retorno", Path.Combine("enviadas", "autorizados") })
                    Directory.CreateDirectory(Path.Combine(Pasta, d));
                foreach (string c in cnpjs)
                    foreach (string d in new[] { "teste", "avalidar", "envio", "retorno", "autorizados", "prefeitura" })
                        Directory.CreateDirectory(Dir(c, "nfse", d));
            }

            string Dir(params string[] p) { return Path.Combine(new[] { Pasta }.Concat(p).ToArray()); }

            // Answers every request waiting in avalidar and envio.
            public void Processa()
            {
                foreach (string f in Directory.GetFiles(Dir("avalidar"), "*.xml"))
                    Responde(f, Valida);
                foreach (string f in Directory.GetFiles(Dir("envio")))
                {
                    string n = Path.GetFileName(f);
                    if (n.EndsWith("-ped-sta.xml")) Responde(f, Status);
                    else if (n.EndsWith("-ped-inu.xml")) Responde(f, Inutiliza);
                    else if (n.EndsWith("-env-canc.xml")) Responde(f, Cancela);
                    else if (n.EndsWith("-env-cce.xml")) Responde(f, Corrige);
                    else if (n.EndsWith("-nfe.xml")) Responde(f, Autoriza);
                }
                foreach (string d in Directory.GetDirectories(Pasta).Select(d => Path.Combine(d, "nfse")).Where(d => Directory.Exists(Path.Combine(d, "envio"))))
                {
                    foreach (string f in Directory.GetFiles(Path.Combine(d, "avalidar"), "*.xml"))
                        Responde(f, ValidaNfse);
                    foreach (string f in Directory.GetFiles(Path.Combine(d, "envio"), "*.xml"))
                    {
                        if (f.EndsWith("-env-loterps.xml")) Responde(f, RecebeLote);
                        else if (f.EndsWith("-ped-loterps.xml") || f.EndsWith("-ped-sitnfserps.xml")) Responde(f, ConsultaNfse);
                    }
                }
            }

            static void Responde(string arquivo, Action<string, XDocument> acao)
            {
                // A file copied in moments ago may still be incomplete; it is taken next round.
                if ((DateTime.Now - File.GetLastWriteTime(arquivo)).TotalMilliseconds < 800) return;
                XDocument xml = null;
                try { xml = XDocument.Load(arquivo); }
                catch (Exception ex) when (ex is System.Xml.XmlException || ex is IOException)
                {
                    if (ex is IOException) return; // still being written; next round
                }
                acao(arquivo, xml);
                File.Delete(arquivo);
            }

            static string Chave(string arquivo, string sufixo)
            {
                string n = Path.GetFileName(arquivo);
                return n.Substring(0, n.Length - sufixo.Length);
            }

            void Escreve(string caminho, XElement raiz)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(caminho));
                new XDocument(new XDeclaration("1.0", "utf-8", null), raiz).Save(caminho);
            }

            // The validation step: a well-formed request with the parts its kind needs is
            // answered "<name>-ret.xml"; anything else gets the error file the screens read.
            void Valida(string arquivo, XDocument xml)
            {
                string nome = Path.GetFileNameWithoutExtension(arquivo);
                bool ok = xml != null;
                if (ok && nome.EndsWith("-nfe"))
                {
                    XElement inf = xml.Descendants(nfe + "infNFe").FirstOrDefault();
                    // Only the presence of ide, emit and at least one det is checked here; the
                    // real transmitter and SEFAZ also check the XML against the published schema
                    // and its digital signature, so a note that passes here may still be rejected
                    // there.
                    ok = inf != null && inf.Element(nfe + "ide") != null && inf.Element(nfe + "emit") != null && inf.Elements(nfe + "det").Any();
                }
                else if (ok && nome.EndsWith("-ped-inu"))
                    ok = xml.Descendants(nfe + "infInut").Any();
                else if (ok && nome.EndsWith("-env-canc"))
                    ok = xml.Descendants(nfe + "infEvento").Any();
                if (!ok)
                {
                    string err = nome.EndsWith("-nfe") ? nome + ".err" : nome.Replace("-ped-inu", "-inu").Replace("-env-canc", "-canc") + ".err";
                    File.WriteAllText(Dir("retorno", err), "Rejeição: XML mal formado ou incompleto");
                    return;
                }
                Escreve(Dir("retorno", nome + "-ret.xml"), new XElement("retValidar", new XElement("cStat", 1), new XElement("xMotivo", "XML validado")));
            }

            // The 44-digit key's last digit is the modulo 11 check digit of the first 43.
            public static bool DigitoValido(string chave)
            {
                if (chave == null || chave.Length != 44 || !chave.All(char.IsDigit)) return false;
                int soma = 0, peso = 2;
                for (int i = 42; i >= 0; i--)
                {
                    soma += (chave[i] - '0') * peso;
                    peso = peso == 9 ? 2 : peso + 1;
                }
                int dv = 11 - soma % 11;
                if (dv >= 10) dv = 0;
                return dv == chave[43] - '0';
            }

            static string AnoMes(XDocument xml)
            {
                XElement dh = xml == null ? null : xml.Descendants().FirstOrDefault(e => e.Name.LocalName == "dhEmi" || e.Name.LocalName == "dEmi");
                DateTime d;
                return dh != null && DateTime.TryParse(dh.Value.Length >= 10 ? dh.Value.Substring(0, 10) : dh.Value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d)
                    ? d.ToString("yyyyMM") : DateTime.Now.ToString("yyyyMM");
            }

            // Protocol numbers: a counter kept in the folder, after the state code and year.
            string Protocolo(string cuf)
            {
                long n = Proximo(Dir("protocolo.txt"));
                return (cuf.Length == 2 ? cuf : "35") + DateTime.Now.ToString("yy") + n.ToString("00000000000");
            }

            static long Proximo(string arq)
            {
                long n = File.Exists(arq) ? long.Parse(File.ReadAllText(arq).Trim()) + 1 : 1;
                File.WriteAllText(arq, n.ToString());
                return n;
            }

            string Autorizada(string chave)
            {
                return Directory.GetFiles(Dir("enviadas", "autorizados"), chave + "-procnfe.xml", SearchOption.AllDirectories).FirstOrDefault();
            }

            void Autoriza(string arquivo, XDocument xml)
            {
                string chave = Chave(arquivo, "-nfe.xml");
                XElement inf = xml == null ? null : xml.Descendants(nfe + "infNFe").FirstOrDefault();
                string id = inf == null ? null : (string)inf.Attribute("Id");
                if (inf == null)
                {
                    File.WriteAllText(Dir("retorno", chave + "-nfe.err"), "Rejeição: XML mal formado");
                    return;
                }
                int cStat = 100;
                string xMotivo = "Autorizado o uso da NF-e";
                // The only rejections given here are a bad check digit (or an Id that does not
                // match the key) and a key already authorised in this folder; SEFAZ applies many
                // more rules, so an authorisation here does not mean the same note would pass
                // there.
                if (id != "NFe" + chave || !DigitoValido(chave))
                {
                    cStat = 253;
                    xMotivo = "Rejeição: Digito Verificador da chave de acesso composta inválida";
                }
                else if (Autorizada(chave) != null)
                {
                    cStat = 204;
                    xMotivo = "Rejeição: Duplicidade de NF-e";
                }
                string tpAmb = (string)inf.Descendants(nfe + "tpAmb").FirstOrDefault() ?? "2";
                string dh = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                if (cStat != 100)
                {
                    Escreve(Dir("retorno", chave + "-pro-rec.xml"), new XElement(nfe + "retConsReciNFe",
                        new XElement(nfe + "tpAmb", tpAmb), new XElement(nfe + "cStat", 104), new XElement(nfe + "xMotivo", "Lote processado"),
                        new XElement(nfe + "protNFe", new XElement(nfe + "infProt", new XElement(nfe + "chNFe", chave), new XElement(nfe + "dhRecbto", dh),
                            new XElement(nfe + "cStat", cStat), new XElement(nfe + "xMotivo", xMotivo)))));
                    return;
                }
                string nProt = Protocolo(chave.Substring(0, 2));
                XElement proc = new XElement(nfe + "nfeProc", new XAttribute("versao", "4.00"), xml.Root,
                    new XElement(nfe + "protNFe", new XAttribute("versao", "4.00"), new XElement(nfe + "infProt",
                        new XElement(nfe + "tpAmb", tpAmb), new XElement(nfe + "verAplic", "LOCAL"), new XElement(nfe + "chNFe", chave),
                        new XElement(nfe + "dhRecbto", dh), new XElement(nfe + "nProt", nProt), new XElement(nfe + "cStat", cStat), new XElement(nfe + "xMotivo", xMotivo))));
                Escreve(Dir("enviadas", "autorizados", AnoMes(xml), chave + "-procnfe.xml"), proc);
                Escreve(Dir("retorno", chave + "-num-lot.xml"), new XElement("DadosLoteNfe", new XElement("NumeroLoteGerado", nProt.Substring(nProt.Length - 9))));
            }

            void Inutiliza(string arquivo, XDocument xml)
            {
                string chave = Chave(arquivo, "-ped-inu.xml");
                XElement inf = xml == null ? null : xml.Descendants(nfe + "infInut").FirstOrDefault();
                if (inf == null)
                {
                    File.WriteAllText(Dir("retorno", chave + "-inu.err"), "Rejeição: pedido de inutilização mal formado");
                    return;
                }
                string dh = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                int cStat = Recusa(inf);
                string xMotivo = "Inutilização de número homologado";
                if (cStat == 241)
                    xMotivo = "Rejeição: Um número da faixa já foi utilizado";
                else if (cStat == 256)
                    xMotivo = "Rejeição: Uma NF-e da faixa já está inutilizada na Base de dados da SEFAZ";
                XElement ret = new XElement(nfe + "retInutNFe", new XAttribute("versao", "4.00"), new XElement(nfe + "infInut",
                    new XElement(nfe + "tpAmb", (string)inf.Element(nfe + "tpAmb")), new XElement(nfe + "cStat", cStat), new XElement(nfe + "xMotivo", xMotivo),
                    new XElement(nfe + "nNFIni", (string)inf.Element(nfe + "nNFIni")), new XElement(nfe + "nNFFin", (string)inf.Element(nfe + "nNFFin")),
                    new XElement(nfe + "dhRecbto", dh), cStat == 102 ? new XElement(nfe + "nProt", Protocolo((string)inf.Element(nfe + "cUF") ?? "")) : null));
                if (cStat != 102)
                {
                    File.WriteAllText(Dir("retorno", chave + "-inu.err"), cStat + " - " + xMotivo);
                    return;
                }
                Escreve(Dir("enviadas", "autorizados", DateTime.Now.ToString("yyyyMM"), chave + "-procInutNFe.xml"),
                    new XElement(nfe + "ProcInutNFe", new XAttribute("versao", "4.00"), xml.Root, ret));
                Escreve(Dir("retorno", chave + "-inu.xml"), new XElement(ret));
            }

            // 241 when the range holds the number of a note authorised here (CNPJ, model and series
            // from its key), 256 when it meets a range voided before, else 102.
            int Recusa(XElement inf)
            {
                string cnpj = (string)inf.Element(nfe + "CNPJ"), mod = (string)inf.Element(nfe + "mod");
                int serie = int.Parse((string)inf.Element(nfe + "serie")), ini = int.Parse((string)inf.Element(nfe + "nNFIni")), fim = int.Parse((string)inf.Element(nfe + "nNFFin"));
                foreach (string f in Directory.GetFiles(Dir("enviadas", "autorizados"), "*-procnfe.xml", SearchOption.AllDirectories))
                {
                    string c = Path.GetFileName(f);
                    if (c.Length >= 44 && c.Substring(6, 14) == cnpj && c.Substring(20, 2) == mod && int.Parse(c.Substring(22, 3)) == serie
                        && int.Parse(c.Substring(25, 9)) >= ini && int.Parse(c.Substring(25, 9)) <= fim)
                        return 241;
                }
                foreach (string f in Directory.GetFiles(Dir("enviadas", "autorizados"), "*-procInutNFe.xml", SearchOption.AllDirectories))
                {
                    XElement a = XDocument.Load(f).Descendants(nfe + "infInut").First();
                    if ((string)a.Element(nfe + "CNPJ") == cnpj && (string)a.Element(nfe + "mod") == mod && int.Parse((string)a.Element(nfe + "serie")) == serie
                        && int.Parse((string)a.Element(nfe + "nNFIni")) <= fim && int.Parse((string)a.Element(nfe + "nNFFin")) >= ini)
                        return 256;
                }
                return 102;
            }

            /// <summary>
            /// Any key authorised in this folder can be cancelled here at any time; SEFAZ also
            /// rejects a cancellation that arrives after the legal deadline from authorisation.
            /// </summary>
            void Cancela(string arquivo, XDocument xml)
            {
                string chave = Chave(arquivo, "-env-canc.xml");
                string dh = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                string nota = Autorizada(chave);
                if (xml == null || nota == null)
                {
                    Escreve(Dir("retorno", chave + "-ret-env-canc.xml"), new XElement(nfe + "retEnvEvento", new XElement(nfe + "cStat", 128),
                        new XElement(nfe + "retEvento", new XElement(nfe + "infEvento", new XElement(nfe + "cStat", 218),
                            new XElement(nfe + "xMotivo", "Rejeição: NF-e não consta na base de dados da SEFAZ"), new XElement(nfe + "chNFe", chave)))));
                    return;
                }
                XElement ret = new XElement(nfe + "retEvento", new XAttribute("versao", "1.00"), new XElement(nfe + "infEvento",
                    new XElement(nfe + "cStat", 135), new XElement(nfe + "xMotivo", "Evento registrado e vinculado a NF-e"), new XElement(nfe + "chNFe", chave),
                    new XElement(nfe + "tpEvento", "110111"), new XElement(nfe + "dhRegEvento", dh), new XElement(nfe + "nProt", Protocolo(chave.Substring(0, 2)))));
                XElement evento = xml.Descendants(nfe + "evento").FirstOrDefault() ?? xml.Root;
                Escreve(Dir("enviadas", "autorizados", Path.GetFileName(Path.GetDirectoryName(nota)), chave + "_110111_01-procEventoNFe.xml"),
                    new XElement(nfe + "procEventoNFe", new XAttribute("versao", "1.00"), evento, ret));
                Escreve(Dir("retorno", chave + "-ret-env-canc.xml"), new XElement(nfe + "retEnvEvento", new XElement(nfe + "cStat", 128), new XElement(ret)));
            }

            // A correction letter for an authorised note is registered under its sequence number.
            void Corrige(string arquivo, XDocument xml)
            {
                string chave = Chave(arquivo, "-env-cce.xml");
                XElement seq = xml == null ? null : xml.Descendants(nfe + "nSeqEvento").FirstOrDefault();
                int n = seq == null ? 1 : int.Parse(seq.Value);
                bool ok = Autorizada(chave) != null && xml.Descendants(nfe + "xCorrecao").Any();
                XElement ret = new XElement(nfe + "retEvento", new XAttribute("versao", "1.00"), new XElement(nfe + "infEvento",
                    new XElement(nfe + "cStat", ok ? 135 : 218), new XElement(nfe + "xMotivo", ok ? "Evento registrado e vinculado a NF-e" : "Rejeição: NF-e não consta na base de dados da SEFAZ"),
                    new XElement(nfe + "chNFe", chave), new XElement(nfe + "tpEvento", "110110"), new XElement(nfe + "nSeqEvento", n),
                    new XElement(nfe + "dhRegEvento", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz")), ok ? new XElement(nfe + "nProt", Protocolo(chave.Substring(0, 2))) : null));
                if (ok)
                    Escreve(Dir("enviadas", "autorizados", DateTime.Now.ToString("yyyyMM"), chave + "_" + n.ToString("00") + "-procEventoNFe.xml"),
                        new XElement(nfe + "procEventoNFe", new XAttribute("versao", "1.00"), xml.Descendants(nfe + "evento").FirstOrDefault() ?? xml.Root, ret));
                Escreve(Dir("retorno", chave + "-ret-env-cce.xml"), new XElement(nfe + "retEnvEvento", new XElement(nfe + "cStat", 128), new XElement(ret)));
            }

            /// <summary>
            /// Always answers 107 (service running); the real service can also report that it is
            /// stopped, so the screens' handling of an unavailable service is never exercised
            /// against this program.
            /// </summary>
            void Status(string arquivo, XDocument xml)
            {
                string id = Chave(arquivo, "-ped-sta.xml");
                Escreve(Dir("retorno", id + "-sta.xml"), new XElement(nfe + "retConsStatServ", new XAttribute("versao", "4.00"),
                    new XElement(nfe + "tpAmb", xml == null ? "2" : (string)xml.Descendants(nfe + "tpAmb").FirstOrDefault() ?? "2"),
                    new XElement(nfe + "cStat", 107), new XElement(nfe + "xMotivo", "Serviço em Operação"),
                    new XElement(nfe + "dhRecbto", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz"))));
            }

            // NFS-e: element names are read without regard to the layout's namespace; answers
            // are written in the request's namespace, unprefixed, as the screens read them.
            static IEnumerable<XElement> Elems(XContainer x, string nome) { return x.Descendants().Where(e => e.Name.LocalName == nome); }
            static string Valor(XContainer x, string nome) { return Elems(x, nome).Select(e => e.Value.Trim()).FirstOrDefault() ?? ""; }
            static string PastaNfse(string arquivo) { return Path.GetDirectoryName(Path.GetDirectoryName(arquivo)); }

            static XElement Mensagem(XNamespace ns, string codigo, string mensagem, string correcao)
            {
                return new XElement(ns + "ListaMensagemRetorno", new XElement(ns + "MensagemRetorno",
                    new XElement(ns + "Codigo", codigo), new XElement(ns + "Mensagem", mensagem), new XElement(ns + "Correcao", correcao)));
            }

            // An RPS needs its number and a positive service value.
            static bool RpsCompleto(XElement rps)
            {
                decimal v;
                return Valor(rps, "Numero") != "" && decimal.TryParse(Valor(rps, "ValorServicos"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out v) && v > 0;
            }

            void ValidaNfse(string arquivo, XDocument xml)
            {
                string nome = Path.GetFileNameWithoutExtension(arquivo);
                string erro = xml == null ? "XML mal formado" : null;
                if (erro == null && nome.EndsWith("-env-loterps") && (!Elems(xml, "LoteRps").Any() || !Elems(xml, "InfRps").Any() || !Elems(xml, "InfRps").All(RpsCompleto)))
                    erro = "Lote sem RPS completo (IdentificacaoRps/Numero e ValorServicos)";
                else if (erro == null && nome.EndsWith("-ped-loterps") && Valor(xml, "Protocolo") == "")
                    erro = "Protocolo do lote nao informado";
                else if (erro == null && nome.EndsWith("-ped-sitnfserps") && Valor(xml, "Numero") == "")
                    erro = "IdentificacaoRps nao informada";
                // A new batch under a name already used supersedes the old answers of that name.
                if (nome.EndsWith("-env-loterps"))
                    foreach (string r in new[] { "-ret-loterps.xml", "-loterps.xml", "-sitnfserps.xml" })
                        File.Delete(Path.Combine(PastaNfse(arquivo), "retorno", nome.Substring(0, nome.Length - 12) + r));
                Escreve(Path.Combine(PastaNfse(arquivo), "retorno", nome + "-ret.xml"), new XElement("retValidar",
                    new XElement("cStat", erro == null ? 1 : 2), new XElement("xMotivo", erro ?? "XML validado")));
            }

            // The city hall receives the batch and answers its protocol.
            void RecebeLote(string arquivo, XDocument xml)
            {
                string n = PastaNfse(arquivo), pref = Path.Combine(n, "prefeitura");
                XNamespace ns = xml == null ? XNamespace.None : xml.Root.Name.Namespace;
                XElement lote = xml == null ? null : Elems(xml, "LoteRps").FirstOrDefault();
                XElement resp;
                if (lote == null || !Elems(lote, "InfRps").Any())
                    resp = new XElement(ns + "EnviarLoteRpsResposta", Mensagem(ns, "E4", "Lote sem RPS", "Envie ao menos um RPS no lote"));
                else if (Valor(lote, "Cnpj") != Path.GetFileName(Path.GetDirectoryName(n)))
                    resp = new XElement(ns + "EnviarLoteRpsResposta", Mensagem(ns, "E45", "CNPJ do prestador difere do emitente do lote", "Informe o CNPJ do prestador"));
                else
                {
                    Directory.CreateDirectory(pref);
                    string prot = DateTime.Now.ToString("yyyy") + Proximo(Path.Combine(pref, "protocolo.txt")).ToString("00000000000");
                    xml.Save(Path.Combine(pref, prot + "-lote.xml"));
                    resp = new XElement(ns + "EnviarLoteRpsResposta", new XElement(ns + "NumeroLote", Valor(lote, "NumeroLote")),
                        new XElement(ns + "DataRecebimento", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")), new XElement(ns + "Protocolo", prot));
                }
                Escreve(Path.Combine(n, "retorno", Chave(arquivo, "-env-loterps.xml") + "-ret-loterps.xml"), resp);
            }

            static IEnumerable<XElement> Emitidas(string pref)
            {
                return Directory.GetFiles(pref, "*-nfse.xml").SelectMany(f => Elems(XDocument.Load(f), "CompNfse"));
            }

            static XElement Emitida(string pref, XElement idRps)
            {
                return Emitidas(pref).FirstOrDefault(c => { XElement id = Elems(c, "IdentificacaoRps").First(); return Valor(id, "Numero") == Valor(idRps, "Numero") && Valor(id, "Serie") == Valor(idRps, "Serie"); });
            }

            // The batch-status query (by protocol) converts each RPS of the batch into an NFS-e,
            // once; the query by RPS answers the NFS-e that RPS became.
            void ConsultaNfse(string arquivo, XDocument xml)
            {
                bool porRps = arquivo.EndsWith("-ped-sitnfserps.xml");
                string n = PastaNfse(arquivo), pref = Path.Combine(n, "prefeitura");
                Directory.CreateDirectory(pref);
                XNamespace ns = xml == null ? XNamespace.None : xml.Root.Name.Namespace;
                List<XElement> nfses = new List<XElement>();
                XElement erro = null;
                if (porRps)
                {
                    XElement id = xml == null ? null : Elems(xml, "IdentificacaoRps").FirstOrDefault();
                    XElement c = id == null ? null : Emitida(pref, id);
                    if (c != null) nfses.Add(c);
                    else erro = Mensagem(ns, "E92", "RPS ainda nao convertido em NFS-e", "Consulte mais tarde ou envie o lote");
                }
                else
                {
                    string prot = xml == null ? "" : Valor(xml, "Protocolo");
                    string arqLote = Path.Combine(pref, prot + "-lote.xml"), arqNfse = Path.Combine(pref, prot + "-nfse.xml");
                    if (prot == "" || !File.Exists(arqLote))
                        erro = Mensagem(ns, "E86", "Numero do protocolo de recebimento do lote inexistente", "Informe o protocolo recebido no envio");
                    else if (File.Exists(arqNfse))
                        nfses.AddRange(Elems(XDocument.Load(arqNfse), "CompNfse"));
                    else
                    {
                        List<XElement> rpss = Elems(XDocument.Load(arqLote), "InfRps").ToList();
                        XElement dup = rpss.Select(r => Elems(r, "IdentificacaoRps").First()).FirstOrDefault(id => Emitida(pref, id) != null);
                        if (dup != null)
                            erro = Mensagem(ns, "E10", "RPS " + Valor(dup, "Numero") + " serie " + Valor(dup, "Serie") + " ja informado", "Envie o RPS com outro numero");
                        else
                        {
                            foreach (XElement rps in rpss)
                            {
                                string num = Proximo(Path.Combine(pref, "numero.txt")).ToString(), dh = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                                string cod;
                                using (var md5 = System.Security.Cryptography.MD5.Create())
                                    cod = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(prot + num + rps.ToString()))).Replace("-", "").Substring(0, 9);
                                nfses.Add(new XElement(ns + "CompNfse", new XElement(ns + "Nfse", new XElement(ns + "InfNfse",
                                    new XElement(ns + "Numero", num), new XElement(ns + "CodigoVerificacao", cod), new XElement(ns + "DataEmissao", dh),
                                    Elems(rps, "IdentificacaoRps").First(), new XElement(ns + "DataEmissaoRps", Valor(rps, "DataEmissao")),
                                    Elems(rps, "Servico").FirstOrDefault(), Elems(rps, "Prestador").FirstOrDefault(), Elems(rps, "Tomador").FirstOrDefault()))));
                            }
                            new XDocument(new XElement(ns + "ListaNfse", nfses)).Save(arqNfse);
                        }
                    }
                }
                XElement resp = new XElement(ns + (porRps ? "ConsultarNfseRpsResposta" : "ConsultarLoteRpsResposta"),
                    erro ?? (porRps ? (object)nfses : new XElement(ns + "ListaNfse", nfses)));
                Escreve(Path.Combine(n, "retorno", Chave(arquivo, porRps ? "-ped-sitnfserps.xml" : "-ped-loterps.xml") + (porRps ? "-sitnfserps.xml" : "-loterps.xml")), resp);
            }
        }
    }
}
