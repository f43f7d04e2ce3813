/*
 * Builds and shows, in a modal dialog, one of two RDLC reports from the application's embedded
 * resources: a visit report from separate service-order, company and equipment objects plus loose
 * customer fields, or a protocol report from a single REL_Protocolo object. Each ShowDialog
 * overload follows the same sequence: pick the report definition, build one string ReportParameter
 * per report field, push them into the viewer's LocalReport, refresh, and then block in
 * Form.ShowDialog until the user closes the window. Any exception in that sequence is logged
 * through NG_Funcoes.gravaErro with the form's con field and shown to the user, so callers get no
 * exception back. A shared resize helper keeps the report viewer sized to the form.
 */
using Microsoft.Reporting.WinForms;
using NEGOCIO;
using System;
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Fills the visit report. Company data comes from objEmpresa, equipment data from
        /// objEquip, service data from objOserv, and customer address and registration data from
        /// the string arguments, which pass through unchanged. totpec is the parts total that goes
        /// into the report, and qtdfat is formatted as given.
        /// </summary>
        internal void ShowDialog(CL_Oserv objOserv, CL_Empresa objEmpresa, CL_Equipamento objEquip, string nome,
            string ende, string comend, string nr, string cgc, string cida, string est, string cep, string bairro, string fone, string iest, string situac, double totpec, double qtdfat)
        {
            try
            {
                // The report definition must be chosen before any SetParameters call, because
                // parameters are checked against the loaded definition.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVisita.rdlc";
                // Only an empty string is replaced, so the img parameter never gets ""; a null
                // emp_foto does not equal "" and passes through as null.
                if (objEmpresa.emp_foto == "")
                    objEmpresa.emp_foto = "DORLANEX";

                // Lets the report load images from outside the assembly, which the img parameter
                // may point to; the protocol overload does not set this itself.
                rptvRelatorio.LocalReport.EnableExternalImages = true;

                // Every parameter name must match a parameter declared in the RDLC; LocalReport
                // rejects unknown names with an exception, which ends in the catch block below.
                ReportParameter pEmpBairro = new ReportParameter("emp_bairro", objEmpresa.emp_bairro);
                ReportParameter pEmpCep = new ReportParameter("emp_cep", objEmpresa.emp_cep);
                ReportParameter pEmpCida = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                ReportParameter pEmpComend = new ReportParameter("emp_comend", objEmpresa.emp_comend);
                ReportParameter pEmpEmail = new ReportParameter("emp_email", objEmpresa.emp_email);
                ReportParameter pEmpEnde = new ReportParameter("emp_ende", objEmpresa.emp_ende);
                ReportParameter pEmpEst = new ReportParameter("emp_est", objEmpresa.emp_est);
                ReportParameter pEmpFantas = new ReportParameter("emp_fantas", objEmpresa.emp_fantas);
                ReportParameter pEmpFone = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                // Numeric and date fields are turned into strings because ReportParameter values
                // are strings; ToString and ToShortDateString follow the current culture.
                ReportParameter pEmpNr = new ReportParameter("emp_nr", objEmpresa.emp_nr.ToString());
                ReportParameter pImg = new ReportParameter("img", objEmpresa.emp_foto);
                ReportParameter pECod = new ReportParameter("e_cod", objEquip.e_cod.ToString());
                ReportParameter pESerie = new ReportParameter("e_serie", objEquip.e_nserie);
                ReportParameter pEPatrimon = new ReportParameter("e_patrimon", objEquip.e_nPatrimon);
                ReportParameter pEMarca = new ReportParameter("e_marca", objEquip.e_marca);
                ReportParameter pEModelo = new ReportParameter("e_modelo", objEquip.e_modelo);
                ReportParameter pEDescri = new ReportParameter("e_descri", objEquip.e_descri);
                ReportParameter pPNome = new ReportParameter("p_nome", nome);
                ReportParameter pPEnde = new ReportParameter("p_ende", ende);
                ReportParameter pPComend = new ReportParameter("p_comend", comend);
                ReportParameter pPNr = new ReportParameter("p_nr", nr);
                ReportParameter pPCgc = new ReportParameter("p_cgc", cgc);
                ReportParameter pPCida = new ReportParameter("p_cida", cida);
                ReportParameter pPEst = new ReportParameter("p_est", est);
                ReportParameter pPCep = new ReportParameter("p_cep", cep);
                ReportParameter pPBairro = new ReportParameter("p_bairro", bairro);
                ReportParameter pPFone = new ReportParameter("p_fone", fone);
                ReportParameter pPIest = new ReportParameter("p_iest", iest);
                ReportParameter pOMecanic = new ReportParameter("o_mecanic", objOserv.o_nomeMecanic);
                ReportParameter pOCod = new ReportParameter("o_cod", objOserv.o_cod.ToString());
                // The emission date is the moment the report is shown, not a date stored on the
                // service order, so reprinting on another day changes it.
                ReportParameter pOEmis = new ReportParameter("o_emis", DateTime.Now.ToShortDateString()); 
                ReportParameter pOServ = new ReportParameter("o_serv", objOserv.o_serv);
                // The report always receives a fixed "0" here, whatever the service order holds.
                ReportParameter pOTxorc = new ReportParameter("o_txorc", "0");
                ReportParameter pOSituac = new ReportParameter("o_situac", situac);
                ReportParameter pOVlrpec = new ReportParameter("o_vlrpec", totpec.ToString());
                ReportParameter pOVlrmo = new ReportParameter("o_vlrmo", objOserv.o_valor.ToString());
                // Total is labour plus parts, computed before formatting, e.g. o_valor 150.5 and
                // totpec 49.5 give 200, sent as "200", since double.ToString adds no fixed decimal
                // places.
                ReportParameter pOVlrtot = new ReportParameter("o_vlrtot", (objOserv.o_valor + totpec).ToString());
                ReportParameter pOQtdfat = new ReportParameter("o_qtdfat", qtdfat.ToString());
                ReportParameter pOApr = new ReportParameter("o_apr", objOserv.o_apr.ToShortDateString());
                ReportParameter pOObs = new ReportParameter("o_obs", objOserv.o_obs);
                ReportParameter pOAces = new ReportParameter("o_aces", objOserv.o_aces);
                // The o_descri field is filled from o_servexec, not from a field named o_descri.
                ReportParameter pODescri = new ReportParameter("o_descri", objOserv.o_servexec);
                ReportParameter pAssina = new ReportParameter("assina", objOserv.o_assina);

                // Parameters are sent one at a time; their order does not matter, but all of them
                // have to be set before Refresh so the rendered report has no parameters left
                // without a value.
                rptvRelatorio.LocalReport.SetParameters(pAssina);
                rptvRelatorio.LocalReport.SetParameters(pEmpBairro);
                rptvRelatorio.LocalReport.SetParameters(pEmpCep);
                rptvRelatorio.LocalReport.SetParameters(pEmpCida);
                rptvRelatorio.LocalReport.SetParameters(pEmpComend);
                rptvRelatorio.LocalReport.SetParameters(pEmpEmail);
                rptvRelatorio.LocalReport.SetParameters(pEmpEnde);
                rptvRelatorio.LocalReport.SetParameters(pEmpEst);
                rptvRelatorio.LocalReport.SetParameters(pEmpFantas);
                rptvRelatorio.LocalReport.SetParameters(pEmpFone);
                rptvRelatorio.LocalReport.SetParameters(pEmpNr);
                rptvRelatorio.LocalReport.SetParameters(pImg);
                rptvRelatorio.LocalReport.SetParameters(pECod);
                rptvRelatorio.LocalReport.SetParameters(pESerie);
                rptvRelatorio.LocalReport.SetParameters(pEPatrimon);
                rptvRelatorio.LocalReport.SetParameters(pEMarca);
                rptvRelatorio.LocalReport.SetParameters(pEModelo);
                rptvRelatorio.LocalReport.SetParameters(pEDescri);
                rptvRelatorio.LocalReport.SetParameters(pPNome);
                rptvRelatorio.LocalReport.SetParameters(pPEnde);
                rptvRelatorio.LocalReport.SetParameters(pPCep);
                rptvRelatorio.LocalReport.SetParameters(pPComend);
                rptvRelatorio.LocalReport.SetParameters(pPNr);
                rptvRelatorio.LocalReport.SetParameters(pPCgc);
                rptvRelatorio.LocalReport.SetParameters(pPCida);
                rptvRelatorio.LocalReport.SetParameters(pPEst);
                rptvRelatorio.LocalReport.SetParameters(pPBairro);
                rptvRelatorio.LocalReport.SetParameters(pPFone);
                rptvRelatorio.LocalReport.SetParameters(pPIest);
                rptvRelatorio.LocalReport.SetParameters(pOMecanic);
                rptvRelatorio.LocalReport.SetParameters(pOCod);
                rptvRelatorio.LocalReport.SetParameters(pOEmis);
                rptvRelatorio.LocalReport.SetParameters(pOServ);
                rptvRelatorio.LocalReport.SetParameters(pOTxorc);
                rptvRelatorio.LocalReport.SetParameters(pOSituac);
                rptvRelatorio.LocalReport.SetParameters(pOVlrpec);
                rptvRelatorio.LocalReport.SetParameters(pOVlrmo);
                rptvRelatorio.LocalReport.SetParameters(pOVlrtot);
                rptvRelatorio.LocalReport.SetParameters(pOQtdfat);
                rptvRelatorio.LocalReport.SetParameters(pOApr);
                rptvRelatorio.LocalReport.SetParameters(pOObs);
                rptvRelatorio.LocalReport.SetParameters(pOAces);
                rptvRelatorio.LocalReport.SetParameters(pODescri);

                // Re-renders the viewer with the definition and parameters set above; without it
                // the dialog could open showing stale or empty output.
                rptvRelatorio.LocalReport.Refresh();

                // Calls the inherited parameterless Form.ShowDialog, which blocks until the form
                // closes; the overload itself returns nothing, so the DialogResult is discarded.
                base.ShowDialog();
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the stack trace, and both the log and the message box
                // receive it in full.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fits the report viewer inside the form, leaving 35 pixels of width and 60 of height for
        /// borders and title bar, e.g. an 800 by 600 form gives a 765 by 540 viewer, then recenters
        /// the form on the screen.
        /// </summary>
        private void resize()
        {
            try
            {
                this.rptvRelatorio.Width = this.Width - 35;
                this.rptvRelatorio.Height = this.Height - 60;
                // Recentering runs on every call, so the window is moved back to the screen centre
                // after each size change.
                CenterToScreen();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs once when the user finishes a move or resize drag.
        /// </summary>
        private void Frm_ExibeRelatorio_ResizeEnd(object sender, EventArgs e)
        {
            resize();
        }

        /// <summary>
        /// Runs on every size change, including programmatic ones and maximize or restore, which do
        /// not raise ResizeEnd.
        /// </summary>
        private void Frm_ExibeRelatorio_Resize(object sender, EventArgs e)
        {
            resize();
        }

        /// <summary>
        /// Fills the protocol report entirely from one REL_Protocolo object, using the same
        /// set-parameters, refresh and show sequence as the visit overload.
        /// </summary>
        internal void ShowDialog(REL_Protocolo objRelProtocolo)
        {
            try
            {
                // Switching ReportEmbeddedResource replaces the report definition, so only
                // parameters declared in the protocol RDLC may be set after this line.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvProtocolo.rdlc";
                ReportParameter pEmpNome = new ReportParameter("emp_nome", objRelProtocolo.emp_nome);
                ReportParameter pEmpEnde = new ReportParameter("emp_ende", objRelProtocolo.emp_ende);
                ReportParameter pEmpNr = new ReportParameter("emp_nr", objRelProtocolo.emp_nr.ToString());
                ReportParameter pEmpBairro = new ReportParameter("emp_bairro", objRelProtocolo.emp_bairro);
                ReportParameter pEmpCida = new ReportParameter("emp_cida", objRelProtocolo.emp_cida);
                ReportParameter pEmpEst = new ReportParameter("emp_est", objRelProtocolo.emp_est);
                ReportParameter pEmpCep = new ReportParameter("emp_cep", objRelProtocolo.emp_cep);
                ReportParameter pEmpComend = new ReportParameter("emp_comend", objRelProtocolo.emp_comend);
                ReportParameter pEmpCgc = new ReportParameter("emp_cgc", objRelProtocolo.emp_cgc);
                ReportParameter pEmpFone = new ReportParameter("emp_fone", objRelProtocolo.emp_fone);
                // Unlike the visit overload, there is no fallback here: the stored emp_foto, empty
                // or not, is passed straight to img.
                ReportParameter pImg = new ReportParameter("img", objRelProtocolo.emp_foto);
                ReportParameter pPNome = new ReportParameter("p_nome", objRelProtocolo.p_nome);
                ReportParameter pPEnde = new ReportParameter("p_ende", objRelProtocolo.p_ende);
                ReportParameter pPNr = new ReportParameter("p_nr", objRelProtocolo.p_nr.ToString());
                ReportParameter pPComend = new ReportParameter("p_comend", objRelProtocolo.p_comend);
                ReportParameter pPBairro = new ReportParameter("p_bairro", objRelProtocolo.p_bairro);
                ReportParameter pPCida = new ReportParameter("p_cida", objRelProtocolo.p_cida);
                ReportParameter pPEst = new ReportParameter("p_est", objRelProtocolo.p_est);
                ReportParameter pPCep = new ReportParameter("p_cep", objRelProtocolo.p_cep);
                ReportParameter pPCgc = new ReportParameter("p_cgc", objRelProtocolo.p_cgc);
                ReportParameter pPFone = new ReportParameter("p_fone", objRelProtocolo.p_fone);
                // Numeric fields are converted with ToString, and the date with ToShortDateString,
                // both in the current culture.
                ReportParameter pOCod = new ReportParameter("o_cod", objRelProtocolo.o_cod.ToString());
                // Here the emission date comes from the protocol object, so a reprint keeps the
                // stored date.
                ReportParameter pOEmis = new ReportParameter("o_emis", objRelProtocolo.o_emis.ToShortDateString());
                ReportParameter pOObs = new ReportParameter("o_obs", objRelProtocolo.o_obs);
                ReportParameter pOAces = new ReportParameter("o_aces", objRelProtocolo.o_aces);
                ReportParameter pOServ = new ReportParameter("o_serv", objRelProtocolo.o_serv);
                ReportParameter pEMarca = new ReportParameter("e_marca", objRelProtocolo.e_marca);
                ReportParameter pEModelo = new ReportParameter("e_modelo", objRelProtocolo.e_modelo);
                ReportParameter pESerie = new ReportParameter("e_serie", objRelProtocolo.e_serie);
                ReportParameter pEDescri = new ReportParameter("e_descri", objRelProtocolo.e_descri);
                ReportParameter pEPatrimon = new ReportParameter("e_patrimon", objRelProtocolo.e_patrimon);
                // The report's u_nome parameter is filled from the object's mec_nome field.
                ReportParameter pUNome = new ReportParameter("u_nome", objRelProtocolo.mec_nome);

                // As in the visit overload, each parameter is set separately and the order carries
                // no meaning; all must be set before Refresh.
                rptvRelatorio.LocalReport.SetParameters(pEmpBairro);
                rptvRelatorio.LocalReport.SetParameters(pEmpCep);
                rptvRelatorio.LocalReport.SetParameters(pEmpCgc);
                rptvRelatorio.LocalReport.SetParameters(pEmpCida);
                rptvRelatorio.LocalReport.SetParameters(pEmpComend);
                rptvRelatorio.LocalReport.SetParameters(pEmpEnde);
                rptvRelatorio.LocalReport.SetParameters(pEmpEst);
                rptvRelatorio.LocalReport.SetParameters(pEmpFone);
                rptvRelatorio.LocalReport.SetParameters(pEmpNome);
                rptvRelatorio.LocalReport.SetParameters(pEmpNr);
                rptvRelatorio.LocalReport.SetParameters(pPBairro);
                rptvRelatorio.LocalReport.SetParameters(pPCep);
                rptvRelatorio.LocalReport.SetParameters(pPCgc);
                rptvRelatorio.LocalReport.SetParameters(pPCida);
                rptvRelatorio.LocalReport.SetParameters(pPComend);
                rptvRelatorio.LocalReport.SetParameters(pPEnde);
                rptvRelatorio.LocalReport.SetParameters(pPEst);
                rptvRelatorio.LocalReport.SetParameters(pPFone);
                rptvRelatorio.LocalReport.SetParameters(pPNome);
                rptvRelatorio.LocalReport.SetParameters(pPNr);
                rptvRelatorio.LocalReport.SetParameters(pOCod);
                rptvRelatorio.LocalReport.SetParameters(pOEmis);
                rptvRelatorio.LocalReport.SetParameters(pOObs);
                rptvRelatorio.LocalReport.SetParameters(pOAces);
                rptvRelatorio.LocalReport.SetParameters(pOServ);
                rptvRelatorio.LocalReport.SetParameters(pEDescri);
                rptvRelatorio.LocalReport.SetParameters(pEMarca);
                rptvRelatorio.LocalReport.SetParameters(pEModelo);
                rptvRelatorio.LocalReport.SetParameters(pESerie);
                rptvRelatorio.LocalReport.SetParameters(pEPatrimon);
                rptvRelatorio.LocalReport.SetParameters(pUNome);
                rptvRelatorio.LocalReport.SetParameters(pImg);
                // Refresh renders with the new definition and parameters before the modal dialog
                // appears.
                rptvRelatorio.LocalReport.Refresh();
                // Blocks until the user closes the window, as in the visit overload.
                base.ShowDialog();
            }
            catch (Exception ex)
            {
                // Same handling as the other overload: the full exception text is logged using the
                // form's con field and then shown to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
