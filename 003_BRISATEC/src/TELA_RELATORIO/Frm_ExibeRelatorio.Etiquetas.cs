/*
 * Loads one of several embedded RDLC report definitions into the form's report viewer and opens
 * the form modally, through seven ShowDialog overloads that differ only in their argument lists.
 * Each overload runs the same sequence: assign ReportEmbeddedResource, set named report
 * parameters, replace the viewer's data sources with one named list (the last overload binds
 * none), refresh, then call base.ShowDialog. Company details come either from a CL_Empresa
 * argument or, in two overloads, from NG_Empresa.buscaEmpresa using the form's con value. Any
 * exception is logged through NG_Funcoes.gravaErro and shown in a message box with its full text,
 * and the caller gets no exception back.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using BANCO;
using NEGOCIO;
namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Binds a list of CL_PartHistorico rows to the dsHistorico dataset and passes company and
        /// participant text as parameters; the caller supplies the company, so no database lookup
        /// happens here.
        /// </summary>
        internal void ShowDialog(List<CL_PartHistorico> objListHistorico, CL_Particip objParticip, CL_Empresa objEmpresa)
        {
            try
            {
                // The resource must be assigned before SetParameters, because LocalReport checks
                // each parameter name against the loaded definition and throws for a name the
                // report does not declare.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPartHistorico.rdlc";
                ReportParameter rep1 = new ReportParameter("emp_nome", objEmpresa.emp_nome); ;
                // Joins the address parts into one line, so street A, number 1, city B and state C
                // arrive as "A, 1 - B / C"; the report never sees the parts separately.
                ReportParameter rep3 = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_cida + " / " + objEmpresa.emp_est);
                ReportParameter rep4 = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                ReportParameter rep5 = new ReportParameter("img", objEmpresa.emp_foto);
                ReportParameter rep6 = new ReportParameter("p_nome", objParticip.p_nome);
                // Each SetParameters call adds or replaces one named value, so the five calls can
                // run in any order as long as they follow the resource assignment.
                rptvRelatorio.LocalReport.SetParameters(rep1);
                rptvRelatorio.LocalReport.SetParameters(rep3);
                rptvRelatorio.LocalReport.SetParameters(rep4);
                rptvRelatorio.LocalReport.SetParameters(rep5);
                rptvRelatorio.LocalReport.SetParameters(rep6);
                // The name "dsHistorico" has to match the dataset name declared inside the RDLC,
                // otherwise the report's data regions find no data when it is rendered.
                ReportDataSource rp_Ordem1 = new ReportDataSource("dsHistorico", objListHistorico);
                // Clearing first leaves exactly one data source, so a reused viewer does not keep
                // a list bound by an earlier call.
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(rp_Ordem1);
                rptvRelatorio.LocalReport.Refresh();
                // Calls Form.ShowDialog directly and blocks until the user closes the viewer;
                // Refresh has already run so the report renders on open.
                base.ShowDialog();
            }
            catch (Exception e)
            {
                // Logs the full exception text, stack trace included, through the form's con value
                // before telling the user.
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(),
            "ERRO",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds a receipt from CL_FormaPgto rows; the company is read from the database here, and
        /// wtipo reaches the report only as its decimal string in the "tipo" parameter.
        /// </summary>
        internal void ShowDialog(List<CL_FormaPgto> objListPgto,int wtipo)
        {
            try
            {
                // A null result stops the report from being built at all and takes the else
                // branch, which shows a message and closes the form instead of opening it.
                CL_Empresa objEmpresaR = new NG_Empresa().buscaEmpresa(this.con);
                if(objEmpresaR != null)
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvReciboFrenteCaixa.rdlc";
                    ReportParameter rep1 = new ReportParameter("emp_nome", objEmpresaR.emp_nome);
                    ReportParameter rep2 = new ReportParameter("emp_cida", objEmpresaR.emp_cida);
                    ReportParameter rep3 = new ReportParameter("emp_fone", "Telefone: " + objEmpresaR.emp_fone);
                    // CNPJ and the emp_iscest value share one parameter, each behind its own
                    // label, joined by two spaces.
                    ReportParameter rep4 = new ReportParameter("emp_cgc", "CNPJ: " + objEmpresaR.emp_cgc + "  I.E: " + objEmpresaR.emp_iscest);
                    ReportParameter rep5 = new ReportParameter("tipo", wtipo.ToString());
                    ReportParameter rep6 = new ReportParameter("img", objEmpresaR.emp_foto);
                    rptvRelatorio.LocalReport.SetParameters(rep1);
                    rptvRelatorio.LocalReport.SetParameters(rep2);
                    rptvRelatorio.LocalReport.SetParameters(rep3);
                    rptvRelatorio.LocalReport.SetParameters(rep4);
                    rptvRelatorio.LocalReport.SetParameters(rep5);
                    rptvRelatorio.LocalReport.SetParameters(rep6);
                    // The list is bound under "dsRecibo", the dataset name this receipt layout
                    // expects.
                    ReportDataSource rp_Ordem1 = new ReportDataSource("dsRecibo", objListPgto);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rp_Ordem1);
                    rptvRelatorio.LocalReport.Refresh();
                    base.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa",
           "ERRO",
           MessageBoxButtons.OK,
           MessageBoxIcon.Error);

                    // Close runs without the dialog ever having been shown, so the caller returns
                    // with no report displayed.
                    this.Close();
                }
            }
            catch (Exception e)
            {
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(),
            "ERRO",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Prints labels for CL_Est rows; the layout is picked from the company's emp_emissor code
        /// and only the trade name is passed as a parameter.
        /// </summary>
        internal void ShowDialog(List<CL_Est> objListEst,CL_Empresa objEmpresa)
        {
            try
            {
                // Exact, case-sensitive string comparisons pick the layout; a null, empty or
                // unlisted emitter code falls through to the final else and its default layout.
                if(objEmpresa.emp_emissor == "NINFA")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvEtiquetaNinfa.rdlc";
                }else if (objEmpresa.emp_emissor == "SAFARI")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvEtiquetaMabeco.rdlc";
                }else if (objEmpresa.emp_emissor == "DORLANEX")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvEtiqueta5x25.rdlc";
                }
                else if (objEmpresa.emp_emissor == "ANNE")
                {
                    // ANNE and PRIRORIO share the same Pimaco 96 layout.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPimaco96.rdlc";
                }
                else if (objEmpresa.emp_emissor == "PRIRORIO")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPimaco96.rdlc";
                }
                else if (objEmpresa.emp_emissor == "TERRITORIO")
                {
                    // This code and the next each get their own variant of the shared 96-label
                    // layout.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPimaco96Territorio.rdlc";
                }
                else if (objEmpresa.emp_emissor == "VELSAVEL")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPimaco96VelsaVel.rdlc";
                }
                else
                {
                    // Default layout for every emitter code not matched above.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvEtiqueta4x27.rdlc";
                }
                // Lets the label layouts load images from outside the report, which LocalReport
                // blocks unless this is set; only this overload turns it on.
                rptvRelatorio.LocalReport.EnableExternalImages = true;
                ReportParameter rep1 = new ReportParameter("emp_fantas", objEmpresa.emp_fantas);
                rptvRelatorio.LocalReport.SetParameters(rep1);
                // Whatever layout was chosen, the rows are bound under "dsEst", so every label
                // RDLC in the chain must declare a dataset with that name.
                ReportDataSource rp_Ordem1 = new ReportDataSource("dsEst", objListEst);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(rp_Ordem1);
                rptvRelatorio.LocalReport.Refresh();
                base.ShowDialog();
            }
            catch (Exception e)
            {
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(),
            "ERRO",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds an orders report for one CL_Convenio over a period; the con argument shadows the
        /// form's con member, so the error log in the catch uses the caller's value.
        /// </summary>
        internal void ShowDialog(List<CL_Pedido> objListPedido, CL_Convenio objConvenioI, string datai, string dataf,CL_Empresa objEmpresa,string con) 
        {
            try
            {
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvComisPedidoSimpl.rdlc";
                // The data source is created and bound before the parameters here; the order is
                // harmless because data sources and parameters are set independently.
                ReportDataSource rp_Ordem1 = new ReportDataSource("dsPedido", objListPedido);
                ReportParameter rep1 = new ReportParameter("emp_nome", objEmpresa.emp_nome); ;
                ReportParameter rep2 = new ReportParameter("img", objEmpresa.emp_foto);
                // The period is one preformatted string, so datai X and dataf Y arrive as "X à Y"
                // and are not parsed or checked.
                ReportParameter rep3 = new ReportParameter("periodo", datai + " à " + dataf);
                // Only con_nome is read from objConvenioI; a null convenio makes this throw and
                // lands in the catch.
                ReportParameter rep4 = new ReportParameter("vendedor", objConvenioI.con_nome);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(rp_Ordem1);
                rptvRelatorio.LocalReport.SetParameters(rep1);
                rptvRelatorio.LocalReport.SetParameters(rep2);
                rptvRelatorio.LocalReport.SetParameters(rep3);
                rptvRelatorio.LocalReport.SetParameters(rep4);
                rptvRelatorio.LocalReport.Refresh();
                base.ShowDialog();
            }
            catch (Exception e)
            {
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(),
            "ERRO",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Lists CL_Particip rows in one of three layouts chosen by tipoRel, after reading the
        /// company from the database.
        /// </summary>
        internal void ShowDialog(List<CL_Particip> objListParticip,string tipoRel)
        {
            try
            {
                CL_Empresa objEmpresaR = new NG_Empresa().buscaEmpresa(this.con);
                if (objEmpresaR != null)
                {
                    // "G" selects the full layout, "S" the reduced one, and any other value,
                    // including null, the region layout.
                    if(tipoRel == "G")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvParticipantes.rdlc";
                    }
                    else if(tipoRel == "S")
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvParticipantesReduzido.rdlc";
                        // Only the reduced layout receives the emitter code, and it is set after
                        // that resource is assigned because the other two layouts are not given
                        // this parameter.
                        ReportParameter rep0 = new ReportParameter("emissor", objEmpresaR.emp_emissor);
                        rptvRelatorio.LocalReport.SetParameters(rep0);
                    }
                    else
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvParticipantesRegiao.rdlc";
                    }
                    
                    ReportParameter rep1 = new ReportParameter("emp_nome", objEmpresaR.emp_nome);
                    // Unlike the first overload, this address line starts with the emp_cgc value:
                    // "cgc - street, number - city / state".
                    ReportParameter rep2 = new ReportParameter("emp_ende", objEmpresaR.emp_cgc + " - " + objEmpresaR.emp_ende + ", " + objEmpresaR.emp_nr + " - " + objEmpresaR.emp_cida + " / " + objEmpresaR.emp_est);
                    ReportParameter rep3 = new ReportParameter("img", objEmpresaR.emp_foto);
                    // All three layouts are bound under "dsParticip", so each must declare that
                    // dataset name.
                    ReportDataSource rp_Ordem1 = new ReportDataSource("dsParticip", objListParticip);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rp_Ordem1);
                    rptvRelatorio.LocalReport.SetParameters(rep1);
                    rptvRelatorio.LocalReport.SetParameters(rep2);
                    rptvRelatorio.LocalReport.SetParameters(rep3);
                    rptvRelatorio.LocalReport.Refresh();
                    base.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa",
           "ERRO",
           MessageBoxButtons.OK,
           MessageBoxIcon.Error);

                    this.Close();
                }
            }
            catch (Exception e)
            {
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(),
            "ERRO",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds a declaration from CL_Movest rows plus participant, invoice and company fields,
        /// each set right after it is created.
        /// </summary>
        internal void ShowDialog(List<CL_Movest> objListRel, CL_Particip objParticip, CL_Movnf objMovnf,string registros,string autoriz,CL_Empresa objEmpresa)
        {
            try
            {
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvDeclaracaoMunicao.rdlc";
                ReportParameter rep0 = new ReportParameter("emp_fantas", objEmpresa.emp_fantas);
                rptvRelatorio.LocalReport.SetParameters(rep0);
                // The emp_dealer value is appended to the company name after " - CR Nº ".
                ReportParameter rep1 = new ReportParameter("emp_nome", objEmpresa.emp_nome + " - CR Nº " + objEmpresa.emp_dealer);
                rptvRelatorio.LocalReport.SetParameters(rep1);
                ReportParameter rep2 = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + ", " + objEmpresa.emp_cida + ", " + objEmpresa.emp_est);
                rptvRelatorio.LocalReport.SetParameters(rep2);
                ReportParameter rep3 = new ReportParameter("p_nome", objParticip.p_nome);
                rptvRelatorio.LocalReport.SetParameters(rep3);
                ReportParameter rep4 = new ReportParameter("p_ende", objParticip.p_ende);
                rptvRelatorio.LocalReport.SetParameters(rep4);
                ReportParameter rep5 = new ReportParameter("p_nr", objParticip.p_nr);
                rptvRelatorio.LocalReport.SetParameters(rep5);
                ReportParameter rep6 = new ReportParameter("p_bairro", objParticip.p_bairro);
                rptvRelatorio.LocalReport.SetParameters(rep6);
                ReportParameter rep7 = new ReportParameter("p_cida", objParticip.p_cida);
                rptvRelatorio.LocalReport.SetParameters(rep7);
                ReportParameter rep8 = new ReportParameter("p_est", objParticip.p_est);
                rptvRelatorio.LocalReport.SetParameters(rep8);
                ReportParameter rep9 = new ReportParameter("p_ident", objParticip.p_ident);
                rptvRelatorio.LocalReport.SetParameters(rep9);
                // The participant's p_orgemi value is sent under the report name "p_exp".
                ReportParameter rep10 = new ReportParameter("p_exp", objParticip.p_orgemi);
                rptvRelatorio.LocalReport.SetParameters(rep10);
                // ToShortDateString formats p_emirg in the current culture's short date pattern.
                ReportParameter rep12 = new ReportParameter("p_identemis", objParticip.p_emirg.ToShortDateString());
                rptvRelatorio.LocalReport.SetParameters(rep12);
                ReportParameter rep13 = new ReportParameter("p_cgc", objParticip.p_cgc);
                rptvRelatorio.LocalReport.SetParameters(rep13);
                ReportParameter rep14 = new ReportParameter("p_fone", objParticip.p_fone);
                rptvRelatorio.LocalReport.SetParameters(rep14);
                ReportParameter rep15 = new ReportParameter("p_cep", objParticip.p_cep);
                rptvRelatorio.LocalReport.SetParameters(rep15);
                ReportParameter rep16 = new ReportParameter("p_celul", objParticip.p_celul);
                rptvRelatorio.LocalReport.SetParameters(rep16);
                ReportParameter rep17 = new ReportParameter("a_registro", registros);
                rptvRelatorio.LocalReport.SetParameters(rep17);
                // The autoriz argument and the invoice's first observation field are joined with
                // one space into a single parameter.
                ReportParameter rep18 = new ReportParameter("autorizacao", autoriz + " " + objMovnf.nf_obs1);
                rptvRelatorio.LocalReport.SetParameters(rep18);
                // Invoice number and series share one parameter, as "number - Série: series".
                ReportParameter rep19 = new ReportParameter("nf_nota", objMovnf.nf_nota.ToString() + " - Série: " + objMovnf.nf_serie);
                rptvRelatorio.LocalReport.SetParameters(rep19);
                // Converts nf_data three times to build "city, day, de MONTH de year"; the day has
                // no leading zero (5, not 05), the month name comes from the current culture and
                // is uppercased, and a value Convert.ToDateTime cannot read throws into the catch.
                ReportParameter rep20 = new ReportParameter("data", objEmpresa.emp_cida+", "+ Convert.ToDateTime(objMovnf.nf_data).Day+", de "+ Convert.ToDateTime(objMovnf.nf_data).ToString("MMMM").ToUpper() +" de "+ Convert.ToDateTime(objMovnf.nf_data).Year);
                rptvRelatorio.LocalReport.SetParameters(rep20);
                // The movement rows are bound under "dsMovest" after all parameters are in place.
                ReportDataSource rp_Ordem1 = new ReportDataSource("dsMovest", objListRel);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(rp_Ordem1);
                rptvRelatorio.LocalReport.Refresh();
                base.ShowDialog();
            }
            catch (Exception e)
            {
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(),
            "ERRO",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds a stock report entirely from parameters: each item-count argument is passed
        /// straight through as text, and no data source is bound.
        /// </summary>
        internal void ShowDialog(CL_Empresa objEmpresa,DateTime dataF, string revolver, string pistola, string garrucha, string espingarda1, string espingarda2, string rifle, string luneta,string revolverco2,string pistolaco2,string colete)
        {
            try
            {
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvEstoqueArmas.rdlc";
                ReportParameter rep0 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                rptvRelatorio.LocalReport.SetParameters(rep0);
                // This address line ends with the district, while city, state and postal code go
                // in a separate parameter below.
                ReportParameter rep2 = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_bairro);
                rptvRelatorio.LocalReport.SetParameters(rep2);
                ReportParameter rep3 = new ReportParameter("emp_cida", objEmpresa.emp_cida + ", " + objEmpresa.emp_est + " - " + objEmpresa.emp_cep);
                rptvRelatorio.LocalReport.SetParameters(rep3);
                // The postal code is appended here too, after the CNPJ and IE labels.
                ReportParameter rep4 = new ReportParameter("emp_cgc", "CNPJ:" + objEmpresa.emp_cgc + "   IE:" + objEmpresa.emp_iscest + " - " + objEmpresa.emp_cep);
                rptvRelatorio.LocalReport.SetParameters(rep4);
                ReportParameter rep6 = new ReportParameter("emp_cr", objEmpresa.emp_dealer.ToString());
                rptvRelatorio.LocalReport.SetParameters(rep6);
                // Month text comes from NG_Funcoes.escreve_mes applied to the short date string,
                // followed by "/" and the four-digit year of dataF.
                ReportParameter rep7 = new ReportParameter("mes", NG_Funcoes.escreve_mes(dataF.ToShortDateString())+"/"+dataF.Year.ToString());
                rptvRelatorio.LocalReport.SetParameters(rep7);
                // Prints the day after dataF; AddDays rolls over month and year, so the last day
                // of a month becomes the first of the next.
                ReportParameter rep9 = new ReportParameter("data", dataF.AddDays(1).ToShortDateString());
                rptvRelatorio.LocalReport.SetParameters(rep9);
                ReportParameter rep10 = new ReportParameter("cidade", objEmpresa.emp_cida);
                rptvRelatorio.LocalReport.SetParameters(rep10);
                ReportParameter rep11 = new ReportParameter("emp_email", objEmpresa.emp_email + "  Telefone: " + objEmpresa.emp_fone);
                rptvRelatorio.LocalReport.SetParameters(rep11);
                // The count arguments are not parsed or validated; whatever strings the caller
                // passes appear as given.
                ReportParameter rep12 = new ReportParameter("revolver", revolver);
                rptvRelatorio.LocalReport.SetParameters(rep12);
                ReportParameter rep13 = new ReportParameter("pistola", pistola);
                rptvRelatorio.LocalReport.SetParameters(rep13);
                ReportParameter rep14 = new ReportParameter("garrucha", garrucha);
                rptvRelatorio.LocalReport.SetParameters(rep14);
                ReportParameter rep15 = new ReportParameter("espingarda1", espingarda1);
                rptvRelatorio.LocalReport.SetParameters(rep15);
                ReportParameter rep16 = new ReportParameter("espingarda2", espingarda2);
                rptvRelatorio.LocalReport.SetParameters(rep16);
                ReportParameter rep17 = new ReportParameter("rifle", rifle);
                rptvRelatorio.LocalReport.SetParameters(rep17);
                ReportParameter rep18 = new ReportParameter("luneta", luneta);
                rptvRelatorio.LocalReport.SetParameters(rep18);

                ReportParameter rep19 = new ReportParameter("revolverco2", revolverco2);
                rptvRelatorio.LocalReport.SetParameters(rep19);
                ReportParameter rep20 = new ReportParameter("pistolaco2", pistolaco2);
                rptvRelatorio.LocalReport.SetParameters(rep20);
                ReportParameter rep21 = new ReportParameter("colete", colete);
                rptvRelatorio.LocalReport.SetParameters(rep21);

                // The "nome" parameter is set for every emitter code: one code gets a fixed value,
                // all others get an empty string.
                string wnome = "";
                if(objEmpresa.emp_emissor == "SAFARI")
                {
                    wnome = "JOANA EXEMPLO PEREIRA - RG: 0000000000-SJS/RS-01/01/2000";
                }
                ReportParameter rep19a = new ReportParameter("nome", wnome);
                rptvRelatorio.LocalReport.SetParameters(rep19a);

                // With no data source, Refresh renders only from the parameters set above.
                rptvRelatorio.LocalReport.Refresh();
                base.ShowDialog();
            }
            catch (Exception e)
            {
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(),
            "ERRO",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
            }
        }
    }
}
