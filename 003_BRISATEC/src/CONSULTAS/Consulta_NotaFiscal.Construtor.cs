/*
 * Builds a form that finds one invoice, shows its header and items, and enables actions on it
 * according to the mode passed in. The constructor sets the title and the confirm button from the
 * mode, then loads the company records; if they can't be read, the form closes as soon as it
 * loads. The search button runs pesquisaNota, which clears the screen, builds a lookup condition
 * from the typed fields, and loads the invoice and its items. mostraNota then fills the fields
 * from that shared state.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CONSULTAS
{
    /// <summary>
    /// Invoice lookup opened from the menu in one mode (tiponf): "CE"/"CS" consult an incoming /
    /// outgoing invoice, "EE"/"ES" also delete it, "CNS" cancels a goods or consumer invoice and
    /// "CNFS" a service invoice. pesquisaNota loads the invoice typed (number, series and, for
    /// incoming ones, the supplier) with its items.
    /// </summary>
    public partial class Consulta_NotaFiscal : Form
    {
        string tiponf;

        public Consulta_NotaFiscal(string con, string tiponf, CL_Dalbetor objDalbetor)
        {
            try
            {
                InitializeComponent();
                this.con = con;
                this.tiponf = tiponf;
                this.objDalbetor = objDalbetor;

                switch (tiponf)
                {
                    case "CE": Text = "Consulta Nota Fiscal de Entrada"; break;
                    case "EE": Text = "Exclusão de Nota Fiscal de Entrada"; break;
                    case "CS": Text = "Consulta Nota Fiscal de Saída"; break;
                    case "ES": Text = "Exclusão de Nota Fiscal de Saída"; break;
                    case "CNS": Text = "Cancelamento de Nota Fiscal"; break;
                    case "CNFS": Text = "Cancelamento de Nota Fiscal de Serviço"; break;
                }
                btnConfirma.Text = tiponf == "EE" || tiponf == "ES" ? "Excluir" : "Cancelar";
                // The button appears only in the delete and cancel modes, so "CE" and "CS" can
                // consult an invoice but not change it.
                btnConfirma.Visible = tiponf == "EE" || tiponf == "ES" || tiponf == "CNS" || tiponf == "CNFS";

                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Calling Close inside the constructor would come before the form is shown, so
                    // the close is attached to Load and runs once the caller opens the form.
                    this.Load += (s, ev) => this.Close();
                    return;
                }
                objEmpctb = new NG_Empctb().buscaEmpctb(con);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            pesquisaNota();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Loads the invoice: incoming ones (nf_tipo 1) for "CE"/"EE", outgoing ones (2) for the
        /// other modes. Only numbers and a letters-or-digits series enter the lookup condition.
        /// </summary>
        private void pesquisaNota()
        {
            try
            {
                // Clearing both objects and redrawing first means a failed or rejected search
                // leaves no earlier invoice on screen and no action buttons enabled.
                objMovnf = null;
                objListMovest = null;
                mostraNota();

                // Dots are stripped, so "1.234" becomes 1234; empty or non-numeric text throws and
                // is handled by the catch below.
                long nota = Convert.ToInt64(txtNota.Text.Replace(".", ""));
                int particip = Convert.ToInt32(txtParticip.Text.Replace(".", ""));
                string serie = txtSerie.Text.Trim().ToUpper();
                // A zero or negative number ends the search silently, with the screen already
                // cleared.
                if (nota <= 0)
                    return;
                if (serie != "" && !Regex.IsMatch(serie, "^[A-Z0-9]{1,5}$"))
                {
                    MessageBox.Show("Série inválida", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtSerie.Focus();
                    return;
                }
                int tipo = tiponf == "CE" || tiponf == "EE" ? 1 : 2;

                // For example, number 1234 in an outgoing mode, participant 15 and series "1" give
                // "WHERE nf_nota=1234 AND nf_tipo=2 AND nf_clicod=15 AND nf_serie='1'"; a
                // participant of 0 or an empty series leaves that filter out.
                string condicao = "WHERE nf_nota=" + nota + " AND nf_tipo=" + tipo;
                if (particip > 0) condicao += " AND nf_clicod=" + particip;
                if (serie != "") condicao += " AND nf_serie='" + serie + "'";

                objMovnf = new NG_Movnf().buscaNf(condicao, con);
                if (objMovnf == null)
                {
                    MessageBox.Show("Nota não encontrada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                objListMovest = new NG_Movest().buscaMovest("WHERE mov_nfid=" + objMovnf.nf_id, con);
                // If the items can't be read, an empty list takes their place, so the invoice
                // header is still shown and its actions stay available.
                if (objListMovest == null)
                {
                    MessageBox.Show("Erro ao buscar os itens da nota", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    objListMovest = new System.Collections.Generic.List<CL_Movest>();
                }
                objMovnf.movest = objListMovest;
                mostraNota();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills every field from objMovnf and objListMovest, or blanks them when no invoice is
        /// loaded. Each item becomes one line with code, name, quantity and value; the participant
        /// shows only when it was loaded with the invoice.
        /// </summary>
        private void mostraNota()
        {
            bool carregada = objMovnf != null;
            txtNomePart.Text = carregada && objMovnf.particip != null ? objMovnf.nf_clicod + " - " + objMovnf.particip.p_nome : "";
            txtData.Text = carregada ? objMovnf.nf_data.ToShortDateString() : "";
            txtTotal.Text = carregada ? objMovnf.nf_totnota.ToString("N2") : "";
            txtProtocolo.Text = carregada ? objMovnf.nf_nrproto : "";
            txtChave.Text = carregada ? objMovnf.nf_chavenf : "";
            StringBuilder itens = new StringBuilder();
            if (carregada && objListMovest != null)
                foreach (CL_Movest item in objListMovest)
                    itens.AppendLine(item.est_cod + " - " + item.est_nome + "   " + item.mov_qtdade + " x " + item.mov_valor.ToString("N2"));
            txtProdutos.Text = itens.ToString();
            // These actions are enabled only while an invoice is loaded, so none of them runs on
            // an empty form.
            btnConfirma.Enabled = carregada;
            btnReimprimir.Enabled = carregada;
            btnPDF.Enabled = carregada;
            btnRecuperaLctosCtb.Enabled = carregada;
        }
    }
}
