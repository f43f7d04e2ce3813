/*
 * Shows business reports in a modal window through a ReportViewer in local mode. Each ShowDialog
 * overload picks an RDLC report embedded in the assembly and clears the viewer's data sources.
 * Most overloads then bind the given list under a dataset name and fill report parameters, mostly
 * company data such as name, address and logo. They refresh the local report and open the form
 * modally with the inherited parameterless ShowDialog. Overloads that get no company object read
 * it through NG_Empresa with the stored connection string, and stop with a message if none comes
 * back. Any exception in an overload is logged through NG_Funcoes.gravaErro with that same
 * connection string and shown to the user in full.
 */
using Microsoft.Reporting.WinForms;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using CLASSE;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Connection string from the constructor. It is used for the company lookup in the
        /// overloads that fetch the company themselves, and for error logging in every catch block.
        /// </summary>
        private string con;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The single viewer that every overload reconfigures. Its LocalReport gets the embedded
        /// report, its data sources and its parameters before the form is shown.
        /// </summary>
        private ReportViewer rptvRelatorio;

        /// <summary>
        /// The caller supplies only the connection string. The report itself is chosen later by
        /// whichever ShowDialog overload is called.
        /// </summary>
        public Frm_ExibeRelatorio(string con)
        {
            // InitializeComponent creates rptvRelatorio, so it has to run before any overload
            // touches the viewer.
            InitializeComponent();
            this.con = con;
        }
        private List<Stream> _streams = new List<Stream>();
        private int _streamAtual = 0;

        /// <summary>
        /// Load fires when an overload reaches the base ShowDialog call. The refresh here therefore
        /// renders the report that overload has already configured.
        /// </summary>
        private void Frm_ExibeRelatorio_Load(object sender, EventArgs e)
        {
            rptvRelatorio.RefreshReport();
        }

        /// <summary>
        /// Service-order report. The order list, the company, the period, the situation and the
        /// mechanic all feed rptvOs.rdlc.
        /// </summary>
        internal void ShowDialog(List<CL_Oserv> objListOserv, CL_Empresa objEmpresa, DateTime dataI, DateTime dataF, string situacao, string mecanico)
        {
            try
            {
                // The report definition is chosen first, so the parameter names set below are
                // matched against rptvOs.rdlc.
                this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvOs.rdlc";
                ReportParameter rmpN = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter rmpE = new ReportParameter("emp_ende", objEmpresa.emp_ende);
                // emp_nr is converted with ToString here, while the firearms overloads concatenate
                // it straight into a single address string.
                ReportParameter rmpN1 = new ReportParameter("emp_nr", objEmpresa.emp_nr.ToString());
                ReportParameter rmpB = new ReportParameter("emp_bairro", objEmpresa.emp_bairro);
                ReportParameter rmpC = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                ReportParameter rmpES = new ReportParameter("emp_est", objEmpresa.emp_est);
                ReportParameter rmpZ = new ReportParameter("emp_cep", objEmpresa.emp_cep);
                ReportParameter rmpE1 = new ReportParameter("emp_comend", objEmpresa.emp_comend);
                ReportParameter rmpF = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                // The label is built into the value, so an empty mecanico still prints "Técnico: "
                // with nothing after it.
                ReportParameter rmpM = new ReportParameter("tecnico", "Técnico: " + mecanico);
                // Here emp_foto is passed as it stands, with no folder or extension added. This
                // differs from the overloads that build a path under "dorlanex".
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_foto);
                // Same pattern as the technician label: the text "Situação: " is prefixed to
                // whatever situacao holds.
                ReportParameter rmpSit = new ReportParameter("situac", "Situação: " + situacao);
                // Both dates use the current culture's short date format with no time part. They
                // are joined as "Período: <start> à <end>".
                ReportParameter rmpDt = new ReportParameter("periodo", "Período: " + dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                // "dsOs" must match the dataset name declared in the RDLC. The list is bound as
                // given, so an empty list renders only the header.
                ReportDataSource rds = new ReportDataSource("dsOs", objListOserv);
                // Clearing first leaves this dataset as the only one bound to the viewer.
                this.rptvRelatorio.LocalReport.DataSources.Clear();
                this.rptvRelatorio.LocalReport.DataSources.Add(rds);
                // Each call sends one named parameter, and all of them are set before Refresh so
                // the header is complete when the report renders.
                rptvRelatorio.LocalReport.SetParameters(rmpB);
                rptvRelatorio.LocalReport.SetParameters(rmpM);
                rptvRelatorio.LocalReport.SetParameters(rmpZ);
                rptvRelatorio.LocalReport.SetParameters(rmpC);
                rptvRelatorio.LocalReport.SetParameters(rmpE1);
                rptvRelatorio.LocalReport.SetParameters(rmpE);
                rptvRelatorio.LocalReport.SetParameters(rmpES);
                rptvRelatorio.LocalReport.SetParameters(rmpF);
                rptvRelatorio.LocalReport.SetParameters(rmpN);
                rptvRelatorio.LocalReport.SetParameters(rmpN1);
                rptvRelatorio.LocalReport.SetParameters(rmpSit);
                rptvRelatorio.LocalReport.SetParameters(rmpDt);
                this.rptvRelatorio.LocalReport.SetParameters(img);
                // The report is refreshed before the form exists on screen. The Load handler
                // renders it again through RefreshReport.
                this.rptvRelatorio.LocalReport.Refresh();
                // This is the parameterless ShowDialog inherited from Form, not a recursive call.
                // It blocks until the user closes the window.
                ShowDialog();
            }
            catch (Exception ex)
            {
                // An exception anywhere in the try block ends here. The full exception text is
                // logged with the connection string, shown to the user, and the method returns
                // normally.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Firearms-per-member report. The company is not passed in but read from the database with
        /// con.
        /// </summary>
        internal void ShowDialog(List<CL_Arma> objListAssociados)
        {
            try
            {
                NG_Empresa ngEmp = new NEGOCIO.NG_Empresa();
                // A null result takes the else branch, which shows a message instead of the
                // report.
                CL_Empresa objEmpresa = ngEmp.buscaEmpresa(con);
                if (objEmpresa != null)
                {
                    // These header values default to empty strings. A company whose emp_emissor
                    // does not match below still gets every parameter, only with blank values.
                    string emp_cr = "";
                    string data_concessao = "";
                    string num_caca = "";
                    string num_tiro = "";
                    string data_filiacao_caca = "";
                    string data_filiacao_tiro = "";
                    string presidente = "";

                    // External images must be enabled because the logo parameter below is a path
                    // on disk, not embedded image data.
                    this.rptvRelatorio.LocalReport.EnableExternalImages = true;
                    this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvArmasAssociados.rdlc";
                    ReportParameter rmpN = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter rmpC = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                    // The address is joined into one line. For example, emp_ende "Rua A", emp_nr
                    // 10, emp_bairro "Centro", emp_cida "Cidade" and emp_est "SP" give "Rua A, 10
                    // - Centro - Cidade/SP".
                    ReportParameter rmpE = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_bairro + " - " + objEmpresa.emp_cida + "/" + objEmpresa.emp_est);

                    // The comparison is exact and case-sensitive. Only for this one emissor value
                    // do the fixed literals below replace the empty defaults.
                    if (objEmpresa.emp_emissor == "SAFARI")
                    {
                        emp_cr = "25910 - SFPC/3ªRM";
                        data_concessao = "15/12/2005";
                        num_caca = "5005";
                        num_tiro = "0083";
                        data_filiacao_caca = "10/11/2007";
                        data_filiacao_tiro = "21/08/2009";
                        presidente = "JOSE ANTONIO FERREIRA";
                    }

                    // Each header value becomes its own parameter, whether it was filled by the
                    // branch above or left empty.
                    ReportParameter rmpCR = new ReportParameter("emp_cr", emp_cr);
                    ReportParameter rmpDC = new ReportParameter("emp_concessao", data_concessao);
                    ReportParameter rmpNC = new ReportParameter("emp_caca", num_caca);
                    ReportParameter rmpNT = new ReportParameter("emp_tiro", num_tiro);
                    ReportParameter rmpDFC = new ReportParameter("emp_filiacaocaca", data_filiacao_caca);
                    ReportParameter rmpDFT = new ReportParameter("emp_filiacaotiro", data_filiacao_tiro);
                    // The logo path is formed from emp_pasta + "dorlanex\" + emp_foto + ".jpg".
                    // emp_foto is therefore expected without its extension.
                    ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");

                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    // "dsArmas" must match the dataset name in rptvArmasAssociados.rdlc.
                    ReportDataSource rds = new ReportDataSource("dsArmas", objListAssociados);

                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(rds);
                    // Company name, CGC and the joined address go first, followed by the fixed
                    // header fields and the logo path.
                    rptvRelatorio.LocalReport.SetParameters(rmpN);
                    rptvRelatorio.LocalReport.SetParameters(rmpC);
                    rptvRelatorio.LocalReport.SetParameters(rmpE);
                    rptvRelatorio.LocalReport.SetParameters(rmpCR);
                    rptvRelatorio.LocalReport.SetParameters(rmpDC);
                    rptvRelatorio.LocalReport.SetParameters(rmpNC);
                    rptvRelatorio.LocalReport.SetParameters(rmpNT);
                    rptvRelatorio.LocalReport.SetParameters(rmpDFC);
                    rptvRelatorio.LocalReport.SetParameters(rmpDFT);
                    rptvRelatorio.LocalReport.SetParameters(img);
                    this.rptvRelatorio.LocalReport.Refresh();
                    // Base Form.ShowDialog. The Load handler renders the report set up above.
                    ShowDialog();
                }
                else
                {
                    // Without company data the report is not shown. The user is told, and the form
                    // is closed.
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
        /// Firearms-usage report in two layouts. It follows the member firearms overload and adds
        /// the presidente and biometria parameters.
        /// </summary>
        internal void ShowDialog(List<CL_ArmasHabitualidade> objListHabitualidade, string wbiometria, string modelo)
        {
            try
            {
                NG_Empresa ngEmp = new NEGOCIO.NG_Empresa();
                // The company is read here, as in the member firearms report, and a null result
                // takes the else branch.
                CL_Empresa objEmpresa = ngEmp.buscaEmpresa(con);
                if (objEmpresa != null)
                {
                    string emp_cr = "";
                    string data_concessao = "";
                    string num_caca = "";
                    string num_tiro = "";
                    string data_filiacao_caca = "";
                    string data_filiacao_tiro = "";
                    string presidente = "";

                    this.rptvRelatorio.LocalReport.EnableExternalImages = true;
                    // Only the exact string "COMPLETO" selects the full layout. Any other value,
                    // including null or a different case, selects the summarised one. Both layouts
                    // receive the same parameters below.
                    if (modelo == "COMPLETO")
                        this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvArmasHabitualidade.rdlc";
                    else
                        this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvArmasHabitualidadeResumido.rdlc";
                    ReportParameter rmpN = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter rmpC = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                    // Same one-line address format as the member firearms report, with commas,
                    // dashes and a slash between city and state.
                    ReportParameter rmpE = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_bairro + " - " + objEmpresa.emp_cida + "/" + objEmpresa.emp_est);

                    // Same fixed values as the member firearms report. Here the presidente value
                    // is also sent to the report.
                    if (objEmpresa.emp_emissor == "SAFARI")
                    {
                        emp_cr = "25910 - SFPC/3ªRM";
                        data_concessao = "15/12/2005";
                        num_caca = "5005";
                        num_tiro = "0083";
                        data_filiacao_caca = "10/11/2007";
                        data_filiacao_tiro = "21/08/2009";
                        presidente = "JOSE ANTONIO FERREIRA";
                    }

                    ReportParameter rmpCR = new ReportParameter("emp_cr", emp_cr);
                    ReportParameter rmpDC = new ReportParameter("emp_concessao", data_concessao);
                    ReportParameter rmpNC = new ReportParameter("emp_caca", num_caca);
                    ReportParameter rmpNT = new ReportParameter("emp_tiro", num_tiro);
                    ReportParameter rmpDFC = new ReportParameter("emp_filiacaocaca", data_filiacao_caca);
                    ReportParameter rmpDFT = new ReportParameter("emp_filiacaotiro", data_filiacao_tiro);
                    ReportParameter rpresidente = new ReportParameter("presidente", presidente);
                    // wbiometria is forwarded unchanged to the biometria parameter.
                    ReportParameter rbiometria = new ReportParameter("biometria", wbiometria);
                    ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");

                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    // "dsArmasHab" must match the dataset name in whichever of the two layouts was
                    // selected.
                    ReportDataSource rds = new ReportDataSource("dsArmasHab", objListHabitualidade);

                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(rds);
                    rptvRelatorio.LocalReport.SetParameters(rmpN);
                    rptvRelatorio.LocalReport.SetParameters(rmpC);
                    rptvRelatorio.LocalReport.SetParameters(rmpE);
                    rptvRelatorio.LocalReport.SetParameters(rmpCR);
                    rptvRelatorio.LocalReport.SetParameters(rmpDC);
                    rptvRelatorio.LocalReport.SetParameters(rmpNC);
                    rptvRelatorio.LocalReport.SetParameters(rmpNT);
                    rptvRelatorio.LocalReport.SetParameters(rmpDFC);
                    rptvRelatorio.LocalReport.SetParameters(rmpDFT);
                    rptvRelatorio.LocalReport.SetParameters(rpresidente);
                    rptvRelatorio.LocalReport.SetParameters(rbiometria);
                    // The logo path is built the same way as in the member firearms report.
                    rptvRelatorio.LocalReport.SetParameters(img);
                    this.rptvRelatorio.LocalReport.Refresh();
                    // Base Form.ShowDialog. It opens the window once all parameters are in place.
                    ShowDialog();
                }
                else
                {
                    // Same handling as the other lookups: a message is shown and the form is
                    // closed instead of displaying the report.
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
        /// Delivery-data report built from plain values. It binds no dataset and sends only the
        /// company name and phone, the given name and address, and the logo.
        /// </summary>
        internal void ShowDialog(string nome, string endereco,CL_Empresa objEmpresa)
        {
            try
            {
                this.rptvRelatorio.LocalReport.EnableExternalImages = true;
                this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvDadosEntrega.rdlc";
                ReportParameter rmpN = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter rmpF = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                ReportParameter rmpNN = new ReportParameter("p_nome", nome);
                ReportParameter rmpEE = new ReportParameter("p_ende", endereco);
                // The image is passed as a file path, not as embedded data. With emp_pasta
                // "C:\Sis\" and emp_foto "logo", the path becomes "C:\Sis\dorlanex\logo.jpg". The
                // report can load it only because EnableExternalImages was set to true above.
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");
                // Clearing removes any dataset a previous setup of this viewer left bound, since
                // this report works from parameters only.
                this.rptvRelatorio.LocalReport.DataSources.Clear();

                this.rptvRelatorio.LocalReport.SetParameters(rmpN);
                this.rptvRelatorio.LocalReport.SetParameters(rmpF);
                this.rptvRelatorio.LocalReport.SetParameters(rmpNN);
                this.rptvRelatorio.LocalReport.SetParameters(rmpEE);
                this.rptvRelatorio.LocalReport.SetParameters(img);
                this.rptvRelatorio.LocalReport.Refresh();
                // Base Form.ShowDialog once the five parameters are set.
                ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Card statement report. The list is bound as "dsCartaoMov", and the header carries only
        /// the company name and the logo.
        /// </summary>
        internal void ShowDialog(List<CL_CartaoComanda> objListCartao, CL_Empresa objEmpresa)
        {
            try
            {
                this.rptvRelatorio.LocalReport.EnableExternalImages = true;
                this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvExtratoCartao.rdlc";
                // The dataset name here must match rptvExtratoCartao.rdlc.
                ReportDataSource rds = new ReportDataSource("dsCartaoMov", objListCartao);
                ReportParameter emp = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");

                this.rptvRelatorio.LocalReport.DataSources.Clear();
                this.rptvRelatorio.LocalReport.DataSources.Add(rds);
                this.rptvRelatorio.LocalReport.SetParameters(emp);
                this.rptvRelatorio.LocalReport.SetParameters(img);
                this.rptvRelatorio.LocalReport.Refresh();
                // Base Form.ShowDialog after binding and refresh.
                ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Period report on rptvAbaterDivida.rdlc. It gets its company from the caller, not from a
        /// lookup.
        /// </summary>
        internal void ShowDialog(List<CL_Movduprec> objListMovduprec, CL_Empresa objEmpresa, DateTime dataI, DateTime dataF)
        {
            try
            {
                this.rptvRelatorio.LocalReport.EnableExternalImages = true;
                this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvAbaterDivida.rdlc";
                ReportParameter rmpN = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // emp_foto is passed as it stands, without the "dorlanex" folder or the ".jpg"
                // extension.
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_foto);
                // Unlike the service-order report, this period value has no "Período: " label,
                // only "<start> à <end>" in short date format.
                ReportParameter rmpDt = new ReportParameter("periodo", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                // "dsMovduprec" must match the dataset name in rptvAbaterDivida.rdlc.
                ReportDataSource rds = new ReportDataSource("dsMovduprec", objListMovduprec);

                this.rptvRelatorio.LocalReport.DataSources.Clear();
                this.rptvRelatorio.LocalReport.DataSources.Add(rds);
                this.rptvRelatorio.LocalReport.SetParameters(rmpN);
                this.rptvRelatorio.LocalReport.SetParameters(img);
                this.rptvRelatorio.LocalReport.SetParameters(rmpDt);
                this.rptvRelatorio.LocalReport.Refresh();
                // Base Form.ShowDialog after the three parameters are set.
                ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Report on rptvExtratoBaixaItens.rdlc. It binds its list under the dataset name
        /// "dsCartaoMov", the same name the card statement uses, but in a different report
        /// definition.
        /// </summary>
        internal void ShowDialog(List<CL_CartaoMov> objListCartaoMov, CL_Empresa objEmpresa, string agrupa)
        {
            try
            {
                this.rptvRelatorio.LocalReport.EnableExternalImages = true;
                this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvExtratoBaixaItens.rdlc";
                ReportDataSource rds = new ReportDataSource("dsCartaoMov", objListCartaoMov);
                ReportParameter emp = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");
                // agrupa is forwarded to the report unchanged. How it is interpreted depends on
                // the RDLC.
                ReportParameter agr = new ReportParameter("agrupa", agrupa);

                this.rptvRelatorio.LocalReport.DataSources.Clear();
                this.rptvRelatorio.LocalReport.DataSources.Add(rds);
                this.rptvRelatorio.LocalReport.SetParameters(emp);
                this.rptvRelatorio.LocalReport.SetParameters(img);
                this.rptvRelatorio.LocalReport.SetParameters(agr);
                this.rptvRelatorio.LocalReport.Refresh();
                // Base Form.ShowDialog after binding and refresh.
                ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Purchases-by-period report. The CL_Est list is bound under "dsEstoqueMin", the dataset
        /// name rptvRelComprasPeriodo.rdlc must declare.
        /// </summary>
        internal void ShowDialog(List<CL_Est> objListEst, CL_Empresa objEmpresa, DateTime dataI, DateTime dataF)
        {
            try
            {
                this.rptvRelatorio.LocalReport.EnableExternalImages = true;
                this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRelComprasPeriodo.rdlc";
                ReportParameter rmpN = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // emp_foto is passed as it stands, without the "dorlanex" folder or the ".jpg"
                // extension.
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_foto);
                // Same unlabelled "<start> à <end>" period format as the rptvAbaterDivida
                // overload.
                ReportParameter rmpDt = new ReportParameter("periodo", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                ReportDataSource rds = new ReportDataSource("dsEstoqueMin", objListEst);

                this.rptvRelatorio.LocalReport.DataSources.Clear();
                this.rptvRelatorio.LocalReport.DataSources.Add(rds);
                this.rptvRelatorio.LocalReport.SetParameters(rmpN);
                this.rptvRelatorio.LocalReport.SetParameters(img);
                this.rptvRelatorio.LocalReport.SetParameters(rmpDt);
                this.rptvRelatorio.LocalReport.Refresh();
                // Base Form.ShowDialog after the period and logo are set.
                ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Participant history report. Here the company lookup only decides whether the report is
        /// shown at all.
        /// </summary>
        internal void ShowDialog(List<CL_PartHistorico> objListHistorico)
        {
            try
            {
                NG_Empresa ngEmp = new NEGOCIO.NG_Empresa();
                CL_Empresa objEmpresa = ngEmp.buscaEmpresa(con);
                if (objEmpresa != null)
                {
                    this.rptvRelatorio.LocalReport.EnableExternalImages = true;
                    // External images are enabled and the definition is chosen before the dataset
                    // is bound, in the same order as the other overloads.
                    this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvHistoricoParticip.rdlc";
                    // "dsHistorico" must match the dataset name in rptvHistoricoParticip.rdlc.
                    ReportDataSource rds = new ReportDataSource("dsHistorico", objListHistorico);
                    ReportParameter rmpN = new ReportParameter("emp_nome", objEmpresa.emp_nome);

                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    // Only the dataset is bound, and no SetParameters call follows. The report
                    // renders from the history rows alone.
                    this.rptvRelatorio.LocalReport.DataSources.Add(rds);
                    this.rptvRelatorio.LocalReport.Refresh();
                    // Base Form.ShowDialog. It runs only when the company was found.
                    ShowDialog();
                }
                else
                {
                    // Same message-and-close path as the other overloads whose company lookup
                    // returns null.
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Close();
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
