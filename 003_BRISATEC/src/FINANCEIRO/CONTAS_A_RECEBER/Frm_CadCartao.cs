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
    public class Frm_CadCartao : Form
    {
        string con;
        int pedido;
        int clicod;
        CL_Dalbetor objDalbetor;

        readonly TextBox txtOperadora = new TextBox(), txtBandeira = new TextBox(), txtNsu = new TextBox(), txtAutoriza = new TextBox(),
            txtParcelas = new TextBox { Text = "1" }, txtValor = new TextBox { Text = "0" }, txtObs = new TextBox();
        readonly ComboBox cmbTransacao = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly MaskedTextBox txtVcto = new MaskedTextBox { Mask = "00/00/0000" };

        public Frm_CadCartao(string con, int pedido, string impctb, CL_Dalbetor objDalbetor, int clicod)
        {
            this.con = con;
            this.pedido = pedido;
            this.clicod = clicod;
            this.objDalbetor = objDalbetor;

            Text = "Cartão do Pedido " + pedido;
            Name = "Frm_CadCartao";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(400, 300);
            KeyPreview = true;

            cmbTransacao.Items.AddRange(new object[] { "CREDITO", "DEBITO" });
            cmbTransacao.SelectedIndex = 0;
            int y = 10;
            foreach (var c in new[] {
                Tuple.Create("Operadora:", (Control)txtOperadora), Tuple.Create("Bandeira:", (Control)txtBandeira),
                Tuple.Create("Transação:", (Control)cmbTransacao), Tuple.Create("NSU:", (Control)txtNsu),
                Tuple.Create("Autorização:", (Control)txtAutoriza), Tuple.Create("Parcelas:", (Control)txtParcelas),
                Tuple.Create("Valor Total:", (Control)txtValor), Tuple.Create("1º Vencimento:", (Control)txtVcto),
                Tuple.Create("Obs.:", (Control)txtObs) })
            {
                Controls.Add(new Label { Text = c.Item1, Location = new System.Drawing.Point(10, y + 3), Width = 90 });
                c.Item2.Location = new System.Drawing.Point(105, y);
                c.Item2.Width = 200;
                Controls.Add(c.Item2);
                y += 27;
            }
            txtVcto.Text = DateTime.Now.AddDays(30).ToShortDateString();

            Button btnGravar = new Button { Text = "Gravar", Location = new System.Drawing.Point(210, 265), Width = 85 };
            Button btnSair = new Button { Text = "Sair", Location = new System.Drawing.Point(305, 265), Width = 85, DialogResult = DialogResult.Cancel };
            btnGravar.Click += (s, e) => gravar();
            CancelButton = btnSair;
            Controls.AddRange(new Control[] { btnGravar, btnSair });
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; SelectNextControl(ActiveControl, !e.Shift, true, true, true); } };
        }

        void gravar()
        {
            try
            {
                int parcelas;
                double valor;
                long nsu, autoriza;
                DateTime vcto;
                int.TryParse(txtParcelas.Text.Trim(), out parcelas);
                double.TryParse(txtValor.Text.Trim(), out valor);
                long.TryParse(txtNsu.Text.Trim(), out nsu);
                long.TryParse(txtAutoriza.Text.Trim(), out autoriza);
                if (parcelas <= 0 || valor <= 0)
                {
                    MessageBox.Show("Informe o número de parcelas e o valor", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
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
                c.c_valorparc = Math.Round(valor / parcelas, 2);
                c.c_emis = DateTime.Now;
                c.c_vcto = vcto.ToShortDateString();
                c.c_hist = "PEDIDO: " + pedido;
                c.c_obs = txtObs.Text.Trim();
                c.c_dalbetor = objDalbetor.u_email;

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
