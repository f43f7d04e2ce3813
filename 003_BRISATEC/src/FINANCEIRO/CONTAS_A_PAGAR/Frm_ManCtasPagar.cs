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
    public class Frm_ManCtasPagar : Form
    {
        string con;
        CL_Dalbetor objDalbetor;
        CL_Duppag objDuppag;

        readonly TextBox txtFornec = new TextBox { Location = new System.Drawing.Point(100, 10), Width = 70 };
        readonly TextBox txtTitulo = new TextBox { Location = new System.Drawing.Point(290, 10), Width = 90 };
        readonly TextBox txtParc = new TextBox { Location = new System.Drawing.Point(450, 10), Width = 40 };
        readonly TextBox txtNome = new TextBox { Location = new System.Drawing.Point(100, 40), Width = 470, ReadOnly = true };
        readonly TextBox txtEmissao = new TextBox { Location = new System.Drawing.Point(100, 70), Width = 80, ReadOnly = true };
        readonly MaskedTextBox txtVcto = new MaskedTextBox { Mask = "00/00/0000", Location = new System.Drawing.Point(290, 70), Width = 80 };
        readonly TextBox txtPgto = new TextBox { Location = new System.Drawing.Point(450, 70), Width = 80, ReadOnly = true };
        readonly TextBox txtValor = new TextBox { Location = new System.Drawing.Point(100, 100), Width = 100 };
        readonly TextBox txtVlPgto = new TextBox { Location = new System.Drawing.Point(290, 100), Width = 100, ReadOnly = true };
        readonly ComboBox cmbBanco = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(100, 130), Width = 280 };
        readonly ComboBox cmbCentro = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(100, 160), Width = 280 };
        readonly TextBox txtHist = new TextBox { Location = new System.Drawing.Point(100, 190), Width = 470 };
        readonly TextBox txtObs = new TextBox { Location = new System.Drawing.Point(100, 220), Width = 470 };
        readonly TextBox txtLinDig = new TextBox { Location = new System.Drawing.Point(100, 250), Width = 470 };
        readonly Button btnGravar = new Button { Text = "Gravar", Location = new System.Drawing.Point(300, 290), Width = 85, Enabled = false };
        readonly Button btnExcluir = new Button { Text = "Excluir", Location = new System.Drawing.Point(390, 290), Width = 85, Enabled = false };

        public Frm_ManCtasPagar(string con, CL_Dalbetor objDalbetor, CL_Duppag objDuppag)
        {
            this.con = con;
            this.objDalbetor = objDalbetor;

            Text = "Manutenção de Contas a Pagar";
            Name = "Frm_ManCtasPagar";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(585, 325);
            KeyPreview = true;

            Button btnPesqFornec = new Button { Text = "...", Location = new System.Drawing.Point(173, 9), Width = 28 };
            Button btnBuscar = new Button { Text = "Buscar", Location = new System.Drawing.Point(500, 8), Width = 70 };
            Button btnSair = new Button { Text = "Sair", Location = new System.Drawing.Point(485, 290), Width = 85, DialogResult = DialogResult.Cancel };
            CancelButton = btnSair;
            Controls.AddRange(new Control[] {
                Rotulo("Fornecedor:", 10, 13), txtFornec, btnPesqFornec, Rotulo("Título:", 210, 13), txtTitulo, Rotulo("Parcela:", 395, 13), txtParc, btnBuscar,
                Rotulo("Nome:", 10, 43), txtNome,
                Rotulo("Emissão:", 10, 73), txtEmissao, Rotulo("Vencimento:", 210, 73), txtVcto, Rotulo("Pagamento:", 380, 73), txtPgto,
                Rotulo("Valor:", 10, 103), txtValor, Rotulo("Valor Pago:", 210, 103), txtVlPgto,
                Rotulo("Banco:", 10, 133), cmbBanco, Rotulo("Centro Custo:", 10, 163), cmbCentro,
                Rotulo("Histórico:", 10, 193), txtHist, Rotulo("Obs.:", 10, 223), txtObs, Rotulo("Linha Digit.:", 10, 253), txtLinDig,
                btnGravar, btnExcluir, btnSair });

            btnPesqFornec.Click += (s, e) =>
            {
                Frm_PesqParticip frm = new Frm_PesqParticip(con);
                frm.ShowDialog();
                if (frm.particip != null) txtFornec.Text = frm.particip.p_clicod.ToString();
            };
            btnBuscar.Click += (s, e) => buscar();
            btnGravar.Click += (s, e) => gravar();
            btnExcluir.Click += (s, e) => excluir();
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; SelectNextControl(ActiveControl, !e.Shift, true, true, true); } };

            try
            {
                List<CL_Bancos> bancos = new NG_Bancos().listar(con, "", 0);
                if (bancos != null)
                {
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

            if (objDuppag != null)
            {
                txtFornec.Text = objDuppag.dup_codfor.ToString();
                txtTitulo.Text = objDuppag.dup_cod.ToString();
                txtParc.Text = objDuppag.dup_parc.ToString();
                txtFornec.ReadOnly = txtTitulo.ReadOnly = txtParc.ReadOnly = true;
                btnPesqFornec.Enabled = btnBuscar.Enabled = false;
                // The title is read again so the screen shows what is stored now.
                Load += (s, e) => buscar();
            }
        }

        static Label Rotulo(string texto, int x, int y)
        {
            return new Label { Text = texto, Location = new System.Drawing.Point(x, y), Width = 88 };
        }

        void buscar()
        {
            try
            {
                long titulo;
                int parc, fornec;
                long.TryParse(txtTitulo.Text.Trim(), out titulo);
                int.TryParse(txtParc.Text.Trim(), out parc);
                int.TryParse(txtFornec.Text.Trim(), out fornec);
                objDuppag = new NG_Duppag().buscaDuppag(titulo, parc, fornec, con);
                if (objDuppag == null)
                {
                    MessageBox.Show("Título não encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btnGravar.Enabled = btnExcluir.Enabled = false;
                    return;
                }
                CL_Particip fornecedor = new NG_Particip().buscaParticip(objDuppag.dup_codfor.ToString(), con);
                txtNome.Text = fornecedor != null ? fornecedor.p_nome : objDuppag.dup_nome;
                txtEmissao.Text = objDuppag.dup_emis;
                txtVcto.Text = objDuppag.dup_vcto;
                txtPgto.Text = objDuppag.dup_pgto;
                txtValor.Text = objDuppag.dup_valor.ToString();
                txtVlPgto.Text = objDuppag.dup_vlpgto.ToString();
                cmbBanco.SelectedValue = objDuppag.dup_bco;
                cmbCentro.SelectedValue = objDuppag.dup_ccusto;
                txtHist.Text = objDuppag.dup_hist;
                txtObs.Text = objDuppag.dup_obs;
                txtLinDig.Text = objDuppag.dup_lindig;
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
                if (!DateTime.TryParse(txtVcto.Text, out vcto))
                {
                    MessageBox.Show("Vencimento inválido", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!double.TryParse(txtValor.Text.Trim(), out valor) || valor <= 0)
                {
                    MessageBox.Show("Valor inválido", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                objDuppag.dup_vcto = vcto.ToShortDateString();
                objDuppag.dup_valor = valor;
                objDuppag.dup_bco = cmbBanco.SelectedValue is int ? (int)cmbBanco.SelectedValue : 0;
                objDuppag.dup_ccusto = cmbCentro.SelectedValue is int ? (int)cmbCentro.SelectedValue : 0;
                objDuppag.dup_hist = txtHist.Text.Trim();
                objDuppag.dup_obs = txtObs.Text.Trim();
                objDuppag.dup_lindig = txtLinDig.Text.Trim();
                objDuppag.dup_usualt = objDalbetor.u_email;
                objDuppag.dup_diaalt = DateTime.Now.ToShortDateString();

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
