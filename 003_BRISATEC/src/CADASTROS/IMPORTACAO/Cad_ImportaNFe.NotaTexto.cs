/*
 * Reads an NF-e that has already been flattened into objListNFe, a list of entries with path keys
 * and their text values, and builds one CL_Movnf header record from it. A single pass matches each
 * entry's chave against known XML paths and copies the converted value into the record or into
 * local totals. The form field tipo picks the mode: purchase (1) or sale (2). It decides whether
 * the emitter's or the recipient's document is read, how the CFOP group is set, and whether
 * payment forms are collected. After the pass, fields from the form's text boxes are added and the
 * database is checked for the same note. If the note is new, expense percentages are computed into
 * form-level fields and the record goes on to leMovest.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using BANCO;
using BRISATEC.RELATORIOS;

namespace BRISATEC.CADASTROS.IMPORTACAO
{
    public partial class Cad_ImportaNFe : Form
    {
        /// <summary>
        /// Expects objListNFe, objEmpresa, objFornec, objDalbetor, con and tipo to be set, and
        /// txtDataEntrada, txtEmissao, txtNrOC, txtFrete and txtIcms to hold parseable values. Any
        /// conversion failure lands in the catch below, which logs the error and closes the form.
        /// </summary>
        private void leMovnf()
        {
            try
            {
                // A null list is the only case handled apart from the exception path; it shows an
                // error and closes the form without touching any field.
                if (objListNFe != null)
                {
                    // zera variaveis.
                    vlpercacesso = 0;
                    // These form-level values are recalculated near the end of the method. Zeroing
                    // them first means a note that stops early never keeps the previous note's
                    // percentages.
                    vlperfrete = 0;
                    vlperseguro = 0;
                    totdespnf = 0;
                    vlbasep = 0;

                    // pis, cofins, ptpisis and ptcofis are copied into the record only when the
                    // company's CRT is "3" and emp_efdpis is "1" or "3".
                    double vlfatura = 0, pis = 0, ptpisis = 0, cofins = 0, ptcofis = 0;
                    string cnpj = "";
                    // cont counts the DET entries seen so far and forms the three-digit suffix of
                    // the CFOP key that is expected next. For example, after one DET entry the
                    // loop looks for "/NFE/INFNFE/DET/PROD/CFOP001".
                    int cont = 0;
                    int conta = 1;
                    string cusipi = objEmpresa.emp_cusipi;

                    // One record collects the whole note, so if a key appears more than once, the
                    // last entry in list order wins.
                    CL_Movnf obj = new CL_Movnf();

                    if (tipo == 2)
                    {
                        // Only sales rebuild the payment list; in purchase mode objListFormaPgto
                        // is left as it was.
                        objListFormaPgto = new List<CL_FormaPgto>();
                    }

                    // Holds a payment opened by a TPAG entry until the VPAG entry that follows
                    // completes it.
                    CL_FormaPgto objForma = null;
                    
                    foreach (CL_NFeText objNFe in objListNFe)
                    {
                        obj.nf_importa = "S";

                        // cont is incremented at the end of the iteration that carries a DET
                        // entry. Item n's CFOP therefore matches only once n DET entries have been
                        // passed.
                        if (objNFe.chave == "/NFE/INFNFE/DET/PROD/CFOP" + cont.ToString("000"))
                        {
                            // The group is looked up by the CFOP text. When no group is found, the
                            // entry is skipped with no message.
                            CL_Grupo objGrupo = new NG_Grupo().buscaGrupo(objNFe.conteudo, con);

                            if (objGrupo != null) //Correção para não emitir mensagem de CFOP não cadastrado se a nota for gerada na própria empresa.
                            {
                                if (tipo == 1)
                                {
                                    // In purchase mode only the first item's mapped CFOP becomes
                                    // nf_grupo, but every item's group is checked for an empty
                                    // mapping.
                                    if (cont == 1)
                                    {
                                        obj.nf_grupo = objGrupo.gru_cfxml;
                                    }

                                    // A single item whose CFOP lacks an import mapping aborts the
                                    // whole note before anything is saved.
                                    if (objGrupo.gru_cfxml == "")
                                    {
                                        // Close() alone does not stop the loop, so the method
                                        // returns after this message.
                                        MessageBox.Show("CFOP de importação não informada no cadastro de CFOP, favor informar na CFOP: " + objNFe.conteudo, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); Close();
                                        return;
                                    }                                    
                                }
                                else
                                {
                                    // In sale mode each item overwrites nf_grupo with its raw
                                    // CFOP, so the last matching item decides the value.
                                    obj.nf_grupo = objNFe.conteudo;
                                }
                            }
                        }

                        usar_piscofins = "S";

                        if (objNFe.chave == "/NFE/INFNFE/IDE/NNF")
                        {
                            // An empty note number becomes 0; non-numeric text throws and is
                            // handled by the catch.
                            obj.nf_nota = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToInt32(objNFe.conteudo) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/IDE/SERIE")
                        {
                            obj.nf_serie = objNFe.conteudo;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/IDE/DHEMI")
                        {
                            // The record's date and emission date come from the form's text boxes,
                            // so the user can override the XML. Only the raw dhEmi text is kept
                            // from the XML, and these assignments run only when a DHEMI entry
                            // exists.
                            obj.nf_data = Convert.ToDateTime(txtDataEntrada.Text);
                            obj.nf_dhemi = objNFe.conteudo;
                            obj.nf_emissao = Convert.ToDateTime(txtEmissao.Text); // permite alterar a data de emissao de notas.

                        }
                        if (objNFe.chave == "/NFE/INFNFE/IDE/DHSAIENT")
                        {
                            // The raw XML date-time text is parsed with the current culture, and
                            // its original text is also kept as a string.
                            obj.nf_saida = Convert.ToDateTime(objNFe.conteudo);
                            obj.nf_dhsaien = objNFe.conteudo;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TRANSP/MODFRETE")
                        {
                            obj.nf_tpfrete = objNFe.conteudo == null || objNFe.conteudo == "" ? 0 : Convert.ToInt32(objNFe.conteudo);
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TRANSP/VOL/QVOL")
                        {
                            // Commas are dropped and the dot becomes a comma before parsing, so
                            // under a comma-decimal culture "1,234.50" becomes "1234,50", which is
                            // 1234.5.
                            obj.nf_qtdvol = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(",", "").Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TRANSP/VOL/NVOL")
                        {
                            // Slashes, dashes, colons and commas are stripped, and the result
                            // passes through NG_Funcoes.removeLetra before the digits are parsed.
                            String retiraespecial = NG_Funcoes.removeLetra(objNFe.conteudo.Replace("/", "").Replace("-", "").Replace(":", "").Replace(",", "").Trim());
                            long result = 0;
                            // Dots are also removed before parsing, so "12.345" becomes 12345. A
                            // failed TryParse leaves result at 0.
                            if (objNFe.conteudo != null && objNFe.conteudo != "") long.TryParse(retiraespecial.Replace(".", ""), out result);

                            // Values above 999999999 are reset to 0, which keeps the Int32
                            // conversion below within range.
                            result = result > 999999999 ? 0 : result;

                            obj.nf_nrvol = result > 999999999 ? 0 : Convert.ToInt32(result);

                        }
                        if (objNFe.chave == "/NFE/INFNFE/TRANSP/VOL/PESOB")
                        {
                            obj.nf_bruto = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(",", "").Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TRANSP/VOL/PESOL")
                        {
                            obj.nf_liq = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(",", "").Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TRANSP/TRANSPORTA/XNOME")
                        {
                            obj.nf_transp = objNFe.conteudo;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TRANSP/TRANSPORTA/XMUN")
                        {
                            obj.nf_trcida = objNFe.conteudo;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TRANSP/VEICTRANSP/PLACA")
                        {
                            obj.nf_placa1 = objNFe.conteudo;
                        }
                        if (tipo == 1) //Compra
                        {
                            if (objNFe.chave == "/NFE/INFNFE/EMIT/CPF")
                            {
                                // The numeric conversion drops leading zeros and the mask puts
                                // them back. For example, "01234567890" becomes "012.345.678-90".
                                cnpj = Convert.ToUInt64(objNFe.conteudo).ToString(@"000\.000\.000\-00");
                            }
                            else if (objNFe.chave == "/NFE/INFNFE/EMIT/CNPJ")
                            {
                                // CNPJ uses the 14-digit mask, so "12345678000195" becomes
                                // "12.345.678/0001-95".
                                cnpj = Convert.ToUInt64(objNFe.conteudo).ToString(@"00\.000\.000\/0000\-00");
                            }
                        }
                        else if (tipo == 2) //Venda
                        {
                            // A sale reads the recipient's document instead of the emitter's,
                            // because the participant of a sale is the buyer.
                            if (objNFe.chave == "/NFE/INFNFE/DEST/CPF")
                            {
                                cnpj = Convert.ToUInt64(objNFe.conteudo).ToString(@"000\.000\.000\-00");
                            }
                            else if (objNFe.chave == "/NFE/INFNFE/DEST/CNPJ")
                            {
                                cnpj = Convert.ToUInt64(objNFe.conteudo).ToString(@"00\.000\.000\/0000\-00");
                            }
                        }
                        if (objNFe.chave == "/NFE/INFNFE/COBR/FAT/NFAT")
                        {
                            if (objNFe.conteudo != null && objNFe.conteudo != "")
                            {
                                // When nFat is not numeric, nf_dupl takes the note number. That
                                // number is only set if the NNF entry came earlier in the list. An
                                // empty nFat gives 0.
                                long result;
                                //Sefaz joga os caracteres "C-237/04" dentro dessa tag às vezes:
                                if (long.TryParse(objNFe.conteudo, out result))
                                {
                                    obj.nf_dupl = result;
                                }
                                else
                                {
                                    obj.nf_dupl = obj.nf_nota;
                                }
                            }
                            else
                            {
                                obj.nf_dupl = 0;
                            }
                        }
                        if (objNFe.chave == "/NFE/INFNFE/COBR/FAT/VORIG")
                        {
                            vlfatura = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ICMSTOT/VPROD")
                        {
                            // Total values only swap the dot for a comma, without removing commas.
                            // This expects the XML's dot-decimal form: "1500.75" becomes
                            // "1500,75".
                            obj.nf_totiten = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ICMSTOT/VOUTRO")
                        {
                            obj.nf_acesso = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ICMSTOT/VFRETE")
                        {
                            obj.nf_frete = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ICMSTOT/VSEG")
                        {
                            obj.nf_seguro = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ICMSTOT/VNF")
                        {
                            obj.nf_totnota = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ICMSTOT/VDESC")
                        {
                            obj.nf_totdesc = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ICMSTOT/VICMS")
                        {
                            obj.nf_toticm = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ICMSTOT/VIPI")
                        {
                            obj.nf_totipi = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ICMSTOT/VBC")
                        {
                            obj.nf_baseicm = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        // This entry is the Id attribute of infNFe, keyed without a leading slash.
                        // Removing the first three characters leaves the access key that follows
                        // the "NFe" prefix.
                        if (objNFe.chave == "NFE/INFNFE" && objNFe.tipo == "ID")
                        {
                            obj.nf_chavenf = objNFe.conteudo.Remove(0, 3);
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ICMSTOT/VST")
                        {
                            obj.nf_icmsub = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ICMSTOT/VBCST")
                        {
                            obj.nf_subtri = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ICMSTOT/VPIS")
                        {
                            pis = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ICMSTOT/VCOFINS")
                        {
                            cofins = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ISSQNTOT/VISS")
                        {
                            obj.nf_totissq = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ISSQNTOT/VBC")
                        {
                            obj.nf_baseiss = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ISSQNTOT/VPIS")
                        {
                            ptpisis = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/INFNFE/TOTAL/ISSQNTOT/VCOFINS")
                        {
                            ptcofis = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                        }
                        if (objNFe.chave == "/NFE/SIGNATURE/NPROT")
                        {
                            obj.nf_nrproto = objNFe.conteudo;
                        }
                        if (objNFe.chave == "/NFE/SIGNATURE/CSTAT")
                        {
                            // The status read here is replaced with 100 after the loop.
                            obj.nf_statimp = Convert.ToInt32(objNFe.conteudo);
                        }
                        if (objNFe.chave == "/NFE/INFNFE/IDE/MOD")
                        {
                            obj.nf_moddoc = objNFe.conteudo;
                        }
                        // vServ fills nf_totissq only while the ISS total is still zero. If a
                        // nonzero vISS arrives first, it takes precedence.
                        if (obj.nf_totissq == 0)
                        {
                            if (objNFe.chave == "/NFE/INFNFE/TOTAL/ISSQNTOT/VSERV")
                            {
                                obj.nf_totissq = objNFe.conteudo != null && objNFe.conteudo != "" ? Convert.ToDouble(objNFe.conteudo.Replace(".", ",")) : 0;
                            }
                        }

                        // Modificação ao capturar a mensagem da Observação
                        if (objNFe.chave == "/NFE/INFNFE/INFADIC/INFCPL")
                        {
                            // A null observation makes Trim throw, which reaches the catch.
                            string conteudo = objNFe.conteudo.Trim(); // Conteúdo da NFe que será dividido nos nos campos

                            // The observation is cut into 100-character lines. For example, 250
                            // characters give linha1 = 0–99, linha2 = 100–199 and linha3 =
                            // 200–249. Text longer than 600 characters matches no branch, so no
                            // line is set.
                            if (conteudo.Length <= 100)
                            {
                                obj.nf_linha1 = conteudo;
                            }
                            else if (conteudo.Length > 100 && conteudo.Length <= 200)
                            {
                                obj.nf_linha1 = conteudo.Substring(0, 100);
                                obj.nf_linha2 = conteudo.Substring(100, conteudo.Length - 100);
                            }
                            else if (conteudo.Length > 200 && conteudo.Length <= 300)
                            {
                                obj.nf_linha1 = conteudo.Substring(0, 100);
                                obj.nf_linha2 = conteudo.Substring(100, 100);
                                obj.nf_linha3 = conteudo.Substring(200, conteudo.Length - 200);
                            }
                            else if (conteudo.Length > 300 && conteudo.Length <= 400)
                            {
                                obj.nf_linha1 = conteudo.Substring(0, 100);
                                obj.nf_linha2 = conteudo.Substring(100, 100);
                                obj.nf_linha3 = conteudo.Substring(200, 100);
                                obj.nf_linha4 = conteudo.Substring(300, conteudo.Length - 300);
                            }
                            else if (conteudo.Length > 400 && conteudo.Length <= 500)
                            {
                                obj.nf_linha1 = conteudo.Substring(0, 100);
                                obj.nf_linha2 = conteudo.Substring(100, 100);
                                obj.nf_linha3 = conteudo.Substring(200, 100);
                                obj.nf_linha4 = conteudo.Substring(300, 100);
                                obj.nf_linha5 = conteudo.Substring(400, conteudo.Length - 400);
                            }
                            else if (conteudo.Length > 500 && conteudo.Length <= 600) //Essa parte é necessária porque pesquisas da internet informam que no manual da NFe, esse campo pode ter até 600 caracteres.
                            {
                                obj.nf_linha1 = conteudo.Substring(0, 100);
                                obj.nf_linha2 = conteudo.Substring(100, 100);
                                obj.nf_linha3 = conteudo.Substring(200, 100);
                                obj.nf_linha4 = conteudo.Substring(300, 100);
                                obj.nf_linha5 = conteudo.Substring(400, 100);
                                obj.nf_linha6 = conteudo.Substring(500, conteudo.Length - 500);
                            }
                        }
                        
                        if (objNFe.chave == "/NFE/INFNFE/INFADIC/INFADFISCO")
                        {
                            obj.nf_obsadfisco = objNFe.conteudo.Trim();
                        }
                        // The counter moves after the CFOP check of the same iteration, so a DET
                        // entry advances the key for the items that follow it.
                        if (objNFe.campo == "DET")
                        {
                            cont++;
                        }
                        conta++;

                        //Formas de pagamento
                        if (objNFe.chave == "/NFE/INFNFE/TRANSP/TPAG" && tipo == 2)
                        {
                            // A TPAG entry opens a new pending payment. Its date comes from
                            // nf_data, so a TPAG that comes before DHEMI gets the default
                            // DateTime's date.
                            objForma = new CL_FormaPgto();
                            objForma.f_codigo = Convert.ToInt32(objNFe.conteudo);
                            objForma.f_codsefaz = objForma.f_codigo;
                            objForma.f_data = obj.nf_data.ToShortDateString();                            
                            objForma.f_tipo = "2"; //Venda
                            objForma.f_tpag = "S";
                            objForma.f_usuario = objDalbetor.u_codigo;
                        }

                        if (objNFe.chave == "/NFE/INFNFE/TRANSP/VPAG" && tipo == 2)
                        {
                            // VPAG completes the pending payment and adds it to the list. A VPAG
                            // with no open payment throws on the null objForma and is handled by
                            // the catch.
                            objForma.f_vlrtot = Convert.ToDouble(objNFe.conteudo.Replace(".", ","));
                            // Payments are linked to the current closing when objFechamento
                            // exists; otherwise they get 0.
                            objForma.f_idfech = objFechamento != null ? objFechamento.f_id : 0;
                            objListFormaPgto.Add(objForma);
                            objForma = null;
                        }
                    }
                    //Saida de notas do Gestão em Rede - Integração
                    if (tipo == 2)
                    {
                        // In a sale, the number in the OC box is stored as the order number; dots
                        // are removed, so "1.234" becomes 1234.
                        obj.nf_empresa = "S"; //Atribui S para nf_empresa para que a nota fique de saída, para nao precisar virar pedido no APP.
                        obj.nf_pedido = Convert.ToInt32(((Control)txtNrOC).Text.Replace(".", ""));
                    }
                    else //Compra de empresa normal.
                    {
                        // In a purchase, the same box fills nf_oc. An "S" in txtEmissaoProp also
                        // marks the note as the company's own.
                        obj.nf_oc = Convert.ToInt32(((Control)txtNrOC).Text.Replace(".", ""));
                        if(txtEmissaoProp.Text.Trim() == "S"){
                            obj.nf_empresa = "S";
                        }
                    }
                    // These fields keep the XML totals before the CRT rule below can zero the ICMS
                    // values.
                    obj.nf_tnfc = obj.nf_totnota;
                    obj.nf_titec = obj.nf_totiten;
                    obj.nf_ticmc = obj.nf_toticm;
                    obj.nf_tipic = obj.nf_totipi;
                    obj.nf_statimp = 100;
                    
                    // With CRT "1", the ICMS total and base are cleared on the record, while
                    // nf_ticmc keeps the original total.
                    if (objEmpresa.emp_crt == "1")
                    {
                        obj.nf_toticm = 0;
                        obj.nf_baseicm = 0;
                    }

                    // verifica se a nota já foi importada
                    string condicao = "WHERE nf_nota=@nf_nota AND nf_serie='@nf_serie' AND nf_clicod=@nf_clicod";
                    // The placeholders are filled in as plain text. Single quotes in the series
                    // are doubled, and a null series becomes empty.
                    condicao = condicao.Replace("@nf_nota", Convert.ToString(obj.nf_nota)).Replace("@nf_serie", (obj.nf_serie ?? "").Replace("'", "''")).Replace("@nf_clicod", Convert.ToString(objFornec.p_clicod));

                    CL_Movnf objSelecionado = new NG_Movnf().buscaNf(condicao, con);

                    // A match on number, series and participant stops the import here, leaving
                    // leMovest uncalled.
                    if (objSelecionado != null)
                    {
                        //Mostra as informações do fornecedor e da nota, pois tem notas em excesso no sistema.
                        MessageBox.Show("Nota já cadastrada.\nNota: " + objSelecionado.nf_nota + " - Série: " + objSelecionado.nf_serie +
                            "\nFornecedor: " + objSelecionado.particip.p_nome, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Close();
                    }
                    else
                    {

                        // Participant fields come from objFornec rather than from the XML, so the
                        // record matches the participant that the duplicate check used.
                        obj.nf_clicod = objFornec.p_clicod;
                        obj.nf_cgc = objFornec.p_cgc;
                        obj.nf_iest = objFornec.p_iest;
                        obj.nf_clnome = objFornec.p_nome;
                        obj.nf_dalbetor = objDalbetor.u_nome;
                        obj.nf_movdig = DateTime.Now;
                        obj.nf_tipo = tipo;

                        // A nonzero freight value in the box opens the Dig_Frete dialog modally,
                        // and the method waits for it to close before continuing.
                        obj.nf_tfretec = Convert.ToDouble(((Control)txtFrete).Text);
                        if (obj.nf_tfretec != 0)
                        {
                            Dig_Frete dig = new Dig_Frete(con, obj.nf_tfretec, objDalbetor);
                            dig.ShowDialog();
                        }

                        // The freight ICMS comes from the form and is later subtracted when
                        // vlbasep is computed.
                        obj.nf_ticmfrc = Convert.ToDouble(((Control)txtIcms).Text);
                        obj.nf_dthora = DateTime.Now;
                        obj.nf_usuario = objDalbetor.u_codigo;

                        // pegar diretamente da nota.

                        if (objEmpresa.emp_crt == "3")
                        {
                            // PIS and COFINS totals are copied only for CRT "3" with emp_efdpis
                            // "1" or "3"; otherwise those record fields keep their defaults.
                            if (objEmpresa.emp_efdpis == "1" || objEmpresa.emp_efdpis == "3") //M200 e M600
                            {
                                obj.nf_totpis = pis;
                                obj.nf_totcof = cofins;
                                obj.nf_ttpisis = ptpisis;
                                obj.nf_ttcofis = ptcofis;
                            }
                           
                        }

                        // Each expense is a percentage of the item total. For example, with
                        // nf_totiten 1000, other costs 50, freight 20 and insurance 0, the
                        // percentages are 5, 2 and 0, and totdespnf is 7.
                        vlpercacesso = obj.nf_acesso / obj.nf_totiten * 100;
                        vlperfrete = obj.nf_frete / obj.nf_totiten * 100;
                        vlperseguro = obj.nf_seguro / obj.nf_totiten * 100;
                        totdespnf = vlpercacesso + vlperfrete + vlperseguro;

                        if (objEmpresa.emp_cusipi == "S")
                        {
                            // Base is the note total plus typed freight minus ICMS-ST and freight
                            // ICMS. For example, 1000 + 50 − 30 − 6 = 1014.
                            vlbasep = obj.nf_totnota + Convert.ToDouble(((Control)txtFrete).Text) - obj.nf_icmsub - obj.nf_ticmfrc;
                        }
                        else
                        {
                            vlbasep = obj.nf_totnota + Convert.ToDouble(((Control)txtFrete).Text) - obj.nf_icmsub - obj.nf_ticmfrc;
                        }

                        vlperc = ((obj.nf_tfretec - obj.nf_ticmfrc) / obj.nf_totiten) * 100;
                        vlperc = 0;
                        // The selected cost center is converted to an integer and stored on the
                        // record.
                        obj.nf_ccusto = Convert.ToInt32(cmbCentro.SelectedValue);

                        // The completed header is handed to leMovest, which continues the import
                        // of this note.
                        leMovest(obj);
                    }

                }
                else
                {
                    // Without a parsed list there is nothing to import, so the form closes after
                    // the message.
                    MessageBox.Show("Erro com a importação. Entre em contato com a DORLANEX", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }

            }
            catch (Exception erro)
            {
                // The full exception text is logged through the open connection, shown to the
                // user, and the form closes. Nothing is retried.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }
    }
}
