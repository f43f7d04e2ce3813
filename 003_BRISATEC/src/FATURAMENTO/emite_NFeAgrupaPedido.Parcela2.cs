using System;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    partial class emite_NFeAgrupaPedido
    {
        private void txtValor2_Leave(object sender, EventArgs e)
        {

            try
            {
                double vTotal = Convert.ToDouble(txtTotal.Text);

                if (objCondic.c_ipidupl == "N") // se nao em dna fatura ipi nao dobra
                    vTotal -= Convert.ToDouble(txtIpi.Text);


                double soma = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text);
                double vFinal = Math.Round(vTotal - soma, 2);
                if (vFinal > 0)
                {
                    txtValor3.Text = vFinal.ToString();
                    if (Convert.ToDouble(txtValor4.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 2).ToString();
                        txtValor4.Text = (vFinal / 2).ToString();
                        somaCents(4, txtValor4);
                    }
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 3).ToString();
                        txtValor4.Text = (vFinal / 3).ToString();
                        txtValor5.Text = (vFinal / 3).ToString();
                        somaCents(5, txtValor5);
                    }
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 4).ToString();
                        txtValor4.Text = (vFinal / 4).ToString();
                        txtValor5.Text = (vFinal / 4).ToString();
                        txtValor6.Text = (vFinal / 4).ToString();
                        somaCents(6, txtValor6);
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 5).ToString();
                        txtValor4.Text = (vFinal / 5).ToString();
                        txtValor5.Text = (vFinal / 5).ToString();
                        txtValor6.Text = (vFinal / 5).ToString();
                        txtValor7.Text = (vFinal / 5).ToString();
                        somaCents(7, txtValor7);
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 6).ToString();
                        txtValor4.Text = (vFinal / 6).ToString();
                        txtValor5.Text = (vFinal / 6).ToString();
                        txtValor6.Text = (vFinal / 6).ToString();
                        txtValor7.Text = (vFinal / 6).ToString();
                        txtValor8.Text = (vFinal / 6).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 7).ToString();
                        txtValor4.Text = (vFinal / 7).ToString();
                        txtValor5.Text = (vFinal / 7).ToString();
                        txtValor6.Text = (vFinal / 7).ToString();
                        txtValor7.Text = (vFinal / 7).ToString();
                        txtValor8.Text = (vFinal / 7).ToString();
                        txtValor9.Text = (vFinal / 7).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 8).ToString();
                        txtValor4.Text = (vFinal / 8).ToString();
                        txtValor5.Text = (vFinal / 8).ToString();
                        txtValor6.Text = (vFinal / 8).ToString();
                        txtValor7.Text = (vFinal / 8).ToString();
                        txtValor8.Text = (vFinal / 8).ToString();
                        txtValor9.Text = (vFinal / 8).ToString();
                        txtValor10.Text = (vFinal / 8).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 9).ToString();
                        txtValor4.Text = (vFinal / 9).ToString();
                        txtValor5.Text = (vFinal / 9).ToString();
                        txtValor6.Text = (vFinal / 9).ToString();
                        txtValor7.Text = (vFinal / 9).ToString();
                        txtValor8.Text = (vFinal / 9).ToString();
                        txtValor9.Text = (vFinal / 9).ToString();
                        txtValor10.Text = (vFinal / 9).ToString();
                        txtValor11.Text = (vFinal / 9).ToString();
                        somaCents(11, txtValor11);
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 10).ToString();
                        txtValor4.Text = (vFinal / 10).ToString();
                        txtValor5.Text = (vFinal / 10).ToString();
                        txtValor6.Text = (vFinal / 10).ToString();
                        txtValor7.Text = (vFinal / 10).ToString();
                        txtValor8.Text = (vFinal / 10).ToString();
                        txtValor9.Text = (vFinal / 10).ToString();
                        txtValor10.Text = (vFinal / 10).ToString();
                        txtValor11.Text = (vFinal / 10).ToString();
                        txtValor12.Text = (vFinal / 10).ToString();
                        somaCents(12, txtValor12);
                    }
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 11).ToString();
                        txtValor4.Text = (vFinal / 11).ToString();
                        txtValor5.Text = (vFinal / 11).ToString();
                        txtValor6.Text = (vFinal / 11).ToString();
                        txtValor7.Text = (vFinal / 11).ToString();
                        txtValor8.Text = (vFinal / 11).ToString();
                        txtValor9.Text = (vFinal / 11).ToString();
                        txtValor10.Text = (vFinal / 11).ToString();
                        txtValor11.Text = (vFinal / 11).ToString();
                        txtValor12.Text = (vFinal / 11).ToString();
                        txtValor13.Text = (vFinal / 11).ToString();
                        somaCents(13, txtValor13);
                    }
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 12).ToString();
                        txtValor4.Text = (vFinal / 12).ToString();
                        txtValor5.Text = (vFinal / 12).ToString();
                        txtValor6.Text = (vFinal / 12).ToString();
                        txtValor7.Text = (vFinal / 12).ToString();
                        txtValor8.Text = (vFinal / 12).ToString();
                        txtValor9.Text = (vFinal / 12).ToString();
                        txtValor10.Text = (vFinal / 12).ToString();
                        txtValor11.Text = (vFinal / 12).ToString();
                        txtValor12.Text = (vFinal / 12).ToString();
                        txtValor13.Text = (vFinal / 12).ToString();
                        txtValor14.Text = (vFinal / 12).ToString();
                        somaCents(14, txtValor14);
                    }
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 13).ToString();
                        txtValor4.Text = (vFinal / 13).ToString();
                        txtValor5.Text = (vFinal / 13).ToString();
                        txtValor6.Text = (vFinal / 13).ToString();
                        txtValor7.Text = (vFinal / 13).ToString();
                        txtValor8.Text = (vFinal / 13).ToString();
                        txtValor9.Text = (vFinal / 13).ToString();
                        txtValor10.Text = (vFinal / 13).ToString();
                        txtValor11.Text = (vFinal / 13).ToString();
                        txtValor12.Text = (vFinal / 13).ToString();
                        txtValor13.Text = (vFinal / 13).ToString();
                        txtValor14.Text = (vFinal / 13).ToString();
                        txtValor15.Text = (vFinal / 13).ToString();
                        somaCents(15, txtValor15);
                    }
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 14).ToString();
                        txtValor4.Text = (vFinal / 14).ToString();
                        txtValor5.Text = (vFinal / 14).ToString();
                        txtValor6.Text = (vFinal / 14).ToString();
                        txtValor7.Text = (vFinal / 14).ToString();
                        txtValor8.Text = (vFinal / 14).ToString();
                        txtValor9.Text = (vFinal / 14).ToString();
                        txtValor10.Text = (vFinal / 14).ToString();
                        txtValor11.Text = (vFinal / 14).ToString();
                        txtValor12.Text = (vFinal / 14).ToString();
                        txtValor13.Text = (vFinal / 14).ToString();
                        txtValor14.Text = (vFinal / 14).ToString();
                        txtValor15.Text = (vFinal / 14).ToString();
                        txtValor16.Text = (vFinal / 14).ToString();
                        somaCents(16, txtValor16);
                    }
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 15).ToString();
                        txtValor4.Text = (vFinal / 15).ToString();
                        txtValor5.Text = (vFinal / 15).ToString();
                        txtValor6.Text = (vFinal / 15).ToString();
                        txtValor7.Text = (vFinal / 15).ToString();
                        txtValor8.Text = (vFinal / 15).ToString();
                        txtValor9.Text = (vFinal / 15).ToString();
                        txtValor10.Text = (vFinal / 15).ToString();
                        txtValor11.Text = (vFinal / 15).ToString();
                        txtValor12.Text = (vFinal / 15).ToString();
                        txtValor13.Text = (vFinal / 15).ToString();
                        txtValor14.Text = (vFinal / 15).ToString();
                        txtValor15.Text = (vFinal / 15).ToString();
                        txtValor16.Text = (vFinal / 15).ToString();
                        txtValor17.Text = (vFinal / 15).ToString();
                        somaCents(17, txtValor17);
                    }
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 16).ToString();
                        txtValor4.Text = (vFinal / 16).ToString();
                        txtValor5.Text = (vFinal / 16).ToString();
                        txtValor6.Text = (vFinal / 16).ToString();
                        txtValor7.Text = (vFinal / 16).ToString();
                        txtValor8.Text = (vFinal / 16).ToString();
                        txtValor9.Text = (vFinal / 16).ToString();
                        txtValor10.Text = (vFinal / 16).ToString();
                        txtValor11.Text = (vFinal / 16).ToString();
                        txtValor12.Text = (vFinal / 16).ToString();
                        txtValor13.Text = (vFinal / 16).ToString();
                        txtValor14.Text = (vFinal / 16).ToString();
                        txtValor15.Text = (vFinal / 16).ToString();
                        txtValor16.Text = (vFinal / 16).ToString();
                        txtValor17.Text = (vFinal / 16).ToString();
                        txtValor18.Text = (vFinal / 16).ToString();
                        somaCents(18, txtValor18);
                    }
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 17).ToString();
                        txtValor4.Text = (vFinal / 17).ToString();
                        txtValor5.Text = (vFinal / 17).ToString();
                        txtValor6.Text = (vFinal / 17).ToString();
                        txtValor7.Text = (vFinal / 17).ToString();
                        txtValor8.Text = (vFinal / 17).ToString();
                        txtValor9.Text = (vFinal / 17).ToString();
                        txtValor10.Text = (vFinal / 17).ToString();
                        txtValor11.Text = (vFinal / 17).ToString();
                        txtValor12.Text = (vFinal / 17).ToString();
                        txtValor13.Text = (vFinal / 17).ToString();
                        txtValor14.Text = (vFinal / 17).ToString();
                        txtValor15.Text = (vFinal / 17).ToString();
                        txtValor16.Text = (vFinal / 17).ToString();
                        txtValor17.Text = (vFinal / 17).ToString();
                        txtValor18.Text = (vFinal / 17).ToString();
                        txtValor19.Text = (vFinal / 17).ToString();
                        somaCents(19, txtValor19);
                    }
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 18).ToString();
                        txtValor4.Text = (vFinal / 18).ToString();
                        txtValor5.Text = (vFinal / 18).ToString();
                        txtValor6.Text = (vFinal / 18).ToString();
                        txtValor7.Text = (vFinal / 18).ToString();
                        txtValor8.Text = (vFinal / 18).ToString();
                        txtValor9.Text = (vFinal / 18).ToString();
                        txtValor10.Text = (vFinal / 18).ToString();
                        txtValor11.Text = (vFinal / 18).ToString();
                        txtValor12.Text = (vFinal / 18).ToString();
                        txtValor13.Text = (vFinal / 18).ToString();
                        txtValor14.Text = (vFinal / 18).ToString();
                        txtValor15.Text = (vFinal / 18).ToString();
                        txtValor16.Text = (vFinal / 18).ToString();
                        txtValor17.Text = (vFinal / 18).ToString();
                        txtValor18.Text = (vFinal / 18).ToString();
                        txtValor19.Text = (vFinal / 18).ToString();
                        txtValor20.Text = (vFinal / 18).ToString();
                        somaCents(20, txtValor20);
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 19).ToString();
                        txtValor4.Text = (vFinal / 19).ToString();
                        txtValor5.Text = (vFinal / 19).ToString();
                        txtValor6.Text = (vFinal / 19).ToString();
                        txtValor7.Text = (vFinal / 19).ToString();
                        txtValor8.Text = (vFinal / 19).ToString();
                        txtValor9.Text = (vFinal / 19).ToString();
                        txtValor10.Text = (vFinal / 19).ToString();
                        txtValor11.Text = (vFinal / 19).ToString();
                        txtValor12.Text = (vFinal / 19).ToString();
                        txtValor13.Text = (vFinal / 19).ToString();
                        txtValor14.Text = (vFinal / 19).ToString();
                        txtValor15.Text = (vFinal / 19).ToString();
                        txtValor16.Text = (vFinal / 19).ToString();
                        txtValor17.Text = (vFinal / 19).ToString();
                        txtValor18.Text = (vFinal / 19).ToString();
                        txtValor19.Text = (vFinal / 19).ToString();
                        txtValor20.Text = (vFinal / 19).ToString();
                        txtValor21.Text = (vFinal / 19).ToString();
                        somaCents(21, txtValor21);
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 20).ToString();
                        txtValor4.Text = (vFinal / 20).ToString();
                        txtValor5.Text = (vFinal / 20).ToString();
                        txtValor6.Text = (vFinal / 20).ToString();
                        txtValor7.Text = (vFinal / 20).ToString();
                        txtValor8.Text = (vFinal / 20).ToString();
                        txtValor9.Text = (vFinal / 20).ToString();
                        txtValor10.Text = (vFinal / 20).ToString();
                        txtValor11.Text = (vFinal / 20).ToString();
                        txtValor12.Text = (vFinal / 20).ToString();
                        txtValor13.Text = (vFinal / 20).ToString();
                        txtValor14.Text = (vFinal / 20).ToString();
                        txtValor15.Text = (vFinal / 20).ToString();
                        txtValor16.Text = (vFinal / 20).ToString();
                        txtValor17.Text = (vFinal / 20).ToString();
                        txtValor18.Text = (vFinal / 20).ToString();
                        txtValor19.Text = (vFinal / 20).ToString();
                        txtValor20.Text = (vFinal / 20).ToString();
                        txtValor21.Text = (vFinal / 20).ToString();
                        txtValor22.Text = (vFinal / 20).ToString();
                        somaCents(22, txtValor22);
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 21).ToString();
                        txtValor4.Text = (vFinal / 21).ToString();
                        txtValor5.Text = (vFinal / 21).ToString();
                        txtValor6.Text = (vFinal / 21).ToString();
                        txtValor7.Text = (vFinal / 21).ToString();
                        txtValor8.Text = (vFinal / 21).ToString();
                        txtValor9.Text = (vFinal / 21).ToString();
                        txtValor10.Text = (vFinal / 21).ToString();
                        txtValor11.Text = (vFinal / 21).ToString();
                        txtValor12.Text = (vFinal / 21).ToString();
                        txtValor13.Text = (vFinal / 21).ToString();
                        txtValor14.Text = (vFinal / 21).ToString();
                        txtValor15.Text = (vFinal / 21).ToString();
                        txtValor16.Text = (vFinal / 21).ToString();
                        txtValor17.Text = (vFinal / 21).ToString();
                        txtValor18.Text = (vFinal / 21).ToString();
                        txtValor19.Text = (vFinal / 21).ToString();
                        txtValor20.Text = (vFinal / 21).ToString();
                        txtValor21.Text = (vFinal / 21).ToString();
                        txtValor22.Text = (vFinal / 21).ToString();
                        txtValor23.Text = (vFinal / 21).ToString();
                        somaCents(23, txtValor23);
                    }
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor3.Text = (vFinal / 22).ToString();
                        txtValor4.Text = (vFinal / 22).ToString();
                        txtValor5.Text = (vFinal / 22).ToString();
                        txtValor6.Text = (vFinal / 22).ToString();
                        txtValor7.Text = (vFinal / 22).ToString();
                        txtValor8.Text = (vFinal / 22).ToString();
                        txtValor9.Text = (vFinal / 22).ToString();
                        txtValor10.Text = (vFinal / 22).ToString();
                        txtValor11.Text = (vFinal / 22).ToString();
                        txtValor12.Text = (vFinal / 22).ToString();
                        txtValor13.Text = (vFinal / 22).ToString();
                        txtValor14.Text = (vFinal / 22).ToString();
                        txtValor15.Text = (vFinal / 22).ToString();
                        txtValor16.Text = (vFinal / 22).ToString();
                        txtValor17.Text = (vFinal / 22).ToString();
                        txtValor18.Text = (vFinal / 22).ToString();
                        txtValor19.Text = (vFinal / 22).ToString();
                        txtValor20.Text = (vFinal / 22).ToString();
                        txtValor21.Text = (vFinal / 22).ToString();
                        txtValor22.Text = (vFinal / 22).ToString();
                        txtValor23.Text = (vFinal / 22).ToString();
                        txtValor24.Text = (vFinal / 22).ToString();
                        somaCents(24, txtValor24);
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO. NG_Funcoes.gravaErro(ex.ToString(), con);

                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
    }
}
