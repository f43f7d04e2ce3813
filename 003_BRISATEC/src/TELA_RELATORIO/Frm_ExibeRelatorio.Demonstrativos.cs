/*
 * Builds and opens financial, stock and service reports in a ReportViewer control, through
 * overloads of ShowDialog that differ only in their argument lists. Each overload follows the same
 * path on rptvRelatorio.LocalReport. It chooses an embedded RDLC definition, allows external
 * images, binds one list as a named data source, and sets string parameters that include the
 * company name and a logo file path. It then refreshes the report and opens the form modally. Some
 * overloads receive the company record from the caller; the others load it with
 * NG_Empresa.buscaEmpresa(con). Any exception is passed to NG_Funcoes.gravaErro with con and then
 * shown to the user.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        // ASSISTENCIA TECNICA
        internal void ShowDialog(List<CL_Visita> objListVisita, DateTime dataI, DateTime dataF, CL_Empresa objEmpresa)
        {
            // The try block covers setup and display alike. If objEmpresa is null, reading
            // emp_nome throws a NullReferenceException, and that ends up in the catch below
            // instead of escaping to the caller.
            try
            {
                // The report definition has to be set before any parameters or data sources.
                // SetParameters checks parameter names against the loaded definition and throws if
                // a name is not defined there.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRelatorioAssistenciaTecnica.rdlc";

                // The img parameter is a file path on disk, not an embedded image. A local report
                // does not load external images unless this flag is true, so without it the logo
                // would not render.
                rptvRelatorio.LocalReport.EnableExternalImages = true;

                //PARAMETROS REPORT
                ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // The report receives emp_cgc exactly as stored in the company record, with no
                // formatting applied here.
                ReportParameter emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                // ToShortDateString follows the current culture's short date pattern. The same
                // dates can therefore print in different orders on machines with different
                // regional settings; " à " separates the two dates.
                ReportParameter periodo = new ReportParameter("periodo", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                // Logo path is emp_pasta + "dorlanex\" + emp_foto + ".jpg". With emp_pasta
                // "C:\ERP\" and emp_foto "logo" it gives "C:\ERP\dorlanex\logo.jpg". emp_pasta
                // must end with a backslash, because none is added before "dorlanex".
                ReportParameter img = new ReportParameter("img", (objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg"));

                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(emp_nome);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(emp_cgc);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(img);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(periodo);

                // "dsVisita" must match the dataset name declared in the RDLC. Otherwise the
                // report finds no rows for that dataset.
                ReportDataSource rpt = new ReportDataSource("dsVisita", objListVisita);
                rptvRelatorio.LocalReport.DataSources.Add(rpt);

                ((LocalReport)rptvRelatorio.LocalReport).Refresh();

                // Form.ShowDialog blocks until the user closes the viewer. All report setup above
                // must finish before this call, because nothing changes the report after it
                // returns.
                base.ShowDialog();

            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type, message and stack trace. The same
                // full text goes to gravaErro and to the message box.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // ESTOQUE MÍNIMO E ETIQUETAS
        internal void ShowDialog(List<CL_Est> objListEst, string tiporelat)
        {
            try
            {
                NG_Empresa objNgEmpresa = new NG_Empresa();
                // The company record is fetched here and not passed in. Name, logo folder and logo
                // file come from whatever buscaEmpresa returns for con.
                CL_Empresa objEmpresa = objNgEmpresa.buscaEmpresa(con);
                // A null company record skips the report entirely. The user sees a message and the
                // form closes without being shown.
                if (objEmpresa != null)
                {
                    rptvRelatorio.LocalReport.EnableExternalImages = true;

                    // The string comparison is exact and case-sensitive. "M" selects the
                    // minimum-stock layout; any other value, including "m" or null, selects the
                    // rdlcPimaco96 layout.
                    if (tiporelat == "M")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvProdutosMinimo.rdlc";
                    }
                    else
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rdlcPimaco96.rdlc";
                    }

                    // Both layouts share the data source name "dsEst", so each RDLC must declare a
                    // dataset with that name.
                    ReportDataSource rptEst = new ReportDataSource("dsEst", objListEst);
                    rptvRelatorio.LocalReport.DataSources.Add(rptEst);

                    //PARAMETROS REPORT
                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    // Only emp_nome and img are set here. Either layout may define only these two
                    // parameters, or it must give defaults for any others it declares.
                    ReportParameter img = new ReportParameter("img", (objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg"));
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(emp_nome);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(img);
                    ((LocalReport)rptvRelatorio.LocalReport).Refresh();

                    base.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Close is called on a form that has not been shown yet, so the caller returns
                    // without seeing a report.
                    Close();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // FATURAMENTO POR CLIENTE
        internal void ShowDialog(List<CL_Particip> objListParticip, DateTime datai, DateTime dataf, int vend)
        {
            try
            {
                NG_Empresa objNgEmpresa = new NG_Empresa();
                // The company record again comes from buscaEmpresa(con). The vend argument is not
                // used in building this report.
                CL_Empresa objEmpresa = objNgEmpresa.buscaEmpresa(con);
                if (objEmpresa != null)
                {
                    rptvRelatorio.LocalReport.EnableExternalImages = true;

                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvClientesFaturamento.rdlc";

                    ReportDataSource rptParticip = new ReportDataSource("dsParticip", objListParticip);
                    rptvRelatorio.LocalReport.DataSources.Add(rptParticip);

                    //PARAMETROS REPORT
                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    // emp_cida is the only overload parameter drawn from the company's city field.
                    ReportParameter emp_cida = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                    // This report joins the dates with " ate ". The two dates use the current
                    // culture's short date format.
                    ReportParameter data = new ReportParameter("data", datai.ToShortDateString() + " ate " + dataf.ToShortDateString());
                    ReportParameter img = new ReportParameter("img", (objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg"));

                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(emp_nome);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(data);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(emp_cida);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(img);
                    ((LocalReport)rptvRelatorio.LocalReport).Refresh();

                    base.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Close();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // FLUXO DE CAIXA
        internal void ShowDialog(List<CL_RelFluxoCaixa> objListFluxo, double saldoBanco, double saldoCaixa, string dataAtual, string periodo, string tipo,
                double saldoSicredi, double saldoBB, double saldoCEF, double saldoUnicred, double saldoCresol, double saldoBanrisul, double limiteSicredi, double limiteBB, double limiteCEF, double limiteUnicred, double limiteCresol, double limiteBanrisul)
        {
            try
            {
                NG_Empresa objNgEmpresa = new NG_Empresa();
                CL_Empresa objEmpresa = objNgEmpresa.buscaEmpresa(con);
                if (objEmpresa != null)
                {
                    rptvRelatorio.LocalReport.EnableExternalImages = true;

                    // The two checks are independent. "S" loads the simplified cash-flow layout
                    // and "A" loads the analytical one, and only the exact uppercase letters
                    // match.
                    if (tipo == "S")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvFluxoCaixaSimplificado.rdlc";
                    }
                    if (tipo == "A")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvFluxoCaixaAnalitico.rdlc";
                    }

                    // Both cash-flow layouts read rows from the dataset named "dsFluxo".
                    ReportDataSource rptFluxo = new ReportDataSource("dsFluxo", objListFluxo);
                    rptvRelatorio.LocalReport.DataSources.Add(rptFluxo);

                    //PARAMETROS REPORT
                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    // double.ToString() uses the current culture. For example, 1234.5 becomes
                    // "1234,5" where the comma is the decimal separator and "1234.5" where it is
                    // the point. The RDLC receives text, so any arithmetic on it depends on that
                    // format.
                    ReportParameter saldoBanco1 = new ReportParameter("saldoBanco", saldoBanco.ToString());
                    ReportParameter saldoCaixa1 = new ReportParameter("saldoCaixa", saldoCaixa.ToString());
                    // dataAtual and periodo arrive already formatted as strings and pass to the
                    // report unchanged.
                    ReportParameter dataAtual1 = new ReportParameter("dataAtual", dataAtual);
                    ReportParameter periodo1 = new ReportParameter("periodo", periodo);
                    ReportParameter img = new ReportParameter("img", (objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg"));

                    // The per-bank balances and limits each become their own parameter. Every name
                    // given here must exist in whichever layout was loaded above, or SetParameters
                    // throws.
                    ReportParameter saldoSicredi1 = new ReportParameter("saldoSicredi", saldoSicredi.ToString());
                    ReportParameter saldoBB1 = new ReportParameter("saldoBB", saldoBB.ToString());
                    ReportParameter saldoCEF1 = new ReportParameter("saldoCEF", saldoCEF.ToString());
                    ReportParameter saldoUnicred1 = new ReportParameter("saldoUnicred", saldoUnicred.ToString());
                    ReportParameter saldoCresol1 = new ReportParameter("saldoCresol", saldoCresol.ToString());
                    ReportParameter saldoBanrisul1 = new ReportParameter("saldoBanrisul", saldoBanrisul.ToString());

                    ReportParameter limiteSicredi1 = new ReportParameter("limiteSicredi", limiteSicredi.ToString());
                    ReportParameter limiteBB1 = new ReportParameter("limiteBB", limiteBB.ToString());
                    ReportParameter limiteCEF1 = new ReportParameter("limiteCEF", limiteCEF.ToString());
                    ReportParameter limiteUnicred1 = new ReportParameter("limiteUnicred", limiteUnicred.ToString());
                    ReportParameter limiteCresol1 = new ReportParameter("limiteCresol", limiteCresol.ToString());
                    ReportParameter limiteBanrisul1 = new ReportParameter("limiteBanrisul", limiteBanrisul.ToString());
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(emp_nome);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(saldoBanco1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(saldoCaixa1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(dataAtual1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(periodo1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(img);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(saldoSicredi1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(saldoBB1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(saldoCEF1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(saldoUnicred1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(saldoCresol1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(saldoBanrisul1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(limiteSicredi1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(limiteBB1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(limiteCEF1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(limiteUnicred1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(limiteCresol1);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(limiteBanrisul1);
                    ((LocalReport)rptvRelatorio.LocalReport).Refresh();

                    base.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Close();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        //RELATORIO DE DEMONSTRATIVO POR CCUSTO
        internal void ShowDialog(CL_Empresa objEmpresa, List<CL_DemoCcusto> objListDemoCcusto, string periodo)
        {
            try
            {
                rptvRelatorio.LocalReport.EnableExternalImages = true;

                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvDemoCcusto.rdlc";

                // Here the data source name is "rptvDemoCcusto", not a name with the "ds" prefix.
                // It has to match the dataset name inside rptvDemoCcusto.rdlc.
                ReportDataSource rpt = new ReportDataSource("rptvDemoCcusto", objListDemoCcusto);
                rptvRelatorio.LocalReport.DataSources.Add(rpt);

                //PARAMETROS REPORT
                ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter img = new ReportParameter("img", (objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg"));
                // The caller supplies periodo already formatted, and it is passed through
                // unchanged.
                ReportParameter periodo1 = new ReportParameter("periodo", periodo);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(emp_nome);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(img);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(periodo1);
                ((LocalReport)rptvRelatorio.LocalReport).Refresh();

                base.ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // RELATORIO REQUISICAO POR SERVIÇOS
        internal void ShowDialog(List<CL_Requis> objListRequis, CL_Empresa objEmpresa, DateTime dataI, DateTime dataF, string descricao, string mecanico)
        {
            try
            {
                rptvRelatorio.LocalReport.EnableExternalImages = true;

                // The comparison is exact and case-sensitive. Any emp_emissor other than "CIAAR",
                // null included, loads rptvRequisOserv; only "CIAAR" loads rptvRequisServico.
                if (objEmpresa.emp_emissor != "CIAAR")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRequisOserv.rdlc";
                }
                else
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRequisServico.rdlc";
                }

                // Both requisition layouts bind to "dsRequis", so they must share that dataset
                // name.
                ReportDataSource rptRequis = new ReportDataSource("dsRequis", objListRequis);
                rptvRelatorio.LocalReport.DataSources.Add(rptRequis);

                //PARAMETROS REPORT
                ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter img = new ReportParameter("img", (objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg"));
                // The labels are added in code, so the report prints them as given. An empty
                // mecanico yields "Técnico: " with nothing after it.
                ReportParameter tecnico = new ReportParameter("tecnico", "Técnico: " + mecanico);
                ReportParameter situac = new ReportParameter("situac", "Situação: " + descricao);
                // Period text is assembled as "Período: " plus the two short dates joined by " à
                // ", using the current culture.
                ReportParameter periodo = new ReportParameter("periodo", "Período: " + dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(emp_nome);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(img);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(tecnico);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(situac);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(periodo);
                ((LocalReport)rptvRelatorio.LocalReport).Refresh();
                base.ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // SALDO CREDOR / DEVEDOR FORNECEDORES
        internal void ShowDialog(List<CL_MovDebitos> objListMovDebito, CL_Particip objParticip, CL_Empresa objEmpresa)
        {
            try
            {
                rptvRelatorio.LocalReport.EnableExternalImages = true;
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvSaldoCredorFornecedores.rdlc";

                // This overload and the next differ only in the list's element type. The compiler
                // picks this one for List<CL_MovDebitos>, which binds to "dsSaldoDevedor".
                ReportDataSource rpt = new ReportDataSource("dsSaldoDevedor", objListMovDebito);
                rptvRelatorio.LocalReport.DataSources.Add(rpt);

                //PARAMETROS REPORT
                ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // p_nome and p_ende come from the participant record, so a null objParticip throws
                // here and is caught below.
                ReportParameter p_nome = new ReportParameter("p_nome", objParticip.p_nome);
                ReportParameter p_ende = new ReportParameter("p_ende", objParticip.p_ende);
                ReportParameter img = new ReportParameter("img", (objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg"));
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(emp_nome);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(p_nome);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(p_ende);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(img);
                ((LocalReport)rptvRelatorio.LocalReport).Refresh();

                base.ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // SALDO CREDOR / DEVEDOR FORNECEDORES
        internal void ShowDialog(List<CL_MovCreditos> objListMovCredito, CL_Particip objParticip, CL_Empresa objEmpresa)
        {
            try
            {
                rptvRelatorio.LocalReport.EnableExternalImages = true;
                // List<CL_MovCreditos> selects this overload, which loads rptvSaldoCredorParticip
                // and binds its rows as "dsSaldoCredor".
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvSaldoCredorParticip.rdlc";

                ReportDataSource rpt = new ReportDataSource("dsSaldoCredor", objListMovCredito);
                rptvRelatorio.LocalReport.DataSources.Add(rpt);

                //PARAMETROS REPORT
                ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // The participant name and address are taken as stored; the company's own data
                // supplies only emp_nome and img.
                ReportParameter p_nome = new ReportParameter("p_nome", objParticip.p_nome);
                ReportParameter p_ende = new ReportParameter("p_ende", objParticip.p_ende);
                ReportParameter img = new ReportParameter("img", (objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg"));
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(emp_nome);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(p_nome);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(p_ende);
                ((LocalReport)rptvRelatorio.LocalReport).SetParameters(img);
                ((LocalReport)rptvRelatorio.LocalReport).Refresh();

                base.ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // DRE
        internal void ShowDialog(List<CL_Demonst> objListDemonst, string dataf)
        {
            try
            {
                NG_Empresa objNgEmpresa = new NG_Empresa();
                // As in the other overloads that load the company, a null result below skips the
                // report and closes the form.
                CL_Empresa objEmpresa = objNgEmpresa.buscaEmpresa(con);
                if (objEmpresa != null)
                {
                    rptvRelatorio.LocalReport.EnableExternalImages = true;

                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvDemonstDRE.rdlc";

                    ReportDataSource rptDemonst = new ReportDataSource("dsDemonst", objListDemonst);
                    rptvRelatorio.LocalReport.DataSources.Add(rptDemonst);

                    //PARAMETROS REPORT
                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    // dataf arrives as a ready string and becomes the "data" parameter without any
                    // date parsing. Its format is whatever the caller built.
                    ReportParameter data = new ReportParameter("data", dataf);
                    ReportParameter img = new ReportParameter("img", (objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg"));
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(emp_nome);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(data);
                    ((LocalReport)rptvRelatorio.LocalReport).SetParameters(img);
                    ((LocalReport)rptvRelatorio.LocalReport).Refresh();

                    // The DRE report opens modally here, after the definition, dataset and
                    // parameters are all in place.
                    base.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Close();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

    }
}
