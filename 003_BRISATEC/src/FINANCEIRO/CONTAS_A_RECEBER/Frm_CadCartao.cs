/*
 * Collects the card details of one order, checks the instalment count, total and first due date,
 * and builds a CL_Cartao that NG_Cartao.gravaCartao saves. The constructor fills in defaults,
 * Enter moves between fields, and a successful save sets DialogResult to OK, which the caller can
 * tell apart from the Cancel result of Sair.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    /// <summary>
    /// Registers a credit or debit card payment of an order (Frm_EncerraPedido): operator,
    /// brand, NSU, authorisation, number of instalments and total. NG_Cartao.gravaCartao writes
    /// one row per instalment under a new card code.
    /// </summary>
    public partial class Frm_CadCartao : Form
    {
        string con;
        int pedido;
        int clicod;
        CL_Dalbetor objDalbetor;

        public Frm_CadCartao(string con, int pedido, string impctb, CL_Dalbetor objDalbetor, int clicod)
        {
            InitializeComponent();
            this.con = con;
            this.pedido = pedido;
            this.clicod = clicod;
            this.objDalbetor = objDalbetor;

            Text = "Cartão do Pedido " + pedido;
            cmbTransacao.SelectedIndex = 0;
            // Defaults the first due date to 30 days from today, in the current culture's short
            // date form, typed into the 00/00/0000 mask.
            txtVcto.Text = DateTime.Now.AddDays(30).ToShortDateString();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            gravar();
        }

        private void Frm_CadCartao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps Enter from reaching the focused control.
                // Shift+Enter moves backwards, and focus wraps around at the ends.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        void gravar()
        {
            try
            {
                int parcelas;
                double valor;
                long nsu, autoriza;
                DateTime vcto;
                // A failed TryParse leaves 0. Blank NSU or authorisation fields are saved as 0,
                // while a 0 instalment count or total is rejected below.
                int.TryParse(txtParcelas.Text.Trim(), out parcelas);
                double.TryParse(txtValor.Text.Trim(), out valor);
                long.TryParse(txtNsu.Text.Trim(), out nsu);
                long.TryParse(txtAutoriza.Text.Trim(), out autoriza);
                if (parcelas <= 0 || valor <= 0)
                {
                    MessageBox.Show("Informe o número de parcelas e o valor", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // A mask with unfilled positions does not parse, so an incomplete date shows this
                // prompt.
                if (!DateTime.TryParse(txtVcto.Text, out vcto))
                {
                    MessageBox.Show("Informe o vencimento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                CL_Cartao c = new CL_Cartao();
                c.c_codigo = NG_Cartao.buscaCod(con);
                c.c_nsu = nsu;
                c.c_autoriza = autoriza;
                c.c_clicod = clicod;
                c.c_operadora = txtOperadora.Text.Trim();
                c.c_bandeira = txtBandeira.Text.Trim();
                c.c_transac = cmbTransacao.Text;
                c.c_nparcelas = parcelas;
                c.c_pedido = pedido;
                c.c_valortotal = valor;
                // Rounds each instalment to cents. For example, 100 over 3 instalments gives
                // 33.33, so the instalments add up to 99.99 while c_valortotal stays 100.
                c.c_valorparc = Math.Round(valor / parcelas, 2);
                c.c_emis = DateTime.Now;
                c.c_vcto = vcto.ToShortDateString();
                c.c_hist = "PEDIDO: " + pedido;
                c.c_obs = txtObs.Text.Trim();
                c.c_dalbetor = objDalbetor.u_email;

                // Only the exact string "OK" counts as success. Any other return value is shown as
                // the error and the form stays open for another try.
                string retorno = NG_Cartao.gravaCartao(c, 0, con);
                if (retorno == "OK")
                {
                    MessageBox.Show("Cartão gravado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Não foi possível gravar o cartão. ERRO: " + retorno, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
