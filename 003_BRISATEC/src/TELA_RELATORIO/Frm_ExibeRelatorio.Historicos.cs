/*
 * Fills the form's report viewer with one of several embedded RDLC reports and then shows the form
 * modally, with one overload per report. Each overload points LocalReport at its resource and
 * turns on external images so the logo path in the img parameter can load. It then builds
 * ReportParameter values from company, customer, vehicle, animal or history objects, attaches any
 * list as a named data source, refreshes, and calls the parameterless Form.ShowDialog, which
 * blocks until the user closes the window. Five overloads load the company record themselves
 * through NG_Empresa.buscaEmpresa with con; the other two take it from the caller. An exception
 * raised before that final call is logged with NG_Funcoes.gravaErro and shown in a message box,
 * and the window is then not shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using Microsoft.Reporting.WinForms;
using System.Xml.Serialization;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Shows the rptvDemoLucroProduto report with the rows of objListEst as dataset dsEst and
        /// three header parameters: company name, emp_cgc and the logo path. The company is read
        /// first; a null result shows an error box and closes the form without showing it.
        /// </summary>
        internal void ShowDialog(List<CL_Est> objListEst)
        {
            try
            {
                NG_Empresa objNgEmpresa = new NG_Empresa();
                CL_Empresa objEmpresa = objNgEmpresa.buscaEmpresa(con);
                if (objEmpresa != null)
                {
                    // The resource must be chosen before any SetParameters call, because
                    // parameters are checked against the loaded report definition and an unknown
                    // name throws into the catch block.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvDemoLucroProduto.rdlc";
                    // External images are off by default in LocalReport; without this the img
                    // parameter, a file path, would not render the logo.
                    rptvRelatorio.LocalReport.EnableExternalImages = true;

                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                    // The logo path is plain concatenation, so emp_pasta must end with a
                    // backslash. Example: emp_pasta "C:\dados\" and emp_foto "logo" give
                    // "C:\dados\dorlanex\logo.jpg". The extension is always .jpg.
                    ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");

                    rptvRelatorio.LocalReport.SetParameters(emp_nome);
                    rptvRelatorio.LocalReport.SetParameters(emp_cgc);
                    rptvRelatorio.LocalReport.SetParameters(img);

                    // dsEst must match the dataset name inside the RDLC, otherwise that dataset
                    // has no instance and report processing fails.
                    ReportDataSource rds = new ReportDataSource("dsEst", objListEst);

                    // Clearing first leaves dsEst as the only data source even if this form
                    // instance was filled before.
                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(rds);

                    // Refresh comes after all parameters and the data source are in place, since
                    // it is what processes the report with them.
                    this.rptvRelatorio.LocalReport.Refresh();
                    this.ShowDialog();
                }
                else
                {
                    // Reached when buscaEmpresa returns null; Close runs on a form that was never
                    // shown, so the caller's call simply returns.
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is both logged with con and shown
                // to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Vehicle service sheet: lists objListServico as dsServico and fills owner data from
        /// objVeiculo.prop, vehicle data from objVeiculo and company data from the loaded record.
        /// objVeiculo and objVeiculo.prop are dereferenced without checks, so a null for either
        /// ends in the catch block.
        /// </summary>
        internal void ShowDialog(List<CL_Servico> objListServico, CL_Veiculos objVeiculo)
        {
            try
            {
                NG_Empresa objNgEmpresa = new NG_Empresa();
                CL_Empresa objEmpresa = objNgEmpresa.buscaEmpresa(con);
                if (objEmpresa != null)
                {
                    // ve_chassi falls back to ve_placa only when it is null; an empty chassis
                    // string is kept. Example: ve_chassi null and ve_placa "ABC1D23" give the
                    // ve_chassi parameter "ABC1D23".
                    String chassi = "";
                    if (objVeiculo.ve_chassi != null)
                    {
                        chassi = objVeiculo.ve_chassi;
                    }
                    else
                    {
                        chassi = objVeiculo.ve_placa;
                    }
                    // Here external images are enabled before the resource is chosen; what matters
                    // is that both are set before the first SetParameters call.
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvFichaSegmentoVeiculo.rdlc";

                    ReportParameter p_celul = new ReportParameter("p_celul", objVeiculo.prop.p_celul);
                    ReportParameter p_bairro = new ReportParameter("p_bairro", objVeiculo.prop.p_bairro);
                    ReportParameter p_nome = new ReportParameter("p_nome", objVeiculo.prop.p_nome);
                    // Only the street is trimmed, then the number follows a comma. Example: p_ende
                    // "Rua A   " and p_nr "10" give "Rua A, 10". A null p_ende makes Trim throw,
                    // which lands in the catch block.
                    ReportParameter p_ende = new ReportParameter("p_ende", objVeiculo.prop.p_ende.Trim() + ", " + objVeiculo.prop.p_nr);
                    ReportParameter p_cida = new ReportParameter("p_cida", objVeiculo.prop.p_cida);
                    ReportParameter p_cgc = new ReportParameter("p_cgc", objVeiculo.prop.p_cgc);
                    ReportParameter p_est = new ReportParameter("p_est", objVeiculo.prop.p_est);
                    ReportParameter p_ie = new ReportParameter("p_ie", objVeiculo.prop.p_iest);
                    ReportParameter p_fone = new ReportParameter("p_fone", objVeiculo.prop.p_fone);
                    ReportParameter p_cep = new ReportParameter("p_cep", objVeiculo.prop.p_cep);

                    ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr);
                    // Example: emp_cida "Londrina" and emp_est "PR" give "Londrina/PR"; a null
                    // part becomes empty in string concatenation, so a missing state gives
                    // "Londrina/".
                    ReportParameter emp_cida = new ReportParameter("emp_cida", objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                    ReportParameter emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                    ReportParameter emp_ie = new ReportParameter("emp_ie", objEmpresa.emp_iscest);
                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter emp_fone = new ReportParameter("emp_fone", objEmpresa.emp_fone);

                    ReportParameter ve_anomod = new ReportParameter("ve_anomod", objVeiculo.ve_anomod);
                    ReportParameter ve_anofab = new ReportParameter("ve_anofab", objVeiculo.ve_anofab);
                    ReportParameter ve_modelo = new ReportParameter("ve_modelo", objVeiculo.ve_modelo);
                    ReportParameter ve_serie = new ReportParameter("ve_serie", objVeiculo.ve_serie);
                    ReportParameter ve_chassi = new ReportParameter("ve_chassi", chassi);

                    // dsServico must match the dataset name declared in the RDLC.
                    ReportDataSource rds = new ReportDataSource("dsServico", objListServico);
                    ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");

                    // Cleared before adding, so dsServico is the only data source attached.
                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(rds);

                    // Each parameter is set in its own call; their order does not change the
                    // result, but every parameter the report declares without a default must have
                    // a value before Refresh.
                    rptvRelatorio.LocalReport.SetParameters(p_celul);
                    rptvRelatorio.LocalReport.SetParameters(p_bairro);
                    rptvRelatorio.LocalReport.SetParameters(p_nome);
                    rptvRelatorio.LocalReport.SetParameters(p_cgc);
                    rptvRelatorio.LocalReport.SetParameters(p_ende);
                    rptvRelatorio.LocalReport.SetParameters(p_cida);
                    rptvRelatorio.LocalReport.SetParameters(p_est);
                    rptvRelatorio.LocalReport.SetParameters(p_ie);
                    rptvRelatorio.LocalReport.SetParameters(p_fone);
                    rptvRelatorio.LocalReport.SetParameters(p_cep);

                    rptvRelatorio.LocalReport.SetParameters(ve_anomod);
                    rptvRelatorio.LocalReport.SetParameters(ve_anofab);
                    rptvRelatorio.LocalReport.SetParameters(ve_modelo);
                    rptvRelatorio.LocalReport.SetParameters(ve_serie);
                    rptvRelatorio.LocalReport.SetParameters(ve_chassi);
                    rptvRelatorio.LocalReport.SetParameters(emp_nome);

                    rptvRelatorio.LocalReport.SetParameters(emp_cida);
                    rptvRelatorio.LocalReport.SetParameters(emp_ende);
                    rptvRelatorio.LocalReport.SetParameters(emp_fone);
                    rptvRelatorio.LocalReport.SetParameters(emp_ie);
                    rptvRelatorio.LocalReport.SetParameters(img);

                    rptvRelatorio.LocalReport.SetParameters(emp_cgc);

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
        /// Shows the rptvMovduprecDemo report for objListMovDuprec using a company record from the
        /// caller. objEmpresa is not checked here; a null makes the first parameter line throw, so
        /// the user sees the exception text rather than the company message used by other
        /// overloads.
        /// </summary>
        internal void ShowDialog(CL_Empresa objEmpresa, List<CL_Movduprec> objListMovDuprec)
        {
            try
            {
                rptvRelatorio.LocalReport.EnableExternalImages = true;
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMovduprecDemo.rdlc";

                ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // Example: "Rua B", "5", "Maringá", "PR" give "Rua B, 5, Maringá/PR".
                ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + ", " + objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");

                ReportDataSource rds = new ReportDataSource("dsMovduprec", objListMovDuprec);
                // Added without calling Clear, so any data source already in the collection on
                // this form instance stays next to dsMovduprec.
                this.rptvRelatorio.LocalReport.DataSources.Add(rds);

                this.rptvRelatorio.LocalReport.SetParameters(emp_nome);
                this.rptvRelatorio.LocalReport.SetParameters(emp_ende);
                this.rptvRelatorio.LocalReport.SetParameters(img);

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
        /// Fills the rptvTermodeGarantia report through parameters only; no data source is
        /// attached, so everything printed comes from the history entry, the participant and the
        /// company passed in.
        /// </summary>
        internal void ShowDialog(CL_PartHistorico objPartHistorico, CL_Particip objParticip, CL_Empresa objEmpresa)
        {
            try
            {
                rptvRelatorio.LocalReport.EnableExternalImages = true;
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvTermodeGarantia.rdlc";

                // Example: "Rua C", "7", "Sala 2", "86000-000", "Londrina", "PR" give "Rua C, 7
                // Sala 2 - CEP: 86000-000 - Londrina - PR". The complement is joined to the number
                // by a single space, so an empty complement leaves two spaces before "- CEP".
                ReportParameter emp_end = new ReportParameter("emp_end", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " " + objEmpresa.emp_comend + " - CEP: " + objEmpresa.emp_cep + " - " + objEmpresa.emp_cida + " - " + objEmpresa.emp_est);
                ReportParameter emp_fone = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                ReportParameter emp_email = new ReportParameter("emp_email", objEmpresa.emp_nome);
                ReportParameter emp_cida = new ReportParameter("emp_cida", objEmpresa.emp_cida + " - " + objEmpresa.emp_est);
                ReportParameter emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                // ToShortDateString uses the current culture, so the printed pattern follows the
                // machine's regional settings.
                ReportParameter data = new ReportParameter("data", objPartHistorico.h_data.ToShortDateString());
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");

                ReportParameter nome = new ReportParameter("nome", objParticip.p_nome);
                ReportParameter cpf = new ReportParameter("cpf", objParticip.p_cgc);
                ReportParameter fone = new ReportParameter("fone", objParticip.p_fone);

                ReportParameter marca = new ReportParameter("marca", objPartHistorico.h_marca);
                ReportParameter modelo = new ReportParameter("modelo", objPartHistorico.h_modelo);
                // h_prazo is passed as text through ToString, so the report receives a string such
                // as "12", not a number.
                ReportParameter meses = new ReportParameter("meses", objPartHistorico.h_prazo.ToString());

                this.rptvRelatorio.LocalReport.SetParameters(emp_end);
                this.rptvRelatorio.LocalReport.SetParameters(emp_fone);
                this.rptvRelatorio.LocalReport.SetParameters(emp_email);
                this.rptvRelatorio.LocalReport.SetParameters(emp_cida);
                this.rptvRelatorio.LocalReport.SetParameters(emp_cgc);
                this.rptvRelatorio.LocalReport.SetParameters(data);
                this.rptvRelatorio.LocalReport.SetParameters(img);

                this.rptvRelatorio.LocalReport.SetParameters(nome);
                this.rptvRelatorio.LocalReport.SetParameters(cpf);
                this.rptvRelatorio.LocalReport.SetParameters(fone);

                this.rptvRelatorio.LocalReport.SetParameters(marca);
                this.rptvRelatorio.LocalReport.SetParameters(modelo);
                this.rptvRelatorio.LocalReport.SetParameters(meses);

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
        /// Shows the rptvMovPartHistorico report with only the logo, the company name and a
        /// one-line description; no data source is attached.
        /// </summary>
        internal void ShowDialog(CL_PartHistorico objPartHistorico)
        {
            try
            {
                NG_Empresa objNgEmpresa = new NG_Empresa();
                CL_Empresa objEmpresa = objNgEmpresa.buscaEmpresa(con);
                if (objEmpresa != null)
                {
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMovPartHistorico.rdlc";

                    ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");
                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);

                    // Null pieces become empty in concatenation, so both separators always appear.
                    // Example: h_dalbetor "A1", h_descri "Revisão", h_tipo "E" give "A1 - Revisão
                    // - E"; with h_tipo null the result is "A1 - Revisão - ".
                    String descricao = objPartHistorico.h_dalbetor + " - " + objPartHistorico.h_descri + " - " + objPartHistorico.h_tipo;
                    ReportParameter parDescricao = new ReportParameter("descricao", descricao);

                    this.rptvRelatorio.LocalReport.SetParameters(img);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_nome);
                    this.rptvRelatorio.LocalReport.SetParameters(parDescricao);
                    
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
        /// Shows the rptvMovAnimais report listing objListMovAnimais as dsMovAnimais, with company
        /// data and the owner taken from objAnimal.particip; a null objAnimal or particip ends in
        /// the catch block.
        /// </summary>
        internal void ShowDialog(List<CL_MovAnimais> objListMovAnimais, CL_Animal objAnimal)
        {
            try
            {
                NG_Empresa objNgEmpresa = new NG_Empresa();
                CL_Empresa objEmpresa = objNgEmpresa.buscaEmpresa(con);
                if (objEmpresa != null)
                {
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMovAnimais.rdlc";

                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr);
                    ReportParameter emp_bairro = new ReportParameter("emp_bairro", objEmpresa.emp_bairro + " - CEP: " + objEmpresa.emp_cep);
                    ReportParameter emp_cida = new ReportParameter("emp_cida", objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                    ReportParameter emp_fone = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                    // emp_cnpj above and emp_cgc here receive the same emp_cgc value under two
                    // parameter names; each is set separately below.
                    ReportParameter emp_cnpj = new ReportParameter("emp_cnpj", objEmpresa.emp_cgc);
                    ReportParameter emp_iest = new ReportParameter("emp_iest", objEmpresa.emp_iscest);
                    ReportParameter emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);

                    ReportParameter p_cgc = new ReportParameter("p_cgc", objAnimal.particip.p_cgc);
                    // Unlike the vehicle sheet, the owner's street is not trimmed, so trailing
                    // spaces stay before the comma.
                    ReportParameter p_ende = new ReportParameter("p_ende", objAnimal.particip.p_ende + ", " + objAnimal.particip.p_nr);
                    ReportParameter p_fone = new ReportParameter("p_fone", objAnimal.particip.p_fone);
                    ReportParameter p_nome = new ReportParameter("p_nome", objAnimal.particip.p_nome);

                    ReportParameter a_nome = new ReportParameter("a_nome", objAnimal.a_nome);
                    ReportParameter a_raca = new ReportParameter("a_raca", objAnimal.a_raca);

                    String monitora = objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg";
                    ReportParameter img = new ReportParameter("img", monitora);

                    ReportDataSource rds = new ReportDataSource("dsMovAnimais", objListMovAnimais);
                    // The report also reads a dataset named dsFormaPgto; an empty list gives it an
                    // instance with zero rows, so that part prints nothing instead of failing for
                    // lack of a data source.
                    ReportDataSource dsFormaPgto = new ReportDataSource("dsFormaPgto", new List<CL_FormaPgto>());

                    this.rptvRelatorio.LocalReport.SetParameters(emp_nome);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_bairro);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_cida);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_ende);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_fone);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_cnpj);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_iest);
                    this.rptvRelatorio.LocalReport.SetParameters(a_nome);
                    this.rptvRelatorio.LocalReport.SetParameters(p_nome);
                    this.rptvRelatorio.LocalReport.SetParameters(p_fone);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_cgc);
                    this.rptvRelatorio.LocalReport.SetParameters(p_ende);
                    this.rptvRelatorio.LocalReport.SetParameters(a_raca);
                    this.rptvRelatorio.LocalReport.SetParameters(p_cgc);
                    this.rptvRelatorio.LocalReport.SetParameters(img);

                    // Clear followed by two Adds leaves exactly these two data sources, whatever
                    // the form held before.
                    this.rptvRelatorio.LocalReport.DataSources.Clear();
                    this.rptvRelatorio.LocalReport.DataSources.Add(rds);
                    this.rptvRelatorio.LocalReport.DataSources.Add(dsFormaPgto);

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
        /// Shows the rptvBalanceteMovcredito report for objListMovcreditos over the period dataI to
        /// dataF, passing ordem through to the report as plain text.
        /// </summary>
        internal void ShowDialog(List<CL_MovCreditos> objListMovcreditos, DateTime dataI, DateTime dataF, String ordem)
        {
            try
            {
                NG_Empresa objNgEmpresa = new NG_Empresa();
                CL_Empresa objEmpresa = objNgEmpresa.buscaEmpresa(con);

                if (objEmpresa != null)
                {
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvBalanceteMovcredito.rdlc";
                    
                    // The period is each date's short-date text, in the current culture, joined by
                    // " à ". It is set before the other parameters are built, which works because
                    // the resource was already chosen above.
                    ReportParameter periodo = new ReportParameter("periodo", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                    rptvRelatorio.LocalReport.SetParameters(periodo);

                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter parOrdem = new ReportParameter("ordem", ordem);
                    ReportParameter emp_cida = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                    // emp_ende carries the street, number, city and state, while emp_cida above
                    // carries the city alone. Example: "Rua D", "100", "Cascavel", "PR" give "Rua
                    // D, 100, Cascavel/PR" and "Cascavel".
                    ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + ", " + objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                    ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + @"dorlanex\" + objEmpresa.emp_foto + ".jpg");

                    ReportDataSource rds = new ReportDataSource("dsMovCreditos", objListMovcreditos);
                    // Added without calling Clear, as in the dsMovduprec overload, so earlier data
                    // sources on this form instance remain.
                    this.rptvRelatorio.LocalReport.DataSources.Add(rds);

                    this.rptvRelatorio.LocalReport.SetParameters(emp_nome);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_ende);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_cida);
                    this.rptvRelatorio.LocalReport.SetParameters(parOrdem);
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
    }
}
