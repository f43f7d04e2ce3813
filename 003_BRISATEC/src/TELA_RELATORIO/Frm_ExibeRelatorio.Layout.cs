/*
 * Fills the service-order report in the form's ReportViewer from a REL_OS7 object, shows the form
 * modally, and holds the designer setup and disposal for the form. ShowDialog(REL_OS7) points the
 * local report at an embedded RDLC definition. It then turns each field of the object into a
 * string ReportParameter and sets them on LocalReport one call at a time. Only after a Refresh
 * does it call the parameterless Form.ShowDialog. Any exception is logged through
 * NG_Funcoes.gravaErro with con and shown in a message box, and the form is then not shown.
 */
using CLASSE;
using Microsoft.Reporting.WinForms;
using NEGOCIO;
using System;
using System.Windows.Forms;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {

        //******** ABRE A ORDEM DE SERVICO NO REPORTVIEWER  *****************
        internal void ShowDialog(REL_OS7 objRelOS)
        {
            // A null member on objRelOS that goes through ToString() throws inside this block, so
            // the catch below runs and the dialog never opens.
            try
            {
                // The report definition is chosen before any parameter is set, so the values below
                // go to this RDLC and not to whatever the viewer held before.
                rptvRelatorio.LocalReport.ReportEmbeddedResource =
                        "BRISATEC.RDLC.rptvOs7.rdlc";

                // **** 1 cabeçalho *****
                ReportParameter empnome = new ReportParameter("emp_nome", objRelOS.emp_nome);
                ReportParameter empende = new ReportParameter("emp_ende", objRelOS.emp_ende);
                // ReportParameter values are strings, so non-string fields such as this one are
                // converted with ToString(), while string fields are passed as they are.
                ReportParameter empnr = new ReportParameter("emp_nr",objRelOS.emp_nr.ToString());
                ReportParameter empbairro = new ReportParameter("emp_bairro", objRelOS.emp_bairro);
                ReportParameter empcida = new ReportParameter("emp_cida", objRelOS.emp_cida);
                ReportParameter empest = new ReportParameter("emp_est", objRelOS.emp_est);
                ReportParameter empcep = new ReportParameter("emp_cep", objRelOS.emp_cep);
                ReportParameter empcomend = new ReportParameter("emp_comend", objRelOS.emp_comend);
                ReportParameter empfone = new ReportParameter("emp_fone", objRelOS.emp_fone);
                // The image value goes under the name img, not an emp_ name, so the RDLC must
                // declare a parameter with exactly that name.
                ReportParameter empfoto = new ReportParameter("img", objRelOS.emp_foto);

                // The p_ block is passed straight through, and only p_nr is converted with
                // ToString().
                ReportParameter pnome = new ReportParameter("p_nome", objRelOS.p_nome);
                ReportParameter pende = new ReportParameter("p_ende", objRelOS.p_ende);
                ReportParameter pnr = new ReportParameter("p_nr",objRelOS.p_nr.ToString());
                ReportParameter pcomend = new ReportParameter("p_comend", objRelOS.p_comend);
                ReportParameter pbairro = new ReportParameter("p_bairro", objRelOS.p_bairro);
                ReportParameter pcida = new ReportParameter("p_cida", objRelOS.p_cida);
                ReportParameter pest = new ReportParameter("p_est", objRelOS.p_est);
                ReportParameter pcep = new ReportParameter("p_cep", objRelOS.p_cep);               
                ReportParameter pcgc = new ReportParameter("p_cgc", objRelOS.p_cgc);
                ReportParameter pfone = new ReportParameter("p_fone", objRelOS.p_fone);

                // **** 3 tabela equipamento *****
                ReportParameter emarca = new ReportParameter("e_marca", objRelOS.e_marca);
                ReportParameter emodelo = new ReportParameter("e_modelo", objRelOS.e_modelo);
                ReportParameter eserie= new ReportParameter("e_serie", objRelOS.e_serie);
                ReportParameter edescri = new ReportParameter("e_descri", objRelOS.e_descri);
                ReportParameter epatrimon = new ReportParameter("e_patrimon", objRelOS.e_patrimon);

                                                         
                // **** 4 itens OS  *****
                ReportParameter ocod= new ReportParameter("o_cod", objRelOS.o_cod.ToString());
                // ToShortDateString formats the date with the current thread culture, so the
                // printed date order follows the machine's regional settings.
                ReportParameter oemis= new ReportParameter("o_emis", objRelOS.o_emis.ToShortDateString());
                ReportParameter oserv= new ReportParameter("o_serv", objRelOS.o_serv.ToString());
                ReportParameter otot= new ReportParameter("o_tot", objRelOS.o_tot.ToString());
                ReportParameter oservexec= new ReportParameter("o_servexec", objRelOS.o_servexec.ToString());
                // Unlike o_aces on the next line, these fields go through ToString(), so a null in
                // any of them throws and sends control to the catch.
                ReportParameter oobs= new ReportParameter("o_obs", objRelOS.o_obs.ToString());
                ReportParameter aces = new ReportParameter("o_aces", objRelOS.o_aces);
                // The value from mec_nome is sent under the report name u_nome, so that name must
                // stay matched to the RDLC rather than to the property.
                ReportParameter mec = new ReportParameter("u_nome", objRelOS.mec_nome);

                // Each parameter gets its own SetParameters call, grouped in a different order
                // from how they were built; all of them must be set before the Refresh below.
                rptvRelatorio.LocalReport.SetParameters(empbairro);
                rptvRelatorio.LocalReport.SetParameters(empcep);
                rptvRelatorio.LocalReport.SetParameters(empcida);
                rptvRelatorio.LocalReport.SetParameters(empcomend);
                rptvRelatorio.LocalReport.SetParameters(empende);
                rptvRelatorio.LocalReport.SetParameters(empest);
                rptvRelatorio.LocalReport.SetParameters(empfone);
                rptvRelatorio.LocalReport.SetParameters(empnome);
                rptvRelatorio.LocalReport.SetParameters(empnr);

                rptvRelatorio.LocalReport.SetParameters(pbairro);
                rptvRelatorio.LocalReport.SetParameters(pcep);
                rptvRelatorio.LocalReport.SetParameters(pcgc);
                rptvRelatorio.LocalReport.SetParameters(pcida);
                rptvRelatorio.LocalReport.SetParameters(pcomend);
                rptvRelatorio.LocalReport.SetParameters(pende);
                rptvRelatorio.LocalReport.SetParameters(pest);
                rptvRelatorio.LocalReport.SetParameters(pfone);
                rptvRelatorio.LocalReport.SetParameters(pnome);   
                rptvRelatorio.LocalReport.SetParameters(pnr);   

                rptvRelatorio.LocalReport.SetParameters(ocod);
                rptvRelatorio.LocalReport.SetParameters(oemis);
                rptvRelatorio.LocalReport.SetParameters(oserv);
                rptvRelatorio.LocalReport.SetParameters(otot);
                rptvRelatorio.LocalReport.SetParameters(oservexec);
                rptvRelatorio.LocalReport.SetParameters(oobs);
                rptvRelatorio.LocalReport.SetParameters(aces);

                rptvRelatorio.LocalReport.SetParameters(edescri);
                rptvRelatorio.LocalReport.SetParameters(emarca);
                rptvRelatorio.LocalReport.SetParameters(emodelo);
                rptvRelatorio.LocalReport.SetParameters(eserie);
                rptvRelatorio.LocalReport.SetParameters(epatrimon);
                rptvRelatorio.LocalReport.SetParameters(mec);
                rptvRelatorio.LocalReport.SetParameters(empfoto);                

                // Re-renders the local report with the parameters just set, before the window
                // appears.
                rptvRelatorio.LocalReport.Refresh();
                // Calls the inherited parameterless Form.ShowDialog, which opens this form modally
                // and blocks until it closes; it does not recurse into the overload above.
                ShowDialog();

            }
            catch (Exception ex)
            {
                // gravaErro stores the full exception text using con, and the same text is then
                // shown to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit Dispose, not from a
            // finalizer; the base Form then disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a fixed-border dialog centred on screen with one ReportViewer, and with
        /// the Load, Resize and ResizeEnd events wired to this class's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ExibeRelatorio));
            this.rptvRelatorio = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // rptvRelatorio
            // 
            this.rptvRelatorio.Location = new System.Drawing.Point(13, 13);
            this.rptvRelatorio.Name = "rptvRelatorio";
            this.rptvRelatorio.ServerReport.BearerToken = null;
            this.rptvRelatorio.Size = new System.Drawing.Size(816, 515);
            this.rptvRelatorio.TabIndex = 0;
            // 
            // Frm_ExibeRelatorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 540);
            this.Controls.Add(this.rptvRelatorio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_ExibeRelatorio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Exibe Relatório - Frm_ExibeRelatorio";
            this.Load += new System.EventHandler(this.Frm_ExibeRelatorio_Load);
            this.ResizeEnd += new System.EventHandler(this.Frm_ExibeRelatorio_ResizeEnd);
            this.Resize += new System.EventHandler(this.Frm_ExibeRelatorio_Resize);
            this.ResumeLayout(false);
        }
    }
}
