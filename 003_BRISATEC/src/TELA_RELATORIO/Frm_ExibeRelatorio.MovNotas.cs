/*
 * Configures the form's report viewer with an embedded RDLC layout, a data source built from a
 * list and a set of text parameters, then shows the form modally. There are three ShowDialog
 * overloads. The first takes movement data, company data and a period from the caller and picks
 * one of five layouts by a report-type string. The cheque and agenciamento overloads fetch the
 * company record themselves through the form's connection. Every overload clears the viewer's data
 * sources before adding its own, refreshes, and sends any exception to NG_Funcoes.gravaErro before
 * showing it in a message box.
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
        /// tprel selects the layout, data source name and parameter set. tpmov is overwritten with
        /// the title text passed as "tipo". If tprel matches no branch, nothing is configured, yet
        /// Refresh and the modal display still run with whatever the viewer already holds.
        /// </summary>
        internal void ShowDialog(List<CL_Movnf> objListMonvf, CL_Empresa objEmpresa, DateTime dataI, DateTime dataF, string tpmov, string tprel)
        {
            try
            {
                // These are ordinal, case-sensitive comparisons, so "notas" falls through to no
                // branch.
                if (tprel == "NOTAS")
                {
                    // Only "CS" gives the outgoing title. Any other value, null included, gives
                    // the incoming one.
                    tpmov = tpmov == "CS" ? "Relatório das Saídas Diárias" : "Relatório das Entradas Diárias";
                    // The resource name has to match the embedded file's full manifest name, or
                    // the viewer cannot load the layout.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMovnfDiario.rdlc";
                    ReportParameter par1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter par2 = new ReportParameter("tipo", tpmov);
                    ReportParameter par3 = new ReportParameter("img", objEmpresa.emp_foto);
                    // ToShortDateString follows the current culture, so under pt-BR the range
                    // reads as "dd/MM/yyyy à dd/MM/yyyy".
                    ReportParameter par4 = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    ReportDataSource rds = new ReportDataSource("dsMovnf", objListMonvf);
                    // Clearing first keeps a data source from an earlier call on this form from
                    // staying registered next to the new one.
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rds);
                    // Each parameter name given here has to be one that the RDLC layout declares.
                    rptvRelatorio.LocalReport.SetParameters(par1);
                    rptvRelatorio.LocalReport.SetParameters(par3);
                    rptvRelatorio.LocalReport.SetParameters(par2);
                    rptvRelatorio.LocalReport.SetParameters(par4);
                }
                else if (tprel == "COMISSAO")
                {
                    // The commission layout gets no "tipo" parameter, and its period goes in
                    // "periodo" rather than "data".
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvComisNotaSimpli.rdlc";
                    ReportParameter par1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter par3 = new ReportParameter("img", objEmpresa.emp_foto);
                    ReportParameter par4 = new ReportParameter("periodo", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    rptvRelatorio.LocalReport.SetParameters(par1);
                    rptvRelatorio.LocalReport.SetParameters(par3);
                    rptvRelatorio.LocalReport.SetParameters(par4);
                    ReportDataSource rds = new ReportDataSource("dsMovnf", objListMonvf);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rds);
                }
                else if (tprel == "VENDEDOR")
                {
                    // The caller's tpmov is ignored here and a fixed title is used instead.
                    tpmov = "Relatório das Vendas por Vendedor";
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVendasPorVendedor.rdlc";
                    // This is needed because "img" is built as a file path on disk below, not
                    // passed as the stored emp_foto value.
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    ReportParameter par1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter par2 = new ReportParameter("tipo", tpmov);
                    // Path is emp_pasta followed by DORLANEX\ and emp_foto with .jpg, so emp_pasta
                    // has to end with a path separator, e.g. C:\dados\ gives
                    // C:\dados\DORLANEX\logo.jpg.
                    ReportParameter par3 = new ReportParameter("img", objEmpresa.emp_pasta + "DORLANEX\\" + objEmpresa.emp_foto + ".jpg");
                    ReportParameter par4 = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    ReportDataSource rds = new ReportDataSource("dsMovnf", objListMonvf);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rds);
                    rptvRelatorio.LocalReport.SetParameters(par1);
                    rptvRelatorio.LocalReport.SetParameters(par3);
                    rptvRelatorio.LocalReport.SetParameters(par2);
                    rptvRelatorio.LocalReport.SetParameters(par4);
                }
                else if (tprel == "VENDEDOR_DIARIO")
                {
                    // This takes the same parameters and data source as the VENDEDOR branch. Only
                    // the layout file differs.
                    tpmov = "Relatório das Vendas por Vendedor";
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVendasPorVendedorDiario.rdlc";
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    ReportParameter par1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter par2 = new ReportParameter("tipo", tpmov);
                    // This uses the same path rule as the VENDEDOR branch, so emp_pasta must end
                    // with a separator.
                    ReportParameter par3 = new ReportParameter("img", objEmpresa.emp_pasta + "DORLANEX\\" + objEmpresa.emp_foto + ".jpg");
                    ReportParameter par4 = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    ReportDataSource rds = new ReportDataSource("dsMovnf", objListMonvf);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rds);
                    rptvRelatorio.LocalReport.SetParameters(par1);
                    rptvRelatorio.LocalReport.SetParameters(par3);
                    rptvRelatorio.LocalReport.SetParameters(par2);
                    rptvRelatorio.LocalReport.SetParameters(par4);
                }
                else if (tprel == "CONDICAO")
                {
                    tpmov = "Relatório das Vendas por Condição";
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVendasPorCondicao.rdlc";
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    ReportParameter par1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter par2 = new ReportParameter("tipo", tpmov);
                    ReportParameter par3 = new ReportParameter("img", objEmpresa.emp_pasta + "DORLANEX\\" + objEmpresa.emp_foto + ".jpg");
                    ReportParameter par4 = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    // The dataset name here is "dsVendas" rather than "dsMovnf". It must match the
                    // dataset declared in the condition layout, or the report finds no data.
                    ReportDataSource rds = new ReportDataSource("dsVendas", objListMonvf);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rds);
                    rptvRelatorio.LocalReport.SetParameters(par1);
                    rptvRelatorio.LocalReport.SetParameters(par3);
                    rptvRelatorio.LocalReport.SetParameters(par2);
                    rptvRelatorio.LocalReport.SetParameters(par4);
                }
                // Refresh makes the viewer process the new layout, data and parameters before the
                // form appears.
                rptvRelatorio.LocalReport.Refresh();
                // This calls Form's own parameterless ShowDialog and blocks until the user closes
                // the window.
                base.ShowDialog();
            }
            catch (Exception ex)
            {
                // The catch covers both setup and display. The full exception text, stack trace
                // included, goes to gravaErro with the form's connection and then into the message
                // box.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only the cheque list comes from the caller. Company name and image are read from the
        /// database on every call.
        /// </summary>
        internal void ShowDialog(List<CL_Cheque> objListCheques)
        {
            try
            {
                // A null result sends control to the else branch, and the report is never shown.
                CL_Empresa cL_Empresa = new NG_Empresa().buscaEmpresa(con);
                if (cL_Empresa != null)
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvCheques.rdlc";
                    ReportParameter par1 = new ReportParameter("emp_nome", cL_Empresa.emp_nome);
                    // emp_foto is passed unchanged and external images stay at their current
                    // setting, unlike the vendor and condition branches that build a file path.
                    ReportParameter par2 = new ReportParameter("img", cL_Empresa.emp_foto);
                    ReportDataSource rds = new ReportDataSource("dsCheques", objListCheques);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rds);
                    rptvRelatorio.LocalReport.SetParameters(par1);
                    rptvRelatorio.LocalReport.SetParameters(par2);
                    rptvRelatorio.LocalReport.Refresh();
                    base.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The form closes without having been shown, and the method returns with no
                    // report displayed.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This follows the same flow as the cheque overload, with a richer header built from the
        /// company record.
        /// </summary>
        internal void ShowDialog(List<CL_Agenciamento> objListAgenciamento)
        {
            try
            {
                CL_Empresa cL_Empresa = new NG_Empresa().buscaEmpresa(con);
                if (cL_Empresa != null)
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvAgenciamento.rdlc";
                    ReportParameter par1 = new ReportParameter("emp_nome", cL_Empresa.emp_nome);
                    // Street and number are joined with a comma, so emp_ende "A" and emp_nr "10"
                    // give "A, 10".
                    ReportParameter par2 = new ReportParameter("emp_end", cL_Empresa.emp_ende + ", " + cL_Empresa.emp_nr);
                    // Email and site are joined with " - ". An empty field still leaves the
                    // separator in the text.
                    ReportParameter par3 = new ReportParameter("emp_email", cL_Empresa.emp_email + " - " + cL_Empresa.emp_site);
                    // The layout's "emp_creci" parameter receives emp_dealer converted to text.
                    ReportParameter par4 = new ReportParameter("emp_creci", cL_Empresa.emp_dealer.ToString());
                    ReportParameter par5 = new ReportParameter("img", cL_Empresa.emp_foto);
                    rptvRelatorio.LocalReport.SetParameters(par1);
                    rptvRelatorio.LocalReport.SetParameters(par2);
                    rptvRelatorio.LocalReport.SetParameters(par3);
                    rptvRelatorio.LocalReport.SetParameters(par4);
                    rptvRelatorio.LocalReport.SetParameters(par5);
                    // Here the data source is registered after the parameters. Refresh below runs
                    // only after both steps are done.
                    ReportDataSource rds = new ReportDataSource("dsAgenciamento", objListAgenciamento);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rds);
                    rptvRelatorio.LocalReport.Refresh();
                    base.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors are handled the same way as in the other overloads, passed to gravaErro
                // and then shown in full.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
