/*
 * Groups the orders selected on this form into one invoice: it totals their amounts, builds the
 * installment schedule from the payment condition, and starts the note emission. btnAgrupar_Click
 * reads the orders flagged for billing and fetches each order's items over the connection con. It
 * writes the product, IPI, freight and expense totals into text boxes, then limpaVcto clears the
 * twelve installment slots before verificaDuplicata fills them. The text boxes are the shared
 * state: verificaDuplicata and somaCents parse back what btnAgrupar_Click wrote, so grouping must
 * run before the split. btnNfe_Click resolves the final-consumer flag and hands off to
 * verificaDadosNota.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeAgrupaPedido : Form
    {
        /// <summary>
        /// Resolves the final-consumer flag to "S" or "N" and passes it to verificaDadosNota with
        /// the fixed subject "N", model "55", notaNfe, numNotaNfe and the trimmed series.
        /// objParticip must already be set, because its p_consumid is read directly and there is no
        /// try block here.
        /// </summary>
        private void btnNfe_Click(object sender, EventArgs e)
        {

            string assunto = "N";
            string modelo = "55";
            string consumidorFinal = "";

            // With no stored value the user is asked: Yes gives "S" and No gives "N". The answer
            // applies only to this emission and is not written back to objParticip.
            if (objParticip.p_consumid == "")
            {
                DialogResult dlg = MessageBox.Show("Nota para Consumidor Final?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlg == DialogResult.Yes)
                {
                    consumidorFinal = "S";
                }
                else
                {
                    consumidorFinal = "N";
                }
            }
            else
            {
                // Stored codes are translated in place, "F" to "S" and "R" to "N", by overwriting
                // p_consumid on the shared participant object. A later click therefore sees the
                // translated value and passes it straight through, and any other non-empty value
                // is passed unchanged.
                if (objParticip.p_consumid == "F")
                {
                    objParticip.p_consumid = "S";
                }
                else if (objParticip.p_consumid == "R")
                {
                    objParticip.p_consumid = "N";
                }

                consumidorFinal = objParticip.p_consumid;
            }

            verificaDadosNota(assunto, modelo, consumidorFinal, notaNfe, numNotaNfe, txtSerie.Text.Trim());
        }

        /// <summary>
        /// Only reloads the order list through carregarGrid. Totals and installment slots already
        /// on screen are left as they are.
        /// </summary>
        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            carregarGrid();
        }

        /// <summary>
        /// Checks the condition, then the participant, then the order list, reporting the first one
        /// missing and focusing its input. Totals are built only after all three pass. Any
        /// exception in the body is logged through NG_Funcoes.gravaErro and shown to the user.
        /// </summary>
        private void btnAgrupar_Click(object sender, EventArgs e)
        {
            try
            {
                if (objCondic != null)
                {
                    if (objParticip != null)
                    {
                        if (objListPedido != null)
                        {
                            // total and totalDesace are locals. valorFrete, valorIpi and
                            // valorIpiOriginal are form fields, zeroed here so a second grouping
                            // does not add onto the previous one.
                            double total = 0;
                            double totalProd = 0;
                            double totalDesace = 0;
                            valorFrete = 0;
                            valorIpi = 0;
                            valorIpiOriginal = 0;

                            foreach (CL_Pedido item in objListPedido)
                            {
                                // Only orders with p_faturar set contribute. The header total,
                                // expenses and freight are added before the items are fetched, so
                                // an order whose items can't be loaded still counts in those three
                                // sums but adds nothing to the product or IPI sums.
                                if (item.p_faturar == true)
                                {
                                    total += item.p_total;
                                    totalDesace += item.p_desace;
                                    valorFrete += item.p_frete;

                                    // The fetched item list is stored on the order itself,
                                    // replacing whatever item.pedidos held before.
                                    item.pedidos = new NG_Pedidos().buscaPedidos(item.p_cod, con);

                                    // A null result only shows a message, and the loop continues
                                    // with the remaining orders.
                                    if (item.pedidos == null)
                                    {
                                        MessageBox.Show("Não foi possível buscar os itens do pedido: " + item.p_cod, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        foreach (CL_Pedidos var in item.pedidos)
                                        {
                                            // Product value is quantity times unit price, summed
                                            // over every item of every selected order; for
                                            // example, items of 2 x 10.50 and 1 x 5.00 give 26.
                                            totalProd += var.ped_qtdade * var.ped_preco;

                                            // When the condition's c_ipi is "N", valorIpi is
                                            // forced back to 0 on every item, so it ends at 0;
                                            // otherwise it accumulates each item's ped_vlripi.
                                            // valorIpiOriginal accumulates in both cases and keeps
                                            // the item IPI total even when the condition excludes
                                            // it.
                                            if (objCondic.c_ipi == "N")
                                            {
                                                valorIpi = 0;
                                            }
                                            else
                                            {
                                                valorIpi += var.ped_vlripi;
                                            }

                                            valorIpiOriginal += var.ped_vlripi;
                                        }
                                    }
                                }
                            }

                            // txtTotal first shows the sum of the headers' p_total. When
                            // duplicates are generated below, verificaDuplicata replaces it with
                            // the recomputed sum of products, IPI, freight and expenses.
                            txtTotal.Text = total.ToString();

                            // The billing group is shown and enabled, and the duplicate group is
                            // enabled before its visibility and lock are decided below.
                            gbFat.Visible = true;
                            gbFat.Enabled = true;
                            gbDupl.Enabled = true;

                            txtIpi.Text = valorIpi.ToString();
                            txtFrete.Text = valorFrete.ToString();
                            txtValorProdutos.Text = totalProd.ToString();
                            txtDespesa.Text = totalDesace.ToString();

                            // All twelve slots are cleared before any are filled, so a condition
                            // with fewer installments than a previous grouping leaves no stale
                            // dates or values in the higher slots.
                            limpaVcto();

                            // Installments are computed only when c_dupl is "S". With c_bloqpraz
                            // "S" the schedule is shown but its group is disabled, so it can't be
                            // edited; otherwise it stays editable. When c_dupl is not "S", gbDupl
                            // keeps whatever visibility it had.
                            if (objCondic.c_dupl == "S")
                            {
                                gbDupl.Visible = true;
                                verificaDuplicata();

                                if (objCondic.c_bloqpraz == "S")
                                {
                                    gbDupl.Enabled = false;
                                }
                                else
                                {
                                    gbDupl.Enabled = true;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível identificar os pedidos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Você deve selecionar um participante", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtParticip.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("Você deve selecionar uma condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtCondic.Focus();
                }
            }
            catch (Exception erro)
            {
                // The full exception text, including the stack trace from ToString, is logged
                // through con and then shown in the message box.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills installment slots 1 to 12 from the payment condition. A fixed date gives one
        /// installment. If c_cond1 and c_cond2 are both zero, one installment falls due today.
        /// Otherwise each positive c_condN sets slot N's days and due date and splits the amount
        /// evenly across slots 1 to N.
        /// </summary>
        private void verificaDuplicata()
        {
            try
            {
                // The gross total is rebuilt from the four text boxes and rounded to cents; for
                // example 26 + 2.6 + 10 + 0 gives 38.6, which replaces the header sum shown in
                // txtTotal.
                double total = Math.Round(Convert.ToDouble(txtValorProdutos.Text) + Convert.ToDouble(txtIpi.Text) + Convert.ToDouble(txtFrete.Text) + Convert.ToDouble(txtDespesa.Text), 2);

                txtTotal.Text = total.ToString();

                // When c_ipidupl is "N", the IPI is left out of the amount split into installments
                // while txtTotal keeps it. somaCents applies the same subtraction, so both agree
                // on the amount to distribute.
                if (objCondic.c_ipidupl == "N")
                {
                    total = total - Convert.ToDouble(txtIpi.Text);
                }

                // d.Days is the whole-day part of the interval and truncates toward zero. Because
                // DateTime.Now carries the time of day, a fixed date one and a half days ahead
                // gives 1.
                TimeSpan d = objCondic.c_dtafixa - DateTime.Now;
                // A c_dtafixa whose short-date text differs from 01/01/0001 is treated as a set
                // fixed date, giving a single installment for the whole amount due on that date.
                if (objCondic.c_dtafixa.ToShortDateString() != "01/01/0001")
                {
                    txtPrazo1.Text = d.Days.ToString();
                    txtDt1.Text = (objCondic.c_dtafixa).ToShortDateString();
                    txtValor1.Text = total.ToString();
                }
                else
                {
                    // With neither of the first two terms set, the whole amount falls due today
                    // with zero days; c_cond3 and the later terms are not consulted in that case.
                    if (objCondic.c_cond1 == 0 && objCondic.c_cond2 == 0)
                    {
                        txtPrazo1.Text = "0";
                        txtDt1.Text = DateTime.Now.ToShortDateString();
                        txtValor1.Text = total.ToString();
                    }
                    else
                    {
                        // The blocks run in order and each one overwrites slots 1 to N, so the
                        // split that remains is the one for the last positive term. For 100 with
                        // terms 30, 60 and 90, slot 1 gets 100, then 50 and 50, then 33.33 three
                        // times, and somaCents raises slot 3 to 33.34.
                        if (objCondic.c_cond1 > 0)
                        {
                            txtPrazo1.Text = objCondic.c_cond1.ToString();
                            txtDt1.Text = DateTime.Now.AddDays(objCondic.c_cond1).ToShortDateString();
                            txtValor1.Text = total.ToString();
                        }
                        // If c_cond1 is 0 but c_cond2 is positive, slot 1 keeps 0 days and an
                        // empty date from limpaVcto, yet it still receives half of the value. The
                        // same holds for any zero term lying below a positive one.
                        if (objCondic.c_cond2 > 0)
                        {
                            txtPrazo2.Text = objCondic.c_cond2.ToString();
                            txtDt2.Text = DateTime.Now.AddDays(objCondic.c_cond2).ToShortDateString();
                            txtValor1.Text = Math.Round((total / 2), 2).ToString();
                            txtValor2.Text = Math.Round((total / 2), 2).ToString();
                            somaCents(2, txtValor2);
                        }
                        if (objCondic.c_cond3 > 0)
                        {
                            txtPrazo3.Text = objCondic.c_cond3.ToString();
                            txtDt3.Text = DateTime.Now.AddDays(objCondic.c_cond3).ToShortDateString();
                            txtValor1.Text = Math.Round((total / 3), 2).ToString();
                            txtValor2.Text = Math.Round((total / 3), 2).ToString();
                            txtValor3.Text = Math.Round((total / 3), 2).ToString();
                            somaCents(3, txtValor3);
                        }
                        if (objCondic.c_cond4 > 0)
                        {
                            txtPrazo4.Text = objCondic.c_cond4.ToString();
                            txtDt4.Text = DateTime.Now.AddDays(objCondic.c_cond4).ToShortDateString();
                            txtValor1.Text = Math.Round((total / 4), 2).ToString();
                            txtValor2.Text = Math.Round((total / 4), 2).ToString();
                            txtValor3.Text = Math.Round((total / 4), 2).ToString();
                            txtValor4.Text = Math.Round((total / 4), 2).ToString();
                            somaCents(4, txtValor4);
                        }
                        if (objCondic.c_cond5 > 0)
                        {
                            txtPrazo5.Text = objCondic.c_cond5.ToString();
                            txtDt5.Text = DateTime.Now.AddDays(objCondic.c_cond5).ToShortDateString();
                            txtValor1.Text = Math.Round((total / 5), 2).ToString();
                            txtValor2.Text = Math.Round((total / 5), 2).ToString();
                            txtValor3.Text = Math.Round((total / 5), 2).ToString();
                            txtValor4.Text = Math.Round((total / 5), 2).ToString();
                            txtValor5.Text = Math.Round((total / 5), 2).ToString();
                            somaCents(5, txtValor5);
                        }
                        if (objCondic.c_cond6 > 0)
                        {
                            txtPrazo6.Text = objCondic.c_cond6.ToString();
                            txtDt6.Text = DateTime.Now.AddDays(objCondic.c_cond6).ToShortDateString();
                            txtValor1.Text = Math.Round((total / 6), 2).ToString();
                            txtValor2.Text = Math.Round((total / 6), 2).ToString();
                            txtValor3.Text = Math.Round((total / 6), 2).ToString();
                            txtValor4.Text = Math.Round((total / 6), 2).ToString();
                            txtValor5.Text = Math.Round((total / 6), 2).ToString();
                            txtValor6.Text = Math.Round((total / 6), 2).ToString();
                            // The last slot absorbs the rounding difference, which can be
                            // negative: 100 over 6 gives 16.67 six times, 100.02 in all, so slot 6
                            // becomes 16.65.
                            somaCents(6, txtValor6);
                        }
                        if (objCondic.c_cond7 > 0)
                        {
                            txtPrazo7.Text = objCondic.c_cond7.ToString();
                            txtDt7.Text = DateTime.Now.AddDays(objCondic.c_cond7).ToShortDateString();
                            txtValor1.Text = Math.Round((total / 7), 2).ToString();
                            txtValor2.Text = Math.Round((total / 7), 2).ToString();
                            txtValor3.Text = Math.Round((total / 7), 2).ToString();
                            txtValor4.Text = Math.Round((total / 7), 2).ToString();
                            txtValor5.Text = Math.Round((total / 7), 2).ToString();
                            txtValor6.Text = Math.Round((total / 7), 2).ToString();
                            txtValor7.Text = Math.Round((total / 7), 2).ToString();
                            somaCents(7, txtValor7);
                        }
                        if (objCondic.c_cond8 > 0)
                        {
                            txtPrazo8.Text = objCondic.c_cond8.ToString();
                            txtDt8.Text = DateTime.Now.AddDays(objCondic.c_cond8).ToShortDateString();
                            txtValor1.Text = Math.Round((total / 8), 2).ToString();
                            txtValor2.Text = Math.Round((total / 8), 2).ToString();
                            txtValor3.Text = Math.Round((total / 8), 2).ToString();
                            txtValor4.Text = Math.Round((total / 8), 2).ToString();
                            txtValor5.Text = Math.Round((total / 8), 2).ToString();
                            txtValor6.Text = Math.Round((total / 8), 2).ToString();
                            txtValor7.Text = Math.Round((total / 8), 2).ToString();
                            txtValor8.Text = Math.Round((total / 8), 2).ToString();
                            somaCents(8, txtValor8);
                        }
                        if (objCondic.c_cond9 > 0)
                        {
                            txtPrazo9.Text = objCondic.c_cond9.ToString();
                            txtDt9.Text = DateTime.Now.AddDays(objCondic.c_cond9).ToShortDateString();
                            txtValor1.Text = Math.Round((total / 9), 2).ToString();
                            txtValor2.Text = Math.Round((total / 9), 2).ToString();
                            txtValor3.Text = Math.Round((total / 9), 2).ToString();
                            txtValor4.Text = Math.Round((total / 9), 2).ToString();
                            txtValor5.Text = Math.Round((total / 9), 2).ToString();
                            txtValor6.Text = Math.Round((total / 9), 2).ToString();
                            txtValor7.Text = Math.Round((total / 9), 2).ToString();
                            txtValor8.Text = Math.Round((total / 9), 2).ToString();
                            txtValor9.Text = Math.Round((total / 9), 2).ToString();
                            somaCents(9, txtValor9);
                        }
                        if (objCondic.c_cond10 > 0)
                        {
                            txtPrazo10.Text = objCondic.c_cond10.ToString();
                            txtDt10.Text = DateTime.Now.AddDays(objCondic.c_cond10).ToShortDateString();
                            txtValor1.Text = Math.Round((total / 10), 2).ToString();
                            txtValor2.Text = Math.Round((total / 10), 2).ToString();
                            txtValor3.Text = Math.Round((total / 10), 2).ToString();
                            txtValor4.Text = Math.Round((total / 10), 2).ToString();
                            txtValor5.Text = Math.Round((total / 10), 2).ToString();
                            txtValor6.Text = Math.Round((total / 10), 2).ToString();
                            txtValor7.Text = Math.Round((total / 10), 2).ToString();
                            txtValor8.Text = Math.Round((total / 10), 2).ToString();
                            txtValor9.Text = Math.Round((total / 10), 2).ToString();
                            txtValor10.Text = Math.Round((total / 10), 2).ToString();
                            somaCents(10, txtValor10);
                        }
                        if (objCondic.c_cond11 > 0)
                        {
                            txtPrazo11.Text = objCondic.c_cond11.ToString();
                            txtDt11.Text = DateTime.Now.AddDays(objCondic.c_cond11).ToShortDateString();
                            txtValor1.Text = Math.Round((total / 11), 2).ToString();
                            txtValor2.Text = Math.Round((total / 11), 2).ToString();
                            txtValor3.Text = Math.Round((total / 11), 2).ToString();
                            txtValor4.Text = Math.Round((total / 11), 2).ToString();
                            txtValor5.Text = Math.Round((total / 11), 2).ToString();
                            txtValor6.Text = Math.Round((total / 11), 2).ToString();
                            txtValor7.Text = Math.Round((total / 11), 2).ToString();
                            txtValor8.Text = Math.Round((total / 11), 2).ToString();
                            txtValor9.Text = Math.Round((total / 11), 2).ToString();
                            txtValor10.Text = Math.Round((total / 11), 2).ToString();
                            txtValor11.Text = Math.Round((total / 11), 2).ToString();
                            somaCents(11, txtValor11);
                        }
                        if (objCondic.c_cond12 > 0)
                        {
                            txtPrazo12.Text = objCondic.c_cond12.ToString();
                            txtDt12.Text = DateTime.Now.AddDays(objCondic.c_cond12).ToShortDateString();
                            txtValor1.Text = Math.Round((total / 12), 2).ToString();
                            txtValor2.Text = Math.Round((total / 12), 2).ToString();
                            txtValor3.Text = Math.Round((total / 12), 2).ToString();
                            txtValor4.Text = Math.Round((total / 12), 2).ToString();
                            txtValor5.Text = Math.Round((total / 12), 2).ToString();
                            txtValor6.Text = Math.Round((total / 12), 2).ToString();
                            txtValor7.Text = Math.Round((total / 12), 2).ToString();
                            txtValor8.Text = Math.Round((total / 12), 2).ToString();
                            txtValor9.Text = Math.Round((total / 12), 2).ToString();
                            txtValor10.Text = Math.Round((total / 12), 2).ToString();
                            txtValor11.Text = Math.Round((total / 12), 2).ToString();
                            txtValor12.Text = Math.Round((total / 12), 2).ToString();
                            // c_cond12 is the highest term read, so at most twelve installments
                            // are produced, even though somaCents can sum up to twenty-four slots.
                            somaCents(12, txtValor12);
                        }
                    }
                }
            }
            catch (Exception erro)
            {
                // An exception stops the filling where it occurred. Slots written before that
                // point keep their new values, and later ones keep what limpaVcto set.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds to txtParcela the difference between the amount to distribute and the sum of slots
        /// 1 to parcela, so the shares, each rounded to cents, add up to that amount exactly. The
        /// caller passes the last slot of the current split as txtParcela.
        /// </summary>
        private void somaCents(int parcela, NumericBox.NumericBox txtParcela)
        {
            try
            {
                double soma = 0;

                // Each slot up to parcela is parsed from its text box. Slots 13 to 24 are read
                // only when parcela exceeds 12, and verificaDuplicata never passes more than 12.
                if (parcela >= 1)
                {
                    soma += Convert.ToDouble(txtValor1.Text);
                }
                if (parcela >= 2)
                {
                    soma += Convert.ToDouble(txtValor2.Text);
                }
                if (parcela >= 3)
                {
                    soma += Convert.ToDouble(txtValor3.Text);
                }
                if (parcela >= 4)
                {
                    soma += Convert.ToDouble(txtValor4.Text);
                }
                if (parcela >= 5)
                {
                    soma += Convert.ToDouble(txtValor5.Text);
                }
                if (parcela >= 6)
                {
                    soma += Convert.ToDouble(txtValor6.Text);
                }
                if (parcela >= 7)
                {
                    soma += Convert.ToDouble(txtValor7.Text);
                }
                if (parcela >= 8)
                {
                    soma += Convert.ToDouble(txtValor8.Text);
                }
                if (parcela >= 9)
                {
                    soma += Convert.ToDouble(txtValor9.Text);
                }
                if (parcela >= 10)
                {
                    soma += Convert.ToDouble(txtValor10.Text);
                }
                if (parcela >= 11)
                {
                    soma += Convert.ToDouble(txtValor11.Text);
                }
                if (parcela >= 12)
                {
                    soma += Convert.ToDouble(txtValor12.Text);
                }
                if (parcela >= 13)
                {
                    soma += Convert.ToDouble(txtValor13.Text);
                }
                if (parcela >= 14)
                {
                    soma += Convert.ToDouble(txtValor14.Text);
                }
                if (parcela >= 15)
                {
                    soma += Convert.ToDouble(txtValor15.Text);
                }
                if (parcela >= 16)
                {
                    soma += Convert.ToDouble(txtValor16.Text);
                }
                if (parcela >= 17)
                {
                    soma += Convert.ToDouble(txtValor17.Text);
                }
                if (parcela >= 18)
                {
                    soma += Convert.ToDouble(txtValor18.Text);
                }
                if (parcela >= 19)
                {
                    soma += Convert.ToDouble(txtValor19.Text);
                }
                if (parcela >= 20)
                {
                    soma += Convert.ToDouble(txtValor20.Text);
                }
                if (parcela >= 21)
                {
                    soma += Convert.ToDouble(txtValor21.Text);
                }
                if (parcela >= 22)
                {
                    soma += Convert.ToDouble(txtValor22.Text);
                }
                if (parcela >= 23)
                {
                    soma += Convert.ToDouble(txtValor23.Text);
                }
                if (parcela >= 24)
                {
                    soma += Convert.ToDouble(txtValor24.Text);
                }

                // The target is re-read from txtTotal, the rounded gross total that
                // verificaDuplicata has just written, and reduced under the same c_ipidupl rule so
                // it matches the amount that was split.
                double total = Convert.ToDouble(txtTotal.Text);

                if (objCondic.c_ipidupl == "N")
                {
                    total = total - Convert.ToDouble(txtIpi.Text);
                }

                // cents is positive when the rounded shares fall short and negative when they
                // overshoot; for 100 split into three shares of 33.33 it is 0.01.
                double cents = total - soma;

                // The corrected value is written back as computed in double arithmetic, with no
                // further rounding to two places.
                txtParcela.Text = (Convert.ToDouble(txtParcela.Text) + cents).ToString();
            }
            catch (Exception erro)
            {
                // A parse failure is logged and shown here without propagating, so
                // verificaDuplicata carries on with its next block.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets the twelve installment slots to zero days, an empty date and a zero value. Slots
        /// 13 to 24, which somaCents can read, are not touched here.
        /// </summary>
        private void limpaVcto()
        {
            try
            {
                txtPrazo1.Text = "0";
                txtPrazo2.Text = "0";
                txtPrazo3.Text = "0";
                txtPrazo4.Text = "0";
                txtPrazo5.Text = "0";
                txtPrazo6.Text = "0";
                txtPrazo7.Text = "0";
                txtPrazo8.Text = "0";
                txtPrazo9.Text = "0";
                txtPrazo10.Text = "0";
                txtPrazo11.Text = "0";
                txtPrazo12.Text = "0";

                txtDt1.Text = "";
                txtDt2.Text = "";
                txtDt3.Text = "";
                txtDt4.Text = "";
                txtDt5.Text = "";
                txtDt6.Text = "";
                txtDt7.Text = "";
                txtDt8.Text = "";
                txtDt9.Text = "";
                txtDt10.Text = "";
                txtDt11.Text = "";
                txtDt12.Text = "";

                txtValor1.Text = "0";
                txtValor2.Text = "0";
                txtValor3.Text = "0";
                txtValor4.Text = "0";
                txtValor5.Text = "0";
                txtValor6.Text = "0";
                txtValor7.Text = "0";
                txtValor8.Text = "0";
                txtValor9.Text = "0";
                txtValor10.Text = "0";
                txtValor11.Text = "0";
                txtValor12.Text = "0";
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
