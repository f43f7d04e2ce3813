/*
 * Builds one stock-movement line per item of an NF-e being imported, reading every field from
 * staged rows whose key is an XML path followed by the item number in three digits. For each item
 * it resolves CFOP, product and account, parses quantities, prices and taxes, detects the ICMS
 * group, and derives the fiscal split, unit cost and item total; it may also update the product's
 * ST data in est. After the items it reads the bill and instalment data, can fold all items into
 * expense lines, and hands everything to Cad_ImportaNFeAltera. objNfeText, objEstAux and
 * objGrupoAux carry state between steps. Every outcome closes the form except an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS.IMPORTACAO
{
    public partial class Cad_ImportaNFe : Form
    {        

        
        /// <summary>
        /// Turns the NF-e rows already staged for this user into one CL_Movest per item in
        /// objListMovest. It then reads the bill and installment numbers and hands everything to
        /// Cad_ImportaNFeAltera. Every failed lookup clears buscaOK, so the review screen only
        /// opens if all items and installments were read.
        /// </summary>
        private void leMovest(CL_Movnf objMovnf) 
        {
            try
            {
                // objListMovest is a form field. It is rebuilt on every call, so items from an
                // earlier run never mix in, and the expense aggregation below replaces it again.
                objListMovest = new List<CL_Movest>();
                // objNfeText is passed into and returned from every buscaNfeText call, so it
                // always holds the result of the last lookup. Each read tests it for null before
                // touching conteudo, and a missing optional tag leaves the variable at the default
                // set at the top of the item.
                CL_NFeText objNfeText = null;

                // buscaOK collects failures across all items instead of stopping at the first one.
                // A single false keeps the review screen from opening, while the remaining items
                // are still read so every problem gets its message.
                bool buscaOK = true;
                //controla o aviso de ST sem credito, mostrado uma vez por nota
                string texto = "N";
                // Reset for every item, so an item without RASTRO carries no lots.
                List<CL_Lote> listaLote = null;

                //pegando quantidade de itens da nota
                int quantDet = NG_NFeText.buscaQtdItens(con);
                
                // A note with zero items, or a failed count, shows an error and closes without
                // reading any installments.
                if (quantDet > 0)
                {
                    // Declared outside the item loop because they are filled after it from the
                    // COBR section and passed to Cad_ImportaNFeAltera. They stay 0 and null when
                    // the note has neither NFAT nor NDUP.
                    long nrduplaux;
                    List<CL_NFeText> lista_dupl;
                    // Items are numbered from 1, and quantAux.ToString("000") is the suffix of
                    // every key read for the item. Example: item 7 reads
                    // /NFE/INFNFE/DET/PROD/XPROD007.
                    for (int quantAux = 1; quantAux <= quantDet; quantAux++)
                    {
                        listaLote = null;

                        //variavel dos valores
                        double aliqIcms = 0;
                        double icmsst = 0;
                        double icmsStRet = 0;
                        double baseStRet = 0;
                        double icms = 0;
                        double bcicms = 0;
                        double basest = 0;
                        double aliqst = 0;
                        double isenta = 0;
                        double outra = 0;
                        double contab = 0;
                        double baseIssqn = 0;
                        double aliqIssqn = 0;
                        double despIssqn = 0;
                        double icmsDesonai = 0;
                        int orderCompra = 0;
                        int nrLoteQtd = 0;
                        int nrPedido = 0;

                        //strings dos valores
                        string cstipi = "";
                        string descAux = "";
                        string nrLote = "";
                        string cfop = "";
                        string cprod = "";
                        string conta = "";
                        string unid = "";
                        string cfisc = "";
                        string orig = "";
                        string cstAux = "";
                        string fci = "";
                        // Stays N unless the ICMS60-family branch finds no ST base. Only the value
                        // S keeps icmsst out of the unit cost further down.
                        string stRetido = "N";
                        string nomeAntimp = "";
                        string codAntimp = "";
                        string ean = "";
                        string eanTrib = "";
                        string cprodAnp = "";

                        // qtdade is the divisor for every per-unit value below: discount, freight,
                        // insurance, other expenses, ST, ICMS, IPI and PIS/COFINS. If QCOM is
                        // missing it stays 0, and the double divisions then give infinity or NaN
                        // instead of throwing.
                        double qtdade = 0;
                        double mov_valor = 0;
                        double desconto = 0;
                        double valBruto = 0;
                        double frete = 0;
                        double mov_frete = 0;
                        double mov_seguro = 0;
                        double seguro = 0;
                        double outro = 0;
                        double despAcess = 0;
                        double basei = 0;
                        double pipi = 0;
                        double despIpi = 0;
                        double custo = 0;
                        double pcalst = 0;
                        double pcven = 0;
                        double redst = 0;
                        double bcst = 0;

                        // DateTime(1,1,1) stands for "no lot date" when the item has no MED data.
                        DateTime fabLote = new DateTime(1, 1, 1);
                        DateTime valLote = new DateTime(1, 1, 1);

                        //XPROD 
                        objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/XPROD" + quantAux.ToString("000"), "chave");
                        // This first XPROD read only confirms that the item exists. The name
                        // itself is read again after the product codes.
                        if (objNfeText != null)
                        {

                            //CFOP 
                            objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/CFOP" + quantAux.ToString("000"), "chave");
                            // A missing CFOP goes to the else at the end of this block, which
                            // fails the import and closes the form.
                            if (objNfeText != null)
                            {
                                // For tipo 1, the CFOP printed on the note is mapped to the entry
                                // CFOP stored in its group, gru_cfxml. descAux takes the group's
                                // gru_tplct, and the ST, cost and tax branches below test that
                                // value.
                                if (tipo == 1)
                                {
                                    // The group is looked up by the CFOP text exactly as printed
                                    // on the note.
                                    CL_Grupo objGrupo = new NG_Grupo().buscaGrupo(objNfeText.conteudo, con);
                                    if (objGrupo != null)
                                    {
                                        cfop = objGrupo.gru_cfxml;
                                        descAux = objGrupo.gru_tplct;
                                        // objGrupoAux is a form field. It may later be replaced by
                                        // the product's import-CFOP group, is stored in
                                        // objMovest.grupo, and is cleared after the item.
                                        objGrupoAux = objGrupo;
                                        //validar se gru_cfxml está preenchida
                                        if (cfop == "")
                                        {
                                            MessageBox.Show("Favor informar a CFOP de entrada na tabela de CFOPs: " + objGrupo.gru_cfisc, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            buscaOK = false;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Erro ao buscar a CFOP: " + objNfeText.conteudo, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        buscaOK = false;
                                        
                                    }
                                }
                                else
                                {
                                    // For other tipo values the note's CFOP is kept as is.
                                    // objGrupoAux and descAux stay empty, so none of the
                                    // group-type branches below apply unless the product's import
                                    // CFOP sets a group later.
                                    cfop = objNfeText.conteudo;
                                }

                                // When txtEan is N, the supplier's CPROD is the product code;
                                // otherwise the EAN is. That code is what localiza_prod_fornec and
                                // the later buscaProd calls look up.
                                if (txtEan.Text.Trim() == "N")
                                {
                                    //CPROD
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/CPROD" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        // The supplier's own product code. It is replaced by the
                                        // registry code when localiza_prod_fornec finds the
                                        // product.
                                        cprod = objNfeText.conteudo;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Erro ao buscar CPROD do item: " + quantAux.ToString("000"), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        buscaOK = false;
                                    }
                                }
                                else
                                {
                                    //CPROD
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/CEAN" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        cprod = objNfeText.conteudo;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Erro ao buscar CEAN do item: " + quantAux.ToString("000"), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        buscaOK = false;
                                    }
                                }

                                //CEAN
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/CEAN" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    ean = objNfeText.conteudo;
                                }

                                //CEANTRIB
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/CEANTRIB" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    eanTrib = objNfeText.conteudo;
                                }

                                // codAntimp keeps the code as printed on the note, before the
                                // product lookups may replace cprod. It ends up in est_codantimp.
                                codAntimp = cprod;
                                //zerar variaveis
                                string xprod = "";
                                string desc = "";
                                string uni = "";
                                int grupo = 0;
                                int nsgrupo = 0;
                                int tanque = 0;

                                //XPROD
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/XPROD" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    // xprod was set to "" just above, so this test always passes.
                                    if (xprod == "")
                                    {
                                        int tamanho = objNfeText.conteudo.Length;
                                        // For text of 60 characters or more, xprod takes the first
                                        // 59 characters and desc takes everything from index 60
                                        // onward. Example: a 75-character name gives xprod
                                        // characters 0 to 58 and desc characters 60 to 74.
                                        if (tamanho >= 60)
                                        {
                                            xprod = objNfeText.conteudo.Substring(0, 59);
                                            desc = objNfeText.conteudo.Substring(60, tamanho - 60);
                                        }
                                        else
                                        {
                                            xprod = objNfeText.conteudo.Substring(0, objNfeText.conteudo.Length);
                                        }
                                        // nomeAntimp keeps the note's name, capped at 59
                                        // characters, before the registry name replaces xprod. It
                                        // is passed to localiza_prod_fornec and stored as
                                        // est_nomeantimp.
                                        nomeAntimp = xprod;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Erro ao buscar XPROD do item: " + quantAux.ToString("000"), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    buscaOK = false;
                                }

                                //tratamento especial por emissor
                                if (objEmpresa.emp_emissor == "GALVANOR" && descAux == "F")
                                {
                                    //busca o produto pelo codigo
                                    CL_Est objEst = new NG_Est().buscaProd(cprod, con);
                                    // For this emitter with group type F, the product is found by
                                    // its own code, so cprod keeps the note's value. tanque and
                                    // unid are not taken from the record here, so the unit later
                                    // falls back to UCOM. A product that is not found raises no
                                    // error; objEstAux stays null and conta stays "".
                                    if (objEst != null)
                                    {
                                        //atualiza as variaveis
                                        objEstAux = objEst;
                                        xprod = objEst.est_nome.ToUpper();
                                        uni = objEst.est_tpprod;
                                        grupo = objEst.est_ngrupo;
                                        nsgrupo = objEst.est_nsgrup;
                                        pcven = objEst.est_pcven;
                                        // The stock composition for the product's group and
                                        // subgroup supplies the account code com_cpa stored as
                                        // mov_conta.
                                        CL_Composic objComposic = new NG_Composic().buscaComposicf(grupo, nsgrupo, con);
                                        if (objComposic != null)
                                        {
                                            conta = objComposic.com_cpa;
                                        }
                                        else
                                        {
                                            MessageBox.Show("Erro ao buscar o grupo de estoque do produto: " + cprod, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            buscaOK = false;
                                        }
                                    }
                                }
                                else
                                {
                                    //busca o produto pelo fornecedor
                                    CL_Est objEst = localiza_prod_fornec(cprod, nomeAntimp, objFornec.p_clicod);
                                    // When a product is returned, cprod becomes the registry code
                                    // est_cod, and every later step (buscaProd, the est UPDATE,
                                    // mov_ctrreg) uses that code. A null result raises no error
                                    // here, and cprod keeps the note's code.
                                    if (objEst != null)
                                    {
                                        objEstAux = objEst;
                                        //atualiza as variaveis
                                        cprod = objEst.est_cod;
                                        uni = objEst.est_tpprod;
                                        tanque = objEst.est_tanque;
                                        grupo = objEst.est_ngrupo;
                                        nsgrupo = objEst.est_nsgrup;
                                        xprod = objEst.est_nome.ToUpper();
                                        unid = objEst.est_unid;
                                        pcven = objEst.est_pcven;
                                        // The composition attached to the product supplies the
                                        // account. Its absence fails the import.
                                        if (objEst.composic != null)
                                        {
                                            conta = objEst.composic.com_cpa;
                                        }
                                        else
                                        {
                                            MessageBox.Show("Erro ao buscar o grupo de estoque do produto: " + cprod, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            buscaOK = false;
                                        }
                                    }
                                }


                                //UNID
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/UCOM" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    // The unit from the product record wins, and UCOM is used only
                                    // when the record gave none.
                                    unid = unid == "" ? objNfeText.conteudo : unid;
                                }
                                else
                                {
                                    MessageBox.Show("Erro ao buscar UCOM do item: " + quantAux.ToString("000"), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    buscaOK = false;
                                }

                                //QTDE
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/QCOM" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    qtdade = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }
                                else
                                {
                                    MessageBox.Show("Erro ao buscar QCOM do item: " + quantAux.ToString("000"), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    buscaOK = false;
                                }

                                //PREÇO
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/VUNCOM" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    // mov_valor starts as the gross unit price VUNCOM and is
                                    // reduced by the per-unit discount once VPROD has been read.
                                    mov_valor = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }
                                else
                                {
                                    MessageBox.Show("Erro ao buscar VUNCOM do item: " + quantAux.ToString("000"), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    buscaOK = false;
                                }

                                //DESCONTO
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/VDESC" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    // VDESC is optional. Without it desconto stays 0, and
                                    // mov_valor stays the gross unit price.
                                    desconto = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }

                                //VPROD MOVEST
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/VPROD" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    // mov_valor becomes the net unit price, while valBruto keeps
                                    // the gross VPROD. Example: 10 units at 5.00 with VDESC 2.00
                                    // gives mov_valor 4.80 and valBruto 50.00.
                                    if (desconto != 0)
                                    {
                                        valBruto = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                        mov_valor -= (desconto / qtdade);
                                    }
                                    else
                                    {
                                        valBruto = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Erro ao buscar VPROD do item: " + quantAux.ToString("000"), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    buscaOK = false;
                                }

                                //NCM 
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/NCM" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    ulong codNcm = Convert.ToUInt64(objNfeText.conteudo);
                                    // The NCM is formatted with dots so it matches the registry
                                    // key used by buscaClasite. Example: 84713012 becomes
                                    // 8471.30.12. The text must be all digits, or Convert.ToUInt64
                                    // throws.
                                    cfisc = codNcm.ToString(@"0000\.00\.00");
                                }
                                else
                                {
                                    MessageBox.Show("Erro ao buscar NCM do item: " + quantAux.ToString("000"), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    buscaOK = false;
                                }

                                //VFRETE 
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/VFRETE" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    // frete, seguro and outro are per unit and are added to the
                                    // unit cost later. mov_frete, mov_seguro and despAcess keep
                                    // the item totals.
                                    frete = Convert.ToDouble(objNfeText.conteudo.Replace(".", ",")) / qtdade;
                                    mov_frete = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }
                                else if (objMovnf.nf_frete != 0 || objMovnf.nf_tfretec != 0)
                                {
                                    // With no item freight, the note's freight plus nf_tfretec is
                                    // shared out by the item's gross value over nf_totiten.
                                    // Example: freight 30.00, an item of 10 at 4.80 with discount
                                    // 2.00 (gross 50.00), and nf_totiten 500.00 give mov_frete
                                    // 3.00 and frete 0.30 per unit.
                                    double tFrete = objMovnf.nf_frete + objMovnf.nf_tfretec;
                                    mov_frete = tFrete * (mov_valor * qtdade + desconto) / objMovnf.nf_totiten;
                                    frete = mov_frete / qtdade;
                                }

                                //VSEG
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/VSEG" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    // seguro is per unit for the cost, and mov_seguro keeps the
                                    // item total for valor1 and the movement line.
                                    seguro = Convert.ToDouble(objNfeText.conteudo.Replace(".", ",")) / qtdade;
                                    mov_seguro = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }

                                //VOUTRO 
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/VOUTRO" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    // outro is per unit for the cost, and despAcess keeps the item
                                    // total for valor1 and mov_acesso.
                                    outro = Convert.ToDouble(objNfeText.conteudo.Replace(".", ",")) / qtdade;
                                    despAcess = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }

                                //CODIGO ANP
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/CPRODANP" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    // The fuel product code is kept only to be stored as
                                    // mov_codanp.
                                    cprodAnp = objNfeText.conteudo;
                                }

                                //ARMA
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/ARMA" + quantAux.ToString("000"), "chave");
                                // When the item carries ARMA data, its NSERIE replaces desc,
                                // overwriting any tail cut from a long product name. A non-empty
                                // desc also keeps the emitter-specific cost branch further down
                                // from running.
                                if (objNfeText != null)
                                { 
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/NSERIE" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        desc = objNfeText.conteudo;
                                    }
                                }

                                //FCI
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/NFCI" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    fci = objNfeText.conteudo;
                                }

                                //ORDER DE COMPRA
                                if (txtOC.Text.Trim() == "S")
                                {
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/XPED" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        // XPED must be numeric, or Convert.ToInt32 throws into the
                                        // catch.
                                        orderCompra = Convert.ToInt32(objNfeText.conteudo);
                                    }
                                    else
                                    {
                                        // Without XPED, the order number typed on the form is
                                        // used, with thousands dots removed. Example: "1.234"
                                        // becomes 1234. An empty or non-numeric field throws into
                                        // the catch.
                                        orderCompra = Convert.ToInt32(txtNrOC.Text.Replace(".", ""));
                                    }
                                }

                                //medicamento
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/MED" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    //nro do lote
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/MED/NLOTE" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        // MED data fills the single-lot fields of the movement
                                        // line. The RASTRO block below fills listaLote separately,
                                        // and both can be present for the same item.
                                        nrLote = objNfeText.conteudo;
                                    }
                                    //qtd lote
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/MED/QLOTE" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        // The lot quantity is parsed as an int, so a QLOTE written
                                        // with decimals throws. Compare the rastro lots below,
                                        // which are parsed as double.
                                        nrLoteQtd = Convert.ToInt32(objNfeText.conteudo);
                                    }
                                    //fab lote
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/MED/DFAB" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        fabLote = Convert.ToDateTime(objNfeText.conteudo);
                                    }
                                    //val lote
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/MED/DVAL" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        valLote = Convert.ToDateTime(objNfeText.conteudo);
                                    }
                                }

                                //Caso tenha lotes extras, executar essa busca
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/PROD/RASTRO" + quantAux.ToString("000"), "chave");
                                // The lot keys sit directly under /PROD/ with the item suffix, so
                                // the where clause picks all four lot fields of this item in one
                                // query.
                                if (objNfeText != null)
                                {
                                    //pegando o subitem rastroItem
                                    string where = "chave='/NFE/INFNFE/DET/PROD/NLOTE" + quantAux.ToString("000") + "' OR chave='/NFE/INFNFE/DET/PROD/QLOTE" + quantAux.ToString("000") + "' OR chave='/NFE/INFNFE/DET/PROD/DFAB" + quantAux.ToString("000") + "' OR chave='/NFE/INFNFE/DET/PROD/DVAL" + quantAux.ToString("000") + "'";
                                    // This expects the staged rows to come back per lot in the
                                    // order NLOTE, QLOTE, DFAB, DVAL. cont cycles from 1 to 4, and
                                    // a lot is added only on the fourth row. A trailing incomplete
                                    // group is dropped.
                                    List<CL_NFeText> objListNItemRastro = new NG_NFeText().listar(where, con);
                                    if (objListNItemRastro != null)
                                    {
                                        // The list is created even when the query returns no rows,
                                        // so the item then carries an empty list rather than null.
                                        listaLote = new List<CL_Lote>();
                                        int cont = 1;
                                        CL_Lote objLote = null;
                                        foreach (CL_NFeText itemRastroItem in objListNItemRastro)
                                        {
                                            if (cont == 1)
                                            {
                                                
                                                // A new lot is started on every NLOTE row; the next
                                                // three rows fill it.
                                                objLote = new CL_Lote();
                                                objLote.l_nrlote = itemRastroItem.conteudo;
                                                cont++;
                                            }
                                            else if (cont == 2)
                                            {
                                                // A decimal lot quantity is accepted here, unlike
                                                // QLOTE in the MED block above.
                                                objLote.l_qtdade = Convert.ToDouble(itemRastroItem.conteudo.Replace(".", ","));
                                                cont++;
                                            }
                                            else if (cont == 3)
                                            {
                                                objLote.l_fabric = Convert.ToDateTime(itemRastroItem.conteudo);
                                                cont++;
                                            }
                                            else if (cont == 4)
                                            {
                                                objLote.l_validade = Convert.ToDateTime(itemRastroItem.conteudo);
                                                // Every lot takes its date, document, series, type
                                                // and model from the note header and its partner
                                                // from the supplier.
                                                objLote.l_data = objMovnf.nf_data;
                                                objLote.l_docum = objMovnf.nf_nota;
                                                objLote.l_dtadoc = objMovnf.nf_emissao;
                                                objLote.l_fornec = objFornec.p_clicod;
                                                objLote.l_moddoc =  objMovnf.nf_moddoc;
                                                objLote.l_nomepart = objFornec.p_nome;
                                                objLote.l_serie = objMovnf.nf_serie;
                                                objLote.l_tipo = objMovnf.nf_tipo;
                                                listaLote.Add(objLote);
                                                // Reset after each complete group, so the next NLOTE
                                                // starts a fresh lot.
                                                objLote = null;
                                                cont = 1;
                                            }                                            
                                        }                                        
                                    }
                                    else
                                    {
                                        // Only a warning: buscaOK is left unchanged, and listaLote
                                        // stays null for this item.
                                        MessageBox.Show("Não foi possível buscar os dados do lote do item: " + cprod, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }


                                //cst e aliquota do icms
                                string topTax = "ICMS00";
                                // aux counts failed probes and also indexes the group list below.
                                // topTax starts at the first group, ICMS00.
                                int aux = 0;
                
                                // Cleared so the loop condition starts true. Otherwise the
                                // non-null result of the last PROD lookup would skip the probe
                                // entirely.
                                objNfeText = null;
                                // Probes the ICMS groups in a fixed order until one has its ORIG
                                // key for this item. The order matters: aux is the index into the
                                // list below, and later code relies on it. aux 0 to 9 are CST
                                // groups, and aux 10 and above are CSOSN groups.
                                while (objNfeText == null && aux < 20)
                                {
                                    // At aux 16 the probe looks for /IMPOSTO/ISSQN/VBC instead,
                                    // because ISSQN is not under /ICMS/ and has no ORIG tag.
                                    if (aux != 16)
                                    {
                                        objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/ICMS/" + topTax + "/ORIG" + quantAux.ToString("000"), "chave");
                                    }
                                    else
                                    {
                                        objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/" + topTax + "/VBC" + quantAux.ToString("000"), "chave");
                                    }
                                    // aux advances only on a miss. Once a group is found, aux and
                                    // topTax stay on it and the loop ends. Example: an item under
                                    // ICMS60 misses six times and exits with aux 6 and topTax
                                    // ICMS60.
                                    if (objNfeText == null)
                                    {
                                        aux++;
                                    }
                                    // topTax is moved to the next group only after aux has been
                                    // incremented. For example, a miss on ICMS00 sets aux to 1,
                                    // and the next pass probes ICMS10.
                                    if(aux == 1)
                                        topTax = "ICMS10";
                                    if (aux == 2)
                                        topTax = "ICMS20";
                                    if (aux == 3)
                                        topTax = "ICMS30";
                                    if (aux == 4)
                                        topTax = "ICMS40";
                                    if (aux == 5)
                                        topTax = "ICMS51";
                                    if (aux == 6)
                                        topTax = "ICMS60";
                                    if (aux == 7)
                                        topTax = "ICMS70";
                                    if (aux == 8)
                                        topTax = "ICMS90";
                                    if (aux == 9)
                                        topTax = "ICMSPART";
                                    if (aux == 10)
                                        topTax = "ICMSSN201";
                                    if (aux == 11)
                                        topTax = "ICMSSN202";
                                    if (aux == 12)
                                        topTax = "ICMSSN101";
                                    if (aux == 13)
                                        topTax = "ICMSSN102";
                                    if (aux == 14)
                                        topTax = "ICMSSN103";
                                    if (aux == 15)
                                        topTax = "ICMSSN500";
                                    if (aux == 16)//ISSQN
                                        topTax = "ISSQN";
                                    if (aux == 17)
                                        topTax = "ICMSSN900";
                                    if (aux == 18)
                                        topTax = "ICMSST";
                                    // There is no group for aux 19, so topTax stays ICMSST once
                                    // every probe has failed. The loop then stops when aux reaches
                                    // 20.
                                    if (aux >= 19 && topTax != "ICMSPART")
                                    {
                                        MessageBox.Show("Problema com o tipo da CST do item: " + cprod, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        buscaOK = false;
                                    }
                                }

                                //orig
                                objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/ICMS/" + topTax + "/ORIG" + quantAux.ToString("000"), "chave");
                                // ORIG is read again under the chosen group. For ISSQN there is no
                                // ORIG key, so orig stays "".
                                if (objNfeText != null)
                                {
                                    orig = objNfeText.conteudo;
                                }

                                //cst
                                if (aux <= 9)
                                {
                                    objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/ICMS/" + topTax + "/CST" + quantAux.ToString("000"), "chave");
                                }
                                else
                                {
                                    objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/ICMS/" + topTax + "/CSOSN" + quantAux.ToString("000"), "chave");
                                }
                                if (objNfeText != null)
                                {
                                    cstAux = objNfeText.conteudo;
                                }

                                //pegando o cstipi
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/IPI/IPITRIB/CST" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    cstipi = objNfeText.conteudo;
                                }

                                //VBC IPI
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/IPI/IPITRIB/VBC" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    basei = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }

                                //PIPI
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/IPI/IPITRIB/PIPI" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    pipi = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }

                                //VIPI
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/IPI/IPITRIB/VIPI" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    despIpi = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }

                                //VBC
                                objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/ICMS/" + topTax + "/VBC" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    bcicms = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }

                                //PICMS
                                objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/ICMS/" + topTax + "/PICMS" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    aliqIcms = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }

                                //VICMS
                                objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/ICMS/VICMS" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    icms = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }

                                //VBCST
                                objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/ICMS/" + topTax + "/VBCST" + quantAux.ToString("000"), "chave");
                                // When the group has no VBCST, the key without the group segment
                                // is tried. PICMSST and VICMSST below follow the same pattern.
                                if (objNfeText != null) { basest = Convert.ToDouble(objNfeText.conteudo.Replace(".", ",")); } else {
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/VBCST" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        basest = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                    }
                                }

                                //PICMSST
                                objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/ICMS/" + topTax + "/PICMSST" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null) { aliqst = Convert.ToDouble(objNfeText.conteudo.Replace(".", ",")); } else {
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/PICMSST" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        aliqst = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                    }
                                }

                                //VICMSST
                                objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/ICMS/" + topTax + "/VICMSST" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null) { icmsst = Convert.ToDouble(objNfeText.conteudo.Replace(".", ",")); } else {
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/VICMSST" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        icmsst = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                    }
                                }

                                //VICMSDESON
                                objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/ICMS/" + topTax + "/VICMSDESON" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    icmsDesonai = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }

                                //VBC ISSQN
                                objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/" + topTax + "/VBC" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    baseIssqn = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }

                                //ALIQUOTA ISSQN
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/" + topTax + "/VALIQ" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    aliqIssqn = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }

                                //VALOR ISSQN
                                objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/" + topTax + "/VISSQN" + quantAux.ToString("000"), "chave");
                                if (objNfeText != null)
                                {
                                    despIssqn = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                }

                                //tratamentos
                                double mva = 0;
                                // basesticmst and unitst are set only in the ST-capable branches
                                // below: ICMS10, the ICMS60 family, ICMS70 and ICMSSN101/102.
                                // Elsewhere they stay 0, which also skips the product ST update
                                // further down.
                                double basesticmst = 0;
                                double unitst = 0;
                                double icmsPrevia = 0;
                                double bicms = 0;

                                // isenta, outra and contab are the exempt, other and accounting
                                // values for the item's fiscal entry. Each ICMS group below sets
                                // them by its own rule. contab usually adds ST and IPI to the
                                // base.
                                if (topTax == "ICMS00")
                                {
                                    // Example: bcicms 100, icmsst 0 and IPI 5 give contab 105.
                                    // This group starts from the ICMS base, not from valBruto.
                                    isenta = 0;
                                    outra = 0;
                                    contab = bcicms + icmsst + despIpi;
                                }
                                // ICMS10 reads its MVA from the key without the group segment. It
                                // is one of the two groups whose ICMS credit survives the type T
                                // clearing below.
                                if (topTax == "ICMS10")
                                {
                                    //ST
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/PMVAST" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        mva = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                    }

                                    // unitst is the ST base per unit. Example: basest 120.00 over
                                    // 10 units gives 12.00.
                                    basesticmst = basest;
                                    unitst = basest / qtdade;

                                    // When descAux is T, the ICMS and base read from the XML are
                                    // kept in icmsPrevia and bicms before they may be zeroed
                                    // further down.
                                    if (descAux == "T")
                                    {
                                        icmsPrevia = icms;
                                        bicms = bcicms;
                                    }

                                    // contab starts at valBruto and then gains ST and IPI.
                                    // Example: valBruto 100, icmsst 12, despIpi 5 gives contab 117
                                    // and outra 100.
                                    isenta = 0;
                                    outra = 0;
                                    contab = valBruto;
                                    isenta = 0;
                                    contab = contab + icmsst + despIpi;
                                    outra = valBruto;
                                }
                                if (topTax == "ICMS20" || topTax == "ICMS30")
                                {
                                    isenta = 0;
                                    // outra is the part of the gross value outside the ICMS base,
                                    // and the exempted ICMS comes off contab. Example: valBruto
                                    // 100, bcicms 60, icmsst 0, IPI 5 and desoneration 3 give
                                    // outra 40 and contab 102.
                                    outra = valBruto - bcicms;
                                    contab = valBruto + icmsst + despIpi - icmsDesonai;
                                }
                                if (topTax == "ICMS40")
                                {
                                    // The whole gross value is recorded as exempt, with no ST or
                                    // IPI added.
                                    isenta = valBruto;
                                    outra = 0;
                                    contab = valBruto;
                                }
                                if (topTax == "ICMS51")
                                {
                                    isenta = 0;
                                    // The whole gross value goes to outra, and contab adds IPI and
                                    // ST.
                                    outra = valBruto;
                                    contab = valBruto + despIpi + icmsst;
                                }
                                if (topTax == "ICMS60" || topTax == "ICMS90" || topTax == "ICMSPART" || topTax == "ICMSSN201" || topTax == "ICMSSN202")
                                {
                                    isenta = 0;
                                    outra = 0;

                                    // contab and outra were just set to 0, so at this point both
                                    // always take valBruto.
                                    if (contab == 0) contab = valBruto;
                                    if (outra == 0) outra = valBruto;

                                    // contab is valBruto at this point. Example: valBruto 100,
                                    // icmsst 12 and IPI 5 give 117 before the recalculation at the
                                    // end of the branch.
                                    contab = contab + icmsst + despIpi;

                                    if (descAux == "T")
                                    {
                                        icmsPrevia = icms;
                                        bicms = bcicms;
                                    }

                                    // With no ST base on the note, the ST is treated as already
                                    // retained. stRetido is set to S, which keeps icmsst out of
                                    // the unit cost later. The retained base and value are read
                                    // from the group's STRET tags.
                                    if (basest == 0)
                                    {
                                        //ST retido anteriormente
                                        objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/" + topTax + "/VBCSTRET" + quantAux.ToString("000"), "chave");
                                        if (objNfeText != null)
                                        {
                                            baseStRet = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                        }
                                        stRetido = "S";
                                        // basest is 0 in this branch, so basesticmst and unitst
                                        // are 0 as well. For a company whose CRT is not 1, this is
                                        // what triggers the ST-without-credit warning below.
                                        basesticmst = basest;
                                        unitst = basest / qtdade;
                                        objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/" + topTax + "/VICMSSTRET" + quantAux.ToString("000"), "chave");
                                        if (objNfeText != null)
                                        {
                                            icmsStRet = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                        }
                                        // MVA is read from the group key when basest is 0, and
                                        // from the key without the group segment in the else
                                        // branch.
                                        objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/" + topTax + "/PMVAST" + quantAux.ToString("000"), "chave");
                                        if (objNfeText != null)
                                        {
                                            mva = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                        }
                                        else
                                        {
                                            objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/" + topTax + "/PMVAST" + quantAux.ToString("000"), "chave");
                                            if (objNfeText != null)
                                            {
                                                mva = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With an ST base on the note, stRetido stays N, so icmsst
                                        // is added to the unit cost later.
                                        basesticmst = basest;
                                        unitst = basest / qtdade;
                                        objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/PMVAST" + quantAux.ToString("000"), "chave");
                                        if (objNfeText != null)
                                        {
                                            mva = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                        }
                                        else
                                        {
                                            objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/PMVAST" + quantAux.ToString("000"), "chave");
                                            if (objNfeText != null)
                                            {
                                                mva = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                            }
                                        }
                                    }

                                    // texto limits this warning to once per note. The warning is
                                    // also written to mensagem_aviso through text replacement; the
                                    // series has its quotes doubled so it can sit inside the SQL
                                    // literal.
                                    if (objEmpresa.emp_crt != "1" && basesticmst == 0 && texto == "N")
                                    {
                                        MessageBox.Show("Operaço Substituição Tributária sem Crédito Informado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        texto = "S";
                                        // @m_usuario has no quotes around it in the template, so
                                        // it takes the numeric user code as is.
                                        string MsgAux = "INSERT INTO mensagem_aviso(m_tipo, m_texto, m_data, m_usuario) VALUES ('@m_tipo', '@m_texto', '@m_data', @m_usuario)";
                                        MsgAux = MsgAux.Replace("@m_tipo", "IMPORTACAO NFE");
                                        MsgAux = MsgAux.Replace("@m_texto", "OPERACAO ST SEM CREDITO INFORMADO.Nota: " + objMovnf.nf_nota.ToString() + " Serie: " + (objMovnf.nf_serie ?? "").Replace("'", "''"));
                                        MsgAux = MsgAux.Replace("@m_data", DateTime.Now.ToShortDateString());
                                        // objDalbetor must be set here; a null throws into the
                                        // catch. The same u_codigo filters the COBR lookups after
                                        // the items.
                                        MsgAux = MsgAux.Replace("@m_usuario", objDalbetor.u_codigo.ToString());
                                        NG_Funcoes.att(MsgAux, con);
                                    }

                                    // This block recomputes contab and outra and replaces the
                                    // values set at the top of the branch. When the note has ST
                                    // (nf_icmsub not 0), ST and IPI are added. Otherwise only IPI
                                    // is added.
                                    if (contab == 0) contab = valBruto;
                                    isenta = 0;
                                    outra = 0;
                                    if (objMovnf.nf_icmsub != 0)
                                    {
                                        contab = contab + icmsst + despIpi;
                                        outra = valBruto;
                                    }
                                    else
                                    {
                                        contab += despIpi;
                                        outra = contab + despIpi;
                                    }
                                }

                                // ICMS70 does not set stRetido, so its icmsst still enters the
                                // unit cost. Both branches below keep the ST base and read MVA
                                // from the key without the group segment.
                                if (topTax == "ICMS70")
                                {
                                    isenta = 0;
                                    outra = 0;
                                    contab = valBruto + icmsst + despIpi;
                                    if (outra == 0) outra = valBruto;

                                    if (descAux == "T")
                                    {
                                        icmsPrevia = icms;
                                        bicms = bcicms;
                                    }

                                    if (basest == 0)
                                    {
                                        basesticmst = basest;
                                        unitst = basest / qtdade;
                                        objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/PMVAST" + quantAux.ToString("000"), "chave");
                                        if (objNfeText != null)
                                        {
                                            mva = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                        }
                                        else
                                        {
                                            objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/PMVAST" + quantAux.ToString("000"), "chave");
                                            if (objNfeText != null)
                                            {
                                                mva = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        basesticmst = basest;
                                        unitst = basest / qtdade;
                                        objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/PMVAST" + quantAux.ToString("000"), "chave");
                                        if (objNfeText != null)
                                        {
                                            mva = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                        }
                                        else
                                        {
                                            objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/PMVAST" + quantAux.ToString("000"), "chave");
                                            if (objNfeText != null)
                                            {
                                                mva = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                            }
                                        }
                                    }

                                    if (objEmpresa.emp_crt != "1" && basesticmst == 0 && texto == "N")
                                    {
                                        MessageBox.Show("Operaço Substituição Tributária sem Crédito Informado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        string MsgAux = "INSERT INTO mensagem_aviso(m_tipo, m_texto, m_data, m_usuario) VALUES ('@m_tipo', '@m_texto', '@m_data', @m_usuario)";
                                        MsgAux = MsgAux.Replace("@m_tipo", "IMPORTACAO NFE");
                                        MsgAux = MsgAux.Replace("@m_texto", "OPERACAO ST SEM CREDITO INFORMADO.Nota: " + objMovnf.nf_nota.ToString() + " Serie: " + (objMovnf.nf_serie ?? "").Replace("'", "''"));
                                        MsgAux = MsgAux.Replace("@m_data", DateTime.Now.ToShortDateString());
                                        MsgAux = MsgAux.Replace("@m_usuario", objDalbetor.u_codigo.ToString());
                                        NG_Funcoes.att(MsgAux, con);
                                    }

                                    //reducao da base ST
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/PREDBCST" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        // PREDBCST is read from the key without the group segment.
                                        // Without it, redst stays 0 and bcst becomes 100.
                                        redst = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                    }
                                    // bcst is the percentage of the ST base that remains after the
                                    // reduction. Example: PREDBCST 30 gives bcst 70.
                                    bcst = 100 - redst;

                                    isenta = 0;
                                    outra = 0;
                                    // Recomputed after the ST data. Example: valBruto 100, icmsst
                                    // 12 and IPI 5 give contab 117 and outra 100.
                                    contab = valBruto + icmsst + despIpi;
                                    if (outra == 0) outra = valBruto;
                                }

                                if (topTax == "ICMSSN101" || topTax == "ICMSSN102")
                                {
                                    isenta = 0;
                                    outra = 0;
                                    // contab starts from the ICMS base and falls back to valBruto
                                    // when the note has none, as a group without a base leaves
                                    // bcicms at 0.
                                    contab = bcicms;
                                    if (contab == 0) contab = valBruto;
                                    if (outra == 0) outra = valBruto;
                                    contab = contab + icmsst + despIpi;

                                    // A Simples Nacional credit is only taken for ICMSSN101, and
                                    // not for this emitter. PCREDSN becomes the rate and
                                    // VCREDICMSSN the ICMS. The whole gross value is used as the
                                    // base only when a credit exists.
                                    if (topTax == "ICMSSN101" && objEmpresa.emp_emissor != "SAFARI")
                                    {
                                        //credito do simples nacional
                                        objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/ICMSSN101/PCREDSN" + quantAux.ToString("000"), "chave");
                                        if (objNfeText != null)
                                        {
                                            aliqIcms = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                        }
                                        objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/VCREDICMSSN" + quantAux.ToString("000"), "chave");
                                        if (objNfeText != null)
                                        {
                                            icms = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                        }
                                        if (icms != 0)
                                        {
                                            bcicms = valBruto;
                                        }
                                        else
                                        {
                                            bcicms = 0;
                                        }
                                    }
                                    else
                                    {
                                        bcicms = 0;
                                    }

                                    // The ST base comes from VBCST, read earlier from the group or
                                    // from the key without the group segment.
                                    basesticmst = basest;
                                    unitst = basest / qtdade;
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/PMVAST" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        mva = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                    }
                                    else
                                    {
                                        objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/PMVAST" + quantAux.ToString("000"), "chave");
                                        if (objNfeText != null)
                                        {
                                            mva = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                        }
                                    }

                                    // This repeats the contab rule after bcicms has been changed
                                    // above. outra is only set here when there is no ICMS credit.
                                    isenta = 0;
                                    outra = 0;
                                    contab = bcicms;
                                    if (contab == 0) contab = valBruto;
                                    // Here the note's ST base nf_subtri decides whether ST is
                                    // added, while the ICMS60 family tests nf_icmsub. Example with
                                    // ST: bcicms 0, valBruto 100, icmsst 12 and IPI 5 give contab
                                    // 117.
                                    if (objMovnf.nf_subtri != 0)
                                    {
                                        contab = contab + icmsst + despIpi;
                                        if (icms == 0) outra = valBruto;
                                    }
                                    else
                                    {
                                        contab += despIpi;
                                        if (icms == 0) outra = contab + despIpi;
                                    }
                                }

                                if (topTax == "ICMSSN500")
                                {
                                    isenta = 0;
                                    outra = 0;
                                    // Like the SN101/102 branch, contab is based on bcicms and
                                    // falls back to valBruto.
                                    contab = bcicms;
                                    if (contab == 0) contab = valBruto;
                                    if (outra == 0) outra = valBruto;
                                    contab = contab + icmsst + despIpi;

                                    // These read the note-level STRET keys, not the ones inside
                                    // the ICMSSN500 group.
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/VBCSTRET" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        baseStRet = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                    }
                                    objNfeText = buscaNfeText(objNfeText, "/NFE/INFNFE/DET/IMPOSTO/ICMS/VICMSSTRET" + quantAux.ToString("000"), "chave");
                                    if (objNfeText != null)
                                    {
                                        icmsStRet = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                    }

                                    isenta = 0;
                                    outra = 0;
                                    contab = bcicms;
                                    if (contab == 0) contab = valBruto;
                                    if (outra == 0) outra = valBruto;
                                    // Example: bcicms 0, valBruto 100, IPI 5 and nf_subtri 0 give
                                    // contab 105 and outra 100.
                                    if (objMovnf.nf_subtri != 0)
                                    {
                                        contab = contab + icmsst + despIpi;
                                    }
                                    else
                                    {
                                        contab += despIpi;
                                    }
                                }

                                if (topTax == "ICMSSN900")
                                {
                                    // isenta keeps the 0 it was given at the start of the item,
                                    // and no ST or IPI is added.
                                    contab = valBruto;
                                    outra = valBruto;
                                }

                                if (topTax == "ISSQN")
                                {
                                    isenta = 0;
                                    // A service item has no ICMS split, so its whole gross value
                                    // is both outra and contab.
                                    outra = valBruto;
                                    contab = valBruto;
                                }

                                // For type T operations, the ICMS credit is cleared for every
                                // group except ICMS10 and ICMS20.
                                if (descAux == "T")
                                {
                                    if (bcicms != 0 || icms != 0)
                                    {
                                        if (topTax != "ICMS10" && topTax != "ICMS20")
                                        {
                                            bcicms = 0;
                                            icms = 0;
                                            aliqIcms = 0;
                                        }
                                    }
                                }

                                //pis/cofins
                                double pis = 0;
                                double pisAliq = 0;
                                double basepis = 0;
                                double cofins = 0;
                                double cofinsAliq = 0;
                                double basecof = 0;
                                // stpis and stcof stay "" unless the CRT 3 branch below sets them
                                // from the NCM registry or forces CST 98.
                                string stpis = "";
                                string stcof = "";

                                // The PIS/COFINS calculation, the unit cost, the per-emitter
                                // overrides and the Simples zeroing all sit inside this branch. If
                                // usar_piscofins is not S, custo stays 0 and the taxes keep their
                                // XML values.
                                if (usar_piscofins == "S")
                                {
                                    // PIS/COFINS credits are only computed for CRT 3 companies
                                    // whose EFD PIS setting is 1 or 3.
                                    if (objEmpresa.emp_crt == "3")
                                    {
                                        if (objEmpresa.emp_efdpis == "1" || objEmpresa.emp_efdpis == "3")
                                        {
                                            // The group is looked up again by cfop. For tipo 1
                                            // that is gru_cfxml, so the entry CFOP's gru_cdpis
                                            // decides the PIS/COFINS credit, not the note CFOP's
                                            // group.
                                            CL_Grupo objGrupo = new NG_Grupo().buscaGrupo(cfop, con);
                                            if (objGrupo != null)
                                            {
                                                string aux_desc = objGrupo.gru_cdpis;
                                                string incentado = "";

                                                // Rates and bases come from the NCM registry and are
                                                // kept only when the NCM is marked incentivized
                                                // (cf_incentr S). If the NCM is missing, the user is
                                                // sent to Cad_NCM, and cancelling there fails the
                                                // import.
                                                CL_Clasite objNCM = new NG_Clasite().buscaClasite(cfisc, con);
                                                if (objNCM != null)
                                                {
                                                    stpis = objNCM.cf_cstpise;
                                                    stcof = objNCM.cf_cstpise;
                                                    incentado = objNCM.cf_incentr;
                                                    basepis = objNCM.cf_basepis;
                                                    pisAliq = objNCM.cf_aliqpis;
                                                    basecof = objNCM.cf_basecof;
                                                    cofinsAliq = objNCM.cf_aliqcof;

                                                    if (incentado != "S")
                                                    {
                                                        basepis = 0;
                                                        pisAliq = 0;
                                                        basecof = 0;
                                                        cofinsAliq = 0;
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("NCM não cadastrada, favor cadastrar, NCM: " + cfisc, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    Cad_NCM caNcm = new Cad_NCM();
                                                    // Opens the NCM registration with the formatted NCM.
                                                    // Only a return value of OK triggers a second
                                                    // lookup. If that lookup still finds nothing, the
                                                    // rates stay 0 and buscaOK is left unchanged.
                                                    caNcm.ShowDialog(cfisc, con);
                                                    string tRetorno = caNcm.retorno;

                                                    if (tRetorno == "OK")
                                                    {
                                                        objNCM = new NG_Clasite().buscaClasite(cfisc, con);
                                                        if (objNCM != null)
                                                        {
                                                            stpis = objNCM.cf_cstpise;
                                                            stcof = objNCM.cf_cstpise;
                                                            incentado = objNCM.cf_incentr;
                                                            basepis = objNCM.cf_basepis;
                                                            pisAliq = objNCM.cf_aliqpis;
                                                            basecof = objNCM.cf_basecof;
                                                            cofinsAliq = objNCM.cf_aliqcof;

                                                            if (incentado != "S")
                                                            {
                                                                basepis = 0;
                                                                pisAliq = 0;
                                                                basecof = 0;
                                                                cofinsAliq = 0;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        buscaOK = false;
                                                    }
                                                }

                                                // A group without a PIS flag forces CST 98 with no
                                                // base and no rate, whatever the NCM says.
                                                if (aux_desc != "S")
                                                {
                                                    basepis = 0;
                                                    basecof = 0;
                                                    pisAliq = 0;
                                                    cofinsAliq = 0;
                                                    incentado = "N";

                                                    stpis = "98";
                                                    stcof = "98";
                                                }

                                                // After the group override, incentado is N and
                                                // basepis is 0, so items forced to CST 98 take the
                                                // zeroing else branch.
                                                if (incentado == "S" || basepis != 0)
                                                {
                                                    objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/PIS/PISALIQ/VBC" + quantAux.ToString("000"), "chave");
                                                    if (objNfeText != null)
                                                    {
                                                        // A PIS base in the XML replaces the registry value
                                                        // cf_basepis. Without one, basepis keeps the
                                                        // registry value, and the default below applies only
                                                        // when that value is 0.
                                                        basepis = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                                    }
                                                    // When the XML has no PIS base, it defaults to the
                                                    // gross value plus IPI, or to the gross value alone
                                                    // when emp_tpdigi is I. Example: base 1000.00 at
                                                    // 1.65 gives pis 16.50.
                                                    if (basepis == 0)
                                                    {
                                                        if (objEmpresa.emp_tpdigi != "I")
                                                        {
                                                            basepis = valBruto + despIpi;
                                                        }
                                                        else
                                                        {
                                                            basepis = valBruto;
                                                        }
                                                    }
                                                    pis = basepis * pisAliq / 100;

                                                    objNfeText = buscaNfeText(objNfeText, @"/NFE/INFNFE/DET/IMPOSTO/COFINS/COFINSALIQ/VBC" + quantAux.ToString("000"), "chave");
                                                    if (objNfeText != null)
                                                    {
                                                        basecof = Convert.ToDouble(objNfeText.conteudo.Replace(".", ","));
                                                    }
                                                    if (basecof == 0)
                                                    {
                                                        if (objEmpresa.emp_tpdigi != "I")
                                                        {
                                                            basecof = valBruto + despIpi;
                                                        }
                                                        else
                                                        {
                                                            basecof = valBruto;
                                                        }
                                                    }
                                                    // Example: base 1000.00 at 7.60 gives cofins 76.00.
                                                    cofins = basecof * cofinsAliq / 100;
                                                }
                                                else
                                                {
                                                    pis = 0;
                                                    pisAliq = 0;
                                                    basepis = 0;
                                                    cofins = 0;
                                                    cofinsAliq = 0;
                                                    basecof = 0;
                                                }
                                            }
                                            else
                                            {
                                                // The group lookup fails the import only for CRT 3
                                                // companies whose EFD PIS setting is 1 or 3, since
                                                // only they reach this lookup.
                                                MessageBox.Show("Não foi possível localizar o grupo: " + cfop, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                buscaOK = false;
                                            }
                                        }
                                    }

                                    //custo do item
                                    if (objEmpresa.emp_cusicm == "S")
                                    {
                                        // With emp_cusicm S, ICMS is not deducted from the unit
                                        // cost.
                                        custo = mov_valor;
                                    }
                                    else
                                    {
                                        // Example: mov_valor 10.00, icms 12.00 on 10 units, icmsst
                                        // 5.00, no retained ST gives custo 10 - 1.20 + 0.50 =
                                        // 9.30.
                                        custo = mov_valor - icms / qtdade;
                                    }

                                    // Per-unit ST is added unless the ST was already retained.
                                    // Example: icmsst 5.00 over 10 units adds 0.50.
                                    if (stRetido == "N")
                                    {
                                        custo += icmsst / qtdade;
                                    }

                                    if (vlperc != 0)
                                    {
                                        // vlperc adds a percentage of the net unit price. Example:
                                        // mov_valor 10.00 with vlperc 5 adds 0.50.
                                        pcalst = mov_valor * vlperc / 100;
                                        custo += pcalst;
                                    }

                                    if (objEmpresa.emp_tpdigi == "I")
                                    {
                                        // For emp_tpdigi I, per-unit IPI enters the cost only when
                                        // emp_cusipi is S. Every other company always adds it.
                                        if (objEmpresa.emp_cusipi == "S")
                                        {
                                            custo += despIpi / qtdade;
                                        }
                                    }
                                    else
                                    {
                                        custo += despIpi / qtdade;
                                    }

                                    // txtAcrescimo is read as a comma-decimal percentage, and
                                    // "0,00" means no markup. Example: cost 9.30 with 10,00
                                    // becomes 10.23.
                                    if (txtAcrescimo.Text != "0,00")
                                    {
                                        custo += custo * Convert.ToDouble(txtAcrescimo.Text) / 100;
                                    }

                                    if (objEmpresa.emp_piscof == "N" && pis != 0)
                                    {
                                        // With emp_piscof N, the PIS and COFINS amounts are taken
                                        // off the unit cost. Example: pis 16.50 over 10 units
                                        // removes 1.65.
                                        custo -= pis / qtdade;
                                    }

                                    if (objEmpresa.emp_piscof == "N" && cofins != 0)
                                    {
                                        custo -= cofins / qtdade;
                                    }

                                    if (icmsDesonai != 0)
                                    {
                                        // With exempted ICMS, custo is reset from mov_valor minus
                                        // the per-unit exemption. This drops the ICMS, ST,
                                        // percentage, IPI, markup and PIS/COFINS adjustments made
                                        // above. Example: mov_valor 10.00 and exemption 3.00 over
                                        // 10 units give 9.70 before freight.
                                        custo = mov_valor - icmsDesonai / qtdade;
                                    }

                                    // Per-unit freight, insurance and other expenses are added to
                                    // whichever cost the steps above left.
                                    custo += frete + seguro + outro;

                                    // For group types D, O and R, the cost is the product's
                                    // average cost, or its last entry value when the average is 0.
                                    // This overrides every calculation above.
                                    if (descAux == "D" || descAux == "O" || descAux == "R")
                                    {
                                        CL_Est objEstCusto = new NG_Est().buscaProd(cprod, con);
                                        if (objEstCusto != null)
                                        {
                                            // Besides the cost, these types also take the unit and
                                            // sale price from the product record.
                                            unid = objEstCusto.est_unid;
                                            pcven = objEstCusto.est_pcven;
                                            if (objEstCusto.est_medio != 0)
                                            {
                                                custo = objEstCusto.est_medio;
                                            }
                                            else
                                            {
                                                custo = objEstCusto.est_vulten;
                                            }
                                        }
                                    }
                                    else if (objEmpresa.emp_emissor == "SAFARI" && desc == "")
                                    {
                                        // For this emitter, items with an empty desc (neither a
                                        // name over 59 characters nor a serial number) are
                                        // recosted from the product's entry tax rule, when it has
                                        // one.
                                        CL_Est objEstCusto = new NG_Est().buscaProd(cprod, con);
                                        if (objEstCusto != null)
                                        {
                                            pcven = objEstCusto.est_pcven;
                                            if (objEstCusto.est_trbent > 0)
                                            {
                                                // The lookup uses the product's entry tax code and
                                                // the company's state, passed twice.
                                                CL_Stribest objStribest = new NG_Stribest().buscaStribest(objEstCusto.est_trbent, objEmpresa.emp_est, objEmpresa.emp_est, con);
                                                if (objStribest != null)
                                                {
                                                    // The rate difference is added on the unit price
                                                    // plus per-unit IPI. valBruto is then rebuilt from
                                                    // the new cost minus freight, IPI, ST and other
                                                    // expenses. Example: mov_valor 10.00, despIpi 5.00
                                                    // on 10 units, s_aliq 18, aliqIcms 12 gives 10.50 ×
                                                    // 6% = 0.63.
                                                    double valorIpi = mov_valor + despIpi / qtdade;
                                                    double difIcms = valorIpi * (objStribest.s_aliq - aliqIcms) / 100;
                                                    custo += difIcms;
                                                    valBruto = custo * qtdade;
                                                    valBruto -= mov_frete + despIpi + icmsst + despAcess;
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Não foi possível buscar o parametro do icms do item: " + quantAux.ToString("000"), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    // Close does not stop the loop. The item is still
                                                    // added, with the cost computed so far.
                                                    Close();
                                                }
                                            }
                                        }
                                    }

                                    if (objEmpresa.emp_emissor == "EXCLUSIVE" && objEmpresa.emp_cgc == "11.111.111/0001-11")
                                    {
                                        CL_Est objEstNcm = new NG_Est().buscaProd(cprod, con);
                                        if (objEstNcm != null)
                                        {
                                            // cfisc carries the dotted NCM format, so est_cfisc
                                            // matches only when stored the same way. A mismatch
                                            // only warns, and buscaOK is left unchanged.
                                            if (objEstNcm.est_cfisc != cfisc)
                                            {
                                                MessageBox.Show("NCM Cadastrada diferente do xml do item: " + cprod, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            pcven = objEstNcm.est_pcven;
                                        }
                                    }

                                    // CRT 1 companies take no ICMS credit, so the whole accounting
                                    // value goes to outra.
                                    if (objEmpresa.emp_crt == "1" && objEmpresa.emp_emissor != "SAFARI")
                                    {
                                        bcicms = 0;
                                        isenta = 0;
                                        icms = 0;
                                        aliqIcms = 0;
                                        outra = contab;
                                    }
                                }

                                //valor total do item
                                double valor1 = 0;
                                // valor1 is the item's total on the note, and its formula depends
                                // on the company. For example, with nf_icmsub not 0: valBruto 100
                                // + IPI 5 + ST 12 + freight 6 - discount 2 gives 121.
                                if (objEmpresa.emp_tpdigi == "I")
                                {
                                    // For emp_tpdigi I, the total leaves out ST, insurance and
                                    // exempted ICMS. Example: valBruto 100, IPI 5, discount 2,
                                    // freight 6 and other 0 give 109.
                                    valor1 = valBruto + despIpi - desconto + mov_frete + despAcess;
                                }
                                else if (objEmpresa.emp_emissor == "SAFARI")
                                {
                                    // For this emitter the item total is the final unit cost times
                                    // the quantity. Freight and the other per-unit amounts are
                                    // therefore already included.
                                    valor1 = custo * qtdade;
                                }
                                else if (objMovnf.nf_icmsub != 0)
                                {
                                    valor1 = valBruto + despIpi + icmsst + mov_frete + mov_seguro + despAcess - icmsDesonai - desconto;
                                }
                                else
                                {
                                    // Without ST on the note, ST is left out. Example: valBruto
                                    // 100, IPI 5 and freight 6 with no other amounts give 111.
                                    valor1 = valBruto + despIpi + mov_frete + mov_seguro + despAcess - icmsDesonai - desconto;
                                }

                                //atualiza os dados de ST do produto
                                if (cstAux != "10" && cstAux != "30" && cstAux != "70" && basesticmst > 0)
                                {
                                    // A product with no group (grupo 0) is never updated, but its
                                    // ST is still cleared.
                                    if (grupo > 0)
                                    {
                                        string sUpd = "UPDATE est SET est_basest=@est_basest, est_ultest=@est_ultest, est_aliqst=@est_aliqst,  est_dtuest=@est_dtuest, est_ticmst=@est_ticmst, est_icmsst=@est_icmsst, est_mva=@est_mva, est_bcst=@est_bcst, est_rdst=@est_rdst WHERE est_cod=@est_cod";
                                        // The SQL is built as text. Each number is turned into a
                                        // string, any dots are dropped, and the comma becomes a
                                        // decimal point. Example: 12,5 becomes 12.5.
                                        sUpd = sUpd.Replace("@est_basest", basesticmst.ToString().Replace(".", "").Replace(",", "."));
                                        sUpd = sUpd.Replace("@est_ultest", (basesticmst / qtdade).ToString().Replace(".", "").Replace(",", "."));
                                        sUpd = sUpd.Replace("@est_aliqst", aliqst.ToString().Replace(".", "").Replace(",", "."));
                                        // txtDataEntrada must hold a parsable date, or the update
                                        // throws into the catch.
                                        sUpd = sUpd.Replace("@est_dtuest", "'" + Convert.ToDateTime(txtDataEntrada.Text).ToShortDateString() + "'");
                                        sUpd = sUpd.Replace("@est_ticmst", icmsst.ToString().Replace(".", "").Replace(",", "."));
                                        sUpd = sUpd.Replace("@est_icmsst", (icmsst / qtdade).ToString().Replace(".", "").Replace(",", "."));
                                        sUpd = sUpd.Replace("@est_mva", mva.ToString().Replace(".", "").Replace(",", "."));
                                        sUpd = sUpd.Replace("@est_bcst", bcst.ToString().Replace(".", "").Replace(",", "."));
                                        sUpd = sUpd.Replace("@est_rdst", redst.ToString().Replace(".", "").Replace(",", "."));
                                        sUpd = sUpd.Replace("@est_cod", "'" + (cprod ?? "").Replace("'", "''") + "'");
                                        // The product record is updated immediately for each item,
                                        // before the review screen opens and whether or not the
                                        // import is confirmed there.
                                        NG_Funcoes.att(sUpd, con);
                                    }
                                    // For CSTs other than 10, 30 and 70, the ST value and base are
                                    // zeroed on the item after being saved to the product.
                                    // mov_icmsub and mov_subtri end up 0, while mov_basest keeps
                                    // basesticmst.
                                    icmsst = 0;
                                    basest = 0;
                                }
                                else if (basesticmst > 0 && grupo > 0)
                                {
                                    // For CST 10, 30 and 70 the product is updated the same way,
                                    // but the item keeps its ST value and base.
                                    string sUpd = "UPDATE est SET est_basest=@est_basest, est_ultest=@est_ultest, est_aliqst=@est_aliqst,  est_dtuest=@est_dtuest, est_ticmst=@est_ticmst, est_icmsst=@est_icmsst, est_mva=@est_mva, est_bcst=@est_bcst, est_rdst=@est_rdst WHERE est_cod=@est_cod";
                                    sUpd = sUpd.Replace("@est_basest", basesticmst.ToString().Replace(".", "").Replace(",", "."));
                                    sUpd = sUpd.Replace("@est_ultest", (basesticmst / qtdade).ToString().Replace(".", "").Replace(",", "."));
                                    sUpd = sUpd.Replace("@est_aliqst", aliqst.ToString().Replace(".", "").Replace(",", "."));
                                    sUpd = sUpd.Replace("@est_dtuest", "'" + Convert.ToDateTime(txtDataEntrada.Text).ToShortDateString() + "'");
                                    sUpd = sUpd.Replace("@est_ticmst", icmsst.ToString().Replace(".", "").Replace(",", "."));
                                    sUpd = sUpd.Replace("@est_icmsst", (icmsst / qtdade).ToString().Replace(".", "").Replace(",", "."));
                                    sUpd = sUpd.Replace("@est_mva", mva.ToString().Replace(".", "").Replace(",", "."));
                                    sUpd = sUpd.Replace("@est_bcst", bcst.ToString().Replace(".", "").Replace(",", "."));
                                    sUpd = sUpd.Replace("@est_rdst", redst.ToString().Replace(".", "").Replace(",", "."));
                                    sUpd = sUpd.Replace("@est_cod", "'" + (cprod ?? "").Replace("'", "''") + "'");
                                    NG_Funcoes.att(sUpd, con);
                                }

                                //CFOP de importacao cadastrada no produto
                                if (objEstAux != null)
                                {
                                    // When the product has both import CFOPs, the outside-state
                                    // one is used if the supplier is in a different state from the
                                    // company. Otherwise the in-state one is used.
                                    if (objEstAux.est_cfopimp.Replace(".", "").Trim() != "" && objEstAux.est_cfopimpout.Replace(".", "").Trim() != "")
                                    {
                                        CL_Grupo objGrupoImp = null;
                                        if (objEmpresa.emp_est != objFornec.p_est)
                                        {
                                            objGrupoImp = new NG_Grupo().buscaGrupo(objEstAux.est_cfopimpout.Replace(".", "").Trim(), con);
                                        }
                                        else
                                        {
                                            objGrupoImp = new NG_Grupo().buscaGrupo(objEstAux.est_cfopimp.Replace(".", "").Trim(), con);
                                        }
                                        if (objGrupoImp != null)
                                        {
                                            if (objGrupoImp.gru_tplct == "F" || objGrupoImp.gru_tplct == "R" || objGrupoImp.gru_tplct == "O")
                                            {
                                                // The item's taxes are subtracted from the note
                                                // totals in objMovnf first, and only then cleared on
                                                // the item. Swapping that order would leave the
                                                // totals unchanged.
                                                if (objMovnf.nf_baseicm > 0)
                                                {
                                                    // nf_baseicm and nf_toticm are reduced only when
                                                    // positive. The ST, ST base, IPI, PIS and COFINS
                                                    // totals are reduced without that test. Example:
                                                    // nf_icmsub 50.00 and item icmsst 12.00 leave 38.00.
                                                    objMovnf.nf_baseicm -= bcicms;
                                                }
                                                bcicms = 0;
                                                objMovnf.nf_icmsub -= icmsst;
                                                icmsst = 0;
                                                objMovnf.nf_subtri -= basest;
                                                basest = 0;
                                                if (objMovnf.nf_toticm > 0)
                                                {
                                                    objMovnf.nf_toticm -= icms;
                                                }
                                                icms = 0;
                                                objMovnf.nf_totipi -= despIpi;
                                                despIpi = 0;
                                                basei = 0;
                                                // The movement's CFOP becomes the import group's
                                                // code without dots, replacing the one mapped from
                                                // the note.
                                                cfop = objGrupoImp.gru_cod.Replace(".", "").Trim();
                                                despIpi = 0;
                                                aliqIcms = 0;
                                                // For emp_tpest G, CSOSN codes are mapped to CST
                                                // codes. Otherwise CST codes are mapped to CSOSN
                                                // codes, and anything not listed becomes 102.
                                                if (objEmpresa.emp_tpest == "G")
                                                {
                                                    if (cstAux == "101" || cstAux == "102" || cstAux == "103")
                                                    {
                                                        cstAux = "90";
                                                    }
                                                    else if (cstAux == "500")
                                                    {
                                                        cstAux = "60";
                                                    }
                                                    else if (cstAux == "400")
                                                    {
                                                        cstAux = "40";
                                                    }
                                                }
                                                else if (cstAux == "60")
                                                {
                                                    cstAux = "500";
                                                }
                                                else if (cstAux == "40")
                                                {
                                                    cstAux = "400";
                                                }
                                                else if (cstAux == "90")
                                                {
                                                    cstAux = "900";
                                                }
                                                else
                                                {
                                                    cstAux = "102";
                                                }
                                                // PIS and COFINS come off the note totals, and both
                                                // CSTs are set to 08 for the item.
                                                objMovnf.nf_totpis -= pis;
                                                pis = 0;
                                                pisAliq = 0;
                                                stpis = "08";
                                                objMovnf.nf_totcof -= cofins;
                                                cofins = 0;
                                                cofins = 0;
                                                cofinsAliq = 0;
                                                stcof = "08";
                                            }
                                            // The import group replaces objGrupoAux even when its
                                            // type is not F, R or O. mov_ntoper keeps the earlier
                                            // CFOP in that case, while objMovest.grupo and the
                                            // expense split use the import group.
                                            objGrupoAux = objGrupoImp;
                                        }
                                        else
                                        {
                                            // Only a warning: the item keeps its CFOP, taxes and
                                            // group.
                                            MessageBox.Show("Não foi possível buscar a CFOP de importação no cadastro do item: " + quantAux.ToString("000"), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else if (objEmpresa.emp_tpest == "G")
                                    {
                                        // Without both import CFOPs, the same CST/CSOSN mapping
                                        // runs but no tax is cleared. Outside emp_tpest G, any
                                        // unlisted code, such as 00 or 10, becomes 102. The
                                        // mapping runs only when a product was found.
                                        if (cstAux == "101" || cstAux == "102" || cstAux == "103")
                                        {
                                            cstAux = "90";
                                        }
                                        else if (cstAux == "500")
                                        {
                                            cstAux = "60";
                                        }
                                        else if (cstAux == "400")
                                        {
                                            cstAux = "40";
                                        }
                                    }
                                    else if (cstAux == "60")
                                    {
                                        cstAux = "500";
                                    }
                                    else if (cstAux == "40")
                                    {
                                        cstAux = "400";
                                    }
                                    else if (cstAux == "90")
                                    {
                                        cstAux = "900";
                                    }
                                    else
                                    {
                                        cstAux = "102";
                                    }
                                }

                                //monta o movest do item
                                CL_Movest objMovest = new CL_Movest();
                                // objMovest.est is null when no product was found for the item.
                                objMovest.est = objEstAux;
                                objMovest.grupo = objGrupoAux;
                                // Parsed again for every item. An invalid entry date throws into
                                // the catch.
                                objMovest.mov_data = Convert.ToDateTime(txtDataEntrada.Text);
                                objMovest.mov_tipo = tipo;
                                objMovest.mov_qtdade = qtdade;
                                objMovest.mov_valor = mov_valor;
                                // mov_vbruto also takes the net unit price, not valBruto.
                                objMovest.mov_vbruto = mov_valor;
                                objMovest.mov_pvenda = pcven;
                                objMovest.est_cod = cprod;
                                // xprod is the registry name when a product was found, otherwise
                                // the note's name capped at 59 characters.
                                objMovest.est_nome = xprod.ToUpper();
                                objMovest.mov_valor1 = valor1;
                                objMovest.mov_pedido = nrPedido;
                                objMovest.mov_oc = orderCompra;
                                objMovest.mov_fornec = objFornec.p_clicod;
                                objMovest.mov_nfisc = objMovnf.nf_nota;
                                objMovest.mov_serie = objMovnf.nf_serie;
                                objMovest.mov_vcussd = custo;
                                // The total cost is the final unit cost times the quantity.
                                // Example: 9.30 × 10 gives 93.00.
                                objMovest.mov_totcus = custo * qtdade;
                                objMovest.mov_base = bcicms;
                                objMovest.mov_imp = icms;
                                objMovest.mov_alicm = aliqIcms;
                                objMovest.mov_isen = isenta;
                                objMovest.mov_outra = outra;
                                objMovest.mov_contab = contab;
                                // Dots are removed, so "1.102" is stored as "1102".
                                objMovest.mov_ntoper = cfop.Replace(".", "");
                                objMovest.est_ngrupo = grupo;
                                objMovest.est_nsgrup = nsgrupo;
                                objMovest.est_tpprod = uni;
                                objMovest.est_unid = unid;
                                objMovest.est_nome2 = desc;
                                objMovest.mov_cfisc = cfisc;
                                objMovest.mov_basei = basei;
                                objMovest.mov_alipi = pipi;
                                objMovest.mov_ipi = despIpi;
                                // mov_outrai is the accounting value outside the IPI base.
                                // Example: contab 117, basei 100, IPI 5 gives 12.
                                objMovest.mov_outrai = contab - basei - despIpi;
                                // cstAux may already have been mapped between CST and CSOSN by the
                                // import-CFOP rules above.
                                objMovest.mov_strib = cstAux;
                                objMovest.mov_cgc = objFornec.p_cgc;
                                objMovest.mov_iest = objFornec.p_iest;
                                objMovest.mov_clnome = objFornec.p_nome;
                                objMovest.mov_ende = objFornec.p_ende;
                                objMovest.mov_cida = objFornec.p_cida;
                                objMovest.mov_vlpis = pis;
                                objMovest.mov_vlcof = cofins;
                                objMovest.mov_stpis = stpis;
                                objMovest.mov_stcof = stcof;
                                objMovest.mov_alpis = pisAliq;
                                objMovest.mov_alcof = cofinsAliq;
                                // mov_subtri and mov_icmsub carry basest and icmsst after the
                                // possible zeroing in the product ST update.
                                objMovest.mov_subtri = basest;
                                objMovest.mov_iufst = aliqst;
                                objMovest.mov_icmsub = icmsst;
                                objMovest.mov_conta = conta;
                                objMovest.mov_origem = orig;
                                objMovest.mov_dthora = DateTime.Now.ToString();
                                objMovest.mov_alissq = aliqIssqn;
                                objMovest.mov_vlissq = despIssqn;
                                objMovest.mov_cstipi = cstipi;
                                objMovest.mov_vldesc = desconto;
                                // Every imported item is recorded as model 55.
                                objMovest.mov_moddoc = "55";
                                objMovest.mov_impxml = "S";
                                // The text of txtMovest is stored as typed, trimmed.
                                objMovest.mov_mvesto = txtMovest.Text.Trim();
                                objMovest.mov_bcpis = basepis;
                                objMovest.mov_bccof = basecof;
                                objMovest.mov_frete = mov_frete;
                                objMovest.mov_seguro = mov_seguro;
                                objMovest.mov_acesso = despAcess;
                                // Only for this emitter is the entry date text stored. Everyone
                                // else gets "".
                                objMovest.mov_dtdi = objEmpresa.emp_emissor == "SAFARI" ? txtDataEntrada.Text : "";
                                // Set to S only for this emitter, when the MED block gave a lot
                                // quantity.
                                objMovest.mov_medic = objEmpresa.emp_emissor == "LIDER" && nrLoteQtd != 0 ? "S" : "N";
                                // The control key is made of note, series, supplier, product and
                                // entry date. Example: 123-1-45-ABC-01/02/2020.
                                objMovest.mov_ctrreg = objMovnf.nf_nota.ToString() + "-" + objMovnf.nf_serie + "-" + objFornec.p_clicod + "-" + cprod + "-" + txtDataEntrada.Text;
                                objMovest.mov_fci = fci;
                                // mov_nitemxml links the line back to its item number in the XML.
                                objMovest.mov_nitemxml = quantAux;
                                objMovest.mov_bcst = bcst;
                                objMovest.mov_rdst = redst;
                                objMovest.mov_vicmpr = icmsPrevia;
                                objMovest.mov_bicmpr = bicms;
                                objMovest.mov_basest = basesticmst;
                                objMovest.mov_unitst = unitst;
                                objMovest.mov_aliqst = aliqst;
                                objMovest.mov_mva = mva;
                                objMovest.mov_fablote = fabLote;
                                objMovest.mov_nrlote = nrLote;
                                objMovest.mov_vallote = valLote;
                                objMovest.est_nomeantimp = nomeAntimp;
                                objMovest.est_codantimp = codAntimp;
                                objMovest.mov_emiten = objMovnf.nf_empresa;
                                objMovest.mov_codanp = cprodAnp;
                                objMovest.mov_ean = ean;
                                objMovest.mov_eantri = eanTrib;
                                objMovest.mov_tanque = tanque;
                                // listaLote is null when the item had no RASTRO group or its lot
                                // query failed.
                                objMovest.lote = listaLote;
                                objListMovest.Add(objMovest);
                                // Cleared so the next item never inherits this item's product or
                                // group when its own lookup fails.
                                objEstAux = null;
                                objGrupoAux = null;
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível buscar a CFOP do item: " + quantAux.ToString("000"), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                buscaOK = false;
                                // Close() does not leave the loop, so the remaining items are
                                // still read.
                                Close();
                            }
                        }
                        else
                        {
                            // A missing XPROD means the item does not exist. The item is skipped,
                            // the import fails and the form closes.
                            MessageBox.Show("Não foi possível buscar o item: " + quantAux.ToString("000"), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            buscaOK = false;
                            Close();
                        }
                    }

                    // Reset here so the values stay 0 and null when the note has neither NFAT nor
                    // NDUP.
                    nrduplaux = 0;
                    lista_dupl = null;

                    // This overload on NG_NFeText takes the user code, unlike the form's
                    // buscaNfeText used for the items.
                    objNfeText = new NG_NFeText().buscaNfeText("/NFE/INFNFE/COBR/NFAT", "chave", objDalbetor.u_codigo, con);
                    if (objNfeText != null)
                    {
                        string[] aux;//separa o numero da fatura
                        // The bill number is the part before the first -, / or space, with
                        // accents, letters and dots removed. Example: FAT-00123/1 gives 00123 and
                        // then 123. If that is not a number, the note number is used instead.
                        if (objNfeText.conteudo.Contains("-"))
                        {
                            aux = objNfeText.conteudo.Split('-');
                        }
                        else if (objNfeText.conteudo.Contains("/"))
                        {
                            aux = objNfeText.conteudo.Split('/');
                        }
                        else
                        {
                            aux = objNfeText.conteudo.Split(' ');
                        }
                        string aux1;
                        aux1 = aux[0];
                        aux1 = NG_Funcoes.removeAcento(aux1.Trim());
                        aux1 = NG_Funcoes.removeLetra(aux1.Trim());
                        aux1 = aux1.Replace(".", "");
                        long numAux;
                        if (Int64.TryParse(aux1, out numAux))
                        {
                            // nf_dupl on objMovnf is the title number that Cad_DuplPagar uses when
                            // it is not 0.
                            objMovnf.nf_dupl = numAux;
                        }
                        else
                        {
                            objMovnf.nf_dupl = objMovnf.nf_nota;
                        }
                        nrduplaux = objMovnf.nf_dupl;
                        // DVENC and VDUP rows come back in one list, filtered by this user's code.
                        lista_dupl = new NG_NFeText().buscaDupl("WHERE (chave='/NFE/INFNFE/COBR/DVENC' or chave='/NFE/INFNFE/COBR/VDUP') AND usuario=" + objDalbetor.u_codigo, con);
                        if (lista_dupl == null)
                        {
                            MessageBox.Show("Não foi possível buscar os dados das duplicatas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            buscaOK = false;
                        }

                    }
                    else
                    {
                        // NDUP is read only when the note has no NFAT.
                        objNfeText = new NG_NFeText().buscaNfeText("/NFE/INFNFE/COBR/NDUP", "chave", objDalbetor.u_codigo, con);
                        if (objNfeText != null)
                        {
                            string[] aux;//separa o numero da duplicata
                            if (objNfeText.conteudo.Contains("-"))
                            {
                                aux = objNfeText.conteudo.Split('-');
                            }
                            else if (objNfeText.conteudo.Contains("/"))
                            {
                                aux = objNfeText.conteudo.Split('/');
                            }
                            else
                            {
                                aux = objNfeText.conteudo.Split(' ');
                            }
                            // Unlike the NFAT path, the installment number must be purely numeric,
                            // or Convert.ToInt32 throws into the catch.
                            nrduplaux = Convert.ToInt32(aux[0]);
                            lista_dupl = new NG_NFeText().buscaDupl("WHERE (chave='/NFE/INFNFE/COBR/DVENC' or chave='/NFE/INFNFE/COBR/VDUP') AND usuario=" + objDalbetor.u_codigo, con);
                            if (lista_dupl == null)
                            {
                                MessageBox.Show("Não foi possível buscar os dados das duplicatas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                buscaOK = false;
                            }
                        }
                    }

                    // When buscaOK is false, every problem has already been reported, and the form
                    // closes without the review screen.
                    if (buscaOK)
                    {
                        // In expense mode, all items are collapsed into at most two lines:
                        // DESPESAST for group type T, and DESPESA for everything else. Totals are
                        // summed. Rates, CSTs, dates and similar fields take the last item's
                        // values.
                        if (txtNfDesp.Text == "S")
                        {
                            //'BUSCA O ITEM PARA preencher movest'
                            CL_Est objEstDespesa = new NG_Est().buscaProd("DESPESA", con);
                            CL_Est objEstDespesaST = new NG_Est().buscaProd("DESPESAST", con);
                            CL_Movest objMovestDespesa = new CL_Movest();
                            CL_Movest objMovestDespesaST = new CL_Movest();
                            // Both aggregate products must exist. If either is missing, the import
                            // fails even when the note has no item of that kind.
                            if ((objEstDespesa != null) && (objEstDespesaST != null))
                            {
                                //'PREENCHE MOVEST COM O EST = DESPESA COM ST'
                                objMovestDespesaST.est_cod = objEstDespesaST.est_cod;
                                objMovestDespesaST.est_ngrupo = objEstDespesaST.est_ngrupo;
                                objMovestDespesaST.est_nsgrup = objEstDespesaST.est_nsgrup;
                                objMovestDespesaST.est_tpprod = objEstDespesaST.est_tpprod;
                                objMovestDespesaST.est_nome = objEstDespesaST.est_nome;
                                objMovestDespesaST.est_unid = objEstDespesaST.est_unid;
                                objMovestDespesaST.mov_cfisc = objEstDespesaST.est_cfisc;
                                //'PREENCHE MOVEST COM O EST = DESPESA SEM ST'
                                objMovestDespesa.est_cod = objEstDespesa.est_cod;
                                objMovestDespesa.est_ngrupo = objEstDespesa.est_ngrupo;
                                objMovestDespesa.est_nsgrup = objEstDespesa.est_nsgrup;
                                objMovestDespesa.est_tpprod = objEstDespesa.est_tpprod;
                                objMovestDespesa.est_nome = objEstDespesa.est_nome;
                                objMovestDespesa.est_unid = objEstDespesa.est_unid;
                                objMovestDespesa.mov_cfisc = objEstDespesa.est_cfisc;

                                // Fields not copied here, such as mov_valor, mov_vcussd,
                                // mov_totcus, mov_contab, est, grupo and lote, stay at their
                                // defaults on the aggregate lines.
                                foreach (CL_Movest item in objListMovest)
                                {
                                    // Items without a group, or whose group type is not T, go to
                                    // the DESPESA line.
                                    if (item.grupo != null && item.grupo.gru_tplct == "T")
                                    {
                                        // Quantities and values are summed into the running total.
                                        // Example: items of 2 and 3 units give 5.
                                        objMovestDespesaST.mov_qtdade = item.mov_qtdade + objMovestDespesaST.mov_qtdade;
                                        objMovestDespesaST.mov_alcof = item.mov_alcof;
                                        objMovestDespesaST.mov_alicm = item.mov_alicm;
                                        objMovestDespesaST.mov_aliq = item.mov_aliq;
                                        objMovestDespesaST.mov_alpis = item.mov_alpis;
                                        objMovestDespesaST.mov_base = item.mov_base + objMovestDespesaST.mov_base;
                                        objMovestDespesaST.mov_basei = item.mov_basei + objMovestDespesaST.mov_basei;
                                        objMovestDespesaST.mov_basest = item.mov_basest + objMovestDespesaST.mov_basest;
                                        objMovestDespesaST.mov_bccof = item.mov_bccof + objMovestDespesaST.mov_bccof;
                                        objMovestDespesaST.mov_bcpis = item.mov_bcpis + objMovestDespesaST.mov_bcpis;
                                        objMovestDespesaST.mov_bcst = item.mov_bcst + objMovestDespesaST.mov_bcst;
                                        objMovestDespesaST.mov_cbenef = item.mov_cbenef;
                                        objMovestDespesaST.mov_cstipi = item.mov_cstipi;
                                        objMovestDespesaST.mov_data = item.mov_data;
                                        objMovestDespesaST.mov_desc = item.mov_desc + objMovestDespesaST.mov_desc;
                                        objMovestDespesaST.mov_emissao = item.mov_emissao;
                                        objMovestDespesaST.mov_fornec = item.mov_fornec;
                                        objMovestDespesaST.mov_icmsub = item.mov_icmsub + objMovestDespesaST.mov_icmsub;
                                        objMovestDespesaST.mov_ipi = item.mov_ipi + objMovestDespesaST.mov_ipi;
                                        objMovestDespesaST.mov_isen = item.mov_isen + objMovestDespesaST.mov_isen;
                                        objMovestDespesaST.mov_iseni = item.mov_iseni + objMovestDespesaST.mov_iseni;
                                        objMovestDespesaST.mov_issqn = item.mov_issqn + objMovestDespesaST.mov_issqn;
                                        objMovestDespesaST.mov_modelo = item.mov_modelo;
                                        objMovestDespesaST.mov_mvesto = "N";
                                        objMovestDespesaST.mov_nfisc = item.mov_nfisc;
                                        // The CFOP depends only on whether the company and the
                                        // supplier are in the same state: 1407 when they are, 2407
                                        // when they are not.
                                        if (objEmpresa.emp_est == objFornec.p_est)
                                        {
                                            objMovestDespesaST.mov_ntoper = "1407";
                                        }
                                        else
                                        {
                                            objMovestDespesaST.mov_ntoper = "2407";
                                        }

                                        objMovestDespesaST.mov_origem = item.mov_origem;
                                        objMovestDespesaST.mov_outra = item.mov_outra + objMovestDespesaST.mov_outra;
                                        objMovestDespesaST.mov_outrai = item.mov_outrai + objMovestDespesaST.mov_outrai;
                                        objMovestDespesaST.mov_pisret = item.mov_pisret + objMovestDespesaST.mov_pisret;
                                        objMovestDespesaST.mov_serie = item.mov_serie;
                                        objMovestDespesaST.mov_stcof = item.mov_stcof;
                                        objMovestDespesaST.mov_stpis = item.mov_stpis;
                                        // The ST line is fixed to CST 60, tipo 1 and mov_mvesto N,
                                        // whatever the items held.
                                        objMovestDespesaST.mov_strib = "60";
                                        objMovestDespesaST.mov_subtri = item.mov_subtri + objMovestDespesaST.mov_subtri;
                                        objMovestDespesaST.mov_tipo = 1;
                                        objMovestDespesaST.mov_dalbetor = item.mov_dalbetor;
                                        objMovestDespesaST.mov_valor1 = item.mov_valor1 + objMovestDespesaST.mov_valor1;
                                        objMovestDespesaST.mov_vlcof = item.mov_vlcof + objMovestDespesaST.mov_vlcof;
                                        objMovestDespesaST.mov_vldesc = item.mov_vldesc + objMovestDespesaST.mov_vldesc;
                                        objMovestDespesaST.mov_vlissq = item.mov_vlissq + objMovestDespesaST.mov_vlissq;
                                        objMovestDespesaST.mov_vlpis = item.mov_vlpis + objMovestDespesaST.mov_vlpis;
                                    }
                                    else
                                    {
                                        objMovestDespesa.mov_qtdade = item.mov_qtdade + objMovestDespesa.mov_qtdade;
                                        objMovestDespesa.mov_alcof = item.mov_alcof;
                                        objMovestDespesa.mov_alicm = item.mov_alicm;
                                        objMovestDespesa.mov_aliq = item.mov_aliq;
                                        objMovestDespesa.mov_alpis = item.mov_alpis;
                                        objMovestDespesa.mov_base = item.mov_base + objMovestDespesa.mov_base;
                                        objMovestDespesa.mov_basei = item.mov_basei + objMovestDespesa.mov_basei;
                                        objMovestDespesa.mov_basest = item.mov_basest + objMovestDespesa.mov_basest;
                                        objMovestDespesa.mov_bccof = item.mov_bccof + objMovestDespesa.mov_bccof;
                                        objMovestDespesa.mov_bcpis = item.mov_bcpis + objMovestDespesa.mov_bcpis;
                                        objMovestDespesa.mov_bcst = item.mov_bcst + objMovestDespesa.mov_bcst;
                                        objMovestDespesa.mov_cbenef = item.mov_cbenef;
                                        objMovestDespesa.mov_cstipi = item.mov_cstipi;
                                        objMovestDespesa.mov_data = item.mov_data;
                                        objMovestDespesa.mov_desc = item.mov_desc + objMovestDespesa.mov_desc;
                                        objMovestDespesa.mov_emissao = item.mov_emissao;
                                        objMovestDespesa.mov_fornec = item.mov_fornec;
                                        objMovestDespesa.mov_icmsub = item.mov_icmsub + objMovestDespesa.mov_icmsub;
                                        objMovestDespesa.mov_ipi = item.mov_ipi + objMovestDespesa.mov_ipi;
                                        objMovestDespesa.mov_isen = item.mov_isen + objMovestDespesa.mov_isen;
                                        objMovestDespesa.mov_iseni = item.mov_iseni + objMovestDespesa.mov_iseni;
                                        objMovestDespesa.mov_issqn = item.mov_issqn + objMovestDespesa.mov_issqn;
                                        objMovestDespesa.mov_modelo = item.mov_modelo;
                                        objMovestDespesa.mov_mvesto = "N";
                                        objMovestDespesa.mov_nfisc = item.mov_nfisc;
                                        //CFOP 
                                        if (objEmpresa.emp_est == objFornec.p_est)
                                        {
                                            // The non-ST line uses 1556 in the same state and 2556
                                            // otherwise, with CST 90.
                                            objMovestDespesa.mov_ntoper = "1556";
                                        }
                                        else
                                        {
                                            objMovestDespesa.mov_ntoper = "2556";
                                        }

                                        objMovestDespesa.mov_origem = item.mov_origem;
                                        objMovestDespesa.mov_outra = item.mov_outra + objMovestDespesa.mov_outra;
                                        objMovestDespesa.mov_outrai = item.mov_outrai + objMovestDespesa.mov_outrai;
                                        objMovestDespesa.mov_pisret = item.mov_pisret + objMovestDespesa.mov_pisret;
                                        objMovestDespesa.mov_serie = item.mov_serie;
                                        objMovestDespesa.mov_stcof = item.mov_stcof;
                                        objMovestDespesa.mov_stpis = item.mov_stpis;
                                        objMovestDespesa.mov_strib = "90";
                                        objMovestDespesa.mov_subtri = item.mov_subtri + objMovestDespesa.mov_subtri;
                                        objMovestDespesa.mov_tipo = 1;
                                        objMovestDespesa.mov_dalbetor = item.mov_dalbetor;
                                        objMovestDespesa.mov_valor1 = item.mov_valor1 + objMovestDespesa.mov_valor1;
                                        objMovestDespesa.mov_vlcof = item.mov_vlcof + objMovestDespesa.mov_vlcof;
                                        objMovestDespesa.mov_vldesc = item.mov_vldesc + objMovestDespesa.mov_vldesc;
                                        objMovestDespesa.mov_vlissq = item.mov_vlissq + objMovestDespesa.mov_vlissq;
                                        objMovestDespesa.mov_vlpis = item.mov_vlpis + objMovestDespesa.mov_vlpis;
                                    }
                                }
                                //'PREENCHENDO LIST COM OS ITENS DESPESA'
                                objListMovest = new List<CL_Movest>();
                                // An aggregate line is kept only when its total is positive, so a
                                // note without ST items produces only the DESPESA line.
                                if (objMovestDespesaST.mov_valor1 > 0)
                                {
                                    // Each line is added only when its summed total is positive.
                                    objListMovest.Add(objMovestDespesaST);
                                }

                                if (objMovestDespesa.mov_valor1 > 0)
                                {
                                    objListMovest.Add(objMovestDespesa);
                                }
                            }
                            else
                            {
                                // Without both products the import fails, and the form closes
                                // without the review screen.
                                MessageBox.Show("Não foi possível buscar os produto DESPESA / DESPESAST necessario para lançar a NFE", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                buscaOK = false;
                            }
                        }

                        if (buscaOK)
                        {
                            // xmlNota is cleared before the review screen opens.
                            xmlNota = null;

                            //controle de creditos
                            string converterCredito = txtGeraCredito.Text.Trim();

                            // The supplier is attached to the note before both are handed to the
                            // review screen.
                            objMovnf.particip = objFornec;
                            //Abre tela de alteração para gerar filtro de nota
                            Cad_ImportaNFeAltera tela_alter = new Cad_ImportaNFeAltera();
                            //preenche campos da tela e guarda os movest para inserir no banco depois
                            tela_alter.ShowDialog(objListMovest, objMovnf, objEmpresa, objFornec, txtCaminho.Text.Trim(), nrduplaux, lista_dupl, tipo, objDalbetor, objListFormaPgto, converterCredito, con);
                            Close();
                        }
                        else
                        {
                            Close();
                        }
                    }
                    else
                    {
                        Close();
                    }
                }
                else
                {
                    // A count of 0 or less, including a failed count, ends here without reading
                    // installments.
                    MessageBox.Show("Erro ao calcular a quantidade de itens", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }

            }
            catch (Exception erro)
            {
                // Any exception, including a bad number or date in the XML text, ends here. It is
                // logged and shown, and the form is not closed on this path.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


    }
}
