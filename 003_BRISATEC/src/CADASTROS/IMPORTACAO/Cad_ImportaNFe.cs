/*
 * Converts a parsed NF-e (electronic invoice XML) into stock-movement records for import. It walks
 * the product lines in order. For each line it resolves the entry CFOP and the internal product,
 * computes the ICMS, ST, IPI, PIS and COFINS fields and the booking split, builds a unit cost, and
 * appends a CL_Movest to the form field objListMovest. It then reads the billing installments into
 * objListDuplNovaImp and can collapse all lines into two expense movements. The method relies on
 * form state set beforehand (objEmpresa, objFornec, tipo, con and several text boxes), and it
 * adjusts totals on the CL_Movnf it receives.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using Microsoft.Reporting.WinForms;
using NEGOCIO;
using RJCodeUI_M1;
using SerializarXml.ModelSerialization;
using File = System.IO.File;

namespace BRISATEC.CADASTROS.IMPORTACAO
{
    public partial class Cad_ImportaNFe : Form
    {
        /// <summary>
        /// Returns the same objMovnf it was given, with nf_dupl set and, on the import-CFOP path,
        /// its tax totals reduced. On any failure it shows a message and returns null. That can
        /// happen through an explicit check or through an exception caught at the end. Side effects
        /// that persist even on failure are the replaced objListMovest, UPDATE statements already
        /// run on est, and rows inserted into mensagem_aviso.
        /// </summary>
        private CL_Movnf leDadosMovest(NFeProc objNfe, CL_Movnf objMovnf)
        {
            // Starts at "N" and becomes "S" after the first "ST without credit" warning. The
            // message box and its log row therefore appear at most once per invoice, even when
            // many lines trigger the condition.
            String msg_icms = "N";
            // Declared outside the loop but reset to null at the start of each line's batch
            // handling. Each movement therefore gets either its own one-element list or null.
            List<CL_Lote> lstLote = null;
            // Fallback line number, used only when an XML line has nItem 0. It is incremented at
            // the end of every iteration, so it tracks the line's position: the third line gets 3
            // even if earlier lines had their own nItem.
            Int32 vitem = 1;
            try
            {
                // A new list on every call, so lines from a previous import never remain. If the
                // method returns null partway through, the list holds the lines built before the
                // failure.
                objListMovest = new List<CL_Movest>();
                foreach (Detalhe x in objNfe.NotaFiscalEletronica.InformacoesNFe.Produtos)
                {
                    // Per-line accumulators that reset on each iteration. Several hold something
                    // other than their names suggest. qIcms holds the ICMS rate and qOutro the
                    // ICMS value. qPis holds the ST rate. qDesc holds the product's sale price
                    // (est_pcven). qbcfcpst holds the FCP-ST value. qSubTri is the amount booked
                    // as "outras" (mov_outra), and qBaseST is the ST base.
                    Double qIcms = 0.00, qIcmsSub = 0.00, qOutro = 0.00, qBase = 0.00, qBaseST = 0.00, qPis = 0.00, qIsento = 0.00, qSubTri = 0.00,
                        qContabil = 0.00, AliqIssQ = 0.00, VlissQ = 0.00, qcustofrete = 0.00, qbcfcpst = 0.00, qDesc = 0.00, qBaseIpi = 0.00, qAliqIpi = 0.00, qIpi = 0.00;
                    // OC is filled only when txtOC is "S". Medic and Pedido keep 0 in this method.
                    Int32 OC = 0, Medic = 0, Pedido = 0;
                    string cst_ipi = "", cod_nota = "", lote = "", cfop = "", cod = "", Cont = "", unid_nota = "", clafis = "", Txtad = "", Txt1 = "", Txt2 = "", imp = "N", nomeEstntf = "", codEstantimp = "", ean = "", dcons = "";
                    // Both dates stay at DateTime.MinValue and lote stays empty. Batch data for
                    // the line travels in lstLote instead.
                    DateTime dataF = new DateTime(0001, 01, 01), dataL = new DateTime(0001, 01, 01);
                    // Raw copy of the XML tax fields for this line, kept next to the computed
                    // values and attached to the movement as movestxml.
                    CL_Movestxml movestxml = new CL_Movestxml();

                    movestxml.x_data = objMovnf.nf_data;
                    movestxml.x_tipo = objMovnf.nf_tipo;
                    movestxml.x_fornec = objMovnf.nf_clicod;
                    movestxml.x_nfisc = objMovnf.nf_nota;
                    movestxml.x_serie = objMovnf.nf_serie;
                    movestxml.xqtdxml = x.Produto.qCom;

                    // For tipo 1 the supplier's CFOP from the XML is looked up in the group table.
                    // gru_cfxml gives the CFOP to book and gru_tplct becomes cod_nota, the
                    // line-type letter tested later ("T", "F", "D", "O", "R"). For any other tipo
                    // the XML CFOP is used unchanged and cod_nota stays "", so none of the
                    // letter-based branches below fire.
                    if (tipo == 1)
                    {
                        CL_Grupo obj_gtct = new NG_Grupo().buscaGrupo(x.Produto.CFOP, con);
                        if (obj_gtct != null)
                        {
                            cfop = obj_gtct.gru_cfxml;
                            cod_nota = obj_gtct.gru_tplct;
                            objGrupoAux = obj_gtct;
                            // A group without an entry CFOP stops the whole import. The method
                            // returns null, and lines already built stay in objListMovest.
                            if (cfop == "")
                            {
                                MessageBox.Show("Favor informar a CFOP de entrada na tabela de CFOPs: " + obj_gtct.gru_cfisc, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return null;
                            }
                        }
                        else
                        {
                            // An unknown XML CFOP is also fatal for the whole invoice, not only
                            // for this line.
                            MessageBox.Show("Erro ao buscar a CFOP: " + x.Produto.CFOP, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return null;
                        }
                    }
                    else
                        cfop = x.Produto.CFOP;

                    // txtEan "N" identifies the product by the supplier's code (cProd). Any other
                    // value uses the barcode (cEAN). codEstantimp keeps this code as read, before
                    // the supplier match below may replace cod with the internal code.
                    if (txtEan.Text.Trim() == "N")
                        cod = x.Produto.cProd;
                    else
                        cod = x.Produto.cEAN;
                    codEstantimp = cod;
                    string Nom1 = "", Nom2 = "", esttpprod = "";
                    int ngrupo = 0, nsgrup = 0, tanque = 0;

                    if (Nom1 == "")
                    {
                        // Splits long descriptions. Nom1 gets the first 59 characters (indices 0
                        // to 58) and Nom2 the text from index 60 on. For a 75-character xProd,
                        // Nom1 has 59 characters and Nom2 has 15. Shorter descriptions go whole
                        // into Nom1 and Nom2 stays "".
                        Int32 vt = x.Produto.xProd.Length;
                        if (vt >= 60)
                        {
                            Nom1 = x.Produto.xProd.Substring(0, 59);
                            Nom2 = x.Produto.xProd.Substring(60, vt - 60);
                        }
                        else
                            Nom1 = x.Produto.xProd.Substring(0, x.Produto.xProd.Length);

                        // nomeEstntf keeps the name as it appears in the XML. It is used for the
                        // supplier match and saved as est_nomeantimp before Nom1 is replaced by
                        // the catalogue name.
                        nomeEstntf = Nom1;
                    }
                    // The commercial barcode and the tax-unit barcode (cEANTrib) are stored
                    // unchanged on the movement as mov_ean and mov_eantri.
                    ean = x.Produto.cEAN;
                    dcons = x.Produto.cEANTrib;

                    // For GALVANOR purchases (F) the product is looked up directly by code.
                    // Everyone else goes through the supplier match, which may replace cod with
                    // the internal code.
                    if (objEmpresa.emp_emissor == "GALVANOR" && cod_nota == "F")
                    {
                        // A direct lookup by the code taken from the XML. When nothing is found,
                        // the line is still imported: objEstAux stays null and Nom1 keeps the XML
                        // name. This branch never sets unid_nota, so the XML unit is used.
                        CL_Est obje = new NG_Est().buscaProd(cod, con);
                        if (obje != null)
                        {
                            objEstAux = obje;
                            Nom1 = obje.est_nome.ToUpper();
                            esttpprod = obje.est_tpprod;
                            ngrupo = obje.est_ngrupo;
                            nsgrup = obje.est_nsgrup;
                            qDesc = obje.est_pcven;

                            // The group and subgroup composition supplies com_cpa, stored as
                            // mov_conta. A missing composition aborts the import.
                            CL_Composic comp = new NG_Composic().buscaComposicf(ngrupo, nsgrup, con);
                            if (comp != null)
                            {
                                Cont = comp.com_cpa;
                            }
                            else
                            {
                                MessageBox.Show("Erro ao buscar o grupo de estoque do produto: " + cod, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return null;
                            }
                        }
                    }
                    else
                    {
                        // Matches the XML product to a catalogue item for this supplier. When a
                        // match is found, cod becomes the internal est_cod, so later buscaProd
                        // calls, the est UPDATE and mov_ctrreg all use the internal code. When no
                        // match is found, the line keeps the XML code and name, objEstAux stays
                        // null, and ngrupo stays 0, which later skips the ST update on est.
                        CL_Est obj = localiza_prod_fornec(cod, nomeEstntf, objFornec.p_clicod);

                        if (obj != null)
                        {
                            objEstAux = obj;
                            cod = obj.est_cod;
                            esttpprod = obj.est_tpprod;
                            tanque = obj.est_tanque;
                            ngrupo = obj.est_ngrupo;
                            nsgrup = obj.est_nsgrup;
                            Nom1 = obj.est_nome.ToUpper();
                            unid_nota = obj.est_unid;
                            qDesc = obj.est_pcven;
                            // A matched product without a composition aborts the import, the same
                            // as in the direct-lookup branch.
                            if (obj.composic != null)
                            {
                                Cont = obj.composic.com_cpa;
                            }
                            else
                            {
                                MessageBox.Show("Erro ao buscar o grupo de estoque do produto: " + cod, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return null;
                            }
                        }
                    }
                    // The catalogue unit takes precedence. The XML uCom is used only when no unit
                    // came from the product match.
                    if (unid_nota == "")
                        unid_nota = x.Produto.uCom;

                    // custo is the gross unit price (stored as mov_vbruto). custo1 is the net unit
                    // price, with the line discount spread over the quantity. For example, vUnCom
                    // 10.00, vDesc 5.00 and qCom 10 give custo1 = 10.00 - 0.50 = 9.50. All of
                    // these are doubles, so a zero quantity produces infinity or NaN instead of an
                    // exception.
                    var qtde = x.Produto.qCom;
                    var custo1 = x.Produto.vUnCom;
                    var custo = x.Produto.vUnCom;
                    var desc = x.Produto.vDesc;
                    Double val = x.Produto.vProd;
                    if (desc != 0.00)
                        custo1 = custo1 - (desc / qtde);

                    // The numeric NCM is formatted with dots and zero-padded to eight digits.
                    // "01012100" becomes 1012100, which formats as "0101.21.00". This dotted form
                    // is the key for the NCM table and the est comparison. A non-numeric or empty
                    // NCM throws and ends in the catch block.
                    ulong i = Convert.ToUInt64(x.Produto.NCM);
                    string NCM = String.Format("{0:0000\\.00\\.00}", i);
                    clafis = NCM;
                    Double vfrete = 0.00, valorf = 0.00, valorseg = 0.00, valorsegu = 0.00, valordesp = 0.00, valordespu = 0.00;

                    // Freight comes from the line's own vFrete when that is present. Otherwise the
                    // header freight (nf_frete + nf_tfretec) is prorated by the line's share of
                    // nf_totiten. For example, header freight 100, line value 9.50*10 + 5 = 100
                    // and nf_totiten 1000 give valorf 10.00 and vfrete 1.00 per unit.
                    if (x.Produto.vFrete > 0.00)
                    {
                        vfrete = x.Produto.vFrete / qtde;
                        valorf = x.Produto.vFrete;
                    }
                    else if (objMovnf.nf_frete != 0.00 || objMovnf.nf_tfretec != 0.00)
                    {
                        var fretex = objMovnf.nf_frete + objMovnf.nf_tfretec;

                        valorf = (fretex * ((custo1 * qtde) + desc)) / objMovnf.nf_totiten;

                        vfrete = valorf / qtde;
                    }
                    // Insurance and other expenses are kept in two forms. The per-unit values are
                    // added to the unit cost; the totals go to tot_custo and to the movement's
                    // mov_seguro and mov_acesso.
                    valorsegu = x.Produto.vSeg / qtde;
                    valorseg = x.Produto.vSeg;
                    valordespu = x.Produto.vOutro / qtde;
                    valordesp = x.Produto.vOutro;

                    // For one emp_emissor value, a serial number from the XML arma block replaces
                    // the second name part.
                    if (objEmpresa.emp_emissor == "SAFARI" && x.Produto.arma != null)
                        Nom2 = x.Produto.arma.nSerie;

                    Txt2 = x.Produto.nFCI;
                    // When txtOC is "S", the purchase order comes from the line's xPed. If xPed is
                    // empty, it comes from txtNrOC with its dots removed. A non-numeric value
                    // throws and ends in the catch block.
                    if (txtOC.Text.Trim() == "S")
                    {
                        if (x.Produto.xPed != "" && x.Produto.xPed != null)
                            OC = Convert.ToInt32(x.Produto.xPed);
                        else
                            OC = Convert.ToInt32(txtNrOC.Text.Replace(".", ""));
                    }
                    // Only one batch is recorded per line. lstLote is reset for each line, so a
                    // line with no rastro carries no batch list.
                    lstLote = null;
                    if (x.Produto.rastro != null)
                    {
                        lstLote = new List<CL_Lote>();

                        // The batch record copies the invoice header and supplier data so it can
                        // be stored on its own. Its quantity, manufacture date and expiry date
                        // come from the rastro block.
                        CL_Lote obj = new CL_Lote();
                        obj.l_nrlote = x.Produto.rastro.nLote;
                        obj.l_qtdade = x.Produto.rastro.qLote;
                        obj.l_fabric = x.Produto.rastro.dFab;
                        obj.l_validade = x.Produto.rastro.dVal;
                        obj.l_data = objMovnf.nf_data;
                        obj.l_docum = objMovnf.nf_nota;
                        obj.l_dtadoc = objMovnf.nf_emissao;
                        obj.l_fornec = objFornec.p_clicod;
                        obj.l_moddoc = objMovnf.nf_moddoc;
                        obj.l_nomepart = objFornec.p_nome;
                        obj.l_serie = objMovnf.nf_serie;
                        obj.l_tipo = objMovnf.nf_tipo;

                        lstLote.Add(obj);
                    }

                    // With ipiTrib, the IPI CST, base, rate and value are taken. Otherwise only
                    // the CST from IPINT is taken and every IPI amount stays 0. The IPI value
                    // later feeds qContabil, the unit cost and tot_custo.
                    if (x.imposto.ipi != null)
                    {
                        if (x.imposto.ipi.ipiTrib != null)
                        {
                            cst_ipi = x.imposto.ipi.ipiTrib.CST;
                            qBaseIpi = x.imposto.ipi.ipiTrib.vBC;
                            qAliqIpi = x.imposto.ipi.ipiTrib.pIPI;
                            qIpi = x.imposto.ipi.ipiTrib.vIPI;
                        }
                        else
                            cst_ipi = x.imposto.ipi.IPINT.CST;
                    }
                    // ST working values. BaseSt being positive is what triggers the ST update on
                    // est further down. VlUniST is the ST base per unit. qicmsufrem and
                    // qicmsufdest are filled only for type "T" lines. ReduST and BcST are set only
                    // by CST 70.
                    Double MvaST = 0.00, BaseSt = 0.00, VlUniST = 0.00, qicmsufrem = 0.00, qicmsufdest = 0.00, ReduST = 0.00, BcST = 0.00;

                    #region CST_ICMS ATA
                    // Only the first matching ICMS group in this else-if chain is used. The
                    // combined branches (20/30 and the 60/61/90/Part/SN201/SN202 group) check
                    // their members one after another, so when several are present the later one
                    // overwrites Txt1, Txtad and the amounts. Each branch sets the origin (Txtad),
                    // the CST or CSOSN (Txt1) and the booking split across qContabil, qSubTri and
                    // qIsento.
                    if (x.imposto.icms != null)
                    {
                        if (x.imposto.icms.icms00 != null)
                        {
                            movestxml.xmodbc = x.imposto.icms.icms00.modBC.ToString();
                            movestxml.xvbc = x.imposto.icms.icms00.vBC;
                            movestxml.xpicms = x.imposto.icms.icms00.pICMS;
                            movestxml.xvicms = x.imposto.icms.icms00.vICMS;
                            movestxml.xcsticms = x.imposto.icms.icms00.CST;

                            Txtad = x.imposto.icms.icms00.orig.ToString();
                            Txt1 = x.imposto.icms.icms00.CST;
                            qBase = x.imposto.icms.icms00.vBC;
                            qIcms = x.imposto.icms.icms00.pICMS;
                            qOutro = x.imposto.icms.icms00.vICMS;
                            qIsento = 0.00;
                            qSubTri = 0.00;
                            // For CST 00 the accounting value is the ICMS base plus IPI, with
                            // nothing booked as outras. For example, base 100 and IPI 10 give
                            // qContabil 110.
                            qContabil = qBase + qIcmsSub + qIpi;
                        }
                        else if (x.imposto.icms.icms10 != null)
                        {
                            movestxml.xmodbc = x.imposto.icms.icms10.modBC.ToString();
                            movestxml.xvbc = x.imposto.icms.icms10.vBC;
                            movestxml.xpicms = x.imposto.icms.icms10.pICMS;
                            movestxml.xvicms = x.imposto.icms.icms10.vICMS;
                            movestxml.xcsticms = x.imposto.icms.icms10.CST;
                            movestxml.xmodbcst = x.imposto.icms.icms10.modBCST.ToString();
                            movestxml.xvbcst = x.imposto.icms.icms10.vBCST;
                            movestxml.xpicmsst = x.imposto.icms.icms10.pICMSST;
                            movestxml.xpredbcst = x.imposto.icms.icms10.pRedBCST;
                            movestxml.xpfcpst = x.imposto.icms.icms10.pFCPST;
                            movestxml.xvbcfcpst = x.imposto.icms.icms10.vBCFCPST;
                            movestxml.xvfcpst = x.imposto.icms.icms10.vFCPST;
                            movestxml.xvicmsstre = x.imposto.icms.icms10.vICMSST;
                            movestxml.xvicmsstde = x.imposto.icms.icms10.vICMSST;

                            Txtad = x.imposto.icms.icms10.orig.ToString();
                            Txt1 = x.imposto.icms.icms10.CST;
                            qBase = x.imposto.icms.icms10.vBC;
                            qIcms = x.imposto.icms.icms10.pICMS;
                            qOutro = x.imposto.icms.icms10.vICMS;
                            qBaseST = x.imposto.icms.icms10.vBCST;
                            qPis = x.imposto.icms.icms10.pICMSST;
                            qIcmsSub = x.imposto.icms.icms10.vICMSST;
                            qbcfcpst = x.imposto.icms.icms10.vFCPST;

                            MvaST = x.imposto.icms.icms10.pMVAST;
                            BaseSt = qBaseST;
                            // Per-unit ST base. For example, vBCST 120 with qtde 10 gives 12.00.
                            VlUniST = qBaseST / qtde;

                            // For type "T" lines the ICMS value and base are copied into
                            // qicmsufrem and qicmsufdest (mov_vicmpr and mov_bicmpr). The type "T"
                            // block after the ICMS chain leaves CST 10 amounts in place.
                            if (cod_nota == "T")
                            {
                                qicmsufrem = qOutro;
                                qicmsufdest = qBase;
                            }

                            qIsento = 0.00;
                            qSubTri = 0.00;
                            qContabil = val;
                            qIsento = 0.00;
                            // Final CST 10 split: the accounting value is the product value plus
                            // ST plus IPI, and the full product value goes to outras. For example,
                            // val 100, ST 18 and IPI 5 give qContabil 123 and qSubTri 100.
                            qContabil = qContabil + qIcmsSub + qIpi;
                            qSubTri = val;
                        }
                        else if (x.imposto.icms.icms20 != null || x.imposto.icms.icms30 != null)
                        {
                            // CST 20 supplies the own-ICMS base, rate and value. CST 30 supplies
                            // the ST fields. When both are present, CST 30's origin and CST are
                            // the ones kept.
                            if (x.imposto.icms.icms20 != null)
                            {
                                Txtad = x.imposto.icms.icms20.orig.ToString();
                                Txt1 = x.imposto.icms.icms20.CST;
                                qBase = x.imposto.icms.icms20.vBC;
                                qIcms = x.imposto.icms.icms20.pICMS;
                                qOutro = x.imposto.icms.icms20.vICMS;
                                movestxml.xmodbc = x.imposto.icms.icms20.modBC.ToString();
                                movestxml.xvbc = x.imposto.icms.icms20.vBC;
                                movestxml.xpicms = x.imposto.icms.icms20.pICMS;
                                movestxml.xvicms = x.imposto.icms.icms20.vICMS;
                                movestxml.xcsticms = x.imposto.icms.icms20.CST;
                            }
                            if (x.imposto.icms.icms30 != null)
                            {
                                Txtad = x.imposto.icms.icms30.orig.ToString();
                                Txt1 = x.imposto.icms.icms30.CST;
                                qBaseST = x.imposto.icms.icms30.vBCST;
                                qPis = x.imposto.icms.icms30.pICMSST;
                                qIcmsSub = x.imposto.icms.icms30.vICMSST;
                                movestxml.xcsticms = x.imposto.icms.icms30.CST;
                                movestxml.xmodbcst = x.imposto.icms.icms30.modBCST.ToString();
                                movestxml.xpicmsst = x.imposto.icms.icms30.pICMSST;
                                movestxml.xpmvast = x.imposto.icms.icms30.pMVAST;
                                movestxml.xpredbcst = x.imposto.icms.icms30.pRedBCST;
                                movestxml.xvbcst = x.imposto.icms.icms30.vBCST;
                                movestxml.xvicmsst = x.imposto.icms.icms30.vICMSST;
                            }

                            qIsento = 0.00;
                            // The part of the value outside the reduced base goes to outras. For
                            // example, val 100 and base 60 give qSubTri 40, and with ST 10 and IPI
                            // 5, qContabil 115. qcustofrete is 0 here, so nothing is subtracted.
                            qSubTri = val - qBase;
                            qContabil = val + qIcmsSub + qIpi - qcustofrete;
                        }
                        else if (x.imposto.icms.icms40 != null)
                        {
                            Txtad = x.imposto.icms.icms40.orig.ToString();
                            Txt1 = x.imposto.icms.icms40.CST;
                            qOutro = x.imposto.icms.icms40.vICMS;
                            // For CST 40 the whole line value is booked as exempt (qIsento), and
                            // the accounting value equals the product value.
                            qIsento = val;
                            qSubTri = 0.00;
                            qContabil = val;
                            movestxml.xcsticms = x.imposto.icms.icms40.CST;
                        }
                        else if (x.imposto.icms.icms51 != null) // Diferimento sem credito ICMS
                        {
                            Txtad = x.imposto.icms.icms51.orig.ToString();
                            Txt1 = x.imposto.icms.icms51.CST;
                            qBase = x.imposto.icms.icms51.vBC;
                            qIcms = x.imposto.icms.icms51.pICMS;
                            qOutro = x.imposto.icms.icms51.vICMS;
                            qIsento = 0.00;
                            // For CST 51 (deferral) the full value goes to outras. The deferred
                            // and operation ICMS values are kept only in the raw record.
                            qSubTri = val;
                            qContabil = val + qIpi + qIcmsSub;
                            movestxml.xcsticms = x.imposto.icms.icms51.CST;
                            movestxml.xvbc = x.imposto.icms.icms51.vBC;
                            movestxml.xvicms = x.imposto.icms.icms51.vICMS;
                            movestxml.xpicms = x.imposto.icms.icms51.pICMS;
                            movestxml.xmodbc = x.imposto.icms.icms51.modBC.ToString();
                            movestxml.xpmvast = x.imposto.icms.icms51.pMVAST;
                            movestxml.xpredbc = x.imposto.icms.icms51.pRedBC;
                            movestxml.xvicmsdif = x.imposto.icms.icms51.vICMSDif;
                            movestxml.xvicmsop = x.imposto.icms.icms51.vICMSOp;
                        }
                        else if (x.imposto.icms.icms60 != null || x.imposto.icms.icms61 != null || x.imposto.icms.icms90 != null ||
                            x.imposto.icms.ICMSPart != null || x.imposto.icms.ICMSSN201 != null || x.imposto.icms.ICMSSN202 != null)
                        {
                            // For CST 60 (ST already retained) imp becomes "S", which keeps ST out
                            // of the unit cost. BaseSt takes the retained base, so the product's
                            // ST data on est is updated below. Because the CST is not 10, 30 or
                            // 70, that update also zeroes the line's ST amounts.
                            if (x.imposto.icms.icms60 != null) //CST 60
                            {
                                Txtad = x.imposto.icms.icms60.orig.ToString();
                                Txt1 = x.imposto.icms.icms60.CST;

                                qBaseST = x.imposto.icms.icms60.vBCSTRet;
                                imp = "S";
                                BaseSt = qBaseST;
                                VlUniST = qBaseST / qtde;
                                movestxml.xcsticms = x.imposto.icms.icms60.CST;
                                movestxml.xvbcstret = x.imposto.icms.icms60.vBCSTRet;
                                movestxml.xvicmsstre = x.imposto.icms.icms60.vICMSSTRet;
                            }
                            if (x.imposto.icms.icms61 != null)//CST 61
                            {
                                Txtad = x.imposto.icms.icms61.orig.ToString();
                                Txt1 = x.imposto.icms.icms61.CST;
                                // CST 61 is recorded in Txt1 as "60". The real CST stays only in
                                // movestxml.xcsticms.
                                Txt1 = "60";
                                imp = "S";
                                movestxml.xcsticms = x.imposto.icms.icms61.CST;
                                movestxml.xadRemICMSRet = x.imposto.icms.icms61.adRemICMSRet;
                                movestxml.xvqbcMonoRet = x.imposto.icms.icms61.qBCMonoRet;
                                movestxml.xvicmsmonoret = x.imposto.icms.icms61.vICMSMonoRet;
                            }
                            if (x.imposto.icms.icms90 != null) //CST 90
                            {
                                Txtad = x.imposto.icms.icms90.orig.ToString();
                                Txt1 = x.imposto.icms.icms90.CST;

                                qBase = x.imposto.icms.icms90.vBC;
                                qIcms = x.imposto.icms.icms90.pICMS;
                                qOutro = x.imposto.icms.icms90.vICMS;
                                qBaseST = x.imposto.icms.icms90.vBCST;
                                qPis = x.imposto.icms.icms90.pICMSST;
                                qIcmsSub = x.imposto.icms.icms90.vICMSST;
                                movestxml.xcsticms = x.imposto.icms.icms90.CST;
                                movestxml.xmodbc = x.imposto.icms.icms90.modBC.ToString();
                                movestxml.xmodbcst = x.imposto.icms.icms90.modBCST.ToString();
                                movestxml.xpicms = x.imposto.icms.icms90.pICMS;
                                movestxml.xpicmsst = x.imposto.icms.icms90.pICMSST;
                                movestxml.xpredbc = x.imposto.icms.icms90.pRedBC;
                                movestxml.xpredbcst = x.imposto.icms.icms90.pRedBCST;
                                movestxml.xvbc = x.imposto.icms.icms90.vBC;
                                movestxml.xvbcst = x.imposto.icms.icms90.vBCST;
                                movestxml.xvicms = x.imposto.icms.icms90.vICMS;
                                movestxml.xvicmsdeson = x.imposto.icms.icms90.vICMSDeson;
                                movestxml.xvicmsst = x.imposto.icms.icms90.vICMSST;
                            }
                            if (x.imposto.icms.ICMSPart != null)
                            {
                                Txtad = x.imposto.icms.ICMSPart.orig.ToString();
                                Txt1 = x.imposto.icms.ICMSPart.CST;
                                qBase = x.imposto.icms.ICMSPart.vBC;
                                qIcms = x.imposto.icms.ICMSPart.pICMS;
                                qOutro = x.imposto.icms.ICMSPart.vICMS;
                                qBaseST = x.imposto.icms.ICMSPart.vBCST;
                                qPis = x.imposto.icms.ICMSPart.pICMSST;
                                qIcmsSub = x.imposto.icms.ICMSPart.vICMSST;
                                MvaST = x.imposto.icms.ICMSPart.pMVAST;
                                movestxml.xcsticms = x.imposto.icms.ICMSPart.CST;
                                movestxml.xmodbc = x.imposto.icms.ICMSPart.modBC.ToString();
                                movestxml.xmodbcst = x.imposto.icms.ICMSPart.modBCST.ToString();
                                movestxml.xbcop = x.imposto.icms.ICMSPart.pBCOp;
                                movestxml.xpicms = x.imposto.icms.ICMSPart.pICMS;
                                movestxml.xpicmsst = x.imposto.icms.ICMSPart.pICMSST;
                                movestxml.xpmvast = x.imposto.icms.ICMSPart.pMVAST;
                                movestxml.xpredbc = x.imposto.icms.ICMSPart.pRedBC;
                                movestxml.xpredbcst = x.imposto.icms.ICMSPart.pRedBCST;
                                movestxml.xufst = x.imposto.icms.ICMSPart.UFST;
                                movestxml.xvbc = x.imposto.icms.ICMSPart.vBC;
                                movestxml.xvbcst = x.imposto.icms.ICMSPart.vBCST;
                                movestxml.xvicms = x.imposto.icms.ICMSPart.vICMS;
                                movestxml.xvicmsst = x.imposto.icms.ICMSPart.vICMSST;
                            }
                            if (x.imposto.icms.ICMSSN201 != null)
                            {
                                Txtad = x.imposto.icms.ICMSSN201.orig.ToString();
                                Txt1 = x.imposto.icms.ICMSSN201.CSOSN;
                                qBaseST = x.imposto.icms.ICMSSN201.vBCST;
                                qIcmsSub = x.imposto.icms.ICMSSN201.vICMSST;
                                // For CSOSN 201 the ICMS base is taken as the full product value,
                                // and the Simples credit rate and value stand in for the ICMS rate
                                // and value.
                                qBase = x.Produto.vProd;
                                qIcms = x.imposto.icms.ICMSSN201.pCredSN;
                                qOutro = x.imposto.icms.ICMSSN201.vCredICMSSN;
                                movestxml.xcsticms = x.imposto.icms.ICMSSN201.CSOSN;
                                movestxml.xmodbcst = x.imposto.icms.ICMSSN201.modBCST.ToString();
                                movestxml.xpicms = x.imposto.icms.ICMSSN201.pCredSN;
                                movestxml.xpicmsst = x.imposto.icms.ICMSSN201.pICMSST;
                                movestxml.xpmvast = x.imposto.icms.ICMSSN201.pMVAST;
                                movestxml.xpredbcst = x.imposto.icms.ICMSSN201.pRedBCST;
                                movestxml.xvbcst = x.imposto.icms.ICMSSN201.vBCST;
                                movestxml.xvicms = x.imposto.icms.ICMSSN201.vCredICMSSN;
                                movestxml.xvicmsst = x.imposto.icms.ICMSSN201.vICMSST;
                            }
                            if (x.imposto.icms.ICMSSN202 != null)
                            {
                                Txtad = x.imposto.icms.ICMSSN202.orig.ToString();
                                Txt1 = x.imposto.icms.ICMSSN202.CSOSN;
                                qBaseST = x.imposto.icms.ICMSSN202.vBCST;
                                qIcmsSub = x.imposto.icms.ICMSSN202.vICMSST;
                                // For CSOSN 202 the ICMS base is also the product value, but no
                                // credit is read, so the rate and the ICMS value stay 0.
                                qBase = x.Produto.vProd;
                                movestxml.xcsticms = x.imposto.icms.ICMSSN202.CSOSN;

                                movestxml.xmodbcst = x.imposto.icms.ICMSSN202.modBCST.ToString();
                                movestxml.xpicmsst = x.imposto.icms.ICMSSN202.pICMSST;
                                movestxml.xpmvast = x.imposto.icms.ICMSSN202.pMVAST;
                                movestxml.xpredbcst = x.imposto.icms.ICMSSN202.pRedBCST;
                                movestxml.xvbcst = x.imposto.icms.ICMSSN202.vBCST;
                                movestxml.xvicmsst = x.imposto.icms.ICMSSN202.vICMSST;
                            }
                            qIsento = 0.00;
                            qSubTri = 0.00;

                            if (qContabil == 0.00)
                                qContabil = val;

                            if (qSubTri == 0.00)
                                qSubTri = val;

                            qContabil = qContabil + qIcmsSub + qIpi;
                            if (cod_nota == "T")
                            {
                                qicmsufrem = qOutro;
                                qicmsufdest = qBase;
                            }
                            // The warning fires only when emp_crt is not "1", no ST base was
                            // captured (BaseSt 0) and no warning has been shown yet for this
                            // invoice. It shows a message box once and writes a row to
                            // mensagem_aviso.
                            if (objEmpresa.emp_crt != "1" && BaseSt == 0.00 && msg_icms == "N")
                            {
                                MessageBox.Show("Operaço Substituição Tributária sem Crédito Informado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                msg_icms = "S";
                                // The @ tokens are replaced in the SQL text before NG_Funcoes.att
                                // runs it. m_usuario is left without quotes so it is inserted as a
                                // number, and single quotes in the series are doubled so the value
                                // stays inside its literal.
                                string strmsg = "INSERT INTO mensagem_aviso(m_tipo, m_texto, m_data, m_usuario) VALUES ('@m_tipo', '@m_texto', '@m_data', @m_usuario)";
                                strmsg = strmsg.Replace("@m_tipo", "IMPORTACAO NFE");
                                strmsg = strmsg.Replace("@m_texto", "OPERACAO ST SEM CREDITO INFORMADO.Nota: " + objMovnf.nf_nota.ToString() + " Serie: " + ("" + objMovnf.nf_serie).Replace("'", "''"));
                                strmsg = strmsg.Replace("@m_data", DateTime.Now.ToShortDateString());
                                strmsg = strmsg.Replace("@m_usuario", objDalbetor.u_codigo.ToString());
                                NG_Funcoes.att(strmsg, con);
                            }

                            // These assignments replace the split computed above. The accounting
                            // value restarts at val. For example, with val 100, IPI 5 and ST 10:
                            // when the header's nf_icmsub is non-zero, qContabil is 115 and
                            // qSubTri 100; when it is zero, qContabil is 105 and qSubTri 110.
                            qContabil = 0.00;
                            if (qContabil == 0.00)
                                qContabil = val;
                            qIsento = 0.00;
                            qSubTri = 0.00;
                            if (objMovnf.nf_icmsub != 0.00)
                            {
                                qContabil = qContabil + qIcmsSub + qIpi;
                                qSubTri = val;
                            }
                            else
                            {
                                qContabil = qContabil + qIpi;
                                qSubTri = qContabil + qIpi;
                            }
                        }
                        else if (x.imposto.icms.icms70 != null)
                        {
                            qIsento = 0.00;
                            qSubTri = 0.00;
                            qContabil = val + qIcmsSub + qIpi;
                            if (qSubTri == 0.00)
                                qSubTri = val;
                            if (cod_nota == "T")
                            {
                                qicmsufrem = qOutro;
                                qicmsufdest = qBase;
                            }
                            Txtad = x.imposto.icms.icms70.orig.ToString();
                            Txt1 = x.imposto.icms.icms70.CST;
                            // The CST 70 fields are read at this point in the branch. The split
                            // that stays in effect is the one recomputed at the end of the branch,
                            // from these values.
                            qBase = x.imposto.icms.icms70.vBC;
                            qIcms = x.imposto.icms.icms70.pICMS;
                            qOutro = x.imposto.icms.icms70.vICMS;
                            qBaseST = x.imposto.icms.icms70.vBCST;
                            qPis = x.imposto.icms.icms70.pICMSST;
                            qIcmsSub = x.imposto.icms.icms70.vICMSST;
                            MvaST = x.imposto.icms.icms70.pMVAST;
                            BaseSt = x.imposto.icms.icms70.vBCST;
                            VlUniST = qBaseST / qtde;
                            if (objEmpresa.emp_crt != "1" && BaseSt == 0.00 && msg_icms == "N")
                            {
                                MessageBox.Show("Operaço Substituição Tributária sem Crédito Informado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                msg_icms = "S";
                                string strmsg = "INSERT INTO mensagem_aviso(m_tipo, m_texto, m_data, m_usuario) VALUES ('@m_tipo', '@m_texto', '@m_data', @m_usuario)";
                                strmsg = strmsg.Replace("@m_tipo", "IMPORTACAO NFE");
                                strmsg = strmsg.Replace("@m_texto", "OPERACAO ST SEM CREDITO INFORMADO.Nota: " + objMovnf.nf_nota.ToString() + " Serie: " + ("" + objMovnf.nf_serie).Replace("'", "''"));
                                strmsg = strmsg.Replace("@m_data", DateTime.Now.ToShortDateString());
                                strmsg = strmsg.Replace("@m_usuario", objDalbetor.u_codigo.ToString());
                                NG_Funcoes.att(strmsg, con);
                            }
                            ReduST = x.imposto.icms.icms70.pRedBCST;
                            // BcST is the share of the ST base that remains after the reduction
                            // percentage. For example, a pRedBCST of 30 gives 70. Both values are
                            // written to est and to the movement.
                            BcST = 100.00 - ReduST;
                            qIsento = 0.00;
                            qSubTri = 0.00;
                            // Final CST 70 split: the product value plus ST plus IPI is the
                            // accounting value, and the product value goes to outras.
                            qContabil = val + qIcmsSub + qIpi;
                            if (qSubTri == 0.00)
                                qSubTri = val;
                        }
                        else if (x.imposto.icms.ICMSSN101 != null || x.imposto.icms.ICMSSN102 != null)
                        {
                            if (x.imposto.icms.ICMSSN101 != null)
                            {
                                Txtad = x.imposto.icms.ICMSSN101.orig.ToString();
                                Txt1 = x.imposto.icms.ICMSSN101.CSOSN;
                                // For CSOSN 101 the Simples credit rate and value are taken as the
                                // ICMS rate and value, except for one emp_emissor value. The raw
                                // record always receives them.
                                if (objEmpresa.emp_emissor != "SAFARI")
                                {
                                    qIcms = x.imposto.icms.ICMSSN101.pCredSN;
                                    qOutro = x.imposto.icms.ICMSSN101.vCredICMSSN;
                                }
                                movestxml.xcsticms = x.imposto.icms.ICMSSN101.CSOSN;
                                movestxml.xpicms = x.imposto.icms.ICMSSN101.pCredSN;
                                movestxml.xvicms = x.imposto.icms.ICMSSN101.vCredICMSSN;
                            }
                            else
                            {
                                Txtad = x.imposto.icms.ICMSSN102.orig.ToString();
                                Txt1 = x.imposto.icms.ICMSSN102.CSOSN;
                                movestxml.xcsticms = x.imposto.icms.ICMSSN102.CSOSN;
                            }
                            qIsento = 0.00;
                            qSubTri = 0.00;
                            // qBase is still 0 for CSOSN 101 and 102, so the accounting value
                            // falls back to val. For example, val 100 and IPI 5 give qContabil 105
                            // and qSubTri 100.
                            qContabil = qBase;
                            if (qContabil == 0.00)
                                qContabil = val;
                            if (qSubTri == 0.00)
                                qSubTri = val;
                            qContabil = qContabil + qIcmsSub + qIpi;
                        }
                        else if (x.imposto.icms.ICMSSN500 != null)
                        {
                            Txtad = x.imposto.icms.ICMSSN500.orig.ToString();
                            Txt1 = x.imposto.icms.ICMSSN500.CSOSN;
                            qBaseST = x.imposto.icms.ICMSSN500.vBCSTRet;
                            qIcmsSub = x.imposto.icms.ICMSSN500.vICMSSTRet;
                            qIsento = 0.00;
                            qSubTri = 0.00;
                            qContabil = qBase;
                            if (qContabil == 0.00)
                                qContabil = val;
                            if (qSubTri == 0.00)
                                qSubTri = val;
                            qContabil = qContabil + qIcmsSub + qIpi;
                            qIsento = 0.00;
                            qSubTri = 0.00;
                            qContabil = qBase;
                            if (qContabil == 0.00)
                                qContabil = val;
                            if (qSubTri == 0.00)
                                qSubTri = val;
                            if (objMovnf.nf_subtri != 0)
                                qContabil = qContabil + qIcmsSub + qIpi;
                            else
                                qContabil = qContabil + qIpi;
                            // The values that stay in effect for CSOSN 500 are set here: the
                            // accounting value and outras both equal the product value, and the
                            // conditional sums above are discarded.
                            qContabil = val;
                            qSubTri = val;
                            movestxml.xcsticms = x.imposto.icms.ICMSSN500.CSOSN;
                            movestxml.xvbcstret = x.imposto.icms.ICMSSN500.vBCSTRet;
                            movestxml.xvicmsstre = x.imposto.icms.ICMSSN500.vICMSSTRet;
                        }
                        else if (x.imposto.icms.ICMSSN900 != null)
                        {
                            Txtad = x.imposto.icms.ICMSSN900.orig.ToString();
                            Txt1 = x.imposto.icms.ICMSSN900.CSOSN;
                            qBase = x.imposto.icms.ICMSSN900.vBC;
                            qIcms = x.imposto.icms.ICMSSN900.pICMS;
                            qOutro = x.imposto.icms.ICMSSN900.vICMS;
                            qBaseST = x.imposto.icms.ICMSSN900.vBCST;
                            qIcmsSub = x.imposto.icms.ICMSSN900.vICMSST;
                            movestxml.xcsticms = x.imposto.icms.ICMSSN900.CSOSN;
                            movestxml.xvbcstret = x.imposto.icms.ICMSSN900.modBC;
                            movestxml.xvicmsstre = x.imposto.icms.ICMSSN900.modBCST;

                            // The raw record prefers the Simples credit rate and value when they
                            // are positive, and falls back to the plain ICMS rate and value
                            // otherwise. This branch sets no booking split, so qContabil, qSubTri
                            // and qIsento keep their starting value of zero.
                            if (x.imposto.icms.ICMSSN900.pCredSN > 0.00)
                                movestxml.xpicms = x.imposto.icms.ICMSSN900.pCredSN;
                            else
                                movestxml.xpicms = x.imposto.icms.ICMSSN900.pICMS;

                            movestxml.xpicmsst = x.imposto.icms.ICMSSN900.pICMSST;
                            movestxml.xpmvast = x.imposto.icms.ICMSSN900.pMVAST;
                            movestxml.xpredbc = x.imposto.icms.ICMSSN900.pRedBC;
                            movestxml.xpredbcst = x.imposto.icms.ICMSSN900.pRedBCST;
                            movestxml.xvbc = x.imposto.icms.ICMSSN900.vBC;
                            movestxml.xvbcst = x.imposto.icms.ICMSSN900.vBCST;
                            if (x.imposto.icms.ICMSSN900.vCredICMSSN > 0.00)
                                movestxml.xvicms = x.imposto.icms.ICMSSN900.vCredICMSSN;
                            else
                                movestxml.xvicms = x.imposto.icms.ICMSSN900.vICMS;

                            movestxml.xvicmsst = x.imposto.icms.ICMSSN900.vICMSST;

                        }
                        else if (x.imposto.icms.ICMSST != null)
                        {
                            Txtad = x.imposto.icms.ICMSST.orig.ToString();
                            Txt1 = x.imposto.icms.ICMSST.CST;
                        }
                    }
                    else if (x.imposto.issqn != null)
                    {
                        // The service-tax path is used only when the line has no ICMS group. It
                        // stores the ISSQN rate and value and books the full value to outras and
                        // to the accounting value.
                        AliqIssQ = x.imposto.issqn.vAliq;
                        VlissQ = x.imposto.issqn.vISSQN;
                        qIsento = 0.00;
                        qSubTri = val;
                        qContabil = val;
                    }

                    // For type "T" lines the own-ICMS base, value and rate are cleared, except for
                    // CST 10 or 20. A line without an ICMS group reaches this block with qBase and
                    // qOutro at 0, so the inner check that reads the ICMS groups is not evaluated
                    // for it.
                    if (cod_nota == "T")
                    {
                        if (qBase != 0.00 || qOutro != 0.00)
                        {
                            if (x.imposto.icms.icms10 == null && x.imposto.icms.icms20 == null)
                            {
                                qBase = 0.00;
                                qOutro = 0.00;
                                qIcms = 0.00;
                            }
                        }
                    }
                    #endregion
                    // PIS and COFINS stay at 0 and "" unless usar_piscofins is "S", emp_crt is "3"
                    // and emp_efdpis is "1" or "3".
                    Double vlpis = 0.00, vlcof = 0.00, alpis = 0.00, alcof = 0.00, bcpis = 0.00, bccof = 0.00;
                    String stpis = "", stcof = "";

                    if (usar_piscofins == "S" && objEmpresa.emp_crt == "3")
                    {
                        if (objEmpresa.emp_efdpis == "1" || objEmpresa.emp_efdpis == "3")
                        {
                            // The group for the booked CFOP supplies gru_cdpis, and the NCM row
                            // (clasite) supplies the CST, base and rates. Both stpis and stcof are
                            // taken from cf_cstpise. When cf_incentr is not "S", the bases and
                            // rates are cleared.
                            CL_Grupo obj_grupo2 = new NG_Grupo().buscaGrupo(cfop, con);
                            if (obj_grupo2 != null)
                            {
                                string gru_pc = obj_grupo2.gru_cdpis;
                                string incentr = "";
                                CL_Clasite obj_clasite = new NG_Clasite().buscaClasite(clafis, con);
                                if (obj_clasite != null)
                                {
                                    stpis = obj_clasite.cf_cstpise;
                                    stcof = obj_clasite.cf_cstpise;
                                    incentr = obj_clasite.cf_incentr;
                                    bcpis = obj_clasite.cf_basepis;
                                    alpis = obj_clasite.cf_aliqpis;
                                    bccof = obj_clasite.cf_basecof;
                                    alcof = obj_clasite.cf_aliqcof;
                                    if (incentr != "S")
                                    {
                                        bcpis = 0.00;
                                        alpis = 0.00;
                                        bccof = 0.00;
                                        alcof = 0.00;
                                    }
                                }
                                else
                                {
                                    // For an NCM that is not registered, the NCM form opens
                                    // modally with the code already filled in. If it returns "OK",
                                    // the row is read again. Any other result aborts the import
                                    // with null. If the second read still finds nothing, the CST
                                    // fields stay "".
                                    MessageBox.Show("NCM não cadastrada, favor cadastrar, NCM: " + clafis, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    Cad_NCM frm = new Cad_NCM();
                                    frm.ShowDialog(clafis, con);
                                    string res = frm.retorno;
                                    if (res == "OK")
                                    {
                                        obj_clasite = new NG_Clasite().buscaClasite(clafis, con);
                                        if (obj_clasite != null)
                                        {
                                            stpis = obj_clasite.cf_cstpise;
                                            stcof = obj_clasite.cf_cstpise;
                                            incentr = obj_clasite.cf_incentr;
                                            bcpis = obj_clasite.cf_basepis;
                                            alpis = obj_clasite.cf_aliqpis;
                                            bccof = obj_clasite.cf_basecof;
                                            alcof = obj_clasite.cf_aliqcof;
                                            if (incentr != "S")
                                            {
                                                bcpis = 0.00;
                                                alpis = 0.00;
                                                bccof = 0.00;
                                                alcof = 0.00;
                                            }
                                        }
                                    }
                                    else
                                        return null;
                                }

                                // A group with gru_cdpis other than "S" overrides the NCM row: PIS
                                // and COFINS get CST "98" and zero bases and rates.
                                if (gru_pc != "S")
                                {
                                    bcpis = 0.00;
                                    bccof = 0.00;
                                    alpis = 0.00;
                                    alcof = 0.00;
                                    incentr = "N";
                                    stpis = "98";
                                    stcof = "98";
                                }
                                // The PIS base comes from the XML (pisOutr, then pisAliq). When
                                // that is 0, it becomes val, plus IPI unless emp_tpdigi is "I".
                                // For example, val 100, IPI 10 and alpis 1.65 give bcpis 110 and
                                // vlpis 1.815. COFINS is computed the same way, so with a 7.6
                                // rate, 110 gives 8.36.
                                if (incentr == "S" || bcpis != 0.00)
                                {
                                    if (x.imposto.pis.pisOutr != null)
                                        bcpis = x.imposto.pis.pisOutr.vBC;
                                    else if (x.imposto.pis.pisAliq != null)
                                        bcpis = x.imposto.pis.pisAliq.vBC;
                                    if (bcpis == 0.00)
                                    {
                                        if (objEmpresa.emp_tpdigi != "I")
                                            bcpis = val + qIpi;
                                        else
                                            bcpis = val;
                                    }

                                    vlpis = bcpis * alpis / 100.00;
                                    if (x.imposto.cofins.cofinsOutr != null)
                                        bccof = x.imposto.cofins.cofinsOutr.vBC;
                                    else if (x.imposto.cofins.cofinsAliq != null)
                                        bccof = x.imposto.cofins.cofinsAliq.vBC;
                                    if (bccof == 0.00)
                                    {
                                        if (objEmpresa.emp_tpdigi != "I")
                                            bccof = val + qIpi;
                                        else
                                            bccof = val;
                                    }
                                    vlcof = bccof * alcof / 100.00;
                                }
                                else
                                {
                                    vlpis = 0.00;
                                    alpis = 0.00;
                                    bcpis = 0;
                                    vlcof = 0;
                                    alcof = 0.00;
                                    bccof = 0;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível localizar o grupo: " + cfop, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return null;
                            }
                        }
                    }
                    // The unit cost env is built in steps. It starts from the net price. Unless
                    // emp_cusicm is "S", the per-unit ICMS is subtracted. Unless imp is "S" (CST
                    // 60 or 61), the per-unit ST and FCP-ST are added. For example, custo1 9.50
                    // with ICMS 10 over 10 units gives 8.50.
                    Double env = 0.00;
                    if (objEmpresa.emp_cusicm == "S")
                        env = custo1;
                    else
                        env = custo1 - (qOutro / qtde);
                    if (imp == "N")
                        env = env + ((qIcmsSub + qbcfcpst) / qtde);

                    // The loss percentage is applied to the net price, not to the running cost.
                    // For example, vlperc 2 on 9.50 adds 0.19.
                    if (vlperc != 0.00)
                    {
                        var perda = (custo1 * vlperc) / 100.00;
                        env = env + perda;
                    }
                    // Per-unit IPI is added in every case except when emp_tpdigi is "I" and
                    // emp_cusipi is not "S". For example, IPI 5 over 10 units adds 0.50.
                    if (objEmpresa.emp_tpdigi == "I")
                    {
                        if (objEmpresa.emp_cusipi == "S")
                            env = env + (qIpi / qtde);
                    }
                    else
                        env = env + (qIpi / qtde);

                    if (txtAcrescimo.Text != "0,00")
                    {
                        env = env + ((env * Convert.ToDouble(txtAcrescimo.Text)) / 100.00);
                    }
                    // When emp_piscof is "N", the per-unit PIS and COFINS are taken out of the
                    // cost.
                    if (objEmpresa.emp_piscof == "N" && vlpis != 0.00)
                        env = env - (vlpis / qtde);

                    if (objEmpresa.emp_piscof == "N" && vlcof != 0.00)
                        env = env - (vlcof / qtde);

                    if (qcustofrete != 0.00)
                        env = custo1 - (qcustofrete / qtde);

                    // The per-unit freight, insurance and other expenses are added last. For
                    // example, 9.90 plus freight 1.00 gives an env of 10.90, stored as mov_vcussd,
                    // and mov_totcus becomes 109.00 for 10 units.
                    env = env + vfrete + valorsegu + valordespu;
                    // For lines of type D, O or R, the computed cost is replaced by the product's
                    // est_medio, or by est_vulten when est_medio is 0. The unit and the sale price
                    // also come from the catalogue.
                    if (cod_nota == "D" || cod_nota == "O" || cod_nota == "R")
                    {
                        CL_Est objcus = new NG_Est().buscaProd(cod, con);
                        if (objcus != null)
                        {
                            unid_nota = objcus.est_unid;
                            qDesc = objcus.est_pcven;
                            if (objcus.est_medio != 0.00)
                                env = objcus.est_medio;
                            else
                                env = objcus.est_vulten;
                        }
                    }

                    else if (objEmpresa.emp_emissor == "SAFARI")
                    {
                        // For one emp_emissor value, when the type or the second name is missing,
                        // the catalogue's est_trbent selects a stribest row, using the company's
                        // emp_est as both parameters.
                        if (esttpprod == "" || Nom2 == "")
                        {
                            CL_Est objest = new NG_Est().buscaProd(cod, con);
                            if (objest != null)
                            {
                                qDesc = objest.est_pcven;
                                if (objest.est_trbent > 0)
                                {
                                    CL_Stribest stribest = new NG_Stribest().buscaStribest(objest.est_trbent, objEmpresa.emp_est, objEmpresa.emp_est, con);
                                    if (stribest != null)
                                    {
                                        // When the stribest rate exceeds the line's ICMS rate by
                                        // more than 6, the difference is charged on the cost plus
                                        // IPI. For example, 10.00 + 0.50 at 18 - 4 = 14 gives 1.47
                                        // added to env. val is then rebuilt as env*qtde minus
                                        // freight, IPI, ST and other expenses.
                                        if (stribest.s_aliq - qIcms > 06.00)
                                        {
                                            Double vl_cus = custo1 + (qIpi / qtde);
                                            Double vl_trib = (vl_cus * (stribest.s_aliq - qIcms)) / 100.00;

                                            env = env + vl_trib;
                                            val = env * qtde;
                                            val = val - (valorf + qIpi + qIcmsSub + valordesp);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Não foi possível buscar o parametro do icms do item: " + x.nItem, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        // Close is requested and the method returns null so the
                                        // import stops.
                                        this.Close();
                                        return null;
                                    }
                                }
                            }
                        } 
                    }

                    // For one emp_emissor value together with one company registration number, a
                    // catalogue NCM that differs from the XML produces a message without stopping
                    // the import. The sale price comes from the catalogue.
                    if (objEmpresa.emp_emissor == "EXCLUSIVE" && objEmpresa.emp_cgc.Equals("12.991.545/0001-96"))
                    {
                        CL_Est objest = new NG_Est().buscaProd(cod, con);
                        if(objest != null)
                        {
                            if(objest.est_cfisc != clafis)
                            {
                                MessageBox.Show("NCM Cadastrada diferente do xml do item: " + cod, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            qDesc = objest.est_pcven;
                        }
                    }

                    // When emp_crt is "1", the ICMS base, rate, value and exempt amount are
                    // cleared and the whole accounting value moves to outras. This does not apply
                    // to one emp_emissor value.
                    if (objEmpresa.emp_crt == "1" )
                    {
                        if (objEmpresa.emp_emissor != "SAFARI")
                        {
                            qBase = 0.00;
                            qIsento = 0.00;
                            qOutro = 0.00;
                            qIcms = 0.00;
                            qSubTri = qContabil;
                        }
                    }

                    // Total line cost (mov_valor1), computed according to company settings. For
                    // example, on the default path with a header ST total: val 100 + IPI 5 + ST 10
                    // + freight 10 - discount 5 = 120. Without a header ST total, the ST and
                    // FCP-ST terms are left out, giving 110.
                    var tot_custo = 0.00;
                    if (objEmpresa.emp_tpdigi == "I")
                        tot_custo = val + qIpi - desc + valorf + valordesp;
                    else if (objEmpresa.emp_emissor == "SAFARI")
                        tot_custo = env * qtde;
                    else
                    {
                        if (objMovnf.nf_icmsub != 0.00)
                            tot_custo = val + qIpi + qIcmsSub + qbcfcpst + valorf + valorseg + valordesp - qcustofrete - desc;
                        else
                            tot_custo = val + qIpi + valorf + valorseg + valordesp - qcustofrete - desc;
                    }

                    // A positive ST base with a CST other than 10, 30 or 70 (for example, CST 60)
                    // writes the ST data to est when the product was matched. The line's ST value
                    // and base are then zeroed even if no product was matched. For CST 10, 30 and
                    // 70 the same UPDATE runs and the ST amounts stay on the line.
                    if (Txt1 != "10" && Txt1 != "30" && Txt1 != "70" && BaseSt > 0.00)
                    {
                        if (ngrupo > 0)
                        {
                            string strsql = "UPDATE est SET est_basest=@est_basest, est_ultest=@est_ultest, est_aliqst=@est_aliqst,  est_dtuest=@est_dtuest, est_ticmst=@est_ticmst, est_icmsst=@est_icmsst, est_mva=@est_mva, est_bcst=@est_bcst, est_rdst=@est_rdst WHERE est_cod=@est_cod";
                            // Each number is turned into SQL text by taking ToString, removing "."
                            // and replacing "," with ".". This expects the current culture to use
                            // a comma as decimal separator: 12,5 becomes "12.5".
                            strsql = strsql.Replace("@est_basest", BaseSt.ToString().Replace(".", "").Replace(",", "."));
                            strsql = strsql.Replace("@est_ultest", (BaseSt / qtde).ToString().Replace(".", "").Replace(",", "."));
                            strsql = strsql.Replace("@est_aliqst", qPis.ToString().Replace(".", "").Replace(",", "."));
                            // The entry date is parsed from txtDataEntrada and inserted as a
                            // quoted short-date string. The product code is quoted, with its
                            // single quotes doubled.
                            strsql = strsql.Replace("@est_dtuest", "'" + Convert.ToDateTime(txtDataEntrada.Text).ToShortDateString() + "'");
                            strsql = strsql.Replace("@est_ticmst", qIcmsSub.ToString().Replace(".", "").Replace(",", "."));
                            strsql = strsql.Replace("@est_icmsst", (qIcmsSub / qtde).ToString().Replace(".", "").Replace(",", "."));
                            strsql = strsql.Replace("@est_mva", MvaST.ToString().Replace(".", "").Replace(",", "."));
                            strsql = strsql.Replace("@est_bcst", BcST.ToString().Replace(".", "").Replace(",", "."));
                            strsql = strsql.Replace("@est_rdst", ReduST.ToString().Replace(".", "").Replace(",", "."));
                            strsql = strsql.Replace("@est_cod", "'" + cod.Replace("'", "''") + "'");
                            NG_Funcoes.att(strsql, con);
                        }
                        qIcmsSub = 0.00;
                        qBaseST = 0.00;
                    }else if (BaseSt > 0.00 && ngrupo > 0)
                    {
                        string strsql = "UPDATE est SET est_basest=@est_basest, est_ultest=@est_ultest, est_aliqst=@est_aliqst,  est_dtuest=@est_dtuest, est_ticmst=@est_ticmst, est_icmsst=@est_icmsst, est_mva=@est_mva, est_bcst=@est_bcst, est_rdst=@est_rdst WHERE est_cod=@est_cod";
                        strsql = strsql.Replace("@est_basest", BaseSt.ToString().Replace(".", "").Replace(",", "."));
                        strsql = strsql.Replace("@est_ultest", (BaseSt / qtde).ToString().Replace(".", "").Replace(",", "."));
                        strsql = strsql.Replace("@est_aliqst", qPis.ToString().Replace(".", "").Replace(",", "."));
                        strsql = strsql.Replace("@est_dtuest", "'" + Convert.ToDateTime(txtDataEntrada.Text).ToShortDateString() + "'");
                        strsql = strsql.Replace("@est_ticmst", qIcmsSub.ToString().Replace(".", "").Replace(",", "."));
                        strsql = strsql.Replace("@est_icmsst", (qIcmsSub / qtde).ToString().Replace(".", "").Replace(",", "."));
                        strsql = strsql.Replace("@est_mva", MvaST.ToString().Replace(".", "").Replace(",", "."));
                        strsql = strsql.Replace("@est_bcst", BcST.ToString().Replace(".", "").Replace(",", "."));
                        strsql = strsql.Replace("@est_rdst", ReduST.ToString().Replace(".", "").Replace(",", "."));
                        strsql = strsql.Replace("@est_cod", "'" + cod.Replace("'", "''") + "'");
                        NG_Funcoes.att(strsql, con);
                    }
                    #region Importação
                    // When the matched product has both import CFOPs filled in (dots removed), the
                    // out-of-state one is chosen when the company's emp_est differs from the
                    // supplier's p_est. The group found always becomes the line's group. If no
                    // group is found, a message is shown and the line keeps its current CFOP and
                    // taxes.
                    CL_Grupo gru;
                    if (objEstAux != null)
                    {
                        if (objEstAux.est_cfopimp.Replace(".", "").Trim() != "" && objEstAux.est_cfopimpout.Replace(".", "").Trim() != "")
                        {
                            gru = null;
                            if (objEmpresa.emp_est != objFornec.p_est)
                                gru = new NG_Grupo().buscaGrupo(objEstAux.est_cfopimpout.Replace(".", "").Trim(), con);
                            else
                                gru = new NG_Grupo().buscaGrupo(objEstAux.est_cfopimp.Replace(".", "").Trim(), con);

                            if (gru != null)
                            {
                                // For groups of type F, R or O, ICMS, ST, IPI, PIS and COFINS are
                                // removed from the line. The same amounts are subtracted from the
                                // invoice totals so the totals still match the sum of the lines.
                                // The CFOP is then replaced by the group code.
                                if (gru.gru_tplct == "F" || gru.gru_tplct == "R" || gru.gru_tplct == "O")
                                {
                                    #region IMPORTACAO
                                    // nf_baseicm and nf_toticm are reduced only when they are
                                    // positive. The ST, IPI, PIS and COFINS totals are reduced
                                    // unconditionally.
                                    if (objMovnf.nf_baseicm > 0)
                                        objMovnf.nf_baseicm = objMovnf.nf_baseicm - qBase;
                                    qBase = 0;
                                    objMovnf.nf_icmsub = objMovnf.nf_icmsub - qIcmsSub;
                                    qIcmsSub = 0;
                                    objMovnf.nf_subtri = objMovnf.nf_subtri - qBaseST;
                                    qBaseST = 0;
                                    if (objMovnf.nf_toticm > 0)
                                        objMovnf.nf_toticm = objMovnf.nf_toticm - qOutro;
                                    qOutro = 0;
                                    objMovnf.nf_totipi = objMovnf.nf_totipi - qIpi;
                                    qIpi = 0.00;
                                    qBaseIpi = 0.00;
                                    cfop = gru.gru_cod.Replace(".", "").Trim();
                                    qIpi = 0;
                                    qIcms = 0;
                                    // The tax-status code is remapped according to emp_tpest. With
                                    // "G", Simples codes become regular CSTs: 101, 102 and 103
                                    // become 90, 500 becomes 60, and 400 becomes 40. Otherwise
                                    // regular CSTs become Simples codes: 60 becomes 500, 40
                                    // becomes 400, 90 becomes 900, and anything else, such as
                                    // "00", becomes 102.
                                    if (objEmpresa.emp_tpest == "G")
                                    {
                                        if (Txt1 == "101" || Txt1 == "102" || Txt1 == "103")
                                            Txt1 = "90";
                                        else if (Txt1 == "500")
                                            Txt1 = "60";
                                        else if (Txt1 == "400")
                                            Txt1 = "40";
                                    }
                                    else if (Txt1 == "60")
                                        Txt1 = "500";
                                    else if (Txt1 == "40")
                                        Txt1 = "400";
                                    else if (Txt1 == "90")
                                        Txt1 = "900";
                                    else
                                        Txt1 = "102";
                                    objMovnf.nf_totpis = objMovnf.nf_totpis - vlpis;
                                    vlpis = 0;
                                    alpis = 0;
                                    // PIS and COFINS CSTs are set to "08", with their values and
                                    // rates cleared, to match the removal from the header totals.
                                    stpis = "08";
                                    objMovnf.nf_totcof = objMovnf.nf_totcof - vlcof;
                                    vlcof = 0;
                                    vlcof = 0;
                                    alcof = 0;
                                    stcof = "08";
                                    #endregion
                                }
                                objGrupoAux = gru;
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível buscar a CFOP de importação no cadastro do item: " + x.nItem, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (objEmpresa.emp_tpest == "G")
                        {
                            if (Txt1 == "101" || Txt1 == "102" || Txt1 == "103")
                                Txt1 = "90";
                            else if (Txt1 == "500")
                                Txt1 = "60";
                            else if (Txt1 == "400")
                                Txt1 = "40";
                        }
                        else if (Txt1 == "60")
                            Txt1 = "500";
                        else if (Txt1 == "40")
                            Txt1 = "400";
                        else if (Txt1 == "90")
                            Txt1 = "900";
                        else
                            Txt1 = "102";
                    }
                    #endregion

                    // For entries (tipo 1), an output IPI CST of 50 or above is mapped to its entry
                    // counterpart by subtracting 50, for example 99 becomes 49. A non-numeric CST
                    // throws.
                    if (cst_ipi != null && cst_ipi != "" && tipo == 1 && (Convert.ToInt32(cst_ipi) - 50) >= 0)
                    {
                        int i_o = Convert.ToInt32(cst_ipi) - 50;
                        cst_ipi = i_o.ToString("00");
                    }
                    // An XML line without nItem is numbered by its position in the loop.
                    if (x.nItem == 0)
                        x.nItem = vitem;
                     // mov_valor is the net unit price and mov_vbruto the gross price. mov_pvenda
                     // carries qDesc, the sale price. mov_contab is the accounting value minus the
                     // discount plus freight: 115 - 5 + 10 gives 120. mov_outrai is qContabil
                     // minus the IPI base and the IPI value. mov_ctrreg joins invoice, series,
                     // supplier, product code and entry date with dashes.
                     objListMovest.Add(
                        new CL_Movest {
                            est = objEstAux,
                            grupo = objGrupoAux,
                            mov_data = Convert.ToDateTime(txtDataEntrada.Text),
                            mov_tipo = tipo,
                            mov_qtdade = qtde,
                            mov_valor = custo1,
                            mov_vbruto = custo,
                            mov_pvenda = qDesc,
                            est_cod = cod,
                            est_nome = Nom1.ToUpper(),
                            mov_valor1 = tot_custo,
                            mov_pedido = Pedido,
                            mov_oc = OC,
                            mov_fornec = objFornec.p_clicod,
                            mov_nfisc = objMovnf.nf_nota,
                            mov_serie = objMovnf.nf_serie,
                            mov_vcussd = env,
                            mov_totcus = env * qtde,
                            mov_base = qBase,
                            mov_imp = qOutro,
                            mov_alicm = qIcms,
                            mov_isen = qIsento,
                            mov_outra = qSubTri,
                            mov_contab = qContabil - desc + valorf,
                            mov_ntoper = cfop.Replace(".", ""),
                            est_ngrupo = ngrupo,
                            est_nsgrup = nsgrup,
                            est_tpprod = esttpprod,
                            est_unid = unid_nota,
                            est_nome2 = Nom2,
                            mov_cfisc = clafis,
                            mov_basei = qBaseIpi,
                            mov_alipi = qAliqIpi,
                            mov_ipi = qIpi,
                            mov_outrai = qContabil - qBaseIpi - qIpi,
                            mov_strib = Txt1,
                            mov_cgc = objFornec.p_cgc,
                            mov_iest = objFornec.p_iest,
                            mov_clnome = objFornec.p_nome,
                            mov_ende = objFornec.p_ende,
                            mov_cida = objFornec.p_cida,
                            mov_vlpis = vlpis,
                            mov_vlcof = vlcof,
                            mov_stpis = stpis,
                            mov_stcof = stcof,
                            mov_alpis = alpis,
                            mov_alcof = alcof,
                            mov_subtri = qBaseST,
                            mov_iufst = qPis,
                            mov_icmsub = qIcmsSub,
                            mov_vfcpst = qbcfcpst,
                            mov_conta = Cont,
                            mov_origem = Txtad,
                            mov_dthora = DateTime.Now.ToString(),
                            mov_alissq = AliqIssQ,
                            mov_vlissq = VlissQ,
                            mov_cstipi = cst_ipi,
                            mov_vldesc = desc,
                            mov_moddoc = "55",
                            mov_impxml = "S",
                            mov_mvesto = txtMovest.Text.Trim(),
                            mov_bcpis = bcpis,
                            mov_bccof = bccof,
                            mov_frete = valorf,
                            mov_seguro = valorseg,
                            mov_acesso = valordesp,
                            mov_dtdi = objEmpresa.emp_emissor == "SAFARI" ? txtDataEntrada.Text : "",
                            mov_medic = objEmpresa.emp_emissor == "LIDER" && Medic != 0 ? "S" : "N",
                            mov_ctrreg = objMovnf.nf_nota + "-" + objMovnf.nf_serie + "-" + objFornec.p_clicod + "-" + cod + "-" + txtDataEntrada.Text,
                            mov_fci = Txt2,
                            mov_nitemxml = x.nItem,
                            mov_bcst = BcST,
                            mov_rdst = ReduST,
                            mov_vicmpr = qicmsufrem,
                            mov_bicmpr = qicmsufdest,
                            mov_basest = BaseSt,
                            mov_unitst = VlUniST,
                            mov_aliqst = qPis,
                            mov_mva = MvaST,
                            mov_fablote = dataF,
                            mov_nrlote = lote,
                            mov_vallote = dataL,
                            est_nomeantimp = nomeEstntf,
                            est_codantimp = codEstantimp,
                            mov_emiten = objMovnf.nf_empresa,
                            mov_codanp = x.Produto.comb != null ? x.Produto.comb.cProdANP : "",
                            mov_ean = ean,
                            mov_eantri = dcons,
                            mov_tanque = tanque,
                            lote = lstLote,
                            movestxml = movestxml
                        });
                    // These are cleared so the next line cannot inherit this line's product or
                    // group. The matching branches assign objEstAux only when a product is found.
                    objEstAux = null;
                    objGrupoAux = null;
                    vitem++;
                }

                #region Cobr
                // The invoice number is split on "-" if present, otherwise on "/", otherwise on
                // spaces, and only the first part is kept. For example, "1.234-A" gives "1.234",
                // which becomes 1234 after the dots are removed. If the result does not parse as
                // an Int64, nf_dupl falls back to the invoice number.
                if (objNfe.NotaFiscalEletronica.InformacoesNFe.Duplicatas != null && objNfe.NotaFiscalEletronica.InformacoesNFe.Duplicatas.fatura != null)
                {
                    string[] betCodMod;
                    if (objNfe.NotaFiscalEletronica.InformacoesNFe.Duplicatas.fatura.nFat.Contains("-"))
                        betCodMod = objNfe.NotaFiscalEletronica.InformacoesNFe.Duplicatas.fatura.nFat.Split('-');
                    else if (objNfe.NotaFiscalEletronica.InformacoesNFe.Duplicatas.fatura.nFat.Contains("/"))
                        betCodMod = objNfe.NotaFiscalEletronica.InformacoesNFe.Duplicatas.fatura.nFat.Split('/');
                    else
                        betCodMod = objNfe.NotaFiscalEletronica.InformacoesNFe.Duplicatas.fatura.nFat.Split(' ');

                    string nrFat = betCodMod[0];

                    nrFat = NG_Funcoes.removeAcento(nrFat.Trim());
                    nrFat = NG_Funcoes.removeLetra(nrFat.Trim());
                    nrFat = nrFat.Replace(".", "");
                    Int64 result;
                    if (Int64.TryParse(nrFat, out result))
                        objMovnf.nf_dupl = result;
                    else
                        objMovnf.nf_dupl = objMovnf.nf_nota;

                    // The installment list is rebuilt only when the XML has a fatura block;
                    // otherwise it keeps its previous contents. Each installment adds a DVENC
                    // entry followed by a VDUP entry, so consumers read them in pairs. The date
                    // and value are written as text using the current culture.
                    objListDuplNovaImp = new List<CL_NFeText>();

                    foreach (Prazos dup in objNfe.NotaFiscalEletronica.InformacoesNFe.Duplicatas.prazos)
                    {
                        objListDuplNovaImp.Add(new CL_NFeText()
                        {
                            campo = "DVENC",
                            chave = "/NFE/INFNFE/COBR/DVENC",
                            conteudo = dup.dVenc.ToShortDateString()
                        });
                        objListDuplNovaImp.Add(new CL_NFeText()
                        {
                            campo = "VDUP",
                            chave = "/NFE/INFNFE/COBR/VDUP",
                            conteudo = dup.vDup.ToString()
                        });
                    }
                }
                #endregion

                #region NFSE
                // When txtNfDesp is "S", every line is folded into at most two movements on the
                // catalogue products "DESPESA" and "DESPESAST". Lines of group type "T" go to the
                // DESPESAST movement and the rest to the DESPESA movement. Amounts are summed,
                // while rates, identifiers and the group come from the last line folded in.
                if (txtNfDesp.Text == "S")
                {
                    CL_Est objetd = new NG_Est().buscaProd("DESPESA", con);
                    CL_Est objets = new NG_Est().buscaProd("DESPESAST", con);
                    CL_Movest mvd = new CL_Movest();
                    CL_Movest mvs = new CL_Movest();

                    if (objetd != null && objets != null)
                    {

                        mvs.est_cod = objets.est_cod;
                        mvs.est_ngrupo = objets.est_ngrupo;
                        mvs.est_nsgrup = objets.est_nsgrup;
                        mvs.est_tpprod = objets.est_tpprod;
                        mvs.est_nome = objets.est_nome;
                        mvs.est_unid = objets.est_unid;
                        mvs.mov_cfisc = objets.est_cfisc;

                        mvd.est_cod = objetd.est_cod;
                        mvd.est_ngrupo = objetd.est_ngrupo;
                        mvd.est_nsgrup = objetd.est_nsgrup;
                        mvd.est_tpprod = objetd.est_tpprod;
                        mvd.est_nome = objetd.est_nome;
                        mvd.est_unid = objetd.est_unid;
                        mvd.mov_cfisc = objetd.est_cfisc;

                        foreach (CL_Movest x in objListMovest)
                        {
                            if (x.grupo.gru_tplct == "T")
                            {
                                mvs.est = objets;
                                mvs.grupo = x.grupo;
                                mvs.mov_qtdade = x.mov_qtdade + mvs.mov_qtdade;
                                mvs.mov_alcof = x.mov_alcof;
                                mvs.mov_alicm = x.mov_alicm;
                                mvs.mov_aliq = x.mov_aliq;
                                mvs.mov_alpis = x.mov_alpis;
                                mvs.mov_base = x.mov_base + mvs.mov_base;
                                mvs.mov_basei = x.mov_basei + mvs.mov_basei;
                                mvs.mov_basest = x.mov_basest + mvs.mov_basest;
                                mvs.mov_bccof = x.mov_bccof + mvs.mov_bccof;
                                mvs.mov_bcpis = x.mov_bcpis + mvs.mov_bcpis;
                                mvs.mov_bcst = x.mov_bcst + mvs.mov_bcst;
                                mvs.mov_cbenef = x.mov_cbenef;
                                mvs.mov_cstipi = x.mov_cstipi;
                                mvs.mov_data = x.mov_data;
                                mvs.mov_desc = x.mov_desc + mvs.mov_desc;
                                mvs.mov_emissao = x.mov_emissao;
                                mvs.mov_fornec = x.mov_fornec;
                                mvs.mov_icmsub = x.mov_icmsub + mvs.mov_icmsub;
                                mvs.mov_ipi = x.mov_ipi + mvs.mov_ipi;
                                mvs.mov_isen = x.mov_isen + mvs.mov_isen;
                                mvs.mov_iseni = x.mov_iseni + mvs.mov_iseni;
                                mvs.mov_issqn = x.mov_issqn + mvs.mov_issqn;
                                mvs.mov_modelo = x.mov_modelo;
                                mvs.mov_mvesto = "N";
                                mvs.mov_nfisc = x.mov_nfisc;
                                // The CFOP for the aggregate depends only on whether the company's
                                // emp_est equals the supplier's p_est. The aggregate's CST is
                                // fixed at "60".
                                if (objEmpresa.emp_est == objFornec.p_est)
                                    mvs.mov_ntoper = "1407";
                                else
                                    mvs.mov_ntoper = "2407";
                                mvs.mov_origem = x.mov_origem;
                                mvs.mov_outra = x.mov_outra + mvs.mov_outra;
                                mvs.mov_outrai = x.mov_outrai + mvs.mov_outrai;
                                mvs.mov_pisret = x.mov_pisret + mvs.mov_pisret;
                                mvs.mov_serie = x.mov_serie;
                                mvs.mov_stcof = x.mov_stcof;
                                mvs.mov_stpis = x.mov_stpis;
                                mvs.mov_strib = "60";
                                mvs.mov_subtri = x.mov_subtri + mvs.mov_subtri;
                                mvs.mov_tipo = 1;
                                mvs.mov_dalbetor = x.mov_dalbetor;
                                mvs.mov_valor1 = x.mov_valor1 + mvs.mov_valor1;
                                mvs.mov_vlcof = x.mov_vlcof + mvs.mov_vlcof;
                                mvs.mov_vldesc = x.mov_vldesc + mvs.mov_vldesc;
                                mvs.mov_vlissq = x.mov_vlissq + mvs.mov_vlissq;
                                mvs.mov_vlpis = x.mov_vlpis + mvs.mov_vlpis;
                            }
                            else
                            {
                                mvd.est = objetd;
                                mvd.grupo = x.grupo;
                                mvd.mov_qtdade = x.mov_qtdade + mvd.mov_qtdade;
                                mvd.mov_alcof = x.mov_alcof;
                                mvd.mov_alicm = x.mov_alicm;
                                mvd.mov_aliq = x.mov_aliq;
                                mvd.mov_alpis = x.mov_alpis;
                                mvd.mov_base = x.mov_base + mvd.mov_base;
                                mvd.mov_basei = x.mov_basei + mvd.mov_basei;
                                mvd.mov_basest = x.mov_basest + mvd.mov_basest;
                                mvd.mov_bccof = x.mov_bccof + mvd.mov_bccof;
                                mvd.mov_bcpis = x.mov_bcpis + mvd.mov_bcpis;
                                mvd.mov_bcst = x.mov_bcst + mvd.mov_bcst;
                                mvd.mov_cbenef = x.mov_cbenef;
                                mvd.mov_cstipi = x.mov_cstipi;
                                mvd.mov_data = x.mov_data;
                                mvd.mov_desc = x.mov_desc + mvd.mov_desc;
                                mvd.mov_emissao = x.mov_emissao;
                                mvd.mov_fornec = x.mov_fornec;
                                mvd.mov_icmsub = x.mov_icmsub + mvd.mov_icmsub;
                                mvd.mov_ipi = x.mov_ipi + mvd.mov_ipi;
                                mvd.mov_isen = x.mov_isen + mvd.mov_isen;
                                mvd.mov_iseni = x.mov_iseni + mvd.mov_iseni;
                                mvd.mov_issqn = x.mov_issqn + mvd.mov_issqn;
                                mvd.mov_modelo = x.mov_modelo;
                                mvd.mov_mvesto = "N";
                                mvd.mov_nfisc = x.mov_nfisc;
                                // The same emp_est comparison picks the CFOP for the DESPESA
                                // aggregate, whose CST is fixed at "90".
                                if (objEmpresa.emp_est == objFornec.p_est)
                                    mvd.mov_ntoper = "1556";
                                else
                                    mvd.mov_ntoper = "2556";
                                mvd.mov_origem = x.mov_origem;
                                mvd.mov_outra = x.mov_outra + mvd.mov_outra;
                                mvd.mov_outrai = x.mov_outrai + mvd.mov_outrai;
                                mvd.mov_pisret = x.mov_pisret + mvd.mov_pisret;
                                mvd.mov_serie = x.mov_serie;
                                mvd.mov_stcof = x.mov_stcof;
                                mvd.mov_stpis = x.mov_stpis;
                                mvd.mov_strib = "90";
                                mvd.mov_subtri = x.mov_subtri + mvd.mov_subtri;
                                mvd.mov_tipo = 1;
                                mvd.mov_dalbetor = x.mov_dalbetor;
                                mvd.mov_valor1 = x.mov_valor1 + mvd.mov_valor1;
                                mvd.mov_vlcof = x.mov_vlcof + mvd.mov_vlcof;
                                mvd.mov_vldesc = x.mov_vldesc + mvd.mov_vldesc;
                                mvd.mov_vlissq = x.mov_vlissq + mvd.mov_vlissq;
                                mvd.mov_vlpis = x.mov_vlpis + mvd.mov_vlpis;
                            }
                        }
                        // The individual lines are discarded. An aggregate is kept only if its
                        // total cost is positive, and the kept aggregates are numbered from 1 in
                        // order. For example, if only "T" lines exist, the list holds the
                        // DESPESAST movement alone, with item 1.
                        objListMovest = new List<CL_Movest>();
                        vitem = 1;

                        if (mvs.mov_valor1 > 0.00)
                        {
                            mvs.mov_nitemxml = vitem;
                            vitem++;
                            objListMovest.Add(mvs);
                        }
                        if (mvd.mov_valor1 > 0.00)
                        {
                            mvd.mov_nitemxml = vitem;
                            objListMovest.Add(mvd);
                        }
                    }
                    else
                        MessageBox.Show("Não foi possível buscar os produto DESPESA / DESPESAST necessario para lançar a NFE", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                #endregion
                // Success returns the same invoice object that was passed in, now carrying any
                // total adjustments and the nf_dupl value.
                return objMovnf;
            }
            catch (Exception _erro)
            {
                // Any exception is logged through gravaErro, shown to the user, and turned into a
                // null result. Database writes already made on est and mensagem_aviso stay in
                // place, and objListMovest may be partly built.
                NG_Funcoes.gravaErro(_erro.ToString(), con);

                MessageBox.Show("ERRO: " + _erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

    }
}
