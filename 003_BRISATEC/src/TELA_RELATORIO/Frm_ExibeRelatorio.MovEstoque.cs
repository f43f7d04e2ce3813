/*
 * Loads one of several embedded RDLC layouts into the form's report viewer, fills it with
 * stock-movement rows and header parameters, and then opens the form modally. The tprel string
 * picks the branch. Each branch sets the layout, builds a title from the incoming tpmov code,
 * binds objListMovest under the data set name "dsMovest", and sets the company name, logo and
 * period parameters. All branches clear the viewer's data sources before adding new ones, so
 * earlier bindings are removed. Every path then refreshes the report and shows the form; any
 * exception is logged through NG_Funcoes.gravaErro and shown in a message box.
 */
using CLASSE;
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
        /// Overload of ShowDialog that takes report data and is called in place of the
        /// parameterless one. tpmov comes in as a movement code (only "CS" is tested) and is
        /// overwritten with the report title. resumoCfop, resumoDiario, grafVendido, somenteGraf
        /// and objListMovestTop are read only in the "NOTAS" branch, and modeloRel only in the
        /// "VENDEDOR" and "CLIENTE" branches.
        /// </summary>
        internal void ShowDialog(List<CL_Movest> objListMovest, CL_Empresa objEmpresa, DateTime dataI, DateTime dataF, string tpmov, string resumoCfop, string resumoDiario, string tprel, string grafVendido, List<CL_Movest> objListMovestTop, string somenteGraf, string modeloRel)
        {
            // The try block covers both building the report and the modal ShowDialog call, so any
            // failure in either goes to the catch below.
            try
            {
                // "NOTAS" is the only branch that binds a second data source and passes the four
                // extra summary and graph flags.
                if (tprel == "NOTAS")
                {
                    // Only the exact code "CS" gives the outgoing title; any other value,
                    // including null, gets the incoming one.
                    tpmov = tpmov == "CS" ? "Relatório das Saídas Diárias" : "Relatório das Entradas Diárias";
                    // The layout is chosen before any parameter is set, because SetParameters
                    // checks each name against the parameters defined in the currently loaded
                    // report.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMovestDiario.rdlc";
                    ReportParameter rpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter rpTipo = new ReportParameter("tipo", tpmov);
                    ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_foto);
                    // ToShortDateString follows the current culture, so the period reads as two
                    // short dates joined by " à ".
                    ReportParameter rpData = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    // These flag strings are passed through unchanged, and their meaning is left
                    // to expressions in the RDLC layout.
                    ReportParameter rpResumoCfop = new ReportParameter("resumoCfop", resumoCfop);
                    ReportParameter rpResumoDiario = new ReportParameter("resumoDiario", resumoDiario);
                    ReportParameter rpGrafVendido = new ReportParameter("grafVendido", grafVendido);
                    ReportParameter rpSomenteGraf = new ReportParameter("somenteGraf", somenteGraf);
                    // "dsMovest" has to match the data set name declared in each RDLC file, or the
                    // report cannot find its rows.
                    ReportDataSource rdc3 = new ReportDataSource("dsMovest", objListMovest);
                    // Clearing first removes data sources left by an earlier call on this form, so
                    // only the sets added below are bound.
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rdc3);
                    // "dsMovestSum" takes the separate top list, which only this layout reads.
                    ReportDataSource rdc4 = new ReportDataSource("dsMovestSum", objListMovestTop);
                    rptvRelatorio.LocalReport.DataSources.Add(rdc4);
                    // Parameters are set one at a time. The "NOTAS" layout must declare all eight
                    // names used here.
                    rptvRelatorio.LocalReport.SetParameters(rpNome);
                    rptvRelatorio.LocalReport.SetParameters(rpImg);
                    rptvRelatorio.LocalReport.SetParameters(rpTipo);
                    rptvRelatorio.LocalReport.SetParameters(rpData);
                    rptvRelatorio.LocalReport.SetParameters(rpResumoCfop);
                    rptvRelatorio.LocalReport.SetParameters(rpResumoDiario);
                    rptvRelatorio.LocalReport.SetParameters(rpGrafVendido);
                    rptvRelatorio.LocalReport.SetParameters(rpSomenteGraf);
                }
                else if (tprel == "MENSAL")
                {
                    // The monthly layout gets only the four basic parameters: name, logo, title
                    // and period.
                    tpmov = tpmov == "CS" ? "Relatório das Saídas Mensal" : "Relatório das Entradas Mensal";
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMovestMensal.rdlc";
                    ReportParameter rpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter rpTipo = new ReportParameter("tipo", tpmov);
                    ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_foto);
                    ReportParameter rpData = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    ReportDataSource rdc3 = new ReportDataSource("dsMovest", objListMovest);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rdc3);
                    rptvRelatorio.LocalReport.SetParameters(rpNome);
                    rptvRelatorio.LocalReport.SetParameters(rpImg);
                    rptvRelatorio.LocalReport.SetParameters(rpTipo);
                    rptvRelatorio.LocalReport.SetParameters(rpData);
                }
                else if (tprel == "TOTAIS PROD")
                {
                    // Per-product totals use the same parameter set as the monthly report, with a
                    // different layout and title.
                    tpmov = tpmov == "CS" ? "Relatório das Saídas por Produto" : "Relatório das Entradas por Produto";
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMovestPorProduto.rdlc";
                    ReportParameter rpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter rpTipo = new ReportParameter("tipo", tpmov);
                    ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_foto);
                    ReportParameter rpData = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    ReportDataSource rdc3 = new ReportDataSource("dsMovest", objListMovest);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rdc3);
                    rptvRelatorio.LocalReport.SetParameters(rpNome);
                    rptvRelatorio.LocalReport.SetParameters(rpImg);
                    rptvRelatorio.LocalReport.SetParameters(rpTipo);
                    rptvRelatorio.LocalReport.SetParameters(rpData);
                }
                else if (tprel == "TOTAIS CFOP")
                {
                    // The CFOP totals reuse the monthly title text; only the embedded layout tells
                    // them apart.
                    tpmov = tpmov == "CS" ? "Relatório das Saídas Mensal" : "Relatório das Entradas Mensal";
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMovestMensalCFOP.rdlc";
                    ReportParameter rpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter rpTipo = new ReportParameter("tipo", tpmov);
                    ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_foto);
                    ReportParameter rpData = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    ReportDataSource rdc3 = new ReportDataSource("dsMovest", objListMovest);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rdc3);
                    rptvRelatorio.LocalReport.SetParameters(rpNome);
                    rptvRelatorio.LocalReport.SetParameters(rpImg);
                    rptvRelatorio.LocalReport.SetParameters(rpTipo);
                    rptvRelatorio.LocalReport.SetParameters(rpData);
                }
                else if (tprel == "CSLL" || tprel == "IRPJ")
                {
                    // The incoming tpmov is ignored here. The title starts as "DEMONSTRATIVO" and
                    // gets " - CSLL" or " - IRPJ" appended below.
                    tpmov = "DEMONSTRATIVO";
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMovestCsllIrpj.rdlc";
                    ReportParameter rpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_foto);
                    ReportParameter rpData = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    ReportDataSource rdc3 = new ReportDataSource("dsMovest", objListMovest);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rdc3);
                    rptvRelatorio.LocalReport.SetParameters(rpNome);
                    rptvRelatorio.LocalReport.SetParameters(rpImg);
                    rptvRelatorio.LocalReport.SetParameters(rpData);

                    // Both start at zero. Exactly one of the two if/else paths below then fills
                    // them from the company's parametros.
                    double pBase = 0;
                    double pAliq = 0;
                    // "CSLL" reads the CSLL base and rate. The only other value that reaches this
                    // branch is "IRPJ", which reads the IRPJ pair.
                    if (tprel == "CSLL")
                    {
                        pBase = objEmpresa.parametros.p_basecsll;
                        pAliq = objEmpresa.parametros.p_aliqcsll;
                        tpmov += " - CSLL";
                    }
                    else
                    {
                        pBase = objEmpresa.parametros.p_baseirpj;
                        pAliq = objEmpresa.parametros.p_aliqirpj;
                        tpmov += " - IRPJ";
                    }
                    // The base and rate are sent as strings through double.ToString, which uses
                    // the current culture. For example, 32.5 becomes "32,5" under a culture with a
                    // comma decimal separator, and the layout must parse it the same way.
                    ReportParameter rpBase = new ReportParameter("base", pBase.ToString());
                    ReportParameter rpAliq = new ReportParameter("aliq", pAliq.ToString());
                    rptvRelatorio.LocalReport.SetParameters(rpBase);
                    rptvRelatorio.LocalReport.SetParameters(rpAliq);
                    // "tipo" is set last in this branch because tpmov only gets its tax suffix
                    // after the if/else above.
                    ReportParameter rpTipo = new ReportParameter("tipo", tpmov);
                    rptvRelatorio.LocalReport.SetParameters(rpTipo);
                }
                else if (tprel == "PIS/COF")
                {
                    // Only "CS" gives a title here; any other code leaves the "tipo" parameter as
                    // an empty string.
                    tpmov = tpmov == "CS" ? "Relatório Pis Cofins das Saídas" : "";
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMovestPisCof.rdlc";
                    ReportParameter rpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter rpTipo = new ReportParameter("tipo", tpmov);
                    ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_foto);
                    ReportParameter rpData = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    ReportDataSource rdc3 = new ReportDataSource("dsMovest", objListMovest);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rdc3);
                    rptvRelatorio.LocalReport.SetParameters(rpNome);
                    rptvRelatorio.LocalReport.SetParameters(rpImg);
                    rptvRelatorio.LocalReport.SetParameters(rpTipo);
                    rptvRelatorio.LocalReport.SetParameters(rpData);
                }
                else if (tprel == "VENDEDOR")
                {
                    // The title is fixed, so the incoming movement code has no effect on it.
                    tpmov = "Relatório das Vendas por Vendedor";

                    // modeloRel "V" picks the layout with discounts. Any other value, including
                    // null, picks the plain per-product layout.
                    if (modeloRel == "V")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVendasPorVendedorProdutoDesconto.rdlc";
                    }
                    else
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVendasPorVendedorProduto.rdlc";
                    }                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    ReportParameter rpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter rpTipo = new ReportParameter("tipo", tpmov);
                    // Unlike the earlier branches, "img" here is a file path built from emp_pasta,
                    // the folder "DORLANEX\" and emp_foto with ".jpg" appended. This is why
                    // EnableExternalImages is turned on just above: the viewer refuses to load
                    // images from outside the report without it. emp_pasta has to end with a path
                    // separator for the path to join correctly.
                    ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_pasta + "DORLANEX\\" + objEmpresa.emp_foto + ".jpg");
                    ReportParameter rpData = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    ReportDataSource rdc3 = new ReportDataSource("dsMovest", objListMovest);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rdc3);
                    rptvRelatorio.LocalReport.SetParameters(rpNome);
                    rptvRelatorio.LocalReport.SetParameters(rpImg);
                    rptvRelatorio.LocalReport.SetParameters(rpTipo);
                    rptvRelatorio.LocalReport.SetParameters(rpData);
                }
                else if (tprel == "CLIENTE")
                {
                    tpmov = "Relatório das Vendas por Cliente";
                    // modeloRel "A" picks the per-client, per-product layout; anything else picks
                    // the per-client summary.
                    if (modeloRel == "A")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVendasPorClienteProduto.rdlc";
                    }
                    else
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVendasPorCliente.rdlc";
                    }                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    ReportParameter rpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter rpTipo = new ReportParameter("tipo", tpmov);
                    // Same external logo path as in the vendor branch. It relies on
                    // EnableExternalImages being turned on just before it.
                    ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_pasta + "DORLANEX\\" + objEmpresa.emp_foto + ".jpg");
                    ReportParameter rpData = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    ReportDataSource rdc3 = new ReportDataSource("dsMovest", objListMovest);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rdc3);
                    rptvRelatorio.LocalReport.SetParameters(rpNome);
                    rptvRelatorio.LocalReport.SetParameters(rpImg);
                    rptvRelatorio.LocalReport.SetParameters(rpTipo);
                    rptvRelatorio.LocalReport.SetParameters(rpData);
                }
                else if (tprel == "GIRO")
                {
                    // The stock-turnover layout also loads its logo from a file, so external
                    // images are enabled.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvGiroProduto.rdlc";
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    ReportParameter rpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_pasta + "DORLANEX\\" + objEmpresa.emp_foto + ".jpg");
                    ReportParameter rpData = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    ReportDataSource rdc3 = new ReportDataSource("dsMovest", objListMovest);
                    // The title is built after the data source is created but before the "tipo"
                    // parameter that carries it. Non-"CS" codes get the inbound wording.
                    tpmov = tpmov == "CS" ? "Relatório de Giro de Produtos - Saídas" : "Relatório de Giro de Produtos - Entradas";
                    ReportParameter rpTipo = new ReportParameter("tipo", tpmov);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rdc3);
                    rptvRelatorio.LocalReport.SetParameters(rpTipo);
                    rptvRelatorio.LocalReport.SetParameters(rpNome);
                    rptvRelatorio.LocalReport.SetParameters(rpImg);
                    rptvRelatorio.LocalReport.SetParameters(rpData);
                }
                else if (tprel == "VDA_PROS_REAL")
                {
                    // This layout receives tpmov unchanged as its title, so the caller passes
                    // ready-made text here rather than a movement code.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVdasProsReal.rdlc";
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    ReportParameter rpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_pasta + "DORLANEX\\" + objEmpresa.emp_foto + ".jpg");
                    ReportParameter rpData = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    ReportDataSource rdc3 = new ReportDataSource("dsMovest", objListMovest);
                    // tpmov is used as given, with no "CS" mapping, unlike most other branches.
                    ReportParameter rpTipo = new ReportParameter("tipo", tpmov);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rdc3);
                    rptvRelatorio.LocalReport.SetParameters(rpTipo);
                    rptvRelatorio.LocalReport.SetParameters(rpNome);
                    rptvRelatorio.LocalReport.SetParameters(rpImg);
                    rptvRelatorio.LocalReport.SetParameters(rpData);
                }
                else
                {
                    // Any unmatched tprel falls back to the same layout as "VDA_PROS_REAL". It
                    // sets no "tipo" parameter, passes emp_foto directly as "img", and does not
                    // enable external images in this branch.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVdasProsReal.rdlc";
                    ReportParameter rpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_foto);
                    ReportParameter rpData = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    ReportDataSource rdc3 = new ReportDataSource("dsMovest", objListMovest);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rdc3);
                    rptvRelatorio.LocalReport.SetParameters(rpNome);
                    rptvRelatorio.LocalReport.SetParameters(rpImg);
                    rptvRelatorio.LocalReport.SetParameters(rpData);
                }
                // Refresh makes the viewer reprocess the report with the layout, data sources and
                // parameters set above.
                rptvRelatorio.LocalReport.Refresh();
                // Calls the inherited parameterless Form.ShowDialog, which blocks until the user
                // closes the form.
                this.ShowDialog();
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is written through
                // NG_Funcoes.gravaErro using con before the user sees the message box.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // The box shows ex.ToString rather than ex.Message, so the user sees the exception
                // type and stack trace as well.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
