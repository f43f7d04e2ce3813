/*
 * Looks up deliveries on a remote XML web service for a date range, stores them locally through
 * NG_Entrega and shows them in a grid. A search runs four stages in a fixed order, each reading
 * the static list filled by the stage before it: buscaData collects schedule ids page by page,
 * confereTarefa keeps the identifiers of schedules in situation 40 or 50, confereIdHistorico turns
 * those into activity-history ids, and confereDados fetches each history record and hands it to
 * one of three handlers that save it or load the saved copy. btnPesquisa_Click starts a splash
 * thread first and aborts it on each path that ends the search. A button column in the grid opens
 * the row's photo address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace BRISATEC.SINCRONIZACOES
{
    public partial class Frm_SincronizaEntrega : Form
    {
        /// <summary>
        /// Thread that runs the splash window. splash() replaces it on every search, and the search
        /// paths abort it before showing a message or the grid.
        /// </summary>
        Thread Thread;
        /// <summary>
        /// Company record loaded by the constructor; its emp_token is placed in every service URL,
        /// so a null value makes every stage throw. Being static, it is shared by all open
        /// instances of this form.
        /// </summary>
        static CLASSE.CL_Empresa objEmpresa;
        /// <summary>
        /// Schedule ids gathered by buscaData; input of confereTarefa.
        /// </summary>
        static List<int> objRetornoData;
        /// <summary>
        /// Schedule alternative identifiers whose situation is 40 or 50, filled by confereTarefa;
        /// input of confereIdHistorico.
        /// </summary>
        static List<int> objRetornoEntrega;
        /// <summary>
        /// Activity-history ids filled by confereIdHistorico; confereDados requests one XML record
        /// for each.
        /// </summary>
        static List<int> objRetornoHistorico;
        /// <summary>
        /// Rows shown in the grid, filled by the three delivery handlers. The cell-click handler
        /// uses a grid row index directly as an index into this list, so both must stay in the same
        /// order.
        /// </summary>
        static List<CLASSE.CL_SincrEntrega> objListSincrEntrega;
        /// <summary>
        /// Connection string handed to every NEGOCIO call and to the error log.
        /// </summary>
        string con;
        /// <summary>
        /// Runs on the splash thread. Application.Run starts a separate message loop on this thread
        /// and blocks until the splash form closes or the thread is aborted from the UI thread.
        /// </summary>
        private void Loading()
        {
            try
            {
                // The argument 0 is passed unchanged to Frm_Splash.
                Frm_Splash telaaguarde = new Frm_Splash(0);
                System.Windows.Forms.Application.Run(telaaguarde);
            }
            catch (Exception ex)
            {
                // Failures on the splash thread are only logged; no message box is raised from
                // here.
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
            }
        }
        /// <summary>
        /// Starts a new splash thread and overwrites the field, so only the thread from the latest
        /// call can be aborted later.
        /// </summary>
        private void splash()
        {
            try
            {
                Thread = new System.Threading.Thread(Loading);
                Thread.Start();
            }
            catch (Exception ex)
            {
                // Shown on the UI thread, because a failure to start the thread happens in the
                // caller.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The connection string is stored before anything else so the catch below can log with it
        /// even when InitializeComponent or the company lookup fails.
        /// </summary>
        public Frm_SincronizaEntrega(string con)
        {
            try
            {
                this.con = con;
                InitializeComponent();
                // Turned off so only the designer columns appear, each bound to a CL_SincrEntrega
                // property through its DataPropertyName; other properties of the row type are not
                // shown.
                gvSincroniza.AutoGenerateColumns = false;
                // The lists are static and outlive any single form, so they are cleared here so
                // that a new form does not show results left by an earlier one.
                objRetornoData = null;
                objRetornoEntrega = null;
                objRetornoHistorico = null;
                objListSincrEntrega = null;
                // Company lookup happens once per form. A null result only raises a message; the
                // form still opens, and a later search then throws inside buscaData on
                // objEmpresa.emp_token and reports the error there.
                objEmpresa = new NEGOCIO.NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the whole search. Each stage is entered only when the previous one produced at
        /// least one item, so the first empty stage decides which warning the user sees. The stages
        /// catch their own exceptions, so after a failure the handler continues with whatever part
        /// of the list was already filled.
        /// </summary>
        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            try
            {
                // The splash is started before the inputs are checked, which is why even the
                // empty-date branches abort the thread.
                splash();
                // The grid is hidden and unbound first so a failed search never leaves the
                // previous result on screen.
                gvSincroniza.Visible = false;
                gvSincroniza.DataSource = null;
                // With the mask "00/00/0000", an empty box reads as spaces around two slashes.
                // Removing the slashes and trimming gives an empty string. A partly filled box
                // passes this test and then fails in Convert.ToDateTime, ending in the catch
                // below.
                if (txtDataI.Text.Replace("/", "").Trim() != "")
                {
                    if (txtDataF.Text.Replace("/", "").Trim() != "")
                    {
                        // Convert.ToDateTime parses with the current culture, so the masked
                        // day/month order must match the machine's date format.
                        DateTime dataI = Convert.ToDateTime(txtDataI.Text);
                        DateTime dataF = Convert.ToDateTime(txtDataF.Text);
                        // buscaData always assigns a new list before its first request, so
                        // objRetornoData is never null at the check below, even when it fails.
                        buscaData(dataI, dataF);
                        if (objRetornoData.Count > 0)
                        {
                            // confereTarefa and the two stages after it are only reached when the
                            // stage before produced a non-empty list, because each of them
                            // iterates that list.
                            confereTarefa();
                            if (objRetornoEntrega.Count > 0)
                            {
                                confereIdHistorico();
                                if (objRetornoHistorico.Count > 0)
                                {
                                    confereDados();
                                    if (objListSincrEntrega.Count > 0)
                                    {
                                        // The splash is aborted before binding so it closes before
                                        // the grid appears.
                                        if (Thread != null)
                                        {
                                            Thread.Abort();
                                            Thread = null;
                                        }
                                        // The list is bound as it stands; rows follow list order,
                                        // which the photo click handler relies on.
                                        gvSincroniza.DataSource = objListSincrEntrega;
                                        gvSincroniza.Visible = true;
                                    }
                                    else
                                    {
                                        if (Thread != null)
                                        {
                                            Thread.Abort();
                                            Thread = null;
                                        }
                                        // The binding is cleared again in case a stage bound
                                        // something in the meantime.
                                        gvSincroniza.DataSource = null;
                                        MessageBox.Show("Não foi possível retornar dados das entregas", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                else
                                {
                                    if (Thread != null)
                                    {
                                        Thread.Abort();
                                        Thread = null;
                                    }
                                    MessageBox.Show("Não foi possível retornar dados do histórico", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                if (Thread != null)
                                {
                                    Thread.Abort();
                                    Thread = null;
                                }
                                MessageBox.Show("Não foi possível retornar dados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            if (Thread != null)
                            {
                                Thread.Abort();
                                Thread = null;
                            }
                            MessageBox.Show("Não foi possível retornar dados dentro do período", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        if (Thread != null)
                        {
                            Thread.Abort();
                            Thread = null;
                        }
                        MessageBox.Show("Preencher data final", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (Thread != null)
                    {
                        Thread.Abort();
                        Thread = null;
                    }
                    MessageBox.Show("Preencher data inicial", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                if (Thread != null)
                {
                    Thread.Abort();
                    Thread = null;
                }
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For each history id it requests the hierarchical activity record as XML, reads the
        /// activity's alternativeIdentifier and sends the document to entregaNaoRealizada,
        /// entregaRealizada or tentativaEntrega. An unknown type or a response whose description is
        /// not OK shows a warning and the loop moves to the next id. An exception stops the loop,
        /// and the rows added so far stay in the list.
        /// </summary>
        private void confereDados()
        {
            try
            {
                // A fresh list is created on each call, so rows from an earlier search are dropped
                // even if this call fails part way.
                objListSincrEntrega = new List<CLASSE.CL_SincrEntrega>();
                string response = "";
                WebRequest requestC = null;
                WebResponse responseC = null;
                foreach (int idhis in objRetornoHistorico)
                {
                    // Builds a URL from the service base address in NG_Umov.URL, the company token
                    // and the history id.
                    requestC = WebRequest.Create(NEGOCIO.NG_Umov.URL + objEmpresa.emp_token + "/activityHistoryHierarchical/" + idhis + ".xml");
                    requestC.Credentials = CredentialCache.DefaultCredentials;
                    responseC = requestC.GetResponse();
                    // GetResponse already throws a WebException for HTTP error status codes, which
                    // goes to the catch; this test only sorts out successful responses whose
                    // status text is not exactly OK.
                    if (((HttpWebResponse)responseC).StatusDescription == "OK")
                    {
                        System.IO.Stream dataStreamC = responseC.GetResponseStream();
                        System.IO.StreamReader readerC = new System.IO.StreamReader(dataStreamC);
                        response = readerC.ReadToEnd();
                        readerC.Close();
                        responseC.Close();
                        XmlDocument doc = new XmlDocument();
                        // With no resolver, the XML parser does not fetch external resources such
                        // as DTDs named in the response.
                        doc.XmlResolver = null;
                        doc.LoadXml(response);
                        string alternativeIdentifier = "";
                        XmlNodeList xmlnode;
                        xmlnode = doc.GetElementsByTagName("activity");
                        // If several activity elements exist, the identifier of the last one wins.
                        // With none, the value stays empty and the unknown-type warning is shown.
                        for (int i = 0; i < xmlnode.Count; i++)
                        {
                            alternativeIdentifier = xmlnode[i]["alternativeIdentifier"].InnerText;
                        }
                        // Comparisons are exact and case-sensitive, so any other spelling of the
                        // three known types counts as unknown.
                        if (alternativeIdentifier == "EntregaNaoRealizada")
                        {
                            entregaNaoRealizada(doc, idhis);
                        }
                        else if (alternativeIdentifier == "EntregaRealizada")
                        {
                            entregaRealizada(doc, idhis);
                        }
                        else if (alternativeIdentifier == "TentativaEntrega")
                        {
                            tentativaEntrega(doc, idhis);
                        }
                        else
                        {
                            if (Thread != null)
                            {
                                Thread.Abort();
                            }
                            MessageBox.Show("Tipo de atividade desconhecido do ID: " + idhis, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        if (Thread != null)
                        {
                            Thread.Abort();
                        }
                        MessageBox.Show("Não foi possível obter o ID: " + idhis, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                if (Thread != null)
                {
                    Thread.Abort();
                }
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles a delivery attempt. If confereMovEntrega reports the app id as new, the row is
        /// built from the XML, saved with the values EM ROTA and S, and given its local id.
        /// Otherwise the stored row is loaded. So running the same period twice does not save a
        /// history record twice. Save or load failures show an error and add no row.
        /// </summary>
        private void tentativaEntrega(XmlDocument doc, int idUmov)
        {
            try
            {
                string nome;
                if (!NEGOCIO.NG_Entrega.confereMovEntrega(idUmov, con))
                {
                    CLASSE.CL_SincrEntrega objEntrega = new CLASSE.CL_SincrEntrega();
                    objEntrega.e_idapp = idUmov;
                    // Default photo address, kept when the record has no Foto field.
                    objEntrega.e_foto = "http://fotos.example/imagens/semImagem.png";
                    XmlNodeList xmlnodeschedule = doc.GetElementsByTagName("schedule");
                    XmlNodeList xmlnode2 = doc.GetElementsByTagName("serviceLocal");
                    // The end date and the end time come in separate elements. The date is parsed
                    // first, then hour, minute and second from the time are added. For example, a
                    // date at 00:00 and a time of 14:35:20 give that date at 14:35:20. Any time
                    // already present in the date value would be added to.
                    DateTime auxData = Convert.ToDateTime(xmlnodeschedule[0]["executionEndTime"].InnerText);
                    objEntrega.e_data = Convert.ToDateTime(xmlnodeschedule[0]["executionEndDate"].InnerText);
                    objEntrega.e_data = objEntrega.e_data.AddHours(auxData.Hour);
                    objEntrega.e_data = objEntrega.e_data.AddMinutes(auxData.Minute);
                    objEntrega.e_data = objEntrega.e_data.AddSeconds(auxData.Second);
                    // Parsed as Int64; a non-numeric identifier throws and the catch skips this
                    // record.
                    objEntrega.e_identreg = Convert.ToInt64(xmlnodeschedule[0]["alternativeIdentifier"].InnerText);
                    nome = xmlnode2[0]["alternativeIdentifier"].InnerText;
                    // Number of attempts read from the database by delivery id before this
                    // movement is saved.
                    objEntrega.e_tentat = NEGOCIO.NG_Entrega.buscaNrTentativas(objEntrega.e_identreg, con);
                    objEntrega.e_status = "TENTATIVA DE ENTREGA";
                    XmlNodeList xmlnodefield = doc.GetElementsByTagName("field");
                    XmlNodeList xmlnodefieldhis = doc.GetElementsByTagName("fieldHistory");
                    // Each field element is matched with the fieldHistory element at the same
                    // index, so both lists must be in the same document order. XmlNodeList returns
                    // null past its end, so a shorter fieldHistory list causes a
                    // NullReferenceException here, which is caught below.
                    for (int i = 0; i < xmlnodefield.Count; i++)
                    {
                        if (xmlnodefield[i]["alternativeIdentifier"].InnerText == "JustificativaTentativa")
                        {
                            // ToUpper uses the current culture; the photo address below is left in
                            // its original case.
                            objEntrega.e_motivo = xmlnodefieldhis[i]["valueForExibition"].InnerText.ToUpper();
                        }
                        else if (xmlnodefield[i]["alternativeIdentifier"].InnerText == "ObservaçãoTentativa")
                        {
                            objEntrega.e_obs = xmlnodefieldhis[i]["valueForExibition"].InnerText.ToUpper();
                        }
                        else if (xmlnodefield[i]["alternativeIdentifier"].InnerText == "Foto")
                        {
                            objEntrega.e_foto = xmlnodefieldhis[i]["valueForExibition"].InnerText;
                        }
                    }
                    string retorno;
                    // Only the exact return value OK counts as success; any other string is
                    // treated as a failed save.
                    retorno = NEGOCIO.NG_Entrega.gravaMovEntrega(objEntrega, "EM ROTA", "S", con);
                    if (retorno == "OK")
                    {
                        // The local id is read right after the save, so this call must follow
                        // gravaMovEntrega to pick up the row just written.
                        objEntrega.e_id = NEGOCIO.NG_Entrega.buscaIDUltimaSincr(con);
                        objListSincrEntrega.Add(objEntrega);
                    }
                    else
                    {
                        if (Thread != null)
                        {
                            Thread.Abort();
                            Thread = null;
                        }
                        MessageBox.Show("Erro ao gravar a entrega ID Aplicativo: " + idUmov, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    CLASSE.CL_SincrEntrega objEntrega = new CLASSE.CL_SincrEntrega();
                    // When the app id is already stored, the row comes from the database, so the
                    // grid shows the saved values and not a new parse of the XML.
                    objEntrega = NEGOCIO.NG_Entrega.buscaMovEntrega(idUmov, con);
                    if (objEntrega != null)
                    {
                        objListSincrEntrega.Add(objEntrega);
                    }
                    else
                    {
                        if (Thread != null)
                        {
                            Thread.Abort();
                            Thread = null;
                        }
                        MessageBox.Show("Erro ao buscar a entrega, ID Aplicativo: " + idUmov, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                if (Thread != null)
                {
                    Thread.Abort();
                    Thread = null;
                }
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same flow as tentativaEntrega for a completed delivery: status ENTREGUE, receiver name,
        /// receiver type, document type, document number, note and photo are read from the fields,
        /// and the record is saved with the values ENTREGUE and E. Receiver name, receiver type and
        /// note are upper-cased; document type, number and photo are kept as sent.
        /// </summary>
        private void entregaRealizada(XmlDocument doc, int idUmov)
        {
            try
            {
                string nome;
                if (!NEGOCIO.NG_Entrega.confereMovEntrega(idUmov, con))
                {
                    CLASSE.CL_SincrEntrega objEntrega = new CLASSE.CL_SincrEntrega();
                    objEntrega.e_idapp = idUmov;
                    objEntrega.e_foto = "http://fotos.example/imagens/semImagem.png";
                    objEntrega.e_status = "ENTREGUE";
                    XmlNodeList xmlnodeschedule = doc.GetElementsByTagName("schedule");
                    XmlNodeList xmlnode2 = doc.GetElementsByTagName("serviceLocal");
                    // The date and time are combined in the same way as in tentativaEntrega:
                    // parsed date plus the hour, minute and second of the end time.
                    DateTime auxData = Convert.ToDateTime(xmlnodeschedule[0]["executionEndTime"].InnerText);
                    objEntrega.e_data = Convert.ToDateTime(xmlnodeschedule[0]["executionEndDate"].InnerText);
                    objEntrega.e_data = objEntrega.e_data.AddHours(auxData.Hour);
                    objEntrega.e_data = objEntrega.e_data.AddMinutes(auxData.Minute);
                    objEntrega.e_data = objEntrega.e_data.AddSeconds(auxData.Second);
                    nome = xmlnode2[0]["alternativeIdentifier"].InnerText;
                    objEntrega.e_identreg = Convert.ToInt64(xmlnodeschedule[0]["alternativeIdentifier"].InnerText);
                    objEntrega.e_tentat = NEGOCIO.NG_Entrega.buscaNrTentativas(objEntrega.e_identreg, con);
                    XmlNodeList xmlnodefield = doc.GetElementsByTagName("field");
                    XmlNodeList xmlnodefieldhis = doc.GetElementsByTagName("fieldHistory");
                    // Field names are matched exactly, accents included; an unmatched name leaves
                    // the property at its default.
                    for (int i = 0; i < xmlnodefield.Count; i++)
                    {
                        if (xmlnodefield[i]["alternativeIdentifier"].InnerText == "NomeRecebedor")
                        {
                            objEntrega.e_recebedor = xmlnodefieldhis[i]["valueForExibition"].InnerText.ToUpper();
                        }
                        else if (xmlnodefield[i]["alternativeIdentifier"].InnerText == "TipoDocumento")
                        {
                            objEntrega.e_tpdoc = xmlnodefieldhis[i]["valueForExibition"].InnerText;
                        }
                        else if (xmlnodefield[i]["alternativeIdentifier"].InnerText == "NúmeroDocumento")
                        {
                            objEntrega.e_doc = xmlnodefieldhis[i]["valueForExibition"].InnerText;
                        }
                        else if (xmlnodefield[i]["alternativeIdentifier"].InnerText == "TipoRecebedor")
                        {
                            objEntrega.e_tpreceb = xmlnodefieldhis[i]["valueForExibition"].InnerText.ToUpper();
                        }
                        else if (xmlnodefield[i]["alternativeIdentifier"].InnerText == "ObservacaoEntrega")
                        {
                            objEntrega.e_obs = xmlnodefieldhis[i]["valueForExibition"].InnerText.ToUpper();
                        }
                        else if (xmlnodefield[i]["alternativeIdentifier"].InnerText == "Foto")
                        {
                            objEntrega.e_foto = xmlnodefieldhis[i]["valueForExibition"].InnerText;
                        }
                    }
                    string retorno;
                    // The status and code passed here differ from the other two handlers and are
                    // what set the stored delivery state.
                    retorno = NEGOCIO.NG_Entrega.gravaMovEntrega(objEntrega, "ENTREGUE", "E", con);
                    if (retorno == "OK")
                    {
                        objEntrega.e_id = NEGOCIO.NG_Entrega.buscaIDUltimaSincr(con);
                        objListSincrEntrega.Add(objEntrega);
                    }
                    else
                    {
                        if (Thread != null)
                        {
                            Thread.Abort();
                            Thread = null;
                        }
                        MessageBox.Show("Erro ao gravar a entrega de ID Aplicativo: " + idUmov, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    CLASSE.CL_SincrEntrega objEntrega = new CLASSE.CL_SincrEntrega();
                    objEntrega = NEGOCIO.NG_Entrega.buscaMovEntrega(idUmov, con);
                    if (objEntrega != null)
                    {
                        objListSincrEntrega.Add(objEntrega);
                    }
                    else
                    {
                        if (Thread != null)
                        {
                            Thread.Abort();
                            Thread = null;
                        }
                        MessageBox.Show("Erro ao buscar a entrega de ID Aplicativo: " + idUmov, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                if (Thread != null)
                {
                    Thread.Abort();
                    Thread = null;
                }
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same flow for a failed delivery: status NAO ENTREGUE, with reason, note and photo read
        /// from the fields, saved with the values NAO ENTREGUE and N. If loading an already stored
        /// record fails, only the error box is shown and the splash is not aborted here.
        /// </summary>
        private void entregaNaoRealizada(XmlDocument doc, int idUmov)
        {
            try
            {
                string nome;
                if (!NEGOCIO.NG_Entrega.confereMovEntrega(idUmov, con))
                {
                    CLASSE.CL_SincrEntrega objEntrega = new CLASSE.CL_SincrEntrega();
                    objEntrega.e_idapp = idUmov;
                    objEntrega.e_foto = "http://fotos.example/imagens/semImagem.png";
                    objEntrega.e_status = "NAO ENTREGUE";
                    XmlNodeList xmlnodeschedule = doc.GetElementsByTagName("schedule");
                    XmlNodeList xmlnode2 = doc.GetElementsByTagName("serviceLocal");
                    DateTime auxData = Convert.ToDateTime(xmlnodeschedule[0]["executionEndTime"].InnerText);
                    objEntrega.e_data = Convert.ToDateTime(xmlnodeschedule[0]["executionEndDate"].InnerText);
                    objEntrega.e_data = objEntrega.e_data.AddHours(auxData.Hour);
                    objEntrega.e_data = objEntrega.e_data.AddMinutes(auxData.Minute);
                    objEntrega.e_data = objEntrega.e_data.AddSeconds(auxData.Second);
                    nome = xmlnode2[0]["alternativeIdentifier"].InnerText;
                    objEntrega.e_identreg = Convert.ToInt64(xmlnodeschedule[0]["alternativeIdentifier"].InnerText);
                    objEntrega.e_tentat = NEGOCIO.NG_Entrega.buscaNrTentativas(objEntrega.e_identreg, con);
                    XmlNodeList xmlnodefield = doc.GetElementsByTagName("field");
                    XmlNodeList xmlnodefieldhis = doc.GetElementsByTagName("fieldHistory");
                    for (int i = 0; i < xmlnodefield.Count; i++)
                    {
                        if (xmlnodefield[i]["alternativeIdentifier"].InnerText == "MotivoNaoEntrega")
                        {
                            objEntrega.e_motivo = xmlnodefieldhis[i]["valueForExibition"].InnerText.ToUpper();
                        }
                        else if (xmlnodefield[i]["alternativeIdentifier"].InnerText == "ObservacaoNaoEntrega")
                        {
                            objEntrega.e_obs = xmlnodefieldhis[i]["valueForExibition"].InnerText.ToUpper();
                        }
                        else if (xmlnodefield[i]["alternativeIdentifier"].InnerText == "Foto")
                        {
                            objEntrega.e_foto = xmlnodefieldhis[i]["valueForExibition"].InnerText;
                        }
                    }
                    string retorno;
                    // Parameters follow the same pattern as the other handlers: the record, the
                    // delivery state text and its one-letter code.
                    retorno = NEGOCIO.NG_Entrega.gravaMovEntrega(objEntrega, "NAO ENTREGUE", "N", con);
                    if (retorno == "OK")
                    {
                        objEntrega.e_id = NEGOCIO.NG_Entrega.buscaIDUltimaSincr(con);
                        objListSincrEntrega.Add(objEntrega);
                    }
                    else
                    {
                        if (Thread != null)
                        {
                            Thread.Abort();
                            Thread = null;
                        }
                        MessageBox.Show("Erro ao gravar a entrega de ID Aplicativo: " + idUmov, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    CLASSE.CL_SincrEntrega objEntrega = new CLASSE.CL_SincrEntrega();
                    objEntrega = NEGOCIO.NG_Entrega.buscaMovEntrega(idUmov, con);
                    if (objEntrega != null)
                    {
                        objListSincrEntrega.Add(objEntrega);
                    }
                    else
                    {
                        MessageBox.Show("Erro ao buscar a entrega de ID Aplicativo: " + idUmov, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                if (Thread != null)
                {
                    Thread.Abort();
                    Thread = null;
                }
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For each schedule identifier it queries the activity-history list filtered by that
        /// identifier and collects every entry id in the response. One schedule can therefore add
        /// several history ids, and the same id is added again if two schedules return it. A
        /// response that is not OK shows an error and the loop continues; an exception ends it.
        /// </summary>
        private void confereIdHistorico()
        {
            try
            {
                string response = "";
                objRetornoHistorico = new List<int>();
                WebRequest requestC = null;
                WebResponse responseC = null;
                foreach (int idu in objRetornoEntrega)
                {
                    requestC = WebRequest.Create(NEGOCIO.NG_Umov.URL + objEmpresa.emp_token + "/activityHistory.xml?schedule.alternativeIdentifier=" + idu);
                    requestC.Credentials = CredentialCache.DefaultCredentials;
                    responseC = requestC.GetResponse();
                    if (((HttpWebResponse)responseC).StatusDescription == "OK")
                    {
                        System.IO.Stream dataStreamC = responseC.GetResponseStream();
                        System.IO.StreamReader readerC = new System.IO.StreamReader(dataStreamC);
                        response = readerC.ReadToEnd();
                        readerC.Close();
                        responseC.Close();
                        int idhis = 0;
                        // The pattern matches an entry start tag and captures the digits of an
                        // id="..." attribute in group 2. For example, an entry tag with id="7"
                        // followed by other attributes gives 7. Because [^>]+ is greedy, the last
                        // id="digits" before the tag closes is the one captured.
                        var resultC = Regex.Match(response, "(<entry+[^>]+id=\\\"(\\d+)\\\")", RegexOptions.Multiline);
                        if (resultC.Success)
                        {
                            while (resultC.Success)
                            {
                                // The pattern defines two groups, so a successful match has three
                                // (including the whole match) and group 2 holds the digits.
                                if (resultC.Groups.Count > 2)
                                {
                                    idhis = Convert.ToInt32(resultC.Groups[2].Value);
                                    objRetornoHistorico.Add(idhis);
                                    resultC = resultC.NextMatch();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (Thread != null)
                        {
                            Thread.Abort();
                            Thread = null;
                        }
                        MessageBox.Show("Não foi possível obter o ID: " + idu, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                if (Thread != null)
                {
                    Thread.Abort();
                    Thread = null;
                }
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For each schedule id it fetches the schedule XML, reads the id of each situation element
        /// and, for situations 40 or 50, takes the schedule element at the same index and stores
        /// its alternativeIdentifier. Schedules in any other situation are left out of the later
        /// stages. A response that is not OK shows an error and the loop continues; an exception
        /// ends the whole stage.
        /// </summary>
        private void confereTarefa()
        {
            try
            {
                string response = "";
                objRetornoEntrega = new List<int>();
                WebRequest requestC = null;
                WebResponse responseC = null;
                foreach (int id in objRetornoData)
                {

                    requestC = WebRequest.Create(NEGOCIO.NG_Umov.URL + objEmpresa.emp_token + "/schedule/" + id + ".xml");
                    requestC.Credentials = CredentialCache.DefaultCredentials;
                    responseC = requestC.GetResponse();
                    if (((HttpWebResponse)responseC).StatusDescription == "OK")
                    {
                        System.IO.Stream dataStreamC = responseC.GetResponseStream();
                        System.IO.StreamReader readerC = new System.IO.StreamReader(dataStreamC);
                        response = readerC.ReadToEnd();
                        readerC.Close();
                        responseC.Close();
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.LoadXml(response);
                        int situation = 0;
                        XmlNodeList xmlnode;
                        xmlnode = doc.GetElementsByTagName("situation");
                        for (int i = 0; i < xmlnode.Count; i++)
                        {
                            situation = Convert.ToInt32(xmlnode[i]["id"].InnerText);
                            // Only the values 40 and 50 pass; every other situation id is ignored.
                            if (situation == 50 || situation == 40)
                            {
                                xmlnode = doc.GetElementsByTagName("schedule");
                                // Parsed as Int32 here, while the handlers later read the same
                                // kind of identifier as Int64. A non-numeric value throws and ends
                                // the stage.
                                int identsheduleSincrUmov = Convert.ToInt32(xmlnode[i]["alternativeIdentifier"].InnerText);
                                objRetornoEntrega.Add(identsheduleSincrUmov);
                            }
                        }
                    }
                    else
                    {
                        if (Thread != null)
                        {
                            Thread.Abort();
                            Thread = null;
                        }
                        MessageBox.Show("Não foi possível obter o ID: " + id, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                if (Thread != null)
                {
                    Thread.Abort();
                    Thread = null;
                }
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Requests schedule pages for the date range, starting at page 1, and collects the entry
        /// ids of each page. Paging stops when a page reports a result size of 0. For example, a
        /// first page with size 20 adds its ids, and a second page with size 0 ends the loop with i
        /// at 3. An exception ends paging and keeps the ids gathered so far.
        /// </summary>
        private void buscaData(DateTime dataI, DateTime dataF)
        {
            try
            {
                string response = "";
                int i = 1;
                int temp = 1;
                objRetornoData = new List<int>();
                while (temp != 0)
                {
                    // Dates are sent as year-month-day without zero padding, so month 3 is sent as
                    // 3 and not 03.
                    WebRequest requestC = WebRequest.Create(NEGOCIO.NG_Umov.URL + objEmpresa.emp_token + "/schedule.xml?initialDate=" + dataI.Year + "-" + dataI.Month + "-" + dataI.Day + "&finalDate=" + dataF.Year + "-" + dataF.Month + "-" + dataF.Day + "&paging.page=" + i);
                    requestC.Credentials = CredentialCache.DefaultCredentials;
                    WebResponse responseC = requestC.GetResponse();
                    if (((HttpWebResponse)responseC).StatusDescription == "OK")
                    {
                        System.IO.Stream dataStreamC = responseC.GetResponseStream();
                        System.IO.StreamReader readerC = new System.IO.StreamReader(dataStreamC);
                        response = readerC.ReadToEnd();
                        readerC.Close();
                        responseC.Close();
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.LoadXml(response);
                        XmlNodeList xmlnode;
                        xmlnode = doc.GetElementsByTagName("result");
                        // Reads the size of the first result element; a response without one makes
                        // xmlnode[0] null and throws here, which ends the search through the
                        // catch.
                        temp = Convert.ToInt32(xmlnode[0]["size"].InnerText);
                        if (temp > 0)
                        {
                            // Same entry-id pattern as confereIdHistorico, applied to each page's
                            // raw text and not to the parsed document.
                            var result = Regex.Match(response, "(<entry+[^>]+id=\\\"(\\d+)\\\")", RegexOptions.Multiline);
                            if (result.Success)
                            {
                                while (result.Success)
                                {
                                    if (result.Groups.Count > 2)
                                    {
                                        int id = 0;
                                        id = Convert.ToInt32(result.Groups[2].Value);
                                        objRetornoData.Add(id);
                                        result = result.NextMatch();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (Thread != null)
                        {
                            Thread.Abort();
                            Thread = null;
                        }
                        // After a response that is not OK, temp keeps its previous value, so
                        // paging goes on with the next page.
                        MessageBox.Show("Não foi possível obter os dados nessa data", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // The page number goes up after each request whatever the outcome.
                    i++;
                }
            }
            catch (Exception ex)
            {
                if (Thread != null)
                {
                    Thread.Abort();
                    Thread = null;
                }
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the photo of the clicked row when the button cell is clicked. Header clicks have
        /// RowIndex -1 and are ignored.
        /// </summary>
        private void gvSincroniza_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {

                    // Index 11 is the twelfth column passed to AddRange, the img button column;
                    // reordering the designer columns changes this index.
                    if (e.ColumnIndex == 11)
                    {
                        CLASSE.CL_SincrEntrega aux = new CLASSE.CL_SincrEntrega();
                        // The row index is used as a list index, which holds because the grid
                        // shows the bound list in its own order.
                        aux = objListSincrEntrega.ElementAt(e.RowIndex);
                        Uri uriFoto;
                        // Only absolute http or https addresses are opened; any other value,
                        // including a malformed one, makes the click do nothing.
                        if (Uri.TryCreate(aux.e_foto, UriKind.Absolute, out uriFoto) && (uriFoto.Scheme == Uri.UriSchemeHttp || uriFoto.Scheme == Uri.UriSchemeHttps))
                        {
                            System.Diagnostics.ProcessStartInfo StartInformation = new System.Diagnostics.ProcessStartInfo(aux.e_foto);
                            // Starting a process with a web address opens it with the system's
                            // default handler for that scheme.
                            System.Diagnostics.Process.Start(StartInformation);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so this handler sees keys before the focused control
        /// does.
        /// </summary>
        private void Frm_SincronizaEntrega_KeyDown(object sender, KeyEventArgs e)
{//TABULAÇÃO DE CAMPOS
 //evento para passar o ENTER como TAB
    if (e.KeyCode == Keys.Enter)
    {
        // Marking the key handled and suppressing it keeps Enter from reaching the focused
        // control, so it only moves focus.
        e.Handled = true;
        e.SuppressKeyPress = true;
        // Shift+Enter moves backward and Enter moves forward; the last three arguments limit the
        // move to tab stops, include nested controls and wrap around at the ends.
        SelectNextControl(ActiveControl, !e.Shift, true, true, true);
    }
    else
    {
        // Escape closes the form from any control.
        if (e.KeyCode == Keys.Escape)
            this.Close();
    }

    //fim evento para passar o ENTER como TAB
}
    }
}
