using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRISATEC.PESQUISAS;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR
{
    /// <summary>
    /// A customer's credit ledger (mov_creditos): every credit ("C") and use ("D") in the period
    /// with the running balance, and the balance up to the end date. Opened for one customer
    /// (Frm_ApropriarSaldo, Frm_EncerraPedido) or with customer 0 from the menu, where the
    /// customer is typed or searched. The text argument narrows the list to a CNPJ/CPF.
    /// </summary>
    public class Pesq_FichaCredorCliente : Form
    {
        string con;
        string cgc;
        readonly TextBox txtCliente = new TextBox { Location = new System.Drawing.Point(70, 10), Width = 70 };
        readonly TextBox txtNome = new TextBox { Location = new System.Drawing.Point(175, 10), Width = 330, ReadOnly = true };
        readonly MaskedTextBox txtDataI = new MaskedTextBox { Mask = "00/00/0000", Location = new System.Drawing.Point(70, 40), Width = 80 };
        readonly MaskedTextBox txtDataF = new MaskedTextBox { Mask = "00/00/0000", Location = new System.Drawing.Point(200, 40), Width = 80 };
        readonly TextBox txtSaldo = new TextBox { Location = new System.Drawing.Point(620, 400), Width = 100, ReadOnly = true, TextAlign = HorizontalAlignment.Right };
        readonly DataGridView gvCreditos = new DataGridView { AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false,
            RowHeadersVisible = false, Location = new System.Drawing.Point(10, 70), Size = new System.Drawing.Size(710, 320),
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public Pesq_FichaCredorCliente(string con, string cgc, int clicod)
        {
            this.con = con;
            this.cgc = cgc;
            Text = "Ficha do Saldo Credor do Cliente";
            Name = "Pesq_FichaCredorCliente";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(730, 435);

            Button btnPesqCli = new Button { Text = "...", Location = new System.Drawing.Point(143, 9), Width = 28 };
            Button btnConsulta = new Button { Text = "Consultar", Location = new System.Drawing.Point(300, 38), Width = 90 };
            Button btnSair = new Button { Text = "Sair", Location = new System.Drawing.Point(10, 400), Width = 85, DialogResult = DialogResult.Cancel,
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            txtSaldo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Label lbSaldo = new Label { Text = "Saldo:", Location = new System.Drawing.Point(560, 403), Width = 55, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            gvCreditos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Data", DataPropertyName = "cr_data", Width = 80 });
            gvCreditos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Tipo", DataPropertyName = "cr_tipo", Width = 40 });
            gvCreditos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Histórico", DataPropertyName = "cr_histori", Width = 280 });
            gvCreditos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Pedido", DataPropertyName = "cr_pedido", Width = 60 });
            gvCreditos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Crédito", DataPropertyName = "cr_credito", Width = 80 });
            gvCreditos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Débito", DataPropertyName = "cr_debito", Width = 80 });
            gvCreditos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Saldo", DataPropertyName = "cr_saldo", Width = 80 });
            Controls.AddRange(new Control[] {
                new Label { Text = "Cliente:", Location = new System.Drawing.Point(10, 13), Width = 55 }, txtCliente, btnPesqCli, txtNome,
                new Label { Text = "Período:", Location = new System.Drawing.Point(10, 43), Width = 55 }, txtDataI,
                new Label { Text = "até", Location = new System.Drawing.Point(160, 43), Width = 30 }, txtDataF, btnConsulta,
                gvCreditos, btnSair, lbSaldo, txtSaldo });
            CancelButton = btnSair;

            btnPesqCli.Click += (s, e) =>
            {
                Frm_PesqParticip frm = new Frm_PesqParticip(con);
                frm.ShowDialog();
                if (frm.particip != null)
                {
                    txtCliente.Text = frm.particip.p_clicod.ToString();
                    consultar();
                }
            };
            txtCliente.Leave += (s, e) => consultar();
            btnConsulta.Click += (s, e) => consultar();

            txtDataI.Text = new DateTime(DateTime.Now.Year, 1, 1).ToShortDateString();
            txtDataF.Text = DateTime.Now.ToShortDateString();
            if (clicod > 0)
            {
                txtCliente.Text = clicod.ToString();
                Load += (s, e) => consultar();
            }
        }

        /// <summary>
        /// Lists the period's entries with the balance carried from before the start date.
        /// </summary>
        void consultar()
        {
            try
            {
                int clicod;
                if (!int.TryParse(txtCliente.Text.Trim(), out clicod) || clicod <= 0)
                    return;
                CL_Particip objParticip = new NG_Particip().buscaParticip(clicod.ToString(), con);
                txtNome.Text = objParticip != null ? objParticip.p_nome : "";

                DateTime dataI, dataF;
                if (!DateTime.TryParse(txtDataI.Text, out dataI)) dataI = DateTime.MinValue;
                if (!DateTime.TryParse(txtDataF.Text, out dataF)) dataF = DateTime.MinValue;

                List<CL_MovCreditos> lista = new NG_MovCreditos().listar(clicod, 0, "", 0, "", dataI, dataF, cgc, "N", con);
                if (lista == null)
                {
                    MessageBox.Show("Erro ao listar os créditos do cliente", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                double saldo = dataI == DateTime.MinValue ? 0 : NG_MovCreditos.buscaSaldo(clicod, dataI.AddDays(-1), con);
                foreach (CL_MovCreditos m in lista)
                {
                    m.cr_credito = m.cr_tipo == "C" ? m.cr_valor : 0;
                    m.cr_debito = m.cr_tipo == "D" ? m.cr_valor : 0;
                    saldo += m.cr_credito - m.cr_debito;
                    m.cr_saldo = Math.Round(saldo, 2);
                }
                gvCreditos.DataSource = null;
                gvCreditos.DataSource = lista;
                txtSaldo.Text = NG_MovCreditos.buscaSaldo(clicod, dataF, con).ToString("N2");
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
