/*
 * Windows form that imports a file chosen by the user into the logistics data, as one of seven
 * kinds picked in cmbTipo. The constructor loads the delivery people (CL_Mecanico) once into
 * objListEntregador and binds them to cmbEntregador, which is shown only for the subscription
 * kind. btnImport_Click checks the fields that kind needs, asks a CL_Entrega static reader to turn
 * the file into a List<CL_Entrega>, and passes that list to one private import method. That method
 * calls the NG_ business layer with the connection string con. The constructor, the file picker,
 * the import button and each import method catch exceptions, log them through NG_Funcoes.gravaErro
 * and show them in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using System.Linq;

namespace BRISATEC.LOGISTICA
{
    public partial class Frm_ImportacaoArquivo : Form
    {
        /// <summary>
        /// Connection string passed to every NG_ call and to the error logger.
        /// </summary>
        string con;
        /// <summary>
        /// The same list instance is bound as cmbEntregador.DataSource, so the combo's
        /// SelectedIndex is also an index into this list; the subscription branch of
        /// btnImport_Click relies on this.
        /// </summary>
        List<CL_Mecanico> objListEntregador;

        public Frm_ImportacaoArquivo(string con)
        {
            try
            {
                // Assigned before anything that can throw, so the catch below has a connection
                // string for gravaErro.
                this.con = con;
                InitializeComponent();
                // InitializeComponent has already wired cmbTipo_SelectedIndexChanged, so this
                // change from -1 to 0 runs that handler and hides cmbEntregador. The designer
                // leaves the combo visible and starts only lbEntregador hidden.
                cmbTipo.SelectedIndex = 0;

                // The result has three outcomes. A non-empty list fills the combo. An empty list
                // only warns, and the form stays usable with nothing to pick. Null is treated as a
                // read error: it shows a message and calls Close.
                objListEntregador = new NG_Mecanico().listar(con, 0);
                if ((objListEntregador != null) && (objListEntregador.Count > 0))
                {
                    cmbEntregador.DataSource = objListEntregador;
                }
                else if ((objListEntregador != null) && (objListEntregador.Count == 0))
                {
                    MessageBox.Show("Não há entregadores cadastrados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("Erro ao listar os entregadores", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Every try block in this form follows this pattern: log the full exception text
                // through gravaErro with con, then show the same text to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This is the only way the read-only txtCaminho gets a path, and the dialog has no filter,
        /// so any file can be chosen. Cancelling clears the path, so a later import stops at the
        /// "Selecionar Arquivo" warning.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    txtCaminho.Text = ofd.FileName;
                }
                else
                {
                    txtCaminho.Text = "";
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Dispatches on the exact text of the selected cmbTipo item, so an item renamed in the
        /// designer without changing the matching string here falls to the final else. Each branch
        /// checks its own inputs, calls a CL_Entrega reader that returns null when the file could
        /// not be read, and hands a non-null list to the matching private method. The sheet name is
        /// required for both ecommerce kinds, processos críticos, assinatura and remuneração. A
        /// ten-character date is required for pagamento, processos críticos, devoluções and
        /// assinatura. The invoice is required only for pagamento.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Both values are trimmed, so a sheet name made only of spaces counts as empty.
                string caminho = txtCaminho.Text.Trim();
                string aba = txtAba.Text.Trim();

                if (caminho != "") // se selecionou o arquivo
                {
                    //IMPORTAÇÃO ECOMMERCE RECEBIMENTO MERCADORIA
                    if (cmbTipo.SelectedItem.ToString() == "ECOMMERCE - RECEBIMENTO MERCADORIA")
                    {
                        if (aba != "")
                        {
                            List<CL_Entrega> objList = new List<CL_Entrega>();
                            // One reader serves both ecommerce kinds. "R" here and "E" in the next
                            // branch are also the values importaEcommerce branches on, so the two
                            // pairs must stay in step.
                            objList = CL_Entrega.importaEcommerce(caminho, "R", aba);
                            if (objList != null)
                            {
                                importaEcommerce(objList, "R");
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível ler todas as entregas", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Preencher nome da aba a ser importada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    //IMPORTAÇÃO ECOMMERCE MERCADORIAS ENTREGUES
                    else if (cmbTipo.SelectedItem.ToString() == "ECOMMERCE - MERCADORIAS ENTREGUES")
                    {
                        if (aba != "")
                        {
                            List<CL_Entrega> objList = new List<CL_Entrega>();
                            objList = CL_Entrega.importaEcommerce(caminho, "E", aba);
                            if (objList != null)
                            {
                                importaEcommerce(objList, "E");
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível ler todas as entregas", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Preencher nome da aba a ser importada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                    }
                    //IMPORTAÇÃO DE PAGAMENTOS
                    else if (cmbTipo.SelectedItem.ToString() == "PAGAMENTO")
                    {
                        // The invoice is checked before the date, so when both are missing only
                        // the invoice warning appears.
                        if (txtFatura.Text.Trim() != "")
                        {
                            // Only the length is checked, and ten characters means the 00/00/0000
                            // mask is fully typed. Convert.ToDateTime then parses with the current
                            // culture, so a well-shaped but impossible day or month throws into
                            // this method's catch instead of giving a warning.
                            if (txtDtPgto.Text.Trim().Length == 10)
                            {
                                List<CL_Entrega> objList = new List<CL_Entrega>();
                                DateTime dt = Convert.ToDateTime(txtDtPgto.Text.Trim());
                                // aba is passed even though this branch never requires it, so it
                                // can be an empty string here.
                                objList = CL_Entrega.importaPagamento(caminho, aba, dt, txtFatura.Text.Trim());
                                if (objList != null)
                                {
                                    importaPagamento(objList);
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível ler todos os pagamentos", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Verificar Data do Pagamento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                        }
                        else
                        {
                            MessageBox.Show("Informar o número da fatura", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    //IMPORTAÇÃO DE AWBS CRÍTICAS DE ATENDIMENTO
                    else if (cmbTipo.SelectedItem.ToString() == "PROCESSOS CRÍTICOS")
                    {
                        if (aba != "")
                        {
                            if (txtDtPgto.Text.Trim().Length == 10)
                            {
                                List<CL_Entrega> objList = new List<CL_Entrega>();
                                objList = CL_Entrega.importaProcessosCriticos(caminho, aba,
                                        Convert.ToDateTime(txtDtPgto.Text.Trim()));
                                if (objList != null)
                                {
                                    importaProcessoCritico(objList);
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível ler todos os pagamentos", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Verificar Data", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            }

                        }
                        else
                        {
                            MessageBox.Show("Preencher nome da aba a ser importada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    //IMPORTAÇÃO DEVOLUÇÕES
                    else if (cmbTipo.SelectedItem.ToString() == "DEVOLUÇÕES")
                    {
                        if (txtDtPgto.Text.Trim().Length == 10)
                        {
                            List<CL_Entrega> objList = new List<CL_Entrega>();
                            // This reader takes no sheet name, so txtAba is ignored for
                            // devoluções.
                            objList = CL_Entrega.importaDevolucao(caminho, Convert.ToDateTime(txtDtPgto.Text.Trim()));
                            if (objList != null)
                            {
                                importaDevolucao(objList);
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível ler todos as devoluções", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                        }
                        else
                        {
                            MessageBox.Show("Verificar Data da Devolução", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        }

                    }
                    //IMPORTAÇÃO ASSINATURAS RECEBIMENTO DE REVISTAS
                    else if (cmbTipo.SelectedItem.ToString() == "ASSINATURA - RECEBIMENTO DE REVISTAS")
                    {
                        if (aba != "")
                        {
                            if (txtDtPgto.Text.Trim().Length == 10)
                            {
                                DateTime dt = Convert.ToDateTime(txtDtPgto.Text.Trim());
                                CL_Mecanico mecanico = new CL_Mecanico();
                                // ElementAt works only because the combo is bound to
                                // objListEntregador itself, so index i is list element i. With no
                                // delivery people loaded, SelectedIndex is -1 and ElementAt throws
                                // ArgumentOutOfRangeException, which this method's catch logs and
                                // shows.
                                mecanico = objListEntregador.ElementAt(cmbEntregador.SelectedIndex);
                                List<CL_Entrega> objList = new List<CL_Entrega>();
                                // The chosen CL_Mecanico and the date go to the reader, not to
                                // importaAssinatura.
                                objList = CL_Entrega.importaAssinatura(caminho, "R", mecanico, dt, aba);
                                if (objList != null)
                                {
                                    importaAssinatura(objList, "R");
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível ler todas as entregas", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Verificar Data", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Preencher nome da aba a ser importada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                    }
                    //IMPORTAÇÃO REMUNERAÇÃO VARIÁVEL
                    else if (cmbTipo.SelectedItem.ToString() == "ECOMMERCE - REMUNERAÇÃO VARIÁVEL")
                    {
                        if (aba != "")
                        {
                            List<CL_Entrega> objList = new List<CL_Entrega>();
                            objList = CL_Entrega.importaRemuneracao(caminho, aba);
                            if (objList != null)
                            {
                                importaRemuneracao(objList);
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível ler todos as devoluções", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Preencher nome da aba a ser importada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                    }
                    //OUTROS TIPOS NÃO DESENVOLVIDOS AINDA
                    else
                    {
                        // cmbTipo is a DropDownList and each of its seven items has a branch
                        // above, so this is reached only if an item is added or its text changes.
                        MessageBox.Show("Tipo de importação ainda não desenvolvido", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // Shown after every branch, including ones that only displayed a validation
                    // warning or an error. It is not shown when an exception jumps to the catch.
                    MessageBox.Show("Fim da importação", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                else
                {
                    MessageBox.Show("Selecionar Arquivo", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //IMPORTA AS REMUNERAÇÕES VARIÁVEIS
        private void importaRemuneracao(List<CL_Entrega> objListEntrega)
        {
            try
            {
                // The returned list has three meanings. A non-empty list opens Frm_ExibeRelatorio
                // modally over it. An empty list means every AWB of the sheet was added. Null
                // means the import failed.
                List<CL_Entrega> lst = new List<CL_Entrega>();
                lst = NG_Entrega.importaRemuneracaoVariavel(objListEntrega, con);
                if ((lst != null) && (lst.Count > 0))
                {
                    TELA_RELATORIO.Frm_ExibeRelatorio obj = new TELA_RELATORIO.Frm_ExibeRelatorio(con);
                    obj.ShowDialog(lst, "E");
                }
                else if ((lst != null) && (lst.Count == 0))
                {
                    MessageBox.Show("Todas as AWBs da remuneração variável foram acrescentadas no sistema", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Erro ao importar remuneração variável", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //IMPORTA AS ASSINATURAS DE REVISTAS
        private void importaAssinatura(List<CL_Entrega> objListEntrega, string tipo)
        {
            try
            {
                // Items whose AWB already exists are skipped without a message. Each remaining
                // item gets e_situac "I" and the CL_Particip that buscaParticip returns for "1",
                // and is written on its own through gravaImportacao. A failed lookup or write is
                // shown and the loop moves on to the next item; only an exception stops the
                // remaining items.
                foreach (CL_Entrega item in objListEntrega)
                {
                    //Verifica se já não existe a AWB
                    if (!NG_Entrega.confereExisteAwb(item.e_awb, con))
                    {
                        item.e_situac = "I";
                        // Looked up again for every new AWB rather than once before the loop.
                        item.particip = new NG_Particip().buscaParticip("1", con);
                        if (item.particip == null)
                        {
                            MessageBox.Show("Não foi possível buscar os dados de consumidores diversos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            string result = NG_ImportacaoLogistica.gravaImportacao(item.particip, item, con);
                            if (result != "OK")
                            {
                                MessageBox.Show("Erro ao importar os dados do projeto: " + item.e_awb + ", Acerte os campos e tente importar novamente. ERRO: " + result, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                    } //fim confere AWB
                } //fim foreach
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //IMPORTA AS DEVOLUÇÕES
        private void importaDevolucao(List<CL_Entrega> objListEntrega)
        {
            try
            {
                // The whole list goes to NG_Entrega in one call, and any result other than "OK"
                // counts as failure; this message does not include that result text.
                string result = NG_Entrega.importaDevolucao(objListEntrega, con);
                if (result != "OK")
                {
                    MessageBox.Show("Erro ao importar devoluções", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //IMPORTA OS PROCESSOS CRÍTICOS
        private void importaProcessoCritico(List<CL_Entrega> objListEntrega)
        {
            try
            {
                // Any text other than "OK" is treated as the error and is appended to the message.
                string result = NG_Entrega.importaProcessoCritico(objListEntrega, con);
                if (result != "OK")
                {
                    MessageBox.Show("Erro ao realizar a importação dos processos críticos, ERRO: " + result, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //IMPORTA OS PAGAMENTOS
        private void importaPagamento(List<CL_Entrega> objListEntrega)
        {
            try
            {
                List<CL_Entrega> lst = new List<CL_Entrega>();
                // Same three-way result as in importaRemuneracao. Here an empty list reports that
                // every AWB of the invoice was settled.
                lst = NG_Entrega.importaPagamentoAWB(objListEntrega, con);
                if ((lst != null) && (lst.Count > 0))
                {
                    TELA_RELATORIO.Frm_ExibeRelatorio obj = new TELA_RELATORIO.Frm_ExibeRelatorio(con);
                    obj.ShowDialog(lst, "E");
                }
                else if((lst != null) && (lst.Count == 0))
                {
                    MessageBox.Show("Todas as AWBs da fatura foram liquidadas no sistema", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Erro ao importar faturas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //IMPORTA AS PLANILHAS DE RECEBIMENTO DAS MERCADORIAS E DAS MERCADORIAS ENTREGUES DO ECOMMERCE
        private void importaEcommerce(List<CL_Entrega> objList, string tipo)
        {
            try
            {
                //RECEBIMENTOS: GRAVA OS CLIENTES DE CADA AWB E DEPOIS ABRE A TELA DE IMPORTAÇÃO DAS ENTREGAS
                if (tipo == "R")
                {
                    // importa starts as "S" and turns "N" when any client fails to save. The loop
                    // still processes the remaining AWBs, but Frm_EntregaImportacao opens only if
                    // every new client was saved.
                    string importa = "S";
                    CL_Particip p = null;
                    // Every item, including existing AWBs, gets e_modelo ECOMMERCE and stays in
                    // objList. Only items with a new AWB build a client and have item.particip
                    // set.
                    foreach (CL_Entrega item in objList)
                    {
                        item.e_modelo = "ECOMMERCE";
                        //Verifica se já não existe a AWB
                        if (!NG_Entrega.confereExisteAwb(item.e_awb, con))
                        {
                            //************************ CLIENTES *********************************
                            p = new CL_Particip();
                            p.p_nome = NG_Funcoes.removeAcento(item.e_clinome).ToUpper();
                            // Street and number come from one field split on commas. For "Rua A,
                            // 123, fundos", end[0] gives "RUA A" and end[1] gives "123"; anything
                            // after the second comma is dropped.
                            string [] end = item.e_cliende.Split(',');
                            p.p_ende = NG_Funcoes.removeAcento(end[0].ToString().Trim().ToUpper());
                            int tamanho = p.p_ende.Length;
                            // The street is cut to at most 45 characters, so a 50-character street
                            // keeps its first 45.
                            tamanho = (tamanho > 45) ? 45 : tamanho;
                            p.p_ende = p.p_ende.Substring(0, tamanho);
                            //NUMERO
                            tamanho = 0;
                            // Without a comma no number is read, and the next lines turn a null or
                            // empty p_nr into "0". A longer number such as "12345678" is cut to
                            // "123456".
                            if(end.Length > 1) { p.p_nr = NG_Funcoes.removeAcento(end[1].ToString().Trim()); }
                            tamanho = (p.p_nr == null || p.p_nr == "") ? 0 : p.p_nr.Length;
                            tamanho = (tamanho > 6) ? 6 : tamanho;
                            p.p_nr = (p.p_nr == null || p.p_nr == "") ? "0" : p.p_nr.Substring(0,tamanho);
                            //COMPLEMENTO
                            tamanho = (item.e_clicompl == null) ? 0 : item.e_clicompl.Length;
                            // The complement is cut to 40 characters before accents are removed
                            // and it is uppercased.
                            p.p_comend = (tamanho <= 40) ? item.e_clicompl : item.e_clicompl.Substring(0,40);
                            p.p_comend = NG_Funcoes.removeAcento(p.p_comend).ToUpper();
                            //BAIRRO
                            tamanho = (p.p_bairro == null) ? 0 : p.p_bairro.Length;
                            p.p_bairro = (tamanho <= 40) ? p.p_bairro : p.p_comend.Substring(0, 40);
                            p.p_bairro = NG_Funcoes.removeAcento(item.e_clibairro).ToUpper().Trim();
                            //ESTADO
                            p.p_est = NG_Funcoes.removeAcento(item.e_cliest).ToUpper().Trim();
                            p.p_cida = NG_Funcoes.removeAcento(item.e_clicida).ToUpper().Trim();
                            p.p_pais = "1058";
                            //CEP
                            p.p_cep = NG_Funcoes.removeAcento(item.e_clicep);
                            
                            //CELULAR
                            p.p_fone = (item.e_cliddd == "") ? "00" : item.e_cliddd;   
                            // Both numbers get the e_cliddd prefix, or "00" when it is empty. For
                            // example, fone1 "33334444" with an empty prefix gives p_fone
                            // "0033334444", and fone2 goes into p_celul the same way.
                            p.p_celul = p.p_fone;
                            p.p_fone += item.e_clifone1;
                            p.p_celul += item.e_clifone2;
                            p.p_cgc = item.e_cgc;
                            //Verifica cgc/nome p.p_clicod cadastrado na base
                            List<CL_Particip> listParticip = new NG_Particip().listar(p.p_cgc, con, "3", 0, 0);
                            if (listParticip != null)
                            {
                                foreach (CL_Particip p1 in listParticip)
                                {
                                    if((p1.p_cgc == p.p_cgc) && (p1.p_nome == p.p_nome))
                                    {
                                        //Clicod do cliente encontrado
                                        p.p_clicod = p1.p_clicod;
                                    }

                                }

                            }

                            //********************************* FIM CLIENTES *************************************
                            item.e_situac = "I";
                            // Saves only the client, with null for the delivery, unlike
                            // importaAssinatura, which passes the item too. The delivery is left
                            // to Frm_EntregaImportacao, which reads the item.particip set in the
                            // else below.
                            string result = NG_ImportacaoLogistica.gravaImportacao(p, null, con);
                            if (result != "OK")
                            {
                                importa = "N";
                                MessageBox.Show("Erro ao importar os clientes da AWB: " + item.e_awb + ", Acerte os campos e tente importar novamente. ERRO: " + result, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            else
                            {
                                item.particip = p;
                            }

                        } //fim confere AWB

                    } //fim foreach
                    if (importa == "S")
                    {
                        // Receives the whole objList, including AWBs that already existed and
                        // whose particip was not set in this loop.
                        Frm_EntregaImportacao obj = new Frm_EntregaImportacao(con, objList);
                        obj.ShowDialog();
                    }

                }
                //MERCADORIAS ENTREGUES
                else
                {
                    // The "E" kind skips the client step and hands the whole list to
                    // gravaImportacaoEntregues in one call.
                    string result = NG_ImportacaoLogistica.gravaImportacaoEntregues(objList, con);
                    if (result != "OK")
                    {
                        MessageBox.Show("Erro ao importar as mercadorias entregues. Erro: " + result, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// KeyPreview is on in the designer, so the form sees Enter before the focused control
        /// does. Enter moves to the next tab stop and Shift+Enter to the previous one, wrapping at
        /// the ends, and SuppressKeyPress keeps the key from reaching the control.
        /// </summary>
        private void Frm_ImportacaoArquivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In the designer's item order, index 5 is "ASSINATURA - RECEBIMENTO DE REVISTAS", the
            // only kind that reads cmbEntregador. This test uses the index while btnImport_Click
            // compares item text, so reordering the items means changing both.
            if (cmbTipo.SelectedIndex == 5) 
            {
                lbEntregador.Visible = true;
                cmbEntregador.Visible = true;
            }
            else
            {
                lbEntregador.Visible = false;
                cmbEntregador.Visible = false;
            }
        }
    }
}
