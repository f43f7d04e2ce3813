using System;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS
{
    partial class Cad_FinalizaPedido
    {
        private void txtValor7_Leave(object sender, EventArgs e)
        {
            try
            {
                double valorRestante = totalPedido;
                double centavos = 0;
                double p = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                p = p + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text);
                valorRestante = valorRestante - p;

                if ((valorRestante > 0) )
                {
                    txtValor8.Text = valorRestante.ToString();
                    if(Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 2).ToString(); 
                        txtValor9.Text = (valorRestante / 2).ToString();
                        centavos = somaCents(9);
                        txtValor9.Text = (Convert.ToDouble(txtValor9.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 3).ToString();
                        txtValor9.Text = (valorRestante / 3).ToString();
                        txtValor10.Text = (valorRestante / 3).ToString();
                        centavos = somaCents(10);
                        txtValor10.Text = (Convert.ToDouble(txtValor10.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 4).ToString();
                        txtValor9.Text = (valorRestante / 4).ToString();
                        txtValor10.Text = (valorRestante / 4).ToString();
                        txtValor11.Text = (valorRestante / 4).ToString();
                        centavos = somaCents(11);
                        txtValor11.Text = (Convert.ToDouble(txtValor11.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 5).ToString();
                        txtValor9.Text = (valorRestante / 5).ToString();
                        txtValor10.Text = (valorRestante / 5).ToString();
                        txtValor11.Text = (valorRestante / 5).ToString();
                        txtValor12.Text = (valorRestante / 5).ToString();
                        centavos = somaCents(12);
                        txtValor12.Text = (Convert.ToDouble(txtValor12.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 6).ToString();
                        txtValor9.Text = (valorRestante / 6).ToString();
                        txtValor10.Text = (valorRestante / 6).ToString();
                        txtValor11.Text = (valorRestante / 6).ToString();
                        txtValor12.Text = (valorRestante / 6).ToString();
                        txtValor13.Text = (valorRestante / 6).ToString();
                        centavos = somaCents(13);
                        txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 7).ToString();
                        txtValor9.Text = (valorRestante / 7).ToString();
                        txtValor10.Text = (valorRestante / 7).ToString();
                        txtValor11.Text = (valorRestante / 7).ToString();
                        txtValor12.Text = (valorRestante / 7).ToString();
                        txtValor13.Text = (valorRestante / 7).ToString();
                        txtValor14.Text = (valorRestante / 7).ToString();
                        centavos = somaCents(14);
                        txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 8).ToString();
                        txtValor9.Text = (valorRestante / 8).ToString();
                        txtValor10.Text = (valorRestante / 8).ToString();
                        txtValor11.Text = (valorRestante / 8).ToString();
                        txtValor12.Text = (valorRestante / 8).ToString();
                        txtValor13.Text = (valorRestante / 8).ToString();
                        txtValor14.Text = (valorRestante / 8).ToString();
                        txtValor15.Text = (valorRestante / 8).ToString();
                        centavos = somaCents(15);
                        txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 9).ToString();
                        txtValor9.Text = (valorRestante / 9).ToString();
                        txtValor10.Text = (valorRestante / 9).ToString();
                        txtValor11.Text = (valorRestante / 9).ToString();
                        txtValor12.Text = (valorRestante / 9).ToString();
                        txtValor13.Text = (valorRestante / 9).ToString();
                        txtValor14.Text = (valorRestante / 9).ToString();
                        txtValor15.Text = (valorRestante / 9).ToString();
                        txtValor16.Text = (valorRestante / 9).ToString();
                        centavos = somaCents(16);
                        txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 10).ToString();
                        txtValor9.Text = (valorRestante / 10).ToString();
                        txtValor10.Text = (valorRestante / 10).ToString();
                        txtValor11.Text = (valorRestante / 10).ToString();
                        txtValor12.Text = (valorRestante / 10).ToString();
                        txtValor13.Text = (valorRestante / 10).ToString();
                        txtValor14.Text = (valorRestante / 10).ToString();
                        txtValor15.Text = (valorRestante / 10).ToString();
                        txtValor16.Text = (valorRestante / 10).ToString();
                        txtValor17.Text = (valorRestante / 10).ToString();
                        centavos = somaCents(17);
                        txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 11).ToString();
                        txtValor9.Text = (valorRestante / 11).ToString();
                        txtValor10.Text = (valorRestante / 11).ToString();
                        txtValor11.Text = (valorRestante / 11).ToString();
                        txtValor12.Text = (valorRestante / 11).ToString();
                        txtValor13.Text = (valorRestante / 11).ToString();
                        txtValor14.Text = (valorRestante / 11).ToString();
                        txtValor15.Text = (valorRestante / 11).ToString();
                        txtValor16.Text = (valorRestante / 11).ToString();
                        txtValor17.Text = (valorRestante / 11).ToString();
                        txtValor18.Text = (valorRestante / 11).ToString();
                        centavos = somaCents(18);
                        txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 12).ToString();
                        txtValor9.Text = (valorRestante / 12).ToString();
                        txtValor10.Text = (valorRestante / 12).ToString();
                        txtValor11.Text = (valorRestante / 12).ToString();
                        txtValor12.Text = (valorRestante / 12).ToString();
                        txtValor13.Text = (valorRestante / 12).ToString();
                        txtValor14.Text = (valorRestante / 12).ToString();
                        txtValor15.Text = (valorRestante / 12).ToString();
                        txtValor16.Text = (valorRestante / 12).ToString();
                        txtValor17.Text = (valorRestante / 12).ToString();
                        txtValor18.Text = (valorRestante / 12).ToString();
                        txtValor19.Text = (valorRestante / 12).ToString();
                        centavos = somaCents(19);
                        txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 13).ToString();
                        txtValor9.Text = (valorRestante / 13).ToString();
                        txtValor10.Text = (valorRestante / 13).ToString();
                        txtValor11.Text = (valorRestante / 13).ToString();
                        txtValor12.Text = (valorRestante / 13).ToString();
                        txtValor13.Text = (valorRestante / 13).ToString();
                        txtValor14.Text = (valorRestante / 13).ToString();
                        txtValor15.Text = (valorRestante / 13).ToString();
                        txtValor16.Text = (valorRestante / 13).ToString();
                        txtValor17.Text = (valorRestante / 13).ToString();
                        txtValor18.Text = (valorRestante / 13).ToString();
                        txtValor19.Text = (valorRestante / 13).ToString();
                        txtValor20.Text = (valorRestante / 13).ToString();
                        centavos = somaCents(20);
                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 14).ToString();
                        txtValor9.Text = (valorRestante / 14).ToString();
                        txtValor10.Text = (valorRestante / 14).ToString();
                        txtValor11.Text = (valorRestante / 14).ToString();
                        txtValor12.Text = (valorRestante / 14).ToString();
                        txtValor13.Text = (valorRestante / 14).ToString();
                        txtValor14.Text = (valorRestante / 14).ToString();
                        txtValor15.Text = (valorRestante / 14).ToString();
                        txtValor16.Text = (valorRestante / 14).ToString();
                        txtValor17.Text = (valorRestante / 14).ToString();
                        txtValor18.Text = (valorRestante / 14).ToString();
                        txtValor19.Text = (valorRestante / 14).ToString();
                        txtValor20.Text = (valorRestante / 14).ToString();
                        txtValor21.Text = (valorRestante / 14).ToString();
                        centavos = somaCents(21);
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 15).ToString();
                        txtValor9.Text = (valorRestante / 15).ToString();
                        txtValor10.Text = (valorRestante / 15).ToString();
                        txtValor11.Text = (valorRestante / 15).ToString();
                        txtValor12.Text = (valorRestante / 15).ToString();
                        txtValor13.Text = (valorRestante / 15).ToString();
                        txtValor14.Text = (valorRestante / 15).ToString();
                        txtValor15.Text = (valorRestante / 15).ToString();
                        txtValor16.Text = (valorRestante / 15).ToString();
                        txtValor17.Text = (valorRestante / 15).ToString();
                        txtValor18.Text = (valorRestante / 15).ToString();
                        txtValor19.Text = (valorRestante / 15).ToString();
                        txtValor20.Text = (valorRestante / 15).ToString();
                        txtValor21.Text = (valorRestante / 15).ToString();
                        txtValor22.Text = (valorRestante / 15).ToString();
                        centavos = somaCents(22);
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 16).ToString();
                        txtValor9.Text = (valorRestante / 16).ToString();
                        txtValor10.Text = (valorRestante / 16).ToString();
                        txtValor11.Text = (valorRestante / 16).ToString();
                        txtValor12.Text = (valorRestante / 16).ToString();
                        txtValor13.Text = (valorRestante / 16).ToString();
                        txtValor14.Text = (valorRestante / 16).ToString();
                        txtValor15.Text = (valorRestante / 16).ToString();
                        txtValor16.Text = (valorRestante / 16).ToString();
                        txtValor17.Text = (valorRestante / 16).ToString();
                        txtValor18.Text = (valorRestante / 16).ToString();
                        txtValor19.Text = (valorRestante / 16).ToString();
                        txtValor20.Text = (valorRestante / 16).ToString();
                        txtValor21.Text = (valorRestante / 16).ToString();
                        txtValor22.Text = (valorRestante / 16).ToString();
                        txtValor23.Text = (valorRestante / 16).ToString();
                        centavos = somaCents(23);
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor8.Text = (valorRestante / 17).ToString();
                        txtValor9.Text = (valorRestante / 17).ToString();
                        txtValor10.Text = (valorRestante / 17).ToString();
                        txtValor11.Text = (valorRestante / 17).ToString();
                        txtValor12.Text = (valorRestante / 17).ToString();
                        txtValor13.Text = (valorRestante / 17).ToString();
                        txtValor14.Text = (valorRestante / 17).ToString();
                        txtValor15.Text = (valorRestante / 17).ToString();
                        txtValor16.Text = (valorRestante / 17).ToString();
                        txtValor17.Text = (valorRestante / 17).ToString();
                        txtValor18.Text = (valorRestante / 17).ToString();
                        txtValor19.Text = (valorRestante / 17).ToString();
                        txtValor20.Text = (valorRestante / 17).ToString();
                        txtValor21.Text = (valorRestante / 17).ToString();
                        txtValor22.Text = (valorRestante / 17).ToString();
                        txtValor23.Text = (valorRestante / 17).ToString();
                        txtValor24.Text = (valorRestante / 17).ToString();
                        centavos = somaCents(24);
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + centavos).ToString();
                    }
                }

            }
            catch (Exception erro)
            {
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), this.con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
