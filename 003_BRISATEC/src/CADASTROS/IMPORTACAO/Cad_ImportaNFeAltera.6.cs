using System.Windows.Forms;

namespace BRISATEC.CADASTROS.IMPORTACAO
{
    public partial class Cad_ImportaNFeAltera : Form
    {
        /// <summary>
        /// Clears the item being edited: every box of the product and tax tabs, numeric boxes back
        /// to 0, so a new item starts from blank fields.
        /// </summary>
        private void limpaTxt()
        {
            foreach (TabPage aba in tabProd.TabPages)
            {
                foreach (Control campo in aba.Controls)
                {
                    if (campo is NumericBox.NumericBox)
                        campo.Text = "0";
                    else if (campo is TextBoxBase)
                        campo.Text = "";
                }
            }
        }
    }
}
