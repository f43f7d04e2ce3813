/*
 * Fills the ReportViewer control rptvRelatorio from business objects and shows the form modally,
 * with one ShowDialog overload per report. Each overload picks an embedded RDLC report by resource
 * name and builds ReportParameter values, plus ReportDataSource collections for the list-based
 * reports. It pushes these into LocalReport, calls Refresh and then the form's own parameterless
 * ShowDialog. Two overloads read the company record themselves through NG_Empresa using the shared
 * connection con, and the other two take it from the caller. Any exception is logged with
 * NG_Funcoes.gravaErro over the same connection and shown in full in a message box, so none of the
 * overloads rethrows.
 */
using CLASSE;
using CLASSE.Plug4Market;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
         /// <summary>
         /// Renders one CL_Duprec as a printable document. It shows a company header, the record's
         /// dates and amounts, ten linked note numbers and values with their sum, the participant's
         /// address block and a collection line. Everything travels as report parameters and no
         /// data source is added, so the RDLC must draw all of it from parameters.
         /// </summary>
         internal void ShowDialog(CL_Duprec objDupreImp)
        {
            try
            {

                // The company is looked up on every call rather than passed in. When the lookup
                // returns null, no report is built and the else branch closes the form instead.
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa != null)
                {
                    // The logo parameter below is a file path, and LocalReport only loads images
                    // from outside the report when external images are enabled.
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    // The report definition must be chosen before any SetParameters call, because
                    // LocalReport checks each parameter name against the loaded definition and
                    // throws for a name that definition doesn't declare.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = @"BRISATEC.RDLC.rptvImprimeDuplicata.rdlc";

                    //PARAMETROS
                    Microsoft.Reporting.WinForms.ReportParameter pEmpNOme = new Microsoft.Reporting.WinForms.ReportParameter("emp_nome", objEmpresa.emp_nome);
                    // Address and number are joined with ", ", and city with state by " / ", so
                    // the report gets one ready-made line each. For example, address "X" and
                    // number "10" give "X, 10".
                    Microsoft.Reporting.WinForms.ReportParameter pEmpEnde = new Microsoft.Reporting.WinForms.ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr);
                    Microsoft.Reporting.WinForms.ReportParameter pEmpCida = new Microsoft.Reporting.WinForms.ReportParameter("emp_cida", objEmpresa.emp_cida + " / " + objEmpresa.emp_est);
                    // CNPJ and state registration share one parameter, each with a fixed label and
                    // separated by a run of spaces.
                    Microsoft.Reporting.WinForms.ReportParameter pEmpCgc = new Microsoft.Reporting.WinForms.ReportParameter("emp_cgc", "CNPJ: " + objEmpresa.emp_cgc + "       I.E: " + objEmpresa.emp_iscest);
                    // The path is a plain concatenation, so emp_pasta must already end with a
                    // separator. For example, "C:\X\" + "dorlanex\" + "logo" + ".jpg" gives
                    // "C:\X\dorlanex\logo.jpg".
                    Microsoft.Reporting.WinForms.ReportParameter pEmpImg = new Microsoft.Reporting.WinForms.ReportParameter("img", objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg");

                    // Dates become text through ToShortDateString, so their layout follows the
                    // current culture of the machine that prints. The numeric fields below use
                    // their default ToString, which also follows that culture.
                    Microsoft.Reporting.WinForms.ReportParameter p01 = new Microsoft.Reporting.WinForms.ReportParameter("dup_emis", objDupreImp.dup_emis.ToShortDateString());
                    Microsoft.Reporting.WinForms.ReportParameter p02 = new Microsoft.Reporting.WinForms.ReportParameter("dup_cod", objDupreImp.dup_cod.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p03 = new Microsoft.Reporting.WinForms.ReportParameter("dup_valor", objDupreImp.dup_valor.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p04 = new Microsoft.Reporting.WinForms.ReportParameter("dup_parc", objDupreImp.dup_parc.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p05 = new Microsoft.Reporting.WinForms.ReportParameter("dup_vcto", objDupreImp.dup_vcto.ToShortDateString());
                    // The ten note slots go out one per parameter: dup_nota to dup_nota10 and
                    // dup_vlnota to dup_vlnt10. The RDLC has to declare all twenty names even when
                    // most slots hold nothing.
                    Microsoft.Reporting.WinForms.ReportParameter p06 = new Microsoft.Reporting.WinForms.ReportParameter("dup_nota", objDupreImp.dup_nota.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p07 = new Microsoft.Reporting.WinForms.ReportParameter("dup_nota2", objDupreImp.dup_nota2.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p08 = new Microsoft.Reporting.WinForms.ReportParameter("dup_nota3", objDupreImp.dup_nota3.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p09 = new Microsoft.Reporting.WinForms.ReportParameter("dup_nota4", objDupreImp.dup_nota4.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p10 = new Microsoft.Reporting.WinForms.ReportParameter("dup_nota5", objDupreImp.dup_nota5.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p11 = new Microsoft.Reporting.WinForms.ReportParameter("dup_nota6", objDupreImp.dup_nota6.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p12 = new Microsoft.Reporting.WinForms.ReportParameter("dup_nota7", objDupreImp.dup_nota7.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p13 = new Microsoft.Reporting.WinForms.ReportParameter("dup_nota8", objDupreImp.dup_nota8.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p14 = new Microsoft.Reporting.WinForms.ReportParameter("dup_nota9", objDupreImp.dup_nota9.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p15 = new Microsoft.Reporting.WinForms.ReportParameter("dup_nota10", objDupreImp.dup_nota10.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p16 = new Microsoft.Reporting.WinForms.ReportParameter("dup_vlnota", objDupreImp.dup_vlnota.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p17 = new Microsoft.Reporting.WinForms.ReportParameter("dup_vlnt2", objDupreImp.dup_vlnt2.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p18 = new Microsoft.Reporting.WinForms.ReportParameter("dup_vlnt3", objDupreImp.dup_vlnt3.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p19 = new Microsoft.Reporting.WinForms.ReportParameter("dup_vlnt4", objDupreImp.dup_vlnt4.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p20 = new Microsoft.Reporting.WinForms.ReportParameter("dup_vlnt5", objDupreImp.dup_vlnt5.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p21 = new Microsoft.Reporting.WinForms.ReportParameter("dup_vlnt6", objDupreImp.dup_vlnt6.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p22 = new Microsoft.Reporting.WinForms.ReportParameter("dup_vlnt7", objDupreImp.dup_vlnt7.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p23 = new Microsoft.Reporting.WinForms.ReportParameter("dup_vlnt8", objDupreImp.dup_vlnt8.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p24 = new Microsoft.Reporting.WinForms.ReportParameter("dup_vlnt9", objDupreImp.dup_vlnt9.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p25 = new Microsoft.Reporting.WinForms.ReportParameter("dup_vlnt10", objDupreImp.dup_vlnt10.ToString());
                    // The total is summed here from the ten note values, not read from the record.
                    // With dup_vlnota 100, dup_vlnt2 50 and the other eight at 0, the parameter is
                    // "150". It is independent of dup_valor, which is passed on its own.
                    Microsoft.Reporting.WinForms.ReportParameter p26 = new Microsoft.Reporting.WinForms.ReportParameter("dup_vltotal", (objDupreImp.dup_vlnota + objDupreImp.dup_vlnt2 + objDupreImp.dup_vlnt3 + objDupreImp.dup_vlnt4 + objDupreImp.dup_vlnt5 + objDupreImp.dup_vlnt6 + objDupreImp.dup_vlnt7 + objDupreImp.dup_vlnt8 + objDupreImp.dup_vlnt9 + objDupreImp.dup_vlnt10).ToString());
                    // The participant block reads through objDupreImp.particip, so the record must
                    // arrive with that object loaded. A null particip throws here and ends in the
                    // catch below.
                    Microsoft.Reporting.WinForms.ReportParameter p27 = new Microsoft.Reporting.WinForms.ReportParameter("p_cod", objDupreImp.particip.p_clicod.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter p28 = new Microsoft.Reporting.WinForms.ReportParameter("p_nome", objDupreImp.particip.p_nome);
                    Microsoft.Reporting.WinForms.ReportParameter p29 = new Microsoft.Reporting.WinForms.ReportParameter("p_ende", objDupreImp.particip.p_ende + ", " + objDupreImp.particip.p_nr);
                    Microsoft.Reporting.WinForms.ReportParameter p290 = new Microsoft.Reporting.WinForms.ReportParameter("p_bairro", objDupreImp.particip.p_bairro);
                    Microsoft.Reporting.WinForms.ReportParameter p30 = new Microsoft.Reporting.WinForms.ReportParameter("p_cida", objDupreImp.particip.p_cida);
                    Microsoft.Reporting.WinForms.ReportParameter p31 = new Microsoft.Reporting.WinForms.ReportParameter("p_cgc", objDupreImp.particip.p_cgc);
                    Microsoft.Reporting.WinForms.ReportParameter p32 = new Microsoft.Reporting.WinForms.ReportParameter("p_fone", objDupreImp.particip.p_fone);
                    Microsoft.Reporting.WinForms.ReportParameter p33 = new Microsoft.Reporting.WinForms.ReportParameter("p_cep", objDupreImp.particip.p_cep);
                    Microsoft.Reporting.WinForms.ReportParameter p34 = new Microsoft.Reporting.WinForms.ReportParameter("p_est", objDupreImp.particip.p_est);
                    Microsoft.Reporting.WinForms.ReportParameter p35 = new Microsoft.Reporting.WinForms.ReportParameter("p_iest", objDupreImp.particip.p_iest);
                    // dup_valor is converted to decimal and handed to NG_Funcoes.toExtenso, and
                    // the string it returns becomes the "extenso" parameter.
                    Microsoft.Reporting.WinForms.ReportParameter p36 = new Microsoft.Reporting.WinForms.ReportParameter("extenso", NG_Funcoes.toExtenso(Convert.ToDecimal(objDupreImp.dup_valor)));
                    // p_praca stays an empty string unless p_endcob differs from "", so a
                    // participant without that field gets a blank line. A null p_endcob is not
                    // equal to "" and still enters the branch.
                    string vEndCob = "";
                    if (objDupreImp.particip.p_endcob != "")
                    {
                        vEndCob = objDupreImp.particip.p_endcob + ", " + objDupreImp.particip.p_nrcob + " - " + objDupreImp.particip.p_cidcob + " / " + objDupreImp.particip.p_estcob + " - CEP: " +objDupreImp.particip.p_endcob;
                    }
                    Microsoft.Reporting.WinForms.ReportParameter p37 = new Microsoft.Reporting.WinForms.ReportParameter("p_praca",vEndCob);
                    
                    // Each parameter is set with its own SetParameters call. Each call assigns
                    // only the named parameter, so the order of the calls doesn't change what the
                    // report shows.
                    rptvRelatorio.LocalReport.SetParameters(pEmpNOme);
                    rptvRelatorio.LocalReport.SetParameters(pEmpEnde);
                    rptvRelatorio.LocalReport.SetParameters(pEmpCida);
                    rptvRelatorio.LocalReport.SetParameters(pEmpCgc);
                    rptvRelatorio.LocalReport.SetParameters(pEmpImg);
                    rptvRelatorio.LocalReport.SetParameters(p01);
                    rptvRelatorio.LocalReport.SetParameters(p02);
                    rptvRelatorio.LocalReport.SetParameters(p03);
                    rptvRelatorio.LocalReport.SetParameters(p04);
                    rptvRelatorio.LocalReport.SetParameters(p05);
                    rptvRelatorio.LocalReport.SetParameters(p06);
                    rptvRelatorio.LocalReport.SetParameters(p07);
                    rptvRelatorio.LocalReport.SetParameters(p08);
                    rptvRelatorio.LocalReport.SetParameters(p09);
                    rptvRelatorio.LocalReport.SetParameters(p10);
                    rptvRelatorio.LocalReport.SetParameters(p11);
                    rptvRelatorio.LocalReport.SetParameters(p12);
                    rptvRelatorio.LocalReport.SetParameters(p13);
                    rptvRelatorio.LocalReport.SetParameters(p14);
                    rptvRelatorio.LocalReport.SetParameters(p15);
                    rptvRelatorio.LocalReport.SetParameters(p16);
                    rptvRelatorio.LocalReport.SetParameters(p17);
                    rptvRelatorio.LocalReport.SetParameters(p18);
                    rptvRelatorio.LocalReport.SetParameters(p19);
                    rptvRelatorio.LocalReport.SetParameters(p20);
                    rptvRelatorio.LocalReport.SetParameters(p21);
                    rptvRelatorio.LocalReport.SetParameters(p22);
                    rptvRelatorio.LocalReport.SetParameters(p23);
                    rptvRelatorio.LocalReport.SetParameters(p24);
                    rptvRelatorio.LocalReport.SetParameters(p25);
                    rptvRelatorio.LocalReport.SetParameters(p26);
                    rptvRelatorio.LocalReport.SetParameters(p27);
                    rptvRelatorio.LocalReport.SetParameters(p28);
                    rptvRelatorio.LocalReport.SetParameters(p29);
                    rptvRelatorio.LocalReport.SetParameters(p290);
                    rptvRelatorio.LocalReport.SetParameters(p30);
                    rptvRelatorio.LocalReport.SetParameters(p37);
                    rptvRelatorio.LocalReport.SetParameters(p31);
                    rptvRelatorio.LocalReport.SetParameters(p32);
                    rptvRelatorio.LocalReport.SetParameters(p33);
                    rptvRelatorio.LocalReport.SetParameters(p34);
                    rptvRelatorio.LocalReport.SetParameters(p35);
                    rptvRelatorio.LocalReport.SetParameters(p36);
                    rptvRelatorio.LocalReport.SetParameters(p37);

                    // Refresh makes the viewer render with the definition and parameters just set.
                    // this.ShowDialog() then blocks until the user closes the form.
                    rptvRelatorio.LocalReport.Refresh();
                    // This is the Form's parameterless ShowDialog, not a call back into this
                    // overload, since every overload here takes arguments.
                    this.ShowDialog();
                }
                else
                {
                    // On this path nothing is logged. The message is only shown and the form is
                    // closed.
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }

            }
            catch (Exception ex)
            {
                // ex.ToString() includes the stack trace, so the full trace is both stored through
                // gravaErro and shown to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

         /// <summary>
         /// Renders one CL_Order from the Plug4Market namespace, using a company passed in by the
         /// caller. Unlike the first overload, it does no lookup and no null check, so a null
         /// objEmpresa or objOrder fails inside the try and lands in the catch. Order data reaches
         /// the report through seven data sources, and status timestamps through six parameters.
         /// </summary>
         internal void ShowDialog(CL_Empresa objEmpresa,CL_Order objOrder)
         {
             try
             {

                 rptvRelatorio.LocalReport.EnableExternalImages = true;
                 rptvRelatorio.LocalReport.ReportEmbeddedResource = @"BRISATEC.RDLC.rptvPedidoMkt.rdlc";
                    //PARAMETROS
                    Microsoft.Reporting.WinForms.ReportParameter pEmpNOme = new Microsoft.Reporting.WinForms.ReportParameter("emp_nome", objEmpresa.emp_nome);
                    // This address line also carries district and postal code, giving the shape
                    // "X, 10 - B, C" for address X, number 10, district B and code C.
                    Microsoft.Reporting.WinForms.ReportParameter pEmpEnde = new Microsoft.Reporting.WinForms.ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr +" - "+ objEmpresa.emp_bairro + ", " + objEmpresa.emp_cep);
                    Microsoft.Reporting.WinForms.ReportParameter pEmpCida = new Microsoft.Reporting.WinForms.ReportParameter("emp_cida", objEmpresa.emp_cida + " / " + objEmpresa.emp_est);

                    // Phone, CNPJ and state registration are separate parameters here, unlike the
                    // first overload, which merges the last two into one.
                    Microsoft.Reporting.WinForms.ReportParameter pEmpFone = new Microsoft.Reporting.WinForms.ReportParameter("emp_fone", objEmpresa.emp_fone);
                    Microsoft.Reporting.WinForms.ReportParameter pEmpCgc = new Microsoft.Reporting.WinForms.ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                    Microsoft.Reporting.WinForms.ReportParameter pEmpIE = new Microsoft.Reporting.WinForms.ReportParameter("emp_ie", objEmpresa.emp_iscest);

                    rptvRelatorio.LocalReport.SetParameters(pEmpNOme);
                    rptvRelatorio.LocalReport.SetParameters(pEmpEnde);
                    rptvRelatorio.LocalReport.SetParameters(pEmpCida);
                    rptvRelatorio.LocalReport.SetParameters(pEmpFone);
                    rptvRelatorio.LocalReport.SetParameters(pEmpCgc);
                    rptvRelatorio.LocalReport.SetParameters(pEmpIE);
                    // The logo path is built the same way as in the first overload, and
                    // EnableExternalImages above lets the report load it from disk.
                    Microsoft.Reporting.WinForms.ReportParameter pEmpImg = new Microsoft.Reporting.WinForms.ReportParameter("img", objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg");
                    rptvRelatorio.LocalReport.SetParameters(pEmpImg);

                // ReportDataSource binds a collection, so each single object is wrapped in a
                // one-element list: the order and its shipping, billing, invoice and shipment
                // parts. The report then sees exactly one row in each of those datasets.
                List<CL_Order> objOrderImp = new List<CL_Order>();
                objOrderImp.Add(objOrder);

                List<CL_Order.Shipping> objShipping = new List<CL_Order.Shipping>();
                objShipping.Add(objOrder.shipping);

                List<CL_Order.Billing> objBilling = new List<CL_Order.Billing>();
                objBilling.Add(objOrder.billing);

                List<CL_Order.Invoice> objInvoice = new List<CL_Order.Invoice>();
                objInvoice.Add(objOrder.invoice);

                List<CL_Order.Shipment> objShipment = new List<CL_Order.Shipment>();
                objShipment.Add(objOrder.shipment);

                // Clearing first drops any sources left by an earlier call on the same viewer, so
                // only the seven added below are bound.
                rptvRelatorio.LocalReport.DataSources.Clear();

                // Each name passed here has to match a dataset name declared in the RDLC. The
                // report needs a source for every dataset it declares, so renaming one side
                // without the other breaks rendering.
                Microsoft.Reporting.WinForms.ReportDataSource dataSourceOrder = new Microsoft.Reporting.WinForms.ReportDataSource("dsOrder", objOrderImp);
                this.rptvRelatorio.LocalReport.DataSources.Add(dataSourceOrder);
                Microsoft.Reporting.WinForms.ReportDataSource dataSourceShipping = new Microsoft.Reporting.WinForms.ReportDataSource("dsShipping", objShipping);
                this.rptvRelatorio.LocalReport.DataSources.Add(dataSourceShipping);
                Microsoft.Reporting.WinForms.ReportDataSource dataSourceBilling = new Microsoft.Reporting.WinForms.ReportDataSource("dsBilling", objBilling);
                this.rptvRelatorio.LocalReport.DataSources.Add(dataSourceBilling);
                // paymentMethods and orderItems are passed as the order holds them, without
                // wrapping, so these two datasets can have any number of rows.
                Microsoft.Reporting.WinForms.ReportDataSource dataSourcePayment = new Microsoft.Reporting.WinForms.ReportDataSource("dsPayment", objOrder.paymentMethods);
                this.rptvRelatorio.LocalReport.DataSources.Add(dataSourcePayment);
                Microsoft.Reporting.WinForms.ReportDataSource dataSourceInvoice = new Microsoft.Reporting.WinForms.ReportDataSource("dsInvoice", objInvoice);
                this.rptvRelatorio.LocalReport.DataSources.Add(dataSourceInvoice);
                Microsoft.Reporting.WinForms.ReportDataSource dataSourceShipment = new Microsoft.Reporting.WinForms.ReportDataSource("dsShipment", objShipment);
                this.rptvRelatorio.LocalReport.DataSources.Add(dataSourceShipment);
                Microsoft.Reporting.WinForms.ReportDataSource dataSourceItems = new Microsoft.Reporting.WinForms.ReportDataSource("dsItems", objOrder.orderItems);
                this.rptvRelatorio.LocalReport.DataSources.Add(dataSourceItems);

                //STATUS UPDATE
                string dtNovo = "";
                string dtAprovado = "";
                string dtFaturado = "";
                string dtEnviado = "";
                string dtEntregue = "";
                string Cancelado = "";
                // An entry whose status text matches one of six exact, case-sensitive codes fills
                // one variable. Other codes are ignored, and a code with no entry leaves its
                // parameter as an empty string. If a code appears more than once, the last
                // matching entry in the list wins, because each match overwrites the variable.
                foreach (var item in objOrder.statusUpdateDate) {
                    if (item.status == "CREATED") 
{
                        // Date and time are split by "\n", so the cell shows two lines: first the
                        // date as dd-MM-yyyy, then the time as HH:mm:ss on a 24-hour clock.
                        dtNovo = item.updateDate.ToString("dd-MM-yyyy") + "\n" + item.updateDate.ToString("HH:mm:ss");
          
            }
                    else if (item.status == "APPROVED")
                {
                        dtAprovado = item.updateDate.ToString("dd-MM-yyyy") + "\n" + item.updateDate.ToString("HH:mm:ss");
                }
                    else if (item.status == "INVOICED")
                {
                        dtFaturado = item.updateDate.ToString("dd-MM-yyyy") + "\n" + item.updateDate.ToString("HH:mm:ss");
                }
                    else if (item.status == "SHIPPED")
                {
                        dtEnviado = item.updateDate.ToString("dd-MM-yyyy") + "\n" + item.updateDate.ToString("HH:mm:ss");
                }
                    else if (item.status == "COMPLETED")
                {
                        dtEntregue = item.updateDate.ToString("dd-MM-yyyy") + "\n" + item.updateDate.ToString("HH:mm:ss");
                }
                    else if (item.status == "CANCELED")
                {
                        // The cancellation text stays on a single line, with a label in front and
                        // a space between date and time, so it reads as a standalone notice.
                        Cancelado = "CANCELADO EM: " + item.updateDate.ToString("dd-MM-yyyy") + " " + item.updateDate.ToString("HH:mm:ss");
                }
                }

                // All six parameters are set even when empty, so the report always receives a
                // value for each name it declares.
                Microsoft.Reporting.WinForms.ReportParameter pDtNovo = new Microsoft.Reporting.WinForms.ReportParameter("dtNovo", dtNovo);
                rptvRelatorio.LocalReport.SetParameters(pDtNovo);

                Microsoft.Reporting.WinForms.ReportParameter pDtAprovado = new Microsoft.Reporting.WinForms.ReportParameter("dtAprovado", dtAprovado);
                rptvRelatorio.LocalReport.SetParameters(pDtAprovado);

                Microsoft.Reporting.WinForms.ReportParameter pDtFaturado = new Microsoft.Reporting.WinForms.ReportParameter("dtFaturado", dtFaturado);
                rptvRelatorio.LocalReport.SetParameters(pDtFaturado);

                Microsoft.Reporting.WinForms.ReportParameter pDtEnviado = new Microsoft.Reporting.WinForms.ReportParameter("dtEnviado", dtEnviado);
                rptvRelatorio.LocalReport.SetParameters(pDtEnviado);

                Microsoft.Reporting.WinForms.ReportParameter pDtEntregue = new Microsoft.Reporting.WinForms.ReportParameter("dtEntregue", dtEntregue);
                rptvRelatorio.LocalReport.SetParameters(pDtEntregue);

                Microsoft.Reporting.WinForms.ReportParameter pCancelado = new Microsoft.Reporting.WinForms.ReportParameter("cancelado", Cancelado);
                rptvRelatorio.LocalReport.SetParameters(pCancelado);

                // Rendering happens only after every data source and parameter is in place. The
                // modal dialog then stays open until the user closes it.
                rptvRelatorio.LocalReport.Refresh();
                 this.ShowDialog();

             }
             catch (Exception ex)
             {
                 NG_Funcoes.gravaErro(ex.ToString(), con);
                 MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
         }

        /// <summary>
        /// Lists CL_RelPgtoNotaNfe rows through the "dsRelPgto" dataset under a small header of
        /// company name, CNPJ and logo. Like the first overload, it looks the company up itself and
        /// closes the form when the lookup returns null.
        /// </summary>
        internal void ShowDialog(List<CL_RelPgtoNotaNfe> objListRel)
       {
           try 
	       {
               CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);
               if (objEmpresa != null)
               {
                   rptvRelatorio.LocalReport.EnableExternalImages = true;
                   rptvRelatorio.LocalReport.ReportEmbeddedResource = @"BRISATEC.RDLC.rptvPgtoNotaNfe.rdlc";

                   //DATA SOURCE
                   Microsoft.Reporting.WinForms.ReportDataSource dataSourceDupre = new Microsoft.Reporting.WinForms.ReportDataSource("dsRelPgto", objListRel);

                   //PARAMETROS
                   Microsoft.Reporting.WinForms.ReportParameter pEmpNOme = new Microsoft.Reporting.WinForms.ReportParameter("emp_nome", objEmpresa.emp_nome);
                   // The CNPJ is passed alone here, without the state registration or label that
                   // the first overload adds.
                   Microsoft.Reporting.WinForms.ReportParameter pEmpCgc = new Microsoft.Reporting.WinForms.ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                   Microsoft.Reporting.WinForms.ReportParameter pEmpImg = new Microsoft.Reporting.WinForms.ReportParameter("img", objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg");
               
                   // Clearing before adding leaves "dsRelPgto" as the only bound source, whatever
                   // a previous call on this viewer had added.
                   rptvRelatorio.LocalReport.DataSources.Clear();
                   rptvRelatorio.LocalReport.DataSources.Add(dataSourceDupre);

                   rptvRelatorio.LocalReport.SetParameters(pEmpNOme);
                   rptvRelatorio.LocalReport.SetParameters(pEmpImg);
                   rptvRelatorio.LocalReport.SetParameters(pEmpCgc);
                   
                   rptvRelatorio.LocalReport.Refresh();
                   this.ShowDialog();
               }
               else
               {
                   MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                   Close();
               }
           }
           catch (Exception ex)
           {
               NG_Funcoes.gravaErro(ex.ToString(), con);
               MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
       }

        /// <summary>
        /// Lists CL_Movest rows for one participant over a date range through the "dsMovest"
        /// dataset. The header carries company name, participant and range. The company comes from
        /// the caller and is not checked for null, so a null objEmpresa fails inside the try.
        /// </summary>
        internal void ShowDialog(List<CL_Movest> objListMovest, CL_Empresa objEmpresa, DateTime datai, DateTime dataf, CL_Particip objParticip)
        {
            try
            {
                // p_codNome is used as it stands after the fixed "Fornecedor: " label. A null
                // objParticip throws here and lands in the catch.
                string tipo = "Fornecedor: "+objParticip.p_codNome;
                // Unlike the other three overloads, this one does not enable external images
                // before choosing the report.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = @"BRISATEC.RDLC.rptvRelatComprasFornecedor.rdlc";
                //PARAMETROS
                Microsoft.Reporting.WinForms.ReportParameter pEmpNOme = new Microsoft.Reporting.WinForms.ReportParameter("emp_nome", objEmpresa.emp_nome);
                Microsoft.Reporting.WinForms.ReportParameter pTipNome = new Microsoft.Reporting.WinForms.ReportParameter("tipo", tipo);
                // The img parameter receives emp_foto as it stands, without the folder prefix and
                // ".jpg" extension that the other overloads add.
                Microsoft.Reporting.WinForms.ReportParameter pEmpImg = new Microsoft.Reporting.WinForms.ReportParameter("img", objEmpresa.emp_foto);
                // Both dates go through ToShortDateString and are joined by " à ", giving a
                // start-to-end range in the current culture's short date format.
                Microsoft.Reporting.WinForms.ReportParameter pData = new Microsoft.Reporting.WinForms.ReportParameter("data", datai.ToShortDateString() + " à " + dataf.ToShortDateString());
                //DATA SOURCE
                Microsoft.Reporting.WinForms.ReportDataSource dataSourceMovest = new Microsoft.Reporting.WinForms.ReportDataSource("dsMovest", objListMovest);
                
                // Clearing first makes "dsMovest" the only bound source, even when the same viewer
                // was filled by an earlier call.
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(dataSourceMovest);

                rptvRelatorio.LocalReport.SetParameters(pEmpNOme);
                rptvRelatorio.LocalReport.SetParameters(pEmpImg);
                rptvRelatorio.LocalReport.SetParameters(pTipNome);
                rptvRelatorio.LocalReport.SetParameters(pData);
                
                rptvRelatorio.LocalReport.Refresh();
                this.ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors follow the same path as the other overloads: the full text is logged over
                // con and then shown in a message box.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
