/*
 * Builds and shows several RDLC reports in one modal form, using a single report viewer,
 * rptvRelatorio, and one ShowDialog overload per report, picked by the argument types. Each
 * overload loads the company record through NG_Empresa.buscaEmpresa, chooses an embedded .rdlc
 * resource, fills named header parameters from that record, binds the given list as one named data
 * source and opens the form modally. A null company record shows an error and closes the form; any
 * exception is logged through NG_Funcoes.gravaErro and then displayed. The vehicle trip report and
 * the cash closing report first compute totals in a loop, and the cash closing loop writes running
 * amounts into the payment objects it is given. Every overload reuses the same LocalReport, so
 * each one sets its own resource and clears the old data sources before binding.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        #region Emite Naovenda/Solicitação de compras      
        /// <summary>
        /// Overload chosen when a List&lt;CL_Naovenda&gt; is passed alone. It reads the company
        /// record through the form's con member, and the whole list is handed to the report
        /// unfiltered.
        /// </summary>
        internal void ShowDialog(List<CL_Naovenda> objListNaovenda)
        {
            try
            {
                // A null result goes to the else branch further down. An exception thrown by the
                // lookup skips straight to the catch, so nothing is shown in that case.
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if (objEmpresa != null)
                {
                    // The resource name is the project namespace plus folder and file name. It is
                    // set first because the parameters and data source set below are matched
                    // against the report definition loaded from it.
                    this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvSolicitacoesCompra.rdlc";

                    // Each parameter name has to match one declared in the RDLC. A name the report
                    // lacks makes SetParameters throw, which lands in the catch below.
                    ReportParameter param = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    // Joins four company fields into one address line. For example, emp_ende "A",
                    // emp_nr "10", emp_cida "B" and emp_est "C" give "A, 10 - B / C".
                    ReportParameter param1 = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_cida + " / " + objEmpresa.emp_est);
                    ReportParameter param2 = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                    ReportParameter param3 = new ReportParameter("img", objEmpresa.emp_foto);

                    // "dsNaovenda" must equal the dataset name inside the RDLC, or the table in
                    // the report has nothing to read.
                    ReportDataSource datasource = new ReportDataSource("dsNaovenda", objListNaovenda);
                    // Clearing first means only this list is bound. Without it, a source left on
                    // the shared LocalReport from an earlier report would stay attached.
                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(datasource);

                    this.rptvRelatorio.LocalReport.SetParameters(param);
                    this.rptvRelatorio.LocalReport.SetParameters(param1);
                    this.rptvRelatorio.LocalReport.SetParameters(param2);
                    this.rptvRelatorio.LocalReport.SetParameters(param3);

                    // Refresh applies the new resource, parameters and data before the form opens.
                    // The parameterless ShowDialog is the Form method, and it blocks until the
                    // user closes the window.
                    this.rptvRelatorio.LocalReport.Refresh();
                    this.ShowDialog();
                }
                else
                {
                    // On a missing company record the form is closed without ever being shown, and
                    // the caller gets no return value telling it so.
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack included, is first stored through gravaErro on
                // the same connection and then shown to the user. The form is not closed here,
                // unlike the else branch.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Emite FabPiscina
        /// <summary>
        /// The list type together with the extra string picks this overload. wtipo reaches the
        /// report unchanged as the "tipo" parameter, and this overload does no other checking or
        /// mapping of it.
        /// </summary>
        internal void ShowDialog(List<CL_FabPiscinas> objListFab, string wtipo)
        {
            try
            {
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if (objEmpresa != null)
                {
                    #region Cores Relatorio
                    this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvFabPiscina.rdlc";

                    #endregion

                    #region Campos Relatorio
                    ReportParameter param = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter param1 = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                    // Builds the tax line with two spaces before "I.E:". For example, emp_cgc "X"
                    // and emp_iscest "Y" give "CNPJ: X  I.E: Y".
                    ReportParameter param2 = new ReportParameter("emp_cgc", "CNPJ: " + objEmpresa.emp_cgc + "  I.E: " + objEmpresa.emp_iscest);
                    ReportParameter param3 = new ReportParameter("tipo", wtipo);
                    ReportParameter param4 = new ReportParameter("img", objEmpresa.emp_foto);
                    // Each SetParameters call sets only the one named parameter it receives, so
                    // the order of these calls does not change the output.
                    this.rptvRelatorio.LocalReport.SetParameters(param);                    
                    this.rptvRelatorio.LocalReport.SetParameters(param1);                    
                    this.rptvRelatorio.LocalReport.SetParameters(param2);                    
                    this.rptvRelatorio.LocalReport.SetParameters(param3);  
                    this.rptvRelatorio.LocalReport.SetParameters(param4);    
                    #endregion                   
                    
                    ReportDataSource datasource = new ReportDataSource("dsFab", objListFab);
                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(datasource);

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
        #endregion

        #region Emite Comprovante de Pagamento
        /// <summary>
        /// A list of CL_PagamentoNota plus one string selects this receipt overload. The cash
        /// closing overload below takes the same list type with four arguments instead.
        /// </summary>
        internal void ShowDialog(List<CL_PagamentoNota> objListPagamento, string modelo)
        {
            try
            {
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if (objEmpresa != null)
                {
                    // This receipt points to its logo by a file path instead of using emp_foto
                    // as-is, so the report must be allowed to load external images. The path is
                    // emp_pasta, then "DORLANEX\", then emp_foto with ".jpg" added.
                    this.rptvRelatorio.LocalReport.EnableExternalImages = true;

                    // Only "M" and "T" pick a receipt layout. Any other modelo leaves
                    // ReportEmbeddedResource as it already was on this LocalReport.
                    if (modelo == "M")
                        this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvReciboFrenteMovimento.rdlc";
                    else if (modelo == "T")
                        this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvReciboFrenteTotaisFormas.rdlc";

                    #region Campos Relatorio
                    ReportParameter param = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter param1 = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                    ReportParameter param2 = new ReportParameter("emp_cgc", "CNPJ: " + objEmpresa.emp_cgc + "  I.E: " + objEmpresa.emp_iscest);
                    // No separator is added before "DORLANEX", so emp_pasta needs its own trailing
                    // backslash. For example, emp_pasta "P\" and emp_foto "L" give
                    // "P\DORLANEX\L.jpg".
                    ReportParameter param3 = new ReportParameter("img", objEmpresa.emp_pasta + @"DORLANEX\" + objEmpresa.emp_foto + ".jpg");
                    // The receipt always sends "0" as abertura. The cash closing report sends the
                    // real opening amount under the same parameter name.
                    ReportParameter param4 = new ReportParameter("abertura", "0");

                    // "totais" is "S" by default and "N" only when emp_emissor is exactly "ASILO";
                    // the comparison is case-sensitive.
                    string wtotais = "S";
                    if (objEmpresa.emp_emissor == "ASILO")
                        wtotais = "N";
                    ReportParameter param5 = new ReportParameter("totais", wtotais);

                    this.rptvRelatorio.LocalReport.SetParameters(param);                   
                    this.rptvRelatorio.LocalReport.SetParameters(param1);                   
                    this.rptvRelatorio.LocalReport.SetParameters(param2);                   
                    this.rptvRelatorio.LocalReport.SetParameters(param3);
                    this.rptvRelatorio.LocalReport.SetParameters(param4);
                    this.rptvRelatorio.LocalReport.SetParameters(param5);
                    #endregion

                    // The payment rows are bound as given. This overload computes no totals and
                    // changes no items in the list.
                    ReportDataSource datasource = new ReportDataSource("dsPgto", objListPagamento);
                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(datasource);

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
        #endregion

        #region Exibe Despesas Viagem Veiculo
        /// <summary>
        /// Chosen by a List&lt;CL_DespesaViagem&gt; plus two dates. The dates only feed the period
        /// text; the list is not filtered by them here.
        /// </summary>
        internal void ShowDialog(List<CL_DespesaViagem> objListDespesa, DateTime dataI, DateTime dataF)
        {
            try
            {
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if (objEmpresa != null)
                {
                    // Freight is summed as a Double and km as an int, one addition per trip, both
                    // over the rows of the list.
                    Double totvalor = 0;

                    int totkm = 0;

                    // wviagem holds the trip id of the last trip counted, and 0 means no trip has
                    // been counted yet.
                    int wviagem = 0;
                    // Both branches do the same work, so a row is counted when it is the first one
                    // or when its de_viagem differs from the previous counted trip. Rows of the
                    // same trip therefore need to be next to each other. For example, ids 5,5,7
                    // count trips 5 and 7 once each, while ids 5,7,5 count trip 5 twice.
                    foreach (CL_DespesaViagem item in objListDespesa)
                    {
                        if (wviagem == 0)
                        {
                            wviagem = item.de_viagem;
                            // item.viagem must be set on the first row of each trip. A null here
                            // throws, and the catch reports it.
                            totvalor += item.viagem.d_frete;
                            // Only the first row of each trip adds distance. For example, de_kmi
                            // 1000 and de_kmf 1250 add 250 to totkm.
                            totkm += item.de_kmf - item.de_kmi;
                        }
                        else
                           if (wviagem != item.de_viagem)
                        {
                            wviagem = item.de_viagem;
                            totvalor += item.viagem.d_frete;
                            totkm += item.de_kmf - item.de_kmi;
                        }
                    }

                    this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvDespesaViagemVeiculo.rdlc";

                    ReportParameter param = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter param1 = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_cida + " / " + objEmpresa.emp_est);
                    // The tax line here also appends the phone number, after two spaces.
                    ReportParameter param2 = new ReportParameter("emp_cgc", "CNPJ: " + objEmpresa.emp_cgc + " I.E: " + objEmpresa.emp_iscest + "  Telefone: " + objEmpresa.emp_fone);
                    ReportParameter param3 = new ReportParameter("img", objEmpresa.emp_foto);
                    // This "periodo" parameter carries the chosen date range to the report. The
                    // same happens in the salesperson trip report.
                    ReportParameter param4 = new ReportParameter("periodo", "Período: " + dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    // Both totals are turned into text with the current culture's default
                    // formatting, and the report receives these strings.
                    ReportParameter param5 = new ReportParameter("totFrete", totvalor.ToString());
                    ReportParameter param6 = new ReportParameter("totKm", totkm.ToString());
                    // totFrete is set first, but since each call sets one named parameter, this
                    // order has no effect on the result.
                    this.rptvRelatorio.LocalReport.SetParameters(param5);
                    this.rptvRelatorio.LocalReport.SetParameters(param);
                    this.rptvRelatorio.LocalReport.SetParameters(param1);
                    this.rptvRelatorio.LocalReport.SetParameters(param2);
                    this.rptvRelatorio.LocalReport.SetParameters(param3);
                    this.rptvRelatorio.LocalReport.SetParameters(param4);
                    this.rptvRelatorio.LocalReport.SetParameters(param6);

                    // "dsViagem" is also the dataset name used by the salesperson expense report,
                    // but each RDLC declares its own dataset and each overload binds only its own
                    // list.
                    ReportDataSource datasource = new ReportDataSource("dsViagem", objListDespesa);
                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(datasource);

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
        #endregion

        #region Exibe Despesas Viagem Vendedor
        /// <summary>
        /// Chosen by a List&lt;CL_DespViagem&gt; plus two dates. Unlike the vehicle report, this
        /// overload sums nothing and sends only the header and the period.
        /// </summary>
        internal void ShowDialog(List<CL_DespViagem> objListDespViagem, DateTime dataI, DateTime dataF)
        {
            try
            {
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if (objEmpresa != null)
                {
                    this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvDespesaViagemVendedor.rdlc";

                    ReportParameter param = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter param1 = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_cida + " / " + objEmpresa.emp_est);
                    ReportParameter param2 = new ReportParameter("emp_cgc", "CNPJ: " + objEmpresa.emp_cgc + " I.E: " + objEmpresa.emp_iscest + "  Telefone: " + objEmpresa.emp_fone);
                    ReportParameter param3 = new ReportParameter("img", objEmpresa.emp_foto);
                    ReportParameter param4 = new ReportParameter("periodo", "Período: " + dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    this.rptvRelatorio.LocalReport.SetParameters(param4);
                    this.rptvRelatorio.LocalReport.SetParameters(param);
                    this.rptvRelatorio.LocalReport.SetParameters(param1);
                    this.rptvRelatorio.LocalReport.SetParameters(param2);
                    this.rptvRelatorio.LocalReport.SetParameters(param3);
                    
                    // The list is bound without grouping or totals, so any per-trip sums have to
                    // come from the RDLC itself.
                    ReportDataSource datasource = new ReportDataSource("dsViagem", objListDespViagem);
                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(datasource);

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
        #endregion

        #region Exibe Rotas por Entregador
        /// <summary>
        /// Takes only the route list. It sends three header parameters and no "img", so the RDLC
        /// must not require one.
        /// </summary>
        internal void ShowDialog(List<CL_RotaCidade> objListRota)
        {
            try
            {
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if (objEmpresa != null)
                {
                    this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRotasEntregador.rdlc";

                    ReportParameter param = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter param1 = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_cida + " / " + objEmpresa.emp_est);
                    ReportParameter param2 = new ReportParameter("emp_cgc", "CNPJ: " + objEmpresa.emp_cgc + " I.E: " + objEmpresa.emp_iscest + "  Telefone: " + objEmpresa.emp_fone);
                    this.rptvRelatorio.LocalReport.SetParameters(param);
                    this.rptvRelatorio.LocalReport.SetParameters(param1);
                    this.rptvRelatorio.LocalReport.SetParameters(param2);

                    // "dsRota" must match the dataset declared in rptvRotasEntregador.rdlc.
                    ReportDataSource datasource = new ReportDataSource("dsRota", objListRota);
                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(datasource);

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
        #endregion

        #region Exibe FechamentoCaixa
        /// <summary>
        /// The parameter con hides the form's con member inside this method, so the company lookup
        /// and error logging use the connection passed in.
        /// </summary>
        internal void ShowDialog(List<CL_PagamentoNota> objListPgtoNota, CL_FechamentoCaixa objFechamento, CL_Dalbetor objDalbetor, String con)
        {
            try
            {
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if (objEmpresa != null)
                {
                    this.rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvReciboFechamentoCaixa.rdlc";

                    ReportParameter param = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter param1 = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                    ReportParameter param2 = new ReportParameter("emp_fone", "Telefone: " + objEmpresa.emp_fone);
                    ReportParameter param3 = new ReportParameter("emp_cgc", "CNPJ: " + objEmpresa.emp_cgc + "  I.E: " + objEmpresa.emp_iscest);
                    // This assumes that when objFechamento is set, its dalbetor is not null.
                    ReportParameter param4 = new ReportParameter("usuario", objFechamento != null ? objFechamento.dalbetor.u_nome : "");
                    // If objFechamento is null, the report gets a fixed default for usuario,
                    // abertura and data. The same null check also sets the starting balance below.
                    ReportParameter param5 = new ReportParameter("abertura", objFechamento != null ? objFechamento.f_abertura.ToString() : "0");
                    ReportParameter param6 = new ReportParameter("img", objEmpresa.emp_foto);
                    ReportParameter param7 = new ReportParameter("data", objFechamento != null ? objFechamento.f_data.ToShortDateString() : "01/01/0001");
                    // emissor passes emp_emissor unchanged, so the RDLC can vary its layout by
                    // emitter.
                    ReportParameter param9 = new ReportParameter("emissor", objEmpresa.emp_emissor);

                    Double wtotentrada = 0; //Debitos
                    Double wtotsaida = 0;   //Creditos
                    Double wtotcartao = 0;  //Pagto em Cartão
                    Double wtotvenda = 0;   //Pagto à vista ou RECIB
                    Double wtotvendas = 0;  //Total de vendas
                    Double wtotavista = 0;  //Total de vendas na vista
                    Double wtotaprazo = 0;  //Total de vendas a prazo
                    Double wtotdebtroco = 0;
                    Double wtotcredtroco = 0;
                    Double wtotentrada_ecf_deb = 0;
                    // The running balance starts at the opening amount. Only rows whose form has
                    // f_frmvlr "D" move it afterwards.
                    Double wvarsaldo = objFechamento != null ? objFechamento.f_abertura : 0;

                    // objListPgto, not the raw payment list, becomes the report's data source.
                    List<CL_FormaPgto> objListPgto = new List<CL_FormaPgto>();
                    #region Totais
                    // Each row goes to exactly one branch: p_tplcto "D", then "C", then p_tipo 1,
                    // and anything else falls to the last branch. The sales split after that runs
                    // for every row.
                    foreach (CL_PagamentoNota item in objListPgtoNota)
                    {
                        if (item.p_tplcto == "D")
                        {
                            // These += lines change the CL_FormaPgto objects the caller passed in.
                            // Running this method twice on the same list doubles the per-form
                            // amounts.
                            item.formaPgto.f_saldo += item.p_valor - item.p_vlrtroco;
                            item.formaPgto.f_vlrdeb += item.p_valor - item.p_vlrtroco;
                            // Amounts are net of change (p_valor minus p_vlrtroco). For example,
                            // p_valor 100 with p_vlrtroco 20 adds 80 to entradas and, for f_frmvlr
                            // "D", 80 to the balance. Forms with f_frmvlr "C" instead add the
                            // gross 100 to cartao.
                            if (item.formaPgto.f_frmvlr != "C")
                            {
                                wtotentrada += item.p_valor - item.p_vlrtroco;
                                if (item.formaPgto.f_frmvlr == "D")
                                    wvarsaldo += item.p_valor - item.p_vlrtroco;
                            }
                            else
                                wtotcartao += item.p_valor;

                            // The single | evaluates both comparisons; a row counts as received
                            // when either p_nota is 0 or p_serie is exactly "Recib".
                            if (item.p_nota == 0 | item.p_serie == "Recib")
                                wtotvenda += item.p_valor - item.p_vlrtroco;
                            if (item.formaPgto.f_tpag != "NS")
                                wtotentrada_ecf_deb += item.p_valor - item.p_vlrtroco;
                        }
                        else if (item.p_tplcto == "C")
                        {
                            // The form's f_saldo falls by the net amount, while saidas grows by
                            // the gross p_valor. For example, 50 with 10 change takes 40 from
                            // f_saldo and adds 50 to saidas.
                            item.formaPgto.f_vlrcre += item.p_valor - item.p_vlrtroco;
                            item.formaPgto.f_saldo -= item.p_valor - item.p_vlrtroco;
                            wtotsaida += item.p_valor;
                            if (item.formaPgto.f_tpag != "NS")
                                wtotentrada_ecf_deb -= item.p_valor - item.p_vlrtroco;
                            // Mirrors the debit case. For example, opening 50, a "D" debit of net
                            // 80 and a "D" credit of net 30 leave a balance of 100.
                            if (item.formaPgto.f_frmvlr == "D")
                                wvarsaldo -= item.p_valor - item.p_vlrtroco;
                        }
                        else if (item.p_tipo == 1)
                        {
                            // Reached only when p_tplcto is neither "D" nor "C". It adds the net
                            // amount to saidas and p_vlrctb, rather than the net amount, to
                            // credspgto.
                            item.formaPgto.f_vlrcre += item.p_valor - item.p_vlrtroco;
                            wtotsaida += item.p_valor - item.p_vlrtroco;
                            wtotcredtroco += item.p_vlrctb;
                        }
                        else
                        {
                            // The fallback for rows that are neither "D", "C" nor p_tipo 1. It
                            // adds to entradas and puts p_vlrctb into debspgto.
                            item.formaPgto.f_vlrdeb += item.p_valor - item.p_vlrtroco;
                            wtotentrada += item.p_valor - item.p_vlrtroco;
                            wtotdebtroco += item.p_vlrctb;
                        }
                        // Rows with a nonzero p_nota and a p_tipo other than 9 count as sales.
                        // p_dupl 0 sends the net amount to à vista, and any other value sends it
                        // to a prazo.
                        if (item.p_nota != 0 && item.p_tipo != 9)
                        {
                            wtotvendas += item.p_valor - item.p_vlrtroco;
                            if (item.p_dupl == 0)
                                wtotavista += item.p_valor - item.p_vlrtroco;
                            else
                                wtotaprazo += item.p_valor - item.p_vlrtroco;
                        }
                        // One entry is added per payment row, so the data source has as many rows
                        // as objListPgtoNota. Rows that share one CL_FormaPgto instance add that
                        // same instance more than once.
                        objListPgto.Add(item.formaPgto);
                    }
                    #endregion

                    // Totals become text with the current culture's default format, and the RDLC
                    // receives only these strings.
                    ReportParameter param10 = new ReportParameter("entradas", wtotentrada.ToString());
                    ReportParameter param11 = new ReportParameter("saidas", wtotsaida.ToString());
                    ReportParameter param12 = new ReportParameter("cartao", wtotcartao.ToString());
                    ReportParameter param13 = new ReportParameter("receb", wtotvenda.ToString());
                    ReportParameter param14 = new ReportParameter("totvendas", wtotvendas.ToString());
                    ReportParameter param15 = new ReportParameter("totavista", wtotavista.ToString());
                    ReportParameter param16 = new ReportParameter("totaprazo", wtotaprazo.ToString());
                    ReportParameter param17 = new ReportParameter("saldo", wvarsaldo.ToString());
                    ReportParameter param18 = new ReportParameter("debspgto", wtotdebtroco.ToString());
                    ReportParameter param19 = new ReportParameter("credspgto", wtotcredtroco.ToString());

                    this.rptvRelatorio.LocalReport.SetParameters(param);
                    this.rptvRelatorio.LocalReport.SetParameters(param1);
                    this.rptvRelatorio.LocalReport.SetParameters(param2);
                    this.rptvRelatorio.LocalReport.SetParameters(param3);
                    this.rptvRelatorio.LocalReport.SetParameters(param4);
                    this.rptvRelatorio.LocalReport.SetParameters(param5);
                    this.rptvRelatorio.LocalReport.SetParameters(param6);
                    this.rptvRelatorio.LocalReport.SetParameters(param7);
                    this.rptvRelatorio.LocalReport.SetParameters(param9);
                    this.rptvRelatorio.LocalReport.SetParameters(param10);
                    this.rptvRelatorio.LocalReport.SetParameters(param11);
                    this.rptvRelatorio.LocalReport.SetParameters(param12);
                    this.rptvRelatorio.LocalReport.SetParameters(param13);
                    this.rptvRelatorio.LocalReport.SetParameters(param14);
                    this.rptvRelatorio.LocalReport.SetParameters(param15);
                    this.rptvRelatorio.LocalReport.SetParameters(param16);
                    this.rptvRelatorio.LocalReport.SetParameters(param17);
                    this.rptvRelatorio.LocalReport.SetParameters(param18);
                    this.rptvRelatorio.LocalReport.SetParameters(param19);
                    // The report's rows are the accumulated CL_FormaPgto objects, each carrying
                    // the f_saldo, f_vlrdeb and f_vlrcre values changed above.
                    ReportDataSource datasource = new ReportDataSource("dsFechamento", objListPgto);
                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(datasource);

                    this.rptvRelatorio.LocalReport.Refresh();
                    // This dialog opens only after every total is computed and every parameter is
                    // set, so the report shows the final values.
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
                // Logging here uses the con parameter, the same connection used by the company
                // lookup at the start of this method.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
