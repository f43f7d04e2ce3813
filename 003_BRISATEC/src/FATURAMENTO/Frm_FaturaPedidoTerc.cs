/*
 * Polls a queue of third-party order requests and carries out each one against the branch database
 * that owns the order: issuing an NF-e or NFC-e, cancelling an issued note, or sending a
 * correction letter (CC-e). A timer calls buscaPedidos, which checks the network, reloads the
 * queue from the app connection (conApp) into the grid and passes it to emitePedido. For each
 * entry, emitePedido rebuilds the branch connection string in the shared field con, which every
 * later database call and atualizaStatus depend on. Emission builds the note header, items,
 * installments and payments, writes the XML into the emitter's folders, and waits through the
 * 'avalidar' and 'envio' steps before updating the order rows. On success, enviaPDF uploads a PDF
 * by FTP and enviaEmail mails the files, while atualizaStatus records each outcome in both
 * databases and reports failures through enviaWhats.
 */
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CLASSE;
using RJCodeUI_M1;

namespace BRISATEC.FATURAMENTO
{
    public partial class Frm_FaturaPedidoTerc : Form
    {
        #region Váriaveis Globais
        /// <summary>
        /// Encrypted connection string of the branch whose entry is being processed; emitePedido
        /// rebuilds it for each queue entry. Until the first entry is processed it is still null,
        /// so error logging in the constructor and in buscaPedidos receives null.
        /// </summary>
        private String con;
        /// <summary>
        /// Names of the empresa columns that hold the next note number for each model ("emp_nfecom"
        /// for NF-e, "emp_notas" for NFC-e). verificaSerieNumNota sets them, and they reach
        /// buscaRetornoAValidar as gCampo.
        /// </summary>
        String notaNfe, notaNFCe;
        /// <summary>
        /// Series strings copied from the current branch's empresa by verificaSerieNumNota, paired
        /// with the numbers and column names above.
        /// </summary>
        String serieNfe, serieNFCe;
        /// <summary>
        /// Encrypted connection to the app database that holds the pedido_terc queue and the
        /// empresa used for messaging; it is stored only when that empresa was found in the
        /// constructor.
        /// </summary>
        private String conApp;

        /// <summary>
        /// Next note numbers as read from objEmpresa when verificaSerieNumNota last ran; they are
        /// not incremented in this form.
        /// </summary>
        int numNotaNfe, numNotaNFCe;

        /// <summary>
        /// Snapshot of the queue loaded on each poll; it is bound to the grid and then iterated by
        /// emitePedido.
        /// </summary>
        private List<CL_PedidoTerc> objListPedidoTerc;
        /// <summary>
        /// Queue entry currently being processed, set at the top of each emitePedido iteration;
        /// enviaEmail reads its p_nota and p_serie for the subject and body.
        /// </summary>
        private CL_PedidoTerc objPedidoTerc;
        /// <summary>
        /// Empresa record of the branch for the current entry, reloaded for every entry through the
        /// connection built from its filial.
        /// </summary>
        CL_Empresa objEmpresa;
        /// <summary>
        /// Empresa record loaded through conApp; its parametros supply the tokens that enviaWhats
        /// passes to NG_PlugZap.
        /// </summary>
        CL_Empresa objEmpresaApp;
        CL_Dalbetor objDalbetorApp;
        /// <summary>
        /// User record found per emission by matching u_email to the order's p_dalbetor; its
        /// u_codigo, u_email and u_fcaixa feed the note, installments, payments and the cash check.
        /// </summary>
        CL_Dalbetor objDalbetor;
        private string ftpUrl;
        /// <summary>
        /// FTP login for every upload, directory listing and directory creation in this form.
        /// </summary>
        private string usuario = Program.ftpImagensUsuario;
        private string senha = Program.ftpImagensSenha;
        #endregion

        #region Validações e Tratamentos
        //Construtur
        public Frm_FaturaPedidoTerc(CL_Dalbetor objDalbetorApp, string conApp)
        {
            // Any failure while setting up is caught and logged with con, which is still null at
            // this point.
            try
            {
                InitializeComponent();

                // With automatic columns off, only the columns defined on the grid show when the
                // queue list is bound to it.
                this.gvPedido.AutoGenerateColumns = false;
                // Loads the app-side empresa; polling starts only if this lookup returns a record.
                this.objEmpresaApp = new NG_Empresa().buscaEmpresa(conApp);
                if (this.objEmpresaApp != null)
                {
                    // Enabling the timer starts the periodic calls to buscaPedidos; on the failure
                    // branch below it is not switched on here.
                    this.timer1.Enabled = true;
                    this.objDalbetorApp = objDalbetorApp;
                    this.conApp = conApp;
                    // The PDF goes to the FTP server on the host of the program's connection setting.
                    this.ftpUrl = "ftp://" + MD5Crypt.Descriptografar(conApp).Split('*')[0] + "/";
                }
                else
                {
                    // objEmpresaApp is null on this path, so reading its parametros inside
                    // enviaWhats throws there and the error is logged rather than sent.
                    enviaWhats("Não foi possível buscar os dados da empresa app", null);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
            }
        }

        /// <summary>
        /// Makes Enter behave like Tab: focus moves to the next tab-stop control, or the previous
        /// one with Shift, wrapping around at the end.
        /// </summary>
        private void Frm_FaturaPedidoApp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled and suppressing it keeps the focused control from also
                // receiving the Enter key.
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void Frm_FaturaPedidoApp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the timer so no poll starts while the form is closing.
            this.timer1.Enabled = false;
        }
        //Fim das Configurações do Form

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick runs a full poll; emitePedido turns the timer off while it works, so ticks
            // do not pile up during a long pass.
            buscaPedidos();
        }

        /// <summary>
        /// Checks connectivity, refreshes the queue from the app database, shows it in the grid and
        /// hands a non-empty list to emitePedido; every failure is reported or logged instead of
        /// being thrown.
        /// </summary>
        private void buscaPedidos()
        {
            try
            {
                // NetworkInterface.GetIsNetworkAvailable only reports that some network interface
                // is up; it does not prove the databases or the internet are reachable.
                bool internet = false;

                this.lbConexao.Visible = true;
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    internet = true;
                    lbConexao.Text = "Conectado";
                    lbConexao.ForeColor = Color.LimeGreen;
                }
                else
                {
                    internet = false;
                    // The timer stays enabled while offline, so a later tick tries again.
                    this.timer1.Enabled = true;
                    lbConexao.Text = "Sem Conexão";
                    lbConexao.ForeColor = Color.Red;
                }

                //Verifica se tem internet para realizar a emissão do pedido
                if (internet)
                {
                    // listar returning null is treated as a failed read, not as an empty queue.
                    objListPedidoTerc = new NG_PedidoTerc().listar(conApp);
                    if (objListPedidoTerc != null)
                    {
                        // Clearing DataSource first makes the grid drop its binding to the
                        // previous list before it binds the freshly loaded one.
                        this.gvPedido.DataSource = null;
                        this.gvPedido.DataSource = this.objListPedidoTerc;
                        this.gvPedido.Refresh();

                        // Only a non-empty queue starts emission; an empty list just leaves the
                        // grid empty.
                        if (objListPedidoTerc.Count > 0)
                        {
                            emitePedido();
                        }
                    }
                    else
                    {
                        enviaWhats("Não foi possível listar os pedidos", null);
                    }
                }
                else
                {
                    // While offline, this message goes out on every tick.
                    enviaWhats("Sem conexão com a internet", null);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
            }
        }

        /// <summary>
        /// Sends a notice through NG_PlugZap. When an entry is given, the text is wrapped with a
        /// header and the entry's p_id, p_pedido and filial name; for example, msg "X" becomes the
        /// header, a blank line, "X", then one line for each of those three fields.
        /// </summary>
        private void enviaWhats(string msg, CL_PedidoTerc objPedidoTerc)
        {
            try
            {
                if (objPedidoTerc != null)
                {
                    msg = "*PEDIDOS DO APP*\n\n" + msg;
                    msg = msg + "\n*Pedido ID Terc:* " + objPedidoTerc.p_id;
                    msg = msg + "\n*Pedido Cliente:* " + objPedidoTerc.p_pedido;
                    msg = msg + "\n*Cliente:* " + objPedidoTerc.filial.f_nome;
                }

                // The destination is fixed in code; the tokens and instance come from
                // objEmpresaApp.parametros.
                string zap2 = "51900000000";
                string retorno = NG_PlugZap.enviaMsg(msg, zap2, objEmpresaApp.parametros.p_tokenwhats, objEmpresaApp.parametros.p_instwhats, objEmpresaApp.parametros.p_clitokwhats);
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
            }
        }

        /// <summary>
        /// Copies the NF-e and NFC-e counters, series and counter column names from objEmpresa into
        /// the fields. It must run after objEmpresa is loaded for the current entry and before the
        /// model selection in emitePedido reads those fields.
        /// </summary>
        private void verificaSerieNumNota()
        {
            try
            {
                String coluna = "", serie = "";

                // The NFC-e side takes emp_notas and emp_series.
                numNotaNFCe = objEmpresa.emp_notas;
                serie = objEmpresa.emp_series;

                coluna = "emp_notas";
                notaNFCe = coluna;
                serieNFCe = serie;

                // The NF-e side takes emp_nfecom and emp_sereco.
                numNotaNfe = objEmpresa.emp_nfecom;
                serie = objEmpresa.emp_sereco;

                coluna = "emp_nfecom";
                notaNfe = coluna;
                serieNfe = serie;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
            }
        }
        #endregion


        /// <summary>
        /// Processes every queued entry in turn. Each entry gets its own branch connection and
        /// empresa, then a chain of lookups (order, items, participant) guards the dispatch on
        /// p_tipo. Lookup failures call atualizaStatus and either fall through to the next entry or
        /// use continue. An exception anywhere ends the whole pass in the catch, and the remaining
        /// entries wait for the next poll.
        /// </summary>
        private void emitePedido()
        {
            try
            {
                // The timer stays off for the whole pass and is turned back on after the loop or
                // in the catch.
                timer1.Enabled = false;

                // Holds the latest error text for the entry; paths that set it without calling
                // atualizaStatus at once rely on the later call in the flag check.
                String msgErro = "";
                foreach (CL_PedidoTerc pt in objListPedidoTerc)
                {
                    // Exposes the current entry to enviaEmail, which reads it from the field
                    // rather than from a parameter.
                    objPedidoTerc = pt;
                    CL_Pedido objPedido = null;
                    List<CL_Duprec> listaDuplicatas = null;
                    // Builds "host*port*user*password*db" from the entry's filial.
                    // ToString().Trim() on a null field throws, which ends the pass in the catch.
                    this.con = pt.filial.f_host.ToString().Trim();
                    this.con = this.con + "*" + pt.filial.f_porta.ToString().Trim();
                    this.con = this.con + "*" + pt.filial.f_user.ToString().Trim();
                    this.con = this.con + "*" + pt.filial.f_senhadb.ToString().Trim();
                    this.con = this.con + "*" + pt.filial.f_bd.ToString().Trim();
                    // Encrypted with MD5Crypt.Criptografar into the same form as conApp; every
                    // lookup, write and atualizaStatus for this entry uses this.con.
                    this.con = MD5Crypt.Criptografar(this.con);

                    // If the branch empresa cannot be loaded, no status is recorded and the loop
                    // moves on to the next entry.
                    objEmpresa = new NG_Empresa().buscaEmpresa(this.con);
                    if (objEmpresa != null)
                    {
                        // The order is looked up by the queue's p_pedido together with the branch
                        // emitter code.
                        objPedido = new NG_Pedido().buscaPedido(pt.p_pedido, objEmpresa.emp_emissor, this.con);
                        if (objPedido != null)
                        {
                            // Items and participant are required by every p_tipo branch below, so
                            // their lookups come before the dispatch.
                            objPedido.pedidos = new NG_Pedidos().buscaPedidos(objPedido.p_cod, this.con);
                            if (objPedido.pedidos != null)
                            {
                                objPedido.particip = new NG_Particip().buscaParticip(objPedido.p_codcli.ToString(), this.con);
                                if (objPedido.particip != null)
                                {
                                    #region VERIFICA O TIPO (EMISSAO OU CANCELAMENTO)
                                    #region EMISSAO DA NOTA
                                    // Dispatches on the exact text of p_tipo: "EMISSAO",
                                    // "CANCELAR" or "CARTA_CORRECAO"; any other value does nothing
                                    // for the entry.
                                    if (pt.p_tipo == "EMISSAO")
                                    {
                                        // Refreshes the counter fields from this entry's empresa
                                        // before the model selection below reads them.
                                        verificaSerieNumNota();
                                        // An order with no payment forms is rejected; the forms
                                        // are later mapped one to one into listaPgto.
                                        objPedido.formaPgtos = new NG_PedidoPgto().listarFormasPgtoPedido(objPedido.p_cod, this.con);
                                        if (objPedido.formaPgtos != null && objPedido.formaPgtos.Count > 0)
                                        {
                                            // The user is looked up by the order's p_dalbetor
                                            // e-mail, with single quotes doubled by textoSql.
                                            objDalbetor = new NG_Dalbetor().buscaDalbetor("WHERE u_email='" + textoSql(objPedido.p_dalbetor) + "'", 2, con);
                                            if (objDalbetor != null)
                                            {
                                                // nfoi is set to "N" and not changed below, so the
                                                // final check near the end depends on tpemis and
                                                // msg. cf is the order's document model, and st is
                                                // the flag passed to the XML header and body
                                                // builders.
                                                String nfoi = "N", cf = objPedido.p_moddoc, st = "";
                                                // A blank p_consumid gives st "S", "F" gives "S",
                                                // and any other value, such as "R", gives "N".
                                                if (objPedido.particip.p_consumid == "")
                                                {
                                                    st = "S";
                                                }
                                                else
                                                {
                                                    st = (objPedido.particip.p_consumid == "F" ? "S" : "N");
                                                }
                                                // gModalidade "N" means the XML route; "S" is chosen
                                                // only for an "M"-type branch issuing model "65",
                                                // which is saved directly without XML. gCampo names
                                                // the counter column for the chosen model.
                                                String gModalidade = "N";
                                                int gIdFech = 0, gNumero = 0;
                                                String gSerie = "", gCampo = "";

                                                // Users marked u_fcaixa "S" need an open
                                                // cash-closing record; its f_id goes into every
                                                // payment's f_idfech. Without one, the entry ends
                                                // with a status and the loop continues.
                                                if (objDalbetor.u_fcaixa == "S")
                                                {
                                                    CL_FechamentoCaixa objFechamentoCaixa = new NG_FechamentoCaixa().buscaFechamento(Convert.ToDateTime("01/01/0001"), objDalbetor.u_codigo, "ABERTO", this.con);
                                                    if (objFechamentoCaixa == null)
                                                    {
                                                        msgErro = "Não foi possível buscar os dados da abertura de caixa";
                                                        atualizaStatus(msgErro, pt);
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        gIdFech = objFechamentoCaixa.f_id;
                                                    }
                                                }

                                                // Number selection, traced: emp_tpest "M" with cf
                                                // "65" takes emp_ntout, emp_srout and modality "S";
                                                // "M" with any other model takes the NF-e counter.
                                                // Other branch types with cf "55" take the NF-e
                                                // counter, and any other cf, including "65", takes
                                                // the NFC-e counter.
                                                if (objEmpresa.emp_tpest == "M")
                                                {
                                                    if (cf == "65")
                                                    {
                                                        gNumero = objEmpresa.emp_ntout;
                                                        gSerie = objEmpresa.emp_srout;
                                                        gCampo = "emp_ntout";
                                                        gModalidade = "S";
                                                    }
                                                    else
                                                    {
                                                        gNumero = numNotaNfe;
                                                        gSerie = serieNfe;
                                                        gCampo = notaNfe;
                                                    }
                                                }
                                                else if (cf == "55")
                                                {
                                                    // Same NF-e values as the "M" branch, so on non-"M"
                                                    // branches only model "55" reaches the NF-e counter.
                                                    gNumero = numNotaNfe;
                                                    gSerie = serieNfe;
                                                    gCampo = notaNfe;
                                                }
                                                else
                                                {
                                                    gNumero = numNotaNFCe;
                                                    gSerie = serieNFCe;
                                                    gCampo = notaNFCe;
                                                }

                                                // The order total is passed unchanged into every
                                                // installment as the overall value.
                                                double valores = objPedido.p_total;
                                                // Installments are built only when the payment
                                                // condition has c_dupl "S"; otherwise
                                                // listaDuplicatas stays null.
                                                if (objPedido.condic.c_dupl == "S")
                                                {
                                                    long Duplicata = 0;
                                                    int duppedid = objPedido.p_cod;

                                                    // With emp_tpdupl "T", installments use the separate
                                                    // emp_dupl counter; otherwise their number equals
                                                    // the note number. For example, gNumero 1520 gives
                                                    // Duplicata 1520.
                                                    if (objEmpresa.emp_tpdupl == "T")
                                                    {
                                                        //duplicata auxiliar
                                                        Duplicata = objEmpresa.emp_dupl;
                                                    }
                                                    else
                                                    {
                                                        //mesma dup da NFe/NFCe
                                                        Duplicata = gNumero;
                                                    }

                                                    // The list starts empty. criaDuprec takes the list
                                                    // and returns it with one more parcel, so the result
                                                    // is assigned back each time.
                                                    listaDuplicatas = new List<CL_Duprec>();
                                                    if (objPedido.p_dt1 != "")
                                                    {
                                                        // Arguments include the due date and value of parcel
                                                        // 1, the installment and note numbers, the parcel
                                                        // index, today's short date, the client code, the
                                                        // order code, the order total, the user e-mail, the
                                                        // participant and the emitter code.
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt1, objPedido.p_vlr1, Duplicata, gNumero, 1, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    // The same call repeats for fields 2 to 16. Parcel
                                                    // numbers follow the field index, not a running
                                                    // count, so an empty p_dt2 with a filled p_dt3 gives
                                                    // parcels 1 and 3.
                                                    if (objPedido.p_dt2 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt2, objPedido.p_vlr2, Duplicata, gNumero, 2, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    if (objPedido.p_dt3 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt3, objPedido.p_vlr3, Duplicata, gNumero, 3, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    if (objPedido.p_dt4 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt4, objPedido.p_vlr4, Duplicata, gNumero, 4, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    if (objPedido.p_dt5 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt5, objPedido.p_vlr5, Duplicata, gNumero, 5, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    if (objPedido.p_dt6 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt6, objPedido.p_vlr6, Duplicata, gNumero, 6, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    if (objPedido.p_dt7 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt7, objPedido.p_vlr7, Duplicata, gNumero, 7, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    if (objPedido.p_dt8 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt8, objPedido.p_vlr8, Duplicata, gNumero, 8, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    if (objPedido.p_dt9 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt9, objPedido.p_vlr9, Duplicata, gNumero, 9, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    if (objPedido.p_dt10 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt10, objPedido.p_vlr10, Duplicata, gNumero, 10, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    if (objPedido.p_dt11 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt11, objPedido.p_vlr11, Duplicata, gNumero, 11, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    if (objPedido.p_dt12 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt12, objPedido.p_vlr12, Duplicata, gNumero, 12, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    if (objPedido.p_dt13 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt13, objPedido.p_vlr13, Duplicata, gNumero, 13, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    if (objPedido.p_dt14 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt14, objPedido.p_vlr14, Duplicata, gNumero, 14, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    if (objPedido.p_dt15 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt15, objPedido.p_vlr15, Duplicata, gNumero, 15, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                    if (objPedido.p_dt16 != "")
                                                    {
                                                        listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, objPedido.p_dt16, objPedido.p_vlr16, Duplicata, gNumero, 16, DateTime.Now.ToShortDateString(), objPedido.particip.p_clicod, 0, duppedid, 0, valores, objDalbetor.u_email, 0, 0, "", objPedido.particip, 0, objEmpresa.emp_emissor);
                                                    }
                                                }
                                                // The note header, its items and the text
                                                // accumulators built from here on belong to this
                                                // entry only.
                                                CL_Movnf objMovnf = new CL_Movnf();
                                                List<CL_Movest> movests = new List<CL_Movest>();
                                                // s_p records which history codes have already been
                                                // added; histCalcICM collects their texts for the
                                                // XML body.
                                                string s_p = "", histCalcICM = "";

                                                // Any failure on an item sets flag to false; the
                                                // note is not issued, and the last msgErro is
                                                // recorded at the flag check.
                                                bool flag = true;

                                                //Itens Pedido
                                                CL_Movest objMovest = null;
                                                CL_Est objEst = null;
                                                CL_Tribut objTribut = null;
                                                CL_Stribest objStribest = null;
                                                CL_Clasite objClasite = null;

                                                // Emission, entry-form and digitation times all take
                                                // the current moment; the order's own dates are not
                                                // used.
                                                objMovnf.nf_data = DateTime.Now;
                                                objMovnf.nf_empresa = "S";
                                                // Picks the fiscal group: c_cfiscuf when the branch
                                                // state differs from the participant's state,
                                                // otherwise c_cfisc.
                                                objMovnf.nf_grupo = (objEmpresa.emp_est != objPedido.particip.p_est ? objPedido.condic.c_cfiscuf : objPedido.condic.c_cfisc);
                                                objMovnf.nf_desc = objPedido.condic.c_nome;
                                                objMovnf.nf_clicod = objPedido.particip.p_clicod;
                                                // A group starting with "1" or "2" gives nf_tipo 1,
                                                // anything else gives 2. For example, a group
                                                // starting with "5" gives 2, the nf_tipo that the
                                                // cancel and correction lookups search for.
                                                objMovnf.nf_tipo = ((objMovnf.nf_grupo.Substring(0, 1) == "1") || (objMovnf.nf_grupo.Substring(0, 1) == "2") ? 1 : 2);
                                                objMovnf.nf_venda = objPedido.condic.c_venda;
                                                objMovnf.nf_clnome = objPedido.particip.p_nome;
                                                objMovnf.nf_cgc = objPedido.particip.p_cgc;
                                                objMovnf.nf_iest = objPedido.particip.p_iest;
                                                objMovnf.nf_condic = objPedido.condic.c_cod;
                                                objMovnf.nf_dalbetor = objDalbetor.u_email;
                                                objMovnf.nf_movdig = DateTime.Now;
                                                objMovnf.nf_emissao = DateTime.Now;
                                                // The exit date-time text copies the emission text,
                                                // so both hold today's short date.
                                                objMovnf.nf_dhemi = DateTime.Now.ToShortDateString();
                                                objMovnf.nf_dhsaien = objMovnf.nf_dhemi;
                                                objMovnf.nf_formpgt = 0;
                                                objMovnf.nf_indpres = "1";
                                                objMovnf.nf_tpdigit = objEmpresa.emp_tpdigi;
                                                objMovnf.particip = objPedido.particip;
                                                // This text, for example "Pedido: 123", is also
                                                // copied into every installment further down.
                                                objMovnf.nf_pedidos = "Pedido: " + objPedido.p_cod;

                                                // Observation and text lines are set to empty
                                                // strings so none of them is left null when the note
                                                // is saved or written to XML.
                                                objMovnf.nf_obs1 = "";
                                                objMovnf.nf_obs2 = "";
                                                objMovnf.nf_obs3 = "";
                                                objMovnf.nf_obs4 = "";
                                                objMovnf.nf_obs5 = "";
                                                objMovnf.nf_linha1 = "";
                                                objMovnf.nf_linha2 = "";
                                                objMovnf.nf_linha3 = "";
                                                objMovnf.nf_linha4 = "";
                                                objMovnf.nf_linha5 = "";
                                                objMovnf.nf_linha6 = "";
                                                objMovnf.nf_linha7 = "";
                                                objMovnf.nf_linha8 = "";
                                                objMovnf.nf_linha9 = "";
                                                objMovnf.nf_linha10 = "";
                                                objMovnf.nf_linha11 = "";
                                                objMovnf.nf_linha12 = "";
                                                objMovnf.nf_linha13 = "";

                                                // The user code and the form tag nf_locemis are
                                                // stored with the note; transport, plates and
                                                // weights below are copied straight from the order.
                                                objMovnf.nf_usuario = objDalbetor.u_codigo;
                                                objMovnf.nf_locemis = "Frm_FaturaPedidoApp";
                                                objMovnf.nf_placa1 = objPedido.p_placa1;
                                                objMovnf.nf_placa2 = objPedido.p_placa2;
                                                objMovnf.nf_placa3 = objPedido.p_placa3;
                                                objMovnf.nf_trestv = objPedido.p_ufveic;
                                                objMovnf.nf_rntc = objPedido.p_rntc;
                                                objMovnf.nf_transp = objPedido.p_transp;
                                                objMovnf.nf_trcida = objPedido.p_trcida;
                                                objMovnf.nf_trcod = objPedido.p_codtrans;
                                                objMovnf.nf_trespec = objPedido.p_espec;
                                                objMovnf.nf_trmarca = objPedido.p_marca;
                                                objMovnf.nf_placa2 = objPedido.p_placa2;
                                                objMovnf.nf_placa3 = objPedido.p_placa3;
                                                objMovnf.nf_liq = objPedido.p_pesolq;
                                                objMovnf.nf_bruto = objPedido.p_peso;
                                                objMovnf.nf_ccusto = 0;

                                                #region FRETE / COP=01
                                                // The note's freight is the order freight; it is
                                                // split across the items further down.
                                                double gFrete = 0;
                                                gFrete = objPedido.p_frete;
                                                objMovnf.nf_frete = gFrete;
                                                #endregion
                                                #region FATURA DE UMA NOTA REFERNCIADA
                                                // When the order points to an earlier note (p_nferef
                                                // > 0), that note is looked up by number and series
                                                // among rows with nf_empresa 'S'. If found, it is
                                                // attached and its number, key, series and type are
                                                // copied into the reference fields; if not, the
                                                // entry ends with a status.
                                                CL_Movnf objMovnfRef = null;
                                                if (objPedido.p_nferef > 0)
                                                {
                                                    // The series is quoted with textoSql; the number is
                                                    // numeric and inserted as is.
                                                    string complSQ = " WHERE nf_nota=" + objPedido.p_nferef + " AND nf_serie='" + textoSql(objPedido.p_serref) + "' AND nf_empresa='S'";
                                                    objMovnfRef = new NG_Movnf().buscaNf(complSQ, con);
                                                    if (objMovnfRef != null)
                                                    {
                                                        objMovnf.notaref = new List<CL_Movnf>();
                                                        objMovnf.notaref.Add(objMovnfRef);

                                                        objMovnf.nf_notaref = objMovnfRef.nf_nota;
                                                        objMovnf.nf_chvref = objMovnfRef.nf_chavenf;
                                                        objMovnf.nf_serref = objMovnfRef.nf_serie;
                                                        objMovnf.nf_tiporef = objMovnfRef.nf_tipo;
                                                    }
                                                    else
                                                    {
                                                        msgErro = "Não foi possível buscar os dados da nota referenciada";
                                                        atualizaStatus(msgErro, pt);
                                                        continue;
                                                    }
                                                }
                                                #endregion
                                                // Every installment gets the order text and bank 0;
                                                // the boleto step may set a real bank later.
                                                if (listaDuplicatas != null)
                                                {
                                                    foreach (CL_Duprec dp in listaDuplicatas)
                                                    {
                                                        dp.dup_pedidos = objMovnf.nf_pedidos;
                                                        dp.dup_bco = 0;
                                                    }
                                                }

                                                // First pass over the items: totalFrete is used as
                                                // an item counter and subtotalItem sums quantity
                                                // times price. With 4 items and freight 10, the
                                                // lines below give 2.5 per item as the default
                                                // share.
                                                double totalFrete = 0, valorAcesss = 0, subtotalItem = 0, sumValorAcesss = 0;
                                                foreach (CL_Pedidos ped in objPedido.pedidos)
                                                {
                                                    totalFrete++;
                                                    subtotalItem += ped.ped_qtdade * ped.ped_preco;
                                                }

                                                // These even shares are what convertePedido receives
                                                // when subtotalItem is 0; otherwise the proportional
                                                // shares below replace them.
                                                valorAcesss = objMovnf.nf_acesso / totalFrete;
                                                totalFrete = objMovnf.nf_frete / totalFrete;

                                                //OBRIGATORIO ENVIAR FRETE DO TIPO N PARA SIMPLES
                                                string freteTrib = "S";
                                                // emp_crt "1" gives freteTrib "N", and any other
                                                // value gives "S"; convertePedido receives it for
                                                // every item.
                                                if (objEmpresa.emp_crt != "1")
                                                {
                                                    freteTrib = "S";
                                                }
                                                else
                                                {
                                                    freteTrib = "N";
                                                }

                                                //INCLUIR OS ITENS DO PEDIDO COMO ITENS DA NOTA
                                                foreach (CL_Pedidos ped in objPedido.pedidos)
                                                {
                                                    // ped_qtpend is set to the full quantity, so the
                                                    // check below skips only items with zero or negative
                                                    // quantity.
                                                    ped.ped_qtpend = ped.ped_qtdade;
                                                    if (ped.ped_qtpend > 0)
                                                    { //incluir se sobrou itens do pedido para faturar
                                                        // Number, series and model are set again for each
                                                        // item, always to the same values chosen above.
                                                        objMovnf.nf_nota = gNumero;
                                                        objMovnf.nf_serie = gSerie;
                                                        objMovnf.nf_moddoc = cf;

                                                        objMovest = new CL_Movest();

                                                        // Each item needs its product, its classification
                                                        // from ped_cfisc, a tribut record and a stribest
                                                        // record; a missing one sets flag to false, writes a
                                                        // status naming the product, and the loop carries on
                                                        // with the next item.
                                                        objEst = new NG_Est().buscaProd(ped.est_cod, this.con);
                                                        if (objEst != null)
                                                        {
                                                            objClasite = new NG_Clasite().buscaClasite(ped.ped_cfisc, this.con);
                                                            if (objClasite != null)
                                                            {
                                                                // Tribut choice, traced: a non-zero c_tribut on the
                                                                // condition wins; otherwise a participant with
                                                                // p_consumid "R" uses est_tribut, and other
                                                                // participants use est_tribcf when it is non-zero,
                                                                // else est_tribut.
                                                                if (objPedido.condic.c_tribut == 0)
                                                                {
                                                                    //tributação do produto
                                                                    if (objPedido.particip.p_consumid == "R") //revendedor
                                                                    {
                                                                        objTribut = new NG_Tribut().buscaTribut(objEst.est_tribut, this.con);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (objEst.est_tribcf != 0) //venda não revendedor
                                                                        {
                                                                            objTribut = new NG_Tribut().buscaTribut(objEst.est_tribcf, this.con);
                                                                        }
                                                                        else
                                                                        {
                                                                            objTribut = new NG_Tribut().buscaTribut(objEst.est_tribut, this.con);
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    //tributação da condição de pagamento
                                                                    objTribut = new NG_Tribut().buscaTribut(objPedido.condic.c_tribut, this.con);
                                                                }
                                                                if (objTribut != null)
                                                                {
                                                                    // The stribest record depends on the tribut code and
                                                                    // on both the branch state and the participant
                                                                    // state.
                                                                    objStribest = new NG_Stribest().buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objPedido.particip.p_est, this.con);
                                                                    if (objStribest != null)
                                                                    {
                                                                        objMovest.stribest = objStribest;
                                                                        objMovest.mov_aliq = objStribest.s_aliq;
                                                                        // Gross value of the item line; for example, 3 ×
                                                                        // 12.50 gives 37.50.
                                                                        objMovest.mov_vbruto = ped.ped_qtpend * ped.ped_preco;
                                                                        // Proportional share: freight 10, subtotal 100 and
                                                                        // an item of 37.50 give 3.75; the access value is
                                                                        // split the same way. Rounding each share can leave
                                                                        // the sum a few cents off, which the adjustment
                                                                        // after the loop corrects.
                                                                        if (subtotalItem > 0)
                                                                        {
                                                                            totalFrete = Math.Round((objMovnf.nf_frete * objMovest.mov_vbruto / subtotalItem), 2);
                                                                            valorAcesss = Math.Round((objMovnf.nf_acesso * objMovest.mov_vbruto / subtotalItem), 2);
                                                                        }
                                                                        // convertePedido fills the item's values from all
                                                                        // these inputs, including the freight and access
                                                                        // shares and freteTrib; the totals below read the
                                                                        // fields it sets.
                                                                        objMovest.convertePedido(objEst, objClasite, objTribut, objStribest, ped, objPedido, objMovnf, objPedido.condic, objPedido.particip, objEmpresa, objDalbetor.u_email, totalFrete, valorAcesss, freteTrib);
                                                                        // Running sum of item freights, compared with
                                                                        // nf_frete after the loop.
                                                                        sumValorAcesss = Math.Round(sumValorAcesss + objMovest.mov_frete, 2);
                                                                        // The history text linked to the stribest record is
                                                                        // added only once per note.
                                                                        if (objStribest.s_histnf != 0)
                                                                        {
                                                                            // s_p is a list of codes, each followed by a comma,
                                                                            // such as "12,40,". A comma is placed before it and
                                                                            // the search is for ",code,", so code 4 does not
                                                                            // match inside 40.
                                                                            if (!("," + s_p).Contains("," + objStribest.s_histnf.ToString() + ","))
                                                                            {
                                                                                s_p = s_p + objStribest.s_histnf.ToString() + ",";
                                                                                CL_Histnf hist = new NG_Histnf().buscaHist(objStribest.s_histnf, con);
                                                                                if (hist != null)
                                                                                {
                                                                                    // The five name parts plus "; " are appended;
                                                                                    // histCalcICM goes to notaeletronica310.
                                                                                    histCalcICM = histCalcICM + hist.his_nome1 + " " + hist.his_nome2 + " " + hist.his_nome3 + " " + hist.his_nome4 + " " + hist.his_nome5 + "; ";
                                                                                }
                                                                            }
                                                                        }
                                                                        // Product observation codes share the same s_p list,
                                                                        // so a code already added through stribest is not
                                                                        // added twice.
                                                                        if (objEst.est_cobs != 0)
                                                                        {
                                                                            if (!("," + s_p).Contains("," + objEst.est_cobs.ToString() + ","))
                                                                            {
                                                                                s_p = s_p + objEst.est_cobs.ToString() + ",";
                                                                                CL_Histnf hist = new NG_Histnf().buscaHist(objEst.est_cobs, this.con);
                                                                                if (hist != null)
                                                                                {
                                                                                    histCalcICM = histCalcICM + hist.his_nome1 + " " + hist.his_nome2 + " " + hist.his_nome3 + " " + hist.his_nome4 + " " + hist.his_nome5 + "; ";
                                                                                }
                                                                            }
                                                                        }
                                                                        // An item reaches the note only after all of its
                                                                        // lookups succeeded.
                                                                        movests.Add(objMovest);

                                                                        // Note totals add each item's value rounded to 2
                                                                        // places, so they equal the sum of the rounded item
                                                                        // values.
                                                                        objMovnf.nf_totiten = objMovnf.nf_totiten + Math.Round(objMovest.mov_valor1, 2);
                                                                        // Service total and ISS base take the item value
                                                                        // only for items with a non-zero ISSQN amount.
                                                                        objMovnf.nf_totserv = objMovnf.nf_totserv + (objMovest.mov_vlissq != 0 ? objMovest.mov_valor1 : 0);
                                                                        objMovnf.nf_baseicm = objMovnf.nf_baseicm + Math.Round(objMovest.mov_base, 2);
                                                                        objMovnf.nf_baseicmefet = objMovnf.nf_baseicmefet + Math.Round(objMovest.mov_baseefet, 2);
                                                                        if (objMovest.mov_base != objMovest.mov_baseefet)
                                                                        {
                                                                            objMovest.mov_base = objMovest.mov_base;
                                                                        }
                                                                        objMovnf.nf_toticm = objMovnf.nf_toticm + Math.Round(objMovest.mov_imp, 2);
                                                                        objMovnf.nf_totipi = objMovnf.nf_totipi + Math.Round(objMovest.mov_ipi, 2);
                                                                        objMovnf.nf_totcom = objMovnf.nf_totcom + Math.Round(objMovest.mov_comis, 2);
                                                                        objMovnf.nf_totdesc = objMovnf.nf_totdesc + Math.Round(objMovest.mov_vldesc, 2);
                                                                        objMovnf.nf_subtri = objMovnf.nf_subtri + Math.Round(objMovest.mov_subtri, 2);
                                                                        objMovnf.nf_icmsub = objMovnf.nf_icmsub + Math.Round(objMovest.mov_icmsub, 2);
                                                                        objMovnf.nf_totpis = objMovnf.nf_totpis + Math.Round(objMovest.mov_vlpis, 2);
                                                                        objMovnf.nf_totcof = objMovnf.nf_totcof + Math.Round(objMovest.mov_vlcof, 2);
                                                                        objMovnf.nf_totissq = objMovnf.nf_totissq + Math.Round(objMovest.mov_vlissq, 2);
                                                                        objMovnf.nf_baseiss = objMovnf.nf_baseiss + (objMovest.mov_vlissq != 0 ? objMovest.mov_valor1 : 0);
                                                                        // The note's ISS rate is the last non-zero
                                                                        // tri_pcissq seen; items with 0 leave it as it was.
                                                                        objMovnf.nf_aliqiss = objTribut.tri_pcissq != 0 ? Math.Round(objTribut.tri_pcissq, 2) : objMovnf.nf_aliqiss;

                                                                        // The note total is recomputed after every item as
                                                                        // items + IPI + ICMS-ST + freight; for example, 100
                                                                        // + 5 + 0 + 10 gives 115.
                                                                        objMovnf.nf_totnota = Math.Round((objMovnf.nf_totiten + objMovnf.nf_totipi + objMovnf.nf_icmsub + objMovnf.nf_frete), 2);
                                                                    }
                                                                    else
                                                                    {
                                                                        // This failure and the three below write a status at
                                                                        // once; the loop still goes through the remaining
                                                                        // items.
                                                                        flag = false;
                                                                        msgErro = "Não foi possível buscar os dados do parâmetro do icm do produto: " + ped.est_cod + " - " + ped.est_nome;
                                                                        atualizaStatus(msgErro, pt);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    flag = false;
                                                                    msgErro = "Não foi possível buscar os dados da tributação do produto: " + ped.est_cod + " - " + ped.est_nome;
                                                                    atualizaStatus(msgErro, pt);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                flag = false;
                                                                msgErro = "Não foi possível buscar os dados da NCM do produto: " + ped.est_cod + " - " + ped.est_nome;
                                                                atualizaStatus(msgErro, pt);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            flag = false;
                                                            msgErro = "Não foi possível buscar os dados do produto: " + ped.est_cod + " - " + ped.est_nome;
                                                            atualizaStatus(msgErro, pt);
                                                        }
                                                    }
                                                }

                                                //AJUSTA O FRETE SE TIVER CENTAVOS A MAIS
                                                if (Math.Round(sumValorAcesss, 2) != objMovnf.nf_frete)
                                                {
                                                    // Adjusts for rounding: the whole difference between
                                                    // nf_frete and the summed item freights goes to the
                                                    // first item, and the break stops the loop there.
                                                    // For example, freight 10 over three equal items
                                                    // gives 3.33 each, 9.99 in total, and the first item
                                                    // becomes 3.34. With no items, nothing changes.
                                                    foreach (CL_Movest mov in movests)
                                                    {
                                                        double frt = Math.Round(objMovnf.nf_frete - sumValorAcesss, 2);
                                                        mov.mov_frete = mov.mov_frete + frt;
                                                        // Only an item with an ICMS base has its base,
                                                        // effective base and ICMS updated; otherwise only
                                                        // its freight changes.
                                                        if (mov.mov_base > 0)
                                                        {
                                                            mov.mov_base = mov.mov_base + frt;
                                                            mov.mov_baseefet = mov.mov_baseefet + frt;
                                                            objMovnf.nf_baseicm = objMovnf.nf_baseicm + frt;
                                                            objMovnf.nf_baseicmefet = objMovnf.nf_baseicmefet + frt;
                                                            // The old ICMS is removed from the note total before
                                                            // the recalculation and the new one is added after,
                                                            // so nf_toticm stays consistent.
                                                            objMovnf.nf_toticm = objMovnf.nf_toticm - mov.mov_imp;
                                                            // ICMS = effective base × (s_base/100) × (rate/100);
                                                            // for example, 100 × 1.00 × 0.18 gives 18.00.
                                                            mov.mov_imp = Math.Round((mov.mov_baseefet * ((mov.stribest.s_base / 100) * (mov.mov_aliq / 100))), 2);
                                                            objMovnf.nf_toticm = objMovnf.nf_toticm + mov.mov_imp;
                                                        }
                                                        break;
                                                    }
                                                }

                                                // For these emission types, the note's installment
                                                // number is set when installments exist: emp_dupl
                                                // for type "T", otherwise the note number.
                                                if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "E" || objEmpresa.emp_tpemis == "4.00-N" || objEmpresa.emp_tpemis == "4.00NC" || objEmpresa.emp_tpemis == "S")
                                                {
                                                    if (listaDuplicatas != null && listaDuplicatas.Count > 0)
                                                    {
                                                        if (objEmpresa.emp_tpdupl == "T")
                                                        {
                                                            objMovnf.nf_dupl = objEmpresa.emp_dupl;
                                                        }
                                                        else
                                                        {
                                                            objMovnf.nf_dupl = objMovnf.nf_nota;
                                                        }
                                                    }
                                                    // For the three emitter values listed, the note
                                                    // carries no installment number and the installment
                                                    // list is dropped, so nothing is saved and the check
                                                    // below does not apply.
                                                    if (objEmpresa.emp_emissor == "SAFRA" || objEmpresa.emp_emissor == "HEIN" || objEmpresa.emp_emissor == "OBMEFEN")
                                                    {
                                                        //sem duplicatas
                                                        objMovnf.nf_dupl = 0;
                                                        listaDuplicatas = null;
                                                    }
                                                }

                                                // A credit condition (c_dupl "S") with an empty list
                                                // means no p_dtN date was filled; this sets flag to
                                                // false, and the status is written at the flag
                                                // check. A null list does not trigger it.
                                                if (objPedido.condic.c_dupl == "S")
                                                {
                                                    if (listaDuplicatas != null && listaDuplicatas.Count == 0)
                                                    {
                                                        flag = false;
                                                        msgErro = "Pedido a prazo sem as parcelas informadas";
                                                    }
                                                }

                                                // Maps each order payment into a CL_FormaPgto with
                                                // the value, code, the form's descriptive fields,
                                                // the cash-closing id and the user.
                                                List<CL_FormaPgto> listaPgto = new List<CL_FormaPgto>();
                                                foreach (CL_PedidoPgto pgt in objPedido.formaPgtos)
                                                {
                                                    CL_FormaPgto forma = new CL_FormaPgto();

                                                    forma.f_vlrtot = pgt.pp_valor;
                                                    forma.f_codigo = pgt.pp_forma;
                                                    forma.f_descri = pgt.formaPgto.f_descri;
                                                    forma.f_tipo = pgt.formaPgto.f_tipo;
                                                    forma.f_codsefaz = pgt.formaPgto.f_codsefaz;
                                                    forma.f_ctacre = pgt.formaPgto.f_ctacre;
                                                    forma.f_ctadeb = pgt.formaPgto.f_ctadeb;
                                                    forma.f_idfech = gIdFech;
                                                    forma.f_ccusto = 0;
                                                    forma.f_usuario = objDalbetor.u_codigo;

                                                    // Payment code 90 is saved with value 0; otherwise,
                                                    // a SEFAZ code 99 gets the fixed description in
                                                    // f_cforma.
                                                    if (forma.f_codigo == 90)
                                                    {
                                                        forma.f_vlrtot = 0;
                                                    }
                                                    else if (forma.f_codsefaz == 99)
                                                    {
                                                        forma.f_cforma = "OUTRAS FORMAS DE PAGAMENTO";
                                                    }

                                                    listaPgto.Add(forma);
                                                }

                                                // With a failed item or missing parcels, nothing is
                                                // saved or sent, and the else branch records the
                                                // last msgErro.
                                                if (flag)
                                                {
                                                    // Items are ordered by est_cod, read by reflection
                                                    // from the property of that name, before they are
                                                    // saved and written to XML.
                                                    movests = movests.OrderBy(x => x.GetType().GetProperty("est_cod").GetValue(x, null)).ToList();
                                                    // Access key for the XML route: for the four
                                                    // emission types listed, calchavenfe200 builds it
                                                    // from the branch, participant, model, number,
                                                    // series and date. Other types leave nf_chavenf as
                                                    // it is.
                                                    if (gModalidade == "N")
                                                    {
                                                        if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "E" || objEmpresa.emp_tpemis == "4.00-N" || objEmpresa.emp_tpemis == "4.00NC")
                                                        {
                                                            string chave = CL_Movnf.calchavenfe200(objEmpresa, objPedido.particip, cf, objMovnf.nf_nota, objMovnf.nf_serie, objMovnf.nf_data);
                                                            // A result of 4 characters or fewer, or one starting
                                                            // with "ERRO", is a failure; the entry is then
                                                            // skipped.
                                                            if (chave.Length > 4 && chave.Substring(0, 4) != "ERRO")
                                                            {
                                                                objMovnf.nf_chavenf = chave;
                                                            }
                                                            else
                                                            {
                                                                msgErro = "Não foi possível gerar a CHAVE da NFe. ERRO: " + chave;
                                                                continue;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // In the direct-save route the key is the note
                                                        // number padded to 8 digits, for example 345 giving
                                                        // "00000345".
                                                        objMovnf.nf_chavenf = objMovnf.nf_nota.ToString("00000000");
                                                    }
                                                    //Gera o Tempo de espera
                                                    if (objEmpresa.parametros.p_tempoesp == 0)
                                                    {
                                                        // A wait of 0 becomes 7 in memory only; the value
                                                        // goes to every buscaRetornoAValidar call for this
                                                        // entry.
                                                        objEmpresa.parametros.p_tempoesp = 7;
                                                    }

                                                    // Direct-save route: gravaNF saves the note, items,
                                                    // payments and any installments; then one batch
                                                    // updates the order and advances emp_ntout by one.
                                                    if (gModalidade == "S")
                                                    {
                                                        // In this route the protocol field holds the note
                                                        // number itself.
                                                        objMovnf.nf_nrproto = objMovnf.nf_nota.ToString();
                                                        string msg = NG_Movnf.gravaNF(objMovnf, movests, listaDuplicatas, null, listaPgto, "", null, null, null, this.con);
                                                        if (msg == "OK")
                                                        {
                                                            // Placeholders are replaced as text; none of the
                                                            // names is a prefix of another, so the replacement
                                                            // order does not matter.
                                                            String sqlAtt = "UPDATE pedido SET p_nota = @nota, p_serie = @serie, p_emissao = @emissao, p_dtfat = @dtfat, p_statnf = @status, p_chavenf = @chavenf WHERE p_cod = @cod; UPDATE empresa SET emp_ntout=emp_ntout+1";
                                                            sqlAtt = sqlAtt.Replace("@nota", objMovnf.nf_nota.ToString()).Replace("@serie", "'" + textoSql(objMovnf.nf_serie) + "'");
                                                            sqlAtt = sqlAtt.Replace("@dtfat", "'" + DateTime.Now.ToShortDateString() + "'").Replace("@cod", objPedido.p_cod.ToString());
                                                            sqlAtt = sqlAtt.Replace("@emissao", "'" + objMovnf.nf_emissao.ToString() + "'");
                                                            sqlAtt = sqlAtt.Replace("@status", "'Autorizado o uso da NF-e'").Replace("@chavenf", "'" + objMovnf.nf_chavenf + "'");
                                                            msg = NG_Funcoes.att(sqlAtt, this.con);
                                                            if (msg == "OK")
                                                            {
                                                                // The number and series are set on the entry before
                                                                // atualizaStatus, whose authorized branch writes
                                                                // them to pedido_terc.
                                                                pt.p_nota = objMovnf.nf_nota;
                                                                pt.p_serie = objMovnf.nf_serie;
                                                                atualizaStatus("Autorizado Uso da NF-e", pt);
                                                            }
                                                            else
                                                            {
                                                                atualizaStatus(msg, pt);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            msgErro = "Não foi possível gravar a nota no banco de dados. ERRO: " + msg;
                                                            atualizaStatus(msgErro, pt);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // emp_pstnfeint is the root for the teste, avalidar,
                                                        // envio and enviadas\autorizados folders used below.
                                                        String xml = objEmpresa.emp_pstnfeint;

                                                        // The XML is first written to teste\{key}-nfe.xml;
                                                        // the later steps copy it from there.
                                                        XmlTextWriter writer = new XmlTextWriter(xml + @"\teste\" + objMovnf.nf_chavenf + "-nfe.xml", null);
                                                        writer.WriteStartDocument();
                                                        writer.WriteStartElement("NFe");
                                                        // The namespace is written as an attribute on the
                                                        // root NFe element.
                                                        writer.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

                                                        //Informações da NF-e
                                                        writer.WriteStartElement("infNFe");
                                                        // Only the exact value "3.10" gives that version;
                                                        // anything else, including empty, gives "4.00".
                                                        if (objEmpresa.emp_verxml == "3.10")
                                                        {
                                                            writer.WriteAttributeString("versao", "3.10");
                                                        }
                                                        else
                                                        {
                                                            writer.WriteAttributeString("versao", "4.00");
                                                        }
                                                        // The element Id is "NFe" followed by the access
                                                        // key.
                                                        writer.WriteAttributeString("Id", "NFe" + objMovnf.nf_chavenf);

                                                        //Identificação da NF-e
                                                        writer = NG_Movnf.cabecnfe310(objEmpresa, objMovnf, objPedido.particip, writer, objPedido.condic, st, con);
                                                        // The header builder returns the writer, or null on
                                                        // failure; with null, none of the following runs for
                                                        // this entry.
                                                        if (writer != null)
                                                        {
                                                            // Body builder by c_modxml: "N", "DE" or empty use
                                                            // the full notaeletronica310; "TI", "DS" and "NC"
                                                            // use their own builders; any other value ends the
                                                            // entry with a status.
                                                            if (objPedido.condic.c_modxml == "N" || objPedido.condic.c_modxml == "DE"
                                                                || objPedido.condic.c_modxml == "")
                                                            {
                                                                writer = NG_Movnf.notaeletronica310(objMovnf, movests, objPedido.particip, objEmpresa,
                                                                                                    objPedido.condic, listaDuplicatas, listaPgto, writer, "", st, histCalcICM, this.con);
                                                            }
                                                            else if (objPedido.condic.c_modxml == "TI")
                                                            {
                                                                writer = NG_Movnf.nfetransficms310(this.con, writer, movests, objMovnf, objEmpresa);
                                                            }
                                                            else if (objPedido.condic.c_modxml == "DS")
                                                            {
                                                                writer = NG_Movnf.nfedevsubstit310(this.con, writer, movests, objMovnf, objEmpresa);
                                                            }
                                                            else if (objPedido.condic.c_modxml == "NC")//NF Complementar
                                                            {
                                                                writer = NG_Movnf.nfe_complementar();
                                                            }
                                                            else
                                                            {
                                                                msgErro = "Erro na condição. Modelo do XML Não informado";
                                                                atualizaStatus(msgErro, pt);
                                                                continue;
                                                            }

                                                            // The two end elements close infNFe and NFe, and
                                                            // Close flushes the file; this must happen before
                                                            // File.Copy reads it.
                                                            if (writer != null)
                                                            {
                                                                writer.WriteEndElement();
                                                                //Fim das Informações da NF-e
                                                                writer.WriteEndElement();
                                                                writer.Close();

                                                                // For one emitter value, installments are dropped
                                                                // again here, after the XML was written, so none are
                                                                // saved.
                                                                if (objEmpresa.emp_emissor == "SAFRA")
                                                                {
                                                                    listaDuplicatas = null;
                                                                }

                                                                String sqlAtt = "";
                                                                //Grava na tabela Movnf
                                                                if (listaDuplicatas != null && listaDuplicatas.Count > 0 && objEmpresa.emp_tpdupl == "T")
                                                                {
                                                                    // With the separate counter, the increment runs
                                                                    // inside gravaNF, and the in-memory value is
                                                                    // advanced too so the boleto update below writes the
                                                                    // new number.
                                                                    sqlAtt = "UPDATE empresa SET emp_dupl=emp_dupl+1";
                                                                    objEmpresa.emp_dupl++;
                                                                }

                                                                // These stay empty unless the 'envio' step succeeds;
                                                                // the final update and enviaPDF read them.
                                                                string caminhoPdfEandamento = "";
                                                                string anoEandamento = "";
                                                                string mesEandamento = "";

                                                                // Saves the note, items, installments and payments
                                                                // together with sqlAtt; anything other than "OK"
                                                                // ends the entry before any file is copied.
                                                                string msg = NG_Movnf.gravaNF(objMovnf, movests, listaDuplicatas, null, listaPgto, sqlAtt, null, null, null, this.con);
                                                                if (msg == "OK")
                                                                {
                                                                    // Once the saved note's id is known, it is written
                                                                    // to the matching movim rows.
                                                                    objMovnf.nf_id = NG_Movnf.buscaIdNf(objMovnf, this.con);
                                                                    if (objMovnf.nf_id > 0)
                                                                    {
                                                                        // The date style is set to day-first so that the
                                                                        // short date string in the statement is read day
                                                                        // first.
                                                                        String sqlnfid = "set datestyle to 'DMY';"; //padrão para descrição do campo tipo date
                                                                        sqlnfid = sqlnfid + " UPDATE movim SET mv_nfid=@nf_id WHERE mv_nota=@nf_nota AND mv_serie='@nf_serie' AND mv_data='@nf_data' AND mv_lclvct=@nf_lclvct;";
                                                                        sqlnfid = sqlnfid.Replace("@nf_id", objMovnf.nf_id.ToString());
                                                                        sqlnfid = sqlnfid.Replace("@nf_nota", objMovnf.nf_nota.ToString());
                                                                        sqlnfid = sqlnfid.Replace("@nf_serie", textoSql(objMovnf.nf_serie));
                                                                        sqlnfid = sqlnfid.Replace("@nf_data", objMovnf.nf_data.ToShortDateString());
                                                                        sqlnfid = sqlnfid.Replace("@nf_lclvct", objMovnf.nf_lclvct.ToString());
                                                                        // The result of this update is not checked before
                                                                        // continuing.
                                                                        NG_Funcoes.att(sqlnfid, this.con);

                                                                        //ATUALIZA NF_ID NA TABELA DUPREC

                                                                        sqlnfid = "";
                                                                        // Each installment's id is written to the movim rows
                                                                        // that match its number, series, location and
                                                                        // history text.
                                                                        if (listaDuplicatas != null)
                                                                        {

                                                                            foreach (CL_Duprec dp in listaDuplicatas)
                                                                            {
                                                                                // The installment id is fetched with
                                                                                // NG_Duprec.buscaIDDuprec before its statement is
                                                                                // built.
                                                                                int dupId = NG_Duprec.buscaIDDuprec(dp, this.con);
                                                                                sqlnfid = "UPDATE movim SET mv_duprecid=@idDuprec WHERE mv_caddup='S' and mv_nota=@nf_nota AND mv_serie='@nf_serie' AND mv_lclvct=@nf_lclvct AND mv_hist2='@mv_hist2';";
                                                                                sqlnfid = sqlnfid.Replace("@idDuprec", dupId.ToString());
                                                                                sqlnfid = sqlnfid.Replace("@nf_nota", objMovnf.nf_nota.ToString());
                                                                                sqlnfid = sqlnfid.Replace("@nf_serie", textoSql(objMovnf.nf_serie));
                                                                                sqlnfid = sqlnfid.Replace("@nf_data", objMovnf.nf_data.ToShortDateString());
                                                                                sqlnfid = sqlnfid.Replace("@nf_lclvct", objMovnf.nf_lclvct.ToString());
                                                                                // The history text matched is "-{parcel}. Vcto: {due
                                                                                // date}", for example "-2. Vcto: " followed by
                                                                                // parcel 2's short date.
                                                                                sqlnfid = sqlnfid.Replace("@mv_hist2", "-" + dp.dup_parc + ". Vcto: " + dp.dup_vcto.ToShortDateString());
                                                                                NG_Funcoes.att(sqlnfid, this.con);
                                                                            }
                                                                        }
                                                                    }

                                                                    //Copia o arquivinho
                                                                    System.IO.File.Copy(xml + @"\teste\" + objMovnf.nf_chavenf + "-nfe.xml", xml + @"\avalidar\" + objMovnf.nf_chavenf + "-nfe.xml", true);

                                                                    // The 'avalidar' step uses the copy in avalidar; "E"
                                                                    // marks emission, gCampo names the counter column,
                                                                    // and p_tempoesp is the wait. Only "OK" leads to the
                                                                    // 'envio' step.
                                                                    msg = NG_Movnf.buscaRetornoAValidar(objMovnf.nf_chavenf, xml, 0, "avalidar", "E", objMovnf.nf_nota, gCampo, objEmpresa.emp_tpemis, objMovnf, movests, objEmpresa.parametros.p_tempoesp, null, "N", "N", this.con);
                                                                    if (msg == "OK")
                                                                    {
                                                                        // Only after validation succeeds is the same XML
                                                                        // copied to envio, overwriting any earlier copy.
                                                                        System.IO.File.Copy(xml + @"\teste\" + objMovnf.nf_chavenf + "-nfe.xml", xml + @"\envio\" + objMovnf.nf_chavenf + "-nfe.xml", true);

                                                                        msg = NG_Movnf.buscaRetornoAValidar(objMovnf.nf_chavenf, xml, 0, "envio", "E", objMovnf.nf_nota, gCampo, objEmpresa.emp_tpemis, objMovnf, movests, objEmpresa.parametros.p_tempoesp, null, "N", "N", this.con);
                                                                        if (msg == "OK")
                                                                        {
                                                                            // Year and month come from the note date, four and
                                                                            // two digits; month 3 gives "03".
                                                                            anoEandamento = objMovnf.nf_data.Year.ToString("0000");
                                                                            mesEandamento = objMovnf.nf_data.Month.ToString("00");
                                                                            // Path of the authorized XML, named
                                                                            // {key}-procnfe.xml, in the YYYYMM folder; it feeds
                                                                            // the archive copy, the PDF and the e-mail.
                                                                            caminhoPdfEandamento = xml + @"\enviadas\autorizados\" + anoEandamento + mesEandamento + @"\" + objMovnf.nf_chavenf + "-procnfe.xml";

                                                                            #region BOLETOS
                                                                            // Boletos are generated only when the condition has
                                                                            // c_boleto "S" and installments remain after the
                                                                            // emitter rules.
                                                                            if (objPedido.condic.c_boleto == "S" && listaDuplicatas != null && listaDuplicatas.Count > 0)
                                                                            {
                                                                                // The configured bank name maps to a bank number; an
                                                                                // unlisted name leaves 0 for the lookup.
                                                                                int codBanco = 0;
                                                                                if (objEmpresa.parametros.p_boletopa == "SICREDI")
                                                                                {
                                                                                    codBanco = 748;
                                                                                }
                                                                                else if (objEmpresa.parametros.p_boletopa == "BRADESCO")
                                                                                {
                                                                                    codBanco = 237;
                                                                                }
                                                                                else if (objEmpresa.parametros.p_boletopa == "BANRISUL")
                                                                                {
                                                                                    codBanco = 41;
                                                                                }
                                                                                else if (objEmpresa.parametros.p_boletopa == "UNICRED")
                                                                                {
                                                                                    codBanco = 136;
                                                                                }
                                                                                else if (objEmpresa.parametros.p_boletopa == "BB")
                                                                                {
                                                                                    codBanco = 1;
                                                                                }

                                                                                CL_Bancos objBanco = new NG_Bancos().buscaBanco(codBanco, "CODBANCO", "S", this.con);
                                                                                if (objBanco != null)
                                                                                {
                                                                                    // The boleto folder is emp_pasta plus a subfolder
                                                                                    // per bank number; with an unknown number the base
                                                                                    // folder is used.
                                                                                    string pastaBoleto = objEmpresa.emp_pasta;
                                                                                    string subPasta = "";
                                                                                    if (objBanco.bco_numero == 748)
                                                                                    {
                                                                                        subPasta = @"Dorlanex\Boletos\Sicredi";
                                                                                    }
                                                                                    else if (objBanco.bco_numero == 237)
                                                                                    {
                                                                                        subPasta = @"Dorlanex\Boletos\Bradesco";
                                                                                    }
                                                                                    else if (objBanco.bco_numero == 41)
                                                                                    {
                                                                                        subPasta = @"Dorlanex\Boletos\Banrisul";
                                                                                    }
                                                                                    else if (objBanco.bco_numero == 136)
                                                                                    {
                                                                                        subPasta = @"Dorlanex\Boletos\Unicred";
                                                                                    }
                                                                                    else if (objBanco.bco_numero == 1)
                                                                                    {
                                                                                        subPasta = @"Dorlanex\Boletos\BB";
                                                                                    }
                                                                                    if (subPasta != "")
                                                                                    {
                                                                                        // File.Exists returns false for a folder, so
                                                                                        // CreateDirectory runs each time; it does nothing if
                                                                                        // the folder is already there.
                                                                                        if (!System.IO.File.Exists(pastaBoleto + subPasta))
                                                                                        {
                                                                                            System.IO.Directory.CreateDirectory(pastaBoleto + subPasta);
                                                                                        }
                                                                                        pastaBoleto = pastaBoleto + subPasta;
                                                                                    }

                                                                                    foreach (CL_Duprec dp in listaDuplicatas)
                                                                                    {
                                                                                        // Only installments marked dup_receber get the bank,
                                                                                        // the generation time, status 2, the bank's
                                                                                        // operation, protest, fine and interest values, and
                                                                                        // the bank situation "01".
                                                                                        if (dp.dup_receber)
                                                                                        {
                                                                                            dp.dup_bco = objBanco.bco_cod;
                                                                                            dp.dup_gerbol = DateTime.Now;
                                                                                            dp.dup_stit = 2;
                                                                                            dp.dup_operc = objBanco.bco_operc;
                                                                                            dp.dup_sitbco = "01";
                                                                                            dp.dup_protes = objBanco.bco_dprot;
                                                                                            dp.dup_multa = objBanco.bco_multa;
                                                                                            dp.dup_mora = objBanco.bco_mora;
                                                                                            // An empty bco_carne is set to "N" before geraBoleto
                                                                                            // reads the bank.
                                                                                            objBanco.bco_carne = (objBanco.bco_carne == "" ? "N" : objBanco.bco_carne);
                                                                                        }
                                                                                    }
                                                                                    // Generates the boleto files into pastaBoleto, then
                                                                                    // saves the installments together with an empresa
                                                                                    // update that writes the in-memory emp_dupl and
                                                                                    // emp_duplpg.
                                                                                    NG_Duprec.geraBoleto(objBanco, objEmpresa, listaDuplicatas, pastaBoleto, "N", this.con);
                                                                                    string sqlEmpresa = "UPDATE empresa SET emp_dupl=" + objEmpresa.emp_dupl + ", emp_duplpg=" + objEmpresa.emp_duplpg;
                                                                                    string retBoleto = NG_Duprec.gravaDuprec(listaDuplicatas, sqlEmpresa, 1, this.con);
                                                                                    // A failure here ends the entry with an error
                                                                                    // status, although the note has already been saved
                                                                                    // and sent.
                                                                                    if (retBoleto != "OK")
                                                                                    {
                                                                                        msgErro = "Não foi possível gerar os boletos";
                                                                                        atualizaStatus(msgErro, pt);
                                                                                        continue;
                                                                                    }
                                                                                    // With 9 or fewer installments, they are read back
                                                                                    // by installment number, note, client and ISO date;
                                                                                    // a null result only records a status.
                                                                                    if (listaDuplicatas.Count <= 9)
                                                                                    {
                                                                                        string complDup = " WHERE dup_cod=" + objMovnf.nf_dupl + " AND dup_nota=" + objMovnf.nf_nota + " AND dup_codcli=" + objMovnf.nf_clicod + " AND dup_emis='" + objMovnf.nf_data.ToString("yyyy-MM-dd") + "'";
                                                                                        List<CL_Duprec> listaBoletos = new NG_Duprec().buscaDuprec(complDup, this.con);
                                                                                        if (listaBoletos == null)
                                                                                        {
                                                                                            msgErro = "Não foi possível identificar o caminho atualizado do boleto PDF";
                                                                                            atualizaStatus(msgErro, pt);
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            #endregion
                                                                        }
                                                                        else if (msg == "Nota Fiscal Denegada")
                                                                        {
                                                                            // A denied note keeps its saved rows; the entry ends
                                                                            // with a status.
                                                                            msgErro = "NFe Denegada";
                                                                            atualizaStatus(msgErro, pt);
                                                                            continue;
                                                                        }
                                                                        else if (msg == "Tempo avalidar")
                                                                        {
                                                                            msgErro = "Tempo de Espera do retorno do XML AVALIDAR esgotado: " + msg;
                                                                            atualizaStatus(msgErro, pt);
                                                                            // On a timeout or another return, the saved note is
                                                                            // removed with excluiNF before moving on.
                                                                            msg = NG_Movnf.excluiNF(objMovnf, null, "S", "", this.con);
                                                                            continue;
                                                                        }
                                                                        else if (msg == "Tempo envio")
                                                                        {
                                                                            msgErro = "Tempo de Espera do retorno do XML ENVIO esgotado: " + msg;
                                                                            atualizaStatus(msgErro, pt);
                                                                            msg = NG_Movnf.excluiNF(objMovnf, null, "S", "", this.con);
                                                                            continue;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Any other return from the 'envio' step is handled
                                                                            // like a timeout: status, removal and next entry.
                                                                            msgErro = "Tempo de Espera do retorno do XML AVALIDAR esgotado: " + msg;
                                                                            atualizaStatus(msgErro, pt);
                                                                            msg = NG_Movnf.excluiNF(objMovnf, null, "S", "", this.con);
                                                                            continue;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // A failed 'avalidar' step also removes the saved
                                                                        // note.
                                                                        msgErro = "Tempo de Espera do retorno do XML AVALIDAR esgotado: " + msg;
                                                                        atualizaStatus(msgErro, pt);
                                                                        msg = NG_Movnf.excluiNF(objMovnf, null, "S", "", this.con);
                                                                        continue;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // gravaNF failed, so only the XML in teste exists
                                                                    // for this entry.
                                                                    msgErro = "Não foi possível gravar a nota no banco de dados. Nota não foi validada. ERRO: " + msg;
                                                                    atualizaStatus(msgErro, pt);
                                                                    continue;
                                                                }

                                                                // Final updates run only for the four emission types
                                                                // listed and an "OK" result; for other types the
                                                                // note is saved and sent but these updates, the
                                                                // archive copy and the PDF are skipped.
                                                                if (nfoi == "N" && (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "E" || objEmpresa.emp_tpemis == "4.00-N" || objEmpresa.emp_tpemis == "4.00NC") && msg == "OK")
                                                                {
                                                                    sqlAtt = "set datestyle to 'DMY'; ";
                                                                    string sqlCli;
                                                                    // sqlCli targets a linked order in another branch
                                                                    // database. It ends with " WHERE", and one " p_cod=N
                                                                    // OR" is added when p_pedfil is set.
                                                                    sqlCli = "UPDATE pedido SET p_notafil=" + objMovnf.nf_nota + ", p_dtnotafil='" + objMovnf.nf_data.ToString("yyyy-MM-dd") + "' WHERE";
                                                                    if (objPedido.p_pedfil != 0)
                                                                    {
                                                                        sqlCli = sqlCli + " p_cod=" + objPedido.p_pedfil + " OR";
                                                                    }
                                                                    // Order update with number, series, emission,
                                                                    // billing date, p_idstatus 0, the status text and
                                                                    // the key, run on this branch.
                                                                    sqlAtt = sqlAtt + "UPDATE pedido SET p_nota=@nota, p_serie=@serie, p_emissao=@emissao, p_dtfat=@dtfat, p_idstatus=@p_idstatus, p_statnf=@status, p_chavenf=@chavenf WHERE p_cod=@cod;";
                                                                    sqlAtt = sqlAtt.Replace("@nota", objMovnf.nf_nota.ToString()).Replace("@serie", "'" + textoSql(objMovnf.nf_serie) + "'");
                                                                    sqlAtt = sqlAtt.Replace("@dtfat", "'" + DateTime.Now.ToShortDateString() + "'").Replace("@cod", objPedido.p_cod.ToString());
                                                                    sqlAtt = sqlAtt.Replace("@emissao", "'" + objMovnf.nf_emissao.ToString() + "'").Replace("@p_idstatus", "0");
                                                                    sqlAtt = sqlAtt.Replace("@status", "'Autorizado Uso da NF-e'").Replace("@chavenf", "'" + objMovnf.nf_chavenf + "'");
                                                                    msg = NG_Funcoes.att(sqlAtt, this.con);
                                                                    // The queue entry and the order take the issued
                                                                    // number and series so that atualizaStatus and
                                                                    // enviaEmail show them.
                                                                    pt.p_nota = objMovnf.nf_nota;
                                                                    pt.p_serie = objMovnf.nf_serie;
                                                                    objPedido.p_nota = objMovnf.nf_nota;
                                                                    objPedido.p_serie = objMovnf.nf_serie;

                                                                    // The XML is archived without overwrite, so an
                                                                    // existing file with that name throws and ends the
                                                                    // pass in the outer catch.
                                                                    System.IO.File.Copy(caminhoPdfEandamento, @"C:\ERP\XML_Notas\" + objMovnf.nf_chavenf + "-procNFe.xml");
                                                                    atualizaStatus("Autorizado Uso da NF-e", pt);
                                                                    // Status comes first, then enviaPDF renders and
                                                                    // uploads the PDF and e-mails the participant.
                                                                    enviaPDF(caminhoPdfEandamento, objMovnf, objEmpresa, anoEandamento, mesEandamento, objPedido, pt.p_tipo, 0);
                                                                    if (msg == "OK")
                                                                    {
                                                                        // Compares with the bare prefix to tell whether
                                                                        // p_pedfil added a condition. Substring then removes
                                                                        // the trailing "OR", so p_pedfil 88 leaves "...
                                                                        // WHERE p_cod=88 ".
                                                                        if (sqlCli != "UPDATE pedido SET p_notafil=" + objMovnf.nf_nota + ", p_dtnotafil='" + objMovnf.nf_data.ToString("yyyy-MM-dd") + "' WHERE")
                                                                        {
                                                                            sqlCli = sqlCli.Substring(0, sqlCli.Length - 2);
                                                                            // The linked branch comes from parametros.p_codfil;
                                                                            // its connection string is built and encrypted the
                                                                            // same way as this.con.
                                                                            CL_Filial objFilial = new NG_Filial().buscaFilial(objEmpresa.parametros.p_codfil, this.con);
                                                                            if (objFilial != null)
                                                                            {
                                                                                String nConWeb = "";
                                                                                nConWeb = objFilial.f_host.ToString().Trim();
                                                                                nConWeb = nConWeb + "*" + objFilial.f_porta.ToString().Trim();
                                                                                nConWeb = nConWeb + "*" + objFilial.f_user.ToString().Trim();
                                                                                nConWeb = nConWeb + "*" + objFilial.f_senhadb.ToString().Trim();
                                                                                nConWeb = nConWeb + "*" + objFilial.f_bd.ToString().Trim();
                                                                                nConWeb = MD5Crypt.Criptografar(nConWeb);

                                                                                msg = NG_Funcoes.att(sqlCli, nConWeb);
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // If the order update failed, a notice is sent and
                                                                        // the form is asked to close, which also switches
                                                                        // the timer off in FormClosing.
                                                                        enviaWhats("Não foi possível buscar os dados da empresa app. " + msg, null);
                                                                        Close();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Records the last msgErro from the item loop or the
                                                    // missing-parcels check.
                                                    atualizaStatus(msgErro, pt);
                                                }
                                            }
                                            else
                                            {
                                                msgErro = "Não foi possível buscar os dados do usuário";
                                                atualizaStatus(msgErro, pt);
                                            }
                                        }
                                        else
                                        {
                                            msgErro = "Não foi possível buscar as formas de pagamento do pedido";
                                            atualizaStatus(msgErro, pt);
                                        }
                                    }
                                    #endregion
                                    #region CANCELAMENTO
                                    else if (pt.p_tipo == "CANCELAR")
                                    {
                                        // The note to cancel is found by the entry's number and
                                        // series, with nf_tipo 2 and nf_empresa 'S'; its items are
                                        // loaded by nf_id for the steps below.
                                        CL_Movnf movnf = new NG_Movnf().buscaNf("WHERE nf_nota=" + pt.p_nota + " AND nf_tipo=2 AND nf_empresa='S' AND nf_serie='" + textoSql(pt.p_serie) + "'", this.con);
                                        if (movnf != null)
                                        {
                                            String xml = objEmpresa.emp_pstnfeint;
                                            movnf.movest = new NG_Movest().buscaMovest("WHERE mov_nfid=" + movnf.nf_id, this.con);

                                            XmlTextWriter writer = null;
                                            // cancelaNF writes the cancellation XML, which is then
                                            // taken from teste\{key}-env-canc.xml; a null writer
                                            // records a status.
                                            writer = NG_Movnf.cancelaNF(movnf, objEmpresa, xml, this.con);
                                            if (writer != null)
                                            {
                                                System.IO.File.Copy(xml + @"\teste\" + movnf.nf_chavenf + "-env-canc.xml", xml + @"\avalidar\" + movnf.nf_chavenf + "-env-canc.xml", true);

                                                // The same two steps as emission, with "C" and no
                                                // counter column: the avalidar copy first, then the
                                                // envio copy only if it returned "OK".
                                                string msg = NG_Movnf.buscaRetornoAValidar(movnf.nf_chavenf, xml, 0, "avalidar", "C", movnf.nf_nota, "", objEmpresa.emp_tpemis, movnf, movnf.movest, objEmpresa.parametros.p_tempoesp, null, "N", "N", this.con);
                                                if (msg == "OK")
                                                {
                                                    System.IO.File.Copy(xml + @"\teste\" + movnf.nf_chavenf + "-env-canc.xml", xml + @"\envio\" + movnf.nf_chavenf + "-env-canc.xml", true);

                                                    msg = NG_Movnf.buscaRetornoAValidar(movnf.nf_chavenf, xml, 0, "envio", "C", movnf.nf_nota, "", objEmpresa.emp_tpemis, movnf, movnf.movest, objEmpresa.parametros.p_tempoesp, null, "N", "N", this.con);
                                                    if (msg == "OK")
                                                    {
                                                        // Builds one batch of statements, each ending in
                                                        // ';', so they can be joined and the final order
                                                        // update appended.
                                                        String nota = "";

                                                        foreach (CL_Movest mov in movnf.movest)
                                                        {
                                                            // For emitters other than one listed value, stock
                                                            // moves back: est_campo goes down and est_pratel
                                                            // goes up by the item quantity. For that value, the
                                                            // item's order has its number, emission, series and
                                                            // billing date cleared instead.
                                                            if (objEmpresa.emp_emissor != "EXCLUSIVE")
                                                            {
                                                                // Quantities are written with two decimals and a
                                                                // dot, so 2,5 becomes "2.50" whatever the culture.
                                                                nota = nota + "UPDATE est SET est_campo=est_campo - " + mov.mov_qtdade.ToString("F2").Replace(",", ".") + ", est_pratel=est_pratel + " + mov.mov_qtdade.ToString("F2").Replace(",", ".") + " WHERE est_cod='" + textoSql(mov.est_cod) + "';";
                                                            }
                                                            else
                                                            {
                                                                nota = nota + "UPDATE pedido SET p_nota=0, p_emissao=null, p_serie=null, p_dtfat=null WHERE p_cod=" + mov.mov_pedido + ";";
                                                            }
                                                        }

                                                        String snn = movnf.nf_data.Year.ToString("0000");
                                                        String snn2 = movnf.nf_data.Month.ToString("00");
                                                        // The event file uses the note's own year and month
                                                        // folder, not the current one.
                                                        String caminhoCanc = xml + @"\enviadas\autorizados\" + snn + snn2 + @"\" + movnf.nf_chavenf + "_110111_01-procEventoNFe.xml";
                                                        // Archived without overwrite; an existing file with
                                                        // that name throws and ends the pass in the outer
                                                        // catch.
                                                        System.IO.File.Copy(caminhoCanc, @"C:\ERP\XML_Notas\" + movnf.nf_chavenf + "_110111_01-procEventoNFe.xml");

                                                        atualizaStatus("NF-e Cancelada", pt);
                                                        enviaPDF(caminhoCanc, movnf, objEmpresa, snn, snn2, objPedido, pt.p_tipo, 0);

                                                        // The order's key is marked with the "-canc-001"
                                                        // suffix after the stock or order statements.
                                                        nota = nota + "UPDATE pedido SET p_chavenf='@chavenf' WHERE p_cod=@p_cod";
                                                        nota = nota.Replace("@chavenf", movnf.nf_chavenf + "-canc-001").Replace("@p_cod", objPedido.p_cod.ToString());
                                                        NG_Funcoes.att(nota, this.con);
                                                    }
                                                    else
                                                    {
                                                        msgErro = "NF-e autorizada o uso.<br>Não foi possível realizar o cancelamento da nota fiscal. Erro: " + msg;
                                                        atualizaStatus(msgErro, pt);
                                                    }
                                                }
                                                else
                                                {
                                                    msgErro = "NF-e autorizada o uso.<br>Não foi possível realizar o cancelamento da nota fiscal. Erro: Tempo de Espera do retorno do XML AVALIDAR esgotado: " + msg;
                                                    atualizaStatus(msgErro, pt);
                                                }
                                            }
                                            else
                                            {
                                                msgErro = "NF-e autorizada o uso.<br>Não foi possível gerar o arquivo xml de cancelamento";
                                                atualizaStatus(msgErro, pt);
                                            }
                                        }
                                        else
                                        {
                                            msgErro = "NF-e autorizada o uso.<br>Não foi possível buscar os dados da nota fiscal para realizar o cancelamento";
                                            atualizaStatus(msgErro, pt);
                                        }
                                    }
                                    #endregion
                                    #region CARTA DE CORRECÃO
                                    else if (pt.p_tipo == "CARTA_CORRECAO")
                                    {
                                        // The correction letter is attached to the note found by
                                        // number and series, as in cancellation.
                                        CL_Movnf movnf = new NG_Movnf().buscaNf("WHERE nf_nota=" + pt.p_nota + " AND nf_tipo=2 AND nf_empresa='S' AND nf_serie='" + textoSql(pt.p_serie) + "'", this.con);
                                        if (movnf != null)
                                        {
                                            // buscaCodigo gives the next sequence number for this
                                            // note; 0 or less means none is available.
                                            int codigo = NG_CartaCorrecao.buscaCodigo(movnf.nf_nota, movnf.nf_serie, this.con);
                                            if (codigo > 0)
                                            {
                                                CL_CartaCorrecao cce = new CL_CartaCorrecao();
                                                // Event id "ID110110" + key + two-digit sequence;
                                                // sequence 1 ends in "01".
                                                cce.c_chavecta = "ID110110" + movnf.nf_chavenf + codigo.ToString("00");
                                                cce.c_chavenfe = movnf.nf_chavenf;
                                                cce.c_data = DateTime.Now;
                                                cce.c_desc = pt.p_correcao;
                                                cce.c_nfe = Convert.ToInt32(movnf.nf_nota);
                                                cce.c_numero = codigo;
                                                cce.c_serie = movnf.nf_serie;

                                                // Descriptions shorter than 15 characters are
                                                // rejected before any file is written.
                                                if (cce.c_desc.Length >= 15)
                                                {
                                                    String xml = objEmpresa.emp_pstnfeint;
                                                    // The envEvento root and its version are written
                                                    // here; geraXmlCCe writes the rest, and the single
                                                    // end element below closes the root.
                                                    XmlTextWriter writer = new XmlTextWriter(xml + @"\teste\" + cce.c_chavenfe + "-env-cce.xml", null);

                                                    writer.WriteStartDocument();
                                                    writer.WriteStartElement("envEvento");
                                                    writer.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                                                    writer.WriteAttributeString("versao", "1.00");

                                                    writer = NG_CartaCorrecao.geraXmlCCe(writer, cce, objEmpresa, this.con);
                                                    if (writer != null)
                                                    {
                                                        writer.WriteEndElement();
                                                        writer.Close();
                                                        // The same avalidar-then-envio sequence as the other
                                                        // paths, using buscaRetornoValidar.
                                                        System.IO.File.Copy(xml + @"\teste\" + cce.c_chavenfe + "-env-cce.xml", xml + @"\avalidar\" + cce.c_chavenfe + "-env-cce.xml", true);

                                                        string msg = NG_CartaCorrecao.buscaRetornoValidar(cce.c_chavenfe, xml, 0, "avalidar", cce.c_nfe, cce.c_serie, objEmpresa.emp_tpemis, cce, this.con);
                                                        if (msg == "OK")
                                                        {
                                                            System.IO.File.Copy(xml + @"\teste\" + cce.c_chavenfe + "-env-cce.xml", xml + @"\envio\" + cce.c_chavenfe + "-env-cce.xml", true);

                                                            msg = NG_CartaCorrecao.buscaRetornoValidar(cce.c_chavenfe, xml, 0, "envio", cce.c_nfe, cce.c_serie, objEmpresa.emp_tpemis, cce, this.con);
                                                            if (msg == "OK")
                                                            {
                                                                String sqlAtt = "";

                                                                // Unlike cancellation, the folder uses the current
                                                                // year and month.
                                                                string snn = DateTime.Now.Year.ToString("0000");
                                                                String snn2 = DateTime.Now.Month.ToString("00");
                                                                // File name {key}_{NN}-procEventoNFe.xml with a
                                                                // two-digit sequence, for example "_02".
                                                                string caminhoCCe = xml + @"\enviadas\autorizados\" + snn + snn2 + @"\" + cce.c_chavenfe + "_" + cce.c_numero.ToString("00") + "-procEventoNFe.xml";
                                                                System.IO.File.Copy(caminhoCCe, @"C:\ERP\XML_Notas\" + cce.c_chavenfe + "_" + cce.c_numero.ToString("00") + "-procEventoNFe.xml");

                                                                // Success uses the authorized status text, so
                                                                // atualizaStatus writes the entry's existing number
                                                                // and series to pedido_terc.
                                                                atualizaStatus("Autorizado Uso da NF-e", pt);
                                                                enviaPDF(caminhoCCe, movnf, objEmpresa, snn, snn2, objPedido, pt.p_tipo, cce.c_numero);
                                                                // p_chavecce is the key + "_" + the sequence without
                                                                // padding, for example "_2".
                                                                sqlAtt = "UPDATE pedido SET p_chavecce='@chavenf' WHERE p_cod=@p_cod";
                                                                sqlAtt = sqlAtt.Replace("@chavenf", cce.c_chavenfe + "_" + cce.c_numero).Replace("@p_cod", objPedido.p_cod.ToString());
                                                                NG_Funcoes.att(sqlAtt, this.con);
                                                            }
                                                            else
                                                            {
                                                                msgErro = "Erro ao validar a CC-e. Retorno: " + msg;
                                                                atualizaStatus(msgErro, pt);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            msgErro = "Erro ao gerar a carta de correção: Erro: " + msg;
                                                            atualizaStatus(msgErro, pt);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        msgErro = "Erro ao gerar a carta de correção";
                                                        atualizaStatus(msgErro, pt);
                                                    }
                                                }
                                                else
                                                {
                                                    msgErro = "Descrição da carta de correção muito curta";
                                                    atualizaStatus(msgErro, pt);
                                                }
                                            }
                                            else
                                            {
                                                msgErro = "Não foi possível localizar o próximo código da carta de correção";
                                                atualizaStatus(msgErro, pt);
                                            }
                                        }
                                        else
                                        {
                                            msgErro = "Não foi possível buscar os dados da nota fiscal para realizar o cancelamento";
                                            atualizaStatus(msgErro, pt);
                                        }
                                    }
                                    #endregion
                                    #endregion
                                }
                                else
                                { msgErro = "Não foi possível buscar os dados do participante"; atualizaStatus(msgErro, pt); }
                            }
                            else
                            { msgErro = "Não foi possível buscar os itens do pedido"; atualizaStatus(msgErro, pt); }
                        }
                        else
                        { msgErro = "Não foi possível buscar os dados do pedido"; atualizaStatus(msgErro, pt); }
                    }
                }
                // After a full pass the timer resumes, so the next tick reloads the queue.
                this.timer1.Enabled = true;
            }
            catch (Exception e)
            {
                // Logged against the connection of the entry that failed; the remaining entries
                // wait for the next pass.
                NG_Funcoes.gravaErro(e.ToString(), this.con);
                this.timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Locates or renders the PDF for the action, uploads it by FTP and e-mails the
        /// participant. Here objPedidoTerc is the branch order (CL_Pedido) and hides the field
        /// inside this method.
        /// </summary>
        private void enviaPDF(string caminhoNFeAutorizada, CL_Movnf objMovnf, CL_Empresa objEmpresa, String ano, String mes, CL_Pedido objPedidoTerc, string tipo, int cce)
        {
            #region EMAIL
            try
            {
                bool continua = false;
                // The PDF folder is enviadas\autorizados\{YYYYMM}\PDF under the emitter root,
                // created if missing.
                String caminhoPdf = objEmpresa.emp_pstnfeint + @"\enviadas\autorizados\" + ano + mes + @"\PDF";
                if (!System.IO.Directory.Exists(caminhoPdf))
                {
                    System.IO.Directory.CreateDirectory(caminhoPdf);
                }
                caminhoPdf = caminhoPdf + @"\NF-e_" + objMovnf.nf_chavenf + ".pdf";
                if (tipo == "EMISSAO")
                {
                    // For emission, only model "55" gets a rendered DANFE from the authorized XML;
                    // other models leave continua false, so nothing is uploaded or e-mailed.
                    if (objMovnf.nf_moddoc == "55")
                    {
                        var viewModel = DanfeSharp.Modelo.DanfeViewModelCreator.CriarDeArquivoXml(caminhoNFeAutorizada);

                        using (var danfe = new DanfeSharp.Danfe(viewModel))
                        {
                            danfe.Gerar();
                            // danfe is disposed by the using block once the file has been saved.
                            danfe.Salvar(caminhoPdf);
                            continua = true;
                        }
                    }
                }
                else if (tipo == "CANCELAR")
                {
                    continua = true;
                    // The branch CNPJ with dots, slash and dash removed names the folder;
                    // "AA.BBB/CCCC-DD" becomes "AABBBCCCCDD".
                    string cnpjempresa = objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                    // The cancellation PDF is expected to be produced outside this form under
                    // C:\ERP\PDF_Notas; it waits once, 5 seconds on the UI thread, before giving
                    // up.
                    caminhoPdf = @"C:\ERP\PDF_Notas\" + cnpjempresa + @"\" + ano + mes + @"\" + objMovnf.nf_chavenf + "-canc-001.pdf";
                    if (!File.Exists(caminhoPdf))
                    {
                        System.Threading.Thread.Sleep(5000);
                        if (!File.Exists(caminhoPdf))
                        {
                            continua = false;
                        }
                    }
                }
                else if (tipo == "CARTA_CORRECAO")
                {
                    continua = true;
                    string cnpjempresa = objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                    // The correction PDF name carries the sequence in three digits, 2 giving
                    // "-cce-002".
                    caminhoPdf = @"C:\ERP\PDF_Notas\" + cnpjempresa + @"\" + ano + mes + @"\" + objMovnf.nf_chavenf + "-cce-" + cce.ToString("000") + ".pdf";
                    if (!File.Exists(caminhoPdf))
                    {
                        System.Threading.Thread.Sleep(5000);
                        if (!File.Exists(caminhoPdf))
                        {
                            continua = false;
                        }
                    }
                }

                if (continua)
                {
                    string cnpjempresa = objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", "");
                    // Remote folder XML/{CNPJ digits}/{YYYYMM} under www, created level by level
                    // before the upload.
                    string caminhoRemotoDir = "XML/" + cnpjempresa + "/" + ano + mes;
                    CriarDiretorioFtp(caminhoRemotoDir);

                    string caminhoArquivoRemoto = "";
                    if (tipo != "CARTA_CORRECAO")
                    {
                        // The remote name is NF-e_{key}.pdf, plus "_{sequence}" for a correction
                        // letter.
                        caminhoArquivoRemoto = (ftpUrl + "/www/" + caminhoRemotoDir + "/NF-e_" + objMovnf.nf_chavenf + ".pdf");
                    }
                    else
                    {
                        caminhoArquivoRemoto = (ftpUrl + "/www/" + caminhoRemotoDir + "/NF-e_" + objMovnf.nf_chavenf + "_" + cce + ".pdf");
                    }
                    EnviarArquivoFtp(caminhoPdf, caminhoArquivoRemoto);

                    // E-mail goes out when either address is filled; both are joined with ';', and
                    // enviaEmail skips the blank parts.
                    if (objPedidoTerc.particip.p_email != "" || objPedidoTerc.particip.p_email2 != "")
                    {
                        enviaEmail(objPedidoTerc.particip.p_nome, objPedidoTerc.particip.p_email + ";" + objPedidoTerc.particip.p_email2, caminhoNFeAutorizada, (continua ? caminhoPdf : ""), objEmpresa, objMovnf, tipo);
                    }
                }
            }
            catch (Exception e)
            {
                // A folder error, a render error or a missing Exists check result lands here and
                // skips both the upload and the e-mail.
                NG_Funcoes.gravaErro(e.ToString(), con);
            }
            #endregion
        }

        /// <summary>
        /// Sends the XML and the optional PDF to the participant's addresses through SMTP on the
        /// host of ftpUrl, with a subject and HTML body chosen by tipo.
        /// </summary>
        private void enviaEmail(string p_nome, string p_email, string caminhoNFeAutorizada, string caminhoPdf, CL_Empresa objEmpresa, CL_Movnf objMovnf, string tipo)
        {
            try
            {
                SmtpClient mySmtpClient = new SmtpClient();
                mySmtpClient.Host = new Uri(ftpUrl).Host; // the host of the connection setting, as the FTP
                // Port 587 with SSL on; the password comes from Program.smtpSenha.
                mySmtpClient.Port = 587;
                mySmtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                mySmtpClient.EnableSsl = true;
                mySmtpClient.Credentials = new NetworkCredential("noreply@empresa.example", Program.smtpSenha);

                string[] emails = p_email.Split(';');

                MailMessage mailMessage = new MailMessage();
                mailMessage.From = new MailAddress("noreply@empresa.example", objEmpresa.emp_fantas, Encoding.UTF8);

                // Blank parts after the split are skipped, so "first;" gives one recipient.
                for (int i = 0; i < emails.Count(); i++)
                {
                    if (emails[i].Trim() != "")
                    {
                        mailMessage.To.Add(new MailAddress(emails[i].Trim(), p_nome, Encoding.UTF8));
                    }
                }

                // A fixed hidden copy goes to a company mailbox.
                mailMessage.Bcc.Add(new MailAddress("nfe@empresa.example", objEmpresa.emp_fantas, Encoding.UTF8));

                // Both files are attached as octet streams, so their content type is not inferred.
                Attachment a = new Attachment(caminhoNFeAutorizada, System.Net.Mime.MediaTypeNames.Application.Octet);
                mailMessage.Attachments.Add(a);

                if (caminhoPdf != "")
                {
                    Attachment b = new Attachment(caminhoPdf, System.Net.Mime.MediaTypeNames.Application.Octet);
                    mailMessage.Attachments.Add(b);
                }

                // Subject and body show the queue entry's p_nota and p_serie from the field, not
                // the values in objMovnf.
                if (tipo == "EMISSAO")
                {
                    mailMessage.Subject = "NF-e " + objPedidoTerc.p_nota + " - " + objEmpresa.emp_nome;
                    mailMessage.Body = "Você está recebendo a NF-e";
                }
                else if (tipo == "CANCELAR")
                {
                    mailMessage.Subject = "Cancelamento NF-e " + objPedidoTerc.p_nota + " - " + objEmpresa.emp_nome;
                    mailMessage.Body = "Você está recebendo o cancelamento da NF-e";
                }
                else if (tipo == "CARTA_CORRECAO")
                {
                    mailMessage.Subject = "Carta de Correção NF-e " + objPedidoTerc.p_nota + " - " + objEmpresa.emp_nome;
                    mailMessage.Body = "Você está recebendo a carta de correção da NF-e";
                }

                // The body adds number, series, the note total with two decimals, the current time
                // as dd/MM/yyyy HH:mm, and the company name.
                mailMessage.Body = mailMessage.Body + "<br><b>Nº</b>: " + objPedidoTerc.p_nota + "<br><b>Série</b>: " + objPedidoTerc.p_serie + "<br><b>Valor</b>: R$ " + objMovnf.nf_totnota.ToString("F2") + "<br><b>Data de Emissão</b>: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + "<br><b>Empresa</b>: " + objEmpresa.emp_nome + ".";
                mailMessage.Body = mailMessage.Body + "<br><br><br>Este é um e-mail enviado automático pelo sistema ERP Dorlanex e NÃO DEVE SER RESPONDIDO, para isso, utilize os meios de contato do emitente!";
                mailMessage.IsBodyHtml = true;

                mailMessage.BodyEncoding = Encoding.UTF8;
                // The later assignment is the one in effect, so the body is encoded as ISO-8859-1.
                mailMessage.BodyEncoding = Encoding.GetEncoding("ISO-8859-1");
                mailMessage.Priority = System.Net.Mail.MailPriority.High;
                // Send blocks until the server answers; failures are logged by the catch.
                mySmtpClient.Send(mailMessage);
            }
            catch (Exception e)
            {
                NG_Funcoes.gravaErro(e.ToString(), con);
            }
        }

        /// <summary>
        /// Uploads the local PDF to the given FTP URL with SSL. The whole file is read into memory
        /// and its length is sent as ContentLength.
        /// </summary>
        private void EnviarArquivoFtp(string caminhoPdf, string caminhoArquivoRemoto)
        {
            try
            {
                // Cria a requisição FTP
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(caminhoArquivoRemoto);
                request.Method = WebRequestMethods.Ftp.UploadFile;

                // Define as credenciais
                request.Credentials = new NetworkCredential(usuario, senha);
                request.EnableSsl = true;

                // Lê os bytes do arquivo PDF no caminho especificado e converte para um array de bytes
                byte[] fileContent = File.ReadAllBytes(caminhoPdf);

                request.ContentLength = fileContent.Length;

                // Envia os bytes para o servidor
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(fileContent, 0, fileContent.Length);
                }
            }
            catch (Exception erro)
            {
                // Any failure is caught with nothing logged or returned, so enviaPDF goes on to
                // the e-mail either way.
                erro.ToString();
            }
        }

        /// <summary>
        /// Creates each missing level of the remote path in turn. For "XML/A/B", it checks www/XML,
        /// then www/XML/A, then www/XML/A/B under the FTP host.
        /// </summary>
        private void CriarDiretorioFtp(string caminhoRemoto)
        {
            // Divida o caminho remoto em partes
            string[] partesCaminho = caminhoRemoto.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

            // Crie cada diretório um por um
            string caminhoAtual = (ftpUrl + @"www/").TrimEnd('/');
            foreach (string parte in partesCaminho)
            {
                caminhoAtual += "/" + parte;

                // A listing that succeeds means the level exists; a 550-type "file unavailable"
                // reply means it is created. Any other WebException is rethrown to enviaPDF.
                try
                {
                    // Verifique se o diretório já existe
                    VerificarDiretorioFtp(caminhoAtual);
                }
                catch (WebException ex)
                {
                    // Se o diretório não existir, crie-o
                    if (ex.Response is FtpWebResponse response && response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                    {
                        CriarDiretorioNoFtp(caminhoAtual);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Issues MakeDirectory for one level; the response is disposed at once, and an error reply
        /// throws to CriarDiretorioFtp.
        /// </summary>
        private void CriarDiretorioNoFtp(string caminho)
        {
            // Cria a solicitação para criar o diretório no FTP
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(caminho);
            request.Method = WebRequestMethods.Ftp.MakeDirectory;
            request.Credentials = new NetworkCredential(usuario, senha);
            request.EnableSsl = true;

            // Envia a solicitação
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            {
                // Não é necessário fazer nada além de verificar se o diretório foi criado com sucesso
            }
        }

        /// <summary>
        /// Lists the directory only to test that it exists; a missing directory makes GetResponse
        /// throw the WebException that CriarDiretorioFtp checks.
        /// </summary>
        private void VerificarDiretorioFtp(string caminho)
        {
            // Cria a solicitação para listar os diretórios no FTP
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(caminho);
            request.Method = WebRequestMethods.Ftp.ListDirectory;
            request.Credentials = new NetworkCredential(usuario, senha);
            request.EnableSsl = true;

            // Envia a solicitação
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            {
                // Não é necessário fazer nada além de verificar se o diretório pode ser listado com sucesso
            }
        }

        /// <summary>
        /// Records an outcome in two places: the branch order's p_statnf through this.con, keyed by
        /// p_pedido, and the pedido_terc row through conApp, keyed by p_id. It must run after con
        /// is set for the same entry.
        /// </summary>
        private void atualizaStatus(String statusNfe, CL_PedidoTerc objPedidoTerc)
        {
            try
            {
                String sqlAtt = "UPDATE pedido SET p_statnf='" + textoSql(statusNfe) + "' WHERE p_cod=" + objPedidoTerc.p_pedido;
                NG_Funcoes.att(sqlAtt, this.con);

                // The exact status texts decide the branch: any text other than the two success
                // texts marks 'ERRO NA EMISSAO' with the attempt time.
                if (statusNfe != "Autorizado Uso da NF-e" && statusNfe != "NF-e Cancelada")
                {
                    sqlAtt = "UPDATE pedido_terc SET p_status='ERRO NA EMISSAO', p_retorno='" + textoSql(statusNfe) + "', p_dttent='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE p_id=" + objPedidoTerc.p_id;
                }
                else if (statusNfe == "NF-e Cancelada")
                {
                    sqlAtt = "UPDATE pedido_terc SET p_status='NF-e Cancelada', p_retorno='" + textoSql(statusNfe) + "' WHERE p_id=" + objPedidoTerc.p_id;
                }
                else
                {
                    // The authorized branch writes the entry's p_nota and p_serie, so callers set
                    // them on the entry before calling.
                    sqlAtt = "UPDATE pedido_terc SET p_status='Autorizado Uso da NF-e', p_retorno='" + textoSql(statusNfe) + "', p_dttent='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', p_nota=" + objPedidoTerc.p_nota + ", p_serie='" + textoSql(objPedidoTerc.p_serie) + "' WHERE p_id=" + objPedidoTerc.p_id;
                }

                NG_Funcoes.att(sqlAtt, this.conApp);

                // Only non-success texts are also sent through enviaWhats, together with the
                // entry's identifiers.
                if (statusNfe != "Autorizado Uso da NF-e" && statusNfe != "NF-e Cancelada")
                {
                    enviaWhats(statusNfe, objPedidoTerc);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
            }
        }

        /// <summary>
        /// Runs the same poll as the timer; both run on the UI thread, so a click and a tick do not
        /// overlap.
        /// </summary>
        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            buscaPedidos();
        }

        #region Metodos
        private string textoSql(String valor)
        {
            // Doubles single quotes so the value can sit inside an SQL string literal, "a'b"
            // becoming "a''b"; null stays null and adds nothing when concatenated.
            return (valor == null ? null : valor.Replace("'", "''"));
        }
        #endregion
    }
}
