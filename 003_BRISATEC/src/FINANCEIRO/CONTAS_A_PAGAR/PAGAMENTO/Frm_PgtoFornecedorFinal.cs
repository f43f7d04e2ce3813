using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRISATEC.TELA_RELATORIO;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.PAGAMENTO
{
    /// <summary>
    /// Pays the payable titles marked (dup_pagar) in the list it is handed, each for its dup_vlpgto:
    /// the user picks the paying bank, the date, the history and the interest (positive) or
    /// discount (negative), and NG_Duppag.pagarFornec settles them with one receipt, which can
    /// then be printed. objParticip is the supplier when every title is his, else null.
    /// </summary>
    public class Frm_PgtoFornecedorFinal : Form
    {
        List<CL_Duppag> objListDuppag;
        CL_Particip objParticip;
        CL_Empresa objEmpresa;
        CL_Dalbetor objDalbetor;
        string con;
        double totalTitulos;

        readonly DataGridView gvTitulos = new DataGridView { AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false,
            RowHeadersVisible = false, Location = new System.Drawing.Point(10, 10), Size = new System.Drawing.Size(620, 220) };
        readonly ComboBox cmbBanco = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(110, 240), Width = 300 };
        readonly MaskedTextBox txtPgto = new MaskedTextBox { Mask = "00/00/0000", Location = new System.Drawing.Point(110, 270), Width = 80 };
        readonly TextBox txtJurDesc = new TextBox { Text = "0", Location = new System.Drawing.Point(110, 300), Width = 100 };
        readonly TextBox txtHistorico = new TextBox { Location = new System.Drawing.Point(110, 330), Width = 520 };
        readonly TextBox txtTotTitulos = new TextBox { ReadOnly = true, Location = new System.Drawing.Point(530, 240), Width = 100 };
        readonly TextBox txtTotal = new TextBox { ReadOnly = true, Location = new System.Drawing.Point(530, 270), Width = 100 };

        public Frm_PgtoFornecedorFinal(List<CL_Duppag> objListDuppag, CL_Particip objParticip, CL_Empresa objEmpresa, CL_Dalbetor objDalbetor, string con)
        {
            this.objListDuppag = objListDuppag ?? new List<CL_Duppag>();
            this.objParticip = objParticip;
            this.objEmpresa = objEmpresa;
            this.objDalbetor = objDalbetor;
            this.con = con;

            Text = "Pagamento de Fornecedores";
            Name = "Frm_PgtoFornecedorFinal";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(640, 400);

            gvTitulos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Título", DataPropertyName = "dup_cod", Width = 90 });
            gvTitulos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Parc.", DataPropertyName = "dup_parc", Width = 45 });
            gvTitulos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Fornecedor", DataPropertyName = "dup_nome", Width = 230 });
            gvTitulos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Vencimento", DataPropertyName = "dup_vcto", Width = 85 });
            gvTitulos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Saldo", DataPropertyName = "dup_saldo", Width = 75 });
            gvTitulos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "A Pagar", DataPropertyName = "dup_vlpgto", Width = 75 });

            Button btnConfirma = new Button { Text = "Confirma", Location = new System.Drawing.Point(450, 365), Width = 85 };
            Button btnSair = new Button { Text = "Sair", Location = new System.Drawing.Point(545, 365), Width = 85, DialogResult = DialogResult.Cancel };
            btnConfirma.Click += (s, e) => pagar();
            txtJurDesc.Leave += (s, e) => totaliza();
            CancelButton = btnSair;
            Controls.AddRange(new Control[] { gvTitulos,
                new Label { Text = "Banco:", Location = new System.Drawing.Point(10, 243), Width = 95 }, cmbBanco,
                new Label { Text = "Data Pgto:", Location = new System.Drawing.Point(10, 273), Width = 95 }, txtPgto,
                new Label { Text = "Juros/Desc.(-):", Location = new System.Drawing.Point(10, 303), Width = 95 }, txtJurDesc,
                new Label { Text = "Histórico:", Location = new System.Drawing.Point(10, 333), Width = 95 }, txtHistorico,
                new Label { Text = "Títulos:", Location = new System.Drawing.Point(440, 243), Width = 85 }, txtTotTitulos,
                new Label { Text = "Total a Pagar:", Location = new System.Drawing.Point(440, 273), Width = 85 }, txtTotal,
                btnConfirma, btnSair });

            txtPgto.Text = DateTime.Now.ToShortDateString();
            gvTitulos.DataSource = this.objListDuppag.Where(d => d.dup_pagar).ToList();
            try
            {
                List<CL_Bancos> bancos = new NG_Bancos().listar(con, "", 0);
                if (bancos != null)
                {
                    cmbBanco.DisplayMember = "bco_nome";
                    cmbBanco.ValueMember = "bco_cod";
                    cmbBanco.DataSource = bancos;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            totaliza();
        }

        double jurDesc()
        {
            double v;
            return double.TryParse(txtJurDesc.Text.Trim(), out v) ? v : 0;
        }

        void totaliza()
        {
            totalTitulos = Math.Round(objListDuppag.Where(d => d.dup_pagar).Sum(d => d.dup_vlpgto), 2);
            txtTotTitulos.Text = totalTitulos.ToString("N2");
            txtTotal.Text = (totalTitulos + jurDesc()).ToString("N2");
        }

        void pagar()
        {
            try
            {
                totaliza();
                List<CL_Duppag> marcados = objListDuppag.Where(d => d.dup_pagar).ToList();
                DateTime pgto;
                if (marcados.Count == 0 || totalTitulos == 0)
                {
                    MessageBox.Show("Nenhum título marcado para pagamento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!DateTime.TryParse(txtPgto.Text, out pgto))
                {
                    MessageBox.Show("Data de pagamento inválida", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                CL_Bancos banco = cmbBanco.SelectedItem as CL_Bancos;
                if (banco == null)
                {
                    MessageBox.Show("Selecione o banco do pagamento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                string historico = txtHistorico.Text.Trim();
                double jur = jurDesc();

                List<CL_Duppag> pagos = NG_Duppag.pagarFornec(objEmpresa, objDalbetor, objListDuppag, con, pgto, historico, banco, jur, totalTitulos, objParticip);
                if (pagos == null)
                {
                    MessageBox.Show("Não foi possível realizar o pagamento", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (MessageBox.Show("Pagamento realizado. Imprimir recibo?", "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Frm_ExibeRelatorio rel = new Frm_ExibeRelatorio(con);
                    rel.ShowDialog(marcados, objParticip, objEmpresa, historico, totalTitulos + jur, totalTitulos, jur);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
