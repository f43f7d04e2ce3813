using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CONTABILIDADE
{
    /// <summary>
    /// Product list report opened from the product register: the products whose code or name
    /// contains the typed text (NG_Est.listar, as the product search does) go to the product
    /// report (Frm_RelProdutos), with or without the cost column.
    /// </summary>
    public class Frm_Produtos : Form
    {
        string con;
        readonly TextBox txtPesquisa = new TextBox { Left = 120, Top = 12, Width = 300, Name = "txtPesquisa" };
        readonly CheckBox ckbCusto = new CheckBox { Left = 120, Top = 40, Width = 200, Text = "Mostrar custo", Name = "ckbCusto" };

        public Frm_Produtos()
        {
            Text = "Relatório de Produtos";
            Name = "Frm_Produtos";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(440, 110);
            Button btnImprimir = new Button { Text = "Imprimir", Left = 240, Top = 75, Width = 90, Name = "btnImprimir" };
            Button btnSair = new Button { Text = "Sair", Left = 335, Top = 75, Width = 90, Name = "btnSair", DialogResult = DialogResult.Cancel };
            btnImprimir.Click += btnImprimir_Click;
            CancelButton = btnSair;
            Controls.AddRange(new Control[] { new Label { Text = "Código / nome:", Left = 10, Top = 15, Width = 105 }, txtPesquisa, ckbCusto, btnImprimir, btnSair });
        }

        public void ShowDialog(string con)
        {
            this.con = con;
            ShowDialog();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                List<CL_Est> lista = new NG_Est().listar(txtPesquisa.Text.Trim(), "1", "T", 0, 0, "est_cod", "N", con);
                if (lista == null || lista.Count == 0)
                {
                    MessageBox.Show("Nenhum produto encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                string filtro = txtPesquisa.Text.Trim() == "" ? "Todos os produtos" : "Produtos: " + txtPesquisa.Text.Trim();
                new TELA_RELATORIO.Frm_RelProdutos().ShowDialog(lista, filtro, "", ckbCusto.Checked ? "S" : "N", con);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
