/*
 * Fills the embedded RDLC report of the form's rptvRelatorio viewer and either shows the form
 * modally or prints it, with one ShowDialog overload per report: cards, duplicate commissions,
 * payables statement, visits, exchange label, negotiation commissions and weapon registration.
 * Each overload picks the report resource, builds ReportParameter values from company and record
 * objects, mostly replaces the viewer's data sources with a single named list, calls Refresh and
 * then opens the form. The viewer belongs to the form instance, so a second call on the same
 * instance reloads it. Any exception is passed to NG_Funcoes.gravaErro and shown in a message box;
 * some overloads pass the form's con field and others a con argument.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using Microsoft.Reporting.WinForms;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Card report: unlike the other overloads, it reads the company itself through NG_Empresa
        /// using the form's con field instead of taking it from the caller.
        /// </summary>
        internal void ShowDialog(List<CL_Cartao> objListCartao)
        {
            try
            {
                NG_Empresa objEmpresa = new NG_Empresa();
                CL_Empresa objEmp = objEmpresa.buscaEmpresa(con);
                // A null company stops here: an error message is shown and the report is neither
                // filled nor displayed.
                if (objEmp != null)
                {
                    //Carrega o Relatorio
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvCartao.rdlc";

                    ReportParameter rpEmpresa = new ReportParameter("emp_nome", objEmp.emp_nome);
                    ReportParameter rpImg = new ReportParameter("img", objEmp.emp_foto);
                    // The name "dsCartao" must match the dataset name declared in the RDLC, or the
                    // report finds no rows for it.
                    ReportDataSource objDskNf = new ReportDataSource("dsCartao", objListCartao);
                    // Clearing first leaves only this list bound, dropping any data source left on
                    // the viewer by an earlier call on the same form.
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(objDskNf);
                    rptvRelatorio.LocalReport.SetParameters(rpEmpresa);
                    rptvRelatorio.LocalReport.SetParameters(rpImg);
                    rptvRelatorio.LocalReport.Refresh();
                    // Opens the form modally and returns only after the user closes it; the
                    // DialogResult is discarded.
                    base.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Close is reached without the form having been shown modally by this method.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Logged with the form's con field, the same connection used for the company
                // lookup.
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Duplicate-commission report: the caller supplies the company, the period text and the
        /// connection string, and objEmpresa is read without a null check, so a null value ends up
        /// in the catch below.
        /// </summary>
        internal void ShowDialog(List<CL_Duprec> objListDuprec, CL_Empresa objEmpresa, string wperiodo, string con)
        {
            try
            {
                //Carrega o Relatorio
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvComisDupSimpli.rdlc";

                ReportParameter rpEmpresa = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_foto);
                // wperiodo is passed through as already formatted text; no dates are parsed here.
                ReportParameter rpPeriodo = new ReportParameter("periodo", wperiodo);

                // Here parameters are set before the data source, the reverse of the card
                // overload; both orders finish before Refresh.
                rptvRelatorio.LocalReport.SetParameters(rpEmpresa);
                rptvRelatorio.LocalReport.SetParameters(rpImg);
                rptvRelatorio.LocalReport.SetParameters(rpPeriodo);

                ReportDataSource objDskNf = new ReportDataSource("dsDuprec", objListDuprec);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(objDskNf);
                rptvRelatorio.LocalReport.Refresh();
                base.ShowDialog();
            }
            catch (Exception ex)
            {
                // Logs with the con argument, not the form's field.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Payables statement for one participant: the overdue and upcoming totals are computed by
        /// the caller and only formatted here.
        /// </summary>
        internal void ShowDialog(CL_Empresa objEmpresa, List<CL_Duppag> objListDuppag, CL_Particip objParticip, double vencido, double vencer, string con)
        {
            try
            {
                //Carrega o Relatorio
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvExtratoCtasPagar.rdlc";

                ReportParameter rpEmpresa = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter emp_fone = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                ReportParameter p_nome = new ReportParameter("p_nome", objParticip.p_nome);
                ReportParameter p_fone = new ReportParameter("p_fone", objParticip.p_fone);
                ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_foto);
                // double.ToString() uses the current culture, so 1234.5 becomes "1234,5" under
                // pt-BR and "1234.5" under an invariant culture.
                ReportParameter vencidos = new ReportParameter("totvencido", vencido.ToString());
                ReportParameter avencer = new ReportParameter("totvencer", vencer.ToString());

                rptvRelatorio.LocalReport.SetParameters(rpEmpresa);
                rptvRelatorio.LocalReport.SetParameters(emp_fone);
                rptvRelatorio.LocalReport.SetParameters(p_nome);
                rptvRelatorio.LocalReport.SetParameters(p_fone);
                rptvRelatorio.LocalReport.SetParameters(rpImg);
                rptvRelatorio.LocalReport.SetParameters(vencidos);
                rptvRelatorio.LocalReport.SetParameters(avencer);

                // The payable rows are bound under "dsDuppag", replacing whatever list the viewer
                // held.
                ReportDataSource objDskNf = new ReportDataSource("dsDuppag", objListDuppag);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(objDskNf);
                rptvRelatorio.LocalReport.Refresh();
                base.ShowDialog();
            }
            catch (Exception ex)
            {
                // Logs with the con argument passed by the caller.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Visit report; modelo only changes the title parameter, while the visit list is bound
        /// unchanged.
        /// </summary>
        internal void ShowDialog(List<CL_Visita> objListVisita, CL_Empresa objEmpresa, string dataI, string dataF, string modelo, string con)
        {
            try
            {
                //Carrega o Relatorio
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVisitas.rdlc";

                ReportParameter rpEmpresa = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // The two dates are joined as given, so "01/02" and "28/02" yield "01/02 à 28/02".
                ReportParameter periodo = new ReportParameter("periodo", dataI + " à " + dataF);
                ReportParameter titulo = null;
                if (modelo == "S")
                {
                    titulo = new ReportParameter("titulo", "Todos os Movimentos");
                }
                else
                {
                    titulo = new ReportParameter("titulo", "Revisita");
                }
                ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_foto);

                rptvRelatorio.LocalReport.SetParameters(rpEmpresa);
                rptvRelatorio.LocalReport.SetParameters(periodo);
                rptvRelatorio.LocalReport.SetParameters(titulo);
                rptvRelatorio.LocalReport.SetParameters(rpImg);

                ReportDataSource objDskNf = new ReportDataSource("dsVisita", objListVisita);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(objDskNf);
                rptvRelatorio.LocalReport.Refresh();
                base.ShowDialog();
            }
            catch (Exception ex)
            {
                // Logs with the con argument passed by the caller.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Exchange label: it prints qtdeVias copies through AutoPrintCls and never opens the form.
        /// </summary>
        internal void ShowDialog(CL_Movnf objMovnf, CL_Empresa objEmpresa, int qtdeVias)
        {
            try
            {
                // LocalReport refuses images loaded from external paths unless this is enabled,
                // and the img parameter below is a file path.
                rptvRelatorio.LocalReport.EnableExternalImages = true;
                //Carrega o Relatorio
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvEtiquetaTroca.rdlc";

                ReportParameter rpEmpresa = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr);
                ReportParameter emp_fone = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                // A note 123 in series "1" yields "123 - Série: 1".
                ReportParameter nf_nota = new ReportParameter("nf_nota", objMovnf.nf_nota.ToString() + " - Série: " + objMovnf.nf_serie);
                // ToShortDateString follows the current culture's short date pattern.
                ReportParameter nf_data = new ReportParameter("nf_data", objMovnf.nf_data.ToShortDateString());
                // The image path is built as folder + "DORLANEX\" + photo + ".jpg", so emp_pasta
                // needs a trailing backslash. For example, "C:\Sis\" with photo "logo" gives
                // "C:\Sis\DORLANEX\logo.jpg".
                ReportParameter rpImg = new ReportParameter("img", objEmpresa.emp_pasta + @"DORLANEX\" + objEmpresa.emp_foto + ".jpg");

                // No ReportDataSource is set in this overload, so whatever data sources the viewer
                // already holds stay attached.
                rptvRelatorio.LocalReport.SetParameters(nf_nota);
                rptvRelatorio.LocalReport.SetParameters(emp_fone);
                rptvRelatorio.LocalReport.SetParameters(emp_ende);
                rptvRelatorio.LocalReport.SetParameters(rpEmpresa);
                rptvRelatorio.LocalReport.SetParameters(nf_data);
                rptvRelatorio.LocalReport.SetParameters(rpImg);
                rptvRelatorio.LocalReport.Refresh();

                // A qtdeVias of zero or less prints nothing and raises no error; 3 sends three
                // separate print jobs.
                for (int i = 0; i < qtdeVias; i++)
                {
                    // Each copy gets a new AutoPrintCls over the same refreshed LocalReport, so
                    // all copies carry identical parameters.
                    AutoPrintCls impressao = new AutoPrintCls(rptvRelatorio.LocalReport);
                    impressao.Print();
                }
            }
            catch (Exception ex)
            {
                // Logs with the form's con field, since this overload takes no connection
                // argument.
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Negotiation commission report for one salesperson; the negotiated value, balance and
        /// commission arrive precomputed from the caller.
        /// </summary>
        internal void ShowDialog(List<CL_Pedido> objListPedido, CL_Convenio objVend, CL_Empresa objEmpresa, double wvlrNeg, double wsaldo, double wcomis, string wperiodo)
        {
            try
            {
                //Carrega o Relatorio
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvComisNeg.rdlc";

                ReportParameter rpEmpresa = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // The pieces are glued with fixed separators, so empty fields still leave their
                // commas, for example "Rua A, 10 , Centro, Cidade, SP" when the complement is
                // empty.
                ReportParameter rpEmp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " " + objEmpresa.emp_comend + ", " + objEmpresa.emp_bairro + ", " + objEmpresa.emp_cida + ", " + objEmpresa.emp_est);
                // The ten spaces between CEP and phone are part of the text the report prints.
                ReportParameter rpCep_Tel = new ReportParameter("emp_cep", "CEP: " + objEmpresa.emp_cep + "          Fone:" + objEmpresa.emp_fone);
                ReportParameter rpCon_nome = new ReportParameter("con_nome", objVend.con_codnome);
                // The three amounts are converted with the current culture, so the decimal
                // separator depends on the machine's settings.
                ReportParameter rpVlrNeg = new ReportParameter("vlrneg", wvlrNeg.ToString());
                ReportParameter rpSaldo = new ReportParameter("saldo", wsaldo.ToString());
                ReportParameter rpComissao = new ReportParameter("comissao", wcomis.ToString());
                ReportParameter rpPeriodo = new ReportParameter("periodo", wperiodo);
                // An empty photo name falls back to "DORLANEX". A null photo is not replaced,
                // because only the empty string is compared.
                var emp_foto = objEmpresa.emp_foto == "" ? "DORLANEX" : objEmpresa.emp_foto;
                ReportParameter rpImg = new ReportParameter("img", emp_foto);

                ReportDataSource objDskNeg = new ReportDataSource("dsNeg", objListPedido);

                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(objDskNeg);
                rptvRelatorio.LocalReport.SetParameters(rpCon_nome);
                rptvRelatorio.LocalReport.SetParameters(rpCep_Tel);
                rptvRelatorio.LocalReport.SetParameters(rpEmp_ende);
                rptvRelatorio.LocalReport.SetParameters(rpEmpresa);
                rptvRelatorio.LocalReport.SetParameters(rpPeriodo);
                rptvRelatorio.LocalReport.SetParameters(rpVlrNeg);
                rptvRelatorio.LocalReport.SetParameters(rpSaldo);
                rptvRelatorio.LocalReport.SetParameters(rpComissao);
                rptvRelatorio.LocalReport.SetParameters(rpImg);
                rptvRelatorio.LocalReport.Refresh();
                base.ShowDialog();
            }
            catch (Exception ex)
            {
                // With no con parameter in this overload, this is the form's con field.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Weapon registration form: each parameter is set right after it is created, mixing
        /// participant, weapon, note and company data.
        /// </summary>
        internal void ShowDialog(CL_Particip objParticip, long nf_nota, DateTime nf_data, CL_Arma objArma, string autorizacao, CL_Empresa objEmpresa)
        {
            try
            {
                //Carrega o Relatório
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvRegistroArma.rdlc";
                ReportParameter parmNome = new ReportParameter("nome", objParticip.p_nome);
                rptvRelatorio.LocalReport.SetParameters(parmNome);
                ReportParameter parmIdent = new ReportParameter("identidade", objParticip.p_ident);
                rptvRelatorio.LocalReport.SetParameters(parmIdent);
                ReportParameter parmEnde = new ReportParameter("ende", objParticip.p_ende);
                rptvRelatorio.LocalReport.SetParameters(parmEnde);
                ReportParameter parmNr = new ReportParameter("nr", objParticip.p_nr);
                rptvRelatorio.LocalReport.SetParameters(parmNr);
                ReportParameter parmBairro = new ReportParameter("bairro", objParticip.p_bairro);
                rptvRelatorio.LocalReport.SetParameters(parmBairro);
                ReportParameter parmCida = new ReportParameter("cida", objParticip.p_cida);
                rptvRelatorio.LocalReport.SetParameters(parmCida);
                ReportParameter parmEst = new ReportParameter("est", objParticip.p_est);
                rptvRelatorio.LocalReport.SetParameters(parmEst);
                // A default DateTime prints as "01/01/0001" in a day/month/year or month/day/year
                // short date, and that text is taken to mean no birth date, giving an empty
                // parameter.
                ReportParameter parmNasc = new ReportParameter("nasc", objParticip.p_nasc.ToShortDateString() == "01/01/0001" ? "" : objParticip.p_nasc.ToShortDateString());
                rptvRelatorio.LocalReport.SetParameters(parmNasc);
                // The code letter is replaced inside the caller's CL_Particip object, so after
                // this call p_civil holds the full word; passing the same object again maps that
                // word to an empty string, because only the single letters are matched.
                if (objParticip.p_civil == "C")
                {
                    objParticip.p_civil = "CASADO";
                }
                else if (objParticip.p_civil == "S")
                {
                    objParticip.p_civil = "SOLTEIRO";
                }
                else if (objParticip.p_civil == "D")
                {
                    objParticip.p_civil = "DIVORCIADO";
                }
                else if (objParticip.p_civil == "X")
                {
                    objParticip.p_civil = "SEPARADO";
                }
                else if (objParticip.p_civil == "U")
                {
                    objParticip.p_civil = "UNIÃO ESTÁVEL";
                }
                else if (objParticip.p_civil == "V")
                {
                    objParticip.p_civil = "VIÚVO";
                }
                else
                {
                    // Any unlisted code, null included, prints as an empty marital status.
                    objParticip.p_civil = "";
                }
                ReportParameter parmCivil = new ReportParameter("estcivil", objParticip.p_civil);
                rptvRelatorio.LocalReport.SetParameters(parmCivil);
                ReportParameter parmPai = new ReportParameter("pai", objParticip.p_pai);
                rptvRelatorio.LocalReport.SetParameters(parmPai);
                ReportParameter parmMae = new ReportParameter("mae", objParticip.p_mae);
                rptvRelatorio.LocalReport.SetParameters(parmMae);
                ReportParameter parmEspecie = new ReportParameter("especie", objArma.a_especie);
                rptvRelatorio.LocalReport.SetParameters(parmEspecie);
                ReportParameter parmArma = new ReportParameter("narma", objArma.a_nrarma);
                rptvRelatorio.LocalReport.SetParameters(parmArma);
                ReportParameter parmFab = new ReportParameter("fabricacao", objArma.a_origem);
                rptvRelatorio.LocalReport.SetParameters(parmFab);
                ReportParameter parmCalibre = new ReportParameter("calibre", objArma.a_calibre);
                rptvRelatorio.LocalReport.SetParameters(parmCalibre);
                ReportParameter parmMarca = new ReportParameter("marca", objArma.a_marca);
                rptvRelatorio.LocalReport.SetParameters(parmMarca);
                // a_qtdcano is the only weapon field converted with ToString here; the others are
                // passed as they are.
                ReportParameter parmCano = new ReportParameter("cano", objArma.a_qtdcano.ToString());
                rptvRelatorio.LocalReport.SetParameters(parmCano);
                ReportParameter parmAcabamento = new ReportParameter("acab", objArma.a_acabam);
                rptvRelatorio.LocalReport.SetParameters(parmAcabamento);
                ReportParameter parmIt = new ReportParameter("it", objArma.a_it);
                rptvRelatorio.LocalReport.SetParameters(parmIt);
                ReportParameter parmCabo = new ReportParameter("cabo", objArma.a_cabo);
                rptvRelatorio.LocalReport.SetParameters(parmCabo);
                ReportParameter parmSist = new ReportParameter("sistema", objArma.a_funcion);
                rptvRelatorio.LocalReport.SetParameters(parmSist);
                ReportParameter parmNota = new ReportParameter("nota", nf_nota.ToString());
                rptvRelatorio.LocalReport.SetParameters(parmNota);
                ReportParameter parmProf = new ReportParameter("profissao", objParticip.p_profi);
                rptvRelatorio.LocalReport.SetParameters(parmProf);
                // Removing "00:00:00" and trimming keeps only the date part of a value that
                // carries a midnight time; a_dtaexp is already a string, while a_validade is
                // converted first.
                ReportParameter parmAutoriz = new ReportParameter("despacho", autorizacao + ", REGISTRO:" + objArma.a_registro + ", ORGÃO EXPEDIDOR: " + objArma.a_orgexp + ", DATA EXPEDIÇÃO: " + objArma.a_dtaexp.Replace("00:00:00", "").Trim() + ", DATA VALIDADE: " + objArma.a_validade.ToString().Replace("00:00:00", "").Trim() + ", SINARM: " + objArma.a_sinarm);
                rptvRelatorio.LocalReport.SetParameters(parmAutoriz);
                // Only the code "1058" yields "BRASILEIRO"; any other value, including null or
                // empty, yields "ESTRANGEIRO".
                ReportParameter parmNacionalidade = new ReportParameter("nacionalidade", objParticip.p_pais == "1058" ? "BRASILEIRO" : "ESTRANGEIRO");
                rptvRelatorio.LocalReport.SetParameters(parmNacionalidade);
                // The month name comes from the current culture and is uppercased, so day 5 of
                // March under pt-BR gives "<city>, 5, de MARÇO de " followed by the year.
                ReportParameter parmData = new ReportParameter("data", objEmpresa.emp_cida + ", " + nf_data.Day.ToString() + ", de " + nf_data.ToString("MMMM").ToUpper() + " de " + nf_data.Year);
                rptvRelatorio.LocalReport.SetParameters(parmData);
                // Age stays 0 when no birth date was recognised by the same "01/01/0001" test as
                // above.
                int idade = 0;
                if (objParticip.p_nasc.ToShortDateString() != "01/01/0001")
                {
                    // Starts from the difference in years, which is one too high if this year's
                    // birthday is still ahead.
                    idade = DateTime.Now.Year - objParticip.p_nasc.Year;
                    // If the birthday shifted by that many years falls after today, it has not
                    // come yet: a difference of 30 with the birthday later this year becomes 29.
                    if (DateTime.Now.Date < objParticip.p_nasc.Date.AddYears(idade))
                    {
                        idade--;
                    }
                }
                ReportParameter parmIdade = new ReportParameter("idade", idade.ToString());
                rptvRelatorio.LocalReport.SetParameters(parmIdade);

                // The naturalness parameter uses the same city field as the address, p_cida.
                ReportParameter parmNatural = new ReportParameter("natural", objParticip.p_cida);
                rptvRelatorio.LocalReport.SetParameters(parmNatural);
                rptvRelatorio.LocalReport.Refresh();
                base.ShowDialog();
            }
            catch (Exception ex)
            {
                // Logs with the form's con field, since this overload takes no connection
                // argument.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
