/*
 * Fills the form's single report viewer, rptvRelatorio, with one of five embedded RDLC layouts and
 * shows the form modally. Each overload picks the layout, wraps the caller's lists as named data
 * sources, turns company, participant or period values into string parameters, refreshes the local
 * report and calls the parameterless Form.ShowDialog. The overloads that receive no company object
 * load it through NG_Empresa with the con field and close the form when nothing comes back. Any
 * exception is written through NG_Funcoes.gravaErro with the same con field and then shown to the
 * user in full.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NEGOCIO;
using CLASSE;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        //FUNÇÃO RESPONSÁVEL POR CHAMAR O RELATÓRIO TANQUES E BICOS
        internal void ShowDialog(CL_Empresa objEmpresa, CL_Est objEst, List<CL_Movest> objListMovTanque, List<CL_Movest> objListMovEntrada
                                    , List<CL_Bico> objListBicosLcto, DateTime data, Double vendaDia, Double vendaMes, Double ajuste, Int32 pagina)
        {
            // Everything, the modal display included, runs inside the try, so a null argument such
            // as objEmpresa or objEst surfaces as a NullReferenceException that is logged and
            // shown here instead of reaching the caller.
            try
            {
                rptvRelatorio.LocalReport.EnableExternalImages = true;

                // The layout must be loaded before any SetParameters call, because LocalReport
                // checks each parameter name against the loaded definition and throws when the
                // name is not declared there.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvLMC.rdlc";
                // The first argument of each ReportDataSource must match a dataset name declared
                // in the RDLC; the lists are bound as given, so an empty list gives that dataset
                // no rows.
                ReportDataSource movTanqueDataSource = new ReportDataSource("dsTanque", objListMovTanque);
                ReportDataSource movEntradaDataSource = new ReportDataSource("dsEntradas", objListMovEntrada);
                ReportDataSource movBicoDataSource = new ReportDataSource("dsBicos", objListBicosLcto);
                ReportParameter param1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // Code and name are joined with a spaced dash, e.g. code 3 and name "GASOLINA"
                // give "3 - GASOLINA".
                ReportParameter param2 = new ReportParameter("est_nome", objEst.est_cod + " - " + objEst.est_nome);
                // ToShortDateString follows the current culture, so the printed date format
                // depends on the machine's regional settings.
                ReportParameter param3 = new ReportParameter("data", data.ToShortDateString());
                // The logo path is the company folder plus "dorlanex\" plus the photo name plus
                // ".jpg". emp_pasta must therefore end with a separator, e.g. "C:\dados\" and
                // "logo" give "C:\dados\dorlanex\logo.jpg". External images only load because
                // EnableExternalImages was set above.
                ReportParameter param4 = new ReportParameter("img", objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg");
                // The doubles are turned into text with the current culture and no fixed format,
                // so 1234.5 becomes "1234,5" under pt-BR and "1234.5" under the invariant culture;
                // the report receives a string, not a number.
                ReportParameter param5 = new ReportParameter("vendaDia", vendaDia.ToString());
                ReportParameter param6 = new ReportParameter("vendaMes", vendaMes.ToString());
                ReportParameter param7 = new ReportParameter("ajuste", ajuste.ToString());
                ReportParameter param8 = new ReportParameter("pagina", pagina.ToString());
             
                // Clearing first drops the data sources left by an earlier call on this form
                // instance, so only the three datasets of this layout stay bound.
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(movTanqueDataSource);
                rptvRelatorio.LocalReport.DataSources.Add(movEntradaDataSource);
                rptvRelatorio.LocalReport.DataSources.Add(movBicoDataSource);
                // Each call sets one named parameter and throws if that name is not declared in
                // rptvLMC.rdlc, which sends control to the catch below.
                rptvRelatorio.LocalReport.SetParameters(param1);
                rptvRelatorio.LocalReport.SetParameters(param2);
                rptvRelatorio.LocalReport.SetParameters(param3);
                rptvRelatorio.LocalReport.SetParameters(param4);
                rptvRelatorio.LocalReport.SetParameters(param5);
                rptvRelatorio.LocalReport.SetParameters(param6);
                rptvRelatorio.LocalReport.SetParameters(param7);
                rptvRelatorio.LocalReport.SetParameters(param8);
                // Refresh makes the viewer process the report again with the new layout, data and
                // parameters before the window appears.
                rptvRelatorio.LocalReport.Refresh();
                // With no arguments this resolves to the inherited Form.ShowDialog, which blocks
                // until the user closes the window; the caller gets control back only after the
                // report is dismissed.
                this.ShowDialog();
        
            }
            catch (Exception erro)
            {
                // The full exception text, stack trace included, is logged first through the con
                // field and then shown unchanged to the user.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //FUNÇÃO RESPONSÁVEL POR CHAMAR O RELATÓRIO EXTRATO CARTÃO COMANDA
        internal void ShowDialog(List<CL_CartaoMov> objListMovCartao, CL_Particip objParticip)
        {
            try
            {
               // The company record is fetched on each call instead of being passed in, using the
               // same con field the error log uses.
               CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);
               
               // A null result skips the report entirely: the user sees a message and the form is
               // closed without ever being shown.
               if (objEmpresa != null)
                {
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvExtratoCartaoComanda.rdlc";
                    ReportDataSource cartaoDataSource = new ReportDataSource("dsCartao", objListMovCartao);
                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter emp_cidade = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                    // Street and number are joined with a comma, e.g. "Rua A" and "120" give "Rua
                    // A, 120"; an empty number leaves a trailing ", ".
                    ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr);
                    ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg");
                    ReportParameter p_nome = new ReportParameter("p_nome", objParticip.p_nome);
                    ReportParameter p_cgc = new ReportParameter("p_cgc", objParticip.p_cgc);
                    ReportParameter p_ende = new ReportParameter("p_ende", objParticip.p_ende + ", " + objParticip.p_nr);
                    ReportParameter p_fone = new ReportParameter("p_fone", objParticip.p_fone);
                    // The numeric client code is converted because every ReportParameter built
                    // here carries a string value.
                    ReportParameter p_cod = new ReportParameter("p_cod", objParticip.p_clicod.ToString());

                    // Clearing removes sources from an earlier use of this form so that only
                    // dsCartao is bound for this layout.
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(cartaoDataSource);
                    rptvRelatorio.LocalReport.SetParameters(emp_nome);
                    rptvRelatorio.LocalReport.SetParameters(emp_cidade);
                    rptvRelatorio.LocalReport.SetParameters(emp_ende);
                    rptvRelatorio.LocalReport.SetParameters(img);
                    rptvRelatorio.LocalReport.SetParameters(p_nome);
                    rptvRelatorio.LocalReport.SetParameters(p_cgc);
                    rptvRelatorio.LocalReport.SetParameters(p_ende);
                    rptvRelatorio.LocalReport.SetParameters(p_fone);
                    rptvRelatorio.LocalReport.SetParameters(p_cod);
                    rptvRelatorio.LocalReport.Refresh();
                    this.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Closing here ends the form before any modal loop starts; control returns to
                    // the caller right after the message box.
                    this.Close();
                }

            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //FUNÇÃO RESPONSÁVEL POR CHAMAR O RELATÓRIO DE CONVÊNIO
        internal void ShowDialog(List<CL_Movnf> objListMonvf, CL_Particip objParticip, DateTime dataI, DateTime dataF)
        {
            try
            {
                // Same company lookup and null branch as the card statement overload; only the
                // layout, the data source and the participant parameters differ.
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if (objEmpresa != null)
                {
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRelatorioConvenio.rdlc";
                    ReportDataSource movnfDataSource = new ReportDataSource("dsMovnf", objListMonvf);
                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter emp_cidade = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                    ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr);
                    ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg");
                    ReportParameter p_nome = new ReportParameter("p_nome", objParticip.p_nome);
                    ReportParameter p_cgc = new ReportParameter("p_cgc", objParticip.p_cgc);
                    ReportParameter p_ende = new ReportParameter("p_ende", objParticip.p_ende + ", " + objParticip.p_nr);
                    // City and state are joined like the address, e.g. "Campinas" and "SP" give
                    // "Campinas, SP".
                    ReportParameter p_cida = new ReportParameter("p_cida", objParticip.p_cida + ", " + objParticip.p_est);
                    ReportParameter p_fone = new ReportParameter("p_fone", objParticip.p_fone);
                    ReportParameter p_cod = new ReportParameter("p_cod", objParticip.p_clicod.ToString());

                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(movnfDataSource);
                    rptvRelatorio.LocalReport.SetParameters(emp_nome);
                    rptvRelatorio.LocalReport.SetParameters(emp_cidade);
                    rptvRelatorio.LocalReport.SetParameters(emp_ende);
                    rptvRelatorio.LocalReport.SetParameters(img);
                    rptvRelatorio.LocalReport.SetParameters(p_nome);
                    rptvRelatorio.LocalReport.SetParameters(p_cgc);
                    rptvRelatorio.LocalReport.SetParameters(p_ende);
                    rptvRelatorio.LocalReport.SetParameters(p_cida);
                    rptvRelatorio.LocalReport.SetParameters(p_fone);
                    rptvRelatorio.LocalReport.SetParameters(p_cod);
                    rptvRelatorio.LocalReport.Refresh();
                    this.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }

            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows a simplified requisition: the list feeds dsRequis, while the single objRequis
        /// supplies the requisition code and, through its particip member, the participant name and
        /// document; a null particip raises a NullReferenceException handled by the catch below.
        /// </summary>
        internal void ShowDialog(List<CL_Requis> objListRequis, CL_Requis objRequis)
        {
            try
            {
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if (objEmpresa != null)
                {
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRequisicaoSimplificada.rdlc";
                    ReportDataSource movnfDataSource = new ReportDataSource("dsRequis", objListRequis);
                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter emp_cidade = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                    ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr);
                    // Neighbourhood and postal code share one parameter, e.g. "Centro" and
                    // "12345-000" give "Centro - CEP: 12345-000".
                    ReportParameter emp_bairro = new ReportParameter("emp_bairro", objEmpresa.emp_bairro + " - CEP: " + objEmpresa.emp_cep);
                    ReportParameter emp_fone = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                    // emp_cnpj and emp_cgc both take objEmpresa.emp_cgc, while emp_iest takes
                    // emp_iscest.
                    ReportParameter emp_cnpj = new ReportParameter("emp_cnpj", objEmpresa.emp_cgc); 
                    ReportParameter emp_iest = new ReportParameter("emp_iest", objEmpresa.emp_iscest);                     
                    ReportParameter emp_site = new ReportParameter("emp_site", objEmpresa.emp_site);
                    ReportParameter emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                    ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg");
                    ReportParameter p_nome = new ReportParameter("p_nome", objRequis.particip.p_nome);
                    ReportParameter p_cgc = new ReportParameter("p_cgc", objRequis.particip.p_cgc);
                    ReportParameter req_cod = new ReportParameter("req_cod", objRequis.req_cod.ToString());

                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(movnfDataSource);                    
                    // The set order differs from the creation order; each call targets one name,
                    // so the order among these calls does not change the result.
                    rptvRelatorio.LocalReport.SetParameters(emp_nome);
                    rptvRelatorio.LocalReport.SetParameters(emp_bairro);
                    rptvRelatorio.LocalReport.SetParameters(emp_cidade);                    
                    rptvRelatorio.LocalReport.SetParameters(emp_ende);
                    rptvRelatorio.LocalReport.SetParameters(emp_fone);
                    rptvRelatorio.LocalReport.SetParameters(emp_cnpj);
                    rptvRelatorio.LocalReport.SetParameters(emp_iest);
                    rptvRelatorio.LocalReport.SetParameters(img);
                    rptvRelatorio.LocalReport.SetParameters(p_nome);
                    rptvRelatorio.LocalReport.SetParameters(emp_site);
                    rptvRelatorio.LocalReport.SetParameters(emp_cgc);
                    rptvRelatorio.LocalReport.SetParameters(p_cgc);
                    rptvRelatorio.LocalReport.SetParameters(req_cod);
                    
                    rptvRelatorio.LocalReport.Refresh();
                    this.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }

            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists notes and receivables for a period: dsMovnf and dsDuprec are bound together, and
        /// tpnfe plus tipo only choose the title passed as the tipo parameter. The company comes
        /// from the caller, so there is no null branch; a null objEmpresa ends in the catch.
        /// </summary>
        internal void ShowDialog(List<CL_Movnf> objListMonvf, List<CL_Duprec> objListDuprec, CL_Empresa objEmpresa, DateTime dataI, DateTime dataF, String tpnfe, String tipo)
        {
            try
            {
                rptvRelatorio.LocalReport.EnableExternalImages = true;
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRelatorioNotas.rdlc";

                // Comparisons are ordinal and case-sensitive: tpnfe "CS" with tipo "NOTA" gives
                // the outgoing-notes title, "CS" with "CRED" the credit-receipt title, "CS" with
                // any other tipo, null included, the combined title, and any tpnfe other than
                // exactly "CS", such as "cs" or null, the incoming-notes title.
                String tpnot = "";

                if (tpnfe == "CS")
                {
                    if (tipo == "NOTA")
                    {
                        tpnot = "Notas de Saída";
                    }
                    else if (tipo == "CRED")
                    {
                        tpnot = "Recebimento de Crediário";
                    }
                    else
                    {
                        tpnot = "Notas e Recebimento de Crediário";
                    }
                }
                else
                {
                    tpnot = "Notas de Entrada";
                }

                ReportParameter param1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter param2 = new ReportParameter("img", objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg");
                // Start and end dates are joined with " a ", each in the current culture's short
                // date format, so the order of dataI and dataF is printed as received.
                ReportParameter param3 = new ReportParameter("data", dataI.ToShortDateString() + " a " + dataF.ToShortDateString());
                ReportParameter param4 = new ReportParameter("tipo", tpnot);
                
                // Here parameters are set before the data sources are replaced; both depend only
                // on the layout loaded above, not on each other.
                rptvRelatorio.LocalReport.SetParameters(param2);
                rptvRelatorio.LocalReport.SetParameters(param1);
                rptvRelatorio.LocalReport.SetParameters(param3);
                rptvRelatorio.LocalReport.SetParameters(param4);

                // Clearing removes data sources from any earlier report shown by this form
                // instance, so the two datasets of rptvRelatorioNotas are the only ones bound.
                rptvRelatorio.LocalReport.DataSources.Clear();
                ReportDataSource movnfDataSource = new ReportDataSource("dsMovnf", objListMonvf);
                ReportDataSource duprecDataSource = new ReportDataSource("dsDuprec", objListDuprec);
                rptvRelatorio.LocalReport.DataSources.Add(movnfDataSource);
                rptvRelatorio.LocalReport.DataSources.Add(duprecDataSource);
                rptvRelatorio.LocalReport.Refresh();
                // As in the other overloads, the call blocks until the report window is closed.
                this.ShowDialog();


            }
            catch (Exception erro)
            {
                // Failures in setting parameters, binding data or rendering all end here; the
                // method returns normally afterwards, so the caller sees no difference between a
                // failed report and a closed one.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
