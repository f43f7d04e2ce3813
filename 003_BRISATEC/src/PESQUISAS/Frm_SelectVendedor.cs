using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Picks the seller or courier of an order (Cons_PedidoDelivery): the sellers from
    /// NG_Convenio in a list; a double click or OK puts the code in vendedor, closing without a
    /// pick leaves 0.
    /// </summary>
    public class Frm_SelectVendedor : Form
    {
        public int vendedor { get; private set; }

        string con;
        readonly DataGridView gvVendedor = new DataGridView { Location = new System.Drawing.Point(10, 10), Size = new System.Drawing.Size(400, 280),
            AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect };

        public Frm_SelectVendedor(string con)
        {
            this.con = con;
            Text = "Selecione o Vendedor";
            Name = "Frm_SelectVendedor";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(420, 335);
            gvVendedor.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Código", DataPropertyName = "con_cod", Width = 70 });
            gvVendedor.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Nome", DataPropertyName = "con_nome", Width = 300 });
            Button btnOk = new Button { Text = "OK", Location = new System.Drawing.Point(230, 300), Width = 85 };
            Button btnSair = new Button { Text = "Sair", Location = new System.Drawing.Point(325, 300), Width = 85, DialogResult = DialogResult.Cancel };
            btnOk.Click += (s, e) => selecionar();
            gvVendedor.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) selecionar(); };
            gvVendedor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; selecionar(); } };
            CancelButton = btnSair;
            Controls.AddRange(new Control[] { gvVendedor, btnOk, btnSair });

            try
            {
                var lista = new NG_Convenio().listar("", con);
                if (lista == null)
                    MessageBox.Show("Erro ao listar os vendedores", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                gvVendedor.DataSource = lista;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void selecionar()
        {
            if (gvVendedor.CurrentRow == null) return;
            vendedor = ((CL_Convenio)gvVendedor.CurrentRow.DataBoundItem).con_cod;
            DialogResult = DialogResult.OK;
        }
    }
}
