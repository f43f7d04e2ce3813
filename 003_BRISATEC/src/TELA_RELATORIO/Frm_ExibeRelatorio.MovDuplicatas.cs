/*
 * Fills the form's report viewer, rptvRelatorio, with one of several embedded RDLC reports and
 * shows it modally. Each ShowDialog overload picks a report resource, turns its arguments and
 * company data into report parameters, binds a list as a named data source, refreshes the local
 * report and then calls the form's own parameterless ShowDialog. Company data comes either from an
 * argument or, in two overloads, from NG_Empresa through the shared connection field con, which
 * also receives error logs. Every overload catches any exception, logs its full text with
 * NG_Funcoes.gravaErro and shows it in a message box. CreateStreamCallback and Pd_PrintPage share
 * the _streams list and the _streamAtual index: the first collects in-memory streams and the
 * second draws them in order as printed pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using CLASSE;
using NEGOCIO;
using BANCO;
using Newtonsoft.Json;
using RestSharp;
using System.IO;
using System.Drawing.Printing;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Shows a payables or receivables movement report. A non-null objListMovduppag selects the
        /// payables layouts and that list; otherwise the receivables layouts and objListMovduprec
        /// are used. tipo picks the layout (CONSULTA, BALANCETE or RAZAO, and HOMOLOGADOS on the
        /// receivables side only), and ordem reaches only the receivables BALANCETE report.
        /// </summary>
        internal void ShowDialog(List<CL_Movduppag> objListMovduppag, List<CL_Movduprec> objListMovduprec, string tipo, string ordem, DateTime dataI, DateTime dataF)
        {
            try
            {


                // Company data is loaded through con on every call; a null result ends in a
                // message and Close instead of a report.
                CL_Empresa empresa = new NG_Empresa().buscaEmpresa(con);

                if (empresa != null)
                {
                    rptvRelatorio.LocalReport.EnableExternalImages = true;

                    if (objListMovduppag != null)
                    {
                        
                        // SetParameters works on the report definition chosen by
                        // ReportEmbeddedResource, so each branch assigns the resource before
                        // setting the parameters it adds.
                        if(tipo == "CONSULTA")
                        {
                            rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMovduppag.rdlc";

                        }
                        else if (tipo == "BALANCETE")
                        {
                            rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvBalanceteMovduppag.rdlc";
                            // The period text joins the short-date forms of both dates with " à ",
                            // so its format follows the current culture.
                            ReportParameter periodo = new ReportParameter("periodo", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                            this.rptvRelatorio.LocalReport.SetParameters(periodo);
                        }
                        else if (tipo == "RAZAO")
                        {
                            rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRazaoMovduppag.rdlc";
                            ReportParameter periodo = new ReportParameter("periodo", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                            this.rptvRelatorio.LocalReport.SetParameters(periodo);
                        }

                        // The name dsMovduppag must match the dataset name inside the chosen RDLC;
                        // all payables layouts read this one list.
                        ReportDataSource rdMovduppag = new ReportDataSource("dsMovduppag", objListMovduppag);
                        this.rptvRelatorio.LocalReport.DataSources.Add(rdMovduppag);
                    }
                    else
                    {
                        if (tipo == "CONSULTA")
                        {
                            
                            rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMovduprec.rdlc";
                            
                        }
                        else if (tipo == "BALANCETE")
                        {
                            rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvBalanceteMovduprec.rdlc";
                            ReportParameter periodo = new ReportParameter("periodo", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                            this.rptvRelatorio.LocalReport.SetParameters(periodo);

                            // ordem is passed through as given; this is the only branch of this
                            // overload that sends it to the report.
                            ReportParameter order = new ReportParameter("ordem", ordem);
                            this.rptvRelatorio.LocalReport.SetParameters(order);


                        }
                        else if (tipo == "RAZAO")
                        {
                            rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRazaoMovduprec.rdlc";
                            ReportParameter periodo = new ReportParameter("periodo", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                            this.rptvRelatorio.LocalReport.SetParameters(periodo);
                        }
                        else if (tipo == "HOMOLOGADOS")
                        {
                            // HOMOLOGADOS sets no period parameter, so dataI and dataF are not
                            // used on this path.
                            rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRecebiveisHomolClientes.rdlc";

                        }

                        // Every receivables layout reads its rows from the dataset named
                        // dsMovduprec.
                        ReportDataSource rdMovduprec = new ReportDataSource("dsMovduprec", objListMovduprec);
                        this.rptvRelatorio.LocalReport.DataSources.Add(rdMovduprec);
                    }

                    // The company parameters are set after the branches above so they apply to
                    // whichever layout was chosen. emp_ende joins street, number and city/state,
                    // e.g. "Rua A", "10", "Cidade", "SP" gives "Rua A, 10, Cidade/SP".
                    ReportParameter emp_nome = new ReportParameter("emp_nome", empresa.emp_nome);                    
                    ReportParameter emp_cida = new ReportParameter("emp_cida", empresa.emp_cida);
                    ReportParameter emp_ende = new ReportParameter("emp_ende", empresa.emp_ende + ", " + empresa.emp_nr + ", " + empresa.emp_cida + "/" + empresa.emp_est);
                    // EnableExternalImages must be true for the report to load this file path as
                    // an image. emp_pasta is expected to end with a separator, because "dorlanex\"
                    // is appended directly.
                    ReportParameter img = new ReportParameter("img", empresa.emp_pasta + "dorlanex\\" + empresa.emp_foto + ".jpg");

                    this.rptvRelatorio.LocalReport.SetParameters(emp_nome);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_ende);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_cida);
                    this.rptvRelatorio.LocalReport.SetParameters(img);                    
                    // Refresh processes the report with the parameters and data source set above;
                    // the parameterless ShowDialog then blocks until the user closes the viewer.
                    this.rptvRelatorio.LocalReport.Refresh();
                    this.ShowDialog();



                }
                else
                {
                    // No report is built when the company lookup returns null; the form is closed
                    // right after the message.
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }

            }
            catch (Exception ex)
            {

                // gravaErro receives the full exception text and the shared connection, and the
                // same text is shown to the user; when the failure happens before the final
                // ShowDialog, the viewer never opens.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Shows rptvProdutosSemGiro for objListEst over a period, passing the Grupos text
        /// unchanged as the grupos parameter. Like the movement overload, it loads the company
        /// through con and stops with a message if none is found.
        /// </summary>
        internal void ShowDialog(List<CL_Est> objListEst, DateTime dataI, DateTime dataF,string Grupos)
        {
            try
            {


                CL_Empresa empresa = new NG_Empresa().buscaEmpresa(con);

                if (empresa != null)
                {
                    rptvRelatorio.LocalReport.EnableExternalImages = true;

                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvProdutosSemGiro.rdlc";


                    // The dataset name dsEst must match the one declared in rptvProdutosSemGiro.
                    ReportDataSource rdMovduppag = new ReportDataSource("dsEst", objListEst);
                    this.rptvRelatorio.LocalReport.DataSources.Add(rdMovduppag);

                    ReportParameter emp_nome = new ReportParameter("emp_nome", empresa.emp_nome);
                    ReportParameter emp_cida = new ReportParameter("emp_cida", empresa.emp_cida);
                    ReportParameter grupos = new ReportParameter("grupos", Grupos);
                    // Here the two short dates are joined with " ate ", not the " à " used by the
                    // other overloads.
                    ReportParameter data = new ReportParameter("data", dataI.ToShortDateString() + " ate " + dataF.ToShortDateString());
                    ReportParameter img = new ReportParameter("img", empresa.emp_pasta + "dorlanex\\" + empresa.emp_foto + ".jpg");

                    this.rptvRelatorio.LocalReport.SetParameters(emp_nome);
                    this.rptvRelatorio.LocalReport.SetParameters(data);                                        
                    this.rptvRelatorio.LocalReport.SetParameters(grupos);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_cida);
                    this.rptvRelatorio.LocalReport.SetParameters(img);
                    this.rptvRelatorio.LocalReport.Refresh();
                    this.ShowDialog();



                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }

            }
            catch (Exception ex)
            {

                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Shows rptvMdfe for objListMdfe, taking company data from the caller instead of querying
        /// through con; a null objEmpresa raises an exception that the catch block logs and shows.
        /// </summary>
        internal void ShowDialog(List<CL_Mdfe> objListMdfe, CL_Empresa objEmpresa, DateTime dataI, DateTime dataf)
        {
            try
            {



                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMdfe.rdlc";

                rptvRelatorio.LocalReport.EnableExternalImages = true;

                ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                // This fuller address adds district and CEP, in the order street, number,
                // district, "CEP " plus code, city, state, each separated by ", ".
                ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + ", " + objEmpresa.emp_bairro + ", CEP " + objEmpresa.emp_cep + ", " + objEmpresa.emp_cida + ", " + objEmpresa.emp_est);             
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg");
                ReportParameter data = new ReportParameter("data", dataI.ToShortDateString() + " à " + dataf.ToShortDateString());

                this.rptvRelatorio.LocalReport.SetParameters(emp_nome);
                this.rptvRelatorio.LocalReport.SetParameters(emp_cgc);
                this.rptvRelatorio.LocalReport.SetParameters(emp_ende);                
                this.rptvRelatorio.LocalReport.SetParameters(data);                
                this.rptvRelatorio.LocalReport.SetParameters(img);
                

               
                // Parameters are set before the data source is added; both are in place before
                // Refresh processes the report.
                ReportDataSource rdMdfe = new ReportDataSource("dsMdfe", objListMdfe);
                this.rptvRelatorio.LocalReport.DataSources.Add(rdMdfe);

              
                this.rptvRelatorio.LocalReport.Refresh();
                this.ShowDialog();                

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Shows a receipt for one CL_ReciboDupl record: the total is also written out in words,
        /// the date arrives already split into dia, dmes and ano, and assinatura goes to the report
        /// unchanged.
        /// </summary>
        internal void ShowDialog(CL_ReciboDupl objReciboDupl, CL_Empresa objEmpresa, string dmes, string ano, string dia, string assinatura)
        {
            try
            {



                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvReciboValores.rdlc";

                rptvRelatorio.LocalReport.EnableExternalImages = true;

                // r_vlrtot is converted to decimal before NG_Funcoes.toExtenso builds the amount
                // in words; a value Convert.ToDecimal cannot handle throws and ends in the catch
                // block.
                string extenso = NG_Funcoes.toExtenso(Convert.ToDecimal(objReciboDupl.r_vlrtot));

                ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter emp_cida = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                ReportParameter emp_est = new ReportParameter("emp_est", objEmpresa.emp_est);
                ReportParameter emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + ", " + objEmpresa.emp_bairro + ", CEP " + objEmpresa.emp_cep + ", " + objEmpresa.emp_cida + ", " + objEmpresa.emp_est);
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg");
                ReportParameter r_codigo = new ReportParameter("r_codigo", objReciboDupl.r_codigo.ToString());
                ReportParameter extensodado = new ReportParameter("extenso", extenso);
                ReportParameter r_vlrtot = new ReportParameter("r_vlrtot", objReciboDupl.r_vlrtot.ToString());
                ReportParameter r_codnome = new ReportParameter("r_codnome", objReciboDupl.r_codnome);
                ReportParameter r_cnpj = new ReportParameter("r_cnpj", objReciboDupl.r_cnpj);
                ReportParameter referente = new ReportParameter("referente", objReciboDupl.r_descricao);
                // The three parts are joined in the order dia, dmes, ano with " de " between each
                // pair.
                ReportParameter data = new ReportParameter("data", dia + " de " + dmes + " de " + ano);

                // The comparison is exact and case-sensitive, so any r_tipo other than "PAGAR",
                // null included, yields RECEBER.
                ReportParameter modelo = new ReportParameter("modelo", objReciboDupl.r_tipo == "PAGAR" ? "PAGAR" : "RECEBER");
                // The signer follows the same test: r_tipo "PAGAR" gives modelo PAGAR and assina
                // r_codnome, while any other value gives modelo RECEBER and assina emp_nome.
                ReportParameter assina = new ReportParameter("assina", objReciboDupl.r_tipo == "PAGAR" ? objReciboDupl.r_codnome : objEmpresa.emp_nome);

                ReportParameter assinat = new ReportParameter("assinatura", assinatura);

                this.rptvRelatorio.LocalReport.SetParameters(assinat);
                this.rptvRelatorio.LocalReport.SetParameters(emp_nome);
                this.rptvRelatorio.LocalReport.SetParameters(emp_est);
                this.rptvRelatorio.LocalReport.SetParameters(emp_cida);
                this.rptvRelatorio.LocalReport.SetParameters(emp_cgc);
                this.rptvRelatorio.LocalReport.SetParameters(emp_ende);
                this.rptvRelatorio.LocalReport.SetParameters(r_codigo);                
                this.rptvRelatorio.LocalReport.SetParameters(extensodado);
                this.rptvRelatorio.LocalReport.SetParameters(r_vlrtot);
                this.rptvRelatorio.LocalReport.SetParameters(r_codnome);                
                this.rptvRelatorio.LocalReport.SetParameters(r_cnpj);              
                this.rptvRelatorio.LocalReport.SetParameters(referente);
                this.rptvRelatorio.LocalReport.SetParameters(data);
                this.rptvRelatorio.LocalReport.SetParameters(modelo);

                this.rptvRelatorio.LocalReport.SetParameters(img);
                this.rptvRelatorio.LocalReport.SetParameters(assina);
                               
                this.rptvRelatorio.LocalReport.Refresh();
                this.ShowDialog();

                

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }



        /// <summary>
        /// Shows rptvJuncaodePedidos for objListPedidos, listing the codes from codigoPedidos in
        /// the pedidos parameter and passing nome unchanged.
        /// </summary>
        internal void ShowDialog(List<CL_Pedidos> objListPedidos, CL_Empresa objEmpresa, List<int> codigoPedidos, string nome)
        {
            try
            {
                // Each code is appended with a trailing ", ": codes 12 and 15 give "12, 15, ", and
                // an empty list gives an empty string.
                String cp = ""; 
                foreach(int c in codigoPedidos){

                    cp = cp + c.ToString() + ", ";
                }


                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvJuncaodePedidos.rdlc";

                rptvRelatorio.LocalReport.EnableExternalImages = true;

                ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);                
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg");                
                // pedidos carries the joined text exactly as built above, trailing separator
                // included.
                ReportParameter pedidos = new ReportParameter("pedidos", cp);
                ReportParameter vend_nome = new ReportParameter("nome", nome);
                

                this.rptvRelatorio.LocalReport.SetParameters(emp_nome);
                this.rptvRelatorio.LocalReport.SetParameters(emp_cgc);             
                this.rptvRelatorio.LocalReport.SetParameters(img);                
                this.rptvRelatorio.LocalReport.SetParameters(pedidos);
                this.rptvRelatorio.LocalReport.SetParameters(vend_nome);
                
               
               // The dataset name dsPedidos must match the one declared in rptvJuncaodePedidos.
               ReportDataSource rdPedidos = new ReportDataSource("dsPedidos", objListPedidos);
                this.rptvRelatorio.LocalReport.DataSources.Add(rdPedidos);

                
               this.rptvRelatorio.LocalReport.Refresh();
                this.ShowDialog();
                
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        

        /// <summary>
        /// Matches the CreateStreamCallback delegate that LocalReport.Render takes. Each call
        /// creates a new MemoryStream and appends it to _streams, so the list holds the rendered
        /// streams in the order they were requested; they stay open in the list for Pd_PrintPage to
        /// read.
        /// </summary>
        public Stream CreateStreamCallback(string name, string extension, Encoding encoding,string mimeType,  bool willSeek)
        {
            var stream = new MemoryStream();
            _streams.Add(stream);
            return stream;
        }

        /// <summary>
        /// PrintPage handler that prints one stream per page, using _streamAtual as the position in
        /// _streams. _streamAtual must be 0 and _streams filled before printing starts; with an
        /// empty list the first indexing throws.
        /// </summary>
        private void Pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            var stream = _streams[_streamAtual];
            // Rewinds because writing leaves the position at the end of the data; reading from
            // there would find nothing to load.
            stream.Seek(0, SeekOrigin.Begin);

            // The stream must hold metafile data, such as EMF output, for Metafile to load it; the
            // metafile is disposed after drawing, the stream is not.
            using (var metafile = new System.Drawing.Imaging.Metafile(stream))
            {
                // Drawing into PageBounds scales the page image to the whole paper area, margins
                // included.
                e.Graphics.DrawImage(metafile, e.PageBounds);
            }

            _streamAtual++;
            // With three streams, pages print from indexes 0, 1 and 2; after the third,
            // _streamAtual is 3, and 3 < 3 ends the print job.
            e.HasMorePages = _streamAtual < _streams.Count;
        }
        
        /// <summary>
        /// Shows rptvEstoqueMinimo for objListMovest with company data from the caller, the period
        /// text, the day count between the two dates and the caller's totaldias.
        /// </summary>
        internal void ShowDialog(List<CL_Movest> objListMovest, DateTime dataI, DateTime dataF, int totaldias, CL_Empresa objEmpresa)
        {
            try
            {



                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvEstoqueMinimo.rdlc";

                rptvRelatorio.LocalReport.EnableExternalImages = true;

                ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);

                // nrdias is the whole-day part of dataF minus dataI, with time of day truncated:
                // from the 1st at 00:00 to the 31st at 00:00 gives 30, the same day gives 0, and a
                // dataF before dataI gives a negative count.
                ReportParameter nrdias = new ReportParameter("nrdias", (dataF - dataI).Days.ToString());
                // totaldias is passed through from the caller as text and is not derived from the
                // dates.
                ReportParameter total = new ReportParameter("totaldias", totaldias.ToString());

                ReportParameter periodo = new ReportParameter("periodo", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                                
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg");

                this.rptvRelatorio.LocalReport.SetParameters(emp_nome);
                this.rptvRelatorio.LocalReport.SetParameters(emp_cgc);
                
                this.rptvRelatorio.LocalReport.SetParameters(img);

                this.rptvRelatorio.LocalReport.SetParameters(nrdias);
                this.rptvRelatorio.LocalReport.SetParameters(total);
                
                this.rptvRelatorio.LocalReport.SetParameters(periodo);
                
               


                // The dataset name dsEstoqueMin must match the one declared in rptvEstoqueMinimo.
                ReportDataSource rdMovest = new ReportDataSource("dsEstoqueMin", objListMovest);
                this.rptvRelatorio.LocalReport.DataSources.Add(rdMovest);


                this.rptvRelatorio.LocalReport.Refresh();
                this.ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Shows rptvRecebiveisSaldoCredor for objListRecebiveis; data arrives as preformatted
        /// period text and is passed as periodo, and ordem is passed through unchanged.
        /// </summary>
        internal void ShowDialog(List<CL_RelRecebiveis> objListRecebiveis, string data, CL_Empresa objEmpresa, string ordem)
        {
            try
            {



                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRecebiveisSaldoCredor.rdlc";

                rptvRelatorio.LocalReport.EnableExternalImages = true;


                // The logo path uses the same pattern as the other overloads: emp_pasta, the fixed
                // "dorlanex\" folder, emp_foto and ".jpg".
                string url = objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg";

                ReportDataSource rdRecebiveis = new ReportDataSource("dsRecebiveis", objListRecebiveis);
                this.rptvRelatorio.LocalReport.DataSources.Add(rdRecebiveis);

                // In this overload Refresh runs after the data source is added and before the
                // parameters below are set; ShowDialog follows with no further Refresh.
                this.rptvRelatorio.LocalReport.Refresh();

                ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter periodo = new ReportParameter("periodo", data);
                ReportParameter emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                ReportParameter img = new ReportParameter("img", url);
                ReportParameter ordem_ = new ReportParameter("ordem", ordem);

                this.rptvRelatorio.LocalReport.SetParameters(periodo);
                this.rptvRelatorio.LocalReport.SetParameters(emp_nome);
                this.rptvRelatorio.LocalReport.SetParameters(emp_cgc);
                this.rptvRelatorio.LocalReport.SetParameters(img);
                this.rptvRelatorio.LocalReport.SetParameters(ordem_);
                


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
