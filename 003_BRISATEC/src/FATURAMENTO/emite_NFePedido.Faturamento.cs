/*
 * Turns a loaded sales order or service order into an invoice header (CL_Movnf) and a list of
 * stock movements (CL_Movest), one per line with a pending quantity. It then passes both, together
 * with the instalment list, to the payment finalisation form. The header is first converted from
 * the order, and a first pass counts the pending lines and sums their values. A second pass looks
 * up, for each line, the product, tax classification, taxation and state tax rule, converts the
 * line and adds it to the header totals. Discount and freight rounding leftovers go to the first
 * movement, commission is spread over the instalments, and recipient data is chosen. The method
 * relies on form state loaded beforehand: the order or service order, its line list, company,
 * participant, payment condition, totalPedido, tipooperacao and the connection con.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using FontAwesome.Sharp;
using ExcelDataReader;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using RestSharp;
using Newtonsoft.Json;
using DanfeSharp;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFePedido : Form
    {
        /// <summary>
        /// Builds the invoice header and one stock movement per pending line of the sales order
        /// ("P"/"PR") or service order, then opens payment finalisation. Any lookup failure clears
        /// recolherIpi, so the error is shown at the end and the form closes without emitting.
        /// </summary>
        private void faturaPedido(List<CL_Duprec> objListDuprec, string moddoc, int nota, string serie, string modemissao, string consfinal, string notaEmpresa, string ibgeserv, bool condicAlterado)
        {
            // All work runs inside one try, database writes included. An exception at any point,
            // such as a non-numeric discount box or a null lookup result that is read without a
            // check, stops the rest of the method and goes to the catch below.
            try
            {
                // Header conversion fills this object first, and the per-line loops then overwrite
                // its header fields. The header totals are added onto whatever values the
                // conversion left in them.
                CL_Movnf objMovnf = new CL_Movnf();
                // Movements are added in line order and only after every lookup for that line
                // succeeds. The first entry is the one that later absorbs the discount and freight
                // rounding differences.
                List<CL_Movest> objListMovest = new List<CL_Movest>();

                // vlrrat starts as the discount amount typed on the form. It must parse as a
                // number under the current culture, or Convert throws straight into the catch.
                // When the typed value is zero, the order loop reuses vlrrat to total the
                // discounts the lines already carry.
                double vlrrat = Convert.ToDouble(txtDesc.Text);
                // hist lists the note codes already added, each followed by a comma (for example
                // "5,15,"). It is the dedup key for the note texts appended to hist1.
                string hist = "";
                // hist1 collects the free text for the invoice. It begins as the two observation
                // boxes joined by a space and grows with the order number and note texts. The copy
                // passed to finalisation is the grown one.
                string hist1 = txtObs1.Text.Trim() + " " + txtObs2.Text.Trim();
                double icms_desonerado = 0;
                double vlr_desonerado = 0;

                // Typed discount as a percentage of the order total, kept to 4 places. Example: 50
                // off a 1000 order gives 5.0. If totalPedido is zero the division yields infinity
                // or NaN, not an exception.
                double aliq_rateio = Math.Round((vlrrat * 100) / totalPedido, 4);

                if (objEmpresa.emp_crt == "1")
                {
                    // icms_desonerado takes the company's emp_isimp rate only under regime "1".
                    // Example: a rate of 2.5 on a 1000 order gives 25 in vlr_desonerado.
                    icms_desonerado = objEmpresa.emp_isimp;
                    // vlr_desonerado is worked out here but nothing later in this method reads it.
                    vlr_desonerado = (totalPedido * icms_desonerado) / 100;
                }
                // recolherIpi serves as the overall go/no-go flag for this method. It starts true,
                // and every failed lookup, a missing address complement, or a "No" to the
                // instalment question sets it false. It is never set back to true, so one failure
                // anywhere blocks finalisation.
                bool recolherIpi = true;

                // For one emitter code the order number is appended to the notes before they are
                // cut into the three header lines below, so it can appear on those lines.
                if (objEmpresa.emp_emissor == "SAFARI")
                {
                    hist1 = hist1 + "; Pedido: " + objPedido.p_cod;
                }

                // These holders are declared outside the loops and reassigned for each line. After
                // the loop they hold values from the last line that reached them.
                CL_Movest objMovest = null;
                CL_Est objEst = null;
                CL_Tribut objTribut = null;
                CL_Stribest objStribest = null;
                CL_Clasite objClasite = null;
                // "P" and "PR" select the sales-order path, which reads objPedido and
                // objListPedidos. Any other tipooperacao takes the service-order path, which reads
                // objOserv and objListRequis. The same test is repeated several times below, and
                // all of them must agree.
                if ((tipooperacao == "P") || (tipooperacao == "PR"))
                {
                    // When objParticipFaturar is set, it replaces the order's participant as the
                    // billed party. This applies here and later for the consumer flag, the state
                    // in the tax-rule lookup, the conversions, the recipient data and
                    // finalisation.
                    if (objParticipFaturar == null)
                    {
                        objMovnf.convertePedido(objPedido, objEmpresa, objParticip, objCondic, objDalbetor.u_email);
                    }
                    else
                    {
                        objMovnf.convertePedido(objPedido, objEmpresa, objParticipFaturar, objCondic, objDalbetor.u_email);
                    }
                }
                else
                {
                    if (objParticipFaturar == null)
                    {
                        objMovnf.converteOserv(objOserv, objEmpresa, objParticip, objCondic, objDalbetor.u_email);
                    }
                    else
                    {
                        objMovnf.converteOserv(objOserv, objEmpresa, objParticipFaturar, objCondic, objDalbetor.u_email);
                    }
                }
                // Padding to 300 characters before cutting makes all three Substring calls safe
                // for short notes. Text past 300 characters is dropped, and each line is capped at
                // 100 after trimming.
                objMovnf.nf_linha1 = hist1.PadRight(300, ' ').Substring(0, 100).Trim();
                objMovnf.nf_linha2 = hist1.PadRight(300, ' ').Substring(100, 100).Trim();
                objMovnf.nf_linha3 = hist1.PadRight(300, ' ').Substring(200, 100).Trim();
                // rgarma builds a readable list of the line registrations, and notas_orig builds a
                // comma-separated list of each line's mov_ctrreg. Both are filled in the line
                // loops.
                string rgarma = "";
                string notas_orig = "";
                // freterat, desace and somaitens are shared by both passes over the lines. The
                // first pass fills somaitens, and the second uses it as the denominator of the
                // proportional split. If every pending line has a zero value, somaitens stays zero
                // and each share becomes NaN instead of throwing.
                double freterat = 0;
                // somaperc totals the freight each converted movement actually carries, so it can
                // be compared with nf_frete after the loops.
                double somaperc = 0;
                double desace = 0;
                double somaitens = 0;
                if ((tipooperacao == "P") || (tipooperacao == "PR"))
                {
                    // This first pass only counts pending lines and sums their gross values.
                    // Conversion happens in the second pass further down, and both passes must use
                    // the same pending filter and the same price formula.
                    foreach (CL_Pedidos item in objListPedidos)
                    {
                        if (item.ped_qtpend > 0)
                        {
                            // freterat first counts the pending lines and then becomes an even
                            // freight share per line. Inside the item loop it is recomputed in
                            // proportion to each line's value.
                            freterat++;
                            if (objEmpresa.emp_emissor != "EXCLUSIVE")
                            {
                                // Example: 2 pending units at price 10 with an extra charge of 1.5
                                // add 23 to somaitens.
                                somaitens = somaitens + (item.ped_qtpend * (item.ped_preco + item.ped_vlrop));
                            }
                            else
                            {
                                somaitens = somaitens + (item.ped_qtpend * item.ped_preco);
                            }
                        }
                    }
                    // If no line is pending the count is zero. With freight this gives infinity,
                    // and with no freight it gives NaN. In the service branch, freterat stays the
                    // line count.
                    freterat = objPedido.p_frete / freterat;
                }
                else
                {
                    // Requisition lines have no extra-charge field, so their value is quantity
                    // times price only.
                    foreach (CL_Requis item in objListRequis)
                    {
                        if (item.req_qtpend > 0)
                        {
                            freterat++;
                            somaitens = somaitens + (item.req_qtpend * item.req_preco);
                        }
                    }
                }


                // frete defaults to "S" (taxable). That value is kept whenever the prompt below is
                // not shown, and it is passed unchanged to every line conversion.
                string frete = "S";
                // The freight question is only asked when the company regime is not "1". Regime
                // "1" always sends freight as not taxable.
                if (objEmpresa.emp_crt != "1")
                {
                    // freterat here is the per-line share for orders but the pending-line count
                    // for service orders. Either way it is positive whenever there are pending
                    // lines with freight, so the prompt can show for service orders too.
                    if (freterat > 0 && objEmpresa.emp_emissor == "EXCLUSIVE")
                    {
                        // The question is asked once per invoice, before any line is converted, so
                        // every line uses the same answer.
                        DialogResult result = MessageBox.Show("Frete tributável?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            frete = "S";
                        }
                        else
                        {
                            frete = "N";
                        }
                        // The user's answer is logged. The user e-mail has its quotes doubled
                        // before it goes into the SQL text.
                        string datainsercao = "INSERT INTO hist_usuario (h_data, h_arquivo, h_usuario, h_descrica) VALUES('@h_data', 'NFeTransp, inicio', '@h_usuario', 'Usuário clicou em " + frete + "')";
                        // The log date uses the machine's short date format, and the result of the
                        // insert is not checked here.
                        datainsercao = datainsercao.Replace("@h_data", DateTime.Now.ToShortDateString());
                        datainsercao = datainsercao.Replace("@h_usuario", (objDalbetor.u_email ?? "").Replace("'", "''"));
                        NG_Funcoes.att(datainsercao, con);
                    }
                }
                else
                {
                    frete = "N";
                }

                // The service location code comes in from the caller and is set before the loops,
                // so it is already on the header when each line conversion receives objMovnf.
                objMovnf.nf_ibgeser = ibgeserv;
                if ((tipooperacao == "P") || (tipooperacao == "PR"))
                {
                    foreach (CL_Pedidos item in objListPedidos)
                    {
                        // Lines with a pending quantity of zero or less are skipped entirely. They
                        // get no movement, add nothing to any total and produce no error.
                        if (item.ped_qtpend > 0)
                        {
                            // objCondic does not change inside the loop. If it is null, this
                            // message is shown once for each pending line, not once in total.
                            if (objCondic != null)
                            {
                                // Header fields are reassigned for every pending line with the
                                // same values, so the last pass is the one that stays.
                                objPedido.p_nota = nota;

                                objMovnf.nf_data = System.DateTime.Now;
                                objMovnf.nf_emissao = System.DateTime.Now;
                                objMovnf.nf_nota = nota;
                                objMovnf.nf_serie = serie;
                                objMovnf.nf_tipo = 2;
                                objMovnf.nf_moddoc = moddoc;
                                objMovnf.nf_codend = objPedido.p_codend;
                                objMovnf.nf_obra = objPedido.p_obra;
                                // nf_conven and nf_vend both take the order's seller code.
                                objMovnf.nf_conven = objPedido.p_vend;
                                objMovnf.nf_indpres = objPedido.p_indpre;
                                // Presence indicator defaults to "1" when the order has none.
                                if ((objMovnf.nf_indpres == null) || (objMovnf.nf_indpres == ""))
                                {
                                    objMovnf.nf_indpres = "1";
                                }
                                objMovnf.nf_desc = objCondic.c_nome;
                                objMovnf.nf_acesso = objPedido.p_desace;
                                objMovnf.nf_usuario = objDalbetor.u_codigo;
                                objMovnf.nf_vend = objPedido.p_vend;
                                // objPedido.vendedor must be loaded, because a null seller throws
                                // here and sends the method to the catch.
                                objMovnf.nf_vendnome = objPedido.vendedor.con_nome;
                                objMovnf.nf_locemis = "emite_NFePedido";

                                objMovest = new CL_Movest();
                                // On orders the product comes from the line's est_cod, and the tax
                                // classification just below comes from the line's own ped_cfisc.
                                objEst = new NG_Est().buscaProd(item.est_cod, con);
                                if (objEst != null)
                                {
                                    objClasite = new NG_Clasite().buscaClasite(item.ped_cfisc, con);
                                    if (objClasite != null)
                                    {
                                        // Unless the payment condition was changed, the taxation
                                        // code saved on the order line is used. Otherwise it comes
                                        // from the condition, or from the product according to the
                                        // buyer's consumer flag.
                                        if (!condicAlterado)
                                        {
                                            // With the condition unchanged, the taxation code
                                            // stored on the order line wins, even if the product
                                            // or condition would now give another one.
                                            objTribut = new NG_Tribut().buscaTribut(item.ped_tribut, con);
                                        }
                                        else
                                        {
                                            // A condition taxation code of zero means the
                                            // condition has none of its own, so the product
                                            // decides. A non-zero code overrides the product for
                                            // every line.
                                            if (objCondic.c_tribut == 0)
                                            {
                                                // The consumer flag is read from the billed party,
                                                // so billing to another participant can switch
                                                // between est_tribut and est_tribcf.
                                                string consumid = objParticip.p_consumid;
                                                if (objParticipFaturar != null)
                                                {
                                                    consumid = objParticipFaturar.p_consumid;
                                                }
                                                // For "R" consumers the product's normal taxation
                                                // applies. For others, est_tribcf is used when set
                                                // and est_tribut is the fallback.
                                                if (consumid == "R")
                                                {
                                                    objTribut = new NG_Tribut().buscaTribut(objEst.est_tribut, con);
                                                }
                                                else
                                                {
                                                    if (objEst.est_tribcf != 0)
                                                        objTribut = new NG_Tribut().buscaTribut(objEst.est_tribcf, con);
                                                    else
                                                        objTribut = new NG_Tribut().buscaTribut(objEst.est_tribut, con);
                                                }
                                            }
                                            else
                                            {
                                                objTribut = new NG_Tribut().buscaTribut(objCondic.c_tribut, con);
                                            }
                                        }

                                        if (objTribut != null)
                                        {
                                            // The tax rule is looked up by taxation code, company
                                            // state and the billed party's state. Billing to
                                            // objParticipFaturar therefore changes the rates.
                                            objStribest = new NG_Stribest().buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objParticipFaturar == null ? objParticip.p_est : objParticipFaturar.p_est, con);
                                            if (objStribest != null)
                                            {
                                                // The rule stays attached to the movement because
                                                // the freight fix-up after the loops reads its
                                                // s_base to recompute ICMS on the first line.
                                                objMovest.stribest = objStribest;
                                                objMovest.mov_aliq = objStribest.s_aliq;

                                                if (objEmpresa.emp_emissor != "EXCLUSIVE")
                                                {
                                                    // Gross amount includes the per-unit extra charge
                                                    // ped_vlrop, except for the EXCLUSIVE emitter. This
                                                    // must match how somaitens was summed above, or the
                                                    // freight shares will not add up.
                                                    objMovest.mov_vbruto = Math.Round((item.ped_qtpend * (item.ped_preco + item.ped_vlrop)), 2);
                                                }
                                                else
                                                {
                                                    // This value is not rounded, so it may carry more
                                                    // than two decimals into the freight split and the
                                                    // conversion.
                                                    objMovest.mov_vbruto = (item.ped_qtpend * item.ped_preco);
                                                }

                                                // Freight is split by line value. Example: freight
                                                // 30, line 200 of items 600 gives 10.00. The
                                                // rounding leftover is fixed after the loops.
                                                freterat = Math.Round((objPedido.p_frete * objMovest.mov_vbruto) / somaitens, 2);

                                                // Extra charges are split in the same proportion as
                                                // freight.
                                                desace = Math.Round((objPedido.p_desace * objMovest.mov_vbruto) / somaitens, 2);

                                                if (objEmpresa.emp_emissor == "JL")
                                                {
                                                    if (txtCliente.Text.Trim() != "")
                                                    {
                                                        // For the JL emitter, the name and tax id typed on
                                                        // the form overwrite the participant before
                                                        // conversion. These values are later used as the
                                                        // recipient data.
                                                        objParticip.p_nome = txtCliente.Text.Trim();
                                                    }
                                                    if (txtCgc.Text.Trim() != "")
                                                    {
                                                        objParticip.p_cgc = txtCgc.Text.Trim();
                                                    }
                                                }

                                                // The billed party and the freight share,
                                                // extra-charge share and taxable-freight flag worked
                                                // out above are passed here. The fields read after
                                                // this call (mov_frete, mov_vldesc, mov_rgarma,
                                                // mov_ctrreg and the values and taxes) are what the
                                                // totals and fix-ups depend on.
                                                objMovest.convertePedido(objEst, objClasite, objTribut, objStribest, item, objPedido, objMovnf, objCondic, objParticipFaturar == null ? objParticip : objParticipFaturar, objEmpresa, objDalbetor.u_email, freterat, desace, frete);
                                                // somaperc adds up the rounded per-line freight so
                                                // it can be checked against the header freight.
                                                somaperc += objMovest.mov_frete;

                                                // With no typed discount, vlrrat instead collects
                                                // the discounts the lines already carry. The header
                                                // total is then checked against it after the loop.
                                                if (Convert.ToDouble(txtDesc.Text) == 0)
                                                {
                                                    vlrrat = Math.Round(vlrrat + objMovest.mov_vldesc, 2);
                                                }

                                                if (objMovest.mov_rgarma != "")
                                                {
                                                    // Registrations are de-duplicated with a substring
                                                    // check, so a registration that is part of one
                                                    // already listed is skipped.
                                                    if (!rgarma.Contains(objMovest.mov_rgarma))
                                                    {
                                                        CL_Arma objArma = new NG_Arma().buscaArma(objMovest.mov_rgarma, con);
                                                        if (objArma != null)
                                                        {
                                                            // The first registration gets the "REGISTRO:" label
                                                            // with no leading comma, and each later one is
                                                            // prefixed with ", ". Example: two registrations
                                                            // found give "REGISTRO: a, ... , REGISTRO: b, ...".
                                                            rgarma = rgarma + (rgarma == "" ? "REGISTRO: " + objMovest.mov_rgarma + ", ORGÃO EXPEDIDOR: " + objArma.a_orgexp + ", DATA VALIDADE: " + objArma.a_validade.ToString()
                                                                                            : ", REGISTRO: " + objMovest.mov_rgarma + ", ORGÃO EXPEDIDOR: " + objArma.a_orgexp + ", DATA VALIDADE:" + objArma.a_validade.ToString());
                                                        }
                                                        else
                                                        {
                                                            // When the registration record is not found, only
                                                            // the bare registration value is appended. No error
                                                            // is shown.
                                                            rgarma = rgarma + (rgarma == "" ? objMovest.mov_rgarma : ", " + objMovest.mov_rgarma);
                                                        }
                                                    }
                                                }

                                                if (objStribest.s_histnf != 0)
                                                {
                                                    // hist holds the note codes already added as
                                                    // "code,". Each note text is appended to hist1 only
                                                    // once. Each code is matched whole.
                                                    if (!("," + hist).Contains("," + objStribest.s_histnf + ","))
                                                    {
                                                        // The code is recorded before the lookup. A note
                                                        // that fails to load is therefore not retried on
                                                        // later lines, and its error message appears only
                                                        // once.
                                                        hist = hist + objStribest.s_histnf + ",";
                                                        CL_Histnf objHistnf = new NG_Histnf().buscaHist(objStribest.s_histnf, con);
                                                        if (objHistnf != null)
                                                        {
                                                            // The five text parts are joined with spaces and
                                                            // closed with "; ". Empty parts still leave their
                                                            // separating spaces.
                                                            hist1 = hist1 + objHistnf.his_nome1 + " " + objHistnf.his_nome2 + " " + objHistnf.his_nome3 + " " + objHistnf.his_nome4 + " " + objHistnf.his_nome5 + "; ";
                                                        }
                                                        else
                                                        {
                                                            MessageBox.Show("Não foi possível buscar os dados do histórico: " + objStribest.s_histnf, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                    }
                                                }
                                                // The product's own note code shares the hist list
                                                // with the rule's code. Example: hist "12," and
                                                // est_cobs 12 make ",12," contain ",12,", so the
                                                // text is not added twice.
                                                if (objEst.est_cobs != 0)
                                                {
                                                    if (!("," + hist).Contains("," + objEst.est_cobs + ","))
                                                    {
                                                        hist = hist + objEst.est_cobs + ",";
                                                        CL_Histnf objHistnf = new NG_Histnf().buscaHist(objEst.est_cobs, con);
                                                        if (objHistnf != null)
                                                        {
                                                            hist1 = hist1 + objHistnf.his_nome1 + " " + objHistnf.his_nome2 + " " + objHistnf.his_nome3 + " " + objHistnf.his_nome4 + " " + objHistnf.his_nome5 + "; ";
                                                        }
                                                        else
                                                        {
                                                            MessageBox.Show("Não foi possível buscar os dados do histórico: " + objEst.est_cobs, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                    }
                                                }
                                                // Each line's control register is collected into
                                                // notas_orig, separated by commas.
                                                notas_orig = notas_orig + (notas_orig == "" ? objMovest.mov_ctrreg : ", " + objMovest.mov_ctrreg);
                                                // The typed discount is applied to every line as the
                                                // same percentage. Example: 5% on a 200 line sets
                                                // mov_desc 10.00 and mov_valor 190.00. mov_vldesc is
                                                // taken from the gross amount, not from mov_valor.
                                                if (aliq_rateio > 0)
                                                {
                                                    // mov_desc is taken from mov_valor before that value
                                                    // is reduced on the next line. Swapping the two
                                                    // lines would compute the discount from an already
                                                    // discounted value.
                                                    objMovest.mov_desc = Math.Round(objMovest.mov_valor * aliq_rateio / 100, 2);
                                                    objMovest.mov_valor = Math.Round(objMovest.mov_valor - (objMovest.mov_valor * aliq_rateio / 100), 2);
                                                    objMovest.mov_valor1 = Math.Round(objMovest.mov_valor1 - (objMovest.mov_valor1 * aliq_rateio / 100), 2);
                                                    objMovest.mov_vldesc = Math.Round(objMovest.mov_vbruto * aliq_rateio / 100, 2);
                                                    // Every value and tax field is cut by the same
                                                    // percentage, so bases and taxes stay in proportion
                                                    // to the discounted line. Each one is rounded to
                                                    // cents on its own.
                                                    objMovest.mov_ipi = Math.Round(objMovest.mov_ipi - (objMovest.mov_ipi * aliq_rateio / 100), 2);
                                                    objMovest.mov_totcus = Math.Round(objMovest.mov_totcus - (objMovest.mov_totcus * aliq_rateio / 100), 2);
                                                    objMovest.mov_base = Math.Round(objMovest.mov_base - (objMovest.mov_base * aliq_rateio / 100), 2);
                                                    objMovest.mov_baseefet = Math.Round(objMovest.mov_baseefet - (objMovest.mov_baseefet * aliq_rateio / 100), 2);
                                                    objMovest.mov_imp = Math.Round(objMovest.mov_imp - (objMovest.mov_imp * aliq_rateio / 100), 2);
                                                    objMovest.mov_isen = Math.Round(objMovest.mov_isen - (objMovest.mov_isen * aliq_rateio / 100), 2);
                                                    objMovest.mov_outra = Math.Round(objMovest.mov_outra - (objMovest.mov_outra * aliq_rateio / 100), 2);
                                                    objMovest.mov_subtri = Math.Round(objMovest.mov_subtri - (objMovest.mov_subtri * aliq_rateio / 100), 2);
                                                    objMovest.mov_icmsub = Math.Round(objMovest.mov_icmsub - (objMovest.mov_icmsub * aliq_rateio / 100), 2);
                                                    objMovest.mov_basei = Math.Round(objMovest.mov_basei - (objMovest.mov_basei * aliq_rateio / 100), 2);
                                                    objMovest.mov_contab = Math.Round(objMovest.mov_contab - (objMovest.mov_contab * aliq_rateio / 100), 2);

                                                    // Applies only once the clock passes the given
                                                    // moment. The string is parsed with the current
                                                    // culture, so the day/month order depends on the
                                                    // machine locale.
                                                    if (DateTime.Now >= Convert.ToDateTime("01/05/2023 00:00:01"))
                                                    {
                                                        // PIS/COFINS is recomputed only when the company has
                                                        // emp_calpis "S" and the converted line already has
                                                        // a positive PIS base. Otherwise the values from
                                                        // conversion are kept.
                                                        if ((objEmpresa.emp_calpis == "S") && (objMovest.mov_bcpis > 0))
                                                        {
                                                            // Once the discount is applied, the PIS/COFINS base
                                                            // becomes line value minus ICMS. Rates are
                                                            // percentages. Example: base 190 at 1.65 gives 3.14.
                                                            objMovest.mov_bcpis = Math.Round(objMovest.mov_valor1 - objMovest.mov_imp, 2);
                                                            objMovest.mov_bccof = Math.Round(objMovest.mov_valor1 - objMovest.mov_imp, 2);
                                                            objMovest.mov_vlpis = Math.Round(objMovest.mov_bcpis * (objMovest.mov_alpis / 100), 2);
                                                            objMovest.mov_vlcof = Math.Round(objMovest.mov_bccof * (objMovest.mov_alcof / 100), 2);
                                                        }
                                                    }
                                                }
                                                // The movement is added only after the discount has
                                                // been applied, so the list and the totals below
                                                // both hold the discounted figures.
                                                objListMovest.Add(objMovest);

                                                // Each total is rounded after every addition. This
                                                // keeps the header equal to the sum of the already
                                                // rounded line values, which the later checks
                                                // compare against.
                                                objMovnf.nf_totiten = Math.Round(objMovnf.nf_totiten + objMovest.mov_valor1, 2);
                                                // Service total and ISS base add up the lines with ISS.
                                                if (objMovest.mov_vlissq != 0)
                                                    objMovnf.nf_totserv = Math.Round(objMovnf.nf_totserv + objMovest.mov_valor1, 2);
                                                objMovnf.nf_baseicm = Math.Round(objMovnf.nf_baseicm + objMovest.mov_base, 2);
                                                objMovnf.nf_baseicmefet = Math.Round(objMovnf.nf_baseicmefet + objMovest.mov_baseefet, 2);
                                                objMovnf.nf_toticm = Math.Round(objMovnf.nf_toticm + objMovest.mov_imp, 2);
                                                objMovnf.nf_totipi = Math.Round(objMovnf.nf_totipi + objMovest.mov_ipi, 2);
                                                objMovnf.nf_totcom = Math.Round(objMovnf.nf_totcom + objMovest.mov_comis, 2);
                                                // nf_totdesc totals each line's mov_vldesc and is
                                                // compared with vlrrat right after the loop.
                                                objMovnf.nf_totdesc = Math.Round(objMovnf.nf_totdesc + objMovest.mov_vldesc, 2);
                                                objMovnf.nf_subtri = Math.Round(objMovnf.nf_subtri + objMovest.mov_subtri, 2);
                                                objMovnf.nf_icmsub = Math.Round(objMovnf.nf_icmsub + objMovest.mov_icmsub, 2);
                                                objMovnf.nf_totpis = Math.Round(objMovnf.nf_totpis + objMovest.mov_vlpis, 2);
                                                objMovnf.nf_totcof = Math.Round(objMovnf.nf_totcof + objMovest.mov_vlcof, 2);
                                                objMovnf.nf_totissq = Math.Round(objMovnf.nf_totissq + objMovest.mov_vlissq, 2);
                                                if (objMovest.mov_vlissq != 0)
                                                    objMovnf.nf_baseiss = Math.Round(objMovnf.nf_baseiss + objMovest.mov_valor1, 2);
                                                // ISS rate comes from the last line's taxation.
                                                objMovnf.nf_aliqiss = Math.Round(objTribut.tri_pcissq, 2);

                                                // Header total is rebuilt on every line. It leaves
                                                // out the service total, which nf_totiten holds.
                                                objMovnf.nf_totnota = Math.Round(objMovnf.nf_totiten + objMovnf.nf_totipi + objMovnf.nf_icmsub + objMovnf.nf_frete, 2);
                                            }
                                            else
                                            {
                                                // A failed lookup does not stop the loop. Every
                                                // remaining line is still processed, so the user can
                                                // see one message per failing line before the final
                                                // error.
                                                recolherIpi = false;
                                                MessageBox.Show("Não foi possível buscar os dados do parâmetro do icm do produto: " + item.est_cod + " - " + item.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        else
                                        {
                                            recolherIpi = false;
                                            MessageBox.Show("Não foi possível buscar os dados da tributação do produto: " + item.est_cod + " - " + item.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        recolherIpi = false;
                                        MessageBox.Show("Não foi possível buscar os dados da NCM do produto: " + item.est_cod + " - " + item.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    recolherIpi = false;
                                    MessageBox.Show("Não foi possível buscar os dados do produto: " + item.est_cod + " - " + item.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                recolherIpi = false;
                                MessageBox.Show("Não foi possível buscar os dados da nova condição", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }

                    // The rounding difference between the wanted discount and the sum of line
                    // discounts goes to the first line only. The loop breaks right after the first
                    // item. Example: wanted 50.00 against a sum of 50.01 moves 0.01 back into that
                    // line's value and the note totals.
                    if (vlrrat != objMovnf.nf_totdesc)
                    {
                        // The foreach with a break touches only the first movement. If no movement
                        // was built, nothing changes.
                        foreach (CL_Movest objMovest1 in objListMovest)
                        {
                            // When desconto is positive, the lines gave too much discount, so the
                            // first line's discount shrinks and its value grows by the same
                            // amount. A negative difference works the other way.
                            double desconto = Math.Round(objMovnf.nf_totdesc - vlrrat, 2);
                            objMovest1.mov_vldesc -= desconto;
                            objMovest1.mov_valor1 += desconto;
                            objMovnf.nf_totdesc = objMovnf.nf_totdesc - desconto;
                            objMovnf.nf_totiten = objMovnf.nf_totiten + desconto;
                            // Only mov_vldesc, mov_valor1 and the header totals move here. The
                            // line's mov_valor, bases and taxes keep their discounted values.
                            objMovnf.nf_totnota = objMovnf.nf_totnota + desconto;
                            break;
                        }
                    }
                }
                else
                {
                    // This branch repeats the order logic for requisition lines. The differences
                    // are that the tax classification comes from the product, no freight or extra
                    // charges are shared, ISS can be zeroed, and the discount is spread without
                    // rounding.
                    foreach (CL_Requis item in objListRequis)
                    {
                        if (item.req_qtpend > 0)
                        {
                            if (objCondic != null)
                            {
                                // The invoice number is written to the in-memory service order,
                                // which finalisation does not receive as an argument.
                                objOserv.o_nota = nota;

                                objMovnf.nf_data = System.DateTime.Now;
                                objMovnf.nf_emissao = System.DateTime.Now;
                                objMovnf.nf_nota = nota;
                                objMovnf.nf_serie = serie;
                                objMovnf.nf_tipo = 2;
                                objMovnf.nf_moddoc = moddoc;
                                objMovnf.nf_codend = objOserv.o_codend;
                                objMovnf.nf_conven = objOserv.o_vend;
                                // Service orders always use presence indicator "1".
                                objMovnf.nf_indpres = "1";
                                objMovnf.nf_desc = objCondic.c_nome;
                                objMovnf.nf_usuario = objDalbetor.u_codigo;
                                objMovnf.nf_vend = objOserv.o_vend;
                                // The seller name comes from the form's text box, not from a
                                // seller object on the service order.
                                objMovnf.nf_vendnome = txtVend.Text.Trim();
                                objMovnf.nf_locemis = "emite_NFePedido";

                                objMovest = new CL_Movest();
                                objEst = new NG_Est().buscaProd(item.req_estcod, con);
                                if (objEst != null)
                                {
                                    // On service orders the tax classification comes from the
                                    // product, not from the order line.
                                    objClasite = new NG_Clasite().buscaClasite(objEst.est_cfisc, con);
                                    if (objClasite != null)
                                    {
                                        if (!condicAlterado)
                                        {
                                            // With the condition unchanged, the taxation code
                                            // saved on the requisition line is used, as on the
                                            // order path.
                                            objTribut = new NG_Tribut().buscaTribut(item.req_tribut, con);
                                        }
                                        else
                                        {
                                            if (objCondic.c_tribut == 0)
                                            {
                                                string consumid = objParticip.p_consumid;
                                                if (objParticipFaturar != null)
                                                {
                                                    consumid = objParticipFaturar.p_consumid;
                                                }
                                                if (consumid == "R")
                                                {
                                                    objTribut = new NG_Tribut().buscaTribut(objEst.est_tribut, con);
                                                }
                                                else
                                                {
                                                    if (objEst.est_tribcf != 0)
                                                        objTribut = new NG_Tribut().buscaTribut(objEst.est_tribcf, con);
                                                    else
                                                        objTribut = new NG_Tribut().buscaTribut(objEst.est_tribut, con);
                                                }
                                            }
                                            else
                                            {
                                                objTribut = new NG_Tribut().buscaTribut(objCondic.c_tribut, con);
                                            }
                                        }

                                        if (objTribut != null)
                                        {
                                            // The state pair is the company's state and the billed
                                            // party's state, the same as on the order path.
                                            objStribest = new NG_Stribest().buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objParticipFaturar == null ? objParticip.p_est : objParticipFaturar.p_est, con);
                                            if (objStribest != null)
                                            {
                                                objMovest.stribest = objStribest;
                                                objMovest.mov_aliq = objStribest.s_aliq;

                                                if (objEmpresa.emp_emissor != "EXCLUSIVE")
                                                {
                                                    // Service lines have no extra charge, and the
                                                    // emitter test only decides whether the gross amount
                                                    // is rounded.
                                                    objMovest.mov_vbruto = Math.Round((item.req_qtpend * item.req_preco), 2);
                                                }
                                                else
                                                {
                                                    objMovest.mov_vbruto = (item.req_qtpend * item.req_preco);
                                                }

                                                // Service orders never share out freight or extra
                                                // charges per line.
                                                freterat = 0;
                                                desace = 0;

                                                objMovest.converteOserv(objEst, objClasite, objTribut, objStribest, item, objOserv, objMovnf, objCondic, objParticipFaturar == null ? objParticip : objParticipFaturar, objEmpresa, objDalbetor.u_email, freterat, desace, frete);
                                                somaperc += objMovest.mov_frete;

                                                // When emp_tpest is "S", ISS is zeroed after
                                                // conversion and before the totals, so it never
                                                // reaches the header.
                                                if (objEmpresa.emp_tpest == "S")
                                                {
                                                    // Because mov_vlissq is now zero, the checks below
                                                    // leave this line out of nf_totserv and nf_baseiss,
                                                    // and nf_totissq gets nothing from it.
                                                    objMovest.mov_vlissq = 0;
                                                    objMovest.mov_vlissqret = 0;
                                                }

                                                // This path also checks for null because requisition
                                                // lines may lack a registration.
                                                if ((objMovest.mov_rgarma != "") && (objMovest.mov_rgarma != null))
                                                {
                                                    // Registrations are matched the same way as on the
                                                    // order path, so a value contained in one already
                                                    // listed is skipped.
                                                    if (!rgarma.Contains(objMovest.mov_rgarma))
                                                    {
                                                        CL_Arma objArma = new NG_Arma().buscaArma(objMovest.mov_rgarma, con);
                                                        if (objArma != null)
                                                        {
                                                            rgarma = rgarma + (rgarma == "" ? "REGISTRO: " + objMovest.mov_rgarma + ", ORGÃO EXPEDIDOR: " + objArma.a_orgexp + ", DATA VALIDADE: " + objArma.a_validade.ToString()
                                                                                            : ", REGISTRO: " + objMovest.mov_rgarma + ", ORGÃO EXPEDIDOR: " + objArma.a_orgexp + ", DATA VALIDADE:" + objArma.a_validade.ToString());
                                                        }
                                                        else
                                                        {
                                                            rgarma = rgarma + (rgarma == "" ? objMovest.mov_rgarma : ", " + objMovest.mov_rgarma);
                                                        }
                                                    }
                                                }

                                                if (objStribest.s_histnf != 0)
                                                {
                                                    if (!("," + hist).Contains("," + objStribest.s_histnf + ","))
                                                    {
                                                        // As on the order path, the code is recorded before
                                                        // its text is looked up, so a missing note is
                                                        // reported only once.
                                                        hist = hist + objStribest.s_histnf + ",";
                                                        CL_Histnf objHistnf = new NG_Histnf().buscaHist(objStribest.s_histnf, con);
                                                        if (objHistnf != null)
                                                        {
                                                            hist1 = hist1 + objHistnf.his_nome1 + " " + objHistnf.his_nome2 + " " + objHistnf.his_nome3 + " " + objHistnf.his_nome4 + " " + objHistnf.his_nome5 + "; ";
                                                        }
                                                        else
                                                        {
                                                            MessageBox.Show("Não foi possível buscar os dados do histórico: " + objStribest.s_histnf, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                    }
                                                }
                                                if (objEst.est_cobs != 0)
                                                {
                                                    if (!("," + hist).Contains("," + objEst.est_cobs + ","))
                                                    {
                                                        hist = hist + objEst.est_cobs + ",";
                                                        CL_Histnf objHistnf = new NG_Histnf().buscaHist(objEst.est_cobs, con);
                                                        if (objHistnf != null)
                                                        {
                                                            hist1 = hist1 + objHistnf.his_nome1 + " " + objHistnf.his_nome2 + " " + objHistnf.his_nome3 + " " + objHistnf.his_nome4 + " " + objHistnf.his_nome5 + "; ";
                                                        }
                                                        else
                                                        {
                                                            MessageBox.Show("Não foi possível buscar os dados do histórico: " + objEst.est_cobs, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                    }
                                                }
                                                notas_orig = notas_orig + (notas_orig == "" ? objMovest.mov_ctrreg : ", " + objMovest.mov_ctrreg);
                                                // Same discount spread as for orders, but without
                                                // rounding and without recalculating PIS/COFINS.
                                                if (aliq_rateio > 0)
                                                {
                                                    // The discount is applied in the same order as on
                                                    // the order path, with mov_desc computed first, but
                                                    // nothing is rounded. Line values can carry many
                                                    // decimals, although the header totals below are
                                                    // rounded when summed.
                                                    objMovest.mov_desc = (objMovest.mov_valor * aliq_rateio / 100);
                                                    objMovest.mov_valor -= (objMovest.mov_valor * aliq_rateio / 100);
                                                    objMovest.mov_valor1 -= (objMovest.mov_valor1 * aliq_rateio / 100);
                                                    objMovest.mov_vldesc = (objMovest.mov_vbruto * aliq_rateio / 100);
                                                    objMovest.mov_ipi -= (objMovest.mov_ipi * aliq_rateio / 100);
                                                    objMovest.mov_totcus -= (objMovest.mov_totcus * aliq_rateio / 100);
                                                    objMovest.mov_base -= (objMovest.mov_base * aliq_rateio / 100);
                                                    objMovest.mov_baseefet -= (objMovest.mov_baseefet * aliq_rateio / 100);
                                                    objMovest.mov_imp -= (objMovest.mov_imp * aliq_rateio / 100);
                                                    objMovest.mov_isen -= (objMovest.mov_isen * aliq_rateio / 100);
                                                    objMovest.mov_outra -= (objMovest.mov_outra * aliq_rateio / 100);
                                                    objMovest.mov_subtri -= (objMovest.mov_subtri * aliq_rateio / 100);
                                                    objMovest.mov_icmsub -= (objMovest.mov_icmsub * aliq_rateio / 100);
                                                    objMovest.mov_basei -= (objMovest.mov_basei * aliq_rateio / 100);
                                                    objMovest.mov_contab -= (objMovest.mov_contab * aliq_rateio / 100);
                                                }
                                                // Only movements that passed every lookup reach the
                                                // list and the totals.
                                                objListMovest.Add(objMovest);

                                                objMovnf.nf_totiten = Math.Round(objMovnf.nf_totiten + objMovest.mov_valor1, 2);
                                                if (objMovest.mov_vlissq != 0)
                                                    objMovnf.nf_totserv = Math.Round(objMovnf.nf_totserv + objMovest.mov_valor1, 2);
                                                objMovnf.nf_baseicm = Math.Round(objMovnf.nf_baseicm + objMovest.mov_base, 2);
                                                objMovnf.nf_baseicmefet = Math.Round(objMovnf.nf_baseicmefet + objMovest.mov_baseefet, 2);
                                                objMovnf.nf_toticm = Math.Round(objMovnf.nf_toticm + objMovest.mov_imp, 2);
                                                objMovnf.nf_totipi = Math.Round(objMovnf.nf_totipi + objMovest.mov_ipi, 2);
                                                objMovnf.nf_totcom = Math.Round(objMovnf.nf_totcom + objMovest.mov_comis, 2);
                                                objMovnf.nf_totdesc = Math.Round(objMovnf.nf_totdesc + objMovest.mov_vldesc, 2);
                                                objMovnf.nf_subtri = Math.Round(objMovnf.nf_subtri + objMovest.mov_subtri, 2);
                                                objMovnf.nf_icmsub = Math.Round(objMovnf.nf_icmsub + objMovest.mov_icmsub, 2);
                                                objMovnf.nf_totpis = Math.Round(objMovnf.nf_totpis + objMovest.mov_vlpis, 2);
                                                objMovnf.nf_totcof = Math.Round(objMovnf.nf_totcof + objMovest.mov_vlcof, 2);
                                                objMovnf.nf_totissq = Math.Round(objMovnf.nf_totissq + objMovest.mov_vlissq, 2);
                                                if (objMovest.mov_vlissq != 0)
                                                    objMovnf.nf_baseiss = Math.Round(objMovnf.nf_baseiss + objMovest.mov_valor1, 2);
                                                // The header ISS rate is overwritten on each line
                                                // and ends with the rate of the last converted line.
                                                objMovnf.nf_aliqiss = Math.Round(objTribut.tri_pcissq, 2);

                                                // nf_totiten already holds the service lines.
                                                objMovnf.nf_totnota = Math.Round(objMovnf.nf_totiten + objMovnf.nf_totipi + objMovnf.nf_icmsub + objMovnf.nf_frete, 2);
                                            }
                                            else
                                            {
                                                recolherIpi = false;
                                                MessageBox.Show("Não foi possível buscar os dados do parâmetro do icm do produto: " + item.req_estcod + " - " + item.req_estnome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        else
                                        {
                                            recolherIpi = false;
                                            MessageBox.Show("Não foi possível buscar os dados da tributação do produto: " + item.req_estcod + " - " + item.req_estnome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        recolherIpi = false;
                                        MessageBox.Show("Não foi possível buscar os dados da NCM do produto: " + item.req_estcod + " - " + item.req_estnome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    recolherIpi = false;
                                    MessageBox.Show("Não foi possível buscar os dados do produto: " + item.req_estcod + " - " + item.req_estnome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                recolherIpi = false;
                                MessageBox.Show("Não foi possível buscar os dados da nova condição", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }

                // Freight rounding leftover goes to the first movement only. Example: 10 split
                // over three lines as 3.33 each leaves 0.01. If that line has an ICMS base, the
                // base and ICMS are recomputed there. A zero s_base in its tax rule would make
                // that division blow up.
                if (somaperc != objMovnf.nf_frete)
                {
                    // Only the first movement in the list is adjusted. The whole difference goes
                    // there, and rounding it to cents does not cap its size. If the list is empty,
                    // nothing is adjusted.
                    foreach (CL_Movest objMovest1 in objListMovest)
                    {
                        // centavo is the header freight minus the sum of the per-line freight,
                        // rounded to cents. Example: header 10.00 against 9.99 gives +0.01.
                        double centavo = Math.Round(objMovnf.nf_frete - somaperc, 2);
                        objMovest1.mov_frete += centavo;
                        // Lines with no ICMS base take only the extra freight cents. Their base
                        // and tax are left alone.
                        if (objMovest1.mov_base > 0)
                        {
                            objMovest1.mov_base += centavo;
                            objMovest1.mov_baseefet += centavo;
                            objMovnf.nf_baseicm += centavo;
                            objMovnf.nf_baseicmefet += centavo;
                            // The old line ICMS is taken off the header before the new amount is
                            // computed and added back, so the header stays equal to the sum of the
                            // lines.
                            objMovnf.nf_toticm -= objMovest1.mov_imp;
                            // The effective rate is mov_aliq scaled by the rule's s_base. The
                            // header ICMS swaps the old line amount for the new one.
                            objMovest1.mov_imp = Math.Round(objMovest1.mov_base * (objMovest1.mov_aliq / objMovest1.stribest.s_base), 2);
                            objMovnf.nf_toticm += objMovest1.mov_imp;
                        }
                        break;
                    }
                }

                // A null or empty instalment list skips the commission and cost split entirely.
                if (objListDuprec != null)
                {
                    if (objListDuprec.Count > 0)
                    {
                        // The instalment amount uses the sum of per-line mov_comprvlr.
                        double totcomprvlr = objListMovest.Sum(e => e.mov_comprvlr);
                        foreach (CL_Duprec objDuprec in objListDuprec)
                        {
                            // Commission fields on an instalment are written only when the invoice
                            // has a non-zero commission total, so otherwise they keep their
                            // incoming values.
                            if (objMovnf.nf_totcom != 0)
                            {
                                // Commission is spread over the instalments in proportion to each
                                // one's share of the note total. Example: commission 50,
                                // instalment 300 of 1000 gives 15.00 and a rate of 5.0000. A zero
                                // instalment value would give NaN for the rate.
                                objDuprec.dup_vcomis = Math.Round((objMovnf.nf_totcom * objDuprec.dup_valor) / objMovnf.nf_totnota, 2);
                                objDuprec.dup_comis = Math.Round((objDuprec.dup_vcomis / objDuprec.dup_valor) * 100, 4);
                            }
                            // Not rounded. A zero nf_totiten gives infinity or NaN.
                            objDuprec.dup_comprvlr = (objDuprec.dup_valor * totcomprvlr) / objMovnf.nf_totiten;
                        }
                    }
                }

                string nome = "";
                string ende = "";
                string cida = "";
                string fone = "";
                string cgc = "";
                string email = "";
                string iest = "";
                string uf = "";
                int codigocomplemento = 0;
                // The address-complement code comes from the order or the service order, following
                // the same P/PR test as above.
                if (tipooperacao == "P" || tipooperacao == "PR")
                {
                    codigocomplemento = objPedido.p_codend;
                }
                else
                {
                    codigocomplemento = objOserv.o_codend;
                }
                // With no alternate address the billed party's own data is used. Otherwise the
                // address-complement record replaces it, and if that record is missing emission is
                // blocked.
                if (codigocomplemento == 0)
                {
                    if (objParticipFaturar == null)
                    {
                        // With no alternate address, the recipient fields are copied from
                        // whichever party is billed.
                        nome = objParticip.p_nome;
                        ende = objParticip.p_ende;
                        cida = objParticip.p_cida;
                        fone = objParticip.p_fone;
                        cgc = objParticip.p_cgc;
                        email = objParticip.p_email;
                        iest = objParticip.p_iest;
                        uf = objParticip.p_est;
                    }
                    else
                    {
                        nome = objParticipFaturar.p_nome;
                        ende = objParticipFaturar.p_ende;
                        cida = objParticipFaturar.p_cida;
                        fone = objParticipFaturar.p_fone;
                        cgc = objParticipFaturar.p_cgc;
                        email = objParticipFaturar.p_email;
                        iest = objParticipFaturar.p_iest;
                        uf = objParticipFaturar.p_est;
                    }
                }
                else
                {
                    // A non-zero code selects a stored alternate address, and its fields fully
                    // replace the participant's name, address, tax id and state.
                    CL_Partcomplende objPartcomplende = new NG_Partcomplende().buscaPartComplende(codigocomplemento, con);
                    if (objPartcomplende != null)
                    {
                        nome = objPartcomplende.pc_nome;
                        ende = objPartcomplende.pc_ende;
                        cida = objPartcomplende.pc_cida;
                        fone = objPartcomplende.pc_fone;
                        cgc = objPartcomplende.pc_cnpj;
                        email = objPartcomplende.pc_email;
                        iest = objPartcomplende.pc_iest;
                        uf = objPartcomplende.pc_uf;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados do complemento de endereço", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // A missing complement only sets the flag, and processing continues so the
                        // other checks can still show their messages.
                        recolherIpi = false;
                    }
                }



                if (objParticipFaturar == null)
                {
                    // Customer code 1 marks a walk-in buyer. Its name, address, city and tax id
                    // come from the order instead of the register. JL instead uses the
                    // participant, which may already hold the typed values.
                    if (objParticip.p_clicod == 1 && (tipooperacao == "P" || tipooperacao == "PR"))
                    {
                        if (objEmpresa.emp_emissor == "JL")
                        {
                            nome = objParticip.p_nome;
                            ende = objParticip.p_ende;
                            cida = objParticip.p_cida;
                            cgc = objParticip.p_cgc;
                            // For that emitter the display name is rebuilt as the customer code, "
                            // - " and the name, and the order's tax id field is overwritten.
                            // Finalisation therefore sees the typed values on objPedido as well.
                            objParticip.p_codNome = objParticip.p_clicod + " - " + nome;
                            objPedido.p_clicpf = cgc;
                        }
                        else
                        {
                            nome = objPedido.p_clinom;
                            ende = objPedido.p_cliend;
                            cida = objPedido.p_clicid;
                            cgc = objPedido.p_clicpf;
                        }
                    }
                }
                else
                {
                    // When the billed party is the walk-in code, the order's typed customer data
                    // is used whatever the emitter. Service orders keep the register data.
                    if (objParticipFaturar.p_clicod == 1)
                    {
                        if (tipooperacao == "P" || tipooperacao == "PR")
                        {
                            nome = objPedido.p_clinom;
                            ende = objPedido.p_cliend;
                            cida = objPedido.p_clicid;
                            cgc = objPedido.p_clicpf;
                        }
                    }
                }
                // Invoice number and down payment are set only for these emission types and only
                // when there are instalments. txtValorEntrada must hold a number, or the
                // conversion throws and goes to the catch.
                if ((objEmpresa.emp_tpemis == "C") || (objEmpresa.emp_tpemis == "E") || (objEmpresa.emp_tpemis == "4.00-N") || (objEmpresa.emp_tpemis == "4.00NC") || (objEmpresa.emp_tpemis == "S"))
                {
                    if ((objListDuprec != null) && (objListDuprec.Count > 0))
                    {
                        // Emission type "T" takes the invoice number from the company's emp_dupl.
                        // Any other value reuses the invoice number.
                        if (objEmpresa.emp_tpdupl == "T")
                        {
                            objMovnf.nf_dupl = objEmpresa.emp_dupl;
                        }
                        else
                        {
                            objMovnf.nf_dupl = objMovnf.nf_nota;
                        }

                        objMovnf.nf_entrada = Convert.ToDouble(txtValorEntrada.Text);
                    }

                    // For these emitters the instalments are dropped, so payment finalisation gets
                    // a null list.
                    if ((objEmpresa.emp_emissor == "SAFRA") || (objEmpresa.emp_emissor == "RENLELIO") || (objEmpresa.emp_emissor == "OBMEFEN"))
                    {
                        // nf_dupl is reset to zero and the list is dropped, so the instalment
                        // question below will appear if the condition requires instalments.
                        objMovnf.nf_dupl = 0;
                        objListDuprec = null;
                    }
                }

                // Assumes objCondic is not null. A null here throws into the catch block. An
                // instalment condition with no due dates needs the user to confirm.
                if (objCondic.c_dupl == "S")
                {
                    if (objListDuprec == null || objListDuprec.Count == 0)
                    {
                        DialogResult result = MessageBox.Show("Condição de faturamento a prazo e sem vencimentos informados. Deseja continuar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        // Answering Yes leaves the flag unchanged and goes on without due dates.
                        // No blocks finalisation and leads to the generic error and close.
                        if (result == DialogResult.No)
                        {
                            recolherIpi = false;
                        }
                    }
                }

                // Finalisation is reached only when the flag is still true. Otherwise the generic
                // error is shown and the form closes.
                if (recolherIpi)
                {
                    // For this company's tax id a transport form is opened first, and the header
                    // it gives back replaces objMovnf.
                    if (objEmpresa.emp_cgc == "20.928.092/0001-81")
                    {
                        // The transport form receives the current header, and the header it
                        // exposes after closing replaces objMovnf. Any changes made there are
                        // carried into finalisation.
                        OUTROS.Frm_ManTranpNfe frm_ManTranpNfe = new OUTROS.Frm_ManTranpNfe(con, objMovnf);
                        frm_ManTranpNfe.ShowDialog();
                        objMovnf = frm_ManTranpNfe.objMovnf;
                    }

                    // Only emission types "C" and "4.00NC" open finalisation. For other types this
                    // block does nothing and the form stays open.
                    if (objEmpresa.emp_tpntse == "C")
                    {
                        if ((objEmpresa.emp_tpemis == "C") || (objEmpresa.emp_tpemis == "4.00NC"))
                        {
                            // tipo tells finalisation the source: "FP" for orders and "FR" for
                            // service orders.
                            string tipo = "";
                            if (tipooperacao == "P" || tipooperacao == "PR")
                                tipo = "FP";
                            else
                                tipo = "FR";
                            // The notes passed are hist1 with every note text added in the loops,
                            // not the cut header lines. The order and its line list go along even
                            // for service orders.
                            OUTROS.Frm_FinalizaFormaPgto frm_FormaPgto = new OUTROS.Frm_FinalizaFormaPgto(objMovnf, objListMovest, objListDuprec, objParticipFaturar == null ? objParticip : objParticipFaturar, objCondic, objEmpresa, objPedido, objListPedidos, tipooperacao, moddoc, tipo, consfinal, notaEmpresa, hist1, null, objDalbetor, con);
                            frm_FormaPgto.ShowDialog();
                            // The result is read from the form's retorno after the dialog closes.
                            // Only "OK" leads to the follow-up updates.
                            string retorno = frm_FormaPgto.retorno;

                            if (retorno == "OK")
                            {
                                if (tipooperacao == "P" || tipooperacao == "PR")
                                {
                                    // For CALTETRA, pending quantities are re-read after a
                                    // successful finalisation. The order is closed only when
                                    // nothing is left pending.
                                    if (objEmpresa.emp_emissor == "CALTETRA")
                                    {
                                        // The lines are read again from the database, so the
                                        // pending quantities reflect what finalisation saved, not
                                        // the in-memory list. If the list is non-null but empty,
                                        // no line is pending and the order is closed.
                                        objListPedidos = new NG_Pedidos().buscaPedidos(objPedido.p_cod, con);
                                        if (objListPedidos != null)
                                        {
                                            bool totalFaturado = true;
                                            foreach (CL_Pedidos item in objListPedidos)
                                            {
                                                if (item.ped_qtpend > 0)
                                                {
                                                    totalFaturado = false;
                                                    break;
                                                }
                                            }
                                            if (totalFaturado)
                                            {
                                                // The date format is set to DMY first so the short
                                                // date string is read correctly, assuming the local
                                                // short date is day-first.
                                                string sqlupdate = "set datestyle to 'DMY'; UPDATE pedido SET p_encer='" + DateTime.Now.ToShortDateString() + "' WHERE p_cod=" + objPedido.p_cod;
                                                // retorno is reused for the update result. Only a
                                                // failure message depends on it, and the form still
                                                // closes.
                                                retorno = NG_Funcoes.att(sqlupdate, con);
                                                if (retorno != "OK")
                                                {
                                                    MessageBox.Show("Não foi possível encerrar o pedido", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (objEmpresa.emp_emissor == "ZENRINO")
                                {
                                    string sqlupdate = "UPDATE oserv set o_fim='" + DateTime.Now.ToString("yyyy-MM-dd") + "', o_situac='F', o_nota=" + objMovnf.nf_nota + ", o_serie='" + (objMovnf.nf_serie ?? "").Replace("'", "''") + "' WHERE o_cod=" + objOserv.o_cod;
                                    retorno = NG_Funcoes.att(sqlupdate, con);
                                    if (retorno != "OK")
                                    {
                                        MessageBox.Show("Não foi possível atualizar a OS com o número da NFe", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            // The form closes whatever finalisation returned.
                            Close();
                        }
                    }
                    else if (modemissao == "N")
                    {
                        // Reached only when emp_tpntse is not "C" and modemissao is "N". Other
                        // emission types again leave the form open.
                        if ((objEmpresa.emp_tpemis == "C") || (objEmpresa.emp_tpemis == "4.00NC"))
                        {
                            string tipo = "";
                            if (tipooperacao == "P" || tipooperacao == "PR")
                                tipo = "FP";
                            else
                                tipo = "FR";

                            // For emission types 1 to 4, tipooperacao is overwritten with "V"
                            // before finalisation. Since this is a form field, it stays changed
                            // for later use.
                            if (tipoEmissao == "1" || tipoEmissao == "2" || tipoEmissao == "3" || tipoEmissao == "4")
                            {
                                tipooperacao = "V";
                            }

                            // Apart from the possibly rewritten tipooperacao, this call passes the
                            // same arguments as the finalisation call above.
                            OUTROS.Frm_FinalizaFormaPgto frm_FormaPgto = new OUTROS.Frm_FinalizaFormaPgto(objMovnf, objListMovest, objListDuprec, objParticipFaturar == null ? objParticip : objParticipFaturar, objCondic, objEmpresa, objPedido, objListPedidos, tipooperacao, moddoc, tipo, consfinal, notaEmpresa, hist1, null, objDalbetor, con);
                            frm_FormaPgto.ShowDialog();
                            string retorno = frm_FormaPgto.retorno;

                            if (retorno == "OK")
                            {
                                // The check for "R" comes after the overwrite above, so for
                                // emission types 1 to 4 the service order is never updated.
                                if (tipooperacao == "R")
                                {
                                    if (objEmpresa.emp_emissor == "ZENRINO")
                                    {
                                        string sqlupdate = "UPDATE oserv set o_fim='" + DateTime.Now.ToString("yyyy-MM-dd") + "', o_situac='F', o_nota=" + objMovnf.nf_nota + ", o_serie='" + (objMovnf.nf_serie ?? "").Replace("'", "''") + "' WHERE o_cod=" + objOserv.o_cod;
                                        retorno = NG_Funcoes.att(sqlupdate, con);
                                        if (retorno != "OK")
                                        {
                                            MessageBox.Show("Não foi possível atualizar a OS com o número da NFe", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                            Close();
                        }
                    }
                }
                else
                {
                    // The specific messages were already shown where each failure happened. This
                    // message only closes the run, and nothing is emitted.
                    MessageBox.Show("Corrigir os erros e tentar novamente", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
            }
            catch (Exception err)
            {
                // Any exception is logged and shown to the user, and the form is left open.
                // Database updates made before the failure are kept.
                NG_Funcoes.gravaErro(err.ToString(), con);
                // The full exception text, stack trace included, is saved and shown to the user.
                // The form stays open, so the user can correct the input and try again.
                MessageBox.Show("ERRO: " + err.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
