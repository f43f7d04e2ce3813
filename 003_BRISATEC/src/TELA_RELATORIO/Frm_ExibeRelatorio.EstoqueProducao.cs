/*
 * Fills the form's one ReportViewer, rptvRelatorio, with one of several embedded RDLC layouts and
 * opens the form as a modal dialog. The overload that runs is picked by the type of list and the
 * extra arguments the caller passes. Each overload takes the same steps in order: choose the
 * embedded report, set its parameters, replace the data source with the given list, refresh, then
 * call the parameterless Form.ShowDialog. The first four look up the company themselves, and the
 * rest take a CL_Empresa from the caller. Exceptions are logged through NG_Funcoes.gravaErro and
 * shown in full in a message box.
 */
using BANCO;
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

        /// <summary>
        /// Shows the sales gross-profit report for a list of CL_Movest rows. The lucroMin and
        /// lucroMax bounds are only handed to the report as text; this method does no filtering on
        /// them. The overload that takes two doubles and no strings is a different report, the
        /// stock card.
        /// </summary>
        internal void ShowDialog(List<CL_Movest> objListMovest, string tipo, double lucroMin, double lucroMax, string modelo, string vend)
        {

            try
            {

                // Loads the company from the database through con. The result supplies the name,
                // CNPJ and logo parameters below.
                CL_Empresa objCL_Empresa = new NG_Empresa().buscaEmpresa(con);
                // With no company the form is closed before anything is shown, and the method
                // returns without opening the report.
                if (objCL_Empresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }


                // Only the exact string "A" picks the full layout. Any other value, including null
                // or a lowercase "a", falls through to the simplified layout.
                if(modelo == "A")
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvDemoLucroMovimento.rdlc";
                else
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvDemoLucroMovimentoSimplificado.rdlc";

                // External images must be allowed because the img parameter below is a file path
                // on disk, not an embedded image.
                rptvRelatorio.LocalReport.EnableExternalImages = true;


                // Only "M" is turned into a readable title. Any other tipo goes to the report
                // unchanged as its title text.
                if (tipo == "M")
                        tipo = "Relatório com demonstração do resultado bruto das vendas";


                // The report path must be set before these parameters, because LocalReport checks
                // each name against the loaded RDLC and throws if the name is not declared there.
                ReportParameter pp_emp_nome = new ReportParameter("emp_nome", objCL_Empresa.emp_nome);
                ReportParameter pp_emp_cgc = new ReportParameter("emp_cgc", objCL_Empresa.emp_cgc);
                // The logo path is emp_pasta followed by "dorlanex\" and emp_foto with ".jpg", so
                // emp_pasta must end with a path separator.
                ReportParameter pp_img = new ReportParameter("img", objCL_Empresa.emp_pasta + "dorlanex\\" + objCL_Empresa.emp_foto + ".jpg");
                // pp_tipo carries the title computed above to the report.
                ReportParameter pp_tipo = new ReportParameter("tipo", tipo);
                ReportParameter pp_vend = new ReportParameter("vend", vend);

                rptvRelatorio.LocalReport.SetParameters(pp_emp_nome);
                rptvRelatorio.LocalReport.SetParameters(pp_emp_cgc);
                rptvRelatorio.LocalReport.SetParameters(pp_img);
                rptvRelatorio.LocalReport.SetParameters(pp_tipo);
                rptvRelatorio.LocalReport.SetParameters(pp_vend);

                // double.ToString uses the current culture, so 12.5 reaches the report as "12,5"
                // under a Brazilian Portuguese culture. Any conversion inside the RDLC has to
                // expect that format.
                ReportParameter pp_lucroMin = new ReportParameter("lucroMin", lucroMin.ToString());
                ReportParameter pp_lucroMax = new ReportParameter("lucroMax", lucroMax.ToString());

                rptvRelatorio.LocalReport.SetParameters(pp_lucroMin);
                rptvRelatorio.LocalReport.SetParameters(pp_lucroMax);


                // "dsMovest" must match the dataset name declared in the RDLC, or the report shows
                // a missing-data-source error instead of rows.
                ReportDataSource objReportDS = new ReportDataSource("dsMovest", objListMovest);
                // The form instance may already hold a data source from an earlier call, so the
                // old one is cleared before the new list is added.
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(objReportDS);
                this.rptvRelatorio.LocalReport.Refresh();
                // This calls the inherited parameterless Form.ShowDialog, not one of these
                // overloads, so it blocks until the user closes the viewer.
                this.ShowDialog();
            }

            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Shows either the delivery list or the signature romaneio for a list of CL_Entrega. The
        /// choice is made by tipo, and the list goes into the dataset "dsEntrega".
        /// </summary>
        internal void ShowDialog(List<CL_Entrega> objListEntrega, string tipo)
        {

            try
            {

                CL_Empresa objCL_Empresa = new NG_Empresa().buscaEmpresa(con);
                if (objCL_Empresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }

                // Only "E" selects the delivery layout. Every other value, null included, selects
                // the signature romaneio.
                if (tipo == "E")
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvEntregas.rdlc";
                else
                {
                    // External images are turned on only in this branch, the one that builds a
                    // full logo path.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRomaneioAssinatura.rdlc";
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    // The built path is written back into emp_foto on the fetched object. That way
                    // the single img parameter line below serves both branches: here it gets the
                    // full path, and in the "E" branch it gets emp_foto as stored.
                    objCL_Empresa.emp_foto = objCL_Empresa.emp_pasta + "dorlanex\\" + objCL_Empresa.emp_foto + ".jpg";
                }



                ReportParameter pp_emp_nome = new ReportParameter("emp_nome", objCL_Empresa.emp_nome);
                ReportParameter pp_emp_cgc = new ReportParameter("emp_cgc", objCL_Empresa.emp_cgc);
                // The value comes from emp_foto, which holds either the built path or the raw
                // field, depending on the branch above.
                ReportParameter pp_img = new ReportParameter("img", objCL_Empresa.emp_foto);

                rptvRelatorio.LocalReport.SetParameters(pp_emp_nome);
                rptvRelatorio.LocalReport.SetParameters(pp_emp_cgc);
                rptvRelatorio.LocalReport.SetParameters(pp_img);

                ReportDataSource objReportDS = new ReportDataSource("dsEntrega", objListEntrega);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(objReportDS);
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
        /// Shows the inventory report. The date, title and price arguments pass to the RDLC
        /// unchanged as strings, so the caller must format them.
        /// </summary>
        internal void ShowDialog(System.Collections.Generic.List<CL_Inventario> objListInventario, string data, string wtitulo, string preco)
        {

            try
            {

                CL_Empresa objCL_Empresa = new NG_Empresa().buscaEmpresa(con);
                if (objCL_Empresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }



                // The layout is fixed here, so every call of this overload gets the same inventory
                // report.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvInventario.rdlc";
                rptvRelatorio.LocalReport.EnableExternalImages = true;
                  


                ReportParameter pp_emp_nome = new ReportParameter("emp_nome", objCL_Empresa.emp_nome);
                ReportParameter pp_emp_cgc = new ReportParameter("emp_cgc", objCL_Empresa.emp_cgc);
                // The logo path is built the same way as in the sales report: emp_pasta +
                // "dorlanex\" + emp_foto + ".jpg".
                ReportParameter pp_img = new ReportParameter("img", objCL_Empresa.emp_pasta + "dorlanex\\" + objCL_Empresa.emp_foto + ".jpg");
                ReportParameter pp_data = new ReportParameter("dataInventario", data);
                ReportParameter pp_titulo = new ReportParameter("titulo", wtitulo);
                ReportParameter pp_preco = new ReportParameter("preco", preco);

                rptvRelatorio.LocalReport.SetParameters(pp_emp_nome);
                rptvRelatorio.LocalReport.SetParameters(pp_emp_cgc);
                rptvRelatorio.LocalReport.SetParameters(pp_img);
                rptvRelatorio.LocalReport.SetParameters(pp_titulo);
                rptvRelatorio.LocalReport.SetParameters(pp_preco);
                // The parameters are set one call at a time, so their order does not matter. Each
                // name only has to exist in rptvInventario.
                rptvRelatorio.LocalReport.SetParameters(pp_data);

                ReportDataSource objReportDS = new ReportDataSource("dsInventario", objListInventario);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(objReportDS);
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
        /// Shows the stock card for one item's movements. The opening stock and the quantity arrive
        /// as doubles and are sent to the report as culture-formatted text.
        /// </summary>
        internal void ShowDialog(List<CL_Movest> objListMovest, double est_inicio, double est_qtde)
        {

            try
            {

                CL_Empresa objCL_Empresa = new NG_Empresa().buscaEmpresa(con);
                if (objCL_Empresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }

               
                
                // The layout is fixed to the stock card whatever the contents of the list.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvFichaEstoque.rdlc";
                rptvRelatorio.LocalReport.EnableExternalImages = true;
                

                    ReportParameter pp_emp_nome = new ReportParameter("emp_nome", objCL_Empresa.emp_nome);
                    ReportParameter pp_emp_cgc = new ReportParameter("emp_cgc", objCL_Empresa.emp_cgc);
                    // For example, an opening stock of 1500.25 becomes "1500,25" under a
                    // comma-decimal culture, and the RDLC receives that text.
                    ReportParameter pp_est_inicio = new ReportParameter("est_inicio", est_inicio.ToString());
                    ReportParameter pp_est_qtde = new ReportParameter("est_qtde", est_qtde.ToString());
                     ReportParameter pp_img = new ReportParameter("img", objCL_Empresa.emp_pasta + "dorlanex\\" + objCL_Empresa.emp_foto + ".jpg");

                rptvRelatorio.LocalReport.SetParameters(pp_emp_nome);
                    rptvRelatorio.LocalReport.SetParameters(pp_emp_cgc);
                    rptvRelatorio.LocalReport.SetParameters(pp_est_inicio);
                    rptvRelatorio.LocalReport.SetParameters(pp_est_qtde);
                    rptvRelatorio.LocalReport.SetParameters(pp_img);
                



                // The movements go into "dsFichaEstoque". This is a different dataset name from
                // the sales report's "dsMovest", even though the row type is the same.
                ReportDataSource objReportDS = new ReportDataSource("dsFichaEstoque", objListMovest);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(objReportDS);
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
        /// Shows the production-order forecast for missing items. The company is taken from the
        /// caller, so there is no database lookup and no null check. A null objEmpresa throws on
        /// its first use and lands in the catch block.
        /// </summary>
        internal void ShowDialog(List<CL_IndFProduto> objListFaltas, CL_Empresa objEmpresa)
        {

            try
            {

                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvOPPrevisao.rdlc";
                rptvRelatorio.LocalReport.EnableExternalImages = true;


                ReportParameter pp_emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // The logo path is built like the others, but the folder name here is in
                // uppercase.
                ReportParameter pp_img = new ReportParameter("img", objEmpresa.emp_pasta + "DORLANEX\\" + objEmpresa.emp_foto + ".jpg");
                

                rptvRelatorio.LocalReport.SetParameters(pp_emp_nome);
                rptvRelatorio.LocalReport.SetParameters(pp_img);

                // Only the name and logo are set here. No CNPJ parameter is sent to this layout.
                ReportDataSource objReportDS = new ReportDataSource("dsFicha", objListFaltas);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(objReportDS);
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
        /// Prints kart battery documents for a list of CL_Bateria: either a responsibility term or
        /// a stub, chosen by tipo.
        /// </summary>
        internal void ShowDialog(List<CL_Bateria> objListBateria, CL_Empresa objEmpresa, string tipo)
        {

            try
            {

                // Only "T" selects the term. Any other value selects the stub, and only the stub
                // receives the company phone.
                if (tipo == "T")
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvTermoResponsabilidadeKart.rdlc";
                else
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvCanhotoKart.rdlc";

                    // This parameter is set only for the stub layout, because SetParameters throws
                    // for a name that the loaded RDLC does not declare.
                    ReportParameter pp_emp_fone = new ReportParameter("emp_fone", objEmpresa.emp_fone);

                    rptvRelatorio.LocalReport.SetParameters(pp_emp_fone);
                }
                rptvRelatorio.LocalReport.EnableExternalImages = true;


                ReportParameter pp_emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter pp_emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                // The address is joined into one line. For example, "Rua A", "10", "Cidade" and
                // "SP" become "Rua A, 10 - Cidade/SP". A null field joins as an empty string.
                ReportParameter pp_emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                ReportParameter pp_img = new ReportParameter("img", objEmpresa.emp_pasta + "DORLANEX\\" + objEmpresa.emp_foto + ".jpg");


                rptvRelatorio.LocalReport.SetParameters(pp_emp_nome);
                rptvRelatorio.LocalReport.SetParameters(pp_emp_cgc);
                rptvRelatorio.LocalReport.SetParameters(pp_emp_ende);
                rptvRelatorio.LocalReport.SetParameters(pp_img);

                ReportDataSource objReportDS = new ReportDataSource("dsBateria", objListBateria);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(objReportDS);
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
        /// Shows the analytic commission report over received duplicates. The period label wperiodo
        /// is passed through as given.
        /// </summary>
        internal void ShowDialog(List<CL_Movduprec> objListMovDuprec, CL_Empresa objEmpresa, string wperiodo)
        {

            try
            {

                // This overload does not enable external images, and the logo is sent as the raw
                // emp_foto value.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvComisDupAnalit.rdlc";


                ReportParameter pp_emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // emp_foto is used as stored, with no folder or ".jpg" added, unlike the overloads
                // above that build a path.
                ReportParameter pp_img = new ReportParameter("img", objEmpresa.emp_foto);
                ReportParameter pp_periodo = new ReportParameter("periodo", wperiodo);

                rptvRelatorio.LocalReport.SetParameters(pp_emp_nome);
                rptvRelatorio.LocalReport.SetParameters(pp_img);
                rptvRelatorio.LocalReport.SetParameters(pp_periodo);

                // The CL_Movduprec rows go into "dsDuprec", the dataset name that
                // rptvComisDupAnalit must declare.
                ReportDataSource objReportDS = new ReportDataSource("dsDuprec", objListMovDuprec);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(objReportDS);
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
        /// Shows the production-order report for a list of CL_Fabric. Only the company name and
        /// emp_foto are sent as parameters.
        /// </summary>
        internal void ShowDialog(List<CL_Fabric> objListFabric, CL_Empresa objEmpresa)
        {

            try
            {

                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRelatorioOrdemProducao.rdlc";


                ReportParameter pp_emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // The logo value is emp_foto exactly as the caller's object holds it.
                ReportParameter pp_img = new ReportParameter("img", objEmpresa.emp_foto);

                rptvRelatorio.LocalReport.SetParameters(pp_emp_nome);
                rptvRelatorio.LocalReport.SetParameters(pp_img);

                // "dsFabric" must match the dataset in rptvRelatorioOrdemProducao for the rows to
                // appear.
                ReportDataSource objReportDS = new ReportDataSource("dsFabric", objListFabric);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(objReportDS);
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
        /// Shows the manufacturing forecast. It differs from the other CL_IndFProduto overload by
        /// its int argument, and that argument is what makes the compiler pick this report.
        /// </summary>
        internal void ShowDialog(List<CL_IndFProduto> objListIndFProduto, CL_Empresa objEmpresa, int wqtdFabric)
        {

            try
            {

                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPrevisaoFabricacao.rdlc";


                ReportParameter pp_emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // The quantity to manufacture reaches the report as text. For example, 25 becomes
                // "25", with no culture effect for an int without a format.
                ReportParameter pp_qtdFabric = new ReportParameter("qtdFabric", wqtdFabric.ToString());
                ReportParameter pp_img = new ReportParameter("img", objEmpresa.emp_foto);

                rptvRelatorio.LocalReport.SetParameters(pp_emp_nome);
                rptvRelatorio.LocalReport.SetParameters(pp_qtdFabric);
                rptvRelatorio.LocalReport.SetParameters(pp_img);

                // These rows go into "dsPrevisao", while the forecast-of-faults overload uses
                // "dsFicha" for the same row type.
                ReportDataSource objReportDS = new ReportDataSource("dsPrevisao", objListIndFProduto);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(objReportDS);
                this.rptvRelatorio.LocalReport.Refresh();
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
