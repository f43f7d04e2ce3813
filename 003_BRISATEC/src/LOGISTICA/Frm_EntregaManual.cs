/*
 * Lets an operator search for recipients by client, city and type, assign each one a courier, and
 * register the chosen rows as deliveries both in the database and in the mobile app. The flow runs
 * in order: leaving the client box resolves a client into objParticip; Pesquisar loads
 * ListParticip, fills in default couriers from the city routes and binds it to the grid; Enviar
 * walks the grid rows, syncs each recipient with conferePartip, then builds a schedule payload and
 * registers the delivery. The lists and the company record live in static fields, so every open
 * instance of this form shares and overwrites them. Every handler catches its own exceptions, logs
 * them with gravaErro and shows them in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.LOGISTICA
{
    public partial class Frm_EntregaManual : Form
    {
        /// <summary>
        /// Connection string received by the constructor; it is passed to every NEGOCIO call and to
        /// gravaErro.
        /// </summary>
        private string con;
        /// <summary>
        /// Company record loaded in the constructor; its emp_token is sent with every app call made
        /// by conferePartip and btnEnviar_Click.
        /// </summary>
        static CLASSE.CL_Empresa objEmpresa;
        /// <summary>
        /// Client resolved in txtCliente_Leave; btnPesquisa_Click uses its p_clicod as a search
        /// filter only while the client box is not empty.
        /// </summary>
        static CLASSE.CL_Particip objParticip;
        /// <summary>
        /// Result of the last search; it is the grid's data source, gets couriers written into it
        /// by acertaEntegadores, and is scanned again by btnEnviar_Click to match grid rows back to
        /// recipients.
        /// </summary>
        static List<CLASSE.CL_Particip> ListParticip;
        /// <summary>
        /// Routes reloaded on each search; each pairs a city, and optionally a neighbourhood, with
        /// a default courier id.
        /// </summary>
        static List<CLASSE.CL_RotaCidade> objListRota;
        /// <summary>
        /// Couriers loaded once in the constructor; they fill cmbEntregadores and supply mec_vlhora
        /// as the amount paid for each delivery sent.
        /// </summary>
        static List<CLASSE.CL_Mecanico> objListEntregador;
        public Frm_EntregaManual(string con)
        {
            try
            {
                this.con = con;
                InitializeComponent();
                // With auto-generation off, only the designer columns appear; the date, days and
                // AWB columns have no DataPropertyName, so they start empty for the operator to
                // type into.
                gvEntrega.AutoGenerateColumns = false;
                //Buscando os dados da empresa
                objEmpresa = new NEGOCIO.NG_Empresa().buscaEmpresa(con);
                // The couriers are loaded only when the company is found, so a failed company
                // lookup also leaves the courier combo empty.
                if (objEmpresa != null)
                {
                    //Buscando a lista de entregadores
                    objListEntregador = new NEGOCIO.NG_Mecanico().listar(con, 0);
                    // A null list and an empty list are told apart here: null gets the error
                    // message and an empty list gets the warning.
                    if (objListEntregador != null && objListEntregador.Count > 0)
                    {
                        // DisplayMember and ValueMember for this binding are set in the designer
                        // as mec_codNome and mec_cod.
                        cmbEntregadores.DataSource = objListEntregador;
                    }
                    else
                        if (objListEntregador != null && objListEntregador.Count == 0)
                    {
                        // The form stays open with an empty courier combo; nothing here stops the
                        // operator from going on.
                        MessageBox.Show("Não há entregadores cadastrados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("Erro ao listar os entregadores", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Even on this path the type combo below still gets a selection.
                    MessageBox.Show("Erro ao buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //Acerta o primeiro item selecionado do comboBox
                cmbTipo.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // The exception is logged before it is shown, and the form is still built, so a
                // failure after InitializeComponent leaves a usable but possibly empty screen.
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the search that Enviar depends on; until it succeeds, ListParticip and the grid
        /// hold the previous search or nothing.
        /// </summary>
        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            try
            {
                //Pesquise na tabela particip todos os participantes que se encaixam pela cidade e pelo tipo
                string clicod = "";
                // The client filter applies only when the box has text and a client was resolved;
                // otherwise clicod stays empty and the search relies on city and type alone.
                if(txtCliente.Text != "" && objParticip != null)
                {
                    clicod = objParticip.p_clicod.ToString();
                }
                // SelectedItem is never null here because the constructor selects the first type,
                // and the combo is a drop-down list that cannot be cleared by typing.
                ListParticip = new NEGOCIO.NG_Particip().buscaEntregaManual(clicod, txtCidade.Text, cmbTipo.SelectedItem.ToString(), con);
                if(ListParticip != null)
                {
                    if(ListParticip.Count > 0)
                    {
                        // Routes are fetched with an empty filter on every search, so route
                        // changes made elsewhere are picked up without reopening the form.
                        objListRota = new NEGOCIO.NG_RotaCidade().listar("", con);
                        // If the routes cannot be loaded, the grid keeps its previous contents and
                        // no message is shown.
                        if(objListRota != null)
                        {
                            // Couriers must be assigned before the list is bound so the Entregador
                            // column shows the route defaults as soon as the grid appears.
                            acertaEntegadores();
                            //Acertando o entregador
                            gvEntrega.DataSource = ListParticip;
                            gvEntrega.Visible = true;
                            btnEnviar.Enabled = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("A busca não retorno resultado", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível obter a lista de clientes", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// For each recipient it scans every route in order, and each match overwrites the earlier
        /// one, so the last matching route wins. A route with an empty neighbourhood matches on
        /// city alone; otherwise city and neighbourhood must both be equal. Example: with routes
        /// (X, "", 5) then (X, "CENTRO", 7), a recipient in X/CENTRO ends with courier 7, but with
        /// the two routes in the opposite order it ends with 5. A recipient that matches no route
        /// keeps the p_idEntregador it already had.
        /// </summary>
        private void acertaEntegadores()//Acerta o entregador conforme o EntregadoresPadrão nas rotas
        {
            try
            {
                foreach (CLASSE.CL_Particip item in ListParticip)
                {
                    foreach (CLASSE.CL_RotaCidade rota in objListRota)
                    {
                        // The comparisons are exact string equality, so case or spacing
                        // differences between the participant and the route stop a match.
                        if (rota.r_bairro == "")
                        {
                            if (item.p_cida == rota.r_cidade)
                            {
                                item.p_idEntregador = rota.r_identreg;
                            }
                        }
                        else
                        {
                            if (item.p_cida == rota.r_cidade && item.p_bairro == rota.r_bairro)
                            {
                                item.p_idEntregador = rota.r_identreg;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resolves the typed text into one client: an exact lookup first, then a general listing,
        /// with a picker dialog when the listing returns more than one result.
        /// </summary>
        private void txtCliente_Leave(object sender, EventArgs e)
        {
            try
            {
                if(txtCliente.Text != "")
                {
                    //Pesquisa o nome de acordo com o que foi digitado
                    objParticip = new NEGOCIO.NG_Particip().buscaParticip(txtCliente.Text, con);
                    // On this path objParticip was just reassigned, so a null result also discards
                    // any client chosen earlier.
                    if (objParticip != null)
                    {
                        setDadosParticip(objParticip);
                    }
                    else
                    {
                        //Fazer a pesquisa do cliente normal e carregar os dados da tela
                        List<CLASSE.CL_Particip> listaparticip = new NEGOCIO.NG_Particip().listar(txtCliente.Text, con, "2", 0, 0);
                        // A single match is taken without asking the operator.
                        if (listaparticip != null && listaparticip.Count == 1)
                        {
                            objParticip = new CLASSE.CL_Particip();
                            objParticip = listaparticip.ElementAt(0);
                            setDadosParticip(objParticip);
                        }
                        else if (listaparticip != null && listaparticip.Count > 1)
                        {
                            objParticip = new CLASSE.CL_Particip();
                            PESQUISAS.Frm_SelectPesqParticip frm_SelecParticip = new PESQUISAS.Frm_SelectPesqParticip();
                            // The dialog is modal, so particip is read only after the operator
                            // closes it.
                            frm_SelecParticip.ShowDialog(listaparticip, con);
                            objParticip = frm_SelecParticip.particip;
                            if (objParticip != null)
                            {
                                setDadosParticip(objParticip);
                            }
                            else
                            {
                                // Closing the picker without a choice clears the client, city and
                                // grid, so no stale client filters the next search.
                                limpar();
                            }
                        }
                        else
                        {
                            // objParticip is null at this point, so the next search runs without a
                            // client filter.
                            MessageBox.Show("Não foi possível localizar o participante", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // Emptying the client box also drops the resolved client and the city it
                    // filled in, so the next search is not tied to the old client.
                    txtCidade.Text = "";
                    objParticip = null;
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Resets the client, the city and the grid; the type combo and ListParticip keep their
        /// values.
        /// </summary>
        private void limpar()
        {
            try
            {
                txtCliente.Text = "";
                objParticip = null;
                txtCidade.Text = "";
                gvEntrega.DataSource = null;
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies the client's code-and-name, city and business line into the search fields; it
        /// works on its argument, which hides the static field of the same name.
        /// </summary>
        private void setDadosParticip(CLASSE.CL_Particip objParticip)
        {
            try
            {
                txtCliente.Text = objParticip.p_codNome;
                txtCidade.Text = objParticip.p_cida;
                // The selection is matched against the four designer items ASSINATURA, BANCA,
                // ECOMMERCE and VAREJO.
                cmbTipo.SelectedItem = objParticip.p_ramo;
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends each filled grid row as a delivery. For each row it finds the recipient with the
        /// same client code, checks the row, syncs the recipient, gets a new delivery id, fills a
        /// CL_Entrega and registers it. A failure on one row sets retorno to false, but the loop
        /// still goes on with the rest. With no rows, nothing is sent and the success message is
        /// still shown.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            try
            {
                bool retorno = true;
                CLASSE.CL_Entrega objEntrega = null;
                foreach (DataGridViewRow rows in gvEntrega.Rows)
                {
                    DataGridViewRow row = rows;
                        foreach (CLASSE.CL_Particip item in ListParticip)
                        {
                            // Cell 0 is the clicod column, which is bound to p_clicod, so each
                            // bound row matches the list item it was built from.
                            int clicod = Convert.ToInt32(row.Cells[0].Value);
                            if (clicod == item.p_clicod)
                            {
                                objEntrega = new CLASSE.CL_Entrega();
                                // Cells 4 to 7 are the Entregador, Data Encomenda, Dias Previstos
                                // and AWB columns in designer order, so the local named awb holds
                                // the expected days and dia holds the AWB text.
                                string entregador = Convert.ToString(row.Cells[4].Value);
                                string data = Convert.ToString(row.Cells[5].Value);
                            string awb = Convert.ToString(row.Cells[6].Value);
                                string dia = Convert.ToString(row.Cells[7].Value);
                                // A row with no courier, courier 0, no date or no expected days is
                                // skipped silently and does not mark the batch as failed; the AWB
                                // cell may be empty.
                                if (entregador != "" && entregador != "0" && data != "" && awb != "")
                            {
                                int id = Convert.ToInt32(entregador);
                                // The date text is parsed with the current culture, so it has to
                                // be typed in the format the machine's culture expects.
                                DateTime dt = Convert.ToDateTime(data);
                                int dias = Convert.ToInt32(awb);
                                objEntrega.E_idEntregador = id;
                                // The recipient must exist in the app before a schedule can point
                                // at its alternativeIdentifier, which is why this sync comes
                                // before the id is fetched.
                                if (conferePartip(item))
                                {
                                    int idEntrega = 0;
                                    //Busca o código da entrega para ser trabalhado no Sincronizar, isso para que o Send apresentasse um número correspondente
                                    idEntrega = NEGOCIO.NG_Entrega.buscaID(con);
                                    // An id that is not positive disables Enviar and counts as a
                                    // failure, but the remaining rows are still tried.
                                    if (idEntrega > 0)
                                    {
                                        // The amount paid comes from the courier whose mec_cod
                                        // equals the row's id; if none matches, e_vlrpago keeps
                                        // the default it had when the object was created.
                                        foreach (CLASSE.CL_Mecanico mec in objListEntregador)
                                        {
                                            if (mec.mec_cod == id)
                                            {
                                                objEntrega.e_vlrpago = mec.mec_vlhora;
                                            }
                                        }
                                        // The city is compared exactly: "SANTA CRUZ DO SUL" gives
                                        // 3.64, and any other spelling or any other city gives
                                        // 5.46.
                                        double vlrreceb = item.p_cida == "SANTA CRUZ DO SUL" ? 3.64 : 5.46;
                                        objEntrega.e_vlrreceb = vlrreceb;
                                        // The model is taken from the combo when Enviar is
                                        // clicked, not from each recipient, so every row in one
                                        // send shares the same model.
                                        objEntrega.e_modelo = cmbTipo.SelectedItem.ToString();
                                        objEntrega.e_awb = dia;
                                        objEntrega.e_dataenco = dt;
                                        objEntrega.e_status = "EM ROTA";
                                        objEntrega.e_datastat = DateTime.Now;
                                        objEntrega.e_diasprev = dias;
                                        objEntrega.e_clicod = item.p_clicod;
                                        objEntrega.e_situac = "S";
                                        objEntrega.e_id = idEntrega;
                                        // The same payload string goes into cadEntrega, and an
                                        // empty result, which comes only from an exception while
                                        // it is built, means the row is not registered.
                                        string sincroniza = sincronizaEntrega(objEntrega);
                                        if (sincroniza != "")
                                        {
                                            // Only the exact reply "OK" counts as success; any
                                            // other text marks the batch as failed.
                                            string retornoentrega = NEGOCIO.NG_Entrega.cadEntrega(objEntrega, objEmpresa.emp_token, sincroniza, con);
                                            if (retornoentrega != "OK")
                                            {
                                                MessageBox.Show("Não foi possível cadastrar a entrega, código do entrega: " + objEntrega, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                retorno = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Não foi possível buscar o código da entrega", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        btnEnviar.Enabled = false;
                                        retorno = false;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível enviar os dados do destinatário", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    retorno = false;
                                }
                            }
                        }
                    }
                }
                // Both outcomes clear the screen, so after a partial failure the operator has to
                // search again to see which rows are still pending.
                if (retorno)
                {
                    MessageBox.Show("Todas as entregas foram enviadas", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    preparaNovo();
                }
                else
                {
                    MessageBox.Show("Erro ao enviar todas as entregas, pesquise novamente e confira as que não foram enviadas", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    preparaNovo();
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs after every send to clear the screen; it only calls limpar.
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                limpar();
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds the form-encoded schedule XML for the app from the delivery's courier, client, id
        /// and model. The image URL is chosen by exact model text, and any other model gets an
        /// empty image. The courier, client and delivery id are used as alternativeIdentifier
        /// values, so they must match the identifiers conferePartip registered.
        /// </summary>
        private string sincronizaEntrega(CLASSE.CL_Entrega obj)
        {
            try
            {
                string imagem = "";
                if (obj.e_modelo == "ECOMMERCE")
                {
                    imagem = "http://erp.norvale.example/imagens/ecommerce.jpg";
                }
                else
                if (obj.e_modelo == "BANCA")
                {
                    imagem = "http://erp.norvale.example/imagens/banca.jpg";
                }
                else
                if (obj.e_modelo == "ASSINATURA")
                {
                    imagem = "http://erp.norvale.example/imagens/assinatura.jpg";
                }
                else
                if (obj.e_modelo == "VAREJO")
                {
                    imagem = "http://erp.norvale.example/imagens/varejo.jpg";
                }
                else
                {
                    imagem = "";
                }
                // Fields here are concatenated without campoXml, unlike the recipient payload.
                string data = "data=" +
                    "<schedule>" +
                    "<agent><alternativeIdentifier>" + obj.E_idEntregador.ToString() + "</alternativeIdentifier></agent>" +
                    "<serviceLocal><alternativeIdentifier>" + obj.e_clicod + "</alternativeIdentifier></serviceLocal>" +
                    "<image><imageUrlImport>" + imagem + "</imageUrlImport></image>" +
                    "<alternativeIdentifier>" + obj.e_id + "</alternativeIdentifier>" +
                    "<activitiesOrigin>4</activitiesOrigin>" +
                    "<date>" + DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + "</date>" +
                    "<hour>" + DateTime.Now.ToShortTimeString() + "</hour>" +
                    "<situation><id>40</id></situation>" +
                    "<activityRelationship>" +
                    "<activity><alternativeIdentifier>EntregaNaoRealizada</alternativeIdentifier></activity>" +
                    "<activity><alternativeIdentifier>EntregaRealizada</alternativeIdentifier></activity>" +
                    "<activity><alternativeIdentifier>TentativaEntrega</alternativeIdentifier></activity>" +
                    "</activityRelationship>" +
                    "<customFields>" +
                    "<modelo>" + obj.e_modelo + "</modelo>" +
                    "</customFields>" +
                    "</schedule>";
                               

                return data;
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The empty return is what btnEnviar_Click checks to skip registering the row.
                return "";
            }
        }
        /// <summary>
        /// Brings the recipient into the app according to p_situac and returns whether a delivery
        /// may now be scheduled for it. "I" or empty creates it, "A" updates it, "S" needs no call,
        /// and any other value, null included, is refused. After a successful create or update, the
        /// particip row is set to 'S' in the database, so later sends skip the app call; the
        /// in-memory object keeps its old p_situac.
        /// </summary>
        private bool conferePartip(CLASSE.CL_Particip obj)
        {
            try
            {
                CLASSE.CL_Particip objParticip = obj;
                string sql = "";
                // The create payload carries p_clicod as alternativeIdentifier, which later links
                // schedules and updates to this recipient.
                if (objParticip.p_situac == "I" || objParticip.p_situac == "") //Se a situação estiver INCLUIDO, ou SITUAÇÃO EM BRANCO 
                {
                    string associado = "data=<serviceLocal>" +
                         "<description>" + campoXml(objParticip.p_nome) + "</description>" +
                         "<active>true</active>" +
                         "<alternativeIdentifier>" + objParticip.p_clicod + "</alternativeIdentifier>" +
                         "<corporateName>" + campoXml(objParticip.p_fantas) + "</corporateName>" +
                         "<country>" + campoXml(objParticip.trocaPais(objParticip.p_pais)) + "</country>" +
                     "<state>" + campoXml(objParticip.p_est) + "</state>" +
                    "<city>" + campoXml(objParticip.p_cida) + "</city>" +
                     "<cityNeighborhood>" + campoXml(objParticip.p_bairro) + "</cityNeighborhood>" +
                     "<street>" + campoXml(objParticip.p_ende) + "</street>" +
                     "<streetNumber>" + campoXml(objParticip.trocaNum(objParticip.p_nr).Trim()) + "</streetNumber>" +
                     "<streetComplement>" + campoXml(objParticip.p_comend) + "</streetComplement>" +
                         "<zipCode>" + campoXml(objParticip.p_cep.Trim()) + "</zipCode>" +
                         "<cellphoneNumber>" + campoXml(objParticip.acertaCel()) + "</cellphoneNumber>" +
                         "<phoneNumber>" + campoXml(objParticip.acertaTel()) + "</phoneNumber>" +
                         "<email>" + campoXml(objParticip.p_email) + "</email>" +
                         "</serviceLocal>";
                    // Success is the exact text "OK"; any other reply is shown with the
                    // recipient's name and stops this row.
                    string retorno = NEGOCIO.NG_Umov.sincronizaApp(objEmpresa.emp_token, "serviceLocal", associado);
                    if (retorno == "OK")
                    {
                        sql = "UPDATE particip set p_situac='S' where p_cod=" + objParticip.p_clicod;
                        // If the app accepted the recipient but this update fails, the database
                        // still holds the old situation, so the next send will create or update it
                        // again.
                        retorno = NEGOCIO.NG_Umov.attSituac(sql, con);
                        if (retorno == "OK")
                        {
                            return true;
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível atualizar a situação do destinatário:" + objParticip.p_nome + ", erro: " + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível incluir o destinatário no aplicativo: " + objParticip.p_nome + ", erro: " + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                if (objParticip.p_situac == "A") //Se senão, se a situação estiver ALTERADO
                {
                    // The update payload has no alternativeIdentifier; the recipient is named by
                    // the p_clicod passed to attDadosApp separately.
                    string associado = "data=<serviceLocal>" +
                        "<description>" + campoXml(objParticip.p_nome) + "</description>" +
                        "<active>true</active>" +
                        "<corporateName>" + campoXml(objParticip.p_fantas) + "</corporateName>" +
                        "<country>" + campoXml(objParticip.trocaPais(objParticip.p_pais)) + "</country>" +
                    "<state>" + campoXml(objParticip.p_est) + "</state>" +
                   "<city>" + campoXml(objParticip.p_cida) + "</city>" +
                    "<cityNeighborhood>" + campoXml(objParticip.p_bairro) + "</cityNeighborhood>" +
                    "<street>" + campoXml(objParticip.p_ende) + "</street>" +
                    "<streetNumber>" + campoXml(objParticip.trocaNum(objParticip.p_nr).Trim()) + "</streetNumber>" +
                    "<streetComplement>" + campoXml(objParticip.p_comend) + "</streetComplement>" +
                        "<zipCode>" + campoXml(objParticip.p_cep.Trim()) + "</zipCode>" +
                        "<cellphoneNumber>" + campoXml(objParticip.acertaCel()) + "</cellphoneNumber>" +
                        "<phoneNumber>" + campoXml(objParticip.acertaTel()) + "</phoneNumber>" +
                        "<email>" + campoXml(objParticip.p_email) + "</email>" +
                        "</serviceLocal>";
                    string retorno = NEGOCIO.NG_Umov.attDadosApp(objEmpresa.emp_token, "serviceLocal", associado, objParticip.p_clicod.ToString());
                    if (retorno == "OK")
                    {
                        sql = "UPDATE particip set p_situac='S' where p_cod=" + objParticip.p_clicod;
                        retorno = NEGOCIO.NG_Umov.attSituac(sql, con);
                        if (retorno == "OK")
                        {
                            return true;
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível atualizar a situação do destinatário: " + objParticip.p_nome + ", erro: " + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível atualizar o destinatário no aplicativo: " + objParticip.p_nome + ", erro: " + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                if (objParticip.p_situac == "S") //Se senão, se a situação estiver SINCRONIZADA
                {
                    // Already synchronised recipients return true without any network call.
                    return true;
                }
                else //Senão
                {
                    MessageBox.Show("Situação do destinatário desconhecido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A null p_cep, or a null result from trocaNum, makes Trim throw, and that ends
                // here as false.
                return false;
            }
        }
        /// <summary>
        /// Convert.ToString turns a null field into an empty string, and SecurityElement.Escape
        /// replaces &amp;, &lt;, &gt;, " and ' with entities, so "A&amp;B" becomes "A&amp;amp;B"
        /// and a value cannot break the surrounding element.
        /// </summary>
        private static string campoXml(object valor)
        {
            // NG_Umov.envia URL-encodes the whole form, so only the XML is escaped here.
            return System.Security.SecurityElement.Escape(Convert.ToString(valor)) ?? "";
        }
    }
}
