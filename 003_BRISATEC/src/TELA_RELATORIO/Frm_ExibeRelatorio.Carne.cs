/*
 * Fills the report viewer with one of three embedded RDLC reports chosen by tipo, sets the same
 * company, customer and note parameters for all of them, binds the lists given, and shows the form
 * modally. Errors are logged and shown instead of being thrown to the caller.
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
        /// Sale slips over the instalments of a sale: tipo "" prints the instalment booklet
        /// (carnê), "SEGVIA" the delivery copy of an NFC-e with its items and payment forms, and
        /// "COMPCPA" the purchase receipt with its items. objListPedidos holds the order items when
        /// the sale comes from an order; entrada is the down payment. Null lists are left unbound.
        /// </summary>
        internal void ShowDialog(List<CL_Duprec> objListDuprec, CL_Empresa objEmpresa, CL_Particip objParticip, List<CL_Pedidos> objListPedidos, string tipo, List<CL_Movest> objListMovest, double entrada, List<CL_FormaPgto> objListPgto, CL_Movnf objMovnf)
        {
            try
            {
                // Any other tipo, including null or "", prints the instalment booklet.
                if (tipo == "SEGVIA")
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvSegViaNFCe.rdlc";
                else if (tipo == "COMPCPA")
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvComprovanteCompra.rdlc";
                else
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvCarne.rdlc";

                // Needed because img is a file path outside the report; LocalReport refuses
                // external images unless this is on.
                rptvRelatorio.LocalReport.EnableExternalImages = true;
                // objEmpresa, objParticip and objMovnf are read directly, so a null one throws
                // here and reaches the catch below. LocalReport.SetParameters also throws when the
                // chosen report does not declare one of these names, so all three reports must
                // declare every parameter.
                rptvRelatorio.LocalReport.SetParameters(new[]
                {
                    new ReportParameter("emp_nome", objEmpresa.emp_nome),
                    new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr.ToString()),
                    new ReportParameter("emp_cida", objEmpresa.emp_cida + "/" + objEmpresa.emp_est),
                    new ReportParameter("emp_fone", objEmpresa.emp_fone),
                    new ReportParameter("emp_cgc", objEmpresa.emp_cgc),
                    new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg"),
                    new ReportParameter("p_nome", objParticip.p_nome),
                    new ReportParameter("p_cgc", objParticip.p_cgc),
                    new ReportParameter("p_ende", objParticip.p_ende + ", " + objParticip.p_nr + " " + objParticip.p_comend + " - " + objParticip.p_cida + "/" + objParticip.p_est),
                    new ReportParameter("p_fone", objParticip.p_fone + " " + objParticip.p_celul),
                    new ReportParameter("nf_nota", objMovnf.nf_nota.ToString()),
                    new ReportParameter("nf_data", objMovnf.nf_data.ToShortDateString()),
                    new ReportParameter("nf_totnota", objMovnf.nf_totnota.ToString("N2")),
                    new ReportParameter("entrada", entrada.ToString("N2"))
                });

                // Clearing first keeps data sources from an earlier call on this viewer from
                // staying bound.
                rptvRelatorio.LocalReport.DataSources.Clear();
                // dsDuprec is always bound, as an empty list when null; the other sources are
                // bound only when given.
                rptvRelatorio.LocalReport.DataSources.Add(new ReportDataSource("dsDuprec", objListDuprec ?? new List<CL_Duprec>()));
                if (objListMovest != null)
                    rptvRelatorio.LocalReport.DataSources.Add(new ReportDataSource("dsMovest", objListMovest));
                if (objListPgto != null)
                    rptvRelatorio.LocalReport.DataSources.Add(new ReportDataSource("dsFormaPgto", objListPgto));
                if (objListPedidos != null)
                    rptvRelatorio.LocalReport.DataSources.Add(new ReportDataSource("dsPedidos", objListPedidos));
                rptvRelatorio.LocalReport.Refresh();
                // The parameterless Form.ShowDialog, not this overload.
                this.ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
