/*
 * Builds the header record (CL_Movnf) for importing one processed NF-e from its deserialized XML
 * (NFeProc), mixing XML values with fields the user typed on the form and with state held by the
 * form (tipo, con, objFornec, objEmpresa, objDalbetor, objFechamento). tipo 1 reads the emitter's
 * document number and maps the CFOP through the group record; tipo 2 reads the recipient and also
 * fills objListFormaPgto with one payment per detPag entry. Along the way it writes the form
 * fields vlpercacesso, vlperfrete, vlperseguro, totdespnf and vlbasep, which stay on the form
 * after the call. objFornec must already be set, because the duplicate-note query and the client
 * fields rely on it. Every failure shows a message and returns null, so callers must treat null as
 * "do not import".
 */
using CLASSE;
using ExcelDataReader;
using NEGOCIO;
using NumericBox;
using SerializarXml.ModelSerialization;
using Svg;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BRISATEC.CADASTROS.IMPORTACAO
{
    public partial class Cad_ImportaNFe : Form
    {
        #region METODOS
        /// <summary>
        /// The objMovnf argument is replaced by a new instance straight away, so whatever the
        /// caller passes is ignored and only the return value carries the result.
        /// </summary>
        private CL_Movnf leDadosMovnf(NFeProc objNfe, CL_Movnf objMovnf)
        {
            // Any exception below, such as a missing product list, an unparsable date or an empty
            // document number, ends in the catch block, which logs it and returns null.
            try
            {
                string cnpjCPF = "";
                double totIpiFrete = 0.00;
                double totIcmsFrete = 0.00;
                double totPisFrete = 0.00;
                double totCofFrete = 0.00;
                // These form-level totals are zeroed first so figures from a previously imported
                // note do not carry over; they are recomputed near the end.
                vlpercacesso = 0.00;
                vlperfrete = 0.00;
                vlperseguro = 0.00;
                totdespnf = 0.00;
                vlbasep = 0.00;

                objMovnf = new CL_Movnf();
                objMovnf.nf_importa = "S";
                if (this.tipo == 2)
                {
                    // Only tipo 2 starts a fresh payment list, so payments from an earlier note
                    // are dropped before the detPag loop below appends new ones.
                    objListFormaPgto = new List<CL_FormaPgto>();
                }
                CL_FormaPgto objForma = null;
                // The CFOP of the first product stands for the whole note when looking up the
                // group; a note with no products makes ElementAt throw, and the catch returns
                // null.
                string cfop = objNfe.NotaFiscalEletronica.InformacoesNFe.Produtos.ElementAt(0).Produto.CFOP;
                NG_Grupo ngGrupo = new NG_Grupo();
                CL_Grupo objGrupo = ngGrupo.buscaGrupo(cfop, this.con);

                if (objGrupo != null)
                {
                    // For tipo 1 the group's gru_cfxml, with its dots removed, becomes the group
                    // code, e.g. "1.102" becomes "1102"; an empty mapping stops the import with an
                    // error message.
                    if (this.tipo == 1)
                    {
                        objMovnf.nf_grupo = objGrupo.gru_cfxml.Replace(".", "");
                        if (objGrupo.gru_cfxml == "" || objGrupo.gru_cfxml == null)
                        {
                            MessageBox.Show("CFOP de importação não informada no cadastro de CFOP, favor informar na CFOP: " + cfop, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return null;
                        }
                    }
                    else
                    {
                        // For tipo 2 the note's own CFOP is stored unchanged. If no group is
                        // found, nf_grupo stays unset for either tipo.
                        objMovnf.nf_grupo = cfop;
                    }
                }
                this.usar_piscofins = "S";

                objMovnf.nf_nota = objNfe.NotaFiscalEletronica.InformacoesNFe.Identificacao.nNF;
                objMovnf.nf_serie = objNfe.NotaFiscalEletronica.InformacoesNFe.Identificacao.serie.ToString();
                // Entry and emission dates come from the form's text boxes, not from the XML; text
                // that Convert.ToDateTime cannot parse throws into the catch.
                objMovnf.nf_data = Convert.ToDateTime(this.txtDataEntrada.Text);
                objMovnf.nf_dhemi = objNfe.NotaFiscalEletronica.InformacoesNFe.Identificacao.dhEmi.ToString();
                objMovnf.nf_emissao = Convert.ToDateTime(this.txtEmissao.Text);
                objMovnf.nf_saida = objNfe.NotaFiscalEletronica.InformacoesNFe.Identificacao.dhSaiEnt;
                objMovnf.nf_dhsaien = objNfe.NotaFiscalEletronica.InformacoesNFe.Identificacao.dhSaiEnt.ToString();
                objMovnf.nf_tpfrete = objNfe.NotaFiscalEletronica.InformacoesNFe.transp.modFrete;
                // When the transport has no vol element, volume count, weights and volume number
                // all fall back to 0.
                objMovnf.nf_qtdvol = objNfe.NotaFiscalEletronica.InformacoesNFe.transp.vol != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.transp.vol.qVol : 0;
                string nVol = objNfe.NotaFiscalEletronica.InformacoesNFe.transp.vol != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.transp.vol.nVol : "0";
                nVol = nVol == null ? "0" : nVol;
                // Separators are stripped before the numeric conversion, e.g. "001/002" becomes
                // "001002" and then the number 1002.
                string nrovolume = NG_Funcoes.removeLetra(nVol.Replace("/", "").Replace("-", "").Replace(":", "").Replace(",", "").Replace(".", "").Replace("|", "").Trim());

                long numero1 = nVol != null && nVol != "" && nrovolume != "" ? Convert.ToInt64(nrovolume.Replace(".", "")) : 0;
                // nf_nrvol is an int, so any volume number above 999,999,999 is stored as 0
                // instead of being converted.
                if (numero1 > 999999999)
                {
                    objMovnf.nf_nrvol = 0;
                }
                else
                {
                    objMovnf.nf_nrvol = Convert.ToInt32(numero1);
                }
                objMovnf.nf_bruto = objNfe.NotaFiscalEletronica.InformacoesNFe.transp.vol != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.transp.vol.pesoB : 0;
                objMovnf.nf_liq = objNfe.NotaFiscalEletronica.InformacoesNFe.transp.vol != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.transp.vol.pesoL : 0;
                objMovnf.nf_transp = objNfe.NotaFiscalEletronica.InformacoesNFe.transp.transporta != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.transp.transporta.xNome : "";
                objMovnf.nf_trcida = objNfe.NotaFiscalEletronica.InformacoesNFe.transp.transporta != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.transp.transporta.xMun : "";

                if (this.tipo == 1)
                {
                    cnpjCPF = objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.CNPJ != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.CNPJ : objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.CPF;
                    // An 11-digit value is masked as a CPF, e.g. "12345678901" becomes
                    // "123.456.789-01"; any other length is masked as a CNPJ, e.g.
                    // "12345678000195" becomes "12.345.678/0001-95". Going through UInt64 drops
                    // leading zeros, and the mask pads them back.
                    if (cnpjCPF.Length == 11)
                    {
                        cnpjCPF = Convert.ToUInt64(cnpjCPF).ToString(@"000\.000\.000\-00");
                    }
                    else
                    {
                        cnpjCPF = Convert.ToUInt64(cnpjCPF).ToString(@"00\.000\.000\/0000\-00");
                    }
                }
                else if (this.tipo == 2)
                {
                    // With no recipient the value "00000000000" is used, which the CPF mask turns
                    // into "000.000.000-00". A recipient with neither CNPJ nor CPF leaves an empty
                    // string, which Convert.ToUInt64 rejects, so the catch returns null.
                    if (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario != null)
                    {
                        cnpjCPF = objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CNPJ != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CNPJ : (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CPF != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CPF : "");
                    }
                    else
                    {
                        cnpjCPF = "00000000000";
                    }

                    if (cnpjCPF.Length == 11)
                    {
                        cnpjCPF = Convert.ToUInt64(cnpjCPF).ToString(@"000\.000\.000\-00");
                    }
                    else
                    {
                        cnpjCPF = Convert.ToUInt64(cnpjCPF).ToString(@"00\.000\.000\/0000\-00");
                    }
                }

                //Duplicata
                long resultado = 0;
                // nf_dupl is set only when the note has an invoice: a numeric nFat is used as is,
                // and any other nFat falls back to the note number. Without an invoice it keeps
                // the default value of a new CL_Movnf.
                if (objNfe.NotaFiscalEletronica.InformacoesNFe.Duplicatas != null && objNfe.NotaFiscalEletronica.InformacoesNFe.Duplicatas.fatura != null)
                {
                    if (Int64.TryParse(objNfe.NotaFiscalEletronica.InformacoesNFe.Duplicatas.fatura.nFat, out resultado))
                    {
                        objMovnf.nf_dupl = resultado;
                    }
                    else
                    {
                        objMovnf.nf_dupl = objMovnf.nf_nota;
                    }
                }
                objMovnf.nf_totiten = objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vProd;
                objMovnf.nf_acesso = objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vOutro;
                objMovnf.nf_frete = objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vFrete;
                objMovnf.nf_seguro = objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vSeg;
                objMovnf.nf_totnota = objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vNF;
                objMovnf.nf_totdesc = objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vDesc;
                objMovnf.nf_toticm = objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vICMS;
                objMovnf.nf_totipi = objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vIPI;
                // A positive returned-IPI total takes the place of the regular IPI total.
                if (objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vIPIDevol > 0)
                {
                    objMovnf.nf_totipi = objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vIPIDevol;
                }
                objMovnf.nf_baseicm = objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vBC;
                objMovnf.nf_chavenf = objNfe.protNFe.infProt.chNFe;
                objMovnf.nf_icmsub = objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vST;
                objMovnf.nf_subtri = objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vBCST;

                // The PIS and COFINS totals are kept in locals and copied to the note only in the
                // Lucro Presumido branch below.
                totPisFrete = objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vPIS;
                totCofFrete = objNfe.NotaFiscalEletronica.InformacoesNFe.total.icmsTot.vCOFINS;

                objMovnf.nf_nrproto = objNfe.protNFe.infProt.nProt;
                objMovnf.nf_statimp = Convert.ToInt32(objNfe.protNFe.infProt.cStat);
                objMovnf.nf_moddoc = objNfe.NotaFiscalEletronica.InformacoesNFe.Identificacao.mod;
                string observacao = "";
                if (objNfe.NotaFiscalEletronica.InformacoesNFe.infAdic != null)
                {
                    observacao = objNfe.NotaFiscalEletronica.InformacoesNFe.infAdic.infCpl;
                }
                observacao = observacao == null ? "" : observacao;
                // The complementary information is cut into 100-character lines, the last taking
                // the remainder; e.g. 250 characters give linha1 = 0–99, linha2 = 100–199 and
                // linha3 = the last 50. Text over 1100 characters matches no branch and leaves
                // every line unset; a null infCpl has already become "" and fills linha1 with it.
                if (observacao.Length <= 100)
                {
                    objMovnf.nf_linha1 = observacao;
                }
                else if (observacao.Length > 100 && observacao.Length <= 200)
                {
                    objMovnf.nf_linha1 = observacao.Substring(0, 100);
                    objMovnf.nf_linha2 = observacao.Substring(100, observacao.Length - 100);
                }
                else if (observacao.Length > 200 && observacao.Length <= 300)
                {
                    objMovnf.nf_linha1 = observacao.Substring(0, 100);
                    objMovnf.nf_linha2 = observacao.Substring(100, 100);
                    objMovnf.nf_linha3 = observacao.Substring(200, observacao.Length - 200);
                }
                else if (observacao.Length > 300 && observacao.Length <= 400)
                {
                    objMovnf.nf_linha1 = observacao.Substring(0, 100);
                    objMovnf.nf_linha2 = observacao.Substring(100, 100);
                    objMovnf.nf_linha3 = observacao.Substring(200, 100);
                    objMovnf.nf_linha4 = observacao.Substring(300, observacao.Length - 300);
                }
                else if (observacao.Length > 400 && observacao.Length <= 500)
                {
                    objMovnf.nf_linha1 = observacao.Substring(0, 100);
                    objMovnf.nf_linha2 = observacao.Substring(100, 100);
                    objMovnf.nf_linha3 = observacao.Substring(200, 100);
                    objMovnf.nf_linha4 = observacao.Substring(300, 100);
                    objMovnf.nf_linha5 = observacao.Substring(400, observacao.Length - 400);
                }
                else if (observacao.Length > 500 && observacao.Length <= 600)
                {
                    objMovnf.nf_linha1 = observacao.Substring(0, 100);
                    objMovnf.nf_linha2 = observacao.Substring(100, 100);
                    objMovnf.nf_linha3 = observacao.Substring(200, 100);
                    objMovnf.nf_linha4 = observacao.Substring(300, 100);
                    objMovnf.nf_linha5 = observacao.Substring(400, 100);
                    objMovnf.nf_linha6 = observacao.Substring(500, observacao.Length - 500);
                }
                else if (observacao.Length > 600 && observacao.Length <= 700)
                {
                    objMovnf.nf_linha1 = observacao.Substring(0, 100);
                    objMovnf.nf_linha2 = observacao.Substring(100, 100);
                    objMovnf.nf_linha3 = observacao.Substring(200, 100);
                    objMovnf.nf_linha4 = observacao.Substring(300, 100);
                    objMovnf.nf_linha5 = observacao.Substring(400, 100);
                    objMovnf.nf_linha6 = observacao.Substring(500, 100);
                    objMovnf.nf_linha7 = observacao.Substring(600, observacao.Length - 600);
                }
                else if (observacao.Length > 700 && observacao.Length <= 800)
                {
                    objMovnf.nf_linha1 = observacao.Substring(0, 100);
                    objMovnf.nf_linha2 = observacao.Substring(100, 100);
                    objMovnf.nf_linha3 = observacao.Substring(200, 100);
                    objMovnf.nf_linha4 = observacao.Substring(300, 100);
                    objMovnf.nf_linha5 = observacao.Substring(400, 100);
                    objMovnf.nf_linha6 = observacao.Substring(500, 100);
                    objMovnf.nf_linha7 = observacao.Substring(600, 100);
                    objMovnf.nf_linha8 = observacao.Substring(700, observacao.Length - 700);
                }
                else if (observacao.Length > 800 && observacao.Length <= 900)
                {
                    objMovnf.nf_linha1 = observacao.Substring(0, 100);
                    objMovnf.nf_linha2 = observacao.Substring(100, 100);
                    objMovnf.nf_linha3 = observacao.Substring(200, 100);
                    objMovnf.nf_linha4 = observacao.Substring(300, 100);
                    objMovnf.nf_linha5 = observacao.Substring(400, 100);
                    objMovnf.nf_linha6 = observacao.Substring(500, 100);
                    objMovnf.nf_linha7 = observacao.Substring(600, 100);
                    objMovnf.nf_linha8 = observacao.Substring(700, 100);
                    objMovnf.nf_linha9 = observacao.Substring(800, observacao.Length - 800);
                }
                else if (observacao.Length > 900 && observacao.Length <= 1000)
                {
                    objMovnf.nf_linha1 = observacao.Substring(0, 100);
                    objMovnf.nf_linha2 = observacao.Substring(100, 100);
                    objMovnf.nf_linha3 = observacao.Substring(200, 100);
                    objMovnf.nf_linha4 = observacao.Substring(300, 100);
                    objMovnf.nf_linha5 = observacao.Substring(400, 100);
                    objMovnf.nf_linha6 = observacao.Substring(500, 100);
                    objMovnf.nf_linha7 = observacao.Substring(600, 100);
                    objMovnf.nf_linha8 = observacao.Substring(700, 100);
                    objMovnf.nf_linha9 = observacao.Substring(800, 100);
                    objMovnf.nf_linha10 = observacao.Substring(900, observacao.Length - 900);
                }
                else if (observacao.Length > 1000 && observacao.Length <= 1100)
                {
                    objMovnf.nf_linha1 = observacao.Substring(0, 100);
                    objMovnf.nf_linha2 = observacao.Substring(100, 100);
                    objMovnf.nf_linha3 = observacao.Substring(200, 100);
                    objMovnf.nf_linha4 = observacao.Substring(300, 100);
                    objMovnf.nf_linha5 = observacao.Substring(400, 100);
                    objMovnf.nf_linha6 = observacao.Substring(500, 100);
                    objMovnf.nf_linha7 = observacao.Substring(600, 100);
                    objMovnf.nf_linha8 = observacao.Substring(700, 100);
                    objMovnf.nf_linha9 = observacao.Substring(800, 100);
                    objMovnf.nf_linha10 = observacao.Substring(900, 100);
                    objMovnf.nf_linha10 = observacao.Substring(1000, observacao.Length - 1000);
                }

                string ad = "";
                // The tax authority's notes are stored whole, with null turned into "".
                if (objNfe.NotaFiscalEletronica.InformacoesNFe.infAdic != null)
                {
                    ad = objNfe.NotaFiscalEletronica.InformacoesNFe.infAdic.infAdFisco;
                }
                ad = ad == null ? "" : ad;
                objMovnf.nf_obsadfisco = ad;

                if (tipo == 2)
                {
                    // This "S" is not final: the txtEmissaoProp check below decides nf_empresa for
                    // both tipos.
                    objMovnf.nf_empresa = "S";
                    // tipo 2 stores the form's order number in nf_pedido and tipo 1 in nf_oc,
                    // after removing thousands dots, e.g. "1.234" becomes 1234.
                    objMovnf.nf_pedido = Convert.ToInt32(txtNrOC.Text.Replace(".", ""));
                    foreach (CLASSE.SerializerXmlNFe.ModelSerialization.DetPag item in objNfe.NotaFiscalEletronica.InformacoesNFe.pag.detPag)
                    {
                        objForma = new CL_FormaPgto();
                        // The payment type code is kept both as the form-of-payment code and as
                        // the SEFAZ code; f_idfech is 0 when no cash-closing record is open.
                        objForma.f_codigo = Convert.ToInt32(item.tPag);
                        objForma.f_codsefaz = objForma.f_codigo;
                        objForma.f_data = objMovnf.nf_data.ToShortDateString();
                        objForma.f_tipo = "E";
                        objForma.f_tpag = "E";
                        objForma.f_usuario = objDalbetor.u_codigo;
                        objForma.f_vlrtot = item.vPag;
                        objForma.f_idfech = objFechamento != null ? objFechamento.f_id : 0;
                        objListFormaPgto.Add(objForma);
                        objForma = null;
                    }
                }
                else
                {
                    objMovnf.nf_oc = Convert.ToInt32(txtNrOC.Text.Replace(".", ""));
                }
                //Será utilizado para sinalizar se é empresa na saída da nota.
                if (this.txtEmissaoProp.Text.Trim() == "S")
                {
                    objMovnf.nf_empresa = "S";
                }
                else
                {
                    objMovnf.nf_empresa = null;
                }
                // The "c" totals are copied here, before the Simples Nacional step zeroes ICMS, so
                // they keep the values read from the XML.
                objMovnf.nf_tnfc = objMovnf.nf_totnota;
                objMovnf.nf_titec = objMovnf.nf_totiten;
                objMovnf.nf_ticmc = objMovnf.nf_toticm;
                objMovnf.nf_tipic = objMovnf.nf_totipi;
                objMovnf.nf_statimp = 100;
                // For emp_crt "1", the ICMS total and base on the note are zeroed.
                if (objEmpresa.emp_crt == "1")
                {// Simples Nacional
                    objMovnf.nf_toticm = 0.00;
                    objMovnf.nf_baseicm = 0.00;
                }

                // The placeholders are filled by plain text replacement; single quotes in the
                // series are doubled so the quoted literal stays intact.
                string consulta = @"WHERE nf_nota=@nf_nota AND nf_serie='@nf_serie' AND nf_clicod=@nf_clicod";
                consulta = consulta.Replace("@nf_nota", objMovnf.nf_nota.ToString()).Replace("@nf_serie", objMovnf.nf_serie.Replace("'", "''")).Replace("@nf_clicod", this.objFornec.p_clicod.ToString());
                CL_Movnf objtemp = new NG_Movnf().buscaNf(consulta, this.con);
                // A note with the same number, series and supplier already stored stops the import
                // with a warning and a null result.
                if (objtemp != null)
                {
                    MessageBox.Show("Nota já cadastrada." + "\nNota: " + objtemp.nf_nota + " - Série: " + objtemp.nf_serie + "\nFornecedor: " + objtemp.particip.p_nome, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }

                objMovnf.nf_clicod = objFornec.p_clicod;
                objMovnf.nf_cgc = this.objFornec.p_cgc;
                objMovnf.nf_iest = this.objFornec.p_iest;
                objMovnf.nf_clnome = objFornec.p_nome;
                objMovnf.nf_dalbetor = objDalbetor.u_nome;
                objMovnf.nf_movdig = System.DateTime.Now;
                objMovnf.nf_tipo = this.tipo;
                // Freight typed on the form, not the XML freight, drives the freight dialog and
                // the base value below; non-numeric text throws into the catch.
                objMovnf.nf_tfretec = Convert.ToDouble(txtFrete.Text);
                //Verifica o Frete no recebimento da nota
                if (objMovnf.nf_tfretec != 0)
                {
                    // A non-zero freight opens Dig_Frete modally, and building the record waits
                    // until that dialog closes.
                    Dig_Frete objdf = new Dig_Frete(this.con, objMovnf.nf_tfretec, this.objDalbetor);
                    objdf.ShowDialog();
                }

                objMovnf.nf_ticmfrc = Convert.ToDouble(txtIcms.Text);
                objMovnf.nf_dthora = System.DateTime.Now;
                objMovnf.nf_usuario = objDalbetor.u_codigo;

                //Verifica se o regime é lucro presumido e a EFD de Pis e Cof estão habilitadas nos parâmetros para que o Pis e o Cof sejam gravados na Nota de Compra
                if (objEmpresa.emp_crt == "3")
                {
                    if (objEmpresa.emp_efdpis == "1" || objEmpresa.emp_efdpis == "3")
                    {
                        objMovnf.nf_totpis = totPisFrete;
                        objMovnf.nf_totcof = totCofFrete;
                        objMovnf.nf_ttpisis = totIpiFrete;
                        objMovnf.nf_ttcofis = totIcmsFrete;
                    }
                }

                // Expenses are expressed as percentages of the product total, e.g. vOutro 50,
                // vFrete 100, vSeg 0 with vProd 1000 give 5, 10 and 0, so totdespnf is 15. A
                // product total of 0 does not throw; double division yields NaN or Infinity.
                vlpercacesso = (objMovnf.nf_acesso / objMovnf.nf_totiten) * 100;
                vlperfrete = (objMovnf.nf_frete / objMovnf.nf_totiten) * 100;
                vlperseguro = (objMovnf.nf_seguro / objMovnf.nf_totiten) * 100;
                totdespnf = vlpercacesso + vlperfrete + vlperseguro;

                // Base value example: totnota 1100 + typed freight 80 − ICMS ST 30 − freight ICMS
                // 10 = 1140.
                if (objEmpresa.emp_cusipi == "S")
                {
                    vlbasep = objMovnf.nf_totnota + Convert.ToDouble(txtFrete.Text) - objMovnf.nf_icmsub - objMovnf.nf_ticmfrc;
                }
                else
                {
                    vlbasep = objMovnf.nf_totnota + Convert.ToDouble(txtFrete.Text) - objMovnf.nf_icmsub - objMovnf.nf_ticmfrc;
                }

                vlperc = ((objMovnf.nf_tfretec - objMovnf.nf_ticmfrc) / objMovnf.nf_totiten) * 100;
                vlperc = 0.00;
                // Convert.ToInt32 turns a null SelectedValue into 0, so a note with no cost centre
                // chosen gets cost centre 0.
                objMovnf.nf_ccusto = Convert.ToInt32(this.cmbCentro.SelectedValue);
                return objMovnf;
            }
            catch (Exception ex)
            {
                // The full exception text is logged through the connection and then shown to the
                // user; returning null tells the caller the import did not happen.
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        #endregion
    }
}
