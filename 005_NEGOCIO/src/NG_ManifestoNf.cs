/*
 * Builds and follows NF-e event requests for a note's access key. gravaManifesto stores a manifest
 * after passing it through NG_Funcoes.AtribuirValorPadrao. geraXmlManifestacao writes the event
 * elements into a writer the caller has already opened. buscaRetornoValidar then waits for a reply
 * file in the company's NF-e retorno folder, named after the access key with -eve.xml or, failing
 * that, -eve.err. Polling recurses with an attempt counter until a result is found or five
 * attempts are used up, and every outcome comes back as a string.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using BANCO;
using CLASSE;
using System.Threading;
using System.IO;

namespace NEGOCIO
{
    public class NG_ManifestoNf
    {
        public static int buscaId(string con)
        {
            return DB_ManifestoNf.buscaId(con);
        }

        public static int gravaManifesto(CL_ManisfestoNf objManifesto, string con)
        {
            objManifesto = NG_Funcoes.AtribuirValorPadrao(objManifesto);

            return DB_ManifestoNf.gravaManifesto(objManifesto, con);
        }
        /// <summary>
        /// The caller owns the writer and must already have started the enclosing element, because
        /// idLote is written at the current position and only the three elements opened here are
        /// closed. On any exception the error is logged and shown, and null is returned, so the
        /// caller must check for null before writing further.
        /// </summary>
        public static XmlTextWriter geraXmlManifestacao(XmlTextWriter xmlManifesto, CL_ManisfestoNf objManifesto, CL_Empresa objEmpresa, string con)
        {
            try
            {
                //IDENTAÇÃO
                xmlManifesto.Formatting = Formatting.Indented;
                // The lot id is m_id as 15 zero-padded digits, e.g. 42 gives 000000000000042.
                xmlManifesto.WriteElementString("idLote", objManifesto.m_id.ToString("000000000000000"));

                xmlManifesto.WriteStartElement("evento");
                xmlManifesto.WriteAttributeString("versao", "1.00");
                xmlManifesto.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

                xmlManifesto.WriteStartElement("infEvento");
                // Built from the event type, the access key and the sequence as two digits ("01");
                // tpEvento and nSeqEvento below must carry the same values.
                xmlManifesto.WriteAttributeString("Id", "ID" + objManifesto.m_motivo + objManifesto.m_chavenf + "01");

                xmlManifesto.WriteElementString("cOrgao", "91");
                // Only emp_tipnfe "P" gives tpAmb 1; any other value, including empty, gives 2.
                if (objEmpresa.emp_tipnfe == "P")
                {
                    xmlManifesto.WriteElementString("tpAmb", "1");
                }
                else
                {
                    xmlManifesto.WriteElementString("tpAmb", "2");
                }
                xmlManifesto.WriteElementString("CNPJ", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                xmlManifesto.WriteElementString("chNFe", objManifesto.m_chavenf);
                string dh = objManifesto.m_emissao.ToShortDateString();
                string ano = objManifesto.m_emissao.Year.ToString("0000");
                string mes = objManifesto.m_emissao.Month.ToString("00");
                string dia = objManifesto.m_emissao.Day.ToString("00");
                // dhEvento combines the date from m_emissao with the current clock time in the
                // culture's long time pattern, plus a fixed offset: -02:00 when emp_horario is
                // "S", otherwise -03:00. The value taken from ToShortDateString above is
                // overwritten in both branches.
                if (objEmpresa.emp_horario == "S")
                {
                    dh = ano + "-" + mes + "-" + dia + "T" + Convert.ToDateTime(DateTime.Now).ToLongTimeString() + "-02:00";
                }
                else
                {
                    dh = ano + "-" + mes + "-" + dia + "T" + Convert.ToDateTime(DateTime.Now).ToLongTimeString() + "-03:00";
                }
                xmlManifesto.WriteElementString("dhEvento", dh);
                xmlManifesto.WriteElementString("tpEvento", objManifesto.m_motivo);
                xmlManifesto.WriteElementString("nSeqEvento", "1");
                xmlManifesto.WriteElementString("verEvento", "1.00");

                xmlManifesto.WriteStartElement("detEvento");
                xmlManifesto.WriteAttributeString("versao", "1.00");
                xmlManifesto.WriteElementString("descEvento", objManifesto.m_descevent);
                // xJust is written only for a non-empty justification, with carriage returns and
                // line feeds removed; a null justification passes this test and makes Replace
                // throw into the catch.
                if (objManifesto.m_justific != "")
                {
                    xmlManifesto.WriteElementString("xJust", objManifesto.m_justific.Replace("\r", "").Replace("\n", ""));
                }
                // The three closes end detEvento, infEvento and evento in that order, leaving the
                // caller's enclosing element open.
                xmlManifesto.WriteEndElement();

                xmlManifesto.WriteEndElement();

                xmlManifesto.WriteEndElement();

                return xmlManifesto;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// pasta must be exactly "envio"; any other value returns the fixed folder-error text at
        /// once. time counts attempts, and the calling thread sleeps throughout: with no reply file
        /// at all, each attempt waits 3 + 5 + 2 seconds, so a call started at 0 returns "Tempo
        /// envio" after about 58 seconds.
        /// </summary>
        public static string buscaRetornoValidar(CL_ManisfestoNf objManifesto, CL_Empresa objEmpresa, int time,string pasta, string con)
        {
            try
            {
                if (pasta == "envio")
                {
                    string arq;
                    arq = objEmpresa.emp_pstnfe + "\\retorno\\" + objManifesto.m_chavenf + "-eve.xml";

                    XmlTextReader xmlReader;
                    int cStat = 0;
                    String _xMotivo = "", _nProt = "", sNode = "";

                    // This 3-second pause comes before every look for the reply file, on each
                    // recursive attempt as well.
                    Thread.Sleep(3000);
                    if (arq != "")
                    {
                        if (File.Exists(arq))
                        {
                            xmlReader = new XmlTextReader(arq);
                            xmlReader.XmlResolver = null;
                            cStat = 0;
                            _xMotivo = "";
                            _nProt = "";
                            sNode = "";
                            // Tags are matched by name anywhere in the document, and text is kept
                            // only while inside a tracked tag. A later occurrence of the same tag
                            // overwrites an earlier one, so the last cStat, xMotivo and nProt win.
                            while (xmlReader.Read())
                            {
                                switch (xmlReader.NodeType)
                                {
                                    case XmlNodeType.Element: // A tag

                                        if ((xmlReader.Name == "cStat") || (xmlReader.Name == "xMotivo") || (xmlReader.Name == "dhRecbto") || (xmlReader.Name == "nProt") || (xmlReader.Name == "dhRegEvento"))
                                        {
                                            sNode = xmlReader.Name;
                                        }
                                        else
                                        {
                                            sNode = "";
                                        }
                                        break;
                                    case XmlNodeType.Text: //O texto de cada tag

                                        if (sNode == "cStat")
                                        {
                                            cStat = Convert.ToInt32(xmlReader.Value);
                                        }
                                        else if (sNode == "xMotivo")
                                        {
                                            _xMotivo = xmlReader.Value.ToString().ToUpper();
                                        }
                                        else if (sNode == "nProt")
                                        {
                                            _nProt = xmlReader.Value.ToString().ToUpper();
                                        }
                                        break;
                                    case XmlNodeType.EndElement: //Tag de fechamento
                                        sNode = "";
                                        break;

                                }
                            }

                            // Status 135 or 136, or that exact uppercase motive, counts as
                            // registered: the protocol number is stored on the object and the
                            // result of DB_ManifestoNf.gravaProtocolo is returned. Any other
                            // status returns the uppercase motive, which is empty if the file had
                            // none.
                            if ((cStat == 135) || (cStat == 136) || (_xMotivo == "EVENTO REGISTRADO E VINCULADO A NF-E"))
                            {
                                objManifesto.m_protocol = _nProt;
                                return DB_ManifestoNf.gravaProtocolo(objManifesto, con);
                            }
                            else
                            {
                                return _xMotivo;
                            }
                        }
                    }
                    // Reached only when the .xml reply does not exist yet.
                    Thread.Sleep(5000);
                    string xMotivo = "";
                    string sNode1 = "";
                    // Attempts 0 through 4 look for an error file; from 5 on, the method gives up
                    // with "Tempo envio".
                    if (time < 5)
                    {
                        arq = objEmpresa.emp_pstnfe + "\\retorno\\" + objManifesto.m_chavenf + "-eve.err";
                        // The .err file is read the same way, tracking cStat, xMotivo, dhRecbto
                        // and nProt.
                        if (File.Exists(arq))
                        {
                            XmlTextReader xmlReader1;
                            int cStat1 = 0;
                            String _nProt1 = "", _dhRecbto1 = "", sNode2 = ""; ;
                            xmlReader1 = new XmlTextReader(arq);
                            xmlReader1.XmlResolver = null;

                            cStat1 = 0;
                            
                            xMotivo = "";
                            _nProt1 = "";
                            _dhRecbto1 = "";
                            
                            sNode1 = "";
                            while (xmlReader1.Read())
                            {
                                switch (xmlReader1.NodeType)
                                {
                                    case XmlNodeType.Element: // A tag

                                        if ((xmlReader1.Name == "cStat") || (xmlReader1.Name == "xMotivo") || (xmlReader1.Name == "dhRecbto") || (xmlReader1.Name == "nProt"))
                                        {
                                            sNode1 = xmlReader1.Name;
                                        }
                                        else
                                        {
                                            sNode1 = "";
                                        }
                                        break;
                                    case XmlNodeType.Text: //O texto de cada tag

                                        if (sNode1 == "cStat")
                                        {
                                            cStat1 = Convert.ToInt32(xmlReader1.Value);
                                        }
                                        else if (sNode1 == "xMotivo")
                                        {
                                            xMotivo = xmlReader1.Value.ToString().ToUpper();
                                        }
                                        else if (sNode1 == "dhRecbto")
                                        {
                                            _dhRecbto1 = xmlReader1.Value.ToString().ToUpper();
                                        }
                                        else if (sNode1 == "nProt")
                                        {
                                            _nProt1 = xmlReader1.Value.ToString().ToUpper();
                                        }
                                        else if (sNode1 == "dhRegEvento")
                                        {
                                            _nProt1 = xmlReader1.Value.ToString().ToUpper();
                                        }
                                        break;
                                    case XmlNodeType.EndElement: //Tag de fechamento
                                        sNode1 = "";
                                        break;
                                }
                            }
                            xmlReader1.Close();
                            xmlReader1 = null;
                            // time is incremented on this path too, so the full cycle restarts
                            // with one more attempt counted.
                            if (cStat1 == 135)
                            {
                                return buscaRetornoValidar(objManifesto, objEmpresa, time + 1, pasta, con);
                            }
                            else
                            {
                                // Any other status deletes the .err file, so a later call will not
                                // see this rejection again, and returns the reason with a fixed
                                // prefix.
                                File.Delete(arq);
                                return "Não foi possível manifestar a NFe. Erro: " + xMotivo;
                            }
                        }
                        else
                        {
                            // When neither file exists, the attempt is counted, two more seconds
                            // pass, and the cycle starts over with the 3-second pause at the top.
                            time++;
                            Thread.Sleep(2000);
                            return buscaRetornoValidar(objManifesto, objEmpresa, time, pasta, con);
                        }
                    }
                    else
                    {
                        return "Tempo envio";
                    }
                }
                else
                {
                    return "ERRO NA PASTA DE RETORNO";
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as a non-numeric cStat making Convert.ToInt32 throw, are
                // logged, and their full text is returned as the result string.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                return ex.ToString();
            }
        }
    }
}
