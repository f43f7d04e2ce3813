/*
 * Lets the product form pick a marketplace category through a modal dialog, filling the id and
 * full-name boxes or clearing both, and logging and showing any error; it also disposes the form's
 * components.
 */
using System;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_Produtos : Form
    {
        private void pictureBox1_Click_1(object sender, EventArgs e)
        {
            try
            {
                CLASSE.Plug4Market.CL_PlugCategoria idCategoria = new CLASSE.Plug4Market.CL_PlugCategoria();

                MARKETPLACE.Frm_CategoriaMarketplace f = new MARKETPLACE.Frm_CategoriaMarketplace(con);
                // ShowDialog blocks until the dialog closes, so idCategoria is read only
                // afterwards.
                f.ShowDialog();

                idCategoria = f.idCategoria;

                // Casting to object makes this a plain reference null check that bypasses any
                // overloaded ==.
                if ((object)idCategoria != null)
                {
                    txtPlugCategoria.Text = idCategoria.c_idcategoria;
                    txtNomePlugCategoria.Text = idCategoria.c_nomecompl;
                    txtPlugCategoria.Focus();
                }
                else
                {
                    // Both boxes are cleared together so that the id and the name do not disagree.
                    txtPlugCategoria.Text = "";
                    txtNomePlugCategoria.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Limpar todos os recursos que estejam sendo usados.
        /// </summary>
        /// <param name="disposing">verdadeiro se for necessário descartar os recursos gerenciados; caso contrário, falso.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs even when components is null or disposing is false.
            base.Dispose(disposing);
        }
    }
}
