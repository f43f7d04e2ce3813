/*
 * Leave handlers on the later installment boxes fill in what remains of the invoice total. The
 * base is txtTotal, less txtIpi when objCondic.c_ipidupl is "N". The installments already typed
 * are subtracted, and a positive remainder goes into the next box. If later boxes already hold a
 * value, the remainder is split evenly across them instead, and somaCents is called on the last of
 * those boxes. Leaving the freight box hands control to verificaDuplicata.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using System.IO.Ports;
using System.Net.NetworkInformation;
using NEGOCIO;
using NumericBox;
using BRISATEC.Classes;
using ContaRecebidaGet = BRISATEC.Classes.Financeiro.Contas_Receber.ContasRecebidasGetFilter;
using BRISATEC.Classes.Financeiro.Contas_Receber;
using BRISATEC.Classes.Financeiro.Plano_Conta;
using BRISATEC.Classes.Frete;
using BRISATEC.Classes.SuperPedido;
using St = BRISATEC.Classes.Estruturas.Situacao_Contratos;
using Itac = BRISATEC.Classes.Item_Acima_Minimo;
using RJCodeAdvance.RJControls;
using RJCodeUI;
using BRISATEC.Utilitários;
using BRISATEC.FATURAMENTO;

namespace BRISATEC.FATURAMENTO
{
    public partial class emiteNFeAgrupaRequis : Form
    {
        /// <summary>
        /// Leaving box 9 spreads the rest of the total over boxes 10 to 12.
        /// </summary>
        private void txtValor9_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    // Subtrai valor de total
                    total = total - Convert.ToDouble(txtIpi.Text);
                }
                double dupl = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                dupl = dupl + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                dupl = dupl + Convert.ToDouble(txtValor9.Text);
                // Example: a total of 1000 with IPI 50 and c_ipidupl "N" gives 950; boxes 1 to 9
                // summing 800 leave 150.
                total = Math.Round(total - dupl, 2);
                // A remainder of zero or less leaves boxes 10 to 12 unchanged.
                if (total > 0)
                {
                    txtValor10.Text = total.ToString();
                    // With 150 and box 11 filled, boxes 10 and 11 get 75 each.
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor10.Text = (total/2).ToString();
                        txtValor11.Text = (total / 2).ToString();
                        somaCents(11, txtValor11);
                    }
                    // This check runs after the one for box 11, so when box 12 is filled a
                    // three-way split (50 each of 150) replaces any halves.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor10.Text = (total/3).ToString();
                        txtValor11.Text = (total / 3).ToString();
                        txtValor12.Text = (total / 3).ToString();
                        somaCents(12, txtValor12);
                    }


                }
            }
            catch (Exception ex)
            {
                // The error is logged through con before it is shown, so a failed parse leaves the
                // boxes as they were.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This mirrors the box 9 handler, but box 10 is counted as entered and only boxes 11 and
        /// 12 are filled.
        /// </summary>
        private void txtValor10_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    // Subtrai valor de total
                    total = total - Convert.ToDouble(txtIpi.Text);
                }
                double dupl = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                dupl = dupl + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                dupl = dupl + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text);
                total = Math.Round(total - dupl, 2);
                if (total > 0)
                {
                    txtValor11.Text = total.ToString();
                    // Box 11 first takes the whole remainder, then half of it when box 12 already
                    // holds a value.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor11.Text = (total / 2).ToString();
                        txtValor12.Text = (total / 2).ToString();
                        somaCents(12, txtValor12);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        

        /// <summary>
        /// The freight value feeds the installment check, so it is rerun whenever the freight box
        /// loses focus.
        /// </summary>
        private void txtFrete_Leave(object sender, EventArgs e)
        {
            verificaDuplicata();
        }
    }
}
