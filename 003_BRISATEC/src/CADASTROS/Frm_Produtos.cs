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
    public partial class Frm_Produtos : Form
    {
        string con;

        public Frm_Produtos()
        {
            InitializeComponent();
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
