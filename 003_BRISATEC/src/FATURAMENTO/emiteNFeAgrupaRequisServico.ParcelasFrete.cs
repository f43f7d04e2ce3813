/*
 * Leave handlers for instalment fields 9 and 10 work out how much of the form's total is still
 * unassigned after the filled instalments. They then push that remainder into the following
 * fields. When a later field already holds a positive value, the remainder is split evenly across
 * those fields. somaCents is then called with the last field's number and box. Leaving the freight
 * field only calls verificaDuplicata, and Dispose releases the form's components.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    public partial class emiteNFeAgrupaRequisServico : Form
    {
        private void txtValor9_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = Convert.ToDouble(txtTotal.Text);
                // When c_ipidupl is "N", the IPI amount is taken out of the total first, so the
                // instalments only need to cover the total without IPI.
                if (objCondic.c_ipidupl == "N")
                {//DESCONTA
                    total = total - Convert.ToDouble(txtIpi.Text);
                }
                double somad = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);//TOTAL
                somad += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                somad += Convert.ToDouble(txtValor9.Text);
                // Rounding to cents keeps floating-point residue from counting as a positive
                // remainder, e.g. 1000 - 50 IPI - 800 already assigned gives 150.
                total = Math.Round(total - somad,2);

                // A zero or negative remainder leaves the later fields untouched.
                if (total > 0)//JOGA O VALOR PARA A PROXIMA DUPLICATA
                {
                    txtValor10.Text = total.ToString();

                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor10.Text = (total / 2).ToString();
                        txtValor11.Text = (total / 2).ToString();
                        somaCents(11, txtValor11);
                    }
                    // This is checked after the halving, so when fields 11 and 12 both hold values
                    // the thirds overwrite the halves. For example, a remainder of 150 puts 50 in
                    // each of fields 10, 11 and 12.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor10.Text = (total / 3).ToString();
                        txtValor11.Text = (total / 3).ToString();
                        txtValor12.Text = (total / 3).ToString();
                        somaCents(12, txtValor12);
                    }


                }
            }
            catch (Exception er)
            {
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtValor10_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {//DESCONTA
                    total = total - Convert.ToDouble(txtIpi.Text);
                }
                double somad = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);//TOTAL
                somad += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                somad += Convert.ToDouble(txtValor9.Text);
                somad += Convert.ToDouble(txtValor10.Text);
                total = Math.Round(total - somad,2);

                if (total > 0)//JOGA O VALOR PARA A PROXIMA DUPLICATA
                {
                    txtValor11.Text = total.ToString();

                    // Same pattern one field later: a remainder of 90 with field 12 filled puts 45
                    // in fields 11 and 12.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor11.Text = (total / 2).ToString();
                        txtValor12.Text = (total / 2).ToString();
                        somaCents(12, txtValor12);
                    }
                }
            }
            catch (Exception er)
            {
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtFrete_Leave(object sender, EventArgs e)
        {
            // No instalment arithmetic happens here; all of it is left to verificaDuplicata.
            verificaDuplicata();
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when non-null and when disposing is true, while the base
            // cleanup runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
