/*
 * Records a carrier's freight bill as one payable installment through a modal dialog. The
 * constructor fills today's date and the given freight value. Leaving the carrier field looks the
 * carrier up and keeps the match in objTransp. Confirma needs that match, parses the bill number
 * and dates, sends a one-item list to NG_Duppag.gravaDuppag, and closes with OK only when the save
 * returns a result.
 */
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
    public partial class Dig_Frete : Form
    {
        readonly string con;
        readonly CL_Dalbetor objDalbetor;
        CL_Particip objTransp;

        public Dig_Frete(string con, double valorFrete, CL_Dalbetor objDalbetor)
        {
            InitializeComponent();
            this.con = con;
            this.objDalbetor = objDalbetor;
            // The "dd/MM/yyyy" format matches the 00/00/0000 mask of txtEmissao, so the date fills
            // every slot.
            txtEmissao.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtValor.Text = valorFrete.ToString();
        }

        private void txtTransp_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty field resets objTransp to null, so a carrier found earlier is not kept.
                // Dots are removed before the lookup, so "12.345" is searched as "12345".
                objTransp = txtTransp.Text.Trim() == "" ? null : new NG_Particip().buscaParticip(txtTransp.Text.Replace(".", "").Trim(), con);
                txtNomeTransp.Text = objTransp != null ? objTransp.p_nome : "";
                if (objTransp == null && txtTransp.Text.Trim() != "")
                    MessageBox.Show("Transportadora não encontrada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // The full exception text is logged with this connection before it is shown.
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
                // objTransp is set only in txtTransp_Leave, so an unmatched or cleared carrier
                // blocks the save here.
                if (objTransp == null || !long.TryParse(txtConhecimento.Text.Trim(), out conhecimento)
                    || !DateTime.TryParse(txtEmissao.Text, out emissao) || !DateTime.TryParse(txtVencimento.Text, out vencimento))
                {
                    MessageBox.Show("Informe transportadora, conhecimento, emissão e vencimento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                CL_Duppag objDuppag = new CL_Duppag();
                // The bill number becomes the payable code, saved as installment 1 of 1.
                objDuppag.dup_cod = conhecimento;
                objDuppag.dup_parc = 1;
                objDuppag.dup_codfor = objTransp.p_clicod;
                objDuppag.dup_emis = emissao.ToShortDateString();
                objDuppag.dup_vcto = vencimento.ToShortDateString();
                // Text that is not numeric throws here; the catch below logs it.
                objDuppag.dup_valor = Convert.ToDouble(txtValor.Text);
                objDuppag.dup_hist = "FRETE CONHECIMENTO " + conhecimento;
                objDuppag.dup_dalbetor = objDalbetor != null ? objDalbetor.u_email : "";
                objDuppag.dup_movdig = DateTime.Now.ToString();
                List<CL_Duppag> lista = new List<CL_Duppag> { objDuppag };
                // A non-null return counts as success. Setting DialogResult closes the modal form.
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
