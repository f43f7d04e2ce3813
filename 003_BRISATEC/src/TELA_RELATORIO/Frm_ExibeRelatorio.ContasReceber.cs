/*
 * Fills the form's ReportViewer with one of several embedded RDLC layouts and shows it:
 * receivables listings and statements, a declaration, a cash book, a receipt, a quote listing, and
 * a non-fiscal sale slip. Each ShowDialog overload follows the same order. It picks the report
 * definition, builds ReportParameter values from the given objects, binds lists as
 * ReportDataSource entries by dataset name, calls Refresh, and then opens the form modally through
 * the parameterless Form.ShowDialog. Any exception along the way is written through
 * NG_Funcoes.gravaErro with the connection string con and shown in full in a message box.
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
        //------------------------------------------------------------------------
        internal void ShowDialog(CL_Empresa objEmpresa, List<CL_Duprec> objListDuprec, string wdata, string wtipo, double wtot1, double wtot2, double wtot3, double wtot4, string tipo2, string quebraPag, List<CL_Cheque> objListCheque, string order, string con)
        {
            // Everything from picking the layout to closing the dialog runs inside this try, so a
            // missing parameter or a render failure ends in the log and message box below.
            try
            {
                // Both start empty. In the EXTRATOFILIAL branch img is never set, so the shared
                // "img" parameter below receives an empty string.
                string wtitulo = "";
                string img = "";

                // tipo2 picks the layout: "LISTAGEM", "FILIAL" and "EXTRATOFILIAL" have their own
                // branches, and any other value, including null, falls through to the default
                // statement layout.
                if (tipo2 == "LISTAGEM")
                {
                    // One emitter value gets the simplified overdue layout. Every other value,
                    // including null, uses the full one.
                    if (objEmpresa.emp_emissor != "PEZINHO")
                    {
                        // The report definition has to be set before SetParameters, because
                        // LocalReport checks each parameter name against the loaded definition and
                        // throws for names it does not declare.
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvTitulosVencidos.rdlc";
                    }
                    else
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvTitulosVencidosSimpl.rdlc";
                    }

                    // wtipo "V" gives the overdue title and "P" the paid title, and any other
                    // value falls back to the issued title. wdata is appended as given, with no
                    // formatting.
                    if (wtipo == "V")
                    {
                        wtitulo = "Relatório Contas a Receber dos Títulos Vencidos em " + wdata;
                    }
                    else  if (wtipo == "P")
                    {
                        wtitulo = "Relatório Contas a Receber dos Títulos Pagos em " + wdata;
                    }
                    else
                    {
                        wtitulo = "Relatório Contas a Receber dos Títulos Emitidos em " + wdata;
                    }
                    // The totals go to the report as text made by double.ToString in the current
                    // culture, so 1500.5 becomes "1500,5" under a Portuguese culture and "1500.5"
                    // under the invariant one.
                    ReportParameter tipo = new ReportParameter("tipo", wtipo);
                    ReportParameter vlr1 = new ReportParameter("tot1", wtot1.ToString());
                    ReportParameter vlr2 = new ReportParameter("tot2", wtot2.ToString());
                    ReportParameter vlr3 = new ReportParameter("tot3", wtot3.ToString());
                    ReportParameter vlr4 = new ReportParameter("tot4", wtot4.ToString());
                    // Only the LISTAGEM layout receives the "order" parameter, and the string is
                    // passed through unchanged.
                    ReportParameter classif = new ReportParameter("order", order);
                    rptvRelatorio.LocalReport.SetParameters(tipo);
                    rptvRelatorio.LocalReport.SetParameters(vlr1);
                    rptvRelatorio.LocalReport.SetParameters(vlr2);
                    rptvRelatorio.LocalReport.SetParameters(vlr3);
                    rptvRelatorio.LocalReport.SetParameters(vlr4);
                    rptvRelatorio.LocalReport.SetParameters(classif);
                    // In this branch img is the raw emp_foto value. No folder or extension is
                    // added, unlike the statement and receipt paths.
                    img = objEmpresa.emp_foto;
                }
                else
                if (tipo2 == "FILIAL")
                {
                    //IMPRIMINDO LISTA 
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvListagemDuprecFilial.rdlc";
                    // EnableExternalImages must be true for the layout to load an image from a
                    // file path. Without it the image is not loaded.
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    // Under "V" this layout uses the word "Extrato" in its title, while "P" and
                    // the fallback keep "Relatório".
                    if (wtipo == "V")
                    {
                        wtitulo = "Extrato Contas a Receber dos Títulos Vencidos em " + wdata;
                    }
                    else if (wtipo == "P")
                    {
                        wtitulo = "Relatório Contas a Receber dos Títulos Pagos em " + wdata;
                    }
                    else
                    {
                        wtitulo = "Relatório Contas a Receber dos Títulos Emitidos em " + wdata;
                    }

                    // The FILIAL layout gets "tipo" and the four totals like LISTAGEM, but no
                    // "order" parameter.
                    ReportParameter tipo = new ReportParameter("tipo", wtipo);
                    ReportParameter vlr1 = new ReportParameter("tot1", wtot1.ToString());
                    ReportParameter vlr2 = new ReportParameter("tot2", wtot2.ToString());
                    ReportParameter vlr3 = new ReportParameter("tot3", wtot3.ToString());
                    ReportParameter vlr4 = new ReportParameter("tot4", wtot4.ToString());
                    rptvRelatorio.LocalReport.SetParameters(tipo);
                    rptvRelatorio.LocalReport.SetParameters(vlr1);
                    rptvRelatorio.LocalReport.SetParameters(vlr2);
                    rptvRelatorio.LocalReport.SetParameters(vlr3);
                    rptvRelatorio.LocalReport.SetParameters(vlr4);

                    // adicionando LISTA 
                    if (objListCheque == null)
                    {
                        objListCheque = new List<CL_Cheque>();
                    }
                    ReportDataSource rdsCheque = new ReportDataSource("dsCheque", objListCheque);
                    rptvRelatorio.LocalReport.DataSources.Add(rdsCheque);
                }
                else if (tipo2 == "EXTRATOFILIAL")
                {
                    //IMPRIMINDO EXTRATO 
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvExtratoDuprecFilial.rdlc";
                    // The EXTRATOFILIAL branch sets no tipo, total or page-break parameters and no
                    // image. Only the shared parameters after the branches reach this layout.
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    if (wtipo == "V")
                    {
                        wtitulo = "Extrato Contas a Receber dos Títulos Vencidos em " + wdata;
                    }
                    else if (wtipo == "P")
                    {
                        wtitulo = "Relatório Contas a Receber dos Títulos Pagos em " + wdata;
                    }
                    else
                    {
                        wtitulo = "Relatório Contas a Receber dos Títulos Emitidos em " + wdata;
                    }
                }
                else
                {
                    //IMPRIMINDO EXTRATO 
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvExtratoDuprec.rdlc";
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    if (wtipo == "V")
                    {
                        wtitulo = "Extrato Contas a Receber dos Títulos Vencidos em " + wdata;
                    }
                    else  if (wtipo == "P")
                    {
                        wtitulo = "Relatório Contas a Receber dos Títulos Pagos em " + wdata;
                    }
                    else
                    {
                        wtitulo = "Relatório Contas a Receber dos Títulos Emitidos em " + wdata;
                    }

                    // Only the default statement layout receives "quebraPagina". The quebraPag
                    // string is passed unchanged.
                    ReportParameter quebra = new ReportParameter("quebraPagina", quebraPag);
                    rptvRelatorio.LocalReport.SetParameters(quebra);
                    // Builds the logo path by plain concatenation, so emp_pasta must end with a
                    // backslash. For example, emp_pasta "C:\ERP\" and emp_foto "logo" give
                    // "C:\ERP\DORLANEX\logo.jpg".
                    img = objEmpresa.emp_pasta + @"DORLANEX\" + objEmpresa.emp_foto + ".jpg";
                }
                // All four layouts receive emp_nome, data and img, so each must declare these
                // three parameters or SetParameters throws.
                ReportParameter vnome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // The title built above is sent under the parameter name "data", not as a separate
                // title parameter.
                ReportParameter vdata = new ReportParameter("data", wtitulo);
                ReportParameter vimg = new ReportParameter("img", img);
                rptvRelatorio.LocalReport.SetParameters(vimg);
                rptvRelatorio.LocalReport.SetParameters(vnome);
                rptvRelatorio.LocalReport.SetParameters(vdata);

                //PASSANDO OS VALORES PARA A DATASOURCE
                ReportDataSource rds = new ReportDataSource("dsDuprec", objListDuprec);
                // objListDuprec is bound under the dataset name "dsDuprec", which every one of the
                // four layouts uses for its rows.
                rptvRelatorio.LocalReport.DataSources.Add(rds);

                //gerando o relatorio
                rptvRelatorio.LocalReport.Refresh();
                //exiberelatorio
                this.ShowDialog();
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is first logged with con and then
                // shown to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //------------------------------------------------------------------------
        internal void ShowDialog(string wdeclaracao, List<CL_Particip> objListBeneficiarios)
        {
            try
            {

                // This overload renders the declaration from the text in wdeclaracao and the
                // beneficiary list.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvDeclaracaoCustas.rdlc";

                ReportParameter declaracao = new ReportParameter("declaracao", wdeclaracao);
                // The date line is built from the current clock: a fixed city name, the day with
                // no zero padding, the month name that NG_Funcoes.escreve_mes returns for today's
                // short date string, and the four-digit year. For day 5 that reads "..., 5 DE
                // <month> DE <year>".
                ReportParameter data = new ReportParameter("data_rel", "CACHOEIRA DO SUL, " + DateTime.Now.Day + " DE " + NG_Funcoes.escreve_mes(DateTime.Now.ToShortDateString()) + " DE " + DateTime.Now.Year);

                //PASSANDO OS VALORES PARA A DATASOURCE
                ReportDataSource rds = new ReportDataSource("dsBeneficiarios", objListBeneficiarios);

                rptvRelatorio.LocalReport.SetParameters(data);
                rptvRelatorio.LocalReport.SetParameters(declaracao);
                // Clearing first leaves dsBeneficiarios as the only data source bound to the
                // report.
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(rds);

                //gerando o relatorio
                rptvRelatorio.LocalReport.Refresh();
                //exiberelatorio
                this.ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //------------------------------------------------------------------------
        internal void ShowDialog(List<CL_Movim> objListMovim, CL_Empctb objEmpctb, double con_anter, string con)
        {
            try
            {

                // This overload renders the cash book from movement rows plus the accounting
                // company's name and tax number.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvLivroCaixa.rdlc";

                ReportParameter vnome = new ReportParameter("emp_nome", objEmpctb.emp_nome);
                ReportParameter vcpf = new ReportParameter("emp_cgc", objEmpctb.emp_cgc);
                // con_anter is sent as "anterior" in current-culture text, so 250.75 reads
                // "250,75" under a Portuguese culture.
                ReportParameter vanter = new ReportParameter("anterior", con_anter.ToString());
                // The cash book gets the fixed text "DORLANEX" as its image value, not a file
                // path.
                ReportParameter vimg = new ReportParameter("img", "DORLANEX");


                //PASSANDO OS VALORES PARA A SUBREPORT
                ReportDataSource rds = new ReportDataSource("dsLivro", objListMovim);
                
                rptvRelatorio.LocalReport.SetParameters(vnome);
                rptvRelatorio.LocalReport.SetParameters(vcpf);
                rptvRelatorio.LocalReport.SetParameters(vanter);
                rptvRelatorio.LocalReport.SetParameters(vimg);
                // objListMovim is bound under "dsLivro". No null check is done on it here.
                rptvRelatorio.LocalReport.DataSources.Add(rds);

                //gerando o relatorio
                rptvRelatorio.LocalReport.Refresh();
                //exiberelatorio
                this.ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //------------------------------------------------------------------------
        internal void ShowDialog(CL_Particip objParticip, CL_Empresa objEmpresa, double vlrtotal, string wreferente, string tipo)
        {
            try
            {

                // This overload renders a receipt. All of its content comes from parameters and no
                // data source is bound.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRecibo.rdlc";
                rptvRelatorio.LocalReport.EnableExternalImages = true;

                ReportParameter vemp = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // The address line is joined as ende + ", " + nr + " " + comend + " - CEP:" + cep.
                // With an empty comend, for example "X", 10, "" and cep "C", the result has a
                // double space: "X, 10  - CEP:C".
                ReportParameter vende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr.ToString() + " " + objEmpresa.emp_comend + " - CEP:" + objEmpresa.emp_cep);
                // The phone line adds a fixed "Fone/Fax: " prefix and then the city and state,
                // separated by " - ".
                ReportParameter vfone = new ReportParameter("emp_fone", "Fone/Fax: " + objEmpresa.emp_fone + " - " + objEmpresa.emp_cida + " - " + objEmpresa.emp_est);
                ReportParameter vsite = new ReportParameter("emp_site", objEmpresa.emp_site + " - " + objEmpresa.emp_email);

                // The lower-case "dorlanex" folder matches the upper-case one used by the
                // statement, since Windows paths are case-insensitive.
                string img = objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg";
                ReportParameter vimg = new ReportParameter("img", img);

                // With tipo "RECEBIMENTO" the name shown is the participant's. Any other tipo
                // shows the company's own name, and objParticip is not read at all, so it may be
                // null in that case.
                ReportParameter vnome = new ReportParameter("p_nome", tipo == "RECEBIMENTO" ? objParticip.p_nome :  objEmpresa.emp_nome);
                ReportParameter vcreci = new ReportParameter("creci", objEmpresa.emp_dealer.ToString());
                // The receipt date uses the company's city and the lower-cased month name, for
                // example "<city>, 5, de <month> de <year>".
                ReportParameter vdata = new ReportParameter("data", objEmpresa.emp_cida + ", " + DateTime.Now.Day.ToString() + ", de " + NG_Funcoes.escreve_mes(DateTime.Now.ToShortDateString()).ToLower() + " de " + DateTime.Now.Year);
                // "N2" gives two decimals with group separators in the current culture, so 1234.5
                // becomes "1.234,50" under a Portuguese culture.
                ReportParameter vvlr = new ReportParameter("valor", vlrtotal.ToString("N2"));
                // The double is turned into a decimal before NG_Funcoes.toExtenso spells it out.
                // NaN, infinity or values beyond the decimal range make Convert.ToDecimal throw
                // OverflowException, which the catch below handles.
                ReportParameter vextenso = new ReportParameter("extenso", NG_Funcoes.toExtenso(Convert.ToDecimal(vlrtotal)));
                ReportParameter vreferente = new ReportParameter("referente", wreferente);

                //gerando o relatorio
                rptvRelatorio.LocalReport.SetParameters(vemp);
                rptvRelatorio.LocalReport.SetParameters(vende);
                rptvRelatorio.LocalReport.SetParameters(vfone);
                rptvRelatorio.LocalReport.SetParameters(vsite);
                rptvRelatorio.LocalReport.SetParameters(vimg);
                rptvRelatorio.LocalReport.SetParameters(vnome);
                rptvRelatorio.LocalReport.SetParameters(vvlr);
                rptvRelatorio.LocalReport.SetParameters(vcreci);
                rptvRelatorio.LocalReport.SetParameters(vdata);
                rptvRelatorio.LocalReport.SetParameters(vreferente);
                rptvRelatorio.LocalReport.SetParameters(vextenso);
                // Refresh runs after all eleven parameters are set, so the preview opens with the
                // finished values.
                rptvRelatorio.LocalReport.Refresh();
                //exiberelatorio
                this.ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //------------------------------------------------------------------------
        internal void ShowDialog(List<CL_Orcament> objListOrcament, CL_Empresa objEmpresa, DateTime dataI, DateTime dataF, string con_codnome)
        {
            try
            {

                // This overload renders the quote listing for a period and seller, with the
                // company header split into separate fields.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvOrcament.rdlc";

                ReportParameter vemp = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter vende = new ReportParameter("emp_ende", objEmpresa.emp_ende);
                ReportParameter vnr = new ReportParameter("emp_nr", objEmpresa.emp_nr.ToString());
                ReportParameter vbairro = new ReportParameter("emp_bairro", objEmpresa.emp_bairro);
                ReportParameter vcida = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                ReportParameter vest = new ReportParameter("emp_est", objEmpresa.emp_est);
                ReportParameter vcep = new ReportParameter("emp_cep", objEmpresa.emp_cep);
                ReportParameter vcomend = new ReportParameter("emp_comend", objEmpresa.emp_comend);
                ReportParameter vfone = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                ReportParameter vcnpj = new ReportParameter("emp_cnpj", objEmpresa.emp_cgc);
                // The period reads as both short dates joined by " à ". The date order is not
                // checked, so dataF may come before dataI.
                ReportParameter vper = new ReportParameter("periodo", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                ReportParameter vvendedor = new ReportParameter("vendedor", con_codnome);
                // The raw emp_foto value is passed, and EnableExternalImages is not set in this
                // method.
                ReportParameter vimg = new ReportParameter("img", objEmpresa.emp_foto);

                ReportDataSource rds = new ReportDataSource("dsOrcament", objListOrcament);

                //gerando o relatorio
                rptvRelatorio.LocalReport.SetParameters(vbairro);
                rptvRelatorio.LocalReport.SetParameters(vcep);
                rptvRelatorio.LocalReport.SetParameters(vcida);
                rptvRelatorio.LocalReport.SetParameters(vcomend);
                rptvRelatorio.LocalReport.SetParameters(vende);
                rptvRelatorio.LocalReport.SetParameters(vest);
                rptvRelatorio.LocalReport.SetParameters(vfone);
                rptvRelatorio.LocalReport.SetParameters(vcnpj);
                rptvRelatorio.LocalReport.SetParameters(vper);
                rptvRelatorio.LocalReport.SetParameters(vemp);
                rptvRelatorio.LocalReport.SetParameters(vvendedor);
                rptvRelatorio.LocalReport.SetParameters(vnr);
                rptvRelatorio.LocalReport.SetParameters(vimg);
                // Clearing first leaves dsOrcament as the only data source bound to the report.
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(rds);

                rptvRelatorio.LocalReport.Refresh();
                //exiberelatorio
                this.ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //------------------------------------------------------------------------
        internal void ShowDialog(CL_Movnf objMovnf, List<CL_Movest> objListMovest, List<CL_FormaPgto> objListPgto, CL_Empresa objEmpresa)
        {
            try
            {
                // This is the default slip label, two lines split by "\n". It stays in effect for
                // the first layout and for any company whose emp_tpest is not "M".
                string wvenda = "NÃO É DOCUMENTO FISCAL\nPRÉ-VENDA";
                // One emitter value uses its own slip layout. All others use the common layout,
                // where emp_tpest "M" changes the label to "VENDA".
                if (objEmpresa.emp_emissor == "AIRSOFT")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvCpNaoFiscal.rdlc";
                }
                else
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvCompovNaoFiscal.rdlc";
                    if (objEmpresa.emp_tpest == "M") {
                        wvenda = "VENDA";
                    }
                }

                ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter emp_bairro = new ReportParameter("emp_bairro", objEmpresa.emp_bairro + " - CEP: " + objEmpresa.emp_cep);
                ReportParameter emp_cida = new ReportParameter("emp_cida", objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr.ToString());
                ReportParameter emp_fone = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                ReportParameter emp_cnpj = new ReportParameter("emp_cnpj", objEmpresa.emp_cgc);
                ReportParameter emp_iest = new ReportParameter("emp_iest", objEmpresa.emp_iscest);
                ReportParameter emp_site = new ReportParameter("emp_site", objEmpresa.emp_site);
                ReportParameter emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                
                // The note number, date and change amount are sent as text. nf_troco uses
                // current-culture formatting.
                ReportParameter nf_nota = new ReportParameter("nf_nota", objMovnf.nf_nota.ToString());
                ReportParameter nf_data = new ReportParameter("nf_data", objMovnf.nf_data.ToShortDateString());
                ReportParameter nf_vend = new ReportParameter("nf_vend", objMovnf.nf_vendnome);
                ReportParameter valorTroco = new ReportParameter("valorTroco", objMovnf.nf_troco.ToString());
                // objMovnf.particip is read for six fields without a null check, so a missing
                // participant throws here and ends in the catch.
                ReportParameter p_nome = new ReportParameter("p_nome", objMovnf.particip.p_nome);
                ReportParameter p_cgc = new ReportParameter("p_cgc", objMovnf.particip.p_cgc);
                // Phone and mobile are joined with one space. If either is empty, the other
                // carries a leading or trailing space.
                ReportParameter p_fone = new ReportParameter("p_fone", objMovnf.particip.p_fone + " " + objMovnf.particip.p_celul);
                ReportParameter p_ende = new ReportParameter("p_ende", objMovnf.particip.p_ende + ", " + objMovnf.particip.p_nr + " " + objMovnf.particip.p_comend);
                ReportParameter venda = new ReportParameter("venda", wvenda);
                ReportParameter wobs = new ReportParameter("obs", objMovnf.nf_obs1);

                rptvRelatorio.LocalReport.EnableExternalImages = true;
                // This image path uses the same folder convention as the receipt, so emp_pasta
                // must end with a separator.
                string img = objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg";
                ReportParameter vimg = new ReportParameter("img", img);

                //PASSANDO OS VALORES PARA A SUBREPORT
                ReportDataSource rdsDados = new ReportDataSource("dsMovest", objListMovest);
                // A null duprec list is replaced with an empty one and stored back on objMovnf, so
                // the caller's object keeps the empty list after this call.
                if (objMovnf.duprec == null) {
                    objMovnf.duprec = new List<CL_Duprec>();
                }
                ReportDataSource rdsParc = new ReportDataSource("dsDuprec", objMovnf.duprec);
                // objListPgto is bound as given with no null check.
                ReportDataSource rdsForma = new ReportDataSource("dsFormaPgto", objListPgto);

                //gerando o relatorio
                rptvRelatorio.LocalReport.SetParameters(emp_nome);
                rptvRelatorio.LocalReport.SetParameters(emp_bairro);
                rptvRelatorio.LocalReport.SetParameters(emp_cida);
                rptvRelatorio.LocalReport.SetParameters(emp_ende);
                rptvRelatorio.LocalReport.SetParameters(emp_fone);
                rptvRelatorio.LocalReport.SetParameters(emp_cnpj);
                rptvRelatorio.LocalReport.SetParameters(emp_iest);
                rptvRelatorio.LocalReport.SetParameters(nf_nota);
                rptvRelatorio.LocalReport.SetParameters(nf_data);
                rptvRelatorio.LocalReport.SetParameters(nf_vend);
                rptvRelatorio.LocalReport.SetParameters(p_nome);
                rptvRelatorio.LocalReport.SetParameters(emp_site);
                rptvRelatorio.LocalReport.SetParameters(emp_cgc);
                rptvRelatorio.LocalReport.SetParameters(p_cgc);
                rptvRelatorio.LocalReport.SetParameters(p_fone);
                rptvRelatorio.LocalReport.SetParameters(p_ende);
                rptvRelatorio.LocalReport.SetParameters(vimg);
                rptvRelatorio.LocalReport.SetParameters(valorTroco);
                rptvRelatorio.LocalReport.SetParameters(venda);
                rptvRelatorio.LocalReport.SetParameters(wobs);
                // After clearing, exactly three data sources are bound, and their names must match
                // the datasets of whichever layout was chosen above.
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(rdsDados);
                rptvRelatorio.LocalReport.DataSources.Add(rdsParc);
                rptvRelatorio.LocalReport.DataSources.Add(rdsForma);
                rptvRelatorio.LocalReport.Refresh();
                // For the "ZALDEREN" and "MERCADO" emitters the slip goes straight to the printer
                // and the dialog never opens. Every other emitter previews it first.
                if (objEmpresa.emp_emissor == "ZALDEREN" || objEmpresa.emp_emissor == "MERCADO")
                {
                    AutoPrintCls ap = new AutoPrintCls(rptvRelatorio.LocalReport);
                    ap.Print();
                }
                else
                {
                    this.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
