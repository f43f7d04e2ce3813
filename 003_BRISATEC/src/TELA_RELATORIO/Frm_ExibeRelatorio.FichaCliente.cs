/*
 * Fills the report viewer declared in the designer half of Frm_ExibeRelatorio with one of four
 * embedded RDLC reports, each chosen by its own internal ShowDialog overload: a customer record
 * sheet, a production order, a vehicle list and a project sheet. Each overload follows the same
 * order: pick the embedded report, build ReportParameter values from company data and the passed
 * objects, replace the viewer's data sources with the passed lists, refresh, then open the form
 * modally through Form.ShowDialog. Company data is either fetched with NG_Empresa.buscaEmpresa or
 * handed in by the caller. An exception is logged through NG_Funcoes.gravaErro and shown in a
 * message box, and if it is raised before the modal call the form is never opened.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Builds the customer record sheet from one participant record and four lists, each bound
        /// to a named dataset of the report. The company header is fetched here rather than passed
        /// in. The call blocks until the user closes the viewer, because it ends in the base modal
        /// ShowDialog.
        /// </summary>
        internal void ShowDialog(CL_Particip objParticipAux, List<CL_PartAutorizacompra> objListPartAutorizacompra, List<CL_PartReferencias> objListPartReferencias_comercial, List<CL_PartReferencias> objListPartReferencias_bancaria, List<CL_Partcomplende> objListPartComplende)
        {
            try
            {
                // Fetched on every call. A null result takes the else branch, which reports the
                // failure and closes the form without showing it.
                CL_Empresa empresa = new NG_Empresa().buscaEmpresa(con);
                if (empresa != null)
                {
                    // Needed because the img parameter is a path to a picture on disk built from
                    // emp_pasta, a fixed subfolder, emp_foto and ".jpg". It is not an embedded
                    // image, and the viewer loads external pictures only when this is enabled.
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    // Set before any SetParameters call so that the parameters are matched against
                    // this report's definition. Each parameter name passed below has to exist in
                    // that definition.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvFichaCliente.rdlc";
                    // Instanciar os Parametros
                    ReportParameter img = new ReportParameter("img", empresa.emp_pasta + "DORLANEX\\" + empresa.emp_foto + ".jpg");
                    ReportParameter nomeemp = new ReportParameter("emp_nome", empresa.emp_nome);
                    ReportParameter enderemp = new ReportParameter("emp_ende", empresa.emp_ende);
                    ReportParameter cidaemp = new ReportParameter("emp_cida", empresa.emp_cida);
                    ReportParameter nome = new ReportParameter("p_nome", objParticipAux.p_nome);
                    // Street and number are joined with a comma, so "Rua A" and "10" give "Rua A,
                    // 10". String concatenation treats a null part as empty, so two empty parts
                    // still print ", ".
                    ReportParameter end = new ReportParameter("p_ende", objParticipAux.p_ende + ", " + objParticipAux.p_nr);
                    ReportParameter compla = new ReportParameter("p_complend", objParticipAux.p_comend);
                    ReportParameter cida = new ReportParameter("p_cida", objParticipAux.p_cida);
                    ReportParameter fone = new ReportParameter("p_fone", objParticipAux.p_fone);
                    ReportParameter email = new ReportParameter("p_email", objParticipAux.p_email);
                    // Dates are passed as text in the current culture's short date format, so the
                    // printed layout follows the machine's regional settings. The same holds for
                    // every other ToShortDateString field below.
                    ReportParameter datanasc = new ReportParameter("p_datanasc", objParticipAux.p_nasc.ToShortDateString());
                    ReportParameter cgc = new ReportParameter("p_cgc", objParticipAux.p_cgc);
                    ReportParameter codigo = new ReportParameter("p_cod", objParticipAux.p_clicod.ToString());
                    ReportParameter bairro = new ReportParameter("p_bairro", objParticipAux.p_bairro);
                    ReportParameter cep = new ReportParameter("p_cep", objParticipAux.p_cep);
                    ReportParameter celul = new ReportParameter("p_celul", objParticipAux.p_celul);
                    ReportParameter contat = new ReportParameter("p_contat", objParticipAux.p_contat);
                    ReportParameter rg = new ReportParameter("p_rg", objParticipAux.p_ident);
                    ReportParameter orgao = new ReportParameter("p_orgao", objParticipAux.p_orgemi);
                    ReportParameter rgemis = new ReportParameter("p_rgemis", objParticipAux.p_emirg.ToShortDateString());
                    ReportParameter iest = new ReportParameter("p_iest", objParticipAux.p_iest);
                    // The three info fields are joined with single spaces into one observation
                    // line. Empty parts leave their separating spaces in place.
                    ReportParameter obs = new ReportParameter("p_obs", objParticipAux.p_info1 + " " + objParticipAux.p_info2 + " " + objParticipAux.p_info3);
                    ReportParameter pai = new ReportParameter("p_pai", objParticipAux.p_pai);
                    ReportParameter mae = new ReportParameter("p_mae", objParticipAux.p_mae);
                    ReportParameter profis = new ReportParameter("p_profissao", objParticipAux.p_profi);
                    // Numeric amounts are turned into text with ToString, so any decimal separator
                    // also follows the current culture.
                    ReportParameter remunera = new ReportParameter("p_remunera", objParticipAux.p_orden.ToString());
                    ReportParameter outrasativ = new ReportParameter("p_outrasativ", objParticipAux.p_outativ);
                    ReportParameter outraremunera = new ReportParameter("p_outraremunera", objParticipAux.p_outsalar.ToString());
                    ReportParameter ir = new ReportParameter("p_ir", objParticipAux.p_decir);
                    ReportParameter anoir = new ReportParameter("p_anoir", objParticipAux.p_anoir);
                    ReportParameter civil = new ReportParameter("p_civil", objParticipAux.p_civil);
                    ReportParameter sexo = new ReportParameter("p_sexo", objParticipAux.p_sexo);
                    ReportParameter conjuge = new ReportParameter("p_conjuge", objParticipAux.p_espos);
                    ReportParameter dtnascc = new ReportParameter("p_dtnascc", objParticipAux.p_nasesp.ToShortDateString());
                    ReportParameter rgc = new ReportParameter("p_rgc", objParticipAux.p_conjrg);
                    ReportParameter orgaoc = new ReportParameter("p_orgaoc", objParticipAux.p_conjorge);
                    ReportParameter rgemisc = new ReportParameter("p_rgemisc", objParticipAux.p_conjdtrg.ToShortDateString());
                    ReportParameter cgcc = new ReportParameter("p_cgcc", objParticipAux.p_conjcpf);
                    ReportParameter iec = new ReportParameter("p_iec", objParticipAux.p_conjie);
                    ReportParameter fonec = new ReportParameter("p_fonec", objParticipAux.p_conjfone);
                    ReportParameter profissaoc = new ReportParameter("p_profissaoc", objParticipAux.p_conjprof);
                    ReportParameter remunerac = new ReportParameter("p_remunerac", objParticipAux.p_conjrem.ToString());
                    ReportParameter irc = new ReportParameter("p_irc", objParticipAux.p_conjir);
                    ReportParameter anoirc = new ReportParameter("p_anoirc", objParticipAux.p_conjiran);
                    ReportParameter caixapostal = new ReportParameter("p_caixapostal", objParticipAux.p_cxacob);
                    ReportParameter agencia = new ReportParameter("p_agencia", objParticipAux.p_agcorcob);
                    // Billing address uses the same "street, number" pattern as the main address
                    // above.
                    ReportParameter endcob = new ReportParameter("p_endcob", objParticipAux.p_endcob + ", " + objParticipAux.p_nrcob);
                    ReportParameter complcob = new ReportParameter("p_complcob", objParticipAux.p_complcob);
                    ReportParameter bairrocob = new ReportParameter("p_bairrocob", objParticipAux.p_bairocob);
                    ReportParameter cepcob = new ReportParameter("p_cepcob", objParticipAux.p_cepcob);
                    ReportParameter cidacob = new ReportParameter("p_cidacob", objParticipAux.p_cidcob);
                    ReportParameter obscob = new ReportParameter("p_obscob", objParticipAux.p_obs);
                    // Each parameter is set with its own call. All of them must be in place before
                    // Refresh so the rendered report sees them.
                    rptvRelatorio.LocalReport.SetParameters(img);
                    rptvRelatorio.LocalReport.SetParameters(nomeemp);
                    rptvRelatorio.LocalReport.SetParameters(enderemp);
                    rptvRelatorio.LocalReport.SetParameters(cidaemp);
                    rptvRelatorio.LocalReport.SetParameters(nome);
                    rptvRelatorio.LocalReport.SetParameters(end);
                    rptvRelatorio.LocalReport.SetParameters(compla);
                    rptvRelatorio.LocalReport.SetParameters(cida);
                    rptvRelatorio.LocalReport.SetParameters(fone);
                    rptvRelatorio.LocalReport.SetParameters(email);
                    rptvRelatorio.LocalReport.SetParameters(datanasc);
                    rptvRelatorio.LocalReport.SetParameters(cgc);
                    rptvRelatorio.LocalReport.SetParameters(codigo);
                    rptvRelatorio.LocalReport.SetParameters(bairro);
                    rptvRelatorio.LocalReport.SetParameters(cep);
                    rptvRelatorio.LocalReport.SetParameters(celul);
                    rptvRelatorio.LocalReport.SetParameters(contat);
                    rptvRelatorio.LocalReport.SetParameters(rg);
                    rptvRelatorio.LocalReport.SetParameters(orgao);
                    rptvRelatorio.LocalReport.SetParameters(rgemis);
                    rptvRelatorio.LocalReport.SetParameters(iest);
                    rptvRelatorio.LocalReport.SetParameters(obs);
                    rptvRelatorio.LocalReport.SetParameters(pai);
                    rptvRelatorio.LocalReport.SetParameters(mae);
                    rptvRelatorio.LocalReport.SetParameters(profis);
                    rptvRelatorio.LocalReport.SetParameters(remunera);
                    rptvRelatorio.LocalReport.SetParameters(outrasativ);
                    rptvRelatorio.LocalReport.SetParameters(outraremunera);
                    rptvRelatorio.LocalReport.SetParameters(ir);
                    rptvRelatorio.LocalReport.SetParameters(anoir);
                    rptvRelatorio.LocalReport.SetParameters(civil);
                    rptvRelatorio.LocalReport.SetParameters(sexo);
                    rptvRelatorio.LocalReport.SetParameters(conjuge);
                    rptvRelatorio.LocalReport.SetParameters(dtnascc);
                    rptvRelatorio.LocalReport.SetParameters(rgc);
                    rptvRelatorio.LocalReport.SetParameters(orgaoc);
                    rptvRelatorio.LocalReport.SetParameters(rgemisc);
                    rptvRelatorio.LocalReport.SetParameters(cgcc);
                    rptvRelatorio.LocalReport.SetParameters(iec);
                    rptvRelatorio.LocalReport.SetParameters(fonec);
                    rptvRelatorio.LocalReport.SetParameters(profissaoc);
                    rptvRelatorio.LocalReport.SetParameters(remunerac);
                    rptvRelatorio.LocalReport.SetParameters(irc);
                    rptvRelatorio.LocalReport.SetParameters(anoirc);
                    rptvRelatorio.LocalReport.SetParameters(caixapostal);
                    rptvRelatorio.LocalReport.SetParameters(agencia);
                    rptvRelatorio.LocalReport.SetParameters(endcob);
                    rptvRelatorio.LocalReport.SetParameters(complcob);
                    rptvRelatorio.LocalReport.SetParameters(bairrocob);
                    rptvRelatorio.LocalReport.SetParameters(cepcob);
                    rptvRelatorio.LocalReport.SetParameters(cidacob);
                    rptvRelatorio.LocalReport.SetParameters(obscob);
                    // Instanciar o DataSources
                    ReportDataSource fabricaAuto = new ReportDataSource("dsCompra", objListPartAutorizacompra);
                    ReportDataSource fabricacomer = new ReportDataSource("dsComercial", objListPartReferencias_comercial);
                    ReportDataSource fabricabanco = new ReportDataSource("dsBanco", objListPartReferencias_bancaria);
                    ReportDataSource fabricacomple = new ReportDataSource("dsComplend", objListPartComplende);
                    // Cleared first so that data sources from an earlier call on the same form
                    // instance are not bound alongside these four. The names dsCompra,
                    // dsComercial, dsBanco and dsComplend must match datasets declared in the
                    // report.
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(fabricaAuto);
                    rptvRelatorio.LocalReport.DataSources.Add(fabricacomer);
                    rptvRelatorio.LocalReport.DataSources.Add(fabricabanco);
                    rptvRelatorio.LocalReport.DataSources.Add(fabricacomple);
                    // Refresh renders with the parameters and data above. The base ShowDialog then
                    // blocks until the viewer is closed, and its DialogResult is not passed back
                    // to the caller.
                    rptvRelatorio.LocalReport.Refresh();
                    base.ShowDialog();
                }
                else
                {
                    // Close is called on a form that was never shown, so the caller only sees the
                    // message box.
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
            }
            catch (Exception erro)
            {
                // Logs the full exception text, stack trace included, then shows the same text to
                // the user. The exception is not rethrown, so a caller cannot tell whether the
                // report opened.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds the production order for one production record, using the company record supplied
        /// by the caller. The value of objEmpresa.emp_emissor decides which report layout and which
        /// extra data sources are used.
        /// </summary>
        internal void ShowDialog(CL_Fabric objFabric, CL_Empresa objEmpresa)
        {
            try
            {
                // The report binds data sources to collections, so the single record is wrapped in
                // a one-item list for the dsProducao dataset.
                List<CL_Fabric> objFabriclistaux = new List<CL_Fabric>();
                objFabriclistaux.Add(objFabric);
                // Only an exact, case-sensitive match on this emitter value selects the layout
                // with two composition tables. Any other value, null included, uses the plain
                // production order report.
                if (objEmpresa.emp_emissor == "EXCLUSIVE")
                {
                    List<CL_IndFProduto> objListFicha = new NG_IndFProduto().buscarfichaproduto(objFabric.est_cod, con, 0);
                    // A null result shows an error but then continues with an empty list. The
                    // production order still opens, with empty composition tables.
                    if (objListFicha == null)
                    {
                        MessageBox.Show("Não foi possível listar a ficha de composição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        objListFicha = new List<CL_IndFProduto>();
                    }
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvOrdemProducaoExclusive2.rdlc";
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    List<CL_IndFProduto> lista_aux = new List<CL_IndFProduto>();
                    // Splits the composition rows into two halves for the report's two tables,
                    // copying rows from Count / 2 to the end into lista_aux. With 5 rows, Count /
                    // 2 is 2, so rows 2, 3 and 4 go to lista_aux, and integer division gives the
                    // extra row of an odd count to the second half. With 0 rows the loop does not
                    // run.
                    for (int i = objListFicha.Count / 2; i < objListFicha.Count; i++)
                    {
                        lista_aux.Add(objListFicha.ElementAt(i));
                    }
                    int aux2 = objListFicha.Count / 2;

                    // Truncates objListFicha to its first half: with 5 rows, RemoveRange(2, 3)
                    // leaves rows 0 and 1. The list returned by buscarfichaproduto is changed in
                    // place. The copy above has to run first, or the second half would be lost.
                    objListFicha.RemoveRange(aux2, (objListFicha.Count) - aux2);

                    ReportDataSource fabricaAuto = new ReportDataSource("dsFicha", objListFicha);
                    rptvRelatorio.LocalReport.DataSources.Add(fabricaAuto);
                    ReportDataSource fabricaAuto2 = new ReportDataSource("dsFicha2", lista_aux);
                    rptvRelatorio.LocalReport.DataSources.Add(fabricaAuto2);
                }
                else
                {
                    // This branch only clears the sources. dsProducao is added after the branches
                    // for both layouts.
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvOrdemProducao.rdlc";
                }
                // Instanciar os Parametros
                ReportParameter nomeemp = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // Address, number, city and state are combined into one line. For example, "Rua
                // A", "10", "X" and "Y" give "Rua A 10, X - Y".
                ReportParameter enderemp = new ReportParameter("emp_ende", objEmpresa.emp_ende + " " + objEmpresa.emp_nr + ", " + objEmpresa.emp_cida + " - " + objEmpresa.emp_est);
                // Unlike the customer sheet, the image here is the raw emp_foto value, with no
                // folder or extension added.
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_foto);
                ReportParameter cnpj = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                // Instanciar o DataSources
                ReportDataSource producao = new ReportDataSource("dsProducao", objFabriclistaux);

                // Defaults to an empty string. Only the four CNPJ values compared below get a
                // fixed row of checkbox labels, and any other company prints nothing in the pintor
                // field.
                string pintor = "";
                // Compared by exact string equality, so the stored CNPJ must carry the dots, slash
                // and dash exactly as written here to match.
                if (objEmpresa.emp_cgc == "20.928.092/0001-81")
                {
                    pintor = "(   ) Bruno     (   ) Marcos      (   )";
                }
                else if (objEmpresa.emp_cgc == "20.928.092/0002-62")
                {
                    pintor = "(   ) Tiago   (   ) Caio      (   )";
                }
                else if(objEmpresa.emp_cgc == "39.489.964/0001-80")
                {
                    pintor = "(   ) Renato  (   ) Tiago  (   )";
                }
                else if(objEmpresa.emp_cgc == "41.849.477/0001-23")
                {
                    pintor = "(   ) Paulo Sérgio  (   ) Otávio  (   )";
                }
                string origem = "";
                // Only "P" marks the second checkbox. Any other value, null included, marks the
                // first, so an unknown origin prints as the first option.
                if (objFabric.fb_origem == "P")
                {
                    origem = "(  ) Inicial      ( X ) Pronta";
                }
                else
                {
                    origem = "( X ) Inicial      (   ) Pronta";
                }

                ReportParameter pintor_aux = new ReportParameter("pintor", pintor);
                ReportParameter origemproduto_aux = new ReportParameter("origem", origem);
                // Added after the branch that cleared the sources, so dsProducao is bound in both
                // layouts next to any composition sources.
                rptvRelatorio.LocalReport.DataSources.Add(producao);
                rptvRelatorio.LocalReport.SetParameters(nomeemp);
                rptvRelatorio.LocalReport.SetParameters(img);
                rptvRelatorio.LocalReport.SetParameters(pintor_aux);
                rptvRelatorio.LocalReport.SetParameters(enderemp);
                rptvRelatorio.LocalReport.SetParameters(cnpj);
                rptvRelatorio.LocalReport.SetParameters(origemproduto_aux);
                // Rendering runs only after the layout, every data source and all six parameters
                // are in place.
                rptvRelatorio.LocalReport.Refresh();
                base.ShowDialog();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Lists vehicles from the passed list under a header built from the passed company record.
        /// No company lookup is made here, so a null objEmpresa throws on first use and ends in the
        /// catch block.
        /// </summary>
        internal void ShowDialog(List<CL_VeiculoTransp> objListVeiculo, CL_Empresa objEmpresa)
        {
            try
            {
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVeiculos.rdlc";
                // Instanciar os Parametros
                ReportParameter nomeemp = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // Same one-line address format as the production order.
                ReportParameter enderemp = new ReportParameter("emp_ende", objEmpresa.emp_ende + " " + objEmpresa.emp_nr + ", " + objEmpresa.emp_cida + " - " + objEmpresa.emp_est);
                ReportParameter cnpj = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_foto);
                // Instanciar o DataSources
                ReportDataSource producao = new ReportDataSource("dsVeiculos", objListVeiculo);


                // Cleared before adding, so only dsVeiculos is bound. An empty list renders the
                // report with no rows.
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(producao);
                rptvRelatorio.LocalReport.SetParameters(nomeemp);
                rptvRelatorio.LocalReport.SetParameters(img);
                rptvRelatorio.LocalReport.SetParameters(enderemp);
                rptvRelatorio.LocalReport.SetParameters(cnpj);
                rptvRelatorio.LocalReport.Refresh();
                base.ShowDialog();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds the project sheet for one project. Like the customer sheet, it fetches the
        /// company header data itself and closes with a message when none is found.
        /// </summary>
        internal void ShowDialog(CL_Projeto objProjeto, List<CL_Duprec> objListDuprec, List<CL_Duppag> objListDuppag)
        {
            try
            {
                CL_Empresa empresa = new NG_Empresa().buscaEmpresa(con);
                if (empresa != null)
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvProjeto.rdlc";
                    // Instanciar os Parametros
                    ReportParameter nome = new ReportParameter("emp_nome", empresa.emp_nome);
                    // City, state and phone form one header line. For example, "X", "Y" and "123"
                    // give "X-Y   Telefone: 123".
                    ReportParameter cidafone_emp = new ReportParameter("emp_cida", empresa.emp_cida + "-" + empresa.emp_est + "   Telefone: " + empresa.emp_fone);
                    // Both tax identifiers are prefixed with their labels here, so the report
                    // prints this text as it is.
                    ReportParameter cgcie_emp = new ReportParameter("emp_cgc", "CNPJ: " + empresa.emp_cgc + "  I.E: " + empresa.emp_iscest);
                    ReportParameter img = new ReportParameter("img", empresa.emp_foto);
                    // Wrapped in a one-item list because the dsProjeto dataset needs a collection.
                    List<CL_Projeto> projetoaux = new List<CL_Projeto>();
                    projetoaux.Add(objProjeto);
                    rptvRelatorio.LocalReport.SetParameters(nome);
                    rptvRelatorio.LocalReport.SetParameters(cidafone_emp);
                    rptvRelatorio.LocalReport.SetParameters(cgcie_emp);
                    rptvRelatorio.LocalReport.SetParameters(img);
                    // Here the parameters are set before the data sources are cleared. Clearing
                    // sources does not touch parameters, so this order works as long as both steps
                    // come before Refresh.
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    ReportDataSource producao = new ReportDataSource("dsProjeto", projetoaux);
                    rptvRelatorio.LocalReport.DataSources.Add(producao);
                    rptvRelatorio.LocalReport.Refresh();
                    base.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
