using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR
{
    /// <summary>
    /// Asks for the seller, cost centre, payment form and history of a credit entry
    /// (Frm_ApropriarSaldo). The caller reads vendedor, ccusto, formapgto and historico after
    /// the dialog closes; cancelling leaves 0 and an empty history.
    /// </summary>
    public class Frm_HistCCustVend : Form
    {
        public int vendedor { get; private set; }
        public int ccusto { get; private set; }
        public int formapgto { get; private set; }
        public string historico { get; private set; } = "";

        string con;
        readonly ComboBox cmbVendedor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(110, 10), Width = 300 };
        readonly ComboBox cmbCentro = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(110, 40), Width = 300 };
        readonly ComboBox cmbForma = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(110, 70), Width = 300 };
        // The caller slices the history into three lines of 35 characters.
        readonly TextBox txtHistorico = new TextBox { Location = new System.Drawing.Point(110, 100), Width = 300, MaxLength = 105 };

        public Frm_HistCCustVend(string con)
        {
            this.con = con;
            Text = "Vendedor, Centro de Custo e Histórico";
            Name = "Frm_HistCCustVend";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(425, 170);

            Button btnOk = new Button { Text = "Confirma", Location = new System.Drawing.Point(230, 135), Width = 85 };
            Button btnSair = new Button { Text = "Sair", Location = new System.Drawing.Point(325, 135), Width = 85, DialogResult = DialogResult.Cancel };
            btnOk.Click += (s, e) => confirmar();
            CancelButton = btnSair;
            Controls.AddRange(new Control[] {
                new Label { Text = "Vendedor:", Location = new System.Drawing.Point(10, 13), Width = 95 }, cmbVendedor,
                new Label { Text = "Centro de Custo:", Location = new System.Drawing.Point(10, 43), Width = 95 }, cmbCentro,
                new Label { Text = "Forma Pgto:", Location = new System.Drawing.Point(10, 73), Width = 95 }, cmbForma,
                new Label { Text = "Histórico:", Location = new System.Drawing.Point(10, 103), Width = 95 }, txtHistorico,
                btnOk, btnSair });

            try
            {
                var vendedores = new NG_Convenio().listar("", con);
                if (vendedores != null)
                {
                    vendedores.Insert(0, new CL_Convenio { con_cod = 0, con_nome = "" });
                    cmbVendedor.DisplayMember = "con_nome";
                    cmbVendedor.ValueMember = "con_cod";
                    cmbVendedor.DataSource = vendedores;
                }
                var centros = new NG_Centrocustos().listar(con, "");
                if (centros != null)
                {
                    centros.Insert(0, new CL_Centrocustos { c_id = 0, c_nome = "" });
                    cmbCentro.DisplayMember = "c_nome";
                    cmbCentro.ValueMember = "c_id";
                    cmbCentro.DataSource = centros;
                }
                var formas = new NG_FormaPgto().listar("", con);
                if (formas != null)
                {
                    formas.Insert(0, new CL_FormaPgto { f_codigo = 0, f_descri = "" });
                    cmbForma.DisplayMember = "f_descri";
                    cmbForma.ValueMember = "f_codigo";
                    cmbForma.DataSource = formas;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void confirmar()
        {
            if (txtHistorico.Text.Trim() == "")
            {
                MessageBox.Show("Informe o histórico", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtHistorico.Focus();
                return;
            }
            vendedor = cmbVendedor.SelectedValue is int ? (int)cmbVendedor.SelectedValue : 0;
            ccusto = cmbCentro.SelectedValue is int ? (int)cmbCentro.SelectedValue : 0;
            formapgto = cmbForma.SelectedValue is int ? (int)cmbForma.SelectedValue : 0;
            historico = txtHistorico.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
