/*
 * Opens embedded RDLC reports in this form's Report Viewer for four cases: purchase lists, service
 * orders, product technical sheets and travel expenses. Each ShowDialog overload picks a report
 * definition, builds ReportParameter values from the company record and the objects passed in,
 * replaces the viewer's data sources with one named collection, refreshes, and then shows the form
 * modally. Three overloads fetch the company through NG_Empresa.buscaEmpresa(con) and close with a
 * message if it returns null. The service-order overload takes the company from its caller
 * instead. All four share rptvRelatorio and con, and log any exception through
 * NG_Funcoes.gravaErro before showing it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.TELA_RELATORIO {

    public partial class Frm_ExibeRelatorio : Form {

        /// <summary>
        /// Shows purchases. A tipo of exactly "OC" (a case-sensitive ordinal ==) selects
        /// rptvCompras; any other value, including null, selects the listing layout. Only that
        /// layout builds a file path for the logo.
        /// </summary>
        internal void ShowDialog(List<CL_Compra> objListCompra, string tipo) {
            // The try also covers the company lookup, so a failure while reading the company is
            // logged and shown the same way as a report error.
            try {
                //BUSCA DADOS DA EMPRESA
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);
                // A null company ends the call with a message; no report definition or data source
                // is changed in that case.
                if (objEmpresa != null) {

                    //ATUALIZA COLOCA IMAGEM NO PARAMETRO DO REPORT
                    if (tipo == "OC") {
                        // The report definition is set before any SetParameters call because
                        // LocalReport checks each parameter name against the loaded definition. A
                        // name it doesn't declare raises an exception.
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvCompras.rdlc";
                        // Here img receives emp_foto as it is, not a file path.
                        // EnableExternalImages is not touched in this branch.
                        Microsoft.Reporting.WinForms.ReportParameter objReportParameter = new Microsoft.Reporting.WinForms.ReportParameter("img", objEmpresa.emp_foto);
                        rptvRelatorio.LocalReport.SetParameters(objReportParameter);
                    }
                    else {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvListagemCompras.rdlc";
                        rptvRelatorio.LocalReport.EnableExternalImages = true;
                        // The path is folder + "DORLANEX\" + photo + ".jpg", so emp_pasta must end
                        // with a backslash; for example "C:\ERP\" and "logo" give
                        // "C:\ERP\DORLANEX\logo.jpg". Report Viewer only loads such a file when
                        // EnableExternalImages is true.
                        Microsoft.Reporting.WinForms.ReportParameter objReportParameter = new Microsoft.Reporting.WinForms.ReportParameter("img", objEmpresa.emp_pasta + "DORLANEX\\" + objEmpresa.emp_foto + ".jpg");
                        rptvRelatorio.LocalReport.SetParameters(objReportParameter);
                    }
                    //---------------------------------------------

                    //ATUALIZA PARAMETROS DO REPORT
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter1 = new Microsoft.Reporting.WinForms.ReportParameter("emp_nome", objEmpresa.emp_nome);
                    // Full address line. For example, emp_ende "Rua A", emp_nr "10", emp_cida "X"
                    // and emp_est "SP" give "Rua A, 10 - X / SP". A null field becomes an empty
                    // segment, and the separators stay.
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter2 = new Microsoft.Reporting.WinForms.ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_cida + " / " + objEmpresa.emp_est);
                    // Unlike the service-order overload, emp_cida here carries only the city,
                    // without the state.
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter3 = new Microsoft.Reporting.WinForms.ReportParameter("emp_cida", objEmpresa.emp_cida);
                    //------------------------------

                    //ATUALIZA ITENS NO REPORT
                    Microsoft.Reporting.WinForms.ReportDataSource rds = new Microsoft.Reporting.WinForms.ReportDataSource("dsCompra", objListCompra);
                    // Clearing first means only this one source is registered, so a source left
                    // from an earlier call on the same form instance doesn't remain alongside it.
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rds);
                    //-------

                    rptvRelatorio.LocalReport.SetParameters(objReportParameter1);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter2);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter3);

                    // Refresh reprocesses the report with the new parameters and data. The
                    // parameterless Form.ShowDialog that follows blocks until the user closes the
                    // form; it isn't a recursive call to this overload.
                    rptvRelatorio.LocalReport.Refresh();
                    this.ShowDialog();
                }
                else {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The method returns here without showing any report.
                    Close();
                }
                //---------
            }
            catch (Exception erro) {
                // The full exception text, stack trace included, is written through con and also
                // shown to the user.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows a service order for a company supplied by the caller; nothing is fetched and
        /// objEmpresa isn't checked. A null objEmpresa throws inside the try, is logged, and no
        /// report opens.
        /// </summary>
        internal void ShowDialog(CL_Servico objServico,CL_Empresa objEmpresa) {
            try {

                // Only the "BRIDADOR" emitter gets the vehicle and tachograph layout; every other
                // value uses the simple layout.
                if (objEmpresa.emp_emissor == "BRIDADOR") {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvOSBridador.rdlc";
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    // The report is named after the order code; os_cod 15 gives "OS: 15".
                    rptvRelatorio.LocalReport.DisplayName = "OS: " + objServico.os_cod;

                    //ATUALIZA PARAMETROS DO REPORT
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter46 = new Microsoft.Reporting.WinForms.ReportParameter("emp_ende", objEmpresa.emp_ende + "," + objEmpresa.emp_nr + " - " + objEmpresa.emp_bairro);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter47 = new Microsoft.Reporting.WinForms.ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter11 = new Microsoft.Reporting.WinForms.ReportParameter("emp_ie", objEmpresa.emp_iscest);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter42 = new Microsoft.Reporting.WinForms.ReportParameter("os_cod", objServico.os_cod.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter43 = new Microsoft.Reporting.WinForms.ReportParameter("os_emis", objServico.os_emis.ToString());
                    // This branch reads Particip and veiculo without null checks. Both must be
                    // set, or the exception lands in the catch. The later null test on Particip
                    // only helps the simple layout.
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter44 = new Microsoft.Reporting.WinForms.ReportParameter("os_pcgc", objServico.Particip.p_cgc);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter4 = new Microsoft.Reporting.WinForms.ReportParameter("os_pbairro", objServico.Particip.p_bairro);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter5 = new Microsoft.Reporting.WinForms.ReportParameter("os_pcep", objServico.Particip.p_cep);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter6 = new Microsoft.Reporting.WinForms.ReportParameter("os_pcida", objServico.Particip.p_cida);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter12 = new Microsoft.Reporting.WinForms.ReportParameter("os_pemail", objServico.Particip.p_email);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter7 = new Microsoft.Reporting.WinForms.ReportParameter("os_aro", objServico.os_aro);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter45 = new Microsoft.Reporting.WinForms.ReportParameter("os_marca", objServico.veiculo.ve_marca);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter13 = new Microsoft.Reporting.WinForms.ReportParameter("os_renavam", objServico.veiculo.ve_renavam);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter14 = new Microsoft.Reporting.WinForms.ReportParameter("os_chassi", objServico.veiculo.ve_chassi);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter15 = new Microsoft.Reporting.WinForms.ReportParameter("os_pneu", objServico.os_pneu);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter16 = new Microsoft.Reporting.WinForms.ReportParameter("os_modelo", objServico.veiculo.ve_modelo);
                    // Manufacture and model years are joined as "2019 / 2020".
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter17 = new Microsoft.Reporting.WinForms.ReportParameter("os_ano", objServico.veiculo.ve_anofab + " / " + objServico.veiculo.ve_anomod);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter18 = new Microsoft.Reporting.WinForms.ReportParameter("os_placa", objServico.veiculo.ve_placa);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter19 = new Microsoft.Reporting.WinForms.ReportParameter("os_sertaco", objServico.os_sertacog);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter20 = new Microsoft.Reporting.WinForms.ReportParameter("os_marcataco", objServico.os_marcatacog);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter21 = new Microsoft.Reporting.WinForms.ReportParameter("os_constante", objServico.os_constante);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter22 = new Microsoft.Reporting.WinForms.ReportParameter("os_gru", objServico.os_gru);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter23 = new Microsoft.Reporting.WinForms.ReportParameter("os_modtaco", objServico.os_modelotacog);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter24 = new Microsoft.Reporting.WinForms.ReportParameter("os_redutor", objServico.os_redutor);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter25 = new Microsoft.Reporting.WinForms.ReportParameter("os_selop1", objServico.os_selop1);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter26 = new Microsoft.Reporting.WinForms.ReportParameter("os_selop2", objServico.os_selop2);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter27 = new Microsoft.Reporting.WinForms.ReportParameter("os_selop3", objServico.os_selop3);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter28 = new Microsoft.Reporting.WinForms.ReportParameter("os_selop4", objServico.os_selop4);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter29 = new Microsoft.Reporting.WinForms.ReportParameter("os_selop5", objServico.os_selop5);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter30 = new Microsoft.Reporting.WinForms.ReportParameter("os_selop6", objServico.os_selop6);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter31 = new Microsoft.Reporting.WinForms.ReportParameter("os_seloa1", objServico.os_seloa1);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter32 = new Microsoft.Reporting.WinForms.ReportParameter("os_seloa2", objServico.os_seloa2);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter33 = new Microsoft.Reporting.WinForms.ReportParameter("os_seloa3", objServico.os_seloa3);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter34 = new Microsoft.Reporting.WinForms.ReportParameter("os_seloa4", objServico.os_seloa4);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter35 = new Microsoft.Reporting.WinForms.ReportParameter("os_seloa5", objServico.os_seloa5);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter36 = new Microsoft.Reporting.WinForms.ReportParameter("os_seloa6", objServico.os_seloa6);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter37 = new Microsoft.Reporting.WinForms.ReportParameter("os_bobina", objServico.os_bobina);
                    // These numeric ToString calls use the thread's current culture. A fractional
                    // value such as 80.5 prints as "80,5" under a comma-decimal culture.
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter38 = new Microsoft.Reporting.WinForms.ReportParameter("os_velmax", objServico.os_velmax.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter39 = new Microsoft.Reporting.WinForms.ReportParameter("os_velmin", objServico.os_velmin.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter40 = new Microsoft.Reporting.WinForms.ReportParameter("os_velmed", objServico.os_velmedia.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter41 = new Microsoft.Reporting.WinForms.ReportParameter("os_desvio", objServico.os_desvio.ToString());
                    //------------------------------

                    rptvRelatorio.LocalReport.SetParameters(objReportParameter46);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter47);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter11);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter42);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter43);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter44);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter4);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter5);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter6);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter7);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter45);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter13);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter14);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter15);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter16);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter17);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter18);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter19);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter20);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter21);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter22);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter23);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter24);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter25);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter26);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter27);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter28);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter29);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter30);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter31);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter32);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter33);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter34);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter35);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter36);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter37);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter38);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter39);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter40);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter41);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter12);
                }
                else {
                    // Any emitter other than "BRIDADOR", null included, gets this layout. It needs
                    // only the order type, vehicle model and plate beyond the shared parameters.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvOSSimples.rdlc";
                    rptvRelatorio.LocalReport.EnableExternalImages = true;

                    //ATUALIZA PARAMETROS DO REPORT
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter4 = new Microsoft.Reporting.WinForms.ReportParameter("os_tipo", objServico.os_tipo);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter5 = new Microsoft.Reporting.WinForms.ReportParameter("os_vemode", objServico.os_vemode);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter6 = new Microsoft.Reporting.WinForms.ReportParameter("os_placa", objServico.os_placa);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter4);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter5);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter6);

                    // The text starts empty rather than null, so the report always receives a
                    // defined string.
                    string garantiaTXT = "";

                    // Only emitter "PC" omits the warranty note. Any other value reaching this
                    // branch, including null, prints it.
                    if (objEmpresa.emp_emissor != "PC") {
                        garantiaTXT = "Obs: Os serviços acima, garantia de 3 meses a partir da data";
                    }
                    // The garantia parameter is set in both cases, so the report never falls back
                    // to its own default.
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter7 = new Microsoft.Reporting.WinForms.ReportParameter("garantia", garantiaTXT);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter7);
                    //---------
                }

                //ATUALIZA PARAMETROS DO REPORT
                Microsoft.Reporting.WinForms.ReportParameter objReportParameter1 = new Microsoft.Reporting.WinForms.ReportParameter("emp_nome", objEmpresa.emp_nome);
                Microsoft.Reporting.WinForms.ReportParameter objReportParameter2 = new Microsoft.Reporting.WinForms.ReportParameter("emp_fone", objEmpresa.emp_fone);
                // In this report emp_cida carries city and state, e.g. "X/SP".
                Microsoft.Reporting.WinForms.ReportParameter objReportParameter3 = new Microsoft.Reporting.WinForms.ReportParameter("emp_cida", objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                // The logo path is built the same way as in the purchase listing. Both branches
                // above set EnableExternalImages, so the viewer can load it.
                Microsoft.Reporting.WinForms.ReportParameter objReportParameter = new Microsoft.Reporting.WinForms.ReportParameter("img", objEmpresa.emp_pasta + "DORLANEX\\" + objEmpresa.emp_foto + ".jpg");
                Microsoft.Reporting.WinForms.ReportParameter objReportParameter8 = new Microsoft.Reporting.WinForms.ReportParameter("os_clinome", objServico.os_clinome);

                string num = "";
                string fone = "";

                // With a participant, number and phone come from it. Without one, the number stays
                // empty and the phone comes from the order itself.
                if (objServico.Particip != null) {
                    num = objServico.Particip.p_nr;
                    fone = objServico.Particip.p_fone;
                }
                else {
                    fone = objServico.os_clifone;
                }

                // With no participant, the address still gets the separator: os_cliende "Rua B"
                // gives "Rua B, ".
                Microsoft.Reporting.WinForms.ReportParameter objReportParameter9 = new Microsoft.Reporting.WinForms.ReportParameter("os_cliende", objServico.os_cliende + ", " + num);
                Microsoft.Reporting.WinForms.ReportParameter objReportParameter10 = new Microsoft.Reporting.WinForms.ReportParameter("os_clifone", fone);
                //------------------------------

                if (objServico.Requis == null) {
                    objServico.Requis = new List<CL_Requis>();
                }

                //ATUALIZA ITENS NO REPORT
                Microsoft.Reporting.WinForms.ReportDataSource rds = new Microsoft.Reporting.WinForms.ReportDataSource("dsRequis", objServico.Requis);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(rds);
                //-------

                rptvRelatorio.LocalReport.SetParameters(objReportParameter1);
                rptvRelatorio.LocalReport.SetParameters(objReportParameter2);
                rptvRelatorio.LocalReport.SetParameters(objReportParameter3);
                rptvRelatorio.LocalReport.SetParameters(objReportParameter);
                rptvRelatorio.LocalReport.SetParameters(objReportParameter8);
                rptvRelatorio.LocalReport.SetParameters(objReportParameter9);
                rptvRelatorio.LocalReport.SetParameters(objReportParameter10);


                rptvRelatorio.LocalReport.Refresh();
                this.ShowDialog();
            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Shows a product technical sheet. It follows the purchase flow: fetch the company, set
        /// parameters, bind the list, refresh, show.
        /// </summary>
        internal void ShowDialog(List<CL_IndFProduto> objListIndFProduto) {
            try {
                //BUSCA DADOS DA EMPRESA
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa != null) {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvFichaTecnicaProduto.rdlc";

                    //ATUALIZA PARAMETROS DO REPORT
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter1 = new Microsoft.Reporting.WinForms.ReportParameter("emp_nome", objEmpresa.emp_nome);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter2 = new Microsoft.Reporting.WinForms.ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_cida + " / " + objEmpresa.emp_est);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter3 = new Microsoft.Reporting.WinForms.ReportParameter("emp_cida", objEmpresa.emp_cida);
                    // As in the "OC" purchase report, img is the raw emp_foto value, and external
                    // images are not enabled here.
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter4 = new Microsoft.Reporting.WinForms.ReportParameter("img", objEmpresa.emp_foto);
                    //------------------------------

                    //ATUALIZA ITENS NO REPORT
                    Microsoft.Reporting.WinForms.ReportDataSource rds = new Microsoft.Reporting.WinForms.ReportDataSource("dsIndFproduto", objListIndFProduto);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rds);
                    //-------

                    rptvRelatorio.LocalReport.SetParameters(objReportParameter1);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter2);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter3);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter4);

                    rptvRelatorio.LocalReport.Refresh();
                    this.ShowDialog();
                }
                else {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
                //---------
            }
            catch (Exception erro) {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows a travel expense sheet. objDespViagem's veiculo and convenio are read without null
        /// checks, so both must be set. The method also writes reimbursement and balance values
        /// back into objDespViagem.
        /// </summary>
        internal void ShowDialog(CL_DespViagem objDespViagem, List<CL_DespesaViagem> objListDespesaViagem) {
            try {
                //BUSCA DADOS DA EMPRESA
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa != null) {

                    // SEPARA ARQUIVO DO REPORT
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvDespesaViagem.rdlc";

                    //ATUALIZA PARAMETROS DO REPORT
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter1 = new Microsoft.Reporting.WinForms.ReportParameter("emp_nome", objEmpresa.emp_nome);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter2 = new Microsoft.Reporting.WinForms.ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_cida + " / " + objEmpresa.emp_est);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter3 = new Microsoft.Reporting.WinForms.ReportParameter("emp_fone", objEmpresa.emp_fone);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter4 = new Microsoft.Reporting.WinForms.ReportParameter("img", objEmpresa.emp_foto);

                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter5 = new Microsoft.Reporting.WinForms.ReportParameter("d_viagem", objDespViagem.d_viagem.ToString());
                    // ToShortDateString follows the current culture, e.g. day/month/year under a
                    // Brazilian culture.
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter6 = new Microsoft.Reporting.WinForms.ReportParameter("d_data", objDespViagem.d_data.ToShortDateString());
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter7 = new Microsoft.Reporting.WinForms.ReportParameter("d_chassi", objDespViagem.veiculo.ve_chassi);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter8 = new Microsoft.Reporting.WinForms.ReportParameter("d_nome", objDespViagem.convenio.con_nome);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter9 = new Microsoft.Reporting.WinForms.ReportParameter("d_finalid", objDespViagem.d_finalida.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter10 = new Microsoft.Reporting.WinForms.ReportParameter("d_destino", objDespViagem.d_localid.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter11 = new Microsoft.Reporting.WinForms.ReportParameter("d_frete", objDespViagem.d_frete.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter12 = new Microsoft.Reporting.WinForms.ReportParameter("inicio", objDespViagem.d_kmi.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter13 = new Microsoft.Reporting.WinForms.ReportParameter("final", objDespViagem.d_kmf.ToString());
                    // Distance is computed for display and not stored. Start 1000 and end 1250
                    // give "250"; an end below the start gives a negative number.
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter14 = new Microsoft.Reporting.WinForms.ReportParameter("total", (objDespViagem.d_kmf - objDespViagem.d_kmi).ToString());
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter15 = new Microsoft.Reporting.WinForms.ReportParameter("adiantamento", objDespViagem.d_adiant.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter16 = new Microsoft.Reporting.WinForms.ReportParameter("gasto", objDespViagem.d_totdesp.ToString());
                    // Advance minus spent, rounded to two decimals. For example, 500 minus 420.50
                    // gives 79.5, and 300 minus 350.75 gives -50.75.
                    double total = Math.Round(objDespViagem.d_adiant - objDespViagem.d_totdesp,2);
                    
                    // A result of zero or more is money to return. Zero counts here, giving a
                    // reimbursement of 0 and a balance of 0. With 79.5, d_rembolso becomes 79.5.
                    if (total >= 0) {
                        // These assignments change the caller's object, so the computed values
                        // stay on it after the report closes.
                        objDespViagem.d_rembolso = total;
                        objDespViagem.d_saldo = 0;
                    }
                    else {
                        // A negative result is stored as a positive balance: -50.75 becomes
                        // d_saldo 50.75.
                        objDespViagem.d_saldo = total * -1;
                    }

                    // Reimbursement and balance are read after the adjustment above, so the report
                    // shows the values just computed.
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter17 = new Microsoft.Reporting.WinForms.ReportParameter("reembolso", objDespViagem.d_rembolso.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter18 = new Microsoft.Reporting.WinForms.ReportParameter("saldo", objDespViagem.d_saldo.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter19 = new Microsoft.Reporting.WinForms.ReportParameter("conferido", objDespViagem.d_conf);
                    Microsoft.Reporting.WinForms.ReportParameter objReportParameter20 = new Microsoft.Reporting.WinForms.ReportParameter("obs", objDespViagem.d_obs);


                    //ATUALIZA ITENS NO REPORT
                    Microsoft.Reporting.WinForms.ReportDataSource rds = new Microsoft.Reporting.WinForms.ReportDataSource("dsDespesas", objListDespesaViagem);
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(rds);
                    //-------

                    rptvRelatorio.LocalReport.SetParameters(objReportParameter1);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter2);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter3);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter5);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter6);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter4);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter12);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter13);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter14);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter7);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter8);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter9);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter10);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter11);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter15);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter16);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter17);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter18);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter19);
                    rptvRelatorio.LocalReport.SetParameters(objReportParameter20);

                    rptvRelatorio.LocalReport.Refresh();
                    // The form opens only after every parameter and the data source are in place.
                    // The call returns when the user closes it.
                    this.ShowDialog();
                }
                else {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Same outcome as the other overloads: an error message, then the method
                    // returns without a report.
                    Close();
                }
                //---------
            }
            catch (Exception erro) {
                // Any exception, including one from a null veiculo or convenio, is logged through
                // con and then shown with its full text.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } 
    }

}
