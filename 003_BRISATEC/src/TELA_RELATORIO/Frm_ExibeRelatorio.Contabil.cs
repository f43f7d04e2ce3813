/*
 * Fills the form's report viewer with an accounting report and then opens the form modally. Each
 * ShowDialog overload picks an embedded RDLC layout, binds a list of records as its data source,
 * and sets header parameters such as company name, tax id, period and image. It then calls the
 * parameterless Form.ShowDialog, which blocks until the user closes the window. Any exception is
 * logged through NG_Funcoes.gravaErro with the form's con value and shown in a message box, and in
 * that case the form is not displayed.
 */
using CLASSE;
using Microsoft.Reporting.WinForms;
using System;
using System.Windows.Forms;
using NEGOCIO;
using System.Collections.Generic;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Builds the balancete report. dataI and dataF are joined into the period text, so "01/01"
        /// and "31/01" give "01/01 a 31/01", and Data gets the prefix "Data: ". totais and
        /// saldoCred pass through as already formatted strings.
        /// </summary>
        internal void ShowDialog(CL_Empctb objEmpctb, List<CL_Conctb> objListConctb, string Data, string dataI, string dataF, string totais, string saldoCred)
        {
            try
            {
                this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvBalancete.rdlc";
                ReportParameter p1 = new ReportParameter("emp_nome", objEmpctb.emp_nome);
                ReportParameter p2 = new ReportParameter("periodo", dataI + " a " + dataF);
                ReportParameter p3 = new ReportParameter("emp_cgc", objEmpctb.emp_cgc);
                ReportParameter p4 = new ReportParameter("data", "Data: " + Data);
                ReportParameter p5 = new ReportParameter("totais", totais);
                ReportParameter p6 = new ReportParameter("saldoCred", saldoCred);
                // In this overload the image parameter is the fixed name "DORLANEX". The other
                // overload reads it from the company record.
                ReportParameter p7 = new ReportParameter("img", "DORLANEX");
                // The name "dsBalancete" must match the dataset name declared inside the RDLC
                // layout, or the report cannot bind the list.
                ReportDataSource rds = new ReportDataSource("dsBalancete", objListConctb);
                rptvRelatorio.LocalReport.SetParameters(p1);
                rptvRelatorio.LocalReport.SetParameters(p2);
                rptvRelatorio.LocalReport.SetParameters(p3);
                rptvRelatorio.LocalReport.SetParameters(p4);
                rptvRelatorio.LocalReport.SetParameters(p7);
                rptvRelatorio.LocalReport.SetParameters(p6);
                rptvRelatorio.LocalReport.SetParameters(p5);
                rptvRelatorio.LocalReport.DataSources.Add(rds);
                rptvRelatorio.LocalReport.Refresh();
                // This is reached only when every step above succeeded, and it blocks until the
                // window is closed.
                ShowDialog();
            }
            catch (Exception erro)
            {
                // The full exception text, stack trace included, is both logged and shown to the
                // user.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// tipo selects the layout: "R", "R2", "D" or "RECEBIVEIS". The "R" test is a separate if,
        /// so for "R" the following chain is still evaluated but matches nothing. For any other
        /// value no layout or data source is set, and img stays empty.
        /// </summary>
        internal void ShowDialog(List<CL_Movim> objListMovim, string data, CL_Empresa objEmpresa, string tipo, double saldo)
        {
            try
            {
                string img = "";

                if (tipo == "R")
                {
                    this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRazao.rdlc";
                    // An empty emp_foto falls back to the "DORLANEX" image name. Only "" triggers
                    // this; a null value passes through unchanged.
                    img = objEmpresa.emp_foto == "" ? "DORLANEX" : objEmpresa.emp_foto;
                    ReportDataSource rds = new ReportDataSource("dsRazao", objListMovim);
                    rptvRelatorio.LocalReport.DataSources.Add(rds);
                    rptvRelatorio.LocalReport.Refresh();
                }
                if (tipo == "R2")
                {
                    this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRazao2.rdlc";
                    img = objEmpresa.emp_foto == "" ? "DORLANEX" : objEmpresa.emp_foto;
                    // Only the "R2" layout receives saldo. double.ToString uses the current
                    // culture, so 1234.5 may appear as "1234,5".
                    ReportParameter p5 = new ReportParameter("saldo", saldo.ToString());
                    rptvRelatorio.LocalReport.SetParameters(p5);
                    ReportDataSource rds = new ReportDataSource("dsRazao", objListMovim);
                    rptvRelatorio.LocalReport.DataSources.Add(rds);
                    rptvRelatorio.LocalReport.Refresh();
                }
                else if (tipo == "D")
                {
                    this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvDiario.rdlc";
                    img = objEmpresa.emp_foto == "" ? "DORLANEX" : objEmpresa.emp_foto;
                    ReportDataSource rds = new ReportDataSource("dsDiario", objListMovim);
                    rptvRelatorio.LocalReport.DataSources.Add(rds);
                    rptvRelatorio.LocalReport.Refresh();
                }
                else if (tipo == "RECEBIVEIS")
                {
                    this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRecebiveis.rdlc";
                    // The viewer must be allowed to load external images because img below is a
                    // file path on disk, not an image name.
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    // Builds a file path rather than a resource name. For example, emp_pasta
                    // "C:\Base\" and emp_foto "logo" give "C:\Base\dorlanex\logo.jpg", so
                    // emp_pasta must end with a separator.
                    img = objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg";
                    ReportDataSource rds = new ReportDataSource("dsRecebiveis", objListMovim);
                    rptvRelatorio.LocalReport.DataSources.Add(rds);
                    rptvRelatorio.LocalReport.Refresh();
                }
                // These shared header parameters are set after the branch's data source and
                // refresh. They apply to whichever layout the branch chose.
                ReportParameter p1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter p2 = new ReportParameter("periodo", data);
                ReportParameter p3 = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                ReportParameter p4 = new ReportParameter("img", img);
                rptvRelatorio.LocalReport.SetParameters(p2);
                rptvRelatorio.LocalReport.SetParameters(p1);
                rptvRelatorio.LocalReport.SetParameters(p3);
                rptvRelatorio.LocalReport.SetParameters(p4);
                ShowDialog();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
