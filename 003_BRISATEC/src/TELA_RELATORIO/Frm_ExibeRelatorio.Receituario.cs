/*
 * Fills the form's report viewer with one of several embedded RDLC layouts and then shows it
 * modally or sends it to the printer. There is a two-sided prescription form, a rental contract
 * and a payment receipt. Every overload works on the same shared object,
 * rptvRelatorio.LocalReport. Each one sets ReportEmbeddedResource first, then sets the parameters
 * and data sources that the chosen layout declares, calls Refresh, and only then displays or
 * prints. Any exception is logged through NG_Funcoes.gravaErro with the connection string and also
 * shown in full in an error message box, so callers never see it thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using Microsoft.Reporting.WinForms;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Prints one side of a prescription. When lado is "F" it uses the front layout with the
        /// client, owner and item list. Any other value selects the back layout, which gets only
        /// the shared technician and company parameters. The client parameters and the data source
        /// are not set on that path, and objParticip and objListReceita are not read there.
        /// </summary>
        internal void ShowDialog(string lado, CL_Empresa objEmpresa, CL_Movnf objMovnf, CL_Receituario objReceita, List<CL_Receituario> objListReceita, CL_Particip objParticip)
        {
            try
            {
                // The comparison is case-sensitive and exact, so "f" or null also falls through to
                // the back layout.
                if (lado == "F")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvReceituarioFrente.rdlc";

                    ReportParameter param_p_nome = new ReportParameter("clinome", objParticip.p_nome);
                    // Street and number are joined with a comma, so the street "Rua A" with number
                    // "10" becomes "Rua A, 10".
                    ReportParameter param_p_ende = new ReportParameter("cliende", objParticip.p_ende + ", " + objParticip.p_nr);
                    ReportParameter param_p_cida = new ReportParameter("clicida", objParticip.p_cida);
                    ReportParameter param_proprie = new ReportParameter("proprie", objReceita.r_proprie);

                    ReportDataSource dsReceita = null;

                    // The front layout expects exactly three rows, so both branches pad the list
                    // with blank CL_Receituario objects. A caller's list of one item gets two
                    // blanks appended, and those blanks stay in the caller's list after this
                    // returns. A list that already has three or more items is left as it is.
                    if (objListReceita != null)
                    {
                        while (objListReceita.Count < 3)
                        {
                            CL_Receituario obj = new CL_Receituario();
                            objListReceita.Add(obj);
                        }

                        dsReceita = new ReportDataSource("dsReceita", objListReceita);
                    }
                    else
                    {
                        // With no list given, the single objReceita becomes the first row and is
                        // followed by two blank rows.
                        objListReceita = new List<CL_Receituario>();
                        objListReceita.Add(objReceita);

                        while (objListReceita.Count < 3)
                        {
                            CL_Receituario obj = new CL_Receituario();
                            objListReceita.Add(obj);
                        }

                        dsReceita = new ReportDataSource("dsReceita", objListReceita);
                    }

                    this.rptvRelatorio.LocalReport.SetParameters(param_p_nome);
                    this.rptvRelatorio.LocalReport.SetParameters(param_p_ende);
                    this.rptvRelatorio.LocalReport.SetParameters(param_p_cida);
                    this.rptvRelatorio.LocalReport.SetParameters(param_proprie);
                    // This adds to DataSources without clearing it first, so the form is expected
                    // to be fresh, with no earlier data source named "dsReceita".
                    this.rptvRelatorio.LocalReport.DataSources.Add(dsReceita);
                }
                else
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvReceituarioVerso.rdlc";
                }

                // These parameters apply to both sides. Each name must match a parameter declared
                // in whichever RDLC was selected above, or SetParameters throws and the catch
                // block reports the error.
                ReportParameter param_emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_tecnic);
                ReportParameter param_emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_endtec);
                // The CPF and the CREA registration share one parameter, joined by a run of spaces
                // into a single text line.
                ReportParameter param_emp_cgc = new ReportParameter("emp_cgc", "CPF: " + objEmpresa.emp_cpftec + "       Registro no CREA: " + objEmpresa.emp_crea);
                ReportParameter param_emp_fone = new ReportParameter("emp_fone", "Telefone: " + objEmpresa.emp_fone);
                ReportParameter param_emp_cida = new ReportParameter("emp_cida", objEmpresa.emp_cida + " - " + objEmpresa.emp_est + " - CEP: " + objEmpresa.emp_cep);
                ReportParameter param_numero = new ReportParameter("numero", objReceita.r_numero.ToString());
                ReportParameter param_serrei = new ReportParameter("serrei", objReceita.r_serie);
                ReportParameter param_art = new ReportParameter("art", objEmpresa.emp_relrcb.ToString());
                // The date part is formatted with ToShortDateString, so its layout follows the
                // current thread culture.
                ReportParameter param_localdata = new ReportParameter("localdata", objEmpresa.emp_cida + ", " + objReceita.r_data.ToShortDateString());
                ReportParameter param_crea = new ReportParameter("crea", objEmpresa.emp_crea);
                ReportParameter param_cpf = new ReportParameter("cpf", objEmpresa.emp_cpftec);

                this.rptvRelatorio.LocalReport.SetParameters(param_emp_nome);
                this.rptvRelatorio.LocalReport.SetParameters(param_emp_ende);
                this.rptvRelatorio.LocalReport.SetParameters(param_emp_cgc);
                this.rptvRelatorio.LocalReport.SetParameters(param_emp_fone);
                this.rptvRelatorio.LocalReport.SetParameters(param_emp_cida);
                this.rptvRelatorio.LocalReport.SetParameters(param_numero);
                this.rptvRelatorio.LocalReport.SetParameters(param_serrei);
                this.rptvRelatorio.LocalReport.SetParameters(param_art);
                this.rptvRelatorio.LocalReport.SetParameters(param_localdata);
                this.rptvRelatorio.LocalReport.SetParameters(param_crea);
                this.rptvRelatorio.LocalReport.SetParameters(param_cpf);

                // Refresh renders the report with the parameters set so far. It must run before
                // the modal Form.ShowDialog call below, which blocks until the user closes the
                // viewer.
                this.rptvRelatorio.LocalReport.Refresh();
                this.ShowDialog();
            }
            catch (Exception e)
            {
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Renders the rental contract. The free-text blocks arrive already built, the clauses are
        /// merged into one rich-text parameter, and a list of signers is built for the "locadores"
        /// data source. The window title for export is set from idLocacao.
        /// </summary>
        internal void ShowDialog(string cabecalho, string infofiador, string infoImovel, string infoLocador, string infoLocatario, string fiador, string locador, string locatario,
            List<CL_Clausula> objListClausula, CL_Empresa objEmpresa, string locador1, string locador2, string locatario1, string locatario2, List<CL_Particip> objListFiador, string testemunha1,
            string testemunha2, string cpftest1, string cpftest2, int idLocacao)
        {
            try
            {
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvContratoAluguel.rdlc";
                // An empty photo name is replaced by a fixed default before it goes to the "img"
                // parameter. This writes back into the caller's CL_Empresa, and a null emp_foto is
                // not replaced.
                objEmpresa.emp_foto = objEmpresa.emp_foto == "" ? "DORLANEX" : objEmpresa.emp_foto;

                // Joins street, number, complement, district, city and phone into one line. Empty
                // fields still leave their separators and labels in the text.
                ReportParameter param_emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + " nº " + objEmpresa.emp_nr + " " + objEmpresa.emp_comend + " - Bairro " + objEmpresa.emp_bairro + " - " +
                                                                                        objEmpresa.emp_cida + " - Fone " + objEmpresa.emp_fone);

                ReportParameter param_emp_email = new ReportParameter("emp_email", objEmpresa.emp_site + " / " + objEmpresa.emp_email);
                ReportParameter param_img = new ReportParameter("img", objEmpresa.emp_foto);
                ReportParameter param_cabecalho = new ReportParameter("cabecalho", cabecalho);
                ReportParameter param_locador = new ReportParameter("locador", locador);
                ReportParameter param_infoLocador = new ReportParameter("infolocador", infoLocador);
                ReportParameter param_locatario = new ReportParameter("locatario", locatario);
                ReportParameter param_infoLocatario = new ReportParameter("infolocatario", infoLocatario);
                ReportParameter param_fiador = new ReportParameter("fianca", fiador);
                ReportParameter param_infoFiador = new ReportParameter("infoFianca", infofiador);
                ReportParameter param_infoImovel = new ReportParameter("infoimovel", infoImovel);

                // Collects everyone who signs the contract. Each entry carries only a name in
                // p_nome and a role label in p_fantas. The order is landlords, then tenants, then
                // guarantors, and the report receives that order.
                List<CL_Particip> objListLocadores = new List<CL_Particip>();
                CL_Particip objParticip = null;

                // A landlord or tenant name that is null or empty is skipped, so the list may hold
                // anywhere from zero to four of these entries before the guarantors are added.
                if (locador1 != null && locador1 != "")
                {
                    objParticip = new CL_Particip();
                    objParticip.p_nome = locador1;
                    objParticip.p_fantas = "LOCADOR";
                    objListLocadores.Add(objParticip);
                }

                if (locador2 != null && locador2 != "")
                {
                    objParticip = new CL_Particip();
                    objParticip.p_nome = locador2;
                    objParticip.p_fantas = "LOCADOR";
                    objListLocadores.Add(objParticip);
                }

                if (locatario1 != null && locatario1 != "")
                {
                    objParticip = new CL_Particip();
                    objParticip.p_nome = locatario1;
                    objParticip.p_fantas = "LOCATÁRIO";
                    objListLocadores.Add(objParticip);
                }

                if (locatario2 != null && locatario2 != "")
                {
                    objParticip = new CL_Particip();
                    objParticip.p_nome = locatario2;
                    objParticip.p_fantas = "LOCATÁRIO";
                    objListLocadores.Add(objParticip);
                }

                // Only the guarantors' names are copied into new objects. The caller's CL_Particip
                // instances are not changed and are not bound directly.
                if (objListFiador != null && objListFiador.Count > 0)
                {
                    foreach (CL_Particip obj in objListFiador)
                    {
                        objParticip = new CL_Particip();
                        objParticip.p_nome = obj.p_nome;
                        objParticip.p_fantas = "FIADOR";
                        objListLocadores.Add(objParticip);
                    }
                }

                ReportParameter param_testemunha1 = new ReportParameter("testemunha1", testemunha1);
                ReportParameter param_testemunha2 = new ReportParameter("testemunha2", testemunha2);
                ReportParameter param_cpftest1 = new ReportParameter("cpftest1", cpftest1);
                ReportParameter param_cpftest2 = new ReportParameter("cpftest2", cpftest2);
                // Builds the place and date line from the current clock. The result is the city, a
                // comma, the day number, " de ", the month name returned by NG_Funcoes.escreve_mes
                // for today's short date, " de ", and the year.
                ReportParameter param_data_rel = new ReportParameter("data_rel", objEmpresa.emp_cida + ", " + DateTime.Now.Day + " de " + NG_Funcoes.escreve_mes(DateTime.Now.ToShortDateString()) + " de " + DateTime.Now.Year);

                // Only clauses with c_usa set are included, in list order. When c_paragrafo is
                // empty the heading is the clause description, otherwise it is the paragraph
                // description. A used clause with heading "PRAZO" and text "12 meses" adds
                // "<b>PRAZO:</b> 12 meses<br><br>", which the report textbox must render as HTML
                // markup. A null objListClausula makes the foreach throw into the catch block.
                string bodyString = "";
                foreach (CL_Clausula objClausula in objListClausula)
                {
                    if (objClausula.c_usa)
                    {
                        if (objClausula.c_paragrafo == "")
                        {
                            // The string is built by repeated concatenation, one step per clause.
                            bodyString = bodyString + ("<b>" + objClausula.c_descclausula + ":</b> " + objClausula.c_descricao + "<br><br>");
                        }
                        else
                        {
                            bodyString = bodyString + ("<b>" + objClausula.c_descparagrafo + ":</b> " + objClausula.c_descricao + "<br><br>");
                        }
                    }
                }

                ReportParameter param_clausula = new ReportParameter("clausulas", bodyString);
                ReportDataSource ds = new ReportDataSource("locadores", objListLocadores);

                this.rptvRelatorio.LocalReport.SetParameters(param_clausula);
                this.rptvRelatorio.LocalReport.SetParameters(param_data_rel);
                this.rptvRelatorio.LocalReport.SetParameters(param_emp_ende);
                this.rptvRelatorio.LocalReport.SetParameters(param_emp_email);
                this.rptvRelatorio.LocalReport.SetParameters(param_img);
                this.rptvRelatorio.LocalReport.SetParameters(param_cabecalho);
                this.rptvRelatorio.LocalReport.SetParameters(param_locador);
                this.rptvRelatorio.LocalReport.SetParameters(param_infoLocador);
                this.rptvRelatorio.LocalReport.SetParameters(param_locatario);
                this.rptvRelatorio.LocalReport.SetParameters(param_infoLocatario);
                this.rptvRelatorio.LocalReport.SetParameters(param_fiador);
                this.rptvRelatorio.LocalReport.SetParameters(param_infoFiador);
                this.rptvRelatorio.LocalReport.SetParameters(param_infoImovel);
                this.rptvRelatorio.LocalReport.SetParameters(param_testemunha1);
                this.rptvRelatorio.LocalReport.SetParameters(param_testemunha2);
                this.rptvRelatorio.LocalReport.SetParameters(param_cpftest1);
                this.rptvRelatorio.LocalReport.SetParameters(param_cpftest2);
                // Clearing first ensures that "locadores" is the only data source bound to this
                // layout.
                this.rptvRelatorio.LocalReport.DataSources.Clear();
                this.rptvRelatorio.LocalReport.DataSources.Add(ds);
                // DisplayName becomes the suggested file name when the viewer exports. For
                // example, idLocacao 42 gives "Contrato_Locacao_42_".
                this.rptvRelatorio.LocalReport.DisplayName = "Contrato_Locacao_" + idLocacao + "_";
                this.rptvRelatorio.LocalReport.Refresh();
                this.ShowDialog();
            }
            catch (Exception e)
            {
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prints a receipt for one or more receivable installments. The client is looked up from
        /// the first installment, and the installments marked to receive are bound as rows. The
        /// layout is either non-fiscal or common, depending on the company's p_modrecib setting.
        /// Here con is the parameter passed in, so both the lookups and the error log use it.
        /// </summary>
        internal void ShowDialog(List<CL_Duprec> objListDuprec, CL_ReciboDupl objRecibo, CL_Empresa objEmpresa, double valorImprimir, string u_email, string con)
        {
            try
            {
                CL_Duprec objDuprec = new CL_Duprec();
                // The client code of the first element stands for the whole list, so every
                // installment is assumed to belong to the same client.
                objDuprec = objListDuprec.ElementAt(0);
                CL_Particip objParticip = new NG_Particip().buscaParticip(objDuprec.dup_codcli.ToString(), con);

                // When no participant is found, nothing is rendered and no message is shown. The
                // method simply ends.
                if (objParticip != null)
                {
                    if (objListDuprec != null && objListDuprec.Count > 0)
                    {
                        List<CL_Duprec> objListDuprecReceb = new List<CL_Duprec>();

                        // Only installments with dup_receber true become report rows. If none are
                        // flagged, the report is still shown, but with an empty "dsTitulo".
                        foreach (var duprec in objListDuprec)
                        {
                            if (duprec.dup_receber == true)
                            {
                                objListDuprecReceb.Add(duprec);
                            }
                        }

                        string descJuros = "";

                        // The label follows the sign of r_vlrjur. A positive value is shown as
                        // interest, a negative one as a discount, and zero gets the combined
                        // label.
                        if (objRecibo.r_vlrjur > 0)
                        {
                            descJuros = "Valor Juros:";
                        }
                        else if (objRecibo.r_vlrjur < 0)
                        {
                            descJuros = "Valor Desconto:";
                        }
                        else
                        {
                            descJuros = "Valor Juros / Desconto:";
                        }

                        // A zero valorImprimir means "use the receipt total". A caller passing 0
                        // with r_vlrtot 150 prints 150, while passing 80 prints 80 whatever the
                        // total is.
                        valorImprimir = valorImprimir == 0 ? objRecibo.r_vlrtot : valorImprimir;

                        //NÃO FISCAL
                        if (objEmpresa.parametros.p_modrecib == "N")
                        {
                            // The non-fiscal layout loads the logo from a file path, which the
                            // viewer only allows once EnableExternalImages is true.
                            rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvReciboNaoFiscal.rdlc";
                            rptvRelatorio.LocalReport.EnableExternalImages = true;
                            // The path is the company folder, then the "dorlanex" subfolder, then
                            // the photo name with ".jpg". This assumes emp_pasta already ends with
                            // a separator.
                            ReportParameter param_img = new ReportParameter("img", objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg");
                            this.rptvRelatorio.LocalReport.SetParameters(param_img);

                            List<CL_PagamentoNota> objListPgto = new NG_PagamentoNota().buscaPgtoRecibo(objRecibo.r_codigo, con);

                            // A null payment list shows an error but still continues. The receipt
                            // is rendered without the "dsPgto" source, which the layout may need.
                            if (objListPgto != null)
                            {
                                ReportDataSource dsPgto = new ReportDataSource("dsPgto", objListPgto);
                                this.rptvRelatorio.LocalReport.DataSources.Add(dsPgto);
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível buscar a forma de pagamento", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        //RECIBO COMUM
                        else
                        {
                            rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvReciboDuprec.rdlc";

                            // The common layout receives the company address plus the client's
                            // state, registration numbers and logo name, none of which the
                            // non-fiscal branch sets.
                            ReportParameter param_emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + " ," + objEmpresa.emp_nr + " - " + objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                            ReportParameter param_cliuf = new ReportParameter("cliuf", objParticip.p_est);
                            ReportParameter param_clicgc = new ReportParameter("clicgc", objParticip.p_cgc);
                            ReportParameter param_cliie = new ReportParameter("cliie", objParticip.p_iest);
                            ReportParameter param_img = new ReportParameter("img", objEmpresa.emp_foto);

                            this.rptvRelatorio.LocalReport.SetParameters(param_img);
                            this.rptvRelatorio.LocalReport.SetParameters(param_emp_ende);
                            this.rptvRelatorio.LocalReport.SetParameters(param_cliuf);
                            this.rptvRelatorio.LocalReport.SetParameters(param_clicgc);
                            this.rptvRelatorio.LocalReport.SetParameters(param_cliie);
                        }

                        // These parameters are shared by both receipt layouts, so each RDLC must
                        // declare all of them.
                        ReportParameter param_emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                        ReportParameter param_emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                        ReportParameter param_emp_cida = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                        ReportParameter param_emp_fone = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                        ReportParameter param_emissor = new ReportParameter("emissor", objEmpresa.emp_emissor);
                        ReportParameter param_recibo = new ReportParameter("recibo", objRecibo.r_codigo.ToString());
                        // r_data.ToString() includes the time part and uses the current culture
                        // format, unlike the short date used on the prescription.
                        ReportParameter param_data = new ReportParameter("data", objRecibo.r_data.ToString());
                        ReportParameter param_valor = new ReportParameter("valor", valorImprimir.ToString());
                        ReportParameter param_cliente = new ReportParameter("clinome", objParticip.p_codNome);
                        ReportParameter param_clinome = new ReportParameter("cliende", objParticip.p_ende + ", " + objParticip.p_nr);
                        ReportParameter param_clicida = new ReportParameter("clicida", objParticip.p_cida);
                        ReportParameter param_clifone = new ReportParameter("clifone", objParticip.p_celul);
                        ReportParameter param_descjur = new ReportParameter("descjur", descJuros);
                        // The net adjustment is interest minus discount. With r_vlrjur 5 and
                        // r_vlrdesc 2 the value is 3, and with r_vlrjur 0 and r_vlrdesc 2 it is
                        // -2. This is independent of the label chosen above, which looks only at
                        // r_vlrjur.
                        ReportParameter param_totjuros = new ReportParameter("totjuros", (objRecibo.r_vlrjur - objRecibo.r_vlrdesc).ToString());
                        ReportDataSource dsTitulo = new ReportDataSource("dsTitulo", objListDuprecReceb);

                        this.rptvRelatorio.LocalReport.SetParameters(param_emp_cida);
                        this.rptvRelatorio.LocalReport.SetParameters(param_emp_fone);
                        this.rptvRelatorio.LocalReport.SetParameters(param_emp_nome);
                        this.rptvRelatorio.LocalReport.SetParameters(param_emp_cgc);
                        this.rptvRelatorio.LocalReport.SetParameters(param_emissor);
                        this.rptvRelatorio.LocalReport.SetParameters(param_recibo);
                        this.rptvRelatorio.LocalReport.SetParameters(param_valor);
                        this.rptvRelatorio.LocalReport.SetParameters(param_cliente);
                        this.rptvRelatorio.LocalReport.SetParameters(param_clinome);
                        this.rptvRelatorio.LocalReport.SetParameters(param_clifone);
                        this.rptvRelatorio.LocalReport.SetParameters(param_descjur);
                        this.rptvRelatorio.LocalReport.SetParameters(param_clicida);
                        this.rptvRelatorio.LocalReport.SetParameters(param_data);
                        this.rptvRelatorio.LocalReport.SetParameters(param_totjuros);
                        this.rptvRelatorio.LocalReport.DataSources.Add(dsTitulo);

                        this.rptvRelatorio.LocalReport.Refresh();

                        // For this one emissor value the receipt is printed twice straight to the
                        // printer through AutoPrintCls and the viewer window is never opened.
                        // Every other value shows the modal preview instead.
                        if (objEmpresa.emp_emissor == "PEZINHO")
                        {
                            for (int i = 0; i < Convert.ToInt32(2); i++)
                            {
                                // A new printer helper is created for each copy, and each one
                                // receives the same already-refreshed LocalReport.
                                AutoPrintCls print = new AutoPrintCls(rptvRelatorio.LocalReport);
                                print.Print();
                            }
                        }
                        else
                        {
                            this.ShowDialog();
                        }

                    }
                    else
                    {
                        // Reached only when the list is null or empty after the lookup above.
                        MessageBox.Show("Erro ao gerar o relatório", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception e)
            {
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
