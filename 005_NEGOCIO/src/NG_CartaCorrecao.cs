/*
 * Builds the XML for a correction letter (CC-e) on an issued NF-e and then waits for the reply
 * files that arrive in the company's exchange folder. geraXmlCCe writes the event into an
 * XmlTextWriter that the caller supplies. The access key and sequence number come from the letter,
 * and the environment, state code and tax id come from the company. buscaRetornoValidar then polls
 * for files named after the access key. In "avalidar" mode it reads the validation reply. In
 * "envio" mode it waits for the authorized event file and, once that file appears, saves the
 * letter through DB_CartaCorrecao. Errors are logged through NG_Funcoes.gravaErro together with
 * the connection string.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace NEGOCIO
{
    public class NG_CartaCorrecao
    {
        /// <summary>
        /// Passes the note number, series and connection straight to the data layer and returns its
        /// integer result unchanged.
        /// </summary>
        public static int buscaCodigo(long nf_nota, string nf_serie, string con)
        {
            return DB_CartaCorrecao.buscaCodigo(nf_nota, nf_serie, con);
        }

        /// <summary>
        /// Writes into the caller's writer and returns the same instance. On any exception it
        /// returns null after logging the error and showing a message box, so callers must check
        /// for null before they use the result.
        /// </summary>
        public static XmlTextWriter geraXmlCCe(XmlTextWriter xmlCCe, CL_CartaCorrecao objCartaCorrecao, CL_Empresa objEmpresa, string con)
        {
            try
            {
                // idLote is written as a sibling before evento, so the caller must already have
                // opened the enclosing element on the writer.
                xmlCCe.Formatting = Formatting.Indented; xmlCCe.WriteElementString("idLote", "1");
                xmlCCe.WriteStartElement("evento"); xmlCCe.WriteAttributeString("versao", "1.00");
                // The Id attribute is taken as-is from c_chavecta. Nothing is built or checked
                // here.
                xmlCCe.WriteStartElement("infEvento"); xmlCCe.WriteAttributeString("Id", objCartaCorrecao.c_chavecta);
                // cOrgao is the first two characters of the company's IBGE code; for example
                // "1234567" gives "12". A code shorter than two characters throws, and the catch
                // block then returns null.
                xmlCCe.WriteElementString("cOrgao", objEmpresa.emp_ibge.Substring(0, 2));
                // Only emp_tipnfe "P" gives tpAmb 1. Any other value, including null or empty,
                // gives 2.
                if (objEmpresa.emp_tipnfe == "P") { xmlCCe.WriteElementString("tpAmb", "1"); }
                else { xmlCCe.WriteElementString("tpAmb", "2"); }
                // The length test runs on the raw string, before dots, dashes and slashes are
                // removed. A 14-character value goes under CPF and anything else goes under CNPJ.
                // For example "12.345.678/0001-90" is 18 characters, so it is written as CNPJ with
                // the value 12345678000190.
                if (objEmpresa.emp_cgc.Length == 14) { xmlCCe.WriteElementString("CPF", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim()); }
                else { xmlCCe.WriteElementString("CNPJ", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim()); }
                xmlCCe.WriteElementString("chNFe", objCartaCorrecao.c_chavenfe);
                // The date part comes from c_data, zero-padded by the "0000" and "00" formats (day
                // 5 becomes "05"). The time part is the current clock time from DateTime.Now, so
                // the stored date of the letter is combined with the moment the XML is built.
                string data = objCartaCorrecao.c_data.ToShortDateString();
                string ano = objCartaCorrecao.c_data.Year.ToString("0000");
                string mes = objCartaCorrecao.c_data.Month.ToString("00");
                string dia = objCartaCorrecao.c_data.Day.ToString("00");
                // The offset suffix is chosen by the company flag: "S" appends -02:00 and any
                // other value appends -03:00. ToLongTimeString follows the current culture's time
                // format.
                if (objEmpresa.emp_horario == "S") { data = ano + "-" + mes + "-" + dia + "T" + DateTime.Now.ToLongTimeString() + "-02:00"; }
                else { data = ano + "-" + mes + "-" + dia + "T" + DateTime.Now.ToLongTimeString() + "-03:00"; }
                xmlCCe.WriteElementString("dhEvento", data);
                // The event sequence number is the letter's c_numero written without padding. The
                // envio poll below pads the same number to two digits in the authorized file name.
                xmlCCe.WriteElementString("tpEvento", "110110"); xmlCCe.WriteElementString("nSeqEvento", objCartaCorrecao.c_numero.ToString());
                xmlCCe.WriteElementString("verEvento", "1.00");
                xmlCCe.WriteStartElement("detEvento"); xmlCCe.WriteAttributeString("versao", "1.00");
                xmlCCe.WriteElementString("descEvento", "Carta de Correcao");
                // Carriage returns and line feeds are removed so that the correction text is
                // written on one line.
                xmlCCe.WriteElementString("xCorrecao", objCartaCorrecao.c_desc.Replace("\r", "").Replace("\n", ""));
                xmlCCe.WriteElementString("xCondUso", "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados cadastrais que implique mudanca do remetente ou do destinatario; III - a data de emissao ou de saida.");
                // The three closing calls end detEvento, infEvento and evento in that order. This
                // leaves the writer back at the level where idLote was written.
                xmlCCe.WriteEndElement();
                xmlCCe.WriteEndElement();
                xmlCCe.WriteEndElement(); return xmlCCe;
            }
            catch (Exception ex)
            {
                // Logs the full exception text, then shows it to the user, before returning null.
                NG_Funcoes.gravaErro(ex.ToString(), con); MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Lists the letters for one customer code between the two dates, using the data layer's
        /// own filtering.
        /// </summary>
        public List<CL_CartaCorrecao> listar(int clicod, DateTime dataI, DateTime dataF, string con)
        {
            return DB_CartaCorrecao.listar(clicod, dataI, dataF, con);
        }

        /// <summary>
        /// Polls recursively, with time counting the attempts so far, and returns "OK", a reply
        /// message, or a timeout string. The other note parameters are only passed on to each
        /// recursive call. Every pass blocks the calling thread with Thread.Sleep.
        /// </summary>
        public static string buscaRetornoValidar(string c_chave, string emp_pstnfe, int time, string pasta, int c_nota, string c_serie, string emp_tpemis, CL_CartaCorrecao objCCe, string con)
        {
            try
            {
                // The pasta argument chooses the mode. Any value other than "avalidar" or "envio"
                // returns "ERRO NA PASTA DE RETORNO" without touching the disk.
                if (pasta == "avalidar")
                {
                    // The validation reply is expected in the retorno subfolder as the access key
                    // followed by "-env-cce-ret.xml".
                    string filens = emp_pstnfe + "\\retorno\\" + c_chave + "-env-cce-ret.xml";
                    if (File.Exists(filens))
                    {
                        int codRetorno = 0; string Motivo = ""; string element = "";
                        // The reader tracks the element it is inside and keeps only the text of
                        // cStat and xMotivo. If either tag appears more than once, the last value
                        // read wins.
                        XmlTextReader reader = new XmlTextReader(filens);
                        reader.XmlResolver = null;
                        while (reader.Read())
                        {
                            switch (reader.NodeType)
                            {
                                case XmlNodeType.Element:
                                    if (reader.Name == "cStat" || reader.Name == "xMotivo") { element = reader.Name; }
                                    else { element = ""; }
                                    break;
                                case XmlNodeType.Text:
                                    // Convert.ToInt32 throws on non-numeric cStat text. The outer
                                    // catch then logs the error and returns the exception text in
                                    // place of a status.
                                    if (element == "cStat") { codRetorno = Convert.ToInt32(reader.Value); }
                                    else if (element == "xMotivo") { Motivo = reader.Value.ToString().ToUpper(); }
                                    break;
                                case XmlNodeType.EndElement:
                                    element = "";
                                    break;
                            }
                        }
                        // The reply file is deleted once it has been read, so a later call will
                        // not see the same reply again.
                        reader.Close(); File.Delete(filens);
                        // Only cStat 1 counts as success. Any other code returns the upper-cased
                        // xMotivo, which is empty if that tag was missing.
                        if (codRetorno == 1) { return "OK"; }
                        return Motivo;
                    }
                    else
                    {
                        // Starting from time 0, the file is checked at most six times with five
                        // 2-second waits in between, about 10 seconds in total, before "Tempo
                        // avalidar" is returned.
                        if (time >= 5) { return "Tempo avalidar"; }
                        else
                        {
                            time++; Thread.Sleep(2000);
                            return buscaRetornoValidar(c_chave, emp_pstnfe, time, pasta, c_nota, c_serie, emp_tpemis, objCCe, con);
                        }
                    }
                }
                else if (pasta == "envio")
                {
                    // The authorized file path uses the current year and month, not the letter's
                    // date. c_numero is padded to two digits, so 3 becomes
                    // "_03-procEventoNFe.xml".
                    string fileEnvio; string ano; string mes;
                    ano = DateTime.Now.Year.ToString("0000"); mes = DateTime.Now.Month.ToString("00");
                    fileEnvio = emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes + "\\" + c_chave + "_" + objCCe.c_numero.ToString("00") + "-procEventoNFe.xml";
                    // Waits 3 seconds on every envio pass before looking for the authorized file.
                    Thread.Sleep(3000);
                    if (fileEnvio != "")
                    {
                        // The authorized file is checked before the time limit. So even on the
                        // pass where time has reached 5, that file still gets one more look before
                        // "Tempo envio" is returned.
                        if (File.Exists(fileEnvio))
                        {
                            XmlTextReader reader = new XmlTextReader(fileEnvio); string element = "";
                            reader.XmlResolver = null;
                            while (reader.Read())
                            {
                                switch (reader.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        if (reader.Name == "cStat" || reader.Name == "xMotivo" || reader.Name == "dhRecbto" || reader.Name == "nProt" || reader.Name == "dhRegEvento")
                                        { element = reader.Name; }
                                        else { element = ""; }
                                        break;
                                    case XmlNodeType.Text:
                                        if (element == "cStat") { Convert.ToInt32(reader.Value); }
                                        else if (element == "xMotivo") { reader.Value.ToString().ToUpper(); }
                                        else if (element == "dhRecbto") { reader.Value.ToString().ToUpper(); }
                                        else if (element == "nProt") { reader.Value.ToString().ToUpper(); }
                                        else if (element == "dhRegEvento") { reader.Value.ToString().ToUpper(); }
                                        break;
                                    case XmlNodeType.EndElement:
                                        element = "";
                                        break;
                                }
                            }
                            // The authorized file existing is the success signal. The letter is
                            // saved through DB_CartaCorrecao.gravaCarta and "OK" is returned
                            // regardless of what the file contains.
                            DB_CartaCorrecao.gravaCarta(objCCe, con); return "OK";
                        }
                    }
                    // When the authorized file is absent, waits another 5 seconds before checking
                    // the reply files. Together with the earlier wait, each unsuccessful envio
                    // pass takes at least 8 seconds.
                    Thread.Sleep(5000);
                    string msg = ""; string element2 = "";
                    if (time < 5)
                    {
                        // The service's XML reply for the sent letter uses the suffix
                        // "-ret-env-cce.xml".
                        fileEnvio = emp_pstnfe + "\\retorno\\" + c_chave + "-ret-env-cce.xml";
                        if (File.Exists(fileEnvio))
                        {
                            // Only cStat and the upper-cased xMotivo are kept from this reply.
                            XmlTextReader reader = new XmlTextReader(fileEnvio); int codRetorno = 0;
                            reader.XmlResolver = null;
                            msg = ""; element2 = "";
                            while (reader.Read())
                            {
                                switch (reader.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        if (reader.Name == "cStat" || reader.Name == "xMotivo" || reader.Name == "dhRecbto" || reader.Name == "nProt") { element2 = reader.Name; }
                                        else { element2 = ""; }
                                        break;
                                    case XmlNodeType.Text:
                                        if (element2 == "cStat") { codRetorno = Convert.ToInt32(reader.Value); }
                                        else if (element2 == "xMotivo") { msg = reader.Value.ToString().ToUpper(); }
                                        else if (element2 == "dhRecbto") { reader.Value.ToString().ToUpper(); }
                                        else if (element2 == "nProt") { reader.Value.ToString().ToUpper(); }
                                        else if (element2 == "dhRegEvento") { reader.Value.ToString().ToUpper(); }
                                        break;
                                    case XmlNodeType.EndElement:
                                        element2 = "";
                                        break;
                                }
                            }
                            reader.Close(); reader = null;
                            // On 135 the call recurses with time incremented and leaves the
                            // return file in place, so the next pass looks again for the
                            // authorized file. Any other code deletes the file and returns
                            // xMotivo.
                            if (codRetorno == 135)
                            {
                                return buscaRetornoValidar(c_chave, emp_pstnfe, time + 1, pasta, c_nota, c_serie, emp_tpemis, objCCe, con);
                            }
                            else { File.Delete(fileEnvio); return "Não foi possível emitir a CC-e. Erro: " + msg; }
                        }
                        else
                        {
                            // An ".err" file with the same base name means the XML was rejected.
                            // Its text is shown to the user, the file is deleted, and "Tempo
                            // envio" is returned.
                            fileEnvio = emp_pstnfe + "\\retorno\\" + c_chave + "-ret-env-cce.err";
                            if (File.Exists(fileEnvio))
                            {
                                string msgRetorno = File.ReadAllText(fileEnvio); File.Delete(fileEnvio);
                                MessageBox.Show("XML NÃO validado. " + msgRetorno, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return "Tempo envio";
                            }
                            else
                            {
                                // No reply file of either kind exists yet, so the call waits 2
                                // seconds and tries again with the attempt count raised by one.
                                time++; Thread.Sleep(2000);
                                return buscaRetornoValidar(c_chave, emp_pstnfe, time, pasta, c_nota, c_serie, emp_tpemis, objCCe, con);
                            }
                        }
                    }
                    else
                    {
                        // Returned once time has reached 5 and the authorized file is still
                        // missing.
                        return "Tempo envio";
                    }
                }
                else { return "ERRO NA PASTA DE RETORNO"; }
            }
            catch (Exception ex) { NG_Funcoes.gravaErro(ex.ToString(), con); return ex.ToString(); }
        }
    }
}
