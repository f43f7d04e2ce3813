/*
 * Builds and shows a proposal report from a list of CL_Proposta records and the issuing
 * CL_Empresa. A single pass over the list does several things to each record. It rewrites the
 * two-letter crop code and the one-letter insurer code into display text and sets the insurer's
 * commission percentage. It derives the commission, tax and partner amounts on the record. It adds
 * the insured amount and area into per-insurer, per-crop accumulators. After the pass, those
 * accumulators are rolled up into crop, insurer and grand totals. The tipo argument picks the
 * embedded .rdlc report and decides which groups of report parameters and the data source are set;
 * the viewer is then refreshed and the form opens modally.
 */
using System;
using CLASSE;
using NEGOCIO;
using System.Windows.Forms;
using RJCodeUI_M1.style;
using RJCodeUI_M1.methods;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Overload of the form's ShowDialog that takes the report inputs. It changes the records
        /// in objListProposta in place, so afterwards the caller's list holds display names and
        /// calculated amounts instead of codes. exibeTot is passed through untouched as the totais
        /// parameter. tipo is only ever compared with "PC" and "PS". The method returns nothing and
        /// opens the form itself at the end. If anything fails before that point, the catch handles
        /// it and the form is not opened.
        /// </summary>
        internal void ShowDialog(List<CL_Proposta> objListProposta, CL_Empresa objEmpresa, string exibeTot, String tipo)
        {
            // The whole body is one try. A null list, a null company or a report parameter that
            // the loaded .rdlc rejects all end in the catch instead of reaching the caller.
            try
            {
                // Insured-amount sums for records with insurer code M, one per crop. The blocks
                // below repeat the same nine crops for codes S, A and H, so each crop and insurer
                // pair has its own cell.
                Double sojaMapfre = 0;
                Double arrozMapfre = 0;
                Double milhoMapfre = 0;
                Double trigoMapfre = 0;
                Double cevadaMapfre = 0;
                Double aveiaMapfre = 0;
                Double penhorMapfre = 0;
                Double irrigadoMapfre = 0;
                Double sirrigadoMapfre = 0;

                // Insured-amount sums for records with insurer code S, one per crop.
                Double sojaSancor = 0;
                Double arrozSancor = 0;
                Double milhoSancor = 0;
                Double trigoSancor = 0;
                Double cevadaSancor = 0;
                Double aveiaSancor = 0;
                Double penhorSancor = 0;
                Double irrigadoSancor = 0;
                Double sirrigadoSancor = 0;

                // Insured-amount sums for records with insurer code A, one per crop.
                Double sojaAllianz = 0;
                Double arrozAllianz = 0;
                Double milhoAllianz = 0;
                Double trigoAllianz = 0;
                Double cevadaAllianz = 0;
                Double aveiaAllianz = 0;
                Double penhorAllianz = 0;
                Double irrigadoAllianz = 0;
                Double sirrigadoAllianz = 0;

                // Insured-amount sums for code H. They are kept apart from the code A sums even
                // though both codes are relabelled with the same insurer name, and they feed the
                // report's parameters ending in H.
                Double sojaCAllianz = 0;
                Double arrozCAllianz = 0;
                Double milhoCAllianz = 0;
                Double trigoCAllianz = 0;
                Double cevadaCAllianz = 0;
                Double aveiaCAllianz = 0;
                Double penhorCAllianz = 0;
                Double irrigadoCAllianz = 0;
                Double sirrigadoCAllianz = 0;

                // Area sums, taken from p_area, mirror the amount sums with the same crop and
                // insurer split. Each is filled in the same branch as its matching amount, so
                // every amount cell has an area cell beside it.
                Double haSojaMapfre = 0;
                Double haArrozMapfre = 0;
                Double haMilhoMapfre = 0;
                Double haTrigoMapfre = 0;
                Double haCevadaMapfre = 0;
                Double haAveiaMapfre = 0;
                Double haPenhorMapfre = 0;
                Double haIrrigadoMapfre = 0;
                Double haSIrrigadoMapfre = 0;

                Double haSojaSancor = 0;
                Double haArrozSancor = 0;
                Double haMilhoSancor = 0;
                Double haTrigoSancor = 0;
                Double haCevadaSancor = 0;
                Double haAveiaSancor = 0;
                Double haPenhorSancor = 0;
                Double haIrrigadoSancor = 0;
                Double haSIrrigadoSancor = 0;

                Double haSojaAllianz = 0;
                Double haArrozAllianz = 0;
                Double haMilhoAllianz = 0;
                Double haTrigoAllianz = 0;
                Double haCevadaAllianz = 0;
                Double haAveiaAllianz = 0;
                Double haPenhorAllianz = 0;
                Double haIrrigadoAllianz = 0;
                Double haSIrrigadoAllianz = 0;

                Double haSojaCAllianz = 0;
                Double haArrozCAllianz = 0;
                Double haMilhoCAllianz = 0;
                Double haTrigoCAllianz = 0;
                Double haCevadaCAllianz = 0;
                Double haAveiaCAllianz = 0;
                Double haPenhorCAllianz = 0;
                Double haIrrigadoCAllianz = 0;
                Double haSIrrigadoCAllianz = 0;

                // Per-crop amount totals across all four insurer groups. There is no matching
                // per-crop area total.
                Double totalSoja = 0;
                Double totalArroz = 0;
                Double totalMilho = 0;
                Double totalTrigo = 0;
                Double totalCevada = 0;
                Double totalAveia = 0;
                Double totalPenhor = 0;
                Double totalIrrigado = 0;
                Double totalSIrrigado = 0;

                // Per-insurer amount totals across the nine crops.
                Double totalMapfre = 0;
                Double totalSancor = 0;
                Double totalAllianz = 0;
                Double totalCAllianz = 0;

                // Per-insurer area totals. haTotal below is their sum.
                Double haTotalMapfre = 0;
                Double haTotalSancor = 0;
                Double haTotalAllianz = 0;
                Double haTotalCAllianz = 0;
                Double haTotal = 0;
                // Grand total of insured amount. It equals both the sum of the insurer totals and
                // the sum of the crop totals, because every accumulated value lands in exactly one
                // crop cell of exactly one insurer group.
                Double total = 0;

                // Each record goes through three steps in one pass: normalise its codes,
                // accumulate its amount and area, then compute its own commission fields. A null
                // list throws here and is handled by the catch. An empty list leaves every sum at
                // zero, and the report still opens showing zeros.
                foreach (CL_Proposta p in objListProposta)
                {
                    // The crop code is overwritten with its display name in the record itself. The
                    // accumulation below compares against these names, so this switch has to run
                    // before the insurer switch.
                    switch (p.p_cultura)
                    {
                        case "SO":
                            p.p_cultura = "SOJA";
                            break;
                        case "AR":
                            p.p_cultura = "ARROZ";
                            break;
                        case "TR":
                            p.p_cultura = "TRIGO";
                            break;
                        case "MI":
                            p.p_cultura = "MILHO";
                            break;
                        case "CE":
                            p.p_cultura = "CEVADA";
                            break;
                        case "AV":
                            p.p_cultura = "AVEIA";
                            break;
                        case "PR":
                            p.p_cultura = "PENHOR RURAL";
                            break;
                        case "AI":
                            p.p_cultura = "ARROZ IRRIGADO";
                            break;
                        case "SI":
                            p.p_cultura = "SOJA IRRIGADA";
                            break;
                        // NA, like any code not listed, keeps its value. Such records match no
                        // crop branch below, so they add nothing to any amount or area sum, but
                        // they still get their commission fields computed.
                        case "NA":
                            break;
                    }

                    // The insurer code is also replaced in place. A code other than M, S, A or H
                    // matches no case: the record keeps its code, adds to no sum, and
                    // p_perseguradora keeps whatever value it arrived with. Because the codes are
                    // replaced, a list run through here a second time no longer matches these
                    // cases and adds nothing to the totals.
                    switch (p.p_seguradora)
                    {
                        case "M":
                            p.p_seguradora = "MAPFRE";
                            // Fixed commission percentage for code M. The commission formula after
                            // the switch uses it.
                            p.p_perseguradora = 5;

                            // Each crop name selects one amount and area pair. The chain is the
                            // same in all four insurer cases except for the variables it writes.
                            if (p.p_cultura == "SOJA")
                            {
                                // A soja record with insured amount 2000 and area 40 adds 2000 to
                                // the soja M amount cell and 40 to the soja M area cell. The two
                                // cells always move together.
                                sojaMapfre = sojaMapfre + p.p_impSegurado;
                                haSojaMapfre = haSojaMapfre + p.p_area;
                            }
                            else if (p.p_cultura == "ARROZ")
                            {
                                arrozMapfre = arrozMapfre + p.p_impSegurado;
                                haArrozMapfre = haArrozMapfre + p.p_area;
                            }
                            else if (p.p_cultura == "TRIGO")
                            {
                                trigoMapfre = trigoMapfre + p.p_impSegurado;
                                haTrigoMapfre = haTrigoMapfre + p.p_area;
                            }
                            else if (p.p_cultura == "MILHO")
                            {
                                milhoMapfre = milhoMapfre + p.p_impSegurado;
                                haMilhoMapfre = haMilhoMapfre + p.p_area;
                            }
                            else if (p.p_cultura == "CEVADA")
                            {
                                cevadaMapfre = cevadaMapfre + p.p_impSegurado;
                                haCevadaMapfre = haCevadaMapfre + p.p_area;
                            }
                            else if (p.p_cultura == "AVEIA")
                            {
                                aveiaMapfre = aveiaMapfre + p.p_impSegurado;
                                haAveiaMapfre = haAveiaMapfre + p.p_area;
                            }
                            else if (p.p_cultura == "PENHOR RURAL")
                            {
                                penhorMapfre = penhorMapfre + p.p_impSegurado;
                                haPenhorMapfre = haPenhorMapfre + p.p_area;
                            }
                            else if (p.p_cultura == "ARROZ IRRIGADO")
                            {
                                irrigadoMapfre = irrigadoMapfre + p.p_impSegurado;
                                haIrrigadoMapfre = haIrrigadoMapfre + p.p_area;
                            }
                            else if (p.p_cultura == "SOJA IRRIGADA")
                            {
                                sirrigadoMapfre = sirrigadoMapfre + p.p_impSegurado;
                                haSIrrigadoMapfre = haSIrrigadoMapfre + p.p_area;
                            }
                            // Leaving the switch here means a record of one insurer never touches
                            // another insurer's cells.
                            break;
                        // For code S, the commission percentage depends on the proposal date.
                        case "S":
                            p.p_seguradora = "SANCOR";

                            // Records dated before the cutoff get 8 percent, and those on or after
                            // it get 10. The cutoff string is parsed by Convert.ToDateTime with
                            // the current culture every time this branch runs.
                            if (p.p_data < Convert.ToDateTime("01/01/2017"))
                                p.p_perseguradora = 8;
                            else
                                p.p_perseguradora = 10;

                            // Same crop chain as for code M, writing into the S cells.
                            if (p.p_cultura == "SOJA")
                            {
                                sojaSancor = sojaSancor + p.p_impSegurado;
                                haSojaSancor = haSojaSancor + p.p_area;
                            }
                            else if (p.p_cultura == "ARROZ")
                            {
                                arrozSancor = arrozSancor + p.p_impSegurado;
                                haArrozSancor = haArrozSancor + p.p_area;
                            }
                            else if (p.p_cultura == "TRIGO")
                            {
                                trigoSancor = trigoSancor + p.p_impSegurado;
                                haTrigoSancor = haTrigoSancor + p.p_area;
                            }
                            else if (p.p_cultura == "MILHO")
                            {
                                milhoSancor = milhoSancor + p.p_impSegurado;
                                haMilhoSancor = haMilhoSancor + p.p_area;
                            }
                            else if (p.p_cultura == "CEVADA")
                            {
                                cevadaSancor = cevadaSancor + p.p_impSegurado;
                                haCevadaSancor = haCevadaSancor + p.p_area;
                            }
                            else if (p.p_cultura == "AVEIA")
                            {
                                aveiaSancor = aveiaSancor + p.p_impSegurado;
                                haAveiaSancor = haAveiaSancor + p.p_area;
                            }
                            else if (p.p_cultura == "PENHOR RURAL")
                            {
                                penhorSancor = penhorSancor + p.p_impSegurado;
                                haPenhorSancor = haPenhorSancor + p.p_area;
                            }
                            else if (p.p_cultura == "ARROZ IRRIGADO")
                            {
                                irrigadoSancor = irrigadoSancor + p.p_impSegurado;
                                haIrrigadoSancor = haIrrigadoSancor + p.p_area;
                            }
                            else if (p.p_cultura == "SOJA IRRIGADA")
                            {
                                sirrigadoSancor = sirrigadoSancor + p.p_impSegurado;
                                haSIrrigadoSancor = haSIrrigadoSancor + p.p_area;
                            }
                            break;
                        // Code A gets a fixed 10 percent commission whatever the date.
                        case "A":
                            p.p_seguradora = "ALLIANZ";
                            p.p_perseguradora = 10;

                            if (p.p_cultura == "SOJA")
                            {
                                sojaAllianz = sojaAllianz + p.p_impSegurado;
                                haSojaAllianz = haSojaAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "ARROZ")
                            {
                                arrozAllianz = arrozAllianz + p.p_impSegurado;
                                haArrozAllianz = haArrozAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "TRIGO")
                            {
                                trigoAllianz = trigoAllianz + p.p_impSegurado;
                                haTrigoAllianz = haTrigoAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "MILHO")
                            {
                                milhoAllianz = milhoAllianz + p.p_impSegurado;
                                haMilhoAllianz = haMilhoAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "CEVADA")
                            {
                                cevadaAllianz = cevadaAllianz + p.p_impSegurado;
                                haCevadaAllianz = haCevadaAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "AVEIA")
                            {
                                aveiaAllianz = aveiaAllianz + p.p_impSegurado;
                                haAveiaAllianz = haAveiaAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "PENHOR RURAL")
                            {
                                penhorAllianz = penhorAllianz + p.p_impSegurado;
                                haPenhorAllianz = haPenhorAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "ARROZ IRRIGADO")
                            {
                                irrigadoAllianz = irrigadoAllianz + p.p_impSegurado;
                                haIrrigadoAllianz = haIrrigadoAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "SOJA IRRIGADA")
                            {
                                sirrigadoAllianz = sirrigadoAllianz + p.p_impSegurado;
                                haSIrrigadoAllianz = haSIrrigadoAllianz + p.p_area;
                            }
                            break;
                        // Code H is given the same display name as code A but is summed into its
                        // own CAllianz-suffixed variables.
                        case "H":
                            p.p_seguradora = "ALLIANZ";
                            // Unlike the other three cases, this branch does not assign
                            // p_perseguradora. The commission below therefore uses the percentage
                            // the record already carried.
                            if (p.p_cultura == "SOJA")
                            {
                                sojaCAllianz = sojaCAllianz + p.p_impSegurado;
                                haSojaCAllianz = haSojaCAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "ARROZ")
                            {
                                arrozCAllianz = arrozCAllianz + p.p_impSegurado;
                                haArrozCAllianz = haArrozCAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "TRIGO")
                            {
                                trigoCAllianz = trigoCAllianz + p.p_impSegurado;
                                haTrigoCAllianz = haTrigoCAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "MILHO")
                            {
                                milhoCAllianz = milhoCAllianz + p.p_impSegurado;
                                haMilhoCAllianz = haMilhoCAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "CEVADA")
                            {
                                cevadaCAllianz = cevadaCAllianz + p.p_impSegurado;
                                haCevadaCAllianz = haCevadaCAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "AVEIA")
                            {
                                aveiaCAllianz = aveiaCAllianz + p.p_impSegurado;
                                haAveiaCAllianz = haAveiaCAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "PENHOR RURAL")
                            {
                                penhorCAllianz = penhorCAllianz + p.p_impSegurado;
                                haPenhorCAllianz = haPenhorCAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "ARROZ IRRIGADO")
                            {
                                irrigadoCAllianz = irrigadoCAllianz + p.p_impSegurado;
                                haIrrigadoCAllianz = haIrrigadoCAllianz + p.p_area;
                            }
                            else if (p.p_cultura == "SOJA IRRIGADA")
                            {
                                sirrigadoCAllianz = sirrigadoCAllianz + p.p_impSegurado;
                                haSIrrigadoCAllianz = haSIrrigadoCAllianz + p.p_area;
                            }
                            break;
                    }


                    // Gross commission is the insurer percentage applied to p_premioTotal, rounded
                    // to two places. For example, 10 percent of 1000 gives 100.00. Math.Round
                    // without a mode rounds halves to even, so 0.125 becomes 0.12.
                    p.p_comissaoBruta = Math.Round((p.p_perseguradora * p.p_premioTotal) / 100, 2);
                    // Tax on the gross commission is 12.5 percent when p_safra is 1 and 15 percent
                    // for any other value. On a gross of 100.00 that is 12.50 or 15.00.
                    if (p.p_safra == 1)
                        p.p_imposto = Math.Round((p.p_comissaoBruta * 12.50) / 100, 2);
                    else
                        p.p_imposto = Math.Round((p.p_comissaoBruta * 15.00) / 100, 2);
                    // Net commission is gross minus tax and is not rounded again. Both operands
                    // are already two-place values, so 100.00 minus 12.50 gives 87.50.
                    p.p_comissaoLiquida = p.p_comissaoBruta - p.p_imposto;
                    // When p_corretor is "S", the partner share is taken from the net commission;
                    // otherwise it is taken from p_premioSegurado. With p_parccomis at 20, that is
                    // 17.50 from a net of 87.50, or 100.00 from a p_premioSegurado of 500.
                    if (p.p_corretor == "S")
                        p.p_vlrparceiro = Math.Round((p.p_comissaoLiquida * p.p_parccomis) / 100, 2);
                    else
                        p.p_vlrparceiro = Math.Round((p.p_premioSegurado * p.p_parccomis) / 100, 2);

                }



                // The roll-ups run only after the loop, so they see every record.
                totalArroz = arrozAllianz + arrozMapfre + arrozSancor + arrozCAllianz;
                totalAveia = aveiaAllianz + aveiaMapfre + aveiaSancor + aveiaCAllianz;
                totalCevada = cevadaAllianz + cevadaMapfre + cevadaSancor + cevadaCAllianz;
                totalMilho = milhoAllianz + milhoMapfre + milhoSancor + milhoCAllianz;
                totalPenhor = penhorAllianz + penhorMapfre + penhorSancor + penhorCAllianz;
                totalSoja = sojaAllianz + sojaMapfre + sojaSancor + sojaCAllianz;
                totalTrigo = trigoAllianz + trigoMapfre + trigoSancor + trigoCAllianz;
                totalIrrigado = irrigadoAllianz + irrigadoMapfre + irrigadoSancor + irrigadoCAllianz;
                totalSIrrigado = sirrigadoAllianz + sirrigadoMapfre + sirrigadoSancor + sirrigadoCAllianz;

                // Each insurer total sums the nine crop cells of its group. For example, soja 100
                // and arroz 30 under code M give a code M total of 130.
                totalAllianz = arrozAllianz + aveiaAllianz + cevadaAllianz + milhoAllianz + penhorAllianz + sojaAllianz + trigoAllianz + irrigadoAllianz + sirrigadoAllianz;
                totalMapfre = arrozMapfre + aveiaMapfre + cevadaMapfre + milhoMapfre + penhorMapfre + sojaMapfre + trigoMapfre + irrigadoMapfre + sirrigadoMapfre;
                totalSancor = arrozSancor + aveiaSancor + cevadaSancor + milhoSancor + penhorSancor + sojaSancor + trigoSancor + irrigadoSancor + sirrigadoSancor;
                totalCAllianz = arrozCAllianz + aveiaCAllianz + cevadaCAllianz + milhoCAllianz + penhorCAllianz + sojaCAllianz + trigoCAllianz + irrigadoCAllianz + sirrigadoCAllianz;

                // Per-insurer area totals, built the same way from the area cells.
                haTotalAllianz = haArrozAllianz + haAveiaAllianz + haCevadaAllianz + haMilhoAllianz + haPenhorAllianz + haSojaAllianz + haTrigoAllianz + haIrrigadoAllianz + haSIrrigadoAllianz;
                haTotalMapfre = haArrozMapfre + haAveiaMapfre + haCevadaMapfre + haMilhoMapfre + haPenhorMapfre + haSojaMapfre + haTrigoMapfre + haIrrigadoMapfre + haSIrrigadoMapfre;
                haTotalSancor = haArrozSancor + haAveiaSancor + haCevadaSancor + haMilhoSancor + haPenhorSancor + haSojaSancor + haTrigoSancor + haIrrigadoSancor + haSIrrigadoSancor;
                haTotalCAllianz = haArrozCAllianz + haAveiaCAllianz + haCevadaCAllianz + haMilhoCAllianz + haPenhorCAllianz + haSojaCAllianz + haTrigoCAllianz + haIrrigadoCAllianz + haSIrrigadoCAllianz;

                // Overall area is the sum of the four insurer area totals.
                haTotal = haTotalAllianz + haTotalMapfre + haTotalSancor + haTotalCAllianz;
                // Worked example: soja 100 under M, soja 50 under S and arroz 30 under M. The crop
                // totals are 150 and 30, the insurer totals 130 and 50, and the grand total is 180
                // by either route.
                total = totalAllianz + totalMapfre + totalSancor + totalCAllianz;


                // tipo "PC" loads the full report, and every other value, including "PS", loads
                // the simplified one. Both reports are embedded resources addressed by their
                // namespace-qualified names.
                if (tipo == "PC")
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvProposta.rdlc";
                else
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPropostaSimpl.rdlc";

                // The company header parameters are built for every tipo, but they are only set
                // under PC or PS below.
                ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende);
                // emp_nr is converted with ToString, so the report receives it as text like the
                // other company fields.
                ReportParameter emp_nr = new ReportParameter("emp_nr", objEmpresa.emp_nr.ToString());
                ReportParameter emp_bairro = new ReportParameter("emp_bairro", objEmpresa.emp_bairro);
                ReportParameter emp_cida = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                ReportParameter emp_est = new ReportParameter("emp_est", objEmpresa.emp_est);
                ReportParameter emp_cep = new ReportParameter("emp_cep", objEmpresa.emp_cep);
                ReportParameter emp_comend = new ReportParameter("emp_comend", objEmpresa.emp_comend);
                ReportParameter emp_fone = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                // The img parameter carries emp_foto as a string value. How the report turns it
                // into a picture is decided inside the .rdlc.
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_foto);
                // exibeTot is forwarded unchanged and is set only in the PC branch.
                ReportParameter totais = new ReportParameter("totais", exibeTot);
                // The name dsProposta has to match the dataset declared in the loaded .rdlc. The
                // list it wraps is the one just rewritten, so the rows show display names and
                // computed commissions.
                ReportDataSource dataSource = new ReportDataSource("dsProposta", objListProposta);
                // Only the full report receives the per-crop, per-insurer figures. Each double is
                // turned into text with ToString under the current culture, so the report gets
                // that culture's decimal separator.
                if (tipo == "PC")
                {
                    // Amount parameters for code A. The suffix letters A, S, M and H on the
                    // parameter names match the four insurer groups.
                    ReportParameter sojaA = new ReportParameter("sojaA", sojaAllianz.ToString());
                    ReportParameter arrozA = new ReportParameter("arrozA", arrozAllianz.ToString());
                    ReportParameter milhoA = new ReportParameter("milhoA", milhoAllianz.ToString());
                    ReportParameter trigoA = new ReportParameter("trigoA", trigoAllianz.ToString());
                    ReportParameter cevadaA = new ReportParameter("cevadaA", cevadaAllianz.ToString());
                    ReportParameter aveiaA = new ReportParameter("aveiaA", aveiaAllianz.ToString());
                    ReportParameter penhorA = new ReportParameter("penhorA", penhorAllianz.ToString());
                    ReportParameter irrigadoA = new ReportParameter("irrigadoA", irrigadoAllianz.ToString());
                    ReportParameter sirrigadoA = new ReportParameter("sirrigadoA", sirrigadoAllianz.ToString());

                    // Amount parameters for code S.
                    ReportParameter sojaS = new ReportParameter("sojaS", sojaSancor.ToString());
                    ReportParameter arrozS = new ReportParameter("arrozS", arrozSancor.ToString());
                    ReportParameter milhoS = new ReportParameter("milhoS", milhoSancor.ToString());
                    ReportParameter trigoS = new ReportParameter("trigoS", trigoSancor.ToString());
                    ReportParameter cevadaS = new ReportParameter("cevadaS", cevadaSancor.ToString());
                    ReportParameter aveiaS = new ReportParameter("aveiaS", aveiaSancor.ToString());
                    ReportParameter penhorS = new ReportParameter("penhorS", penhorSancor.ToString());
                    ReportParameter irrigadoS = new ReportParameter("irrigadoS", irrigadoSancor.ToString());
                    ReportParameter sirrigadoS = new ReportParameter("sirrigadoS", sirrigadoSancor.ToString());

                    // Amount parameters for code M.
                    ReportParameter sojaM = new ReportParameter("sojaM", sojaMapfre.ToString());
                    ReportParameter arrozM = new ReportParameter("arrozM", arrozMapfre.ToString());
                    ReportParameter milhoM = new ReportParameter("milhoM", milhoMapfre.ToString());
                    ReportParameter trigoM = new ReportParameter("trigoM", trigoMapfre.ToString());
                    ReportParameter cevadaM = new ReportParameter("cevadaM", cevadaMapfre.ToString());
                    ReportParameter aveiaM = new ReportParameter("aveiaM", aveiaMapfre.ToString());
                    ReportParameter penhorM = new ReportParameter("penhorM", penhorMapfre.ToString());
                    ReportParameter irrigadoM = new ReportParameter("irrigadoM", irrigadoMapfre.ToString());
                    ReportParameter sirrigadoM = new ReportParameter("sirrigadoM", sirrigadoMapfre.ToString());

                    // Amount parameters for code H, filled from the CAllianz-suffixed cells.
                    ReportParameter sojaH = new ReportParameter("sojaH", sojaCAllianz.ToString());
                    ReportParameter arrozH = new ReportParameter("arrozH", arrozCAllianz.ToString());
                    ReportParameter milhoH = new ReportParameter("milhoH", milhoCAllianz.ToString());
                    ReportParameter trigoH = new ReportParameter("trigoH", trigoCAllianz.ToString());
                    ReportParameter cevadaH = new ReportParameter("cevadaH", cevadaCAllianz.ToString());
                    ReportParameter aveiaH = new ReportParameter("aveiaH", aveiaCAllianz.ToString());
                    ReportParameter penhorH = new ReportParameter("penhorH", penhorCAllianz.ToString());
                    ReportParameter irrigadoH = new ReportParameter("irrigadoH", irrigadoCAllianz.ToString());
                    ReportParameter sirrigadoH = new ReportParameter("sirrigadoH", sirrigadoCAllianz.ToString());

                    // Area parameters carry an h prefix and otherwise follow the naming of the
                    // amount parameters.
                    ReportParameter hsojaA = new ReportParameter("hsojaA", haSojaAllianz.ToString());
                    ReportParameter harrozA = new ReportParameter("harrozA", haArrozAllianz.ToString());
                    ReportParameter hmilhoA = new ReportParameter("hmilhoA", haMilhoAllianz.ToString());
                    ReportParameter htrigoA = new ReportParameter("htrigoA", haTrigoAllianz.ToString());
                    ReportParameter hcevadaA = new ReportParameter("hcevadaA", haCevadaAllianz.ToString());
                    ReportParameter haveiaA = new ReportParameter("haveiaA", haAveiaAllianz.ToString());
                    ReportParameter hpenhorA = new ReportParameter("hpenhorA", haPenhorAllianz.ToString());
                    ReportParameter hirrigadoA = new ReportParameter("hirrigadoA", haIrrigadoAllianz.ToString());
                    ReportParameter hsirrigadoA = new ReportParameter("hsirrigadoA", haSIrrigadoAllianz.ToString());

                    ReportParameter hsojaS = new ReportParameter("hsojaS", haSojaSancor.ToString());
                    ReportParameter harrozS = new ReportParameter("harrozS", haArrozSancor.ToString());
                    ReportParameter hmilhoS = new ReportParameter("hmilhoS", haMilhoSancor.ToString());
                    ReportParameter htrigoS = new ReportParameter("htrigoS", haTrigoSancor.ToString());
                    ReportParameter hcevadaS = new ReportParameter("hcevadaS", haCevadaSancor.ToString());
                    ReportParameter haveiaS = new ReportParameter("haveiaS", haAveiaSancor.ToString());
                    ReportParameter hpenhorS = new ReportParameter("hpenhorS", haPenhorSancor.ToString());
                    ReportParameter hirrigadoS = new ReportParameter("hirrigadoS", haIrrigadoSancor.ToString());
                    ReportParameter hsirrigadoS = new ReportParameter("hsirrigadoS", haSIrrigadoSancor.ToString());

                    ReportParameter hsojaM = new ReportParameter("hsojaM", haSojaMapfre.ToString());
                    ReportParameter harrozM = new ReportParameter("harrozM", haArrozMapfre.ToString());
                    ReportParameter hmilhoM = new ReportParameter("hmilhoM", haMilhoMapfre.ToString());
                    ReportParameter htrigoM = new ReportParameter("htrigoM", haTrigoMapfre.ToString());
                    ReportParameter hcevadaM = new ReportParameter("hcevadaM", haCevadaMapfre.ToString());
                    ReportParameter haveiaM = new ReportParameter("haveiaM", haAveiaMapfre.ToString());
                    ReportParameter hpenhorM = new ReportParameter("hpenhorM", haPenhorMapfre.ToString());
                    ReportParameter hirrigadoM = new ReportParameter("hirrigadoM", haIrrigadoMapfre.ToString());
                    ReportParameter hsirrigadoM = new ReportParameter("hsirrigadoM", haSIrrigadoMapfre.ToString());

                    ReportParameter hsojaH = new ReportParameter("hsojaH", haSojaCAllianz.ToString());
                    ReportParameter harrozH = new ReportParameter("harrozH", haArrozCAllianz.ToString());
                    ReportParameter hmilhoH = new ReportParameter("hmilhoH", haMilhoCAllianz.ToString());
                    ReportParameter htrigoH = new ReportParameter("htrigoH", haTrigoCAllianz.ToString());
                    ReportParameter hcevadaH = new ReportParameter("hcevadaH", haCevadaCAllianz.ToString());
                    ReportParameter haveiaH = new ReportParameter("haveiaH", haAveiaCAllianz.ToString());
                    ReportParameter hpenhorH = new ReportParameter("hpenhorH", haPenhorCAllianz.ToString());
                    ReportParameter hirrigadoH = new ReportParameter("hirrigadoH", haIrrigadoCAllianz.ToString());
                    ReportParameter hsirrigadoH = new ReportParameter("hsirrigadoH", haSIrrigadoCAllianz.ToString());

                    // Per-group and overall area totals.
                    ReportParameter haTotA = new ReportParameter("haTotA", haTotalAllianz.ToString());
                    ReportParameter haTotS = new ReportParameter("haTotS", haTotalSancor.ToString());
                    ReportParameter haTotM = new ReportParameter("haTotM", haTotalMapfre.ToString());
                    ReportParameter haTotH = new ReportParameter("haTotH", haTotalCAllianz.ToString());
                    ReportParameter haTot = new ReportParameter("haTot", haTotal.ToString());

                    // Overall and per-group amount totals.
                    ReportParameter tot = new ReportParameter("tot", total.ToString());
                    ReportParameter totA = new ReportParameter("totA", totalAllianz.ToString());
                    ReportParameter totS = new ReportParameter("totS", totalSancor.ToString());
                    ReportParameter totM = new ReportParameter("totM", totalMapfre.ToString());
                    ReportParameter totH = new ReportParameter("totH", totalCAllianz.ToString());

                    // Per-crop amount totals across all insurer groups.
                    ReportParameter totSoja = new ReportParameter("totSoja", totalSoja.ToString());
                    ReportParameter totArroz = new ReportParameter("totArroz", totalArroz.ToString());
                    ReportParameter totMilho = new ReportParameter("totMilho", totalMilho.ToString());
                    ReportParameter totTrigo = new ReportParameter("totTrigo", totalTrigo.ToString());
                    ReportParameter totCevada = new ReportParameter("totCevada", totalCevada.ToString());
                    ReportParameter totAveia = new ReportParameter("totAveia", totalAveia.ToString());
                    ReportParameter totIrrigado = new ReportParameter("totIrrigado", totalIrrigado.ToString());
                    ReportParameter totSIrrigado = new ReportParameter("totSIrrigado", totalSIrrigado.ToString());
                    ReportParameter totPenhor = new ReportParameter("totPenhor", totalPenhor.ToString());



                    // Each SetParameters call sets a single named parameter. A name that the .rdlc
                    // does not declare makes the call throw, which ends in the catch. Every
                    // parameter built above is set somewhere in this block.
                    rptvRelatorio.LocalReport.SetParameters(hsojaA);
                    rptvRelatorio.LocalReport.SetParameters(harrozA);
                    rptvRelatorio.LocalReport.SetParameters(hmilhoA);
                    rptvRelatorio.LocalReport.SetParameters(htrigoA);
                    rptvRelatorio.LocalReport.SetParameters(hcevadaA);
                    rptvRelatorio.LocalReport.SetParameters(haveiaA);
                    rptvRelatorio.LocalReport.SetParameters(hpenhorA);
                    rptvRelatorio.LocalReport.SetParameters(hirrigadoA);
                    rptvRelatorio.LocalReport.SetParameters(hsirrigadoA);

                    rptvRelatorio.LocalReport.SetParameters(sojaA);
                    rptvRelatorio.LocalReport.SetParameters(arrozA);
                    rptvRelatorio.LocalReport.SetParameters(milhoA);
                    rptvRelatorio.LocalReport.SetParameters(trigoA);
                    rptvRelatorio.LocalReport.SetParameters(cevadaA);
                    rptvRelatorio.LocalReport.SetParameters(aveiaA);
                    rptvRelatorio.LocalReport.SetParameters(penhorA);
                    rptvRelatorio.LocalReport.SetParameters(irrigadoA);
                    rptvRelatorio.LocalReport.SetParameters(sirrigadoA);

                    // The code A area total is set here, between the A and S groups.
                    rptvRelatorio.LocalReport.SetParameters(haTotA);
                    rptvRelatorio.LocalReport.SetParameters(hsojaS);
                    rptvRelatorio.LocalReport.SetParameters(harrozS);
                    rptvRelatorio.LocalReport.SetParameters(hmilhoS);
                    rptvRelatorio.LocalReport.SetParameters(htrigoS);
                    rptvRelatorio.LocalReport.SetParameters(hcevadaS);
                    rptvRelatorio.LocalReport.SetParameters(haveiaS);
                    rptvRelatorio.LocalReport.SetParameters(hpenhorS);
                    rptvRelatorio.LocalReport.SetParameters(hirrigadoS);
                    rptvRelatorio.LocalReport.SetParameters(hsirrigadoS);

                    rptvRelatorio.LocalReport.SetParameters(sojaS);
                    rptvRelatorio.LocalReport.SetParameters(arrozS);
                    rptvRelatorio.LocalReport.SetParameters(milhoS);
                    rptvRelatorio.LocalReport.SetParameters(trigoS);
                    rptvRelatorio.LocalReport.SetParameters(cevadaS);
                    rptvRelatorio.LocalReport.SetParameters(aveiaS);
                    rptvRelatorio.LocalReport.SetParameters(penhorS);
                    rptvRelatorio.LocalReport.SetParameters(irrigadoS);
                    rptvRelatorio.LocalReport.SetParameters(sirrigadoS);

                    rptvRelatorio.LocalReport.SetParameters(haTotS);
                    rptvRelatorio.LocalReport.SetParameters(hsojaM);
                    rptvRelatorio.LocalReport.SetParameters(harrozM);
                    rptvRelatorio.LocalReport.SetParameters(hmilhoM);
                    rptvRelatorio.LocalReport.SetParameters(htrigoM);
                    rptvRelatorio.LocalReport.SetParameters(hcevadaM);
                    rptvRelatorio.LocalReport.SetParameters(haveiaM);
                    rptvRelatorio.LocalReport.SetParameters(hpenhorM);
                    rptvRelatorio.LocalReport.SetParameters(hirrigadoM);
                    rptvRelatorio.LocalReport.SetParameters(hsirrigadoM);

                    rptvRelatorio.LocalReport.SetParameters(sojaM);
                    rptvRelatorio.LocalReport.SetParameters(arrozM);
                    rptvRelatorio.LocalReport.SetParameters(milhoM);
                    rptvRelatorio.LocalReport.SetParameters(trigoM);
                    rptvRelatorio.LocalReport.SetParameters(cevadaM);
                    rptvRelatorio.LocalReport.SetParameters(aveiaM);
                    rptvRelatorio.LocalReport.SetParameters(penhorM);
                    rptvRelatorio.LocalReport.SetParameters(irrigadoM);
                    rptvRelatorio.LocalReport.SetParameters(sirrigadoM);

                    // Code M area total, followed by the overall area.
                    rptvRelatorio.LocalReport.SetParameters(haTotM);
                    rptvRelatorio.LocalReport.SetParameters(haTot);

                    // The per-crop totals are set ahead of the grand and per-group amount totals.
                    rptvRelatorio.LocalReport.SetParameters(totSoja);
                    rptvRelatorio.LocalReport.SetParameters(totArroz);
                    rptvRelatorio.LocalReport.SetParameters(totMilho);
                    rptvRelatorio.LocalReport.SetParameters(totTrigo);
                    rptvRelatorio.LocalReport.SetParameters(totCevada);
                    rptvRelatorio.LocalReport.SetParameters(totAveia);
                    rptvRelatorio.LocalReport.SetParameters(totIrrigado);
                    rptvRelatorio.LocalReport.SetParameters(totSIrrigado);
                    rptvRelatorio.LocalReport.SetParameters(totPenhor);

                    // Overall amount total and the totals for A, S and M. The H total is set after
                    // the H groups below.
                    rptvRelatorio.LocalReport.SetParameters(tot);
                    rptvRelatorio.LocalReport.SetParameters(totA);
                    rptvRelatorio.LocalReport.SetParameters(totS);
                    rptvRelatorio.LocalReport.SetParameters(totM);

                    // Code H amount and area parameters, then its area and amount totals.
                    rptvRelatorio.LocalReport.SetParameters(sojaH);
                    rptvRelatorio.LocalReport.SetParameters(arrozH);
                    rptvRelatorio.LocalReport.SetParameters(milhoH);
                    rptvRelatorio.LocalReport.SetParameters(trigoH);
                    rptvRelatorio.LocalReport.SetParameters(cevadaH);
                    rptvRelatorio.LocalReport.SetParameters(aveiaH);
                    rptvRelatorio.LocalReport.SetParameters(penhorH);
                    rptvRelatorio.LocalReport.SetParameters(irrigadoH);
                    rptvRelatorio.LocalReport.SetParameters(sirrigadoH);

                    rptvRelatorio.LocalReport.SetParameters(hsojaH);
                    rptvRelatorio.LocalReport.SetParameters(harrozH);
                    rptvRelatorio.LocalReport.SetParameters(hmilhoH);
                    rptvRelatorio.LocalReport.SetParameters(htrigoH);
                    rptvRelatorio.LocalReport.SetParameters(hcevadaH);
                    rptvRelatorio.LocalReport.SetParameters(haveiaH);
                    rptvRelatorio.LocalReport.SetParameters(hpenhorH);
                    rptvRelatorio.LocalReport.SetParameters(hirrigadoH);
                    rptvRelatorio.LocalReport.SetParameters(hsirrigadoH);

                    rptvRelatorio.LocalReport.SetParameters(haTotH);
                    rptvRelatorio.LocalReport.SetParameters(totH);

                    // totais is set only for the full report, so the simplified report never
                    // receives it.
                    rptvRelatorio.LocalReport.SetParameters(totais);
                }
                // Company header, logo and row data are set only for PC or PS. For any other tipo,
                // the simplified report is loaded with no parameters and no data source before it
                // is refreshed and shown.
                if (tipo == "PC" || tipo == "PS")
                {
                    rptvRelatorio.LocalReport.SetParameters(emp_bairro);
                    rptvRelatorio.LocalReport.SetParameters(emp_cep);
                    rptvRelatorio.LocalReport.SetParameters(emp_cida);
                    rptvRelatorio.LocalReport.SetParameters(emp_comend);
                    rptvRelatorio.LocalReport.SetParameters(emp_ende);
                    rptvRelatorio.LocalReport.SetParameters(emp_est);
                    rptvRelatorio.LocalReport.SetParameters(emp_fone);
                    rptvRelatorio.LocalReport.SetParameters(emp_nome);
                    rptvRelatorio.LocalReport.SetParameters(emp_nr);

                    rptvRelatorio.LocalReport.SetParameters(img);
                    // Clearing first leaves only this one data source on the report, even if the
                    // same form instance was filled before.
                    rptvRelatorio.LocalReport.DataSources.Clear();
                    rptvRelatorio.LocalReport.DataSources.Add(dataSource);
                }
                
                // Refresh makes the viewer render with the resource, parameters and data source
                // set above.
                this.rptvRelatorio.LocalReport.Refresh();
                // Calls the parameterless Form.ShowDialog, so this method blocks until the user
                // closes the form.
                this.ShowDialog();
            }
            catch (Exception ex)
            {
                // The full exception text is passed to NG_Funcoes.gravaErro together with con.
                // Nothing is rethrown, so the caller cannot tell that the report failed.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // ex.ToString() includes the exception type and stack trace, not just the message,
                // so the user sees the full detail.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
