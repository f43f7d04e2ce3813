using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    /// <summary>
    /// Freight of a received invoice: the carrier's bill (conhecimento) is entered as a payable to
    /// the carrier with the freight value of the note (NG_Duppag.gravaDuppag, mode 0). Sair closes
    /// without recording it.
    /// </summary>
    public class Dig_Frete : Form
    {
        readonly string con;
        readonly CL_Dalbetor objDalbetor;
        CL_Particip objTransp;
        readonly TextBox txtTransp = new TextBox { Name = "txtTransp", MaxLength = 10 };
        readonly TextBox txtNomeTransp = new TextBox { Name = "txtNomeTransp", ReadOnly = true };
        readonly TextBox txtConhecimento = new TextBox { Name = "txtConhecimento", MaxLength = 15 };
        readonly MaskedTextBox txtEmissao = new MaskedTextBox { Name = "txtEmissao", Mask = "00/00/0000" };
        readonly MaskedTextBox txtVencimento = new MaskedTextBox { Name = "txtVencimento", Mask = "00/00/0000" };
        readonly NumericBox.NumericBox txtValor = new NumericBox.NumericBox { Name = "txtValor" };

        public Dig_Frete(string con, double valorFrete, CL_Dalbetor objDalbetor)
        {
            this.con = con;
            this.objDalbetor = objDalbetor;
            Text = "Digitação do frete";
            Name = "Dig_Frete";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 210);
            Control[] campos = { txtTransp, txtConhecimento, txtEmissao, txtVencimento, txtValor };
            string[] rotulos = { "Transportadora", "Conhecimento", "Emissão", "Vencimento", "Valor do frete" };
            for (int i = 0; i < campos.Length; i++)
            {
                Controls.Add(new Label { Text = rotulos[i] + ":", Left = 10, Top = 15 + i * 28, Width = 110 });
                campos[i].Left = 125;
                campos[i].Top = 12 + i * 28;
                campos[i].Width = 110;
                Controls.Add(campos[i]);
            }
            txtNomeTransp.SetBounds(240, 12, 270, 20);
            Controls.Add(txtNomeTransp);
            txtEmissao.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtValor.Text = valorFrete.ToString();
            txtTransp.Leave += txtTransp_Leave;
            Button btnConfirma = new Button { Text = "Confirma", Left = 320, Top = 175, Width = 90, Name = "btnConfirma" };
            Button btnSair = new Button { Text = "Sair", Left = 415, Top = 175, Width = 90, Name = "btnSair", DialogResult = DialogResult.Cancel };
            btnConfirma.Click += btnConfirma_Click;
            CancelButton = btnSair;
            Controls.Add(btnConfirma);
            Controls.Add(btnSair);
        }

        private void txtTransp_Leave(object sender, EventArgs e)
        {
            try
            {
                objTransp = txtTransp.Text.Trim() == "" ? null : new NG_Particip().buscaParticip(txtTransp.Text.Replace(".", "").Trim(), con);
                txtNomeTransp.Text = objTransp != null ? objTransp.p_nome : "";
                if (objTransp == null && txtTransp.Text.Trim() != "")
                    MessageBox.Show("Transportadora não encontrada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime emissao, vencimento;
                long conhecimento;
                if (objTransp == null || !long.TryParse(txtConhecimento.Text.Trim(), out conhecimento)
                    || !DateTime.TryParse(txtEmissao.Text, out emissao) || !DateTime.TryParse(txtVencimento.Text, out vencimento))
                {
                    MessageBox.Show("Informe transportadora, conhecimento, emissão e vencimento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                CL_Duppag objDuppag = new CL_Duppag();
                objDuppag.dup_cod = conhecimento;
                objDuppag.dup_parc = 1;
                objDuppag.dup_codfor = objTransp.p_clicod;
                objDuppag.dup_emis = emissao.ToShortDateString();
                objDuppag.dup_vcto = vencimento.ToShortDateString();
                objDuppag.dup_valor = Convert.ToDouble(txtValor.Text);
                objDuppag.dup_hist = "FRETE CONHECIMENTO " + conhecimento;
                objDuppag.dup_dalbetor = objDalbetor != null ? objDalbetor.u_email : "";
                objDuppag.dup_movdig = DateTime.Now.ToString();
                List<CL_Duppag> lista = new List<CL_Duppag> { objDuppag };
                if (NG_Duppag.gravaDuppag(0, lista, "", con) != null)
                    DialogResult = DialogResult.OK;
                else
                    MessageBox.Show("Não foi possível gravar o frete", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
