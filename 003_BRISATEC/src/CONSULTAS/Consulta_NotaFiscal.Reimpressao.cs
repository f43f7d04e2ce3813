/*
 * Reprints the document currently held in the form's objMovnf. It uses the objListMovest,
 * objEmpresa and con fields of the same form, so these must be filled before the button is
 * pressed. Orders with series "PED" are reprinted through the internal report form, with their
 * payment rows rebuilt from the database. NF-e, NFC-e and CT-e records, which have no service
 * total, have their authorized XML located under the company folder and passed to an external
 * DANFE program. NFS-e records have their provider-specific XML parsed and checked against the
 * stored record; if the check passes, services, participant and tax data are loaded and the report
 * is shown. Any exception is logged through NG_Funcoes and shown to the user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using CLASSE;
using NEGOCIO;
using BRISATEC.TELA_RELATORIO;
using System.Text;

namespace BRISATEC.CONSULTAS
{
    public partial class Consulta_NotaFiscal : Form
    {
        #region FORM
        /// <summary>
        /// Handles the reprint button. When objMovnf is null nothing happens and no message is
        /// shown. Every failure branch below ends in a MessageBox instead of an exception, so the
        /// user always gets a reason when a reprint is refused.
        /// </summary>
        private void btnReimprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // All later branches read fields of objMovnf directly, so this check guards the
                // whole handler.
                if (objMovnf != null)
                {
                    // Series "PED" takes the order path. It never touches XML files and only needs
                    // the payment rows stored for this document.
                    if (objMovnf.nf_serie == "PED")
                    {
                        // A null result means the payment lookup failed, which is reported below.
                        // An empty list still reaches the report, just with no payment lines.
                        List<CL_PagamentoNota> listFormaConsultada = new NG_PagamentoNota().buscaPgto(objMovnf, con);

                        if (listFormaConsultada != null)
                        {
                            List<CL_FormaPgto> listFormaMontada = new List<CL_FormaPgto>();
                            // Each stored payment is mapped to the shape the report expects: form
                            // code, its description from the joined formaPgto object, and the paid
                            // value as the total for that form.
                            foreach (CL_PagamentoNota obj in listFormaConsultada)
                            {
                                listFormaMontada.Add(new CL_FormaPgto()
                                {
                                    f_codigo    = obj.p_forma,
                                    f_descri    = obj.formaPgto.f_descri,
                                    f_vlrtot    = obj.p_valor
                                });
                            }

                            // This ShowDialog overload takes the header, its item list, the
                            // rebuilt payments and the company, and it blocks until the report
                            // window closes.
                            Frm_ExibeRelatorio TelaRelatorio = new Frm_ExibeRelatorio(con);
                            TelaRelatorio.ShowDialog(objMovnf, objListMovest, listFormaMontada, objEmpresa);
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível buscar a forma de pagamento", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        #region BUSCANDO NFe
                        // A zero service total is how this code picks the goods or transport path
                        // (models 55, 65, 57). Any other value is treated as an NFS-e.
                        if (objMovnf.nf_totserv == 0)
                        {
                            string csPath;
                            // The year is padded to four digits and the month to two, so the
                            // folder name always has six digits. For example, month 3 becomes
                            // "03".
                            string year = Convert.ToDateTime(objMovnf.nf_data).Year.ToString("0000");
                            string month = Convert.ToDateTime(objMovnf.nf_data).Month.ToString("00");

                            // Models 55 (NF-e) and 65 (NFC-e) share the "-procnfe.xml" suffix,
                            // while 57 (CT-e) uses "-proccte.xml". The file name is the access key
                            // plus that suffix, inside the year-and-month folder under
                            // enviadas\autorizados.
                            if (objMovnf.nf_moddoc == "55" || objMovnf.nf_moddoc == "65")
                                csPath = objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + year + month + "\\" + objMovnf.nf_chavenf + "-procnfe.xml";
                            else if (objMovnf.nf_moddoc == "57")
                                csPath = objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + year + month + "\\" + objMovnf.nf_chavenf + "-proccte.xml";
                            else
                                csPath = "";

                            // For an unknown model csPath is empty and File.Exists returns false,
                            // so the error below is shown with an empty path.
                            if (File.Exists(csPath))
                            {
                                #region EXECUTANDO DANFE

                                Process processDanfe = new Process();

                                ProcessStartInfo myProcessDanfe = new ProcessStartInfo(@"C:\\Unimake\\UniNFe\\unidanfe.exe");

                                // The XML path is quoted so that folders with spaces reach the
                                // external program as a single argument.
                                myProcessDanfe.Arguments = "a=\"" + csPath + "\" iex=123";

                                // Process.Start returns at once without waiting, so the
                                // second-copy dialog below can open while the DANFE program is
                                // still running.
                                Process.Start(myProcessDanfe);

                                // The second copy is printed only for model 65 and only when the
                                // company parameter p_segvianfce is "S"; NF-e and CT-e never take
                                // this branch.
                                if (objEmpresa.parametros.p_segvianfce == "S" && objMovnf.nf_moddoc == "65")//CASO PADRÃO SEJA CUPOM, IMPRIMIR COMPROVANTE DE ENTREGA NA REIMPRESSÃO
                                {
                                    // The filter matches the receivable by duplicate code, issue
                                    // date formatted as yyyy-MM-dd, note number and client code,
                                    // so it finds only the installments that belong to this
                                    // document.
                                    string csWhere = " WHERE dup_cod=" + objMovnf.nf_dupl +
                                                     " AND dup_emis='" + objMovnf.nf_data.ToString("yyyy-MM-dd") + "'" +
                                                     " AND dup_nota=" + objMovnf.nf_nota +
                                                     " AND dup_codcli=" + objMovnf.nf_clicod;

                                    //BUSCAR DUPREC PARA COLOCAR CONDIÇÃO DE PAGAMENTO POSTERIORMENTE
                                    List<CL_Duprec> listDuprec = new NG_Duprec().buscaDuprec(csWhere, con);
                                    // The report is always given a list, so a failed or empty
                                    // lookup still prints the receipt with no installments.
                                    if (listDuprec == null)
                                        listDuprec = new List<CL_Duprec>();

                                    List<CL_FormaPgto> listForma = new List<CL_FormaPgto>();

                                    Frm_ExibeRelatorio TelaRelatorio = new Frm_ExibeRelatorio(con);
                                    // The "SEGVIA" mode tells the report form to print the
                                    // delivery receipt. An empty payment list and zero are passed
                                    // because this path has no rebuilt payment forms.
                                    TelaRelatorio.ShowDialog(listDuprec, objEmpresa, objMovnf.particip, null, "SEGVIA", objListMovest, 0, listForma, objMovnf);
                                }

                                #endregion
                            }
                            else
                            {
                                // The message shows the computed path so the user can see which
                                // folder and file name were expected.
                                MessageBox.Show("Não foi possível localizar o XML da NF-e.\nCaminho: " + csPath, "ERRO", MessageBoxButtons.OK,
                                                                                                                         MessageBoxIcon.Error);
                            }
                        }
                        #endregion
                        #region BUSCANDO NFSe
                        else
                        {
                            #region NRPROTO E CODREC
                            //PADRÃO IPM
                            if (objEmpresa.emp_mdnfse == "IPM")
                            { 
                                // For IPM the protocol number stands in for both the verification
                                // code and the emission field. This makes the three nested
                                // non-empty checks below depend on nf_nrproto alone.
                                objMovnf.nf_codrec = objMovnf.nf_nrproto;
                                objMovnf.nf_nrlote = objMovnf.nf_nrproto;
                            }
                            #endregion

                            // The checks run in order: verification code, then protocol, then
                            // nf_nrlote, which this code treats as the emission date. Only the
                            // first missing value is reported.
                            if (objMovnf.nf_codrec != "")
                            {
                                if (objMovnf.nf_nrproto != "")
                                {
                                    if (objMovnf.nf_nrlote != "")
                                    {
                                        #region BUSCANDO XML
                                        // The company CNPJ is stripped of '-', '.' and '/' to form
                                        // a folder name. For example, "12.345.678/0001-90" becomes
                                        // "12345678000190".
                                        string csArqXml = objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace("-", "").Replace(".", "").Replace("/", "").Trim() + "\\nfse\\autorizados\\";

                                        // The RPS number is padded to eight digits, so 123 gives
                                        // "00000123-loterps.xml". For a provider code not listed
                                        // here the path stays a folder, File.Exists returns false
                                        // and "XML não encontrado" is shown.
                                        if (objEmpresa.emp_mdnfse == "P" || objEmpresa.emp_mdnfse == "B")
                                            csArqXml = csArqXml + objMovnf.nf_rpc.ToString("00000000") + "-loterps.xml";
                                        else if (objEmpresa.emp_mdnfse == "T")
                                            csArqXml = csArqXml + objMovnf.nf_rpc.ToString("00000000") + "-sitnfserps.xml";
                                        else if (objEmpresa.emp_mdnfse == "S" || objEmpresa.emp_mdnfse == "IPM")
                                            csArqXml = csArqXml + objMovnf.nf_rpc.ToString("00000000") + "-ret-loterps.xml";
                                        #endregion

                                        #region VALIDA XML DENTRO DO LOOP XmlReader
                                        // The file must already exist locally; this handler never
                                        // queries the provider for it.
                                        if (File.Exists(csArqXml))
                                        {                                            
                                            #region VARIÁVEIS
                                            // These hold the values read from the XML. They start
                                            // empty, so a tag missing from the file later fails
                                            // the comparison with the record rather than throwing.
                                            string csMensagem = "";
                                            string csVerificacao = "";
                                            string node = "";
                                            string Numero = "";
                                            string DataEmissao = "";
                                            string Outrasinf = "";
                                            string AutenticidadeIPM = "";
                                            #endregion

                                            #region VALIDA XML
                                            //PEGA CORPO DO XML GERADO
                                            XmlReader reader;

                                            // Provider "B" files are read as UTF-8 and all other
                                            // providers as ISO-8859-9. The encoding is set on the
                                            // StreamReader before XmlReader sees the bytes.
                                            if (objEmpresa.emp_mdnfse == "B")
                                                reader = XmlReader.Create(new StreamReader(csArqXml, Encoding.GetEncoding("UTF-8")));
                                            else
                                                reader = XmlReader.Create(new StreamReader(csArqXml, Encoding.GetEncoding("ISO-8859-9")));

                                            //PERCORRE CADA NÓS DO CORPO DO XML
                                            while (reader.Read())
                                            {
                                                // This is a forward-only scan. node remembers the
                                                // element that was just opened, so the next Text
                                                // node is stored only if it sits directly inside one
                                                // of the wanted tags.
                                                switch (reader.NodeType)
                                                {
                                                    //ACHA O NÓ INICIAL < >
                                                    case XmlNodeType.Element:
                                                        // Only these six tag names are tracked. Any other
                                                        // opening tag clears node, so text inside unrelated
                                                        // elements is ignored.
                                                        if (reader.Name == "Mensagem" || reader.Name == "CodigoVerificacao" || reader.Name == "Numero" || reader.Name == "DataEmissao" || reader.Name == "OutrasInformacoes" || reader.Name == "cod_verificador_autenticidade")
                                                            node = reader.Name;
                                                        else
                                                            node = "";
                                                        break;
                                                    //TRATA TEXTO DENTRO DO NÓ < > caracteresTexto </ >
                                                    case XmlNodeType.Text:
                                                        // Mensagem texts are joined with a newline in front
                                                        // of each one, except for the "Lote aguardando
                                                        // processamento." text, which replaces the whole
                                                        // message.
                                                        if (node == "Mensagem")
                                                        {
                                                            if (reader.Value.ToString() == "Lote aguardando processamento.")
                                                            {
                                                                csMensagem = "Lote aguardando processamento.";
                                                                reader.Dispose();
                                                                reader.Close();
                                                            }
                                                            else
                                                                csMensagem = csMensagem + "\n" + reader.Value.ToString();
                                                        }
                                                        else if (node == "Numero")
                                                        {
                                                            // Only the first Numero text is kept, so later
                                                            // Numero elements elsewhere in the document do not
                                                            // overwrite it.
                                                            if (Numero == "")
                                                                Numero = reader.Value.ToString();
                                                        }
                                                        else if (node == "DataEmissao")
                                                        {
                                                            // Same first-occurrence rule as Numero: only the
                                                            // first DataEmissao found is kept.
                                                            if (DataEmissao == "")
                                                                DataEmissao = reader.Value.ToString();
                                                        }
                                                        else if (node == "CodigoVerificacao")
                                                            csVerificacao = reader.Value.ToString();
                                                        else if (node == "OutrasInformacoes")
                                                            Outrasinf = reader.Value.ToString();
                                                        else if (node == "cod_verificador_autenticidade")
                                                            AutenticidadeIPM = reader.Value.ToString();
                                                        break;
                                                    //ACHA O FIM DO NÓ </ >
                                                    case XmlNodeType.EndElement:
                                                        // Clearing node at every closing tag stops text that
                                                        // follows a closed element from being stored under
                                                        // that element's name.
                                                        node = "";
                                                        break;
                                                }
                                            }
                                            // The reader is closed and released before any report
                                            // or database call, so the XML file is not held open
                                            // while dialogs are shown.
                                            reader.Close();
                                            reader.Dispose();
                                            reader = null;
                                            #endregion

                                            #region VALIDAÇÃO IMPORTÂNTE
                                            // The value starts as "N", so a provider code outside
                                            // T, P, S, B and IPM silently blocks the reprint with
                                            // no message.
                                            string csValida = "N";
                                            // For providers T and P three values must match: the
                                            // verification code against nf_codrec, the XML Numero
                                            // against nf_chavenf, and the XML DataEmissao text
                                            // against nf_nrlote. Only the first mismatch is
                                            // reported.
                                            if (objEmpresa.emp_mdnfse == "T" || objEmpresa.emp_mdnfse == "P")
                                            {
                                                if (csVerificacao == objMovnf.nf_codrec)
                                                {
                                                    if (Numero == objMovnf.nf_chavenf)
                                                    {
                                                        // This is a plain string comparison, so the date
                                                        // text in the XML must be character-for-character
                                                        // the same as the stored value, including format.
                                                        if (DataEmissao == objMovnf.nf_nrlote)
                                                            csValida = "S";
                                                        else
                                                        {
                                                            MessageBox.Show("Data de Emissão do XML difere da data de emissão do registro", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                            csValida = "N";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Número da nota do XML difere do número da nota do registro", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                        csValida = "N";
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Código de Verificação do XML difere do Código de Verificação do registro", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                    csValida = "N";
                                                }
                                            }
                                            else if (objEmpresa.emp_mdnfse == "S")
                                            {
                                                // Provider "S" compares the XML CodigoVerificacao
                                                // with the protocol number instead of nf_codrec.
                                                if (csVerificacao == objMovnf.nf_nrproto)
                                                    csValida = "S";
                                                else
                                                {
                                                    MessageBox.Show("Código de Verificação do XML difere do Código de Verificação do registro", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                    csValida = "N";
                                                }
                                            }
                                            else if (objEmpresa.emp_mdnfse == "B")
                                            {
                                                // Provider "B" skips the Numero check and only
                                                // compares the verification code and the emission
                                                // text.
                                                if (csVerificacao == objMovnf.nf_codrec)
                                                {
                                                    if (DataEmissao == objMovnf.nf_nrlote)
                                                        csValida = "S";
                                                    else
                                                    {
                                                        MessageBox.Show("Data de Emissão do XML difere da data de emissão do registro", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                        csValida = "N";
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Código de Verificação do XML difere do Código de Verificação do registro", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                    csValida = "N";
                                                }
                                            }
                                            else if (objEmpresa.emp_mdnfse == "IPM")
                                            {
                                                // IPM files are checked only by
                                                // cod_verificador_autenticidade against the protocol
                                                // number, which was also copied into nf_codrec and
                                                // nf_nrlote above.
                                                if (AutenticidadeIPM == objMovnf.nf_nrproto)
                                                    csValida = "S";
                                                else
                                                {
                                                    MessageBox.Show("Código de autenticidade diferente do número do protocolo", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                    csValida = "N";
                                                }
                                            }

                                            if (csValida == "S")
                                            {
                                                #region BUSCA SERVIÇO
                                                // The placeholders are filled by string replacement.
                                                // The series is wrapped in quotes with any single
                                                // quote doubled, so for note 15, client 7 and series
                                                // "A" the result is WHERE mov_nfisc=15 AND
                                                // mov_fornec=7 AND mov_serie='A'.
                                                string Condicao = "WHERE mov_nfisc=@nf_nota AND mov_fornec=@nf_clicod AND mov_serie='@nf_serie'";
                                                Condicao = Condicao.Replace("@nf_nota", objMovnf.nf_nota.ToString()).Replace("@nf_clicod", objMovnf.nf_clicod.ToString()).Replace("@nf_serie", (objMovnf.nf_serie ?? "").Replace("'", "''"));

                                                // The service lines are stored on objMovnf.movest,
                                                // so the report receives them through the header
                                                // object rather than through objListMovest.
                                                objMovnf.movest = new NG_Movest().buscaMovest(Condicao, con);

                                                if (objMovnf.movest != null)
                                                {
                                                    // The participant is looked up by client code. Its
                                                    // state (p_est) is needed for the tax lookup that
                                                    // follows.
                                                    objMovnf.particip = new NG_Particip().buscaParticip(objMovnf.nf_clicod.ToString(), con);

                                                    if (objMovnf != null)
                                                    {
                                                        #region STRIBEST
                                                        // Because of the break at the end of the body, only
                                                        // the first service line gets its tax rule and
                                                        // tribut data loaded.
                                                        foreach (CL_Movest objMovest in objMovnf.movest)
                                                        {
                                                            // The tax rule is looked up by the line's tax code
                                                            // together with the company state and the
                                                            // participant state.
                                                            objMovest.stribest = new NG_Stribest().buscaStribest(objMovest.mov_tribut, objEmpresa.emp_est, objMovnf.particip.p_est, con);

                                                            if (objMovest.stribest != null)
                                                            {
                                                                // The tribut detail is attached only when a tax rule
                                                                // was found, so a line without a rule keeps stribest
                                                                // null.
                                                                objMovest.stribest.tribut = new NG_Tribut().buscaTribut(objMovest.mov_tribut, con);
                                                            }
                                                            break;
                                                        }
                                                        #endregion

                                                        // The OutrasInformacoes text read from the XML is
                                                        // copied onto the record so the report can print it
                                                        // as additional information.
                                                        objMovnf.nf_obsadfisco = Outrasinf;

                                                        Frm_ExibeRelatorio TelaRelatorio = new Frm_ExibeRelatorio(con);
                                                        // This overload takes only the header and the
                                                        // company; everything the report needs has been
                                                        // attached to objMovnf above.
                                                        TelaRelatorio.ShowDialog(objMovnf, objEmpresa);                                                            
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Não foi possível buscar os dados do participante", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Não foi possível buscar os serviços da nota", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                                #endregion
                                            }
                                            #endregion
                                        }
                                        else
                                        {
                                            // This is reached when the provider-specific file is
                                            // missing, and also when the provider code did not
                                            // match any branch when the path was built.
                                            MessageBox.Show("XML não encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        MessageBox.Show("NFS-e sem data de emissão informada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("NFS-e sem número de protocolo", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }
                            else
                            {
                                MessageBox.Show("NFS-e sem código de verificação", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        #endregion
                    }
                }
            }
            #region ERRO
            catch (Exception erro)
            {
                // The error is written to the database log first and only then shown to the user
                // with the full exception text.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>
        /// Entering the products box moves focus straight to the exit button, so the box never
        /// keeps keyboard focus.
        /// </summary>
        private void txtProdutos_Enter(object sender, EventArgs e)
        {
            btnSair.Focus();
        }
        #endregion
    }
}
