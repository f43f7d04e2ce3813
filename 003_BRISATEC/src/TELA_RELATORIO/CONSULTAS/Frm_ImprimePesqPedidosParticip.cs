/*
 * Shows one participant's order-search results as a modal report. The caller creates the form and
 * then calls the three-argument ShowDialog. That method fills the name and address parameters,
 * replaces the report's data source with the given order list, and only then opens the dialog. The
 * Load handler renders the report once the window appears. Failures are logged together with the
 * connection string and shown in a message box.
 */
using CLASSE;
using Microsoft.Reporting.WinForms;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC.TELA_RELATORIO.CONSULTAS
{
    public partial class Frm_ImprimePesqPedidosParticip : Form
    {
        #region "CONFIGURAÇÕES INICIAIS----------------------------------------------------------------------------"
        /// <summary>
        /// Connection string handed to ShowDialog, kept here on the form.
        /// </summary>
        private string con;
        #endregion

        public Frm_ImprimePesqPedidosParticip()
        {
            InitializeComponent();
        }

        private void Frm_ImprimePesqPedidosParticip_Load(object sender, EventArgs e)
        {
            this.rptvPesqPedidos.RefreshReport();
        }

        #region "FUNÇÕES -------------------------------------------------------------------------------------------"
        internal void ShowDialog(CL_Particip objParticip, List<CL_Pedido> objListPedidos, string con)
        {
            try
            {
                this.con = con;

                ReportParameter p1 = new ReportParameter("p_nome", objParticip.p_codNome);
                rptvPesqPedidos.LocalReport.SetParameters(p1);

                // Builds one line from the address fields. For example, street "Rua A", number
                // "10", city "Cidade" and state "SP" give "Endereço: Rua A, 10, Cidade/SP. Fone: …
                // - Celular: …".
                ReportParameter p2 = new ReportParameter("p_ende", "Endereço: " + objParticip.p_ende
                    + ", " + objParticip.p_nr + ", " + objParticip.p_cida + "/" + objParticip.p_est
                    + ". Fone: " + objParticip.p_fone + " - Celular: " + objParticip.p_celul);
                rptvPesqPedidos.LocalReport.SetParameters(p2);

                // The name matches the data source the designer registers, so clearing and adding
                // swaps the design-time BindingSource for the real list.
                ReportDataSource rdsPedido = new ReportDataSource("dsPedido", objListPedidos);
                rptvPesqPedidos.LocalReport.DataSources.Clear();
                rptvPesqPedidos.LocalReport.DataSources.Add(rdsPedido);

                rptvPesqPedidos.LocalReport.Refresh();
                // Modal, so this returns only when the user closes the window.
                base.ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
