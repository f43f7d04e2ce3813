/*
 * Prints the chart of accounts for one accounting company. ShowDialog sets seven company
 * parameters, replaces the design-time data source with the given account list, and reveals the
 * viewer, which the designer keeps hidden. Despite its name, it opens the form non-modally through
 * Show, so control returns to the caller at once. Errors are logged with the connection string and
 * shown in a message box.
 */
using CLASSE;
using Microsoft.Reporting.WinForms;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_PlanodeContas : Form
    {
        #region "CONFIGURAÇÕES INICIAIS"
        private string con;
        #endregion

        public Frm_PlanodeContas()
        {
            InitializeComponent();
        }
        private void Frm_PlanodeContas_Load(object sender, EventArgs e)
        {
            // Load follows the Show call in ShowDialog, so this render already has the parameters
            // and data set there.
            this.rptvPlanodeContas.RefreshReport();
        }

        #region "FUNÇÕES -------------------------------------------------------------------------------------------"

        internal void ShowDialog(List<CL_Conctb> objListConctb, CL_Empctb objEmpctb, string con)
        {
            try
            {
                this.con = con;
                ReportParameter p2 = new ReportParameter("emp_nome", objEmpctb.emp_nome);
                ReportParameter p4 = new ReportParameter("emp_ende", objEmpctb.emp_ende);
                // The number is the only field converted with ToString; the other values are
                // passed as they are.
                ReportParameter p5 = new ReportParameter("emp_nr", objEmpctb.emp_nr.ToString());
                ReportParameter p6 = new ReportParameter("emp_cida", objEmpctb.emp_cida);
                ReportParameter p7 = new ReportParameter("emp_est", objEmpctb.emp_est);
                ReportParameter p1 = new ReportParameter("emp_cep", objEmpctb.emp_cep);
                ReportParameter p8 = new ReportParameter("emp_fone", objEmpctb.emp_fone);

                ReportDataSource rdsPlanoContas = new ReportDataSource("dsPlanodeContas", objListConctb);

                // Clearing first removes the designer's BindingSource, which is registered under
                // the same name "dsPlanodeContas".
                rptvPlanodeContas.LocalReport.DataSources.Clear();
                rptvPlanodeContas.LocalReport.DataSources.Add(rdsPlanoContas);

                // Each call sets one parameter. The calling order here does not follow the
                // variable numbering.
                rptvPlanodeContas.LocalReport.SetParameters(p1);
                rptvPlanodeContas.LocalReport.SetParameters(p6);
                rptvPlanodeContas.LocalReport.SetParameters(p4);
                rptvPlanodeContas.LocalReport.SetParameters(p7);
                rptvPlanodeContas.LocalReport.SetParameters(p8);
                rptvPlanodeContas.LocalReport.SetParameters(p2);
                rptvPlanodeContas.LocalReport.SetParameters(p5);
                rptvPlanodeContas.LocalReport.Refresh();                

                // The viewer is hidden from design time until this point, so it appears only after
                // its data and parameters are in place.
                this.rptvPlanodeContas.Visible = true;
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
