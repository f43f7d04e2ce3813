/*
 * Builds the body of a fiscal-document distribution query and polls the company's NF-e folder for
 * response files written by another process. buscaRetornoValidar picks one of two response files
 * from the pasta argument: it reads the status from the first, and deserializes the document batch
 * from the second and stores it through the data layer. Between checks it sleeps two seconds, and
 * it asks the user whether to keep waiting once its try count reaches espera. Errors are logged
 * through NG_Funcoes.gravaErro. The remaining methods move DF-e records to and from the data
 * layer.
 */
using CLASSE;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace NEGOCIO
{
    public class NG_DFe
    {
        /// <summary>
        /// Writes several sibling elements into a writer the caller already opened, so the caller
        /// must have started the enclosing element and must finish and close it. Returns the same
        /// writer. On an exception it logs, shows a message box and returns null.
        /// </summary>
        public static XmlTextWriter geraXmlNSU(XmlTextWriter xmlNSU, CL_Empresa objEmpresa, string estado, string chave, string con)
        {
            try
            {
                xmlNSU.Formatting = System.Xml.Formatting.Indented;
                // tpAmb is 1 when emp_tipnfe is "P", and 2 for any other value, including empty.
                if (objEmpresa.emp_tipnfe == "P")
                {
                    xmlNSU.WriteElementString("tpAmb", "1");
                }
                else
                {
                    xmlNSU.WriteElementString("tpAmb", "2");
                }
                xmlNSU.WriteElementString("cUFAutor", estado);
                // The CNPJ is sent with dots, dash and slash removed, e.g. 12.345.678/0001-90
                // becomes 12345678000190.
                xmlNSU.WriteElementString("CNPJ", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                // An empty key means a query by sequence number. A non-empty key asks for that one
                // document through consChNFe.
                if (chave == "")
                {
                    // With no stored NSU (zero) the request is consNSU for NSU zero; otherwise
                    // distNSU asks for documents after the last stored NSU. Both pad the number to
                    // 15 digits, so 123 is written as 000000000000123.
                    if (objEmpresa.parametros.p_nsu == 0)
                    {
                        xmlNSU.WriteStartElement("consNSU");
                        xmlNSU.WriteElementString("NSU", objEmpresa.parametros.p_nsu.ToString("000000000000000"));
                        xmlNSU.WriteEndElement();
                    }
                    else
                    {
                        xmlNSU.WriteStartElement("distNSU");
                        xmlNSU.WriteElementString("ultNSU", objEmpresa.parametros.p_nsu.ToString("000000000000000"));
                        xmlNSU.WriteEndElement();
                    }
                }
                else
                {
                    xmlNSU.WriteStartElement("consChNFe");
                    xmlNSU.WriteElementString("chNFe", chave);
                    xmlNSU.WriteEndElement();
                }
                return xmlNSU;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
        }

        /// <summary>
        /// Waits for a response file by recursion. Each miss increments time, sleeps 2 seconds and
        /// calls itself, so espera is the number of checks before the user is asked; espera 30 is
        /// about a minute. Answering yes resets time to 0 for another round. Returns "OK", a status
        /// text, a timeout text or an exception text, never throwing.
        /// </summary>
        public static string buscaRetornoValidar(CL_Empresa objEmpresa, string pasta, int espera, int time, string caminhoDispose, string chave, string con)
        {
            try
            {
                // Same punctuation stripping as in geraXmlNSU; the digits-only CNPJ is part of
                // both response file names.
                string cnpj = objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim();
                if (pasta == "avalidar")
                {
                    // Acknowledgement file for the distribution query, scanned element by element
                    // rather than deserialized.
                    string arq = objEmpresa.emp_pstnfe + "\\retorno\\" + cnpj + "-con-dist-dfe-ret.xml";
                    if (System.IO.File.Exists(arq))
                    {
                        XmlTextReader reader = new XmlTextReader(arq);
                        reader.XmlResolver = null;
                        // elemento remembers which of the two wanted elements is open, so the next
                        // text node can be assigned to the right variable.
                        int cStat = 0;
                        string xMot = "";
                        string elemento = "";
                        while (reader.Read())
                        {
                            switch (reader.NodeType)
                            {
                                case XmlNodeType.Element:
                                    // Any other start element clears the marker, so text inside a
                                    // nested element is not taken as cStat or xMotivo.
                                    if (reader.Name == "cStat" || reader.Name == "xMotivo")
                                    {
                                        elemento = reader.Name;
                                    }
                                    else
                                    {
                                        elemento = "";
                                    }
                                    break;
                                case XmlNodeType.Text:
                                    if (elemento == "cStat")
                                    {
                                        // Non-numeric text makes Convert.ToInt32 throw; the outer
                                        // catch then returns the exception text.
                                        cStat = Convert.ToInt32(reader.Value);
                                    }
                                    else if (elemento == "xMotivo")
                                    {
                                        // If the file has several cStat or xMotivo elements, the
                                        // last one read wins.
                                        xMot = reader.Value.ToString().ToUpper();
                                    }
                                    break;
                                case XmlNodeType.EndElement:
                                    elemento = "";
                                    break;
                            }
                        }
                        // The reader is closed first because it keeps the file open, which would
                        // block the delete.
                        reader.Close();
                        // Removing the consumed file makes the next query wait for a fresh
                        // response instead of rereading this one.
                        System.IO.File.Delete(arq);
                        // Only cStat 1 counts as success. Any other status returns the upper-cased
                        // reason, which is empty if no xMotivo was present.
                        if (cStat == 1)
                        {
                            return "OK";
                        }
                        else
                        {
                            return xMot;
                        }
                    }
                    else
                    {
                        // time counts the misses so far; once it reaches espera, the user decides
                        // whether to keep waiting.
                        if (time >= espera)
                        {
                            if (MessageBox.Show("Deseja Aguardar mais Tempo ?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                time = 0;
                                return buscaRetornoValidar(objEmpresa, "avalidar", espera, time, caminhoDispose, chave, con);
                            }
                            else
                            {
                                return "Tempo Avalidar";
                            }
                        }
                        else
                        {
                            // Each retry adds one nested call, so a long wait grows the call stack
                            // by one frame per two-second check.
                            time++;
                            Thread.Sleep(2000);
                            return buscaRetornoValidar(objEmpresa, "avalidar", espera, time, caminhoDispose, chave, con);
                        }
                    }
                }
                else if (pasta == "validar")
                {
                    // Distribution result file, parsed whole into CL_retDistDFeInt.
                    string arq = objEmpresa.emp_pstnfe + "\\retorno\\" + cnpj + "-dist-dfe.xml";

                    if (System.IO.File.Exists(arq))
                    {
                        // Null means the file could not be deserialized; the file is then left on
                        // disk.
                        CL_retDistDFeInt retorno = DeserializeTheObject(arq);
                        if (retorno != null)
                        {
                            // Success is recognised only by these two exact reason texts. Any
                            // other reason returns "ERRO" and the file stays on disk.
                            if (retorno.xMotivo == "Documento(s) localizado(s)" || retorno.xMotivo == "Documento localizado")
                            {
                                System.IO.File.Delete(arq);
                                // When the zipped document's schema name contains procNFe, the
                                // queried key is attached to the result before it is stored.
                                if (retorno.loteDistDFeInt.docZip.schema.Contains("procNFe"))
                                {
                                    retorno.chave = chave;   
                                }
                                // The stored NSU goes to the data layer together with the batch.
                                BANCO.DB_DFe.gravaRetorno(retorno, objEmpresa.parametros.p_nsu, con);
                                return "OK";
                            }
                            else
                            {
                                return "ERRO";
                            }
                        }
                        else
                        {
                            return "Não foi possível ler o retorno dos DF-e";
                        }
                    }
                    else
                    {
                        if (time >= espera)
                        {
                            if (MessageBox.Show("Deseja Aguardar mais Tempo ?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                time = 0;
                                return buscaRetornoValidar(objEmpresa, "validar", espera, time, caminhoDispose, chave, con);
                            }
                            else
                            {
                                // Same timeout text as the acknowledgement branch, so callers
                                // cannot tell from it which file was missing.
                                return "Tempo Avalidar";
                            }
                        }
                        else
                        {
                            time++;
                            Thread.Sleep(2000);
                            return buscaRetornoValidar(objEmpresa, "validar", espera, time, caminhoDispose, chave, con);
                        }
                    }
                }
                else
                {
                    // Any pasta value other than "avalidar" or "validar" ends here without
                    // waiting.
                    return "Não implementado";
                }
            }
            catch (Exception ex)
            {
                // The full exception text becomes the method's return value after it is logged.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                return ex.ToString();
            }
        }

        /// <summary>
        /// Reads the whole file with an XmlSerializer built for CL_retDistDFeInt. Any failure, such
        /// as a missing file or XML that does not match the class, returns null instead of
        /// throwing.
        /// </summary>
        private static CL_retDistDFeInt DeserializeTheObject(string path)
        {
            try
            {
                var myObject = new CL_retDistDFeInt();
                var mySerializer = new XmlSerializer(myObject.GetType());
                using (var reader = new StreamReader(path))
                {
                    return (CL_retDistDFeInt)mySerializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return null;
            }
        }

        public CL_DFe buscarDFe(string chave, string con)
        {
            return BANCO.DB_DFe.buscaDFe(chave, con);
        }

        /// <summary>
        /// Fills defaults on the record, then hands it to the data layer's NF-e update.
        /// </summary>
        public static string atualizaDadosNFe(CL_DFe objDFe, string con)
        {
            objDFe = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_DFe>(objDFe);
            return BANCO.DB_DFe.atualizaDadosNFe(objDFe, con);
        }

        /// <summary>
        /// Same default filling as atualizaDadosNFe, but routed to the data layer's event update.
        /// </summary>
        public static string atualizaDadosEve(CL_DFe objDFe, string con)
        {
            objDFe = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_DFe>(objDFe);
            return BANCO.DB_DFe.atualizaDadosEve(objDFe, con);
        }

        /// <summary>
        /// Date range and modelo are passed unchanged to the data layer.
        /// </summary>
        public List<CL_DFe> listar(DateTime dataI, DateTime dataF, string modelo, string con)
        {
            return BANCO.DB_DFe.listar(dataI, dataF, modelo, con);
        }
    }
}
