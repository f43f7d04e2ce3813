/*
 * Fills the form's report viewer from one of several embedded report layouts (a delivery order
 * slip, a delivery order list, a transfer request, kart race reports, a service summary and a
 * price table) and then shows it. Each overload takes the same path: it gets company data, either
 * fetched through the shared connection `con` or passed in by the caller, enables external images,
 * picks the embedded layout, sets parameters and data sources on `LocalReport`, refreshes, and
 * opens the form modally through the inherited parameterless `ShowDialog`. The delivery order
 * overload can instead send copies straight to a printer without showing the form. Any exception
 * is logged through the same connection and shown in a message box.
 */
using Microsoft.Reporting.WinForms;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Renders a single order slip. When `impAut` is "S" it prints `qtdeVias` copies and never
        /// shows the form, and in every other case it shows the report modally. The company record
        /// is needed for the layout choice, the header parameters and the logo path, so a missing
        /// record stops the method before any report work begins.
        /// </summary>
        internal void ShowDialog(CLASSE.CL_Pedido objPedido, string impAut, int qtdeVias)
        {
            try
            {
                NG_Empresa objNEmpresa = new NG_Empresa();
                // Returns null when no company is found, which leads to the error message and
                // `Close` in the else branch.
                CLASSE.CL_Empresa objEmpresa = objNEmpresa.buscaEmpresa(this.con);
                if (objEmpresa != null)
                {
                    // Enabled before rendering so that the "img" parameter can point at a logo
                    // file on disk.
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    // Exact string comparison on the emitter value: one value selects a second
                    // order layout, another selects a third, and any other value, null included,
                    // falls back to the default delivery layout.
                    if (objEmpresa.emp_emissor == "BELTAVIK")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPedidoDelivery2.rdlc";
                    }
                    else if (objEmpresa.emp_emissor == "CALTETRA")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPedidoCalteTra.rdlc";
                    }
                    else
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPedidoDelivery.rdlc";

                    ReportParameter p1 = new ReportParameter("emp_nome", objEmpresa.emp_fantas);
                    ReportParameter p4 = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                    // Joins the address as street, number, city and state, for example "Rua X,
                    // 120, Cidade/UF". A null part becomes an empty string, so the separators
                    // remain.
                    ReportParameter p3 = new ReportParameter("emp_cida", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + ", " + objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                    ReportParameter p5 = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                    
                    // The logo path is the folder, the fixed subfolder "dorlanex\" and the photo
                    // name plus ".jpg". The folder value must already end with a separator,
                    // because nothing is inserted before "dorlanex". The report can load this file
                    // only because external images were enabled above.
                    ReportParameter p2 = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");
                    
                    // The order date uses the current culture's short date pattern, and `p_hora`
                    // is appended as it stands after one space.
                    ReportParameter p6 = new ReportParameter("data", objPedido.p_data.ToShortDateString() + " " + objPedido.p_hora);
                    ReportParameter p7 = new ReportParameter("nome", objPedido.p_clinom);
                    ReportParameter p8 = new ReportParameter("telefone", objPedido.p_obs5);
                    ReportParameter p9 = new ReportParameter("entrega", objPedido.p_obs1);
                    // The street and the extra address line are joined by a single space. `p_lin2`
                    // and `p_lin1` feed the "referencia" and "obs" fields below.
                    ReportParameter p10 = new ReportParameter("endereco", objPedido.p_cliend + " " + objPedido.p_lin3);
                    ReportParameter p11 = new ReportParameter("bairro", objPedido.p_iest);
                    ReportParameter p12 = new ReportParameter("referencia", objPedido.p_lin2);
                    ReportParameter p13 = new ReportParameter("obs", objPedido.p_lin1);
                    // The two payment text fields are joined with a space, so if one is empty the
                    // parameter is left with a stray leading or trailing space.
                    ReportParameter p14 = new ReportParameter("pagamento", objPedido.p_obs2 + " " + objPedido.p_obs3);

                    ReportParameter p15 = new ReportParameter("p_lin4", objPedido.p_lin4);

                    // Only the exact empty string yields a blank delivery date. Any other value is
                    // parsed twice, once for the date part and once for the time part, and a value
                    // that can't be parsed throws a FormatException that ends in the catch block
                    // below. A null value goes to `Convert.ToDateTime`, which returns
                    // `DateTime.MinValue` for null.
                    String dtEntrega = objPedido.p_dtentr != "" ? (Convert.ToDateTime(objPedido.p_dtentr).ToShortDateString() + " " + Convert.ToDateTime(objPedido.p_dtentr).ToShortTimeString()) : "";
                    ReportParameter pDtEntrega = new ReportParameter("dtentrega", dtEntrega);

                    ReportParameter p19 = new ReportParameter("cupom", objPedido.p_cupom);
                    // `ToString` uses the current culture, so the discount reaches the report
                    // formatted with the local decimal separator.
                    ReportParameter p18 = new ReportParameter("desconto", objPedido.p_desc1.ToString());

                    ReportParameter p20 = new ReportParameter("sequencia", objPedido.p_sequencia.ToString());

                    // A flag that defaults to "N" and becomes "S" only for one specific emitter
                    // value. The layout reads it as text.
                    String qtde = "N";
                    if(objEmpresa.emp_emissor == "HAMBURGUERIA")
                    {
                        qtde = "S";
                    }

                    ReportParameter pQtde = new ReportParameter("qtde", qtde);

                    // Each parameter is set with its own call. Every name must match a parameter
                    // that the chosen layout declares.
                    rptvRelatorio.LocalReport.SetParameters(p15);
                    rptvRelatorio.LocalReport.SetParameters(pDtEntrega);
                    rptvRelatorio.LocalReport.SetParameters(p1);
                    rptvRelatorio.LocalReport.SetParameters(p4);
                    rptvRelatorio.LocalReport.SetParameters(p3);
                    rptvRelatorio.LocalReport.SetParameters(p5);
                    rptvRelatorio.LocalReport.SetParameters(p6);
                    rptvRelatorio.LocalReport.SetParameters(p7);
                    rptvRelatorio.LocalReport.SetParameters(p8);
                    rptvRelatorio.LocalReport.SetParameters(p9);
                    rptvRelatorio.LocalReport.SetParameters(p10);
                    rptvRelatorio.LocalReport.SetParameters(p14);
                    rptvRelatorio.LocalReport.SetParameters(p2);
                    rptvRelatorio.LocalReport.SetParameters(p11);
                    rptvRelatorio.LocalReport.SetParameters(p12);
                    rptvRelatorio.LocalReport.SetParameters(p13);
                    rptvRelatorio.LocalReport.SetParameters(p19);
                    rptvRelatorio.LocalReport.SetParameters(p18);
                    rptvRelatorio.LocalReport.SetParameters(pQtde);
                    rptvRelatorio.LocalReport.SetParameters(p20);
                    
                    // The product subtotal is built from the order lines and not read from the
                    // order. For example, lines of 10.5 × 2 and 4 × 3 give 21 + 12 = 33.
                    double totProd = 0;

                    // An empty line list leaves the subtotal at 0. A null `pedidos` throws, and
                    // the exception is caught below.
                    foreach (CLASSE.CL_Pedidos item in objPedido.pedidos)
                        totProd += item.ped_preco * item.ped_qtdade;

                    ReportParameter p16 = new ReportParameter("totProd", totProd.ToString());
                    ReportParameter p17 = new ReportParameter("totAdic", objPedido.p_desace.ToString());
                    ReportParameter pFrete = new ReportParameter("totEntrega", objPedido.p_frete.ToString());

                    // The grand total comes from the stored `p_total` and is not recomputed from
                    // subtotal, extras and delivery fee, so the printed parts may not add up to
                    // it.
                    ReportParameter pTotPed = new ReportParameter("totPed", objPedido.p_total.ToString());

                    // The change amount is passed as the raw text kept in `p_obs4`.
                    ReportParameter pTroco = new ReportParameter("troco", objPedido.p_obs4);

                    rptvRelatorio.LocalReport.SetParameters(p16);
                    rptvRelatorio.LocalReport.SetParameters(p17);
                    rptvRelatorio.LocalReport.SetParameters(pFrete);
                    rptvRelatorio.LocalReport.SetParameters(pTotPed);
                    rptvRelatorio.LocalReport.SetParameters(pTroco);

                    // The order lines themselves are the "dsPedido" rows, so the same list drives
                    // both the item table and the subtotal above.
                    ReportDataSource ds = new ReportDataSource("dsPedido", objPedido.pedidos);
                    this.rptvRelatorio.LocalReport.DataSources.Add(ds);

                    // Called only after every parameter and the data source are in place, so that
                    // the viewer renders with the full set.
                    this.rptvRelatorio.LocalReport.Refresh();

                    // With `qtdeVias` at 0 or below the loop doesn't run, so nothing is printed
                    // and the form is never shown. Each copy builds a fresh printer object over
                    // the same `LocalReport`.
                    if (impAut == "S")
                    {
                        for (int i = 0; i < qtdeVias; i++)
                        {
                            global::AutoPrintCls print = new global::AutoPrintCls(rptvRelatorio.LocalReport);
                            print.Print();
                        }
                    }
                    else
                        this.ShowDialog();
                }
                else
                {
                    // The form is closed here because no report was loaded to display.
                    MessageBox.Show("Não foi possível buscar os dados da empresa", @"ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Logs the full exception text through the shared connection first, then shows the
                // same text to the user. The form is not closed here.
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show(@"ERRO: " + ex.ToString(), @"ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows a list of delivery orders as one report. `tipo` is accepted but never read. Only
        /// the company header parameters are set, and the orders themselves form the data source.
        /// </summary>
        internal void ShowDialog(List<CLASSE.CL_Pedido> objListPedido, String tipo)
        {
            try
            {
                NG_Empresa objNEmpresa = new NG_Empresa();
                CLASSE.CL_Empresa objEmpresa = objNEmpresa.buscaEmpresa(this.con);
                if (objEmpresa != null)
                {
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    // A single fixed layout is used here, with no choice by emitter.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRelDelivery.rdlc";

                    // Unlike the order slip, this header uses `emp_nome` rather than `emp_fantas`
                    // and carries the e-mail address instead of the address and phone.
                    ReportParameter p1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter p4 = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                    ReportParameter p2 = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");
                    ReportParameter p6 = new ReportParameter("emp_email", objEmpresa.emp_email);

                    rptvRelatorio.LocalReport.SetParameters(p1);
                    rptvRelatorio.LocalReport.SetParameters(p6);
                    rptvRelatorio.LocalReport.SetParameters(p4);
                    rptvRelatorio.LocalReport.SetParameters(p2);

                    // The whole order list is bound under the same "dsPedido" name that the slip
                    // layout uses, but here it feeds the list layout.
                    ReportDataSource ds = new ReportDataSource("dsPedido", objListPedido);
                    this.rptvRelatorio.LocalReport.DataSources.Add(ds);

                    this.rptvRelatorio.LocalReport.Refresh();

                    // Blocks until the user closes the viewer.
                    this.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", @"ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show(@"ERRO: " + ex.ToString(), @"ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows a transfer request using a company record supplied by the caller, so no lookup is
        /// done and `objEmpresa` must not be null. The layout takes two data sources, the products
        /// to transfer and the participants for freight, plus header values taken from the transfer
        /// note.
        /// </summary>
        internal void ShowDialog(List<CLASSE.CL_ProdTransferencia> objListProdTransf, CLASSE.CL_Empresa objEmpresa, CLASSE.CL_NotaTransferencia objNotaTransfImpressao, List<CLASSE.CL_Particip> objListParticipFrete)
        {
            try
            {
                // Set before the layout and parameters so that the logo file path given in "img"
                // can be loaded.
                rptvRelatorio.LocalReport.EnableExternalImages = true;
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvSolicitacaoFab.rdlc";
                ReportParameter p1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter p4 = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                ReportParameter p2 = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");
                // This address format uses " - " between the number and the city, unlike the ", "
                // used on the order slip.
                ReportParameter p5 = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_cida + "/" + objEmpresa.emp_est);

                // A missing participant or branch object becomes an empty string rather than a
                // null dereference.
                ReportParameter p10 = new ReportParameter("cliente", objNotaTransfImpressao.particip != null ? objNotaTransfImpressao.particip.p_nome : "");
                ReportParameter p11 = new ReportParameter("filial", objNotaTransfImpressao.filial != null ? objNotaTransfImpressao.filial.f_nome : "");
                // An unset date prints blank: `DateTime.MinValue` formats as "01/01/0001" under a
                // day/month/year short pattern, and that exact text is replaced by "". Under a
                // culture with another pattern the comparison doesn't match and the minimum date
                // is printed.
                ReportParameter p12 = new ReportParameter("envio", objNotaTransfImpressao.n_dtsol.ToShortDateString() == "01/01/0001" ? "" : objNotaTransfImpressao.n_dtsol.ToShortDateString());
                ReportParameter p13 = new ReportParameter("pedido", objNotaTransfImpressao.n_pedido.ToString());
                // A null note is turned into an empty string before it reaches the report.
                ReportParameter p15 = new ReportParameter("obs", objNotaTransfImpressao.n_obs != null ? objNotaTransfImpressao.n_obs : "");
                // The royalty value is sent as culture-formatted text, the same as the order
                // number above.
                ReportParameter p14 = new ReportParameter("royalt", objNotaTransfImpressao.n_royalt.ToString());

                rptvRelatorio.LocalReport.SetParameters(p1);
                rptvRelatorio.LocalReport.SetParameters(p5);
                
                rptvRelatorio.LocalReport.SetParameters(p4);
                rptvRelatorio.LocalReport.SetParameters(p2);
                rptvRelatorio.LocalReport.SetParameters(p10);
                rptvRelatorio.LocalReport.SetParameters(p11);
                rptvRelatorio.LocalReport.SetParameters(p12);
                rptvRelatorio.LocalReport.SetParameters(p13);
                rptvRelatorio.LocalReport.SetParameters(p14);
                rptvRelatorio.LocalReport.SetParameters(p15);

                // Both data source names must match the datasets declared in the solicitation
                // layout.
                ReportDataSource ds = new ReportDataSource("dsSolicita", objListProdTransf);
                this.rptvRelatorio.LocalReport.DataSources.Add(ds);

                ReportDataSource ds2 = new ReportDataSource("dsParticip", objListParticipFrete);
                this.rptvRelatorio.LocalReport.DataSources.Add(ds2);

                this.rptvRelatorio.LocalReport.Refresh();

                // Same as `this.ShowDialog()`: it resolves to the inherited parameterless overload
                // and opens the form modally.
                ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show(@"ERRO: " + ex.ToString(), @"ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows a kart race report. `tipo` selects the layout: "S" is the summary, which adds the
        /// "dsGrid" source; "MV" adds the "periodo" parameter; "VP" is the per-pilot count; and any
        /// other value gives the analytic layout. Every variant gets the same company header and
        /// the "dsCorrida" rows. `periodo` is used only for "MV", and `objListGrid` only for "S".
        /// </summary>
        internal void ShowDialog(List<CLASSE.CL_MovCorrida> objListCorrida, List<CLASSE.CL_MovCorrida> objListGrid, String periodo, string tipo)
        {
            try
            {
                NG_Empresa objNEmpresa = new NG_Empresa();
                CLASSE.CL_Empresa objEmpresa = objNEmpresa.buscaEmpresa(this.con);
                if (objEmpresa != null)
                {
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    // Each branch clears the data sources right after choosing its layout, so that
                    // only the sources added after this point reach the viewer.
                    if (tipo == "S")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvCorridaKart.rdlc";
                        // The grid source is added after `Clear`, which lets it sit next to
                        // "dsCorrida" added further down.
                        rptvRelatorio.LocalReport.DataSources.Clear();

                        ReportDataSource ds2 = new ReportDataSource("dsGrid", objListGrid);
                        this.rptvRelatorio.LocalReport.DataSources.Add(ds2);
                    }
                    else if(tipo == "MV")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvCorridaKartMelhorVolta.rdlc";
                        rptvRelatorio.LocalReport.DataSources.Clear();

                        // The period parameter is set only in this branch, because only the
                        // best-lap layout receives it here.
                        ReportParameter p7 = new ReportParameter("periodo", periodo);
                        rptvRelatorio.LocalReport.SetParameters(p7);
                    }
                    else if (tipo == "VP")
                    {
                        // This branch adds nothing beyond clearing. It relies on the shared header
                        // and the "dsCorrida" source below.
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvCorridaKartQtdePiloto.rdlc";
                        rptvRelatorio.LocalReport.DataSources.Clear();
                    }
                    else
                    {
                        // The fallback for any `tipo` not listed above, including null and the
                        // empty string.
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvCorridaKartAnalitica.rdlc";
                        rptvRelatorio.LocalReport.DataSources.Clear();
                    }

                    ReportParameter p1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter p4 = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                    ReportParameter p2 = new ReportParameter("emp_fantas", objEmpresa.emp_fantas);
                    // This address also includes the district, for example "Rua X, 120 - Centro,
                    // Cidade/UF".
                    ReportParameter p3 = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_bairro + ", " + objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                    ReportParameter p5 = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                    ReportParameter p6 = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");

                    rptvRelatorio.LocalReport.SetParameters(p1);
                    rptvRelatorio.LocalReport.SetParameters(p4);
                    rptvRelatorio.LocalReport.SetParameters(p2);
                    rptvRelatorio.LocalReport.SetParameters(p3);
                    rptvRelatorio.LocalReport.SetParameters(p5);
                    rptvRelatorio.LocalReport.SetParameters(p6);

                    // Added after the branch's `Clear`, so for "S" the report ends up with two
                    // sources and for the other types with one.
                    ReportDataSource ds = new ReportDataSource("dsCorrida", objListCorrida);
                    this.rptvRelatorio.LocalReport.DataSources.Add(ds);
                    
                    this.rptvRelatorio.LocalReport.Refresh();

                    // Shown only when the company lookup succeeded. Otherwise the else branch
                    // closes the form.
                    this.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", @"ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
            }
            catch(Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show(@"ERRO: " + ex.ToString(), @"ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows a service summary for a date range, using a company record passed in by the
        /// caller, so there is no lookup or null check on it. The range is used only as display
        /// text, and the list is expected to be filtered already.
        /// </summary>
        internal void ShowDialog(List<CLASSE.CL_Servico> objListServico, CLASSE.CL_Empresa objEmpresa, DateTime dataI, DateTime dataF)
        {
            try
            {
                // Here the layout is assigned before external images are enabled. Both are in
                // place before `Refresh`, which is the point where images are loaded.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvServicoSimpl.rdlc";
                rptvRelatorio.LocalReport.EnableExternalImages = true;
                ReportParameter p1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter p4 = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                ReportParameter p3 = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");
                // Period text is built from the start date's short form, " à " and the end date's
                // short form, in the current culture.
                ReportParameter p5 = new ReportParameter("periodo", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());

                rptvRelatorio.LocalReport.SetParameters(p1);
                rptvRelatorio.LocalReport.SetParameters(p4);
                rptvRelatorio.LocalReport.SetParameters(p3);
                rptvRelatorio.LocalReport.SetParameters(p5);

                ReportDataSource ds = new ReportDataSource("dsServico", objListServico);
                // Cleared before adding, so that the "dsServico" source is the only one bound to
                // the layout.
                this.rptvRelatorio.LocalReport.DataSources.Clear();
                this.rptvRelatorio.LocalReport.DataSources.Add(ds);

                this.rptvRelatorio.LocalReport.Refresh();

                ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show(@"ERRO: " + ex.ToString(), @"ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows a price table built from stock items. `tabela` and `ordem` are only passed to the
        /// layout as text parameters and don't filter or sort the list here.
        /// </summary>
        internal void ShowDialog(List<CLASSE.CL_Est> objListEst, int tabela, string ordem)
        {
            try
            {
                NG_Empresa objNEmpresa = new NG_Empresa();
                CLASSE.CL_Empresa objEmpresa = objNEmpresa.buscaEmpresa(this.con);

                if (objEmpresa != null)
                {
                    // The company lookup comes first, and this layout is loaded only after it
                    // returns a record.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvTabelaPreco.rdlc";
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    ReportParameter p1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter p4 = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                    ReportParameter p2 = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");
                    // The table number becomes its decimal text, so 2 becomes "2".
                    ReportParameter p5 = new ReportParameter("tabela", tabela.ToString());
                    ReportParameter p6 = new ReportParameter("ordem", ordem);

                    rptvRelatorio.LocalReport.SetParameters(p1);
                    rptvRelatorio.LocalReport.SetParameters(p4);
                    rptvRelatorio.LocalReport.SetParameters(p2);
                    rptvRelatorio.LocalReport.SetParameters(p5);
                    rptvRelatorio.LocalReport.SetParameters(p6);

                    ReportDataSource ds = new ReportDataSource("dsEst", objListEst);
                    // The viewer is cleared first, so "dsEst" ends up as its only data source.
                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(ds);

                    this.rptvRelatorio.LocalReport.Refresh();

                    this.ShowDialog();
                }
                else
                {
                    // Same failure path as the other overloads: the user is told the company data
                    // could not be loaded, and the form closes without showing a report.
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show(@"ERRO: " + ex.ToString(), @"ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
