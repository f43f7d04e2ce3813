/*
 * Fills a ReportViewer local report with one service order and shows the form modally. The
 * company's emp_emissor picks the layout. "PRIMUS" gets its own layout and takes participant data
 * from objOserv.particip. Any other value gets the non-fiscal layout when parametros.p_modos is
 * "N", or the A4 layout otherwise, and takes participant data from the objParticip argument. Each
 * path sets report parameters from the company, participant, order and equipment, replaces the
 * data sources, refreshes and opens the dialog. Any exception is written to the error log through
 * NG_Funcoes.gravaErro and shown to the user instead of being thrown further.
 */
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
        /// Relatório de OS - oserv
        /// </summary>
        /// <param name="objOserv">Objeto da OS a ser impressa</param>
        /// <param name="objListRequis">Objeto das requisições relacionadas a OS</param>
        /// <param name="objParticip">Participante da OS</param>
        /// <param name="objEmpresa">Empresa emitente</param>
        internal void ShowDialog(CL_Oserv objOserv, List<CL_Requis> objListRequis, CL_Particip objParticip, CL_Empresa objEmpresa)
        {
            // A null anywhere in the property chains below, such as objOserv.equip.marca or
            // objOserv.tecnico, throws a NullReferenceException that lands in the catch, and the
            // dialog is then never opened.
            try
            {
                // String == is an ordinal, case-sensitive match, so "Primus" or "PRIMUS " falls
                // through to the other layouts.
                if (objEmpresa.emp_emissor == "PRIMUS")
                {
                    // The img parameter is a file path on disk, and ReportViewer loads external
                    // images only when this flag is on.
                    rptvRelatorio.LocalReport.EnableExternalImages = true;
                    // The resource name must match the namespace-qualified name of the RDLC
                    // compiled into the assembly, or the report fails to load.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvImpOSPrimus.rdlc";

                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    // Street and number are joined with a comma, so "Rua A" and "10" become "Rua
                    // A, 10".
                    ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr);
                    ReportParameter emp_cida = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                    // emp_pasta must end with a path separator, since the folder name is appended
                    // directly. For example, "C:\Sistema\" and foto "logo" give
                    // "C:\Sistema\DORLANEX\logo.jpg".
                    ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + "DORLANEX\\" + objEmpresa.emp_foto + ".jpg");

                    // ToShortDateString on the next line follows the current culture's short date
                    // pattern, so the printed date format depends on the machine.
                    ReportParameter o_cod = new ReportParameter("o_cod", objOserv.o_cod.ToString());
                    ReportParameter o_data = new ReportParameter("o_data", objOserv.o_emis.ToShortDateString());
                    ReportParameter o_aten = new ReportParameter("o_atendente", objOserv.tecnico.mec_codNome);

                    // In this branch the participant comes from the order's own particip object,
                    // and the objParticip argument is not read.
                    ReportParameter p_codnome = new ReportParameter("p_codnome", objOserv.particip.p_codNome);
                    ReportParameter p_ende = new ReportParameter("p_ende", objOserv.particip.p_ende + ", " + objOserv.particip.p_nr);
                    ReportParameter p_cida = new ReportParameter("p_cida", objOserv.particip.p_cida);
                    ReportParameter p_cgc = new ReportParameter("p_cgc", objOserv.particip.p_cgc);
                    ReportParameter p_fone = new ReportParameter("p_fone", objOserv.particip.p_fone);
                    // The variable name differs from the report parameter it fills, which is
                    // "p_est".
                    ReportParameter p_established = new ReportParameter ("p_est", objOserv.particip.p_est);
                    ReportParameter p_iest = new ReportParameter("p_iest", objOserv.particip.p_iest);

                    ReportParameter o_serie = new ReportParameter("o_serie", objOserv.equip.e_nserie);
                    ReportParameter o_descri = new ReportParameter("o_descri", objOserv.equip.e_descri);
                    ReportParameter o_marca = new ReportParameter("o_marca", objOserv.equip.marca.ma_nome);
                    ReportParameter o_modelo = new ReportParameter("o_modelo", objOserv.equip.modelo.mo_nome);

                    // The order's service texts are passed unchanged, under the same names as
                    // their fields.
                    ReportParameter o_serv = new ReportParameter("o_serv", objOserv.o_serv);
                    ReportParameter o_servexec = new ReportParameter("o_servexec", objOserv.o_servexec);
                    ReportParameter o_aparelho = new ReportParameter("o_aparelho", objOserv.o_aparelho);

                    // impfoto and imprequis are passed to the layout exactly as stored on the
                    // order.
                    ReportParameter impfoto = new ReportParameter("impfoto", objOserv.o_impfoto);
                    ReportParameter imprequis = new ReportParameter("imprequis", objOserv.o_imprequis);
                    // Date and hour are joined with a single space, so an empty hour leaves a
                    // trailing space.
                    ReportParameter dtprev = new ReportParameter("dtprev", objOserv.o_dtprev + " " + objOserv.o_hrprev);

                    // Each name passed here must match a parameter declared in the RDLC layout.
                    rptvRelatorio.LocalReport.SetParameters(impfoto);
                    rptvRelatorio.LocalReport.SetParameters(imprequis);
                    rptvRelatorio.LocalReport.SetParameters(dtprev);

                    rptvRelatorio.LocalReport.SetParameters(emp_nome);
                    rptvRelatorio.LocalReport.SetParameters(emp_ende);
                    rptvRelatorio.LocalReport.SetParameters(emp_cida);
                    rptvRelatorio.LocalReport.SetParameters(img);

                    rptvRelatorio.LocalReport.SetParameters(o_cod);
                    rptvRelatorio.LocalReport.SetParameters(o_data);
                    rptvRelatorio.LocalReport.SetParameters(o_aten);

                    rptvRelatorio.LocalReport.SetParameters(p_codnome);
                    rptvRelatorio.LocalReport.SetParameters(p_ende);
                    rptvRelatorio.LocalReport.SetParameters(p_cida);
                    rptvRelatorio.LocalReport.SetParameters(p_cgc);
                    rptvRelatorio.LocalReport.SetParameters(p_fone);
                    rptvRelatorio.LocalReport.SetParameters(p_established);
                    rptvRelatorio.LocalReport.SetParameters(p_iest);

                    rptvRelatorio.LocalReport.SetParameters(o_serie);
                    rptvRelatorio.LocalReport.SetParameters(o_descri);
                    rptvRelatorio.LocalReport.SetParameters(o_modelo);
                    rptvRelatorio.LocalReport.SetParameters(o_marca);
                    rptvRelatorio.LocalReport.SetParameters(o_serv);
                    rptvRelatorio.LocalReport.SetParameters(o_servexec);
                    rptvRelatorio.LocalReport.SetParameters(o_aparelho);

                    // "dsRequis" and "dsFotos" must match dataset names in the layout, and the
                    // photos come from the order's fotos collection.
                    ReportDataSource ds = new ReportDataSource("dsRequis", objListRequis);
                    ReportDataSource dsFotos = new ReportDataSource("dsFotos", objOserv.fotos);
                    // Clearing first keeps data sources from an earlier call on this form instance
                    // out of the new render and avoids duplicate dataset names.
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(ds);
                    rptvRelatorio.LocalReport.DataSources.Add(dsFotos);

                    // Refresh re-renders the report with the parameters and data sources set
                    // above.
                    rptvRelatorio.LocalReport.Refresh();
                    // Opens the form modally through Form's parameterless ShowDialog and blocks
                    // until the user closes it.
                    base.ShowDialog();
                }
                else
                {
                    // Both layout branches below assign this path before it is sent as the "img"
                    // parameter.
                    string caminhoImagem = "";

                    //NJ inicio na criação do impresso não fiscal não utilizar o A4
                    if (objEmpresa.parametros.p_modos == "N")
                    {
                        // The non-fiscal layout gets emp_foto alone as its image value, with no
                        // folder or extension, and external images are not enabled here.
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvOservNaoFiscal.rdlc";
                        caminhoImagem = objEmpresa.emp_foto;
                    }
                    else
                    {
                        rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvOservA4.rdlc";
                        // External images are enabled because the image value built next is a file
                        // path, in the same form as the PRIMUS branch.
                        rptvRelatorio.LocalReport.EnableExternalImages = true;
                        caminhoImagem = objEmpresa.emp_pasta + "DORLANEX\\" + objEmpresa.emp_foto + ".jpg";

                        // o_emis, p_fone, p_bairro, p_comend and o_obsentrada are set only when
                        // the A4 layout is chosen.
                        ReportParameter o_emis = new ReportParameter("o_emis", objOserv.o_emis.ToShortDateString());
                        rptvRelatorio.LocalReport.SetParameters(o_emis);

                        ReportParameter p_fone = new ReportParameter("p_fone", objParticip.p_fone);
                        ReportParameter p_bairro = new ReportParameter("p_bairro", objParticip.p_bairro);
                        ReportParameter p_comend = new ReportParameter("p_comend", objParticip.p_comend);
                        // o_obsentrada is also sent below to both layouts under the name "obs", so
                        // the A4 layout receives it twice.
                        ReportParameter o_obs = new ReportParameter("o_obsentrada", objOserv.o_obsentrada);

                        rptvRelatorio.LocalReport.SetParameters(p_fone);
                        rptvRelatorio.LocalReport.SetParameters(p_bairro);
                        rptvRelatorio.LocalReport.SetParameters(p_comend);
                        rptvRelatorio.LocalReport.SetParameters(o_obs);
                    }

                    // The parameters from here on go to whichever of the two non-PRIMUS layouts
                    // was selected.
                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr);
                    ReportParameter emp_cida = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                    ReportParameter emp_fone = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                    ReportParameter img = new ReportParameter("img", caminhoImagem);

                    ReportParameter p_nome = new ReportParameter("p_nome", objParticip.p_nome);
                    // Uses the objParticip argument and joins street and number as "street,
                    // number".
                    ReportParameter p_ende = new ReportParameter("p_ende", objParticip.p_ende + ", " + objParticip.p_nr);
                    // City and state are joined with a slash, so city "X" and state "SP" become
                    // "X/SP".
                    ReportParameter p_cida = new ReportParameter("p_cida", objParticip.p_cida + "/" + objParticip.p_est);
                    ReportParameter p_cgc = new ReportParameter("p_cgc", objParticip.p_cgc);

                    ReportParameter o_cod = new ReportParameter("o_cod", objOserv.o_cod.ToString());
                    ReportParameter p_celul = new ReportParameter("p_celul", objParticip.p_celul);
                    // Serial number and plate are joined with " - ", so serial "123" and plate
                    // "ABC" become "123 - ABC".
                    ReportParameter nserie = new ReportParameter("nserie", objOserv.equip.e_nserie + " - " + objOserv.equip.e_placa);
                    ReportParameter marca = new ReportParameter("marca", objOserv.equip.marca.ma_nome);
                    ReportParameter modelo = new ReportParameter("modelo", objOserv.equip.modelo.mo_nome);


                    ReportParameter descricao = new ReportParameter("descricao", objOserv.equip.e_descri);
                    // The "defeito" parameter is filled from o_serv, the same field the PRIMUS
                    // layout receives as "o_serv".
                    ReportParameter defeito = new ReportParameter("defeito", objOserv.o_serv);
                    ReportParameter servexec = new ReportParameter("servexec", objOserv.o_servexec);
                    // o_nexec, the work not done, has no counterpart in the PRIMUS layout.
                    ReportParameter servnexec = new ReportParameter("servnexec", objOserv.o_nexec);
                    ReportParameter obs = new ReportParameter("obs", objOserv.o_obsentrada);
                    ReportParameter o_tecnico = new ReportParameter("o_tecnico", objOserv.tecnico.mec_codNome);
                    // Date and hour are joined with a space, as in the PRIMUS branch.
                    ReportParameter o_previsao = new ReportParameter("o_previsao", objOserv.o_dtprev + " " + objOserv.o_hrprev);

                    rptvRelatorio.LocalReport.SetParameters(emp_nome);
                    rptvRelatorio.LocalReport.SetParameters(emp_ende);
                    rptvRelatorio.LocalReport.SetParameters(emp_cida);
                    rptvRelatorio.LocalReport.SetParameters(emp_fone);
                    rptvRelatorio.LocalReport.SetParameters(img);
                    rptvRelatorio.LocalReport.SetParameters(p_nome);
                    rptvRelatorio.LocalReport.SetParameters(p_ende);
                    rptvRelatorio.LocalReport.SetParameters(p_cida);
                    rptvRelatorio.LocalReport.SetParameters(p_cgc);
                    rptvRelatorio.LocalReport.SetParameters(o_cod);
                    rptvRelatorio.LocalReport.SetParameters(p_celul);
                    rptvRelatorio.LocalReport.SetParameters(nserie);
                    rptvRelatorio.LocalReport.SetParameters(marca);
                    rptvRelatorio.LocalReport.SetParameters(modelo);
                    rptvRelatorio.LocalReport.SetParameters(descricao);
                    rptvRelatorio.LocalReport.SetParameters(defeito);
                    rptvRelatorio.LocalReport.SetParameters(servexec);
                    rptvRelatorio.LocalReport.SetParameters(servnexec);
                    rptvRelatorio.LocalReport.SetParameters(obs);
                    rptvRelatorio.LocalReport.SetParameters(o_tecnico);
                    rptvRelatorio.LocalReport.SetParameters(o_previsao);

                    // A null list is replaced with an empty one, so "dsRequis" binds to a list
                    // with no rows rather than to null.
                    if(objListRequis == null)
                    {
                        objListRequis = new List<CL_Requis>();
                    }

                    ReportDataSource ds = new ReportDataSource("dsRequis", objListRequis);
                    // Old data sources are cleared before the single requisitions dataset is
                    // added, as in the PRIMUS branch.
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(ds);
                    rptvRelatorio.LocalReport.Refresh();
                    base.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is logged through the form's
                // con connection and then shown in an error message box.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
