/*
 * Fills the form's report viewer with one of two embedded RDLC rental reports and then shows the
 * form modally. An empty encerra selects the rental report. That report gets company, renter,
 * period and rental-value parameters. Any other encerra value selects the closing report, which
 * receives encerra itself as a parameter. In both cases, header data comes from the first rental
 * in the list, and the whole list is bound as the dsLocacao data source. Exceptions from any step
 * are written to the error log with the form's con and shown in a message box, so the caller never
 * sees them.
 */
using CLASSE;
using Microsoft.Reporting.WinForms;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Takes the rentals to print, the company shown as the issuer, the total and rental
        /// amounts, and the encerra text that chooses the report layout; returns only after the
        /// modal viewer closes or an error has been reported.
        /// </summary>
        internal void ShowDialog(List<CL_Locacao> objListLocacao, CL_Empresa objEmpresa, Decimal vlTotal, Decimal valorLoc, String encerra)
        {
            try
            {
                // Both amounts are converted to words before the branch, so a failure in
                // NG_Funcoes.toExtenso ends in the catch block whichever report is chosen.
                String extensoTotal = NG_Funcoes.toExtenso(vlTotal); //verifica o extenso do valor total
                String extensoLocacao = NG_Funcoes.toExtenso(valorLoc); //verifica o extenso do valor da locacao

                // Only an exactly empty string selects the rental report; a null encerra is not
                // equal to "" and so takes the closing branch with a null value for the encerra
                // parameter.
                if (encerra == "")
                {
                    // The resource name is the default namespace plus folder plus file name of the
                    // .rdlc compiled into the assembly, so moving or renaming the file breaks this
                    // string.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvLocacao.rdlc";
                    // The first rental supplies every single-value field; ElementAt(0) on an empty
                    // list throws ArgumentOutOfRangeException, which the catch block logs and
                    // shows, and the viewer is never opened.
                    CL_Locacao objLoca = objListLocacao.ElementAt(0);

                    // Each value is read with ToString() directly on the field, so a null field
                    // throws here and ends in the catch block instead of printing blank; the
                    // parameter names must match those declared in rptvLocacao.rdlc.
                    ReportParameter nomeLocadora = new ReportParameter("nomeLocadora", objEmpresa.emp_fantas.ToString());
                    ReportParameter cgcLocadora = new ReportParameter("cgcLocadora", objEmpresa.emp_cgc.ToString());
                    ReportParameter ieLocadora = new ReportParameter("ieLocadora", objEmpresa.emp_iscest.ToString());
                    ReportParameter endeLocadora = new ReportParameter("endeLocadora", objEmpresa.emp_ende.ToString());
                    ReportParameter nrLocadora = new ReportParameter("nrLocadora", objEmpresa.emp_nr.ToString());
                    ReportParameter comendLocadora = new ReportParameter("comendLocadora", objEmpresa.emp_comend.ToString());
                    ReportParameter bairroLocadora = new ReportParameter("bairroLocadora", objEmpresa.emp_bairro.ToString());
                    ReportParameter cidaLocadora = new ReportParameter("cidaLocadora", objEmpresa.emp_cida.ToString());
                    ReportParameter estLocadora = new ReportParameter("estLocadora", objEmpresa.emp_est.ToString());
                    ReportParameter cepLocadora = new ReportParameter("cepLocadora", objEmpresa.emp_cep.ToString());
                    ReportParameter foneLocadora = new ReportParameter("foneLocadora", objEmpresa.emp_fone.ToString());
                    ReportParameter img = new ReportParameter("img", objEmpresa.emp_foto.ToString());

                    // Renter data is read through objLoca.particip, so a rental without a loaded
                    // participant throws on this line.
                    ReportParameter nomeLocatario = new ReportParameter("nomeLocatario", objLoca.particip.p_nome.ToString());
                    ReportParameter cgcLocatario = new ReportParameter("cgcLocatario", objLoca.particip.p_cgc.ToString());
                    ReportParameter ieLocatario = new ReportParameter("ieLocatario", objLoca.particip.p_iest.ToString());
                    ReportParameter endeLocatario = new ReportParameter("endeLocatario", objLoca.particip.p_ende.ToString());
                    ReportParameter comendLocatario = new ReportParameter("comendLocatario", objLoca.particip.p_comend.ToString());
                    ReportParameter nrLocatario = new ReportParameter("nrLocatario", objLoca.particip.p_nr.ToString());
                    ReportParameter bairroLocatario = new ReportParameter("bairroLocatario", objLoca.particip.p_bairro.ToString());
                    ReportParameter cidaLocatario = new ReportParameter("cidaLocatario", objLoca.particip.p_cida.ToString());
                    ReportParameter estLocatario = new ReportParameter("estLocatario", objLoca.particip.p_est.ToString());
                    ReportParameter cepLocatario = new ReportParameter("cepLocatario", objLoca.particip.p_cep.ToString());
                    ReportParameter foneLocatario = new ReportParameter("foneLocatario", objLoca.particip.p_fone.ToString());

                    ReportParameter nContrato = new ReportParameter("nContrato", objLoca.l_contr.ToString());
                    ReportParameter locacao = new ReportParameter("locacao", objLoca.l_cod.ToString());
                    ReportParameter vlrExtenso = new ReportParameter("vlrExtenso", extensoTotal);
                    // Without a format string the total uses the current culture's default decimal
                    // text, unlike the rental value below, which is forced to two decimals.
                    ReportParameter vlrTotal = new ReportParameter("vlrTotal", vlTotal.ToString());

                    // Maps the period unit code to the label printed next to the duration: "D"
                    // gives days, "M" months, and both "Y" and "A" give years.
                    ReportParameter dmy = null;
                    if (objLoca.l_dmy == "D")
                    {
                        dmy = new ReportParameter("dmy", "dia(s)");
                    }
                    else if (objLoca.l_dmy == "M")
                    {
                        dmy = new ReportParameter("dmy", "mes(es)");
                    }
                    else if (objLoca.l_dmy == "Y" || objLoca.l_dmy == "A")
                    {
                        dmy = new ReportParameter("dmy", "ano(s)");
                    }

                    ReportParameter duracao = new ReportParameter("duracao", objLoca.l_tempo.ToString());
                    // Both dates print in the current culture's short date pattern, with no time
                    // part.
                    ReportParameter de = new ReportParameter("de", objLoca.l_emis.ToShortDateString());
                    ReportParameter a = new ReportParameter("a", objLoca.l_dev.ToShortDateString());

                    // The whole list, not just the first rental, is bound under the name
                    // dsLocacao, which the report's dataset must use.
                    ReportDataSource reportDataSource = new ReportDataSource("dsLocacao", objListLocacao);

                    // A zero rental value prints as exempt instead of "R$ 0,00" followed by the
                    // amount in words, so extensoLocacao is only used in the else branch.
                    if (valorLoc == 0.00M)
                    {
                        ReportParameter prazos = new ReportParameter("prazos", "VALOR DA LOCAÇÃO: ISENTO");
                        this.rptvRelatorio.LocalReport.SetParameters(prazos);
                    }
                    else
                    {
                        // F2 always prints two decimals with the culture's separator and no
                        // thousands grouping; for example 1234.5 under a pt-BR culture gives
                        // "VALOR DA LOCAÇÃO: R$ 1234,50 - " followed by the amount in words.
                        ReportParameter prazos = new ReportParameter("prazos", "VALOR DA LOCAÇÃO: R$ " + valorLoc.ToString("F2")+ " - "+extensoLocacao);
                        this.rptvRelatorio.LocalReport.SetParameters(prazos);
                    }

                    // Clearing first leaves dsLocacao from this call as the only data source on
                    // the viewer.
                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(reportDataSource);
                    // Every parameter is sent with its own SetParameters call, after the prazos
                    // parameter set in the branch above.
                    this.rptvRelatorio.LocalReport.SetParameters(nContrato);
                    this.rptvRelatorio.LocalReport.SetParameters(locacao);
                    this.rptvRelatorio.LocalReport.SetParameters(vlrTotal);
                    this.rptvRelatorio.LocalReport.SetParameters(vlrExtenso);
                    this.rptvRelatorio.LocalReport.SetParameters(dmy);
                    this.rptvRelatorio.LocalReport.SetParameters(duracao);
                    this.rptvRelatorio.LocalReport.SetParameters(de);
                    this.rptvRelatorio.LocalReport.SetParameters(a);
                    this.rptvRelatorio.LocalReport.SetParameters(nomeLocadora);
                    this.rptvRelatorio.LocalReport.SetParameters(cgcLocadora);
                    this.rptvRelatorio.LocalReport.SetParameters(ieLocadora);
                    this.rptvRelatorio.LocalReport.SetParameters(endeLocadora);
                    this.rptvRelatorio.LocalReport.SetParameters(nrLocadora);
                    this.rptvRelatorio.LocalReport.SetParameters(comendLocadora);
                    this.rptvRelatorio.LocalReport.SetParameters(bairroLocadora);
                    this.rptvRelatorio.LocalReport.SetParameters(cidaLocadora);
                    this.rptvRelatorio.LocalReport.SetParameters(estLocadora);
                    this.rptvRelatorio.LocalReport.SetParameters(cepLocadora);
                    this.rptvRelatorio.LocalReport.SetParameters(foneLocadora);
                    this.rptvRelatorio.LocalReport.SetParameters(img);
                    this.rptvRelatorio.LocalReport.SetParameters(nomeLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(cgcLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(ieLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(endeLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(comendLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(nrLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(bairroLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(cidaLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(estLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(cepLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(foneLocatario);
                }
                else
                {
                    // The closing layout takes a smaller parameter set than the rental one: it has
                    // no renter state registration, no start and end dates and no rental value
                    // line, but it does get encerra.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvLocacaoEncerra.rdlc";
                    CL_Locacao objLoca = objListLocacao.ElementAt(0);

                    // This report prints emp_nome, whereas the rental report prints emp_fantas as
                    // the company name.
                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome.ToString());
                    ReportParameter emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc.ToString());
                    ReportParameter emp_ie = new ReportParameter("emp_ie", objEmpresa.emp_iscest.ToString());
                    // The company address is joined into one line here; for example ende "A", nr
                    // 10, bairro "B", cida "C" and est "SP" give "A, 10 - B - C/SP". Only emp_nr
                    // is passed through ToString(); the other parts are concatenated as they are.
                    ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende+", "+objEmpresa.emp_nr.ToString()+" - "+objEmpresa.emp_bairro+" - "+objEmpresa.emp_cida+"/"+objEmpresa.emp_est);
                    ReportParameter img = new ReportParameter("img", objEmpresa.emp_foto.ToString());

                    ReportParameter nContrato = new ReportParameter("nContrato", objLoca.l_contr.ToString());
                    ReportParameter locacao = new ReportParameter("locacao", objLoca.l_cod.ToString());

                    // Uses the same unit-code mapping as the rental branch: "D" days, "M" months,
                    // "Y" or "A" years.
                    ReportParameter dmy = null;
                    if (objLoca.l_dmy == "D")
                    {
                        dmy = new ReportParameter("dmy", "dia(s)");
                    }
                    else if (objLoca.l_dmy == "M")
                    {
                        dmy = new ReportParameter("dmy", "mes(es)");
                    }
                    else if (objLoca.l_dmy == "Y" || objLoca.l_dmy == "A")
                    {
                        dmy = new ReportParameter("dmy", "ano(s)");
                    }
                    ReportParameter duracao = new ReportParameter("duracao", objLoca.l_tempo.ToString());

                    ReportParameter nomeLocatario = new ReportParameter("nomeLocatario", objLoca.particip.p_nome.ToString());
                    ReportParameter cgcLocatario = new ReportParameter("cgcLocatario", objLoca.particip.p_cgc.ToString());
                    ReportParameter endeLocatario = new ReportParameter("endeLocatario", objLoca.particip.p_ende.ToString());
                    ReportParameter comendLocatario = new ReportParameter("comendLocatario", objLoca.particip.p_comend.ToString());
                    ReportParameter nrLocatario = new ReportParameter("nrLocatario", objLoca.particip.p_nr.ToString());
                    ReportParameter bairroLocatario = new ReportParameter("bairroLocatario", objLoca.particip.p_bairro.ToString());
                    ReportParameter cidaLocatario = new ReportParameter("cidaLocatario", objLoca.particip.p_cida.ToString());
                    ReportParameter estLocatario = new ReportParameter("estLocatario", objLoca.particip.p_est.ToString());
                    ReportParameter cepLocatario = new ReportParameter("cepLocatario", objLoca.particip.p_cep.ToString());
                    ReportParameter foneLocatario = new ReportParameter("foneLocatario", objLoca.particip.p_fone.ToString());

                    // The local is named encerraa only to avoid clashing with the method's encerra
                    // argument; the report parameter itself is called "encerra".
                    ReportParameter encerraa = new ReportParameter("encerra", encerra);
                    ReportParameter vlrExtenso = new ReportParameter("vlrExtenso", extensoTotal);
                    ReportParameter vlrTotal = new ReportParameter("vlrTotal", vlTotal.ToString());

                    // As in the rental branch, the full list is the row source and the first
                    // rental only fills the header parameters.
                    ReportDataSource reportDataSource = new ReportDataSource("dsLocacao", objListLocacao);


                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(reportDataSource);
                    this.rptvRelatorio.LocalReport.SetParameters(encerraa);
                    this.rptvRelatorio.LocalReport.SetParameters(nContrato);
                    this.rptvRelatorio.LocalReport.SetParameters(locacao);
                    this.rptvRelatorio.LocalReport.SetParameters(dmy);
                    this.rptvRelatorio.LocalReport.SetParameters(duracao);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_nome);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_ende);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_cgc);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_ie);
                    this.rptvRelatorio.LocalReport.SetParameters(img);
                    this.rptvRelatorio.LocalReport.SetParameters(nomeLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(cgcLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(endeLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(comendLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(nrLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(bairroLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(cidaLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(estLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(cepLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(foneLocatario);
                    this.rptvRelatorio.LocalReport.SetParameters(vlrTotal);
                    this.rptvRelatorio.LocalReport.SetParameters(vlrExtenso);
                }
                // Refresh runs once, after the layout, data source and all parameters for the
                // chosen branch are in place, so the viewer renders the complete report.
                this.rptvRelatorio.LocalReport.Refresh();
                // Calls the parameterless Form.ShowDialog, not this overload, so the form opens
                // modally and this method blocks until the user closes it.
                this.ShowDialog();
            }
            catch (Exception err)
            {
                // The error is recorded through the form's con connection before the message box,
                // so the log entry is written even if the user never reads the message.
                NG_Funcoes.gravaErro(err.ToString(), this.con);
                // The full exception text, stack trace included, is shown to the user, and nothing
                // is rethrown, so the caller cannot tell that the report failed.
                MessageBox.Show("ERRO: " + err.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
