/*
 * Shows delivery orders for a date range and status in a grid, reloads them every 45 seconds while
 * a network is present, and lets the operator print orders, move them through preparation, pickup
 * and delivery statuses, and issue a consumer invoice for one. pesquisar loads objListPedido
 * through NG_Pedido, binds it to gvPedido, fills the totals boxes, and in automatic mode prints
 * each NOVO order and advances its status. Grid double-clicks and the two batch buttons act on
 * entries of that same list, so a row index and the p_faturar checkbox map straight to
 * objListPedido. Invoice issue runs emiteNfe, which calls verificaSerieNumNota to pick the note
 * number and series, asks for a payment condition, and then has faturaPedido build the note and
 * item records and hand them to Frm_FinalizaFormaPgto.
 */
using CLASSE;
using BRISATEC.OUTROS;
using BRISATEC.PESQUISAS;
using BRISATEC.TELA_RELATORIO;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace BRISATEC.CONSULTAS
{
    public class Cons_PedidoDelivery : Form
    {
        /// <summary>
        /// The alert file is looked up in the process's current working directory when the form is
        /// created, so it depends on where the program was started from; PlaySync in pesquisar and
        /// Stop on closing both use this one player.
        /// </summary>
        SoundPlayer simpleSound = new SoundPlayer(Environment.CurrentDirectory + @"\soundAlerta.wav");

        /// <summary>
        /// Last list returned by NG_Pedido.listar and the grid's data source. The double-click
        /// handler and the batch buttons index into it, so it must stay the same object gvPedido is
        /// bound to. It is null until the first successful search.
        /// </summary>
        List<CL_Pedido> objListPedido;
        /// <summary>
        /// The order currently being printed or updated; pesquisar and the double-click handler
        /// overwrite it, and its item list (pedidos) is filled just before use.
        /// </summary>
        CL_Pedido objPedido;
        /// <summary>
        /// Connection string passed to every NG_ call and to each dialog opened from here, error
        /// logging included.
        /// </summary>
        string con;
        /// <summary>
        /// Extra filter passed to NG_Pedido.listar; it stays empty unless the company's emitter
        /// code and the logged user's e-mail match one of the pairs checked in the constructor.
        /// </summary>
        private string usuario;
        /// <summary>
        /// NFC-e number chosen by verificaSerieNumNota, possibly advanced by one in emiteNfe before
        /// being passed to faturaPedido.
        /// </summary>
        private int numNotaNFCe;
        /// <summary>
        /// NF-e number taken by verificaSerieNumNota from the emp_nota3 to emp_nota5 slots or the
        /// default emp_nota.
        /// </summary>
        private int numNotaNfe;
        /// <summary>
        /// Name of the company field the NFC-e number came from; null means no usable series was
        /// found, which is the signal emiteNfe checks before going on.
        /// </summary>
        private string notaNFCe;
        private string notaNfe;
        /// <summary>
        /// NFC-e series paired with numNotaNFCe and passed to liberaEmissao and faturaPedido.
        /// </summary>
        private string serieNFCe;
        private string serieNFe;
        /// <summary>
        /// Company record loaded in the constructor and reloaded by verificaSerieNumNota before
        /// each emission, so note numbers and series are read fresh every time.
        /// </summary>
        private CL_Empresa objEmpresa;
        /// <summary>
        /// Logged-in user; supplies the e-mail, user code and preferred NFC-e and NF-e series used
        /// by the emission code.
        /// </summary>
        private CL_Dalbetor objDalbetor;
        private IContainer components;
        private MaskedTextBox txtDataF;
        private MaskedTextBox txtDataI;
        private Label label1;
        private Button btnPesquisar;
        private Timer timer1;
        private ComboBox cmbPesqStatus;
        private NumericBox.NumericBox txtDinheiro;
        private Label label7;
        private NumericBox.NumericBox txtMaqMovel;
        private Label label3;
        private NumericBox.NumericBox txtTotal;
        private Label label6;
        private NumericBox.NumericBox txtPedidos;
        private Label label5;
        private NumericBox.NumericBox txtTxEntregas;
        private Label label4;
        private NumericBox.NumericBox txtQtde;
        private Label label2;
        private DataGridView gvPedido;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private Button btnImprimir;
        private Label lbConexao;
        private Label label9;
        private Button btnAttStatus;
        private Button btnRetirada;
        private GroupBox groupBox1;
        private RadioButton radioButton2;
        private RadioButton rdbAutomatico;
        private Label label10;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewImageColumn Column9;
        private DataGridViewImageColumn Column10;
        private DataGridViewImageColumn Column12;
        private DataGridViewCheckBoxColumn Column15;
        private DataGridViewImageColumn Column14;
        private DataGridViewImageColumn Column16;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn Column18;

        public Cons_PedidoDelivery(string con, CL_Dalbetor objDalbetor)
        {
            this.con = con;
            this.objDalbetor = objDalbetor;
            InitializeComponent();
            // With AutoGenerateColumns off only the designer columns exist, and their fixed
            // positions are what the double-click handler relies on: 11 print, 12 pickup, 13
            // delivery, 15 phone, 16 invoice, and 10 holds the status text.
            gvPedido.AutoGenerateColumns = false;
            // Both dates start at today's short date string, so the first search covers only
            // today.
            txtDataI.Text = DateTime.Now.ToShortDateString();
            txtDataF.Text = DateTime.Now.ToShortDateString();
            // When the company lookup fails the form cannot work, so the else branch below closes
            // it.
            objEmpresa = new NG_Empresa().buscaEmpresa(con);
            if (objEmpresa != null)
            {
                usuario = "";
                // usuario is set only for one emitter code combined with two specific user
                // e-mails; every other case searches with an empty filter.
                if (objEmpresa.emp_emissor == "BELTAVIK")
                {
                    if (objDalbetor.u_email == "geral@beltavik")
                    {
                        usuario = "BELTAVIK";
                    }
                    else if (objDalbetor.u_email == "pizza@beltavik")
                    {
                        usuario = "HIKARIPIZZA";
                    }
                }
                
                    // The company parameter p_impautapp "S" starts the form in automatic printing,
                    // which makes pesquisar print and advance NOVO orders by itself on every
                    // refresh.
                    if (objEmpresa.parametros.p_impautapp == "S")
                    {
                        rdbAutomatico.Checked = true;
                    }
                    else
                    {
                        radioButton2.Checked = true;
                    }
                // A status has to be selected before pesquisar runs, because it passes
                // SelectedItem.ToString() to the query.
                cmbPesqStatus.SelectedItem = "TODOS";
                // First load; when a network is present it also starts the 45-second timer.
                pesquisar();                
            }
            else
            {
                MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing is deferred to the Load event because the form is still being
                // constructed here; once the caller shows it, it opens and closes at once.
                Load += (s, ev) => Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so Enter anywhere on the form moves focus to the next control in tab
        /// order and Shift+Enter to the previous one; the key is suppressed so the focused control
        /// never receives it.
        /// </summary>
        private void Cons_PedidoDelivery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            pesquisar();
        }

        /// <summary>
        /// Runs from the search button, the constructor and each timer tick. It reloads the list
        /// for the date range and status, rebuilds the six totals, may auto-print new orders, and
        /// plays the alert when any order is NOVO. Every exception is logged through gravaErro with
        /// its full text and shown to the operator, so none leaves the handler.
        /// </summary>
        private void pesquisar()
        {
            try
            {
                // A date box counts as filled only at exactly 10 characters, a full dd/MM/yyyy
                // entry; a partly typed mask is shorter and is replaced by today before
                // Convert.ToDateTime, which parses with the current culture.
                if (txtDataI.Text.Trim().Length != 10)
                {
                    txtDataI.Text = DateTime.Now.ToShortDateString();
                }
                if (txtDataF.Text.Trim().Length != 10)
                {
                    txtDataF.Text = DateTime.Now.ToShortDateString();
                }
                DateTime dataI = Convert.ToDateTime(txtDataI.Text);
                DateTime dataF = Convert.ToDateTime(txtDataF.Text);
                // Enabling the timer here means any manual search restarts polling every 45
                // seconds (designer interval 45000 ms); it is switched off again below when no
                // network is found.
                timer1.Enabled = true;
                lbConexao.Visible = true;
                bool conectado = false;
                // GetIsNetworkAvailable only reports whether some network interface is up, not
                // whether the order server answers. With no network the timer stops, and only a
                // manual search brings polling back.
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    conectado = true;
                    lbConexao.Text = "Conectado";
                    lbConexao.ForeColor = Color.LimeGreen;
                }
                else
                {
                    conectado = false;
                    timer1.Enabled = false;
                    lbConexao.Text = "Sem Conexão";
                    lbConexao.ForeColor = Color.Red;
                }
                if (conectado)
                {
                    // Only delivery orders ("D") in the range with the chosen status are
                    // requested, narrowed further by usuario when set. A null result is treated as
                    // a failed query, while an empty list simply clears the grid and zeroes the
                    // totals.
                    objListPedido = new NG_Pedido().listar(0, 0, 0, "", "", 0, dataI, dataF, cmbPesqStatus.SelectedItem.ToString(), "", 0, 0, 0, "D", 0, 0, usuario,0,0,con);
                    if (objListPedido != null)
                    {
                        // Clearing the data source before assigning the new list makes the grid
                        // drop its old rows and bind afresh to the returned list.
                        gvPedido.DataSource = null;
                        gvPedido.DataSource = objListPedido;
                        double qtdePedido = 0;
                        double mMovel = 0;
                        double taxaEntrega = 0;
                        double valorPedidos = 0;
                        double total = 0;
                        double vDinheiro = 0;
                        bool novos = false;
                        foreach (CL_Pedido p in objListPedido)
                        {
                            // Each order adds to the totals like this: p_total 55 with p_frete 5
                            // paid "CARTAO" adds 1 to the count, 5 to delivery fees, 50 to orders,
                            // 55 to the total and 50 to the card box; any other payment text puts
                            // the 50 in cash instead, so card plus cash equals the orders total.
                            qtdePedido++;
                            taxaEntrega += p.p_frete;
                            valorPedidos += p.p_total - p.p_frete;
                            total += p.p_total;
                            if (p.p_obs2 == "CARTAO")
                            {
                                mMovel += p.p_total - p.p_frete;
                            }
                            else
                            {
                                vDinheiro += p.p_total - p.p_frete;
                            }
                            // novos is decided from the status as read from the server, before the
                            // automatic print below changes it, so the alert still plays when
                            // every new order was just printed automatically.
                            if(p.p_status=="NOVO")
                            {
                                novos = true;
                            }

                            // The Nota column shows "S" when the order carries a customer document
                            // in p_clicpf and "N" when that field is empty.
                            if(p.p_clicpf !="")
                            {
                                p.p_emitenota = "S";
                            }
                            else
                            {
                                p.p_emitenota = "N";
                            }
                            // In automatic mode each NOVO order gets its items loaded, is shown on
                            // the report screen with print mode "S", and then receives status code
                            // 1. The report screen is modal, so the loop waits on each order in
                            // turn and the refresh does not finish until all are handled.
                            if(rdbAutomatico.Checked && p.p_status == "NOVO")
                            {
                                objPedido = p;
                                objPedido.pedidos = new NG_Pedidos().buscaPedidos(objPedido.p_cod, con);
                                if (objPedido.pedidos != null)
                                {
                                    //EXIBE TELA PARA TER ACESSO AOS DADOS PARA IMPRIMIR
                                    Frm_ExibeRelatorio ver = new Frm_ExibeRelatorio(con);
                                    ver.ShowDialog(objPedido, "S", 1);

                                    //MUDAR O STATUS
                                    string attStatus = NG_Pedido.attStatus(objPedido, 1,con);
                                    // Only the reply "OK" counts as success; the list entry is
                                    // then set to EM PREPARAÇÃO in memory so it matches the server
                                    // without a new query.
                                    if (attStatus != "OK")
                                    {
                                        MessageBox.Show("Não foi possível atualizar o status do pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        //atualizar o datagrid
                                        p.p_status = "EM PREPARAÇÃO";
                                    }
                                }
                            }
                        }
                        // Totals are written with double.ToString() in the current culture; the
                        // NumericBox controls start as "0,00", which matches a comma decimal
                        // separator.
                        txtMaqMovel.Text = mMovel.ToString();
                        txtPedidos.Text = valorPedidos.ToString();
                        txtQtde.Text = qtdePedido.ToString();
                        txtTotal.Text = total.ToString();
                        txtTxEntregas.Text = taxaEntrega.ToString();
                        txtDinheiro.Text = vDinheiro.ToString();

                        if (novos)
                        {
                            // PlaySync blocks the UI thread until the whole sound has played, and
                            // it repeats on every refresh while any order is still NOVO.
                            simpleSound.PlaySync();
                        }


                    }
                    else
                    {
                        MessageBox.Show("Erro ao listar os pedidos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Sem conexão com a internet", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The clicked column decides the action and the row index picks the order from
        /// objListPedido, which lines up with the grid rows because the grid is bound directly to
        /// that list. Items are loaded first whatever the column, so an item lookup failure blocks
        /// every action on that row. Header clicks (row -1) do nothing.
        /// </summary>
        private void gvPedido_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    objPedido = objListPedido.ElementAt(e.RowIndex);
                    objPedido.pedidos = new NG_Pedidos().buscaPedidos(objPedido.p_cod, con);
                    if (objPedido.pedidos != null)
                    {
                        // Column 11 is the print image. Status code 1 is sent whatever the current
                        // status is; only a NOVO order is changed in memory to EM PREPARAÇÃO and
                        // triggers the accepted-order notification.
                        if (e.ColumnIndex == 11)
                        {
                            String attStatus = NG_Pedido.attStatus(objPedido, 1, con);
                            if (attStatus != "OK")
                            {
                                MessageBox.Show("Não foi possível atualizar o status do pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            if (objPedido.p_status == "NOVO")
                            {
                                objPedido.p_status = "EM PREPARAÇÃO";
                                string body = "Seu pedido foi aceito e está em preparação";
                                string title = "Atualização do Pedido: " + objPedido.p_cod;
                                string tokenCliente = "<FCM_DEVICE_TOKEN>";

                                enviaNotificacao(title, body, tokenCliente);


                            }

                                // Print mode follows the radio buttons: "S" with automatic
                                // printing selected, "N" with manual.
                                String autoImp = rdbAutomatico.Checked == true ? "S" : "N";
                                //EXIBE TELA PARA TER ACESSO AOS DADOS PARA IMPRIMIR
                                Frm_ExibeRelatorio ver = new Frm_ExibeRelatorio(con);
                                ver.ShowDialog(objPedido, autoImp, 1);
                        }
                        else if (e.ColumnIndex == 12)
                        {
                            // Column 12 marks an order ready for pickup with status code 2. An
                            // order whose method is TELE-ENTREGA is refused with a warning, and
                            // one already PRONTO PARA RETIRADA is left as it is without any
                            // message.
                            string attStatus = "";
                            if(objPedido.p_obs1=="TELE-ENTREGA")
                            {
                                MessageBox.Show("Método diferente do escolhido pelo cliente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else if(objPedido.p_status != "PRONTO PARA RETIRADA")
                            {
                                attStatus = NG_Pedido.attStatus(objPedido, 2, con);
                                if (attStatus != "OK")
                                {
                                    MessageBox.Show("Não foi possível atualizar o status do pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show("Status atualizado com sucesso", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    string body = "Seu pedido está pronto para retirada";
                                    string title = "Atualização do Pedido: " + objPedido.p_cod;
                                    string tokenCliente = "<FCM_DEVICE_TOKEN>";
                                    enviaNotificacao(title, body, tokenCliente);

                                }
                            }    

                        }
                        else if (e.ColumnIndex == 13)
                        {
                            // Column 13 sends status code 3 for delivery; RETIRAR NO LOCAL orders
                            // are refused with a warning and orders already SAIU PARA ENTREGA are
                            // skipped silently.
                            string attStatus = "";
                            if (objPedido.p_obs1 == "RETIRAR NO LOCAL")
                            {
                                MessageBox.Show("Método diferente do escolhido pelo cliente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else if (objPedido.p_status != "SAIU PARA ENTREGA")
                            {
                                int vendedor = 0;
                                // When the company works with couriers (emp_motoboy "S") the
                                // operator picks one in Frm_SelectVendedor and that code is
                                // written to p_vend before the status update carries the order to
                                // the server.
                                if (objEmpresa.emp_motoboy == "S")
                                {
                                    Frm_SelectVendedor x = new Frm_SelectVendedor(con);
                                    x.ShowDialog();
                                    vendedor = x.vendedor;
                                    objPedido.p_vend = vendedor;
                                }

                                attStatus = NG_Pedido.attStatus(objPedido, 3, con);
                                if (attStatus != "OK")
                                {
                                    MessageBox.Show("Não foi possível atualizar o status do pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show("Status atualizado com sucesso", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    string body = "Seu pedido saiu para entrega";
                                    string title = "Atualização do Pedido: " + objPedido.p_cod;
                                    string tokenCliente = "<FCM_DEVICE_TOKEN>";
                                    enviaNotificacao(title, body, tokenCliente);

                                }
                            }
                        }
                        else if (e.ColumnIndex == 15) //ENVIAR WHATS
                        {
                            // Column 15, hidden in the designer, reads the phone from p_obs5 and
                            // strips dots, parentheses, hyphens and spaces, so "(11) 2345-6789"
                            // becomes "1123456789".
                            CL_Pedido objPedido = objListPedido.ElementAt(e.RowIndex);
                            string celular = objPedido.p_obs5.Replace(".", "").Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Trim();
                            
                            Process proc = new Process();
                            proc.Start();
                        }
                        else if (e.ColumnIndex == 16) //EMITIR NFe
                        {
                            // The timer is stopped during emission so a 45-second refresh cannot
                            // replace objListPedido or open report screens while the invoice
                            // dialogs are up; emiteNfe catches its own exceptions, so the restart
                            // below is reached.
                            timer1.Enabled = false;
                            CL_Pedido objPedido = objListPedido.ElementAt(e.RowIndex);
                            emiteNfe(objPedido);
                            timer1.Enabled = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os itens do pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prepares one order for NFC-e issue: loads the participant and items, picks the number
        /// and series, checks that the number may be used, asks for a payment condition and passes
        /// everything to faturaPedido with model "65" and an empty instalment list. Each failure
        /// ends with a message and no note is built.
        /// </summary>
        private void emiteNfe(CL_Pedido objPedido)
        {
            try
            {

                // The participant is looked up by the order's client code as text; its p_clicod is
                // the code liberaEmissao checks the number against.
                objPedido.particip = new NG_Particip().buscaParticip(objPedido.p_codcli.ToString(), con);
                if (objPedido.particip != null)
                {
                    objPedido.pedidos = new NG_Pedidos().buscaPedidos(objPedido.p_cod, con);
                    if (objPedido.pedidos != null)
                    {
                        // verificaSerieNumNota refreshes objEmpresa and fills numNotaNFCe,
                        // serieNFCe and notaNFCe; a null notaNFCe means no usable series was found
                        // and emission stops here.
                        verificaSerieNumNota();
                        if (notaNFCe == null)
                        {
                            return;
                        }
                        // Fixed values for this path: emission mode "N", model "65", final
                        // consumer "S". faturaPedido opens the finishing screen only for mode "N"
                        // together with certain emp_tpemis values.
                        string emissao = "N";
                        string moddoc = "65";
                        string consfinal = "S";
                        string liberar = "S";
                        // liberaEmissao returns "OK" when the number and series may be used; any
                        // other text is a reason shown to the operator. On Yes exactly one further
                        // number is tried, so if 120 is rejected 121 is checked, and if 121 fails
                        // too nothing is issued until the numbering is fixed.
                        string lib = NG_Movnf.liberaEmissao(numNotaNFCe, serieNFCe, objPedido.particip.p_clicod, 2, con);
                        if (lib != "OK")
                        {
                            DialogResult dialogResult = MessageBox.Show(lib + ".\nDeseja avançar um número de nota?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dialogResult == DialogResult.Yes)
                            {
                                numNotaNFCe += 1;
                                lib = NG_Movnf.liberaEmissao(numNotaNFCe, serieNFCe, objPedido.particip.p_clicod, 2, con);
                                if (lib == "OK")
                                {
                                    liberar = "S";
                                }
                                else
                                {
                                    MessageBox.Show(lib + ".\nAcertar númeração de notas antes de emitir novamente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    liberar = "N";
                                }
                            }
                            else
                            {
                                liberar = "N";
                            }
                        }
                        if (liberar == "S")
                        {
                            // The condition picker is modal; its condic is null when the operator
                            // leaves without choosing, which cancels the emission. The choice is
                            // stored on the order both as object and code because faturaPedido
                            // reads condic.c_nome and condic.c_dupl.
                            CL_Condic objCondic = new CL_Condic();
                            Frm_PesqCondic frm = new Frm_PesqCondic();
                            frm.ShowDialog(con, 2, 0);
                            objCondic = frm.condic;
                            if(objCondic!=null)
                            {
                                objPedido.condic = objCondic;
                                objPedido.p_condic = objCondic.c_cod;
                                // The instalment list starts empty, so in faturaPedido the
                                // commission split and duplicate numbering are skipped, and a
                                // condition that requires duplicates brings up the continue
                                // question.
                                List<CL_Duprec> objListDuprec = new List<CL_Duprec>();
                                faturaPedido(objListDuprec, moddoc, numNotaNFCe, serieNFCe, emissao, consfinal, notaNFCe, objPedido);
                            }
                            else
                            {
                                MessageBox.Show("Você deve selecionar uma condição", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                liberar = "N";
                            }                        
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os itens do pedido para emissão", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados do participante para emissão", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the note header (CL_Movnf) and one fiscal line (CL_Movest) per item with pending
        /// quantity, spreads freight and accessory expenses over the items by value, sums the tax
        /// totals, chooses the recipient data and, if every lookup succeeded, opens
        /// Frm_FinalizaFormaPgto to finish payment. Any missing product, NCM class, taxation or
        /// ICMS parameter marks the run invalid, and then the whole form is closed.
        /// </summary>
        private void faturaPedido(List<CL_Duprec> objListDuprec, string moddoc, int nota, string serie, string modemissao, string consfinal, string notaEmpresa, CL_Pedido objPedido)
        {
            try
            {
                CL_Movnf objMovnf = new CL_Movnf();
                List<CL_Movest> objListMovest = new List<CL_Movest>();
                CL_Movest objMovest;
                CL_Est objProd;
                CL_Tribut objTribut;
                CL_Stribest objStb;
                CL_Clasite objClasite;
                double descontoNota = 0;
                String compl = "";
                String histnf = "";
                double pisn = 0;
                double cofn = 0;
                // desconto is descontoNota as a percentage of the order total, rounded to two
                // places, so 5 on a total of 200 gives 2.5; when it is above zero every line is
                // reduced by that percentage further down.
                double desconto = Math.Round(descontoNota * 100 / objPedido.p_total, 2);
                // For company regime "1" the rate emp_isimp becomes pisn and is applied to the
                // order total, so a rate of 4 on 200 gives cofn 8.
                if (objEmpresa.emp_crt == "1")
                {
                    pisn = objEmpresa.emp_isimp;
                    cofn = (objPedido.p_total * pisn) / 100;
                }
                bool valida = true;

                // For one emitter code the order number is appended to the complementary
                // information text, for example "; Pedido: 1234".
                if (objEmpresa.emp_emissor == "SAFARI")
                {
                    compl += "; Pedido: " + objPedido.p_cod.ToString();
                }

                objMovest = null;
                objProd = null;
                objTribut = null;
                objStb = null;
                objClasite = null;

                // convertePedido fills the header from the order, company, participant and
                // condition; nf_frete is not assigned anywhere in this method, so the freight
                // total checked after the loop is whatever convertePedido left there.
                objMovnf.convertePedido(objPedido, objEmpresa, objPedido.particip, objPedido.condic, objDalbetor.u_email);
                string gnre = "";
                string rgarma = "";
                Double mov_frete = 0;
                Double mov_desace = 0;
                Double totalFrete = 0;
                Double nf_total = 0;
                // First pass: items with pending quantity are counted in mov_frete, used here as a
                // counter, and their value is summed into nf_total, including ped_vlrop except for
                // one emitter code. Items of 2 × 25 and 1 × 50 give a count of 2 and nf_total 100.
                foreach (CL_Pedidos objPedidos in objPedido.pedidos)
                {
                    if (objPedidos.ped_qtpend > 0)
                    {
                        mov_frete++;
                        if (objEmpresa.emp_emissor != "EXCLUSIVE")
                        {
                            nf_total += objPedidos.ped_qtpend * (objPedidos.ped_preco + objPedidos.ped_vlrop);
                        }
                        else
                        {
                            nf_total += objPedidos.ped_qtpend * objPedidos.ped_preco;
                        }
                    }
                }
                // The count turns into freight per item, e.g. freight 10 over 2 items gives 5;
                // here the value is only tested for being above zero.
                mov_frete = objPedido.p_frete/mov_frete;
                string ctrenviado = "S";
                // ctrenviado tells the line conversion whether freight is taxable: "N" for regime
                // "1", otherwise "S" unless, for one emitter code with freight, the operator
                // answers No.
                if (objEmpresa.emp_crt != "1")
                {
                    if (mov_frete > 0 && objEmpresa.emp_emissor == "EXCLUSIVE")
                    {
                        DialogResult dialog = MessageBox.Show("Frete tributável?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialog == DialogResult.Yes)
                        {
                            ctrenviado = "S";
                        }
                        else
                        {
                            ctrenviado = "N";
                        }
                        // The answer is written to hist_usuario by replacing placeholders in the
                        // SQL text; doubling single quotes in the e-mail keeps an apostrophe from
                        // ending the string literal. The date goes in as the current culture's
                        // short date.
                        String sql = "INSERT INTO hist_usuario (h_data, h_arquivo, h_usuario, h_descrica) VALUES('@h_data', 'NFeTransp, inicio', '@h_usuario', 'Usuário clicou em " + ctrenviado + "')";
                        sql = sql.Replace("@h_data", DateTime.Now.ToShortDateString());
                        sql = sql.Replace("@h_usuario", (objDalbetor.u_email ?? "").Replace("'", "''"));
                        NG_Funcoes.att(sql, con);
                    }
                }
                else
                {
                    ctrenviado = "N";
                }
                // Second pass: for each pending item the header fields are set again with the same
                // values, then the product, NCM class, taxation and ICMS parameter are loaded in
                // that order; a miss at any level sets valida to false and skips only that item.
                foreach (CL_Pedidos objPedidos in objPedido.pedidos)
                {
                    if (objPedidos.ped_qtpend > 0)
                    {
                        objPedido.p_nota = nota;
                        objMovnf.nf_data = DateTime.Now;
                        objMovnf.nf_emissao = DateTime.Now;
                        objMovnf.nf_nota = nota;
                        objMovnf.nf_serie = serie;
                        objMovnf.nf_tipo = 2;
                        objMovnf.nf_moddoc = moddoc;
                        objMovnf.nf_codend = objPedido.p_codend;
                        objMovnf.nf_conven = objPedido.p_vend;
                        objMovnf.nf_indpres = objPedido.p_indpre;
                        objMovnf.nf_desc = objPedido.condic.c_nome;
                        objMovnf.nf_acesso = objPedido.p_desace;
                        objMovnf.nf_usuario = objDalbetor.u_codigo;
                        objMovnf.nf_vend = objPedido.p_vend;
                        objMovnf.nf_vendnome = objPedido.vendedor.con_nome;
                        objMovnf.nf_locemis = "emite_NFePedido";
                        objMovest = new CL_Movest();
                        objProd = new NG_Est().buscaProd(objPedidos.est_cod, con);
                        if (objProd != null)
                        {
                            objClasite = new NG_Clasite().buscaClasite(objPedidos.ped_cfisc, con);
                            if (objClasite != null)
                            {
                                objTribut = new NG_Tribut().buscaTribut(objPedidos.ped_tribut, con);
                                if (objTribut != null)
                                {
                                    // The ICMS parameter depends on the taxation code and on both
                                    // the company's and the participant's states; its rate becomes
                                    // the line's mov_aliq.
                                    objStb = new NG_Stribest().buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objPedido.particip.p_est, con);
                                    if (objStb != null)
                                    {
                                        objMovest.stribest = objStb;
                                        objMovest.mov_aliq = objStb.s_aliq;

                                        // The line's gross value follows the first pass: with
                                        // ped_vlrop and rounded to cents, except for one emitter
                                        // code, which uses price only and no rounding.
                                        if (objEmpresa.emp_emissor != "EXCLUSIVE")
                                        {
                                            objMovest.mov_vbruto = Math.Round(objPedidos.ped_qtpend * (objPedidos.ped_preco + objPedidos.ped_vlrop), 2);
                                        }
                                        else
                                        {
                                            objMovest.mov_vbruto = objPedidos.ped_qtpend * objPedidos.ped_preco;
                                        }
                                        // Freight and accessory expenses are split by the line's
                                        // share of nf_total: freight 10 with lines of 60 and 40
                                        // out of 100 gives 6.00 and 4.00. Rounding can leave the
                                        // sum a cent off, which the block after the loop corrects.
                                        mov_frete = Math.Round(objPedido.p_frete * objMovest.mov_vbruto / nf_total, 2);
                                        mov_desace = Math.Round(objPedido.p_desace * objMovest.mov_vbruto / nf_total, 2);
                                        objMovest.convertePedido(objProd, objClasite, objTribut, objStb, objPedidos, objPedido, objMovnf, objPedido.condic, objPedido.particip, objEmpresa, objDalbetor.u_email, mov_frete, mov_desace, ctrenviado);
                                        // totalFrete collects the freight the line conversion
                                        // actually stored, which is then compared with the
                                        // header's nf_frete.
                                        totalFrete += objMovest.mov_frete;
                                        // rgarma gathers each distinct registration once, with
                                        // issuing body and validity when the record is found and
                                        // the bare registration otherwise, separated by commas.
                                        if (objMovest.mov_rgarma != "" && !rgarma.Contains(objMovest.mov_rgarma))
                                        {
                                            CL_Arma arma = new NG_Arma().buscaArma(objMovest.mov_rgarma, con);
                                            if (arma != null)
                                            {
                                                rgarma += rgarma == "" ? "REGISTRO: " + objMovest.mov_rgarma + ", ORGÃO EXPEDIDOR: " + arma.a_orgexp + ", DATA VALIDADE: " + arma.a_validade.ToString() : ", REGISTRO: " + objMovest.mov_rgarma + ", ORGÃO EXPEDIDOR: " + arma.a_orgexp + ", DATA VALIDADE:" + arma.a_validade.ToString();
                                            }
                                            else
                                            {
                                                rgarma += rgarma == "" ? objMovest.mov_rgarma : ", " + objMovest.mov_rgarma;
                                            }
                                        }
                                        // histnf holds the history codes already used, as "12,5,",
                                        // and both sides of the search are wrapped in commas so
                                        // code 2 does not match inside 12: ",12,5," contains ",5,"
                                        // but not ",2,". Each history's five text parts are
                                        // appended to compl once, ending with "; ".
                                        if (objStb.s_histnf != 0)
                                        {
                                            if (!("," + histnf).Contains("," + objStb.s_histnf.ToString() + ","))
                                            {
                                                histnf += objStb.s_histnf.ToString() + ",";
                                                CL_Histnf hist = new NG_Histnf().buscaHist(objStb.s_histnf, con);
                                                if (hist != null)
                                                {
                                                    compl += hist.his_nome1 + " " + hist.his_nome2 + " " + hist.his_nome3 + " " + hist.his_nome4 + " " + hist.his_nome5 + "; ";
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Não foi possível buscar os dados do histórico: " + objStb.s_histnf, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                        // Product observation codes share the same histnf list, so
                                        // a code used by both the tax parameter and the product is
                                        // added to compl only once.
                                        if (objProd.est_cobs != 0)
                                        {
                                            if (!("," + histnf).Contains("," + objProd.est_cobs.ToString() + ","))
                                            {
                                                histnf += objProd.est_cobs.ToString() + ",";
                                                CL_Histnf hist = new NG_Histnf().buscaHist(objProd.est_cobs, con);
                                                if (hist != null)
                                                {
                                                    compl += hist.his_nome1 + " " + hist.his_nome2 + " " + hist.his_nome3 + " " + hist.his_nome4 + " " + hist.his_nome5 + "; ";
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Não foi possível buscar os dados do histórico: " + objProd.est_cobs, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                        // gnre collects the mov_ctrreg of every line,
                                        // comma-separated, empty ones included.
                                        gnre += gnre == "" ? objMovest.mov_ctrreg : ", " + objMovest.mov_ctrreg;
                                        // The discount percentage is taken off each money field of
                                        // the line; mov_desc and mov_vldesc record the amounts
                                        // removed from mov_valor and mov_vbruto.
                                        if (desconto > 0)
                                        {
                                            objMovest.mov_desc = objMovest.mov_valor * desconto / 100.0;
                                            objMovest.mov_valor -= objMovest.mov_valor * desconto / 100.0;
                                            objMovest.mov_valor1 -= objMovest.mov_valor1 * desconto / 100.0;
                                            objMovest.mov_vldesc = objMovest.mov_vbruto * desconto / 100.0;
                                            objMovest.mov_ipi -= objMovest.mov_ipi * desconto / 100.0;
                                            objMovest.mov_totcus -= objMovest.mov_totcus * desconto / 100.0;
                                            objMovest.mov_base -= objMovest.mov_base * desconto / 100.0;
                                            objMovest.mov_imp -= objMovest.mov_imp * desconto / 100.0;
                                            objMovest.mov_isen -= objMovest.mov_isen * desconto / 100.0;
                                            objMovest.mov_outra -= objMovest.mov_outra * desconto / 100.0;
                                            objMovest.mov_subtri -= objMovest.mov_subtri * desconto / 100.0;
                                            objMovest.mov_icmsub -= objMovest.mov_icmsub * desconto / 100.0;
                                            objMovest.mov_basei -= objMovest.mov_basei * desconto / 100.0;
                                            objMovest.mov_contab -= objMovest.mov_contab * desconto / 100.0;
                                        }
                                        objListMovest.Add(objMovest);
                                        // Header totals grow line by line, each rounded to cents.
                                        // Service total and ISS base grow only for lines with ISS,
                                        // the ISS rate takes the last non-zero tri_pcissq, and
                                        // nf_totnota is recomputed each time as items + IPI +
                                        // ICMS-ST + nf_frete.
                                        objMovnf.nf_totiten = Math.Round(objMovnf.nf_totiten + objMovest.mov_valor1, 2);
                                        objMovnf.nf_totserv = objMovest.mov_vlissq != 0.0 ? Math.Round(objMovnf.nf_totserv + objMovest.mov_valor1, 2) : objMovnf.nf_totserv;
                                        objMovnf.nf_baseicm = Math.Round(objMovnf.nf_baseicm + objMovest.mov_base, 2);
                                        objMovnf.nf_baseicmefet = Math.Round(objMovnf.nf_baseicmefet + objMovest.mov_baseefet, 2);
                                        objMovnf.nf_toticm = Math.Round(objMovnf.nf_toticm + objMovest.mov_imp, 2);
                                        objMovnf.nf_totipi = Math.Round(objMovnf.nf_totipi + objMovest.mov_ipi, 2);
                                        objMovnf.nf_totcom = Math.Round(objMovnf.nf_totcom + objMovest.mov_comis, 2);
                                        objMovnf.nf_totdesc = Math.Round(objMovnf.nf_totdesc + objMovest.mov_vldesc, 2);
                                        objMovnf.nf_subtri = Math.Round(objMovnf.nf_subtri + objMovest.mov_subtri, 2);
                                        objMovnf.nf_icmsub = Math.Round(objMovnf.nf_icmsub + objMovest.mov_icmsub, 2);
                                        objMovnf.nf_totpis = Math.Round(objMovnf.nf_totpis + objMovest.mov_vlpis, 2);
                                        objMovnf.nf_totcof = Math.Round(objMovnf.nf_totcof + objMovest.mov_vlcof, 2);
                                        objMovnf.nf_totissq = Math.Round(objMovnf.nf_totissq + objMovest.mov_vlissq, 2);
                                        objMovnf.nf_baseiss = objMovest.mov_vlissq != 0.0 ? Math.Round(objMovnf.nf_baseiss + objMovest.mov_valor1, 2) : objMovnf.nf_baseiss;
                                        objMovnf.nf_aliqiss = objTribut.tri_pcissq != 0.0 ? Math.Round(objTribut.tri_pcissq, 2) : objMovnf.nf_aliqiss;
                                        objMovnf.nf_totnota = Math.Round(objMovnf.nf_totiten + objMovnf.nf_totipi + objMovnf.nf_icmsub + objMovnf.nf_frete, 2);
                                    }
                                    else
                                    {
                                        valida = false;
                                        MessageBox.Show("Não foi possível buscar os dados do parâmetro do icm do produto: " + objPedidos.est_cod + " - " + objPedidos.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    valida = false;
                                    MessageBox.Show("Não foi possível buscar os dados da tributação do produto: " + objPedidos.est_cod + " - " + objPedidos.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                valida = false;
                                MessageBox.Show("Não foi possível buscar os dados da NCM do produto: " + objPedidos.est_cod + " - " + objPedidos.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            valida = false;
                            MessageBox.Show("Não foi possível buscar os dados do produto: " + objPedidos.est_cod + " - " + objPedidos.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                  
                }
                // Cent correction: the difference nf_frete − totalFrete goes to the first line
                // only, so three lines of 3.33 against 10.00 give the first one 0.01 more. If that
                // line has an ICMS base, the base grows too and its ICMS is recomputed as base ×
                // (rate / s_base) and swapped into nf_toticm. Both branches stop after the first
                // line.
                if (totalFrete != objMovnf.nf_frete)
                {
                    foreach (CL_Movest mest2 in objListMovest)
                    {
                        Double dif = Math.Round(objMovnf.nf_frete - totalFrete,2);
                        mest2.mov_frete += dif;
                        if (mest2.mov_base > 0)
                        {
                            mest2.mov_base += dif;
                            mest2.mov_baseefet += dif;
                            objMovnf.nf_baseicm += dif;
                            objMovnf.nf_baseicmefet += dif;
                            objMovnf.nf_toticm -= mest2.mov_imp;
                            mest2.mov_imp = Math.Round(mest2.mov_base * (mest2.mov_aliq / mest2.stribest.s_base), 2);
                            objMovnf.nf_toticm += mest2.mov_imp;
                            break;
                        }
                        break;
                    }

                }
                // Commission is spread over instalments by value: total commission 10 with an
                // instalment of 50 on a note of 200 gives 2.50, stored also as a rate of 5 percent
                // with four decimals. Nothing happens with a null or empty list.
                if (objMovnf.nf_totcom != 0.0 && objListDuprec != null && objListDuprec.Count > 0)
                {
                    foreach (CL_Duprec objDuprec in objListDuprec)
                    {
                        objDuprec.dup_vcomis = Math.Round(objMovnf.nf_totcom * objDuprec.dup_valor / objMovnf.nf_totnota, 2);
                        objDuprec.dup_comis = Math.Round(objDuprec.dup_vcomis / objDuprec.dup_valor * 100.0, 4);
                    }
                }
                string nome = "";
                string ende = "";
                string cida = "";
                string fone = "";
                string cpfcnpj = "";
                string email = "";
                string iest = "";
                string est = "";
                Int32 igual = 0;
                // p_codend 0 takes the recipient from the participant's main record; any other
                // value loads that complementary address, and a missing record makes the run
                // invalid.
                igual = objPedido.p_codend;
                if (igual == 0)
                {
                    nome = objPedido.particip.p_nome;
                    ende = objPedido.particip.p_ende;
                    cida = objPedido.particip.p_cida;
                    fone = objPedido.particip.p_fone;
                    cpfcnpj = objPedido.particip.p_cgc;
                    email = objPedido.particip.p_email;
                    iest = objPedido.particip.p_iest;
                    est = objPedido.particip.p_est;
                }
                else
                {
                    CL_Partcomplende objComplende = new NG_Partcomplende().buscaPartComplende(igual, con);
                    if (objComplende != null)
                    {
                        nome = objComplende.pc_nome;
                        ende = objComplende.pc_ende;
                        cida = objComplende.pc_cida;
                        fone = objComplende.pc_fone;
                        cpfcnpj = objComplende.pc_cnpj;
                        email = objComplende.pc_email;
                        iest = objComplende.pc_iest;
                        est = objComplende.pc_uf;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados do complemento de endereço", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        valida = false;
                    }
                }
                // Participant code 1 takes name, address, city and document from the order itself
                // instead of the participant record.
                if (objPedido.particip.p_clicod == 1)
                {
                    nome = objPedido.p_clinom;
                    ende = objPedido.p_cliend;
                    cida = objPedido.p_clicid;
                    cpfcnpj = objPedido.p_clicpf;
                }
                // For these emission types with instalments present, the duplicate number is the
                // company's running emp_dupl when emp_tpdupl is "T" and the note number otherwise.
                // Three emitter codes then clear both the duplicate number and the instalment
                // list.
                if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "E" || objEmpresa.emp_tpemis == "4.00-N" || objEmpresa.emp_tpemis == "4.00NC" || objEmpresa.emp_tpemis == "S")
                {                  

                        if (objListDuprec != null && objListDuprec.Count > 0)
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
                        if (objEmpresa.emp_emissor == "SAFRA" || objEmpresa.emp_emissor == "HEIN" || objEmpresa.emp_emissor == "OBMEFEN")
                        {
                            objMovnf.nf_dupl = 0;
                            objListDuprec = null;
                        }
                }
                // A condition marked for duplicates with no instalments goes on only if the
                // operator confirms.
                if (objPedido.condic.c_dupl == "S" && (objListDuprec == null || objListDuprec.Count == 0))
                {
                    DialogResult result = MessageBox.Show("Condição de faturamento a prazo e sem vencimentos informados. Deseja continuar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        valida = false;
                    }
                }
                if (valida)
                {
                    // The finishing screen opens only for mode "N" with emp_tpemis "C" or
                    // "4.00NC"; for any other type a valid run ends here with no further action.
                    if (modemissao == "N" && (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "4.00NC"))
                    {
                        String cntrl = "FP";
                        Frm_FinalizaFormaPgto frm = (new Frm_FinalizaFormaPgto(objMovnf, objListMovest, objListDuprec, objPedido.particip, objPedido.condic, objEmpresa, objPedido, objPedido.pedidos, "FP", moddoc, cntrl, consfinal, notaEmpresa, compl, null, objDalbetor, con));
                        frm.ShowDialog();
                    }

                }
                else
                {
                    // After any validation failure the operator is told to correct the data and
                    // the whole query form is closed, not just the invoice flow.
                    MessageBox.Show("Corrigir os erros e tentar novamente", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void enviaNotificacao(string title, string body, string tokenCliente)
        {
        }

        /// <summary>
        /// Fires every 45 seconds while enabled; pesquisar itself decides whether the timer stays
        /// on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            pesquisar();
        }

        /// <summary>
        /// Colours every row from the text in cell 10, the Status column: NOVO blue, EM PREPARAÇÃO
        /// yellow, PRONTO green, SAIU PARA ENTREGA brown, and anything else, PRONTO PARA RETIRADA
        /// and empty included, grey. Each call walks all rows, not just the cell being formatted.
        /// </summary>
        private void gvPedido_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                foreach (DataGridViewRow Myrow in gvPedido.Rows)
                {
                    string status = Myrow.Cells[10].Value == null || Myrow.Cells[10].Value.ToString() == "" ? "" : Myrow.Cells[10].Value.ToString();
                    //formata a cor da linha de acordo com o status do pedido
                    if (status.Trim() == "NOVO")
                        Myrow.DefaultCellStyle.BackColor = Color.FromArgb(107, 178, 221);
                    else if (status.Trim() == "EM PREPARAÇÃO")
                        Myrow.DefaultCellStyle.BackColor = Color.FromArgb(247, 249, 135);
                    else if (status.Trim() == "PRONTO")
                        Myrow.DefaultCellStyle.BackColor = Color.FromArgb(164, 241, 120);
                    else if (status.Trim() == "SAIU PARA ENTREGA")
                        Myrow.DefaultCellStyle.BackColor = Color.FromArgb(159, 124, 91);
                    else
                        Myrow.DefaultCellStyle.BackColor = Color.FromArgb(92, 95, 92);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closing resets the status filter, stops any alert still playing and stops the timer so
        /// no tick runs pesquisar on a closing form.
        /// </summary>
        private void Cons_PedidoDelivery_FormClosing(object sender, FormClosingEventArgs e)
        {
            cmbPesqStatus.SelectedItem = "EM PREPARAÇÃO";
            simpleSound.Stop();
            timer1.Enabled = false;
        }

        /// <summary>
        /// Batch delivery update for the rows ticked in the p_faturar column: the courier is chosen
        /// once, before the loop, and each ticked TELE-ENTREGA order in EM PREPARAÇÃO gets status
        /// code 3. NOVO orders must be printed first; other statuses and other methods each get
        /// their own warning.
        /// </summary>
        private void btnAttStatus_Click(object sender, EventArgs e)
        {
            try
            {
                // vendedor stays 0 when couriers are not used or none was chosen, and then p_vend
                // is left as it was.
                int vendedor = 0;
                if (objEmpresa.emp_motoboy == "S")
                {
                    Frm_SelectVendedor x = new Frm_SelectVendedor(con);
                    x.ShowDialog();
                    vendedor = x.vendedor;
                }
                if (objListPedido != null)
                {
                    foreach (CL_Pedido x in objListPedido)
                    {
                        if (x.p_faturar)
                        {
                            if (x.p_obs1 == "TELE-ENTREGA")
                            {
                                if (x.p_status == "EM PREPARAÇÃO")
                                {
                                    if (vendedor > 0)
                                    {
                                        x.p_vend = vendedor;
                                    }
                                    String attStatus = NG_Pedido.attStatus(x, 3, con);
                                    if (attStatus != "OK")
                                    {
                                        MessageBox.Show("Não foi possível atualizar o status do pedido: " + x.p_cod, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (x.p_status == "NOVO")
                                {
                                    MessageBox.Show("Você deve primeiramente imprimir o pedido: " + x.p_cod, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    MessageBox.Show("Pedido: " + x.p_cod + " já saiu para entrega", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Pedido: " + x.p_cod + " com metódo de entrega diferente do escolhido pelo cliente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Batch pickup update: each ticked RETIRAR NO LOCAL order in EM PREPARAÇÃO gets status
        /// code 2, with one message per order that is skipped.
        /// </summary>
        private void btnRetirada_Click(object sender, EventArgs e)
        {
            try
            {
                if (objListPedido != null)
                {
                    foreach (CL_Pedido x in objListPedido)
                    {
                        if (x.p_faturar)
                        {
                            if (x.p_obs1 == "RETIRAR NO LOCAL")
                            {
                                if (x.p_status == "EM PREPARAÇÃO")
                                {
                                    String attStatus = NG_Pedido.attStatus(x, 2, con);
                                    if (attStatus != "OK")
                                    {
                                        MessageBox.Show("Não foi possível atualizar o status do pedido: " + x.p_cod, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (x.p_status == "NOVO")
                                {
                                    MessageBox.Show("Você deve primeiramente imprimir o pedido: " + x.p_cod, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    MessageBox.Show("Pedido: " + x.p_cod + " já entregue", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Pedido: " + x.p_cod + " com metódo de entrega diferente do escolhido pelo cliente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prints the whole current list in the "DELIVERY" layout; nothing happens before the first
        /// successful search.
        /// </summary>
        private void btnImprimir_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (objListPedido != null)
                {
                    //EXIBE TELA PARA TER ACESSO AOS DADOS PARA IMPRIMIR
                    Frm_ExibeRelatorio ver = new Frm_ExibeRelatorio(con);
                    ver.ShowDialog(objListPedido, "DELIVERY");
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads the company and picks numbers and series. For NFC-e the user's u_nfceser is
        /// compared with the series in slots emp_nfce2s to emp_nfce6s and the first match wins; a
        /// user with no series uses the default emp_notas and emp_series. NF-e works the same way
        /// with u_serieusa against slots 3 to 5 and the default emp_nota and emp_serie.
        /// </summary>
        private void verificaSerieNumNota()
        {
            try
            {
                String serie = "";
                long nota = 0;
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    notaNFCe = null;
                    Close();
                }
                else
                {
                    if (objDalbetor.u_nfceser != "" && objDalbetor.u_nfceser != null)
                    {
                        nota = objEmpresa.emp_dupl;
                        if (objEmpresa.emp_nfce2s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce2;
                            serie = objEmpresa.emp_nfce2s;
                            notaNFCe = "emp_nfce2";
                        }
                        else if (objEmpresa.emp_nfce3s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce3;
                            serie = objEmpresa.emp_nfce3s;
                            notaNFCe = "emp_nfce3";
                        }
                        else if (objEmpresa.emp_nfce4s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce4;
                            serie = objEmpresa.emp_nfce4s;
                            notaNFCe = "emp_nfce4";
                        }
                        else if (objEmpresa.emp_nfce5s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce5;
                            serie = objEmpresa.emp_nfce5s;
                            notaNFCe = "emp_nfce5";
                        }
                        else if (objEmpresa.emp_nfce6s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce6;
                            serie = objEmpresa.emp_nfce6s;
                            notaNFCe = "emp_nfce6";
                        }
                        else
                        {
                            // Whichever button is pressed, notaNFCe is cleared and the form is
                            // closed.
                            MessageBox.Show("Não foi possível localizar a série a utilizar", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            notaNFCe = null;
                            Close();
                        }
                    }
                    else
                    {
                        numNotaNFCe = objEmpresa.emp_notas;
                        nota = objEmpresa.emp_dupl;
                        serie = objEmpresa.emp_series;
                        notaNFCe = "emp_notas";
                    }

                    // serie is shared by both blocks, so its NFC-e value is saved in serieNFCe
                    // here before the NF-e block overwrites it.
                    serieNFCe = serie;
                    if (objDalbetor.u_serieusa != null && objDalbetor.u_serieusa != "")
                    {
                        if (objDalbetor.u_serieusa == objEmpresa.emp_serie3)
                        {
                            numNotaNfe = objEmpresa.emp_nota3;
                            serie = objEmpresa.emp_serie3;
                            notaNfe = "emp_nota3";
                        }
                        else if (objDalbetor.u_serieusa == objEmpresa.emp_serie4)
                        {
                            numNotaNfe = objEmpresa.emp_nota4;
                            serie = objEmpresa.emp_serie4;
                            notaNfe = "emp_nota4";
                        }
                        else if (objDalbetor.u_serieusa == objEmpresa.emp_serie5)
                        {
                            numNotaNfe = objEmpresa.emp_nota5;
                            serie = objEmpresa.emp_serie5;
                            notaNfe = "emp_nota5";
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível localizar a série de nota fiscal", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Close();
                        }
                    }
                    else
                    {
                        numNotaNfe = objEmpresa.emp_nota;
                        serie = objEmpresa.emp_serie;
                        notaNfe = "emp_nota";
                    }
                    serieNFe = serie;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cons_PedidoDelivery));
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmbPesqStatus = new System.Windows.Forms.ComboBox();
            this.txtDinheiro = new NumericBox.NumericBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMaqMovel = new NumericBox.NumericBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTotal = new NumericBox.NumericBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPedidos = new NumericBox.NumericBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTxEntregas = new NumericBox.NumericBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtQtde = new NumericBox.NumericBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gvPedido = new System.Windows.Forms.DataGridView();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.lbConexao = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnAttStatus = new System.Windows.Forms.Button();
            this.btnRetirada = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.rdbAutomatico = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvPedido)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(138, 12);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(72, 20);
            this.txtDataF.TabIndex = 4;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(59, 12);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(74, 20);
            this.txtDataI.TabIndex = 2;
            this.txtDataI.ValidatingType = typeof(System.DateTime);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Período:";
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(224, 8);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(119, 23);
            this.btnPesquisar.TabIndex = 16;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = true;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 45000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cmbPesqStatus
            // 
            this.cmbPesqStatus.FormattingEnabled = true;
            this.cmbPesqStatus.Items.AddRange(new object[] {
            "NOVO",
            "EM PREPARAÇÃO",
            "SAIU PARA ENTREGA",
            "TODOS"});
            this.cmbPesqStatus.Location = new System.Drawing.Point(59, 34);
            this.cmbPesqStatus.Name = "cmbPesqStatus";
            this.cmbPesqStatus.Size = new System.Drawing.Size(151, 21);
            this.cmbPesqStatus.TabIndex = 117;
            // 
            // txtDinheiro
            // 
            this.txtDinheiro.BackColor = System.Drawing.SystemColors.Window;
            this.txtDinheiro.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDinheiro.Location = new System.Drawing.Point(584, 433);
            this.txtDinheiro.Name = "txtDinheiro";
            this.txtDinheiro.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDinheiro.Size = new System.Drawing.Size(89, 20);
            this.txtDinheiro.TabIndex = 130;
            this.txtDinheiro.Text = "0,00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(529, 437);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 129;
            this.label7.Text = "Dinheiro:";
            // 
            // txtMaqMovel
            // 
            this.txtMaqMovel.BackColor = System.Drawing.SystemColors.Window;
            this.txtMaqMovel.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtMaqMovel.Location = new System.Drawing.Point(435, 433);
            this.txtMaqMovel.Name = "txtMaqMovel";
            this.txtMaqMovel.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtMaqMovel.Size = new System.Drawing.Size(89, 20);
            this.txtMaqMovel.TabIndex = 128;
            this.txtMaqMovel.Text = "0,00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(346, 437);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 127;
            this.label3.Text = "Máquina Móvel:";
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotal.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotal.Location = new System.Drawing.Point(873, 433);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotal.Size = new System.Drawing.Size(89, 20);
            this.txtTotal.TabIndex = 126;
            this.txtTotal.Text = "0,00";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(836, 437);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 125;
            this.label6.Text = "Total:";
            // 
            // txtPedidos
            // 
            this.txtPedidos.BackColor = System.Drawing.SystemColors.Window;
            this.txtPedidos.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPedidos.Location = new System.Drawing.Point(731, 433);
            this.txtPedidos.Name = "txtPedidos";
            this.txtPedidos.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPedidos.Size = new System.Drawing.Size(89, 20);
            this.txtPedidos.TabIndex = 124;
            this.txtPedidos.Text = "0,00";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(680, 437);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 123;
            this.label5.Text = "Pedidos:";
            // 
            // txtTxEntregas
            // 
            this.txtTxEntregas.BackColor = System.Drawing.SystemColors.Window;
            this.txtTxEntregas.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTxEntregas.Location = new System.Drawing.Point(254, 433);
            this.txtTxEntregas.Name = "txtTxEntregas";
            this.txtTxEntregas.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTxEntregas.Size = new System.Drawing.Size(89, 20);
            this.txtTxEntregas.TabIndex = 122;
            this.txtTxEntregas.Text = "0,00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(159, 437);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 121;
            this.label4.Text = "Taxa de Entregas:";
            // 
            // txtQtde
            // 
            this.txtQtde.BackColor = System.Drawing.SystemColors.Window;
            this.txtQtde.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtQtde.Location = new System.Drawing.Point(79, 433);
            this.txtQtde.Name = "txtQtde";
            this.txtQtde.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtQtde.NoDigitsAfterDecimalSymbol = ((byte)(0));
            this.txtQtde.Size = new System.Drawing.Size(70, 20);
            this.txtQtde.TabIndex = 120;
            this.txtQtde.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 437);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 119;
            this.label2.Text = "Quantidade:";
            // 
            // gvPedido
            // 
            this.gvPedido.AllowUserToAddRows = false;
            this.gvPedido.AllowUserToDeleteRows = false;
            this.gvPedido.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvPedido.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column6,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column7,
            this.Column8,
            this.Column17,
            this.Column13,
            this.Column11,
            this.Column9,
            this.Column10,
            this.Column12,
            this.Column15,
            this.Column14,
            this.Column16,
            this.Column19,
            this.Column18});
            this.gvPedido.Location = new System.Drawing.Point(12, 63);
            this.gvPedido.Name = "gvPedido";
            this.gvPedido.RowHeadersWidth = 15;
            this.gvPedido.Size = new System.Drawing.Size(1163, 363);
            this.gvPedido.TabIndex = 118;
            this.gvPedido.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvPedido_CellDoubleClick);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(349, 8);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(119, 23);
            this.btnImprimir.TabIndex = 131;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click_1);
            // 
            // lbConexao
            // 
            this.lbConexao.AutoSize = true;
            this.lbConexao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConexao.Location = new System.Drawing.Point(1066, 438);
            this.lbConexao.Name = "lbConexao";
            this.lbConexao.Size = new System.Drawing.Size(79, 13);
            this.lbConexao.TabIndex = 132;
            this.lbConexao.Text = "Sem Internet";
            this.lbConexao.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(981, 438);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 13);
            this.label9.TabIndex = 133;
            this.label9.Text = "Status Conexão:";
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Imprimir";
            this.dataGridViewImageColumn1.Image = global::BRISATEC.Properties.Resources._20;
            this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.ToolTipText = "Imprimir Pedido";
            this.dataGridViewImageColumn1.Width = 60;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "Retirar";
            this.dataGridViewImageColumn2.Image = global::BRISATEC.Properties.Resources._63;
            this.dataGridViewImageColumn2.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.Width = 55;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.HeaderText = "Entregar";
            this.dataGridViewImageColumn3.Image = global::BRISATEC.Properties.Resources._64;
            this.dataGridViewImageColumn3.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn3.Width = 55;
            // 
            // btnAttStatus
            // 
            this.btnAttStatus.Location = new System.Drawing.Point(1056, 12);
            this.btnAttStatus.Name = "btnAttStatus";
            this.btnAttStatus.Size = new System.Drawing.Size(119, 36);
            this.btnAttStatus.TabIndex = 134;
            this.btnAttStatus.Text = "Atualiza Status Entrega";
            this.btnAttStatus.UseVisualStyleBackColor = true;
            this.btnAttStatus.Click += new System.EventHandler(this.btnAttStatus_Click);
            // 
            // btnRetirada
            // 
            this.btnRetirada.Location = new System.Drawing.Point(931, 12);
            this.btnRetirada.Name = "btnRetirada";
            this.btnRetirada.Size = new System.Drawing.Size(119, 36);
            this.btnRetirada.TabIndex = 135;
            this.btnRetirada.Text = "Atualiza Status Retirada";
            this.btnRetirada.UseVisualStyleBackColor = true;
            this.btnRetirada.Click += new System.EventHandler(this.btnRetirada_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.rdbAutomatico);
            this.groupBox1.Location = new System.Drawing.Point(747, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(178, 43);
            this.groupBox1.TabIndex = 138;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Impressão";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(105, 17);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(60, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Manual";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // rdbAutomatico
            // 
            this.rdbAutomatico.AutoSize = true;
            this.rdbAutomatico.Location = new System.Drawing.Point(10, 17);
            this.rdbAutomatico.Name = "rdbAutomatico";
            this.rdbAutomatico.Size = new System.Drawing.Size(78, 17);
            this.rdbAutomatico.TabIndex = 0;
            this.rdbAutomatico.Text = "Automática";
            this.rdbAutomatico.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 39);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 13);
            this.label10.TabIndex = 139;
            this.label10.Text = "Status:";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "p_cod";
            this.Column6.HeaderText = "Pedido";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 50;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "p_data";
            this.Column1.HeaderText = "Data";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 75;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "p_hora";
            this.Column2.HeaderText = "Hora";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 45;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "p_clinom";
            this.Column3.HeaderText = "Cliente";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 150;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "p_cliend";
            this.Column4.HeaderText = "Endereço";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 170;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "p_total";
            dataGridViewCellStyle1.Format = "N2";
            this.Column5.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column5.HeaderText = "Valor Total";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 70;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "p_obs1";
            this.Column7.HeaderText = "Método";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 120;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "p_obs2";
            this.Column8.HeaderText = "Pagamento";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 125;
            // 
            // Column17
            // 
            this.Column17.DataPropertyName = "p_pixpgto";
            this.Column17.HeaderText = "Pago";
            this.Column17.Name = "Column17";
            this.Column17.Width = 40;
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "p_emitenota";
            this.Column13.HeaderText = "Nota";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 40;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "p_status";
            this.Column11.HeaderText = "Status";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 80;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Imprimir";
            this.Column9.Image = global::BRISATEC.Properties.Resources._20;
            this.Column9.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.Column9.Name = "Column9";
            this.Column9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column9.ToolTipText = "Imprimir Pedido";
            this.Column9.Width = 55;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Retirar";
            this.Column10.Image = global::BRISATEC.Properties.Resources._63;
            this.Column10.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.Column10.Name = "Column10";
            this.Column10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column10.Width = 55;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Entrega";
            this.Column12.Image = global::BRISATEC.Properties.Resources._64;
            this.Column12.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.Column12.Name = "Column12";
            this.Column12.Width = 55;
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "p_faturar";
            this.Column15.FalseValue = "false";
            this.Column15.HeaderText = "";
            this.Column15.Name = "Column15";
            this.Column15.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column15.TrueValue = "true";
            this.Column15.Width = 30;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Whatsapp";
            this.Column14.Image = global::BRISATEC.Properties.Resources._641;
            this.Column14.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.Column14.Name = "Column14";
            this.Column14.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column14.Visible = false;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "NF-e";
            this.Column16.Image = global::BRISATEC.Properties.Resources._9;
            this.Column16.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.Column16.Name = "Column16";
            this.Column16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column16.Width = 55;
            // 
            // Column19
            // 
            this.Column19.DataPropertyName = "p_pixexp";
            dataGridViewCellStyle2.Format = "G";
            dataGridViewCellStyle2.NullValue = null;
            this.Column19.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column19.HeaderText = "Pix Expiração";
            this.Column19.Name = "Column19";
            this.Column19.Width = 115;
            // 
            // Column18
            // 
            this.Column18.DataPropertyName = "p_qrcode";
            this.Column18.HeaderText = "Pix Copia e Cola";
            this.Column18.Name = "Column18";
            this.Column18.Width = 200;
            // 
            // Cons_PedidoDelivery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1187, 465);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnRetirada);
            this.Controls.Add(this.btnAttStatus);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbConexao);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.txtDinheiro);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtMaqMovel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPedidos);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTxEntregas);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtQtde);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gvPedido);
            this.Controls.Add(this.cmbPesqStatus);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.txtDataI);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cons_PedidoDelivery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Consulta Pedidos Delivery - Cons_PedidoDelivery";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Cons_PedidoDelivery_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cons_PedidoDelivery_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvPedido)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
