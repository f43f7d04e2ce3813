/*
 * Fills the form's report viewer with one service invoice and shows it as a modal dialog. The
 * issuer's emp_mdnfse value picks the embedded RDLC layout. Unless that value is B, a barcode
 * image file is reused or generated under the issuer folder. A long run of report parameters is
 * then built from the issuer, the invoice, its participant and its items, and the issuer's town
 * adds its own block, for some towns with service-code lookups through the form's con connection.
 * Last, the invoice and, for the known layouts, its item list are bound as data sources, the
 * viewer is refreshed and the dialog opens; any exception is logged and shown instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Globalization;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using RJCodeAdvance.RJControls;
using CLASSE;
using BRISATEC.TELA_MENU;
using NEGOCIO;
using ZXing;
using Microsoft.Reporting.WinForms;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Overload sharing the name of Form.ShowDialog: it prepares the report and calls the
        /// parameterless ShowDialog only at the very end. It changes its arguments on the way:
        /// items with no loaded product get mov.est filled in, and some town branches overwrite
        /// nf_linha13 or emp_foto, so the caller sees those values afterwards.
        /// </summary>
        internal void ShowDialog(CL_Movnf objMovnf, CL_Empresa objEmpresa)
        {
            // File writes, database lookups and report setup all run inside this one try, so the
            // first failure skips every later step and the dialog is never opened.
            try
            {
                // The layout is chosen before any SetParameters call, since report parameters are
                // checked against the loaded definition. A value other than these five leaves the
                // viewer with whatever resource it already had.
                if (objEmpresa.emp_mdnfse == "P")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvNFSeCachoeira.rdlc";
                }
                else if (objEmpresa.emp_mdnfse == "T")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvNFSeThema.rdlc";
                }
                else if (objEmpresa.emp_mdnfse == "S")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvNFSeSimpliss.rdlc";
                }
                else if (objEmpresa.emp_mdnfse == "B")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvNFSePublica.rdlc";
                }
                else if (objEmpresa.emp_mdnfse == "IPM")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvNFSeIPM.rdlc";
                }

                // External images are needed because img and barras are passed as file paths on
                // disk rather than embedded images.
                rptvRelatorio.LocalReport.EnableExternalImages = true;
                //CAMINHOS DAS IMAGENS DO RELATÓRIO
                string numero = objMovnf.nf_chavenf + objMovnf.nf_codrec.ToUpper() + objEmpresa.emp_cgc.Replace("-", "").Replace(".", "").Replace("/", "").Trim();
                // numero, built just above, joins the invoice key, the upper-cased receipt code
                // and the issuer CNPJ with its dots, slash and hyphen stripped, so
                // 12.345.678/0001-90 contributes 12345678000190. The same string names the barcode
                // file and goes out as the numero parameter. caminhoBarras stays empty for layout
                // B, so there barras is an empty path.
                string caminhoBarras = "";

                // Every layout except B gets a barcode image; B instead receives nf_obsadfisco as
                // its outrasinformacaoes parameter.
                if (objEmpresa.emp_mdnfse != "B")
                {

                    // The folder is created on first use, so the Save below does not fail on a
                    // missing directory.
                    bool pastaBarras = System.IO.Directory.Exists(objEmpresa.emp_pasta + @"dorlanex\codigo_de_barras");
                    if (pastaBarras == false)
                    {
                        System.IO.Directory.CreateDirectory(objEmpresa.emp_pasta + @"dorlanex\codigo_de_barras");
                    }



                    // A barcode is drawn once per numero and then reused from disk; because the
                    // file name is the whole key, any change in key, receipt code or CNPJ yields a
                    // new file.
                    if (System.IO.File.Exists(objEmpresa.emp_pasta + @"dorlanex\codigo_de_barras\" + numero + ".png") == true)
                    {
                        caminhoBarras = objEmpresa.emp_pasta + @"dorlanex\codigo_de_barras\" + numero + ".png";
                    }

                    else
                    {
                        // The Code39 arguments are passed as they stand; Paint returns the bitmap
                        // that is then written out as PNG.
                        Code39 objCode39 = new Code39(numero, 50, false, 55, 55, 5, 5, 5, 4, 1, 2);
                        Bitmap objBarras = objCode39.Paint();

                        objBarras.Save(objEmpresa.emp_pasta + @"dorlanex\codigo_de_barras\" + numero + ".png", ImageFormat.Png);

                        caminhoBarras = objEmpresa.emp_pasta + @"dorlanex\codigo_de_barras\" + numero + ".png";
                    }


                }

                else
                {
                    ReportParameter objObrasLotes = new ReportParameter("outrasinformacaoes", objMovnf.nf_obsadfisco);
                    this.rptvRelatorio.LocalReport.SetParameters(objObrasLotes);
                }

                //PARAMETROS DE EXIBIÇÃO
                ReportParameter numeroStr = new ReportParameter("numero", numero);
                // Sent for every layout, including B, where no barcode file is made.
                this.rptvRelatorio.LocalReport.SetParameters(numeroStr);

                ReportParameter objnome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                this.rptvRelatorio.LocalReport.SetParameters(objnome);

                // Street and number are joined with a comma, so street RUA A and number 10 give
                // "RUA A, 10"; the town parameter below joins city and state with " - " the same
                // way.
                ReportParameter objende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr);
                this.rptvRelatorio.LocalReport.SetParameters(objende);

                ReportParameter objcida = new ReportParameter("emp_cida", objEmpresa.emp_cida + " - " + objEmpresa.emp_est);
                this.rptvRelatorio.LocalReport.SetParameters(objcida);


                // muniservico holds the town where the service was done, written as town/state.
                string muniservico = "";
                // With no IBGE code on the invoice, the issuer's city and state fill the field
                // directly, without a lookup.
                if (objMovnf.nf_ibgeser == "")
                {
                    muniservico = objEmpresa.emp_cida + "/" + objEmpresa.emp_est; ;


                }
                else
                {
                    // Otherwise the IBGE code is looked up. On a null result the user is warned
                    // but the method carries on, and municipioServ goes out as an empty string.
                    CL_Cadmun municipio2 = new NG_Cadmun().buscaCadmun(objMovnf.nf_ibgeser, "1", con);
                    if (municipio2 != null)
                    {
                        muniservico = municipio2.munnomex + "/" + municipio2.estado.est_cod;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados do município do serviço", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

                ReportParameter objmunis = new ReportParameter("municipioServ", muniservico);
                this.rptvRelatorio.LocalReport.SetParameters(objmunis);

                // The town blocks match emp_cida exactly, in upper case and without accents; an
                // issuer in any other town gets none of these extra parameters.
                if (objEmpresa.emp_cida == "CACHOEIRA DO SUL")
                {
                    // Each town block sets fixed header texts (prefeitura, secretaria, prefafone,
                    // ws and the brasao key) plus the issuer contact fields its layout shows.
                    ReportParameter prefeitura = new ReportParameter("prefeitura", "Prefeitura Municipal de Cachoeira do Sul / RS");
                    this.rptvRelatorio.LocalReport.SetParameters(prefeitura);

                    ReportParameter secretaria = new ReportParameter("secretaria", "Secretaria Municipal da Fazenda");
                    this.rptvRelatorio.LocalReport.SetParameters(secretaria);

                    ReportParameter prefafone = new ReportParameter("prefafone", "(51) 3724-6038");
                    this.rptvRelatorio.LocalReport.SetParameters(prefafone);

                    ReportParameter pref = new ReportParameter("ws", "cachoeiradosulportais.govcloud.com.br/nfse.portal");
                    this.rptvRelatorio.LocalReport.SetParameters(pref);

                    ReportParameter brasao = new ReportParameter("brasao", "cachoeira");
                    this.rptvRelatorio.LocalReport.SetParameters(brasao);

                    // Here CEP and neighbourhood share one parameter: the CEP, then " - Bairro: ",
                    // then emp_bairro.
                    ReportParameter empCep = new ReportParameter("emp_cep", objEmpresa.emp_cep + " - Bairro: " + objEmpresa.emp_bairro);
                    this.rptvRelatorio.LocalReport.SetParameters(empCep);

                    ReportParameter emp_email = new ReportParameter("emp_email", objEmpresa.emp_email);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_email);



                }
                else if (objEmpresa.emp_cida == "PANTANO GRANDE")
                {
                    ReportParameter prefeitura = new ReportParameter("prefeitura", "Prefeitura Municipal de Pantano Grande / RS");
                    this.rptvRelatorio.LocalReport.SetParameters(prefeitura);

                    ReportParameter secretaria = new ReportParameter("secretaria", "Secretaria Municipal de Finanças");
                    this.rptvRelatorio.LocalReport.SetParameters(secretaria);

                    ReportParameter prefafone = new ReportParameter("prefafone", "(51) 3724-2220");
                    this.rptvRelatorio.LocalReport.SetParameters(prefafone);

                    ReportParameter pref = new ReportParameter("ws", "pantanogrande-portais.govcloud.com.br/NFSe.Portal");
                    this.rptvRelatorio.LocalReport.SetParameters(pref);

                    ReportParameter brasao = new ReportParameter("brasao", "pantano");
                    this.rptvRelatorio.LocalReport.SetParameters(brasao);

                    ReportParameter empCep = new ReportParameter("emp_cep", objEmpresa.emp_cep + " - Bairro: " + objEmpresa.emp_bairro);
                    this.rptvRelatorio.LocalReport.SetParameters(empCep);



                    // Each pass loads the product when the item has none, so items leave this loop
                    // with mov.est filled in wherever the lookup succeeded.
                    string listserv = "";
                    string natop = "";
                    CL_CodServ codServItem = null;
                    foreach (CL_Movest mov in objMovnf.movest)
                    {
                        if (mov.est != null)
                        {
                            codServItem = new NG_CodServ().buscaCodServ(mov.est.est_codser, con);
                        }
                        else
                        {
                            mov.est = new NG_Est().buscaProd(mov.est_cod, con);
                            if (mov.est != null)
                            {
                                codServItem = new NG_CodServ().buscaCodServ(mov.est.est_codser, con);
                            }
                        }
                        if (codServItem != null)
                        {
                            listserv = codServItem.cs_cod + " - " + codServItem.cs_descri;
                            natop = codServItem.cs_cnae;
                        }

                    }


                }
                else if (objEmpresa.emp_cida == "VERA CRUZ")
                {
                    ReportParameter prefeitura = new ReportParameter("prefeitura", "MUNICÍPIO DE VERA CRUZ/RIO GRANDE DO SUL");
                    this.rptvRelatorio.LocalReport.SetParameters(prefeitura);

                    ReportParameter secretaria = new ReportParameter("secretaria", "Secretaria Municipal de Planejamento e Finanças");
                    this.rptvRelatorio.LocalReport.SetParameters(secretaria);

                    ReportParameter prefafone = new ReportParameter("prefafone", "(51) 3718-1222");
                    this.rptvRelatorio.LocalReport.SetParameters(prefafone);

                    ReportParameter pref = new ReportParameter("ws", "");
                    this.rptvRelatorio.LocalReport.SetParameters(pref);

                    ReportParameter brasao = new ReportParameter("brasao", "veracruz");
                    this.rptvRelatorio.LocalReport.SetParameters(brasao);

                    ReportParameter empCep = new ReportParameter("emp_cep", objEmpresa.emp_cep);
                    this.rptvRelatorio.LocalReport.SetParameters(empCep);

                    ReportParameter emp_email = new ReportParameter("emp_email", objEmpresa.emp_email);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_email);


                    // ultimoMes is the last day of the invoice's month: DaysInMonth returns 29 for
                    // February of a leap year, so an invoice from that month shows day 29 as the
                    // ISS due date.
                    DateTime m = objMovnf.nf_data;
                    int diasMes = DateTime.DaysInMonth(m.Year, m.Month);
                    DateTime ultimoMes = new DateTime(m.Year, m.Month, diasMes);


                    // nf_linha13 is overwritten on the caller's invoice and later goes out as
                    // infoadc, with its lines joined by <br> markup. The federal and municipal
                    // amounts are the invoice total times 0.1345 and 0.0491, formatted for pt-BR,
                    // so a total of 1000 gives R$ 134,50 and R$ 49,10.
                    objMovnf.nf_linha13 = "Contribuindo enquadrado como Geral - ISSQN de ISS ou ISS em regime estimado/fixo<br>"
                            + "Autorização para emissão de Nota Fiscal de Serviço Eletrônica: 79/2024 de 25/11/2024 14:55:08<br>"
                            + "A veracidde das informações declaradas na NFS-e pordem ser consultados no site:<br>"
                            +"https://veracruz.atende.net/autoatendimento/servicos/consulta-de-autenticidade-de-nota-fiscal-eletronica-nfs-e <br>"
                            + "A data de vencimento do ISS quando o mesmo for devido no município do Prestador: " + (ultimoMes.ToString("dd/MM/yyyy")) + "<br>"
                            + "Valor aproximado dos tributos: Federais R$ " + (objMovnf.nf_totnota * 0.1345).ToString("N2", new CultureInfo("pt-BR")) + " (13,45%), Estaduais R$ 0,00 (0,00%), Municipais R$ " + (objMovnf.nf_totnota * 0.0491).ToString("N2", new CultureInfo("pt-BR")) + " (4,91%), com basena Lei 12.741/2012 e no Decreto 8.264/2014 - FONTE IBPT";


                    // The QR content is the consultation address followed by the invoice's
                    // protocol number nf_nrproto.
                    string str = "https://veracruz.atende.net/autoatendimento/servicos/consulta-de-autenticidade-de-nota-fiscal-eletronica-nfse/detalhar/1/identificador/"
                              + objMovnf.nf_nrproto;

                    // Builds a 500 by 500 pixel QR code.
                    var barcodeWriter = new BarcodeWriter
                    {
                        Format = BarcodeFormat.QR_CODE,
                        Options = new ZXing.QrCode.QrCodeEncodingOptions
                        {
                            DisableECI = false,
                            Width = 500,
                            Height = 500
                        }
                    };

                    Bitmap bitMap = barcodeWriter.Write(str);
                    // The bitmap is copied and saved over caminhoBarras, the path the barcode step
                    // set. For this town the barras image therefore becomes the QR code, and a
                    // later call for the same numero finds this QR file already on disk.
                    Bitmap bmp = new Bitmap(bitMap);

                    // Save the image as a PNG file
                    bmp.Save(caminhoBarras, System.Drawing.Imaging.ImageFormat.Png);
                }
                else if (objEmpresa.emp_cida == "SANTA CRUZ DO SUL")
                {

                    // Resolves each item's service code the same way as above; listserv and natop
                    // end up with the code text and CNAE of the item resolved last, and go out
                    // below as listserv and emp_cnae.
                    string listserv = "";
                    string natop = "";
                    CL_CodServ codServItem = null;
                    foreach (CL_Movest mov in objMovnf.movest)
                    {
                        if (mov.est != null)
                        {
                            codServItem = new NG_CodServ().buscaCodServ(mov.est.est_codser, con);
                        }
                        else
                        {
                            mov.est = new NG_Est().buscaProd(mov.est_cod, con);
                            if (mov.est != null)
                            {
                                codServItem = new NG_CodServ().buscaCodServ(mov.est.est_codser, con);
                            }
                        }
                        // codServItem is not reset on each pass, so an item that fails to resolve
                        // keeps the previous item's code and text.
                        if (codServItem != null)
                        {
                            listserv = codServItem.cs_cod + " - " + codServItem.cs_descri;
                            natop = codServItem.cs_cnae;
                        }

                    }

                    // For this town every header text is sent empty and only brasao carries a
                    // value.
                    ReportParameter prefeitura = new ReportParameter("prefeitura", "");
                    this.rptvRelatorio.LocalReport.SetParameters(prefeitura);

                    ReportParameter secretaria = new ReportParameter("secretaria", "");
                    this.rptvRelatorio.LocalReport.SetParameters(secretaria);

                    ReportParameter prefafone = new ReportParameter("prefafone", "");
                    this.rptvRelatorio.LocalReport.SetParameters(prefafone);

                    ReportParameter pref = new ReportParameter("ws", "");
                    this.rptvRelatorio.LocalReport.SetParameters(pref);

                    ReportParameter brasao = new ReportParameter("brasao", "santacruz");
                    this.rptvRelatorio.LocalReport.SetParameters(brasao);

                    ReportParameter empCep = new ReportParameter("emp_cep", objEmpresa.emp_cep);
                    this.rptvRelatorio.LocalReport.SetParameters(empCep);

                    ReportParameter empIm = new ReportParameter("emp_im", objEmpresa.emp_imunic);
                    this.rptvRelatorio.LocalReport.SetParameters(empIm);

                    // The participant's municipal registration is sent here as p_im, on top of the
                    // p_imun set for every town further down.
                    ReportParameter p_im = new ReportParameter("p_im", objMovnf.particip.p_imunic);
                    this.rptvRelatorio.LocalReport.SetParameters(p_im);

                    ReportParameter emp_email = new ReportParameter("emp_email", objEmpresa.emp_email);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_email);

                    ReportParameter emp_cnae = new ReportParameter("emp_cnae", natop);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_cnae);

                    // natureza stays empty when emp_emissor matches neither of the two values
                    // tested here.
                    string natureza = "";
                    // For the first emissor value the fixed [5.9] text is used, whatever the town
                    // or retention.
                    if (objEmpresa.emp_emissor == "CONTABIL_ALFA")
                    {
                        natureza = "[5.9] Imposto recolhido pelo regime único de arrecadação";

                    }
                    else if (objEmpresa.emp_emissor == "CONTABIL_BETA")
                    {
                        // The code compares the service town's IBGE code with the issuer's own
                        // code (an empty code means the issuer's town) to choose between "tax due
                        // inside the town" (5.x) and "tax due outside" (6.x).
                        if (objMovnf.nf_ibgeser == "" || objMovnf.nf_ibgeser == objEmpresa.emp_ibge)
                        {
                            // The loop breaks on its first pass either way, so only the first
                            // item's tri_retssq decides between 5.1 and 5.2, and an invoice with
                            // no items leaves natureza empty. That item needs its stribest.tribut
                            // chain loaded.
                            foreach (CL_Movest mov in objMovnf.movest)
                            {

                                if (mov.stribest.tribut.tri_retssq == "S")
                                {
                                    natureza = "[5.1] Imposto devido em Santa Cruz do Sul, com obrigação de retenção de fonte";
                                    break;
                                }
                                else
                                {
                                    natureza = "[5.2] Imposto devido em Santa Cruz do Sul, sem obrigação de retenção na fonte";
                                    break;

                                }

                            }

                        }
                        else
                        {
                            // The same first-item rule chooses between 6.3 and 6.4 when the tax is
                            // due outside the town.
                            foreach (CL_Movest mov in objMovnf.movest)
                            {
                                if (mov.stribest.tribut.tri_retssq == "S")
                                {
                                    natureza = "[6.3] Imposto devido fora de Santa Cruz do Sul, com obrigação de retenção de fonte";
                                    break;
                                }
                                else
                                {
                                    natureza = "[6.4] Imposto devido fora de Santa Cruz do Sul, sem obrigação de retenção na fonte";
                                    break;
                                }
                            }
                        }
                    }

                    // natureza goes out as natop, while the CNAE gathered in the loop above goes
                    // out as emp_cnae.
                    ReportParameter natop2 = new ReportParameter("natop", natureza);
                    this.rptvRelatorio.LocalReport.SetParameters(natop2);

                    ReportParameter ws = new ReportParameter("listserv", listserv);
                    this.rptvRelatorio.LocalReport.SetParameters(ws);
                }
                else if (objEmpresa.emp_cida == "BALNEARIO CAMBORIU")
                {

                    // emp_foto is replaced on the caller's issuer object, so the img parameter set
                    // near the end points at CAMBORIU.jpg in the DORLANEX folder instead of the
                    // issuer's own picture.
                    objEmpresa.emp_foto = "CAMBORIU";

                    ReportParameter emp_fantas = new ReportParameter("emp_fantas", objEmpresa.emp_fantas);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_fantas);

                    ReportParameter emp_bairro = new ReportParameter("emp_bairro", objEmpresa.emp_bairro);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_bairro);

                    ReportParameter empCep = new ReportParameter("emp_cep", objEmpresa.emp_cep);
                    this.rptvRelatorio.LocalReport.SetParameters(empCep);

                    ReportParameter empCompl = new ReportParameter("emp_compl", objEmpresa.emp_comend);
                    this.rptvRelatorio.LocalReport.SetParameters(empCompl);


                    ReportParameter emp_email = new ReportParameter("emp_email", objEmpresa.emp_email);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_email);

                    // The participant's number and address complement are sent only for this town;
                    // the common block further down sends p_ende without them.
                    ReportParameter p_nr = new ReportParameter("p_nr", objMovnf.particip.p_nr);
                    this.rptvRelatorio.LocalReport.SetParameters(p_nr);

                    ReportParameter p_comend = new ReportParameter("p_comend", objMovnf.particip.p_comend);
                    this.rptvRelatorio.LocalReport.SetParameters(p_comend);


                    // Unlike the other towns, this loop stops at the first item whose service code
                    // resolves, joins code and description with a single space, and takes
                    // cs_codcnae instead of cs_cnae.
                    string listserv = "";
                    string emp_cnae = "";
                    CL_CodServ codServItem = null;
                    foreach (CL_Movest mov in objMovnf.movest)
                    {
                        if (mov.est != null)
                        {
                            codServItem = new NG_CodServ().buscaCodServ(mov.est.est_codser, con);
                        }
                        else
                        {
                            mov.est = new NG_Est().buscaProd(mov.est_cod, con);
                            if (mov.est != null)
                            {
                                codServItem = new NG_CodServ().buscaCodServ(mov.est.est_codser, con);
                            }
                        }
                        if (codServItem != null)
                        {
                            listserv = codServItem.cs_cod + " " + codServItem.cs_descri;
                            emp_cnae = codServItem.cs_codcnae;
                            break;
                        }

                    }

                    ReportParameter nat = new ReportParameter("emp_cnae", emp_cnae);
                    this.rptvRelatorio.LocalReport.SetParameters(nat);

                    ReportParameter ws = new ReportParameter("listserv", listserv);
                    this.rptvRelatorio.LocalReport.SetParameters(ws);

                }
                // From here on the parameters are set for every layout and town: issuer phone,
                // CNPJ and registrations (emp_ie is fed from emp_iscest), then the participant's
                // name, address, contact data and registrations.
                ReportParameter empFone = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                this.rptvRelatorio.LocalReport.SetParameters(empFone);

                ReportParameter empCgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                this.rptvRelatorio.LocalReport.SetParameters(empCgc);

                ReportParameter empIe = new ReportParameter("emp_ie", objEmpresa.emp_iscest);
                this.rptvRelatorio.LocalReport.SetParameters(empIe);

                ReportParameter empImun = new ReportParameter("emp_imun", objEmpresa.emp_imunic);
                this.rptvRelatorio.LocalReport.SetParameters(empImun);

                // objMovnf.particip has to be loaded; when it is null, reading p_nome throws and
                // the catch reports the error.
                ReportParameter pNome = new ReportParameter("p_nome", objMovnf.particip.p_nome);
                this.rptvRelatorio.LocalReport.SetParameters(pNome);

                ReportParameter pEnde = new ReportParameter("p_ende", objMovnf.particip.p_ende);
                this.rptvRelatorio.LocalReport.SetParameters(pEnde);

                ReportParameter pcida = new ReportParameter("p_cida", objMovnf.particip.p_cida);
                this.rptvRelatorio.LocalReport.SetParameters(pcida);

                ReportParameter pest = new ReportParameter("p_est", objMovnf.particip.p_est);
                this.rptvRelatorio.LocalReport.SetParameters(pest);

                ReportParameter pcep = new ReportParameter("p_cep", objMovnf.particip.p_cep);
                this.rptvRelatorio.LocalReport.SetParameters(pcep);

                ReportParameter pfone = new ReportParameter("p_fone", objMovnf.particip.p_fone);
                this.rptvRelatorio.LocalReport.SetParameters(pfone);

                ReportParameter pbairro = new ReportParameter("p_bairro", objMovnf.particip.p_bairro);
                this.rptvRelatorio.LocalReport.SetParameters(pbairro);

                ReportParameter pcgc = new ReportParameter("p_cgc", objMovnf.particip.p_cgc);
                this.rptvRelatorio.LocalReport.SetParameters(pcgc);

                ReportParameter pImun = new ReportParameter("p_imun", objMovnf.particip.p_imunic);
                this.rptvRelatorio.LocalReport.SetParameters(pImun);

                ReportParameter piest = new ReportParameter("p_iest", objMovnf.particip.p_iest);
                this.rptvRelatorio.LocalReport.SetParameters(piest);

                ReportParameter pEmail = new ReportParameter("p_email", objMovnf.particip.p_email);
                this.rptvRelatorio.LocalReport.SetParameters(pEmail);


                //OBS

                string obs = objMovnf.nf_linha1 + " " + objMovnf.nf_linha2 + " " + objMovnf.nf_linha3 + " " + objMovnf.nf_linha4 + " " + objMovnf.nf_linha5 + " " + objMovnf.nf_linha6 +
                             " " + objMovnf.nf_linha7 + " " + objMovnf.nf_linha8 + " " + objMovnf.nf_linha9 + " " + objMovnf.nf_linha10 + " " + objMovnf.nf_linha11 + " " + objMovnf.nf_linha12;

                // When nf_placa1 holds text, obs becomes just "Placa: " plus the plate, and the
                // twelve lines joined just above are then not shown.
                if (objMovnf.nf_placa1 != null && objMovnf.nf_placa1 != "")
                {
                    obs = "Placa: " + objMovnf.nf_placa1;
                }

                //BUSCA DADOS DAS OBRAS E LOTES
                if (objMovnf.nf_obra != 0)
                {
                    // A nonzero nf_obra is looked up; when found, its ID, description, address,
                    // CEP, town and notes are appended after " - Dados da Obra", with \n between
                    // lines. A failed lookup appends nothing.
                    CL_PartObras partObras = new NG_PartObras().buscaObra(objMovnf.nf_obra, con);
                    if (partObras != null)
                    {
                        obs = obs + " - Dados da Obra - ID: " + partObras.o_id + " -  Descrição:" + partObras.o_descricao + "\nEndereço: "+partObras.o_endereco+", "+partObras.o_numero+" - CEP: "+partObras.o_cep+" - "+partObras.o_cidade+"/"+partObras.o_uf+"\nObs: "+partObras.o_obs;
                    }
                }


                ReportParameter objobs = new ReportParameter("obs", obs);
                this.rptvRelatorio.LocalReport.SetParameters(objobs);

                // infoadc carries nf_linha13, which the Vera Cruz branch may have rewritten just
                // above.
                ReportParameter objinfadc = new ReportParameter("infoadc", objMovnf.nf_linha13);
                this.rptvRelatorio.LocalReport.SetParameters(objinfadc);

                // The service text lists every item in turn; codser ends up holding the last
                // item's code, which drives the single codser lookup after the loop.
                string servico = "";
                string codser = "";
                foreach (CL_Movest mov in objMovnf.movest)
                {
                    codser = mov.mov_codser;
                    // An item without its own mov_codser falls back to the product's est_codser,
                    // loading the product when needed; if that lookup returns null, the next
                    // dereference throws and the catch handles it.
                    if (codser == null || codser == "")
                    {
                        if (mov.est == null)
                        {
                            mov.est = new NG_Est().buscaProd(mov.est_cod, con);
                        }
                        codser = mov.est.est_codser;
                    }
                    // There are three formats. One emissor value writes name, quantity, unit, unit
                    // value and line total, so 2 UN at 15.5 reads "2.00 UN X 15.50 = 31.00".
                    // Layouts other than P write name and line total, and P writes only the four
                    // name parts. Replacing the comma after F2 turns a comma decimal separator
                    // from the current culture into a dot.
                    if (objEmpresa.emp_emissor == "LIDER")
                    {
                        servico = servico + mov.est_nome + " " + mov.mov_qtdade.ToString("F2").Replace(",", ".").Trim() + " "+mov.est_unid+" X " + mov.mov_valor.ToString("F2").Replace(",", ".").Trim() + " = " + mov.mov_valor1.ToString("F2").Replace(",", ".").Trim() + "  ";
                        servico = servico + mov.est_nome2 + " " + mov.est_nome3 + " " + mov.est_nome4;                       
                    }
                    else if(objEmpresa.emp_mdnfse != "P")
                    {
                        servico = servico + mov.est_nome + " - R$ " + mov.mov_valor1.ToString("F2").Replace(",", ".").Trim() + "  ";
                        servico = servico + mov.est_nome2 + " " + mov.est_nome3 + " " + mov.est_nome4;
                        
                    }
                    else
                    {
                        servico = servico + mov.est_nome + " " + mov.est_nome2 + " " + mov.est_nome3 + " " + mov.est_nome4;
                    }

                }

                // For this one issuer CNPJ, the plate and seal numbers are appended to the service
                // text.
                if (objEmpresa.emp_cgc == "11.111.111/0001-11")
                {
                    servico = servico + " Placa: "+objMovnf.nf_placa1+ " - Lacre: "+objMovnf.nf_lacre;
                }

                ReportParameter objserv = new ReportParameter("servico", servico);
                this.rptvRelatorio.LocalReport.SetParameters(objserv);

                // The lookup uses the last item's code; when nothing is found, the codser
                // parameter is simply not set.
                CL_CodServ codserv = new NG_CodServ().buscaCodServ(codser, con);
                if (codserv != null)
                {
                    ReportParameter objcodserv = new ReportParameter("codser", codserv.cs_cod + " - " + codserv.cs_descri);
                    this.rptvRelatorio.LocalReport.SetParameters(objcodserv);
                }

                

                //Carregando o ReportViewer
                List<CL_Movnf> movnFs = new List<CL_Movnf>();
                // The invoice goes in as a one-element list named dsNFSe; clearing first keeps
                // data sources from an earlier load out of this report.
                movnFs.Add(objMovnf);
                ReportDataSource dsNFService = new ReportDataSource("dsNFSe", movnFs);
                rptvRelatorio.LocalReport.DataSources.Clear();
                this.rptvRelatorio.LocalReport.DataSources.Add(dsNFService);

                // These are the same five layout codes chosen at the top, so dsMovest is added
                // whenever a layout was selected there.
                if (objEmpresa.emp_mdnfse == "S" || objEmpresa.emp_mdnfse == "B" || objEmpresa.emp_mdnfse == "P" || objEmpresa.emp_mdnfse == "T" || objEmpresa.emp_mdnfse == "IPM")
                {
                    ReportDataSource dsReport1 = new ReportDataSource("dsMovest", objMovnf.movest);
                    this.rptvRelatorio.LocalReport.DataSources.Add(dsReport1);
                }

                //Carregando a imagem
                rptvRelatorio.LocalReport.EnableExternalImages = true;
                // The logo path is the issuer folder, then DORLANEX, then emp_foto plus .jpg, so
                // emp_foto LOGO gives DORLANEX\LOGO.jpg under that folder.
                ReportParameter imagem = new ReportParameter("img", objEmpresa.emp_pasta + "DORLANEX\\" + objEmpresa.emp_foto + ".jpg");
                this.rptvRelatorio.LocalReport.SetParameters(imagem);

                ReportParameter barras = new ReportParameter("barras", caminhoBarras);
                this.rptvRelatorio.LocalReport.SetParameters(barras);

                //Atualizando
                this.rptvRelatorio.LocalReport.Refresh();
                // The parameterless Form.ShowDialog opens the prepared viewer modally, and this
                // method returns when the form closes.
                this.ShowDialog();
            }
            catch (Exception e)
            {
                // The full exception text is stored through gravaErro on con and also shown to the
                // user; the report form is not displayed.
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


    }
}
