#pragma warning disable 168
namespace BRISATEC.FATURAMENTO
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using CLASSE;
    using NEGOCIO;
    using BRISATEC.PESQUISAS;
    using BRISATEC.OUTROS;
    using BANCO;
    using BRISATEC.POSTO;
    using Microsoft.Reporting.WinForms;
    using FontAwesome.Sharp;
    using RJCodeAdvance.UserControls;
    using System.CodeDom;
    using RJCodeAdvance.UserControls.Dialog;




    public partial class emite_NFeSaida : Form
    {


        // CHAMA METODO QUANDO DIGITA CODIGO OU NOME PARA VER PRODUTO
        private void txtEstCod_Leave(object sender, EventArgs e)
        {
            // Any exception in the lookup or in the dialogs it opens is logged through
            // NG_Funcoes.gravaErro and shown in full; the entry boxes keep whatever the reset
            // below and any later step had already written.
            try
            {
                // The grade choice and every item entry box are reset before any lookup, so values
                // from the previous product never carry into a new one, even when the code is
                // empty or not found; the tax-situation box is blanked, the rest are set to "0".
                objProdGrade = null;
                txtQtde.Text = "0";
                txtVlrUnit.Text = "0";
                txtTribut.Text = "0";
                txtSt.Text = "";
                txtPDesc.Text = "0";
                txtVlDesc.Text = "0";
                txtIcms.Text = "0";
                txtIpi.Text = "0";

                // VERIFICA SE TEM ALGO NA CAIXA DE TEXTO
                if (txtEstCod.Text != "")
                {
                    // The emptiness test above uses the untrimmed text, so a box holding only
                    // spaces passes it and is looked up as an empty code.
                    string cod = txtEstCod.Text.Trim();

                    // For this emitter value every semicolon becomes a hyphen, e.g. "12;3" turns
                    // into "12-3", and the box is rewritten so later reads of txtEstCod.Text see
                    // the same code.
                    if (objEmpresa.emp_emissor == "SAFARI")
                    {
                        cod = cod.Replace(";", "-");
                        txtEstCod.Text = cod;
                    }

                    // BUSCA PRODUTO PELO CODIGO
                    objEst = new NG_Est().buscaProd(cod, con);

                    // VEIRIFICA SE LISTA RETOTNOU NULO
                    if (objEst == null)
                    {
                        // VERIFICA EMISSOR = "MARINA" OU "TELRIDEX"
                        if (objEmpresa.emp_emissor == "MARINA" || objEmpresa.emp_emissor == "TELRIDEX")
                        {
                            // LISTA PRODUTO PELA DESCRICAO
                            List<CL_Est> lstDados = new NG_Est().listar(txtEstCod.Text.Trim(), "1", "T", 0, 0, "est_cod", "N", con);

                            // VERIFICA SE LISTA É POSITIVA
                            if (lstDados != null && lstDados.Count > 0)
                            {
                                // This placeholder is replaced as soon as the picker closes;
                                // objEst ends up holding whatever the picker returned.
                                objEst = new CL_Est();

                                // INSTANCIA O FORM E EXIBE AS OPÇÕES DE PRODUTOS
                                Frm_SelectPesqProdutos frmSelectPesqProdutos = new Frm_SelectPesqProdutos(lstDados, txtEstCod.Text, objDalbetor, objEmpresa, con);
                                // ShowDialog blocks until the picker closes; if the user picks
                                // nothing, objEst ends null and setDadosEst is skipped, so no
                                // product data is filled.
                                frmSelectPesqProdutos.ShowDialog();

                                // RECEBE PRODUTO SELECIONADO
                                objEst = frmSelectPesqProdutos.est;

                                // VERIFICA SE RETORNO É POSITIVO
                                if (objEst != null)
                                {
                                    // Only a product actually chosen in the picker reaches
                                    // validation and filling.
                                    setDadosEst();
                                }
                            }
                            // VERIFICA SE LISTA RETORNOU VAZIA
                            else if (lstDados != null && lstDados.Count == 0)
                            {
                                // An empty listing leaves objEst null from the failed code lookup,
                                // and the typed text stays in the box.
                                MessageBox.Show("Não há códigos cadastrados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            // ERRO AO LISTAR OS PRODUTOS
                            else
                            {
                                // A null listing is treated as a failure of the listing itself
                                // rather than as "no products".
                                MessageBox.Show("Erro ao listar os produtos", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // For all other emitters an unknown code is rejected outright; the box
                            // is cleared and objEst stays null.
                            MessageBox.Show("Código não cadastrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtEstCod.Text = "";
                        }
                    }
                    else
                    {
                        // A direct code match skips the picker and goes straight to validation and
                        // filling.
                        setDadosEst();
                    }
                }
                else
                {
                    // An empty box means no product is selected; focus jumps to the finish button
                    // so the operator can close the invoice instead of adding another item.
                    objEst = null;
                    txtEstCod.Text = "";
                    btnFinalizar.Focus();
                }

            }
            catch (Exception ex)
            {
                // The message shows the full exception text, stack trace included.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }


        // METODO QUE LE OS DADOS RESTANTES DO ESTOQUE (CFOP,ICMS,TRIBU, ETC)
        private void setDadosEst()
        {
            // Nothing below runs unless emp_tpemis is one of the four listed values; for any other
            // value objEst keeps the found product but name, price and taxation boxes stay at the
            // reset values.
            try
            {
                // VERIFICA O TIPO DE EMISSÃO DA EMPRESA
                if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "E" || objEmpresa.emp_tpemis == "4.00-N" || objEmpresa.emp_tpemis == "4.00NC")
                {
                    // VALIDA PRODUTO TECNICAMENTE (ICMS SIMPL, PIS, COFINS, TRIBUTACAO, ETC)
                    string validaItem = NG_Est.validaItem(objEst);

                    // validaItem returns "OK" when the product is complete, otherwise a
                    // description that is appended to the warning text.
                    if (validaItem != "OK")
                    {
                        // An incomplete product is discarded: the item boxes are reset, objEst is
                        // cleared so the item cannot be added, and focus returns to the code box.
                        MessageBox.Show("Cadastro do Produto INCOMPLETO. Faça as correções necessárias - " + validaItem, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtQtde.Text = "0";
                        txtVlrUnit.Text = "0";
                        txtTribut.Text = "0";
                        txtSt.Text = "";
                        txtPDesc.Text = "0";
                        txtVlDesc.Text = "0";
                        txtIcms.Text = "0";
                        txtIpi.Text = "0";
                        objEst = null;
                        txtEstCod.Focus();
                    }
                    else if (objEst.est_bloq == "I" || objEst.est_bloq == "C")
                    {
                        // A product whose est_bloq is "I" or "C" is rejected the same way as an
                        // incomplete one.
                        MessageBox.Show("Produto com movimentação bloqueada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtQtde.Text = "0";
                        txtVlrUnit.Text = "0";
                        txtTribut.Text = "0";
                        txtSt.Text = "";
                        txtPDesc.Text = "0";
                        txtVlDesc.Text = "0";
                        txtIcms.Text = "0";
                        txtIpi.Text = "0";
                        objEst = null;
                        txtEstCod.Focus();
                    }
                    else
                    {
                        // IPI starts from the product's est_ipivlr; it is kept and the box enabled
                        // only when emp_tpdigi is "I" or for this emitter value, otherwise it is
                        // zeroed; the box is never disabled here.
                        txtIpi.Text = objEst.est_ipivlr.ToString();
                        if (objEmpresa.emp_tpdigi == "I" || objEmpresa.emp_emissor == "LIDER")
                        {
                            txtIpi.Enabled = true;
                        }
                        else
                        {
                            txtIpi.Text = "0";
                        }

                        // A condition with c_ipi "N" zeroes IPI whatever the company settings; the
                        // product's own IPI value is zeroed further down.
                        if (objCondic.c_ipi == "N")
                        {
                            txtIpi.Text = "0";
                        }

                        // SE FOR NOTA DE CONSUMIDOR, O SISTEMA SEMPRE RETORNA 1 APENAS QUANTIDADE
                        if (this.moddoc == "65" && objEmpresa.emp_emissor != "POSTO")
                        {
                            // The fuel-station emitter is excluded because its quantity is
                            // computed from the pump amount further down.
                            txtQtde.Text = "1";
                        }

                        // COLOCA OS VALORES NO SEUS DEVIDOS LUGARES
                        txtEstNome.Text = objEst.est_nome;

                        // RETORNA VALOR PRODUTO CONFORME A TABELA DE PREÇO DA CONDIÇÃO DE VENDA
                        txtVlrUnit.Text = objCondic.c_tab == 0 || objCondic.c_tab == 1 ? objEst.est_pcven.ToString() : objCondic.c_tab == 2 ? objEst.est_pcven2.ToString() : objCondic.c_tab == 3 ? objEst.est_pcven3.ToString() : objCondic.c_tab == 4 ? objEst.est_pcven4.ToString() : objCondic.c_tab == 5 ? objEst.est_pcven5.ToString() : objCondic.c_tab == 6 ? objEst.est_pcven6.ToString() : objCondic.c_tab == 8 ? objEst.est_vulten.ToString() : objCondic.c_tab == 9 ? objEst.est_medio.ToString() : objEst.est_pcven.ToString();

                        // VERIFICA SE TIPO DE GRUPO = TIPO DEVOLUCÃO
                        if (objGrupo.gru_tplct == "D")
                        {
                            // VERIFICA SE É UMA COMPRA
                            if (this.tipo == 2)
                            {
                                // On a devolution group the product's own devolution code wins
                                // unless it is zero, in which case the condition's c_tribut is
                                // used; e.g. est_trbdevc 0 and c_tribut 7 give "7" when tipo is 2.
                                txtTribut.Text = objEst.est_trbdevc == 0 ? objCondic.c_tribut.ToString() : objEst.est_trbdevc.ToString();
                            }
                            else
                            {
                                // Any tipo other than 2 uses the sale-devolution code, with the
                                // same zero fallback to c_tribut.
                                txtTribut.Text = objEst.est_trbdevv == 0 ? objCondic.c_tribut.ToString() : objEst.est_trbdevv.ToString();
                            }
                        }
                        // VERIFICA SE TRIBUTAÇÃO DA CONDICAO ESTA = 0
                        else if (objCondic.c_tribut == 0)
                        {
                            // VERIFICA SE A TABELA DE PREÇOS = TRANSFERENCIA
                            if (objCondic.c_tab == 10)
                            {
                                // Price table 10 takes est_tribtransf as it stands, with no
                                // fallback when it is zero.
                                txtTribut.Text = objEst.est_tribtransf.ToString();
                            }
                            // VERIFICA SE CLIENTE E CONSUMIDOR INDIVIDUAL
                            else if (objParticip.p_consumid == "R" || objParticip.p_consumid == "N")
                            {
                                // p_consumid "R" or "N" selects the product's standard code
                                // est_tribut; objParticip must be set for this branch to be
                                // reached safely.
                                txtTribut.Text = objEst.est_tribut.ToString();
                            }
                            // VERIFICA SE NAO É TRIBUTACAO PESSOA FISICA (CONTRIBUINTE)
                            else if (objEst.est_tribcf != 0)
                            {
                                // For other consumer markers est_tribcf is used when nonzero; e.g.
                                // est_tribcf 0 falls through to est_tribut below.
                                txtTribut.Text = objEst.est_tribcf.ToString();
                            }
                            else
                            {
                                // Reached only when est_tribcf is zero, so the standard code is
                                // the fallback.
                                txtTribut.Text = objEst.est_tribut.ToString();
                            }
                        }
                        else
                        {
                            // A nonzero condition code overrides every product code whenever the
                            // group is not a devolution group.
                            txtTribut.Text = objCondic.c_tribut.ToString();
                        }

                        // COLOCA OS DEMAIS DADOS DE TRIBUTAÇÃO
                        txtSt.Text = objEst.est_strib;
                        // The NCM object travels with the product and is kept in objNcm for use
                        // when the item is added.
                        objNcm = objEst.clasite;

                        // VERIFICA SE A CONDIÇÃO DE VENDA É "TRIBUTA IPI "
                        if (objCondic.c_ipi == "N")
                        {
                            // SE TRIBUTA IPI COM "N" O IPI FICA = 0,00 E SUA BASE NÃO É SOMADA NO VALOR DO ICMS, PIS, COFINS
                            txtIpi.Text = "0";
                            // Zeroing the field on objEst as well as the box means any later code
                            // reading objEst.est_ipivlr sees zero, not just the screen.
                            objEst.est_ipivlr = 0;

                        }
                        
                        // For this emitter value, fiscal groups "5152" and "5209" force quantity
                        // 1, overriding the quantity set earlier.
                        if(objEmpresa.emp_emissor == "GALVANOR")
                        {
                            if (objGrupo.gru_cod == "5152" || objGrupo.gru_cod == "5209")
                            {
                                txtQtde.Text = "1";
                            }
                        }

                        // BUSCA A COMPOSIÇÃO CONTÁBIL DO GRUPO / SUBGRUPO DO PRODUTO
                        CL_Composic objComposic = new NG_Composic().buscaComposicf(objEst.est_ngrupo, objEst.est_nsgrup, con);

                        // DEFINE CONTA E HISTÓRICO DE CRÉDITO CASO ENCONTRE
                        if (objComposic != null)
                        {
                            // The group and subgroup composition supplies the credit account and
                            // history code used for the item's sale entry.
                            ctacre = objComposic.com_vda;
                            hiscre = objComposic.com_hisvda;
                        }
                        else
                        {
                            // Without a composition both values are cleared so a previous
                            // product's account and history never carry over.
                            ctacre = "";
                            hiscre = 0;
                        }

                        // VERIFICA SE É VEICULO
                        if (objEst.est_tpprod == "V")
                        {
                            // Vehicles (est_tpprod "V") open the additional-data dialog with the
                            // current product, and the dialog's est replaces objEst.
                            Frm_DadosAdicionaisProduto frmDados = new Frm_DadosAdicionaisProduto(objEst);
                            frmDados.ShowDialog();
                            objEst = frmDados.est;
                        }

                        // VERIFICA SE PRODUTO DEVER MOVIMENTAR LOTE
                        if (objEst.est_lote == "S")
                        {
                            // Products with est_lote "S" must go through lot entry; the dialog's
                            // est replaces objEst, so lot data entered there travels with the
                            // product.
                            var frmLote = new Frm_DigLote(con, objEst);
                            frmLote.ShowDialog();
                            objEst = frmLote.est;
                        }

                        // VERIFICA SE MODELO DE EMISSOR É "POSTO"
                        if ((objEmpresa.emp_emissor == "POSTO") && (objEst.est_tpprod == "C"))
                        {
                            // A fuel product (est_tpprod "C") under the fuel-station emitter opens
                            // the pump dialog, and the chosen pump is stored on objEst.bico.
                            Dig_BicoFaturamento frmBico = new Dig_BicoFaturamento(objEst, con);
                            frmBico.ShowDialog();
                            objEst.bico = frmBico.bico;

                            // verifica se nao é nulo (usuario selecionou um bico)
                            if (objEst.bico != null)
                            {
                                // verifica se valor informado foi maior que zero
                                if (objEst.bico.b_vlrabastec > 0)
                                {
                                    // calcula a quantidade com base no preco de venda x valor digitado pelo usuario
                                    double qtde = Math.Round(objEst.bico.b_vlrabastec / Convert.ToDouble(txtVlrUnit.Text), 3);
                                    // The quantity is the amount paid divided by the unit price,
                                    // rounded to three places; e.g. 100 at 5.89 gives 16.978
                                    // litres.
                                    txtQtde.Text = qtde.ToString();
                                }
                                else
                                {
                                    // An amount of zero or less discards the product, and the
                                    // return skips the commission and grade steps.
                                    MessageBox.Show("Valor do abastecimento não foi informado", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    objEst = null;
                                    txtEstCod.Focus();
                                    // Returning here leaves the other item boxes with the values
                                    // filled above; only objEst is cleared.
                                    return;
                                }
                            }
                            else
                            {
                                // Closing the pump dialog without a pump discards the product in
                                // the same way and skips the remaining steps.
                                MessageBox.Show("Não foi informado o bico de abastecimento", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                objEst = null;
                                txtEstCod.Focus();
                                return;
                            }
                        }
                            
                        // COLOCA A PORCENTAGEM DE COMISSÃO EM TXTCOMIS, SE CONVENIO NÃO TIVER COMIS = 0, PADRÃO BUSCA DO ESTOQUE
                        if (objConvenio != null)
                        {
                            // With an agreement loaded, its positive con_comis wins, otherwise the
                            // product's est_comis is used; without an agreement txtComis is not
                            // touched here.
                            if (objConvenio.con_comis > 0)
                            {
                                txtComis.Text = objConvenio.con_comis.ToString();
                            }
                            else
                            {
                                txtComis.Text = objEst.est_comis.ToString();
                            }
                        }

                        // BUSCA GRADE QUANTIDADE SE TIVER CADASTRADA
                        List<CL_ProdGradeQtde> lstProdGradeQtde = new NG_ProdGradeQtde().listar(objEst.est_cod, con);

                        // When the product has quantity grades the user must pick one; a null list
                        // or an empty list skips this step.
                        if (lstProdGradeQtde != null && lstProdGradeQtde.Count > 0)
                        {
                            Frm_SelectProdGradeQtde frmGrade = new Frm_SelectProdGradeQtde(con, lstProdGradeQtde);
                            frmGrade.ShowDialog();
                            // objProdGrade holds the chosen grade for the item and was reset to
                            // null at the start of txtEstCod_Leave.
                            objProdGrade = frmGrade.grade;

                            if (objProdGrade == null)
                            {
                                // Closing the grade picker without a choice discards the product,
                                // while the boxes keep the values already filled.
                                MessageBox.Show("Você deve selecionar uma Grade", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                objEst = null;
                                txtEstCod.Focus();
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors anywhere in filling are logged and shown; objEst keeps whatever value it
                // had when the exception was thrown.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }




        // REALIZA CONSULTA NA TABELA PARTICIPANTE PARA VER DADOS DO PARTICIPANTE
        private void txtParticip_Leave(object sender, EventArgs e)
        {
            // Participant resolution, role checks, fiscal-group swap and the consumer decision all
            // run inside one try, so a failure in any step is logged and shown.
            try
            {
                // VERIFICA SE A CELULA ESTA PREENCHIDA
                if (txtParticip.Text != "")
                {
                    // BUSCA PARTICIPANTE PELO CODIGO
                    objParticip = new NG_Particip().buscaParticip(txtParticip.Text, con);

                    // VERIFICA SE OBJETO É POSITIVO
                    if (objParticip != null)
                    {
                        // A direct code match shows the combined code and name and loads
                        // addresses, validation and credit through buscaComplEnde.
                        txtParticip.Text = objParticip.p_codNome;
                        buscaComplEnde(objParticip, "PARTICIP");
                    }
                    else
                    {
                        // VERIFICANDO EXISTENCIA FANTASIA
                        List<CL_Particip> lista = new NG_Particip().listar(txtParticip.Text, con, "2", 0, 0);

                        // RETORNOU FANTASIA VAZIA, BUSCA NOME
                        if (lista != null && lista.Count == 0)
                        {
                            // Listing mode "2" found nothing, so the search falls back to mode "3"
                            // with the same typed text.
                            lista = new NG_Particip().listar(txtParticip.Text, con, "3", 0, 0);

                            if (lista != null && lista.Count == 0)
                            {
                                // No match in either listing clears the participant and address
                                // code and returns focus to the box.
                                codend = 0;
                                objParticip = null;
                                MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtParticip.Text = "";
                                txtParticip.Focus();
                            }
                            else if (lista != null && lista.Count == 1)
                            {
                                // The new object is discarded at once; the single match itself
                                // becomes objParticip.
                                objParticip = new CL_Particip();
                                objParticip = lista.ElementAt(0);
                                txtParticip.Text = objParticip.p_codNome;
                                buscaComplEnde(objParticip, "PARTICIP");
                            }
                            else if (lista != null && lista.Count > 1)
                            {
                                // Several matches open the picker; this ShowDialog overload takes
                                // the list and the connection, and the chosen participant is read
                                // from its particip property.
                                Frm_SelectPesqParticip frmSelectPesqParticip = new Frm_SelectPesqParticip();
                                objParticip = new CL_Particip();
                                frmSelectPesqParticip.ShowDialog(lista, con);
                                objParticip = frmSelectPesqParticip.particip;

                                if (objParticip != null)
                                {
                                    txtParticip.Text = objParticip.p_codNome;
                                    buscaComplEnde(objParticip, "PARTICIP");
                                }
                                else
                                {
                                    // Closing the picker without a choice clears the participant
                                    // and address code but leaves the typed text in the box.
                                    codend = 0;
                                    objParticip = null;
                                }
                            }
                            else
                            {
                                // A null result from the second listing is reported as a listing
                                // error and the box is cleared.
                                codend = 0;
                                objParticip = null;
                                txtParticip.Text = "";
                                MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (lista != null && lista.Count == 1)
                        {
                            // A single mode "2" match is taken directly without the mode "3"
                            // search.
                            objParticip = new CL_Particip();
                            objParticip = lista.ElementAt(0);
                            txtParticip.Text = objParticip.p_codNome;
                            buscaComplEnde(objParticip, "PARTICIP");
                        }
                        else if (lista != null && lista.Count > 1)
                        {
                            // Several mode "2" matches go through the same picker flow as the mode
                            // "3" case.
                            Frm_SelectPesqParticip frmSelectPesqParticip = new Frm_SelectPesqParticip();
                            objParticip = new CL_Particip();
                            frmSelectPesqParticip.ShowDialog(lista, con);
                            objParticip = frmSelectPesqParticip.particip;

                            if (objParticip != null)
                            {
                                txtParticip.Text = objParticip.p_codNome;
                                buscaComplEnde(objParticip, "PARTICIP");
                            }
                            else
                            {
                                // Cancelling the picker leaves no participant selected.
                                codend = 0;
                                objParticip = null;
                            }
                        }
                        else
                        {
                            // A null result from the first listing is reported as an error without
                            // trying mode "3".
                            codend = 0;
                            objParticip = null;
                            txtParticip.Text = "";
                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // An empty box clears the participant so the checks below are skipped.
                    codend = 0;
                    objParticip = null;
                }

                // VERIFICA SE PARTICIPANTE É CLIENTE (OU FORNECEDOR, NA DEVOLUÇÃO)
                if (this.tipooperacao != "DV")
                {
                    // The role check runs after buscaComplEnde, so address dialogs, validation and
                    // the credit lookup may already have run for a participant that is rejected
                    // here; outside "DV" operations p_cliente must be "S".
                    if (objParticip != null && objParticip.p_cliente != "S")
                    {
                        MessageBox.Show("Participante não identificado como cliente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        objParticip = null;
                        txtParticip.Text = "";
                    }
                }
                else
                {
                    // On "DV" operations the participant must be a supplier, p_fornec "S", instead
                    // of a client.
                    if (objParticip != null && objParticip.p_fornec != "S")
                    {
                        MessageBox.Show("Participante não identificado como fornecedor", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        objParticip = null;
                        txtParticip.Text = "";
                    }
                }

                // VERIFICA SE O PARTICIPANTE NAO É NULO
                if (objParticip != null)
                {
                    // VERIFICA SE ESTADO DE DESTINO É DE OUTRO ESTADO, SE POSITIVO, BUSCA O GRUPO FISCAL INTERESTADUAL DA CONDIÇÃO
                    if (objParticip.p_est != objEmpresa.emp_est)
                    {
                        // An out-of-state participant replaces objGrupo with the condition's
                        // interstate fiscal group. If that lookup returns null, objGrupo is kept
                        // and the participant is cleared.
                        var objGrupoUf = new NG_Grupo().buscaGrupo(objCondic.c_cfiscuf, con);

                        // VERIFICA SE GRUPO NÃO É NULO
                        if (objGrupoUf != null)
                        {
                            // The interstate group's fiscal code and name are shown in the CFOP
                            // box so the swap is visible to the operator.
                            objGrupo = objGrupoUf;
                            txtCfop.Text = objGrupo.gru_cfisc + " - " + objGrupo.gru_nome;
                        }
                        else
                        {
                            MessageBox.Show("Grupo fiscal interestadual da condição não cadastrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            codend = 0;
                            objParticip = null;
                            objPartCompl = null;
                            txtParticip.Text = "";
                            txtNomeEndereco.Text = "";
                            // Returning here skips the service-city and consumer steps, leaving
                            // ibgeserv and consfinal as they were.
                            return;
                        }
                    }

                    // VERIFICA SE É SERVIÇO PARA PERGUNTAR SE FOI REALIZADO EM OUTRA CIDADE
                    if (tipooperacao == "VS")
                    {
                        // Only service operations ("VS") ask for the city; the answer decides
                        // which IBGE code is stored in ibgeserv.
                        DialogResult pergunta = MessageBox.Show("Serviço realizado em outra cidade?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        // RETORNOU UM SIM, ABRE TELA PARA PESQUISAR O IBGE DA CIDADE CORRESPONDENTE
                        if (pergunta == DialogResult.Yes)
                        {
                            Frm_IbgeCidade frmIbge = new Frm_IbgeCidade(con);
                            frmIbge.ShowDialog();
                            ibgeserv = frmIbge.ibge;
                        }
                        else
                        {
                            // Answering no uses the company's own IBGE code as the service city.
                            ibgeserv = objEmpresa.emp_ibge;
                        }
                    }

                    // VERIFICA SE MODELO É DIFERENTE DE 65 PORQUE SAO NOTAS DE CONSUMIDOR FINAL
                    if (this.moddoc != "65")
                    {
                        // An empty p_consumid means the record does not say, so the operator is
                        // asked, but only when the group's gru_tplct is "S" or "T"; for other
                        // groups consfinal is left unchanged.
                        if (objParticip.p_consumid == "")
                        {
                            // VERIFICA SE PARTICIPANTE E VENDA / DEVOLUÇÃO / SERVICO, PORQUE SE FOR UM FORNECEDOR PODE SER TRANSFERENCIA / COMPRA / ETC
                            if (objGrupo.gru_tplct == "S" || objGrupo.gru_tplct == "T")
                            {
                                DialogResult pergunta = MessageBox.Show("Nota para Consumidor Final?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                // SE FOR UMA NOTA DE CONSUMIDOR FINAL, ENTAO CALCULA ICMS BASE DO ESTADO DE DESTINO
                                if (pergunta == DialogResult.Yes)
                                { consfinal = "S"; }
                                else
                                { consfinal = "N"; }
                            }
                        }
                        else
                        {
                            // Only "R" maps to "N"; any other nonempty marker, "N" included, makes
                            // the note a final-consumer one.
                            consfinal = objParticip.p_consumid == "R" ? "N" : "S";
                        }
                    }
                    else
                    {
                        // Model 65 is always issued to a final consumer.
                        consfinal = "S";
                    }
                }
            }
            catch (Exception ex)
            {
                // The message shows the full exception text.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
                
        

        // VALIDA OS DADOS CADASTRAIS DO PARTICIPANTE
        private void exibeParticip()
        {
            try
            {
                // Each missing field appends a space and its label, so two gaps give e.g. " CEP
                // I.E".
                string campos = "";

                // VERIFICA SE EXISTE UM ENDERECO POSITIVO
                if (objPartCompl != null)
                {
                    // VERIFICA SE HA CAMPOS NULOS/VAZIOS
                    if (objPartCompl.pc_nome == null || objPartCompl.pc_nome == "")
                    {
                        // The chosen additional address takes precedence: when objPartCompl is
                        // set, only its fields are checked and the participant record is ignored.
                        campos += " NOME";
                    }
                    if (objPartCompl.pc_ende == null || objPartCompl.pc_ende == "")
                    {
                        campos += " ENDEREÇO";
                    }
                    if (objPartCompl.pc_bairro == null || objPartCompl.pc_bairro == "")
                    {
                        campos += " BAIRRO";
                    }
                    if (objPartCompl.pc_cep == null || objPartCompl.pc_cep == "")
                    {
                        campos += " CEP";
                    }
                    if (objPartCompl.pc_cida == null || objPartCompl.pc_cida == "")
                    {
                        campos += " CIDADE";
                    }
                    if (objPartCompl.pc_cnpj == null || objPartCompl.pc_cnpj == "")
                    {
                        // The label "CGC" is used for the address's pc_cnpj field.
                        campos += " CGC";
                    }
                    if (objPartCompl.pc_ibge == null || objPartCompl.pc_ibge == "")
                    {
                        campos += " IBGE";
                    }
                    if (objPartCompl.pc_iest == null || objPartCompl.pc_iest == "")
                    {
                        campos += " I.E";
                    }
                    if (objPartCompl.pc_nr == null || objPartCompl.pc_nr == "")
                    {
                        campos += " NÚMERO";
                    }
                    if (objPartCompl.pc_uf == null || objPartCompl.pc_uf == "")
                    {
                        campos += " ESTADO";
                    }
                }
                else
                {
                    // VERIFICA SE HA CAMPOS NULOS/VAZIOS
                    if (objParticip != null)
                    {
                        // Without an additional address the participant's own record is checked;
                        // with neither set, nothing is checked and no message appears.
                        if (objParticip.p_nome == null || objParticip.p_nome == "")
                        {
                            campos += " NOME";
                        }
                        if (objParticip.p_ende == null || objParticip.p_ende == "")
                        {
                            campos += " ENDEREÇO";
                        }
                        if (objParticip.p_bairro == null || objParticip.p_bairro == "")
                        {
                            campos += " BAIRRO";
                        }
                        if (objParticip.p_cep == null || objParticip.p_cep == "")
                        {
                            campos += " CEP";
                        }
                        if (objParticip.p_cida == null || objParticip.p_cida == "")
                        {
                            campos += " CIDADE";
                        }
                        if (objParticip.p_cgc == null || objParticip.p_cgc == "")
                        {
                            campos += " CGC";
                        }
                        if (objParticip.p_ibge == null || objParticip.p_ibge == "")
                        {
                            campos += " IBGE";
                        }
                        if (objParticip.p_iest == null || objParticip.p_iest == "")
                        {
                            campos += " I.E";
                        }
                        if (objParticip.p_nr == null || objParticip.p_nr == "")
                        {
                            campos += " NÚMERO";
                        }
                        if (objParticip.p_est == null || objParticip.p_est == "")
                        {
                            campos += " ESTADO";
                        }
                        // E-mail is required only on the participant record, for service
                        // operations whose emp_mdnfse is not "B"; the address branch never checks
                        // it.
                        if (tipooperacao == "VS" && objEmpresa.emp_mdnfse != "B")
                        {
                            if (objParticip.p_email == null || objParticip.p_email == "")
                            {
                                campos += " E-MAIL";
                            }
                        }
                    }
                }

                // VERIFICA SE CAMPOS NÃO É VAZIO
                if (campos != "")
                {
                    // Any gap clears participant, address and address code and blanks both boxes,
                    // so the invoice cannot proceed until the record is fixed.
                    objParticip = null;
                    objPartCompl = null;
                    codend = 0;
                    txtParticip.Text = "";
                    txtNomeEndereco.Text = "";
                    MessageBox.Show("Cadastro do participante incompleto. Faça as seguintes correções: " + campos, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // The message shows the full exception text.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }







        // BUSCA COMPLEMENTO DE ENDEREÇO DO CLIENTE
        private void buscaComplEnde(CL_Particip objParticipAux, string tipo)
        {
            // The same routine serves the main participant ("PARTICIP"), delivery ("ENTREGA") and
            // pickup; any other tipo value is treated as pickup.
            try
            {
                // VERIFICA SE CONDICAO NAO NULO
                if (objCondic == null)
                {
                    // Without a sale condition the main participant is cleared whatever tipo was
                    // passed, and focus moves to the condition box.
                    MessageBox.Show("Preencher Condição de Venda", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    objParticip = null;
                    txtParticip.Text = "";
                    txtCondic.Focus();
                }
                else
                {
                    // VERIFICA SE O CÓDIGO DA IDENTIFICACAO INDIVIDUAL DO CLIENTE É POSITIVO
                    if (objParticip.p_nidecli > 0)
                    {
                        // The identification is loaded onto objParticip, not onto objParticipAux,
                        // even when the call is for delivery or pickup.
                        objParticip.identificacao = new NG_PartIdentificacao().buscaPartIdent(objParticip.p_nidecli, con);
                    }

                    // LISTA COMPL ENDERECO
                    List<CL_Partcomplende> lstComplEnderecos = new NG_Partcomplende().buscaComplendes(objParticipAux.p_clicod, con);

                    // VERIFICA SE LISTA ESTÁ VAZIA
                    if (lstComplEnderecos != null && lstComplEnderecos.Count == 0)
                    {
                        // With no additional addresses the main participant uses its own record,
                        // shown by address code 0.
                        if (tipo == "PARTICIP")
                        {
                            codend = 0;
                        }
                        else if (tipo == "ENTREGA")
                        {
                            // Delivery with no additional addresses gets an address built from the
                            // participant's own record, field by field, and passed to
                            // setDadosEntrega.
                            objPartComplEntrega = new CL_Partcomplende();
                            objPartComplEntrega.pc_bairro = objParticipAux.p_bairro;
                            objPartComplEntrega.pc_cep = objParticipAux.p_cep;
                            objPartComplEntrega.pc_cida = objParticipAux.p_cida;
                            objPartComplEntrega.pc_cnpj = objParticipAux.p_cgc;
                            objPartComplEntrega.pc_codpart = objParticipAux.p_clicod;
                            objPartComplEntrega.pc_compl = objParticipAux.p_comend;
                            objPartComplEntrega.pc_email = objParticipAux.p_email;
                            objPartComplEntrega.pc_ende = objParticipAux.p_ende;
                            objPartComplEntrega.pc_fone = objParticipAux.p_fone;
                            objPartComplEntrega.pc_ibge = objParticipAux.p_ibge;
                            objPartComplEntrega.pc_iest = objParticipAux.p_iest;
                            objPartComplEntrega.pc_nome = objParticipAux.p_nome;
                            objPartComplEntrega.pc_nr = objParticipAux.p_nr;
                            objPartComplEntrega.pc_uf = objParticipAux.p_est;
                            setDadosEntrega(objPartComplEntrega);
                        }
                        else
                        {
                            // Pickup gets the same copy of the participant record, passed to
                            // setDadosRetirada.
                            objPartComplRetirada = new CL_Partcomplende();
                            objPartComplRetirada.pc_bairro = objParticipAux.p_bairro;
                            objPartComplRetirada.pc_cep = objParticipAux.p_cep;
                            objPartComplRetirada.pc_cida = objParticipAux.p_cida;
                            objPartComplRetirada.pc_cnpj = objParticipAux.p_cgc;
                            objPartComplRetirada.pc_codpart = objParticipAux.p_clicod;
                            objPartComplRetirada.pc_compl = objParticipAux.p_comend;
                            objPartComplRetirada.pc_email = objParticipAux.p_email;
                            objPartComplRetirada.pc_ende = objParticipAux.p_ende;
                            objPartComplRetirada.pc_fone = objParticipAux.p_fone;
                            objPartComplRetirada.pc_ibge = objParticipAux.p_ibge;
                            objPartComplRetirada.pc_iest = objParticipAux.p_iest;
                            objPartComplRetirada.pc_nome = objParticipAux.p_nome;
                            objPartComplRetirada.pc_nr = objParticipAux.p_nr;
                            objPartComplRetirada.pc_uf = objParticipAux.p_est;
                            setDadosRetirada(objPartComplRetirada);
                        }
                    }
                    // VERIFICA SE LISTA RETONOU ENDERECOS ADICIONAIS
                    else if (lstComplEnderecos != null && lstComplEnderecos.Count > 0)
                    {
                        // The picker is given objParticip and the address list; the chosen address
                        // is read from partCompl, or null when none is chosen.
                        Frm_SelectPesqPartCompl frmComplParticip = new Frm_SelectPesqPartCompl();
                        CL_Partcomplende endCompl = new CL_Partcomplende();
                        frmComplParticip.ShowDialog(objParticip, lstComplEnderecos, con);
                        endCompl = frmComplParticip.partCompl;

                        // VERIFICA SE RETORNO ALGUM OBJETO COMPL DE ENDERECO VALIDO
                        if (endCompl != null)
                        {
                            // EXIBE RETORNO
                            if (tipo == "PARTICIP")
                            {
                                // The main participant stores the chosen address, shows its
                                // participant code and name, and keeps its pc_codigo in codend.
                                objPartCompl = endCompl;
                                txtNomeEndereco.Text = objPartCompl.pc_codpart.ToString() + " - " + objPartCompl.pc_nome;
                                codend = objPartCompl.pc_codigo;
                            }
                            else if (tipo == "ENTREGA")
                            {
                                // Delivery and pickup receive the chosen address as is.
                                setDadosEntrega(endCompl);
                            }
                            else
                            {
                                setDadosRetirada(endCompl);
                            }
                        }
                        else
                        {
                            // Declining an address falls back exactly as with an empty list: code
                            // 0 for the main participant, a copy of the participant record for
                            // delivery or pickup.
                            if (tipo == "PARTICIP")
                            {
                                codend = 0;
                            }
                            else if (tipo == "ENTREGA")
                            {
                                // Same delivery fallback as for an empty list.
                                objPartComplEntrega = new CL_Partcomplende();
                                objPartComplEntrega.pc_bairro = objParticipAux.p_bairro;
                                objPartComplEntrega.pc_cep = objParticipAux.p_cep;
                                objPartComplEntrega.pc_cida = objParticipAux.p_cida;
                                objPartComplEntrega.pc_cnpj = objParticipAux.p_cgc;
                                objPartComplEntrega.pc_codpart = objParticipAux.p_clicod;
                                objPartComplEntrega.pc_compl = objParticipAux.p_comend;
                                objPartComplEntrega.pc_email = objParticipAux.p_email;
                                objPartComplEntrega.pc_ende = objParticipAux.p_ende;
                                objPartComplEntrega.pc_fone = objParticipAux.p_fone;
                                objPartComplEntrega.pc_ibge = objParticipAux.p_ibge;
                                objPartComplEntrega.pc_iest = objParticipAux.p_iest;
                                objPartComplEntrega.pc_nome = objParticipAux.p_nome;
                                objPartComplEntrega.pc_nr = objParticipAux.p_nr;
                                objPartComplEntrega.pc_uf = objParticipAux.p_est;
                                setDadosEntrega(objPartComplEntrega);
                            }
                            else
                            {
                                // Same pickup fallback as for an empty list.
                                objPartComplRetirada = new CL_Partcomplende();
                                objPartComplRetirada.pc_bairro = objParticipAux.p_bairro;
                                objPartComplRetirada.pc_cep = objParticipAux.p_cep;
                                objPartComplRetirada.pc_cida = objParticipAux.p_cida;
                                objPartComplRetirada.pc_cnpj = objParticipAux.p_cgc;
                                objPartComplRetirada.pc_codpart = objParticipAux.p_clicod;
                                objPartComplRetirada.pc_compl = objParticipAux.p_comend;
                                objPartComplRetirada.pc_email = objParticipAux.p_email;
                                objPartComplRetirada.pc_ende = objParticipAux.p_ende;
                                objPartComplRetirada.pc_fone = objParticipAux.p_fone;
                                objPartComplRetirada.pc_ibge = objParticipAux.p_ibge;
                                objPartComplRetirada.pc_iest = objParticipAux.p_iest;
                                objPartComplRetirada.pc_nome = objParticipAux.p_nome;
                                objPartComplRetirada.pc_nr = objParticipAux.p_nr;
                                objPartComplRetirada.pc_uf = objParticipAux.p_est;
                                setDadosRetirada(objPartComplRetirada);
                            }
                        }
                    }
                    else
                    {
                        // EXIBE A MENSAGEM
                        MessageBox.Show("Erro ao listar os complementos de endereço do cliente", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // VERIFICA SE E DE TIPO PARTICIPANTE
                    if (tipo == "PARTICIP")
                    {
                        // Validation runs even after a failed address listing; buscaSaldoCredito
                        // follows even when exibeParticip has just cleared the participant.
                        exibeParticip();
                        buscaSaldoCredito();
                    }
                }
            }
            catch (Exception ex)
            {
                // The message shows the full exception text.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }











        // COLOCA OS DADOS DE RETIRADA NA GUI PRINCIPAL
        private void setDadosRetirada(CL_Partcomplende objPartComplAux)
        {
            try
            {
                // The address is stored as the current pickup address before its fields are
                // mirrored into the pickup boxes, so the object and the screen stay in step.
                objPartComplRetirada = objPartComplAux;
                txtBairroRetirada.Text = objPartComplAux.pc_bairro;
                txtCidaRetirada.Text = objPartComplAux.pc_cida;
                txtCodRetirada.Text = objPartComplAux.pc_codigo.ToString();
                txtComendRetirada.Text = objPartComplAux.pc_compl;
                txtEndeRetirada.Text = objPartComplAux.pc_ende;
                txtIbgeRetirada.Text = objPartComplAux.pc_ibge;
                txtNrRetirada.Text = objPartComplAux.pc_nr;
                txtUfRetirada.Text = objPartComplAux.pc_uf;
            }
            catch (Exception ex)
            {
                // The message shows the full exception text.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }


        
        




        // LIMPA OS DADOS DE RETIRADA
        private void limpaDadosRetirada()
        {
            // Clears the pickup participant and address objects; the code box gets "0" rather than
            // empty, matching the code shown for an address built from the participant record.
            objParticipRetirada = null;
            objPartComplRetirada = null;
            txtParticipRetirada.Text = "";
            txtCodRetirada.Text = "0";
            txtBairroRetirada.Text = "";
            txtCidaRetirada.Text = "";
            txtComendRetirada.Text = "";
            txtEndeRetirada.Text = "";
            txtIbgeRetirada.Text = "";
            txtNrRetirada.Text = "";
            txtUfRetirada.Text = "";
        }
    }
}
#pragma warning restore 168
