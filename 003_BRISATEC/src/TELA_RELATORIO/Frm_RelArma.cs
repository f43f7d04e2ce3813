/*
 * Shows a weapons report headed with company data. ShowDialog takes the weapon list, a company
 * record, a value passed on as the "ordem" parameter, and a connection string. It fills eleven
 * parameters, attaches the list as "dsArma", and opens the form non-modally with Show, so the call
 * returns immediately. The designer sets the form TopMost, so it stays above other windows. The
 * Load handler renders the report once the form is shown. Errors are logged and displayed.
 */
using CLASSE;
using Microsoft.Reporting.WinForms;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_RelArma : Form
    {
        public Frm_RelArma()
        {
            InitializeComponent();
        }
        private void Frm_RelArma_Load(object sender, EventArgs e)
        {
            // Load fires inside the Show call of ShowDialog, after the parameters and data are
            // set, so this render uses them.
            this.rptvArma.RefreshReport();
            this.rptvArma.RefreshReport();
        }

        #region "FUNÇÕES -------------------------------------------------------------------------------------------"
        internal void ShowDialog(List<CL_Arma> objListArma, CL_Empresa objEmpresa, string modelo, string con)
        {
            try
            {
                // An empty photo value becomes "DORLANEX" before it goes into the "img" parameter.
                // This writes into the caller's object. A null value does not match "" and passes
                // through unchanged.
                if (objEmpresa.emp_foto == "")
                {
                    objEmpresa.emp_foto = "DORLANEX";
                }
                ReportParameter p2 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter p4 = new ReportParameter("emp_ende", objEmpresa.emp_ende);
                // emp_nr is converted with ToString; every other company field is passed as it is.
                ReportParameter p5 = new ReportParameter("emp_nr", objEmpresa.emp_nr.ToString());
                ReportParameter p6 = new ReportParameter("emp_bairro", objEmpresa.emp_bairro);
                ReportParameter p7 = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                ReportParameter p1 = new ReportParameter("emp_est", objEmpresa.emp_est);
                ReportParameter p3 = new ReportParameter("emp_cep", objEmpresa.emp_cep);
                ReportParameter p33 = new ReportParameter("emp_comend", objEmpresa.emp_comend);
                ReportParameter p8 = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                ReportParameter p9 = new ReportParameter("img", objEmpresa.emp_foto);
                // The modelo argument reaches the report under the parameter name "ordem".
                ReportParameter p10 = new ReportParameter("ordem", modelo);
                // Instancia a origem de dados do relatorio
                ReportDataSource rdsArma = new ReportDataSource("dsArma", objListArma);

                // Limpa a origem de dados default
                rptvArma.LocalReport.DataSources.Clear();
                // Define a nova origem de dados
                rptvArma.LocalReport.DataSources.Add(rdsArma);

                // One parameter per call. The order here differs from the declaration order, and
                // each call adds one value to the report.
                rptvArma.LocalReport.SetParameters(p6);
                rptvArma.LocalReport.SetParameters(p3);
                rptvArma.LocalReport.SetParameters(p7);
                rptvArma.LocalReport.SetParameters(p33);
                rptvArma.LocalReport.SetParameters(p4);
                rptvArma.LocalReport.SetParameters(p1);
                rptvArma.LocalReport.SetParameters(p8);
                rptvArma.LocalReport.SetParameters(p2);
                rptvArma.LocalReport.SetParameters(p5);
                rptvArma.LocalReport.SetParameters(p9);
                rptvArma.LocalReport.SetParameters(p10);
                rptvArma.LocalReport.Refresh();

                // Non-modal, so the method returns as soon as the window is shown.
                base.Show();
            }
            catch (Exception ex)
            {
                // Logs the full exception text with the connection string, then shows the same
                // text to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
