/*
 * Edits or deletes one payable title. The constructor fills the bank and cost-centre lists, each
 * with a blank first entry. When it is handed a title, it locks the three key boxes and runs
 * buscar on Load. Otherwise the user types the supplier, title and instalment, or picks the
 * supplier through the search form, and presses Buscar. buscar is the only place the objDuppag
 * field is set, and it enables the two action buttons. gravar and excluir send that same object
 * back through NG_Duppag.gravaDuppag, so a successful buscar must come first. Every failure is
 * logged with NG_Funcoes.gravaErro and shown in full.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRISATEC.PESQUISAS;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR
{
    /// <summary>
    /// Maintenance of one payable title: due date, value, bank, cost centre, history, notes and
    /// barcode line are changed (NG_Duppag.gravaDuppag 1) or the open title deleted (2). Opened
    /// with a title (Cons_ListaCtasPagar) it shows that one; opened with null (menu) the title is
    /// found by supplier, number and instalment.
    /// </summary>
    public partial class Frm_ManCtasPagar : Form
    {
        /// <summary>
        /// Passed unchanged to every NG_ call and to the error log.
        /// </summary>
        string con;
        /// <summary>
        /// Only u_email is read from it, and it is stored as the user who last changed the title.
        /// </summary>
        CL_Dalbetor objDalbetor;
        /// <summary>
        /// The title on screen. Only buscar assigns it, and gravar and excluir write it back.
        /// </summary>
        CL_Duppag objDuppag;

        /// <summary>
        /// The objDuppag parameter only fills the key boxes. The field stays unset until buscar
        /// reads the title again by those keys.
        /// </summary>
        public Frm_ManCtasPagar(string con, CL_Dalbetor objDalbetor, CL_Duppag objDuppag)
        {
            InitializeComponent();
            this.con = con;
            this.objDalbetor = objDalbetor;

            try
            {
                List<CL_Bancos> bancos = new NG_Bancos().listar(con, "", 0);
                // A null list leaves the combo unbound. gravar then finds no int SelectedValue and
                // stores 0.
                if (bancos != null)
                {
                    // The blank row has code 0, so a title with dup_bco 0 selects it. Choosing the
                    // blank row saves 0 again.
                    bancos.Insert(0, new CL_Bancos { bco_cod = 0, bco_nome = "" });
                    cmbBanco.DisplayMember = "bco_nome";
                    cmbBanco.ValueMember = "bco_cod";
                    cmbBanco.DataSource = bancos;
                }
                List<CL_Centrocustos> centros = new NG_Centrocustos().listar(con, "");
                if (centros != null)
                {
                    centros.Insert(0, new CL_Centrocustos { c_id = 0, c_nome = "" });
                    cmbCentro.DisplayMember = "c_nome";
                    cmbCentro.ValueMember = "c_id";
                    cmbCentro.DataSource = centros;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Locking the keys and the search buttons means buscar always reloads exactly the
            // title that was passed in.
            if (objDuppag != null)
            {
                txtFornec.Text = objDuppag.dup_codfor.ToString();
                txtTitulo.Text = objDuppag.dup_cod.ToString();
                txtParc.Text = objDuppag.dup_parc.ToString();
                txtFornec.ReadOnly = txtTitulo.ReadOnly = txtParc.ReadOnly = true;
                btnPesqFornec.Enabled = btnBuscar.Enabled = false;
                // The title is read again so the screen shows what is stored now.
                this.Load += new System.EventHandler(this.Frm_ManCtasPagar_Load);
            }
        }

        private void Frm_ManCtasPagar_Load(object sender, EventArgs e)
        {
            buscar();
        }

        private void btnPesqFornec_Click(object sender, EventArgs e)
        {
            Frm_PesqParticip frm = new Frm_PesqParticip(con);
            frm.ShowDialog();
            // particip is null when the search closes without a choice, and the box is then left
            // as it was.
            if (frm.particip != null) txtFornec.Text = frm.particip.p_clicod.ToString();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscar();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            gravar();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            excluir();
        }

        /// <summary>
        /// Enter moves focus like Tab, and Shift+Enter moves it backwards. SuppressKeyPress keeps
        /// Enter from reaching the focused control.
        /// </summary>
        private void Frm_ManCtasPagar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        void buscar()
        {
            try
            {
                long titulo;
                int parc, fornec;
                // A failed parse leaves the value at 0. Empty boxes still run the search, with 0
                // as the key, instead of throwing.
                long.TryParse(txtTitulo.Text.Trim(), out titulo);
                int.TryParse(txtParc.Text.Trim(), out parc);
                int.TryParse(txtFornec.Text.Trim(), out fornec);
                objDuppag = new NG_Duppag().buscaDuppag(titulo, parc, fornec, con);
                if (objDuppag == null)
                {
                    MessageBox.Show("Título não encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Both buttons are disabled so gravar and excluir are not run without a title
                    // loaded.
                    btnGravar.Enabled = btnExcluir.Enabled = false;
                    return;
                }
                CL_Particip fornecedor = new NG_Particip().buscaParticip(objDuppag.dup_codfor.ToString(), con);
                // The name comes from the supplier register, falling back to the name saved on the
                // title when the supplier is not found.
                txtNome.Text = fornecedor != null ? fornecedor.p_nome : objDuppag.dup_nome;
                txtEmissao.Text = objDuppag.dup_emis;
                txtVcto.Text = objDuppag.dup_vcto;
                txtPgto.Text = objDuppag.dup_pgto;
                txtValor.Text = objDuppag.dup_valor.ToString();
                txtVlPgto.Text = objDuppag.dup_vlpgto.ToString();
                // The combos match these codes against bco_cod and c_id from the bound lists.
                cmbBanco.SelectedValue = objDuppag.dup_bco;
                cmbCentro.SelectedValue = objDuppag.dup_ccusto;
                txtHist.Text = objDuppag.dup_hist;
                txtObs.Text = objDuppag.dup_obs;
                txtLinDig.Text = objDuppag.dup_lindig;
                // For the delete check below, a blank masked date such as "  /  /" becomes empty
                // after the slashes are removed and the text trimmed, so it counts as unpaid.
                btnGravar.Enabled = true;
                // A title already paid can only be changed, not deleted.
                btnExcluir.Enabled = string.IsNullOrEmpty((objDuppag.dup_pgto ?? "").Replace("/", "").Trim());
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void gravar()
        {
            try
            {
                DateTime vcto;
                double valor;
                // Parsed with the current culture. Only the due date and the value are checked,
                // and the other fields are taken as typed.
                if (!DateTime.TryParse(txtVcto.Text, out vcto))
                {
                    MessageBox.Show("Vencimento inválido", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Zero, negative or unparseable values are rejected. For example, "0" or "-5"
                // shows the message and saves nothing.
                if (!double.TryParse(txtValor.Text.Trim(), out valor) || valor <= 0)
                {
                    MessageBox.Show("Valor inválido", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Stored back as short-date text in the current culture, the same form shown by
                // buscar.
                objDuppag.dup_vcto = vcto.ToShortDateString();
                objDuppag.dup_valor = valor;
                // The cast happens only when SelectedValue is an int. With no selection or an
                // unbound combo, 0 is stored.
                objDuppag.dup_bco = cmbBanco.SelectedValue is int ? (int)cmbBanco.SelectedValue : 0;
                objDuppag.dup_ccusto = cmbCentro.SelectedValue is int ? (int)cmbCentro.SelectedValue : 0;
                objDuppag.dup_hist = txtHist.Text.Trim();
                objDuppag.dup_obs = txtObs.Text.Trim();
                objDuppag.dup_lindig = txtLinDig.Text.Trim();
                // Each change records the user and the day, overwriting the previous values.
                objDuppag.dup_usualt = objDalbetor.u_email;
                objDuppag.dup_diaalt = DateTime.Now.ToShortDateString();

                // A non-null result means success. Setting DialogResult closes the form when it
                // was shown as a dialog.
                if (NG_Duppag.gravaDuppag(1, new List<CL_Duppag> { objDuppag }, "", con) != null)
                {
                    MessageBox.Show("Título alterado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Não foi possível alterar o título", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void excluir()
        {
            try
            {
                // The prompt shows the title and instalment, for example "Excluir o título
                // 123-2?". Any answer other than Yes leaves the title untouched.
                if (MessageBox.Show("Excluir o título " + objDuppag.dup_cod + "-" + objDuppag.dup_parc + "?", "Atenção",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                if (NG_Duppag.gravaDuppag(2, new List<CL_Duppag> { objDuppag }, "", con) != null)
                {
                    MessageBox.Show("Título excluído!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Não foi possível excluir o título", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
