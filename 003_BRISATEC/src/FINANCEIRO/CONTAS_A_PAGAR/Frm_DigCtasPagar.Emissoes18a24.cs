using NEGOCIO;
using System;
using System.Windows.Forms;

namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR
{
    partial class Frm_DigCtasPagar
    {
        #region Eventos
        private void txtEm18_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtEm18.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                {
                    MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEm18.Focus();
                }
            }catch(Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEm19_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtEm19.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                {
                    MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEm19.Focus();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEm20_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtEm20.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                {
                    MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEm20.Focus();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEm21_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtEm21.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                {
                    MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEm21.Focus();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEm22_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtEm22.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                {
                    MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEm22.Focus();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEm23_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtEm23.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                {
                    MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEm23.Focus();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEm24_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtEm24.Text.Replace("/", "").Trim() == "" && txtEmissao.Text.Replace("/", "").Trim() == "")
                {
                    MessageBox.Show("Obrigatorio informar data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEm24.Focus();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
