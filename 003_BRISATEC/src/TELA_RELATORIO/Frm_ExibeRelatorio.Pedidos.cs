/*
 * Each overload picks an embedded RDLC layout for rptvRelatorio's local report, passes company
 * data and options as report parameters, binds one or more in-memory lists as data sources,
 * refreshes, and then shows the form modally. The choice of layout comes from a company's emissor,
 * a comanda flag or a tiporel code. Some branches reshape the rows before binding, by grouping
 * consecutive rows, summing quantities or keeping a top five. The company record comes either from
 * the caller or from NG_Empresa.buscaEmpresa using the form's con field. Any exception is logged
 * through NG_Funcoes.gravaErro and shown in a message box instead of being rethrown.
 */
using CLASSE;
using Microsoft.Reporting.WinForms;
using Microsoft.Win32;
using NEGOCIO;
using RJCodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Builds and shows the order report for the given company. Companies whose emissor is not
        /// "DALVITO" get either the cost listing (comanda "N") or a reprinted ticket. "DALVITO"
        /// gets its own layout plus a per-client summary.
        /// </summary>
        internal void ShowDialog(List<CL_Pedidos> objListRelPedidos, CL_Empresa objEmpresa, string comanda)
        {
            // Everything up to the modal display runs inside one try, so a bad parameter name, a
            // missing resource or a null field stops the report before the form opens.
            try
            {
                // The emissor check is made twice: here to choose the layout, and again after
                // binding to decide whether the per-client summary source is added.
                if (objEmpresa.emp_emissor != "DALVITO")
                {
                    if (comanda == "N")
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPesqPedidosDataCusto.rdlc";
                    else
                    {
                        // novo defaults to "N" and becomes "S" only on a Yes answer, so closing
                        // the prompt any other way still prints without the total.
                        string novo = "N";
                        DialogResult dialogResult = MessageBox.Show("Imprimir Total?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                            novo = "S";
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvReimprimeComanda.rdlc";
                        // The parameter is set after ReportEmbeddedResource because LocalReport
                        // checks parameter names against the chosen report definition; setting one
                        // the layout lacks throws and lands in the catch.
                        ReportParameter param = new ReportParameter("imprimeTotal", novo);
                        rptvRelatorio.LocalReport.SetParameters(param);
                    }
                }
                else
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPesqPedidosDataDalvito.rdlc";
                // The source is created here but bound only after the parameters are set; the name
                // "dsPedidos" must match the dataset name inside each of the three layouts.
                ReportDataSource ds = new ReportDataSource("dsPedidos", objListRelPedidos);
                ReportParameter param1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                rptvRelatorio.LocalReport.SetParameters(param1);
                // The address is joined as "street, number - city/state", for example "Rua A, 10 -
                // Cidade/UF".
                ReportParameter param3 = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                rptvRelatorio.LocalReport.SetParameters(param3);
                ReportParameter param5 = new ReportParameter("img", objEmpresa.emp_foto);
                rptvRelatorio.LocalReport.SetParameters(param5);
                // Clearing first drops any sources left from an earlier call on this form, so only
                // dsPedidos (and dsPedidos2 below) are bound.
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(ds);
                if (objEmpresa.emp_emissor == "DALVITO")
                {
                    // Builds one summary row per client, holding only ped_clinome, ped_total and
                    // ped_totEst, which the layout reads as "dsPedidos2".
                    List<CL_Pedidos> objListRelPedidos2 = new List<CL_Pedidos>();
                    CL_Pedidos rel = null;
                    string clienteAtual = "";
                    int j = 0;
                    // Sorting by client name puts every row of a client next to each other, which
                    // the grouping loop below needs: it closes a group whenever the name changes.
                    objListRelPedidos = (from o in objListRelPedidos
                                         orderby o.ped_clinome
                                         select o).ToList();
                    // An empty list never enters the loop, so dsPedidos2 is bound empty.
                    foreach (CL_Pedidos cl in objListRelPedidos)
                    {
                        // The empty clienteAtual marks the first row, which opens the first group
                        // without adding anything to the output yet.
                        if (clienteAtual == "")
                        {
                            rel = new CL_Pedidos();
                            rel.ped_clinome = cl.ped_clinome;
                            clienteAtual = cl.ped_clinome;
                            rel.ped_total = rel.ped_total + cl.ped_total;
                            // Each row adds vlcust * (vistex / 100) * qtdade, plus its total,
                            // minus qtdade * vlcust. For vlcust 10, vistex 100, qtdade 2 and total
                            // 30 that is 20 + 30 - 20 = 30.
                            rel.ped_totEst = rel.ped_totEst + (cl.ped_vlcust * (cl.ped_vistex / 100) * cl.ped_qtdade) + cl.ped_total - (cl.ped_qtdade * cl.ped_vlcust);
                        }
                        else if (clienteAtual == cl.ped_clinome)
                        {
                            rel.ped_total = rel.ped_total + cl.ped_total;
                            rel.ped_totEst = rel.ped_totEst + (cl.ped_vlcust * (cl.ped_vistex / 100) * cl.ped_qtdade) + cl.ped_total - (cl.ped_qtdade * cl.ped_vlcust);
                        }
                        else
                        {
                            // A new client name means the previous group is complete, so it is
                            // stored before a fresh summary row is started for this client.
                            objListRelPedidos2.Add(rel);
                            rel = new CL_Pedidos();
                            rel.ped_clinome = cl.ped_clinome;
                            clienteAtual = cl.ped_clinome;
                            rel.ped_total = rel.ped_total + cl.ped_total;
                            rel.ped_totEst = rel.ped_totEst + (cl.ped_vlcust * (cl.ped_vistex / 100) * cl.ped_qtdade) + cl.ped_total - (cl.ped_qtdade * cl.ped_vlcust);
                        }
                        // j counts processed rows; on the last one the open group is stored,
                        // because no later name change would add it.
                        j++;
                        if (j == objListRelPedidos.Count)
                            objListRelPedidos2.Add(rel);
                    }
                    ReportDataSource ds2 = new ReportDataSource("dsPedidos2", objListRelPedidos2);
                    rptvRelatorio.LocalReport.DataSources.Add(ds2);
                }
                rptvRelatorio.LocalReport.Refresh();
                // Calls the parameterless Form.ShowDialog, so this method returns only after the
                // user closes the report.
                ShowDialog();
            }
            catch (Exception err)
            {
                // The error is logged with the form's connection and then shown in full, stack
                // trace included.
                NG_Funcoes.gravaErro(err.ToString(), this.con);
                MessageBox.Show("ERRO: " + err.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike the other overloads, this one takes the connection as an argument and logs errors
        /// with it instead of the form's con field.
        /// </summary>
        internal void ShowDialog(List<CL_Pedido> objListPedido, CL_Empresa objEmpresa, string tipo, string exibeDupl, string con)
        {
            try
            {
                // "LISTAGEM" selects the plain list layout, which receives only exibeDupl (under
                // the parameter name exibeMesa); any other tipo gets the per-city layout with the
                // company name, image and flags.
                if (tipo == "LISTAGEM")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPesqPedidosData.rdlc";
                    ReportParameter paramExib = new ReportParameter("exibeMesa", exibeDupl);
                    rptvRelatorio.LocalReport.SetParameters(paramExib);
                }
                else
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPedidosPorCidade.rdlc";
                    ReportParameter param1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter param2 = new ReportParameter("img", objEmpresa.emp_foto);
                    // The same exibeDupl value is passed here under the name "exibeDupl", which is
                    // what the per-city layout defines.
                    ReportParameter paramExib = new ReportParameter("exibeDupl", exibeDupl);
                    rptvRelatorio.LocalReport.SetParameters(paramExib);
                    rptvRelatorio.LocalReport.SetParameters(param1);
                    rptvRelatorio.LocalReport.SetParameters(param2);
                    // Order notes are shown ("S") only for the emissor "EXCLUSIVE"; every other
                    // company gets "N".
                    string exibeObsped = "N";
                    if (objEmpresa.emp_emissor == "EXCLUSIVE")
                        exibeObsped = "S";
                    ReportParameter param3 = new ReportParameter("obsped", exibeObsped);
                    rptvRelatorio.LocalReport.SetParameters(param3);
                }
                // Both layouts read their rows from the dataset named "dsPedido", the singular
                // form used by this overload.
                ReportDataSource ds = new ReportDataSource("dsPedido", objListPedido);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(ds);
                rptvRelatorio.LocalReport.Refresh();
                ShowDialog();
            }
            catch (Exception err)
            {
                NG_Funcoes.gravaErro(err.ToString(), con);
                MessageBox.Show("ERRO: " + err.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Dispatches on tiporel to one of many layouts. Chart branches may replace objListPedidos
        /// with a grouped list and add a "dsTot" top-five source. At the end, common parameters and
        /// "dsPedidos" are set for every layout.
        /// </summary>
        internal void ShowDialog(List<CL_Pedidos> objListPedidos, string datai, string dataf, string tiporel, string wordem, string agrup, string email, string nome, List<CL_Pedidos> objListParticipZerado, string vendCli, string nomeCliente, string exibeGrafico, double totalDevol, List<CL_Pedidos> objListPedidosDevol)
        {
            try
            {
                // The company is loaded here, not passed in; when it comes back null the user is
                // told and the form closes without showing a report.
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(this.con);
                if (objEmpresa != null)
                {
                    List<CL_Pedidos> objListPedidosGraph = new List<CL_Pedidos>();
                    // The pie branch merges rows by group and subgroup and charts the five largest
                    // quantities.
                    if (tiporel == "PIZZA")
                    {
                        List<CL_Pedidos> objListPedidosGraph2 = new List<CL_Pedidos>();
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvGrafPizzaVdasPed.rdlc";
                        // The sort key is read by property name through reflection, so renaming
                        // est_nsgrup in CL_Pedidos fails only when this report runs.
                        objListPedidosGraph2 = (from x in objListPedidos
                                                orderby typeof(CL_Pedidos).GetProperty("est_nsgrup").GetValue(x, null) descending
                                                select x).ToList<CL_Pedidos>();
                        CL_Pedidos objOld = null;
                        int i = 0;
                        // Runs of rows with the same est_ngrupo and est_nsgrup collapse into the
                        // first row of the run, which collects the quantities. For example
                        // (G1,S2,3),(G1,S2,4),(G1,S1,5) become (G1,S2,7),(G1,S1,5).
                        foreach (CL_Pedidos obj in objListPedidosGraph2)
                        {
                            if (i == 0)
                            {
                                objOld = obj;
                            }
                            else if (obj.est_ngrupo == objOld.est_ngrupo)
                            {
                                // Rows of one subgroup are adjacent only because of the sort
                                // above; a group change or a subgroup change closes the current
                                // run.
                                if (obj.est_nsgrup == objOld.est_nsgrup)
                                {
                                    objOld.ped_qtdade += obj.ped_qtdade;
                                }
                                else
                                {
                                    objListPedidosGraph.Add(objOld);
                                    objOld = obj;
                                }
                            }
                            else
                            {
                                objListPedidosGraph.Add(objOld);
                                objOld = obj;
                            }
                            i++;
                        }
                        // The last run is never closed inside the loop, so it is added here;
                        // objOld stays null only for an empty input.
                        if (objOld != null)
                            objListPedidosGraph.Add(objOld);
                        // The merged rows, whose quantities were summed into the caller's own
                        // objects, become what "dsPedidos" shows at the end.
                        objListPedidos = objListPedidosGraph;
                        List<CL_Pedidos> objList = new List<CL_Pedidos>();
                        // Sorting by ped_qtdade descending before trimming keeps the five largest
                        // quantities for the pie chart.
                        objList = (from x in objListPedidosGraph
                                   orderby typeof(CL_Pedidos).GetProperty("ped_qtdade").GetValue(x, null) descending
                                   select x).ToList<CL_Pedidos>();
                        // Removing from the end down to index 5 leaves indexes 0–4; with 8 rows,
                        // indexes 7, 6 and 5 go.
                        if (objList.Count > 5)
                        {
                            for (int x = objList.Count - 1; x >= 5; x--)
                            {
                                objList.RemoveAt(x);
                            }
                        }
                        ReportDataSource ds1 = new ReportDataSource("dsTot", objList);
                        rptvRelatorio.LocalReport.DataSources.Add(ds1);
                    }
                    else if (tiporel == "LINHA")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvGrafLinhaVdasPed.rdlc";
                    }
                    else if (tiporel == "COLUNA")
                    {
                        // External images must be enabled for the report to load the logo from the
                        // file path built below.
                        this.rptvRelatorio.LocalReport.EnableExternalImages = true;

                        // The logo path becomes emp_pasta + "\DORLANEX\" + name + ".jpg". For
                        // example C:\Erp + \DORLANEX\ + logo + .jpg.
                        objEmpresa.emp_foto = objEmpresa.emp_pasta + @"\DORLANEX\" + objEmpresa.emp_foto + ".jpg";
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvGrafColunaPed.rdlc";
                        List<CL_Pedidos> objListPedidosGraph2 = new List<CL_Pedidos>();
                        // Sorting by client name descending brings each client's rows together, so
                        // the loop below can sum quantities per client.
                        objListPedidosGraph2 = (from x in objListPedidos
                                                orderby typeof(CL_Pedidos).GetProperty("ped_clinome").GetValue(x, null) descending
                                                select x).ToList<CL_Pedidos>();
                        CL_Pedidos objOld = null;
                        int i = 0;
                        foreach (CL_Pedidos obj in objListPedidosGraph2)
                        {
                            if (i == 0)
                            {
                                objOld = obj;
                            }
                            else if (obj.ped_clinome == objOld.ped_clinome)
                            {
                                // Quantities of the same client accumulate in the first row of
                                // that client's run; the other rows are dropped from the output.
                                objOld.ped_qtdade += obj.ped_qtdade;
                            }
                            else
                            {
                                objListPedidosGraph.Add(objOld);
                                objOld = obj;
                            }
                            i++;
                        }
                        // As in the pie branch, the final run is added after the loop.
                        if (objOld != null)
                            objListPedidosGraph.Add(objOld);
                        objListPedidos = objListPedidosGraph;
                        List<CL_Pedidos> objList = new List<CL_Pedidos>();
                        objList = (from x in objListPedidosGraph
                                   orderby typeof(CL_Pedidos).GetProperty("ped_qtdade").GetValue(x, null) descending
                                   select x).ToList<CL_Pedidos>();

                        // This branch also sets grupo and vendedor from nome and vendCli, and
                        // binds the zero-participation list as "dsZerado".
                        ReportParameter param1 = new ReportParameter("grupo", nome);
                        rptvRelatorio.LocalReport.SetParameters(param1);

                        ReportParameter param6 = new ReportParameter("vendedor", vendCli);
                        rptvRelatorio.LocalReport.SetParameters(param6);

                        ReportDataSource ds2 = new ReportDataSource("dsZerado", objListParticipZerado);
                        rptvRelatorio.LocalReport.DataSources.Add(ds2);
                    }
                    else if (tiporel == "COLUNA2")
                    {
                        // Builds the logo path in the same way as the column chart, but passes
                        // only nome, as "p_nome".
                        this.rptvRelatorio.LocalReport.EnableExternalImages = true;

                        objEmpresa.emp_foto =   objEmpresa.emp_pasta + @"\DORLANEX\" + objEmpresa.emp_foto + ".jpg";
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvGrafColunaGrupoPed.rdlc";
                        ReportParameter param1 = new ReportParameter("p_nome",nome);
                        rptvRelatorio.LocalReport.SetParameters(param1);
                    }
                    else
                    if (tiporel == "FATURAMENTO_CLIENTE" || tiporel == "FATURAMENTO_PRODUTO")
                    {
                        // Both billing layouts need the logo path and a royalty and freight value
                        // on each row, computed from the product and order data.
                        this.rptvRelatorio.LocalReport.EnableExternalImages = true;
                        objEmpresa.emp_foto = objEmpresa.emp_pasta + @"\DORLANEX\" + objEmpresa.emp_foto + ".jpg";
                        if (tiporel == "FATURAMENTO_PRODUTO")
                            rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvFaturamentoPed.rdlc";
                        else
                            rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvFaturamentoCompradores.rdlc";

                        // Each row triggers its own product lookup through NG_Est.buscaProd with
                        // the form's connection.
                        foreach (CL_Pedidos obj in objListPedidos)
                        {
                            obj.est = new NG_Est().buscaProd(obj.est_cod, con);
                            if (obj.est != null)
                            {
                                // The royalty is computed only when the order has p_calcroyalt
                                // "S": est_royalt percent of qtdade * (preco + vlripi / qtdade),
                                // rounded to 2 places. For est_royalt 100, qtdade 10, preco 20 and
                                // vlripi 30 it is 10 * (20 + 3) = 230.
                                if (obj.pedido.p_calcroyalt == "S")
                                    obj.ped_royalty = Math.Round(((obj.est.est_royalt / 100) * (obj.ped_qtdade * (obj.ped_preco + (obj.ped_vlripi / obj.ped_qtdade)))), 2);
                                else
                                    obj.ped_royalty = 0;
                                // Freight is copied from the row's order onto the row so the
                                // layout can read it from the row itself.
                                obj.ped_frete = obj.pedido.p_frete;
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível buscar os dados do produto " + obj.est_cod + " para cálculo do royalty", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                // The first missing product ends the loop after the message; later
                                // rows are left as they were and the report still opens.
                                break;
                            }
                        }
                    }
                    else if (tiporel == "ENTREGUES_FABRICA")
                    {
                        this.rptvRelatorio.LocalReport.EnableExternalImages = true;
                        objEmpresa.emp_foto = objEmpresa.emp_pasta + @"\DORLANEX\" + objEmpresa.emp_foto + ".jpg";
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvEntreguesFabrica.rdlc";
                    }
                    else if (tiporel == "ENTREGUES_FABRICA_ANO")
                    {
                        this.rptvRelatorio.LocalReport.EnableExternalImages = true;
                        objEmpresa.emp_foto = objEmpresa.emp_pasta + @"\DORLANEX\" + objEmpresa.emp_foto + ".jpg";
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvEntreguesFabricaAno.rdlc";
                    }
                    else if (tiporel == "VENDIDOS")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvGrafMaisVendPed.rdlc";
                        // Unlike the pie and column branches, objListPedidos is not replaced, so
                        // "dsPedidos" keeps every row while "dsTot" holds only the top five by
                        // quantity.
                        objListPedidosGraph = (from x in objListPedidos
                                               orderby typeof(CL_Pedidos).GetProperty("ped_qtdade").GetValue(x, null) descending
                                               select x).ToList<CL_Pedidos>();
                        // Same trimming as in the pie branch: only indexes 0–4 remain.
                        if (objListPedidosGraph.Count > 5)
                        {
                            for (int x = objListPedidosGraph.Count - 1; x >= 5; x--)
                            {
                                objListPedidosGraph.RemoveAt(x);
                            }
                        }
                        ReportDataSource ds1 = new ReportDataSource("dsTot", objListPedidosGraph);
                        rptvRelatorio.LocalReport.DataSources.Add(ds1);
                    }
                    else if (tiporel == "COMPRADORES")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvGrafMaiorComprPed.rdlc";
                        // Same top-five-by-quantity logic as VENDIDOS, bound to the buyers chart
                        // layout.
                        objListPedidosGraph = (from x in objListPedidos
                                               orderby typeof(CL_Pedidos).GetProperty("ped_qtdade").GetValue(x, null) descending
                                               select x).ToList<CL_Pedidos>();
                        if (objListPedidosGraph.Count > 5)
                        {
                            for (int x = objListPedidosGraph.Count - 1; x >= 5; x--)
                            {
                                objListPedidosGraph.RemoveAt(x);
                            }
                        }
                        ReportDataSource ds1 = new ReportDataSource("dsTot", objListPedidosGraph);
                        rptvRelatorio.LocalReport.DataSources.Add(ds1);
                    }
                    else if (tiporel == "COMPRADORES2")
                    {
                        // These branches only choose a layout; they use the common parameters and
                        // "dsPedidos" set after the dispatch.
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMaiorComprPed.rdlc";
                    }
                    else if (tiporel == "COMPRADORES3")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMaiorComprPorPisc.rdlc";
                    }
                    else
                    if (tiporel == "CIDADE")
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPedidosPorCidade.rdlc";
                    else if (tiporel == "AGRUPPARTICIP")
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPedidosAgrupCliente.rdlc";
                    else if (tiporel == "AGRUPPRODUTO")
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPedidosAgrupProduto.rdlc";
                    else if (tiporel == "AGRUPCLIMES")
                    {
                        // The client-by-month layout also receives the zero-participation and
                        // returned-order lists and the exibeGrafico flag.
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPedidosAgrupCliMes.rdlc";
                        ReportDataSource ds2 = new ReportDataSource("dsZerado", objListParticipZerado);
                        rptvRelatorio.LocalReport.DataSources.Add(ds2);
                        ReportDataSource ds3 = new ReportDataSource("dsDevolvido", objListPedidosDevol);
                        rptvRelatorio.LocalReport.DataSources.Add(ds3);
                        ReportParameter param1 = new ReportParameter("exibeGrafico", exibeGrafico);
                        rptvRelatorio.LocalReport.SetParameters(param1);
                    }
                        
                    else if (tiporel == "AGRUPFORNEC")
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPedidosAgrupForHomol.rdlc";
                    else if (tiporel == "COMPARAR")
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPedidosComparacao.rdlc";
                    else
                    {
                        // Any unmatched tiporel comes here. agrup "N" selects the per-product
                        // sales layout with its mostraOp flag and per-order value adjustment, and
                        // any other value selects the second layout.
                        if (agrup == "N")
                        {
                            rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVdasProdPed.rdlc";
                            // mostraOp becomes "S" only when email equals one of the two listed
                            // values; any other email string is passed through as is.
                            if (email == "usuario1@exemplo" || email == "usuario2@exemplo")
                                email = "S";
                            ReportParameter param5 = new ReportParameter("mostraOp", email);
                            rptvRelatorio.LocalReport.SetParameters(param5);
                            int pedidoAnterior = 0;
                            foreach (CL_Pedidos obj in objListPedidos)
                            {
                                // Consecutive rows with the same order code keep ped_vlrop only on
                                // the first, so an order-level value is not summed once per item.
                                // Rows of one order must therefore arrive together. pedidoAnterior starts at
                                // 0, so an order code of 0 is never zeroed.
                                if (pedidoAnterior == 0 || obj.ped_cod != pedidoAnterior)
                                    pedidoAnterior = obj.ped_cod;
                                else
                                    obj.ped_vlrop = 0;
                            }
                        }
                        else
                            rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVdasProdPed2.rdlc";
                    }

                    // These parameters are set for every tiporel, so each layout chosen above must
                    // define emp_nome, img, periodo, ordem, nomeCliente and qtdeDevol.
                    ReportParameter param1b = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter param2 = new ReportParameter("img", objEmpresa.emp_foto);

                    // The period reads "datai à dataf", with the dates inserted exactly as the
                    // caller formatted them.
                    ReportParameter param3 = new ReportParameter("periodo", datai + " à " + dataf);
                    ReportParameter param4 = new ReportParameter("ordem", wordem);

                    ReportParameter param7 = new ReportParameter("nomeCliente", nomeCliente);

                    // totalDevol is formatted with the current culture's default double format.
                    ReportParameter param8 = new ReportParameter("qtdeDevol", totalDevol.ToString());

                    // Whatever list objListPedidos now refers to, whether the original or a
                    // grouped replacement, is bound as "dsPedidos" here.
                    ReportDataSource ds = new ReportDataSource("dsPedidos", objListPedidos);
                    rptvRelatorio.LocalReport.DataSources.Add(ds);
                    rptvRelatorio.LocalReport.SetParameters(param1b);
                    rptvRelatorio.LocalReport.SetParameters(param2);
                    rptvRelatorio.LocalReport.SetParameters(param3);
                    rptvRelatorio.LocalReport.SetParameters(param4);
                    rptvRelatorio.LocalReport.SetParameters(param7);
                    rptvRelatorio.LocalReport.SetParameters(param8);

                    // Refresh runs after all sources and parameters are in place, then the modal
                    // dialog blocks until it is closed.
                    rptvRelatorio.LocalReport.Refresh();
                    ShowDialog();
                }
                else
                {
                    // Closing the form here means the report never opens when the company record
                    // is missing.
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Close();
                }
            }
            catch (Exception err)
            {
                NG_Funcoes.gravaErro(err.ToString(), this.con);
                MessageBox.Show("ERRO: " + err.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the composition report from a list of CL_Composic rows, loading the company record
        /// with the form's connection.
        /// </summary>
        internal void ShowDialog(List<CL_Composic> objListComposic)
        {
            try
            {
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(this.con);
                if (objEmpresa != null)
                {
                    this.rptvRelatorio.LocalReport.EnableExternalImages = true;
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvComposic.rdlc";
                    ReportDataSource ds = new ReportDataSource("dsComposic", objListComposic);
                    // The path here is emp_pasta + "DORLANEX\" + name + ".jpg", with no separator
                    // added before DORLANEX, unlike the DORLANEX paths above.
                    ReportParameter param2 = new ReportParameter("img", objEmpresa.emp_pasta + @"DORLANEX\" + objEmpresa.emp_foto + ".jpg");
                    // The address and city go in as separate parameters here, not as the single
                    // combined emp_ende string built in the first overload.
                    ReportParameter param3 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter param4 = new ReportParameter("emp_ende", objEmpresa.emp_ende);
                    ReportParameter param5 = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                    rptvRelatorio.LocalReport.SetParameters(param2);
                    rptvRelatorio.LocalReport.SetParameters(param3);
                    rptvRelatorio.LocalReport.SetParameters(param4);
                    rptvRelatorio.LocalReport.SetParameters(param5);
                    // The sources are cleared before adding "dsComposic", so nothing bound by an
                    // earlier call stays on the report.
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(ds);
                    rptvRelatorio.LocalReport.Refresh();
                    ShowDialog();
                }
                else
                {
                    // A null company ends here with a message and closes the form, as in the sales
                    // overload.
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Close();
                }
            }
            catch (Exception err)
            {
                NG_Funcoes.gravaErro(err.ToString(), this.con);
                MessageBox.Show("ERRO: " + err.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
