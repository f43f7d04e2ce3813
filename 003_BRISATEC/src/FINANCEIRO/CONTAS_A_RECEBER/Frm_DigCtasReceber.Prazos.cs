using System;
using System.Windows.Forms;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    partial class Frm_DigCtasReceber
    {
        private void somaCents(NumericBox.NumericBox txtValor)
        {
            try
            {
                double valorTotal = Convert.ToDouble(txtValorTotal.Text);

                double valorParcelas = Convert.ToDouble(txtVlr1.Text) + Convert.ToDouble(txtVlr2.Text) +
                                       Convert.ToDouble(txtVlr3.Text) + Convert.ToDouble(txtVlr4.Text) +
                                       Convert.ToDouble(txtVlr5.Text) + Convert.ToDouble(txtVlr6.Text) +
                                       Convert.ToDouble(txtVlr7.Text) + Convert.ToDouble(txtVlr8.Text) +
                                       Convert.ToDouble(txtVlr9.Text) + Convert.ToDouble(txtVlr10.Text) +
                                       Convert.ToDouble(txtVlr11.Text) + Convert.ToDouble(txtVlr12.Text) +
                                       Convert.ToDouble(txtVlr13.Text) + Convert.ToDouble(txtVlr14.Text) +
                                       Convert.ToDouble(txtVlr15.Text) + Convert.ToDouble(txtVlr16.Text) +
                                       Convert.ToDouble(txtVlr17.Text) + Convert.ToDouble(txtVlr18.Text) +
                                       Convert.ToDouble(txtVlr19.Text) + Convert.ToDouble(txtVlr20.Text) +
                                       Convert.ToDouble(txtVlr21.Text) + Convert.ToDouble(txtVlr22.Text) +
                                       Convert.ToDouble(txtVlr23.Text) + Convert.ToDouble(txtVlr24.Text) +
                                       Convert.ToDouble(txtVlr25.Text) + Convert.ToDouble(txtVlr26.Text);

                double diferenca = Math.Round(valorTotal - valorParcelas, 2);

                if (diferenca != 0)
                {
                    double resto = Convert.ToDouble(txtValor.Text) + diferenca;
                    txtValor.Text = resto.ToString();
                }
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void conferePrazo(NumericBox.NumericBox prazo, MaskedTextBox data)
        {
            try
            {
                if (prazo.Text != "0")
                {
                    int prazoAux = Convert.ToInt32(prazo.Text.Replace(".", ""));
                    DateTime dataAux;

                    if (txtEmissao.Text.Trim().Length == 10)
                    {
                        dataAux = Convert.ToDateTime(txtEmissao.Text);
                    }
                    else
                    {
                        dataAux = DateTime.Now;
                    }

                    data.Text = dataAux.AddDays(prazoAux).ToShortDateString();

                    recalculaPrazos();
                }


            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtPz1_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz1, txtDt1);
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtPz2_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz2, txtDt2);
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtPz3_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz3, txtDt3);
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtPz4_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz4, txtDt4);
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtPz5_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz5, txtDt5);
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtPz6_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz6, txtDt6);
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtPz7_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz7, txtDt7);
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtPz8_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz8, txtDt8);
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtPz9_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz9, txtDt9);
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtPz10_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz10, txtDt10);
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtPz11_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz11, txtDt11);
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtPz12_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz12, txtDt12);
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtDt1_Leave(object sender, EventArgs e)
        {
            try
            {
                MaskedTextBox txtDt = (MaskedTextBox)sender;

                int tamanho = txtDt.Text.Replace("/", "").Trim().Length;

                if (tamanho > 0 && tamanho < 8)
                {
                    MessageBox.Show("Verificar data", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtDt.Focus();
                }
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }



        private void ativaBtn(bool ativa)
        {
            try
            {
                btnDigit.Enabled = !ativa;
                btnAbandona.Enabled = ativa;
                btnConfirma.Enabled = ativa;
                btnSair.Enabled = !ativa;
                gbDados.Enabled = ativa;
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btnDigit_Click(object sender, EventArgs e)
        {
            try
            {
                ativaBtn(true);

                if (objEmpresa.emp_cgc == "11.222.333/0001-81")
                {
                    cmbCentro.SelectedValue = "7";
                }

                txtNomeFornec.Focus();
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private CLASSE.CL_Duprec notasDatasBcoFornec(CLASSE.CL_Duprec objDuprec)
        {
            try
            {
                objDuprec = new CLASSE.CL_Duprec();

                objDuprec.dup_cod = Convert.ToInt32(txtTitulo.Text.Replace(".", ""));
                if (objDuprec.dup_cod == 0)
                {
                    objDuprec.dup_cod = objEmpresa.emp_dupl;
                }

                objDuprec.dup_ccusto = Convert.ToInt32(cmbCentro.SelectedValue);
                objDuprec.dup_codcli = objParticip.p_clicod;
                objDuprec.dup_emis = Convert.ToDateTime(txtEmissao.Text);
                objDuprec.dup_nota = Convert.ToInt32(txtNota1.Text.Replace(".", ""));
                objDuprec.dup_nota2 = Convert.ToInt32(txtNota2.Text.Replace(".", ""));
                objDuprec.dup_nota3 = Convert.ToInt32(txtNota3.Text.Replace(".", ""));
                objDuprec.dup_nota4 = Convert.ToInt32(txtNota4.Text.Replace(".", ""));
                objDuprec.dup_nota5 = Convert.ToInt32(txtNota5.Text.Replace(".", ""));
                objDuprec.dup_nota6 = Convert.ToInt32(txtNota6.Text.Replace(".", ""));
                objDuprec.dup_nota7 = Convert.ToInt32(txtNota7.Text.Replace(".", ""));
                objDuprec.dup_nota8 = Convert.ToInt32(txtNota8.Text.Replace(".", ""));
                objDuprec.dup_nota9 = Convert.ToInt32(txtNota9.Text.Replace(".", ""));
                objDuprec.dup_nota10 = Convert.ToInt32(txtNota10.Text.Replace(".", ""));
                objDuprec.dup_vlnota = Convert.ToDouble(txtValor1.Text);
                objDuprec.dup_vlnt2 = Convert.ToDouble(txtValor2.Text);
                objDuprec.dup_vlnt3 = Convert.ToDouble(txtValor3.Text);
                objDuprec.dup_vlnt4 = Convert.ToDouble(txtValor4.Text);
                objDuprec.dup_vlnt5 = Convert.ToDouble(txtValor5.Text);
                objDuprec.dup_vlnt6 = Convert.ToDouble(txtValor6.Text);
                objDuprec.dup_vlnt7 = Convert.ToDouble(txtValor7.Text);
                objDuprec.dup_vlnt8 = Convert.ToDouble(txtValor8.Text);
                objDuprec.dup_vlnt9 = Convert.ToDouble(txtValor9.Text);
                objDuprec.dup_vlnt10 = Convert.ToDouble(txtValor10.Text);
                objDuprec.dup_dalbetor = objDalbetor.u_email;
                objDuprec.dup_cnpj = objParticip.p_cgc;
                objDuprec.dup_iest = objParticip.p_iest;
                objDuprec.dup_nome = objParticip.p_nome;
                objDuprec.dup_pedido = Convert.ToInt32(txtPedido.Text.Replace(".", ""));

                if (objDuprec.dup_pedido > 0)
                {
                    objDuprec.dup_pedidos = "Pedido: " + objDuprec.dup_pedido;
                }
                if (txtPedidos.Text.Trim() != "")
                {
                    objDuprec.dup_pedidos = "Pedido: " + txtPedidos.Text.Trim();
                }
                return objDuprec;
            }
            catch (Exception e1)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
        }
    }
}
