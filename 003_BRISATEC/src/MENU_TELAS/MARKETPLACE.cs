// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.MARKETPLACE
{
    /// <summary>Stand-in for the "Produtos Canais" screen.</summary>
    public class Frm_ProdutosCanais : Form
    {
        string con;
        public Frm_ProdutosCanais(string con) { this.con = con; Text = "Produtos Canais"; }
    }

    /// <summary>Stand-in for the "SKU - Produtos" screen.</summary>
    public class Frm_SkuProdutos : Form
    {
        string con;
        public Frm_SkuProdutos(string con) { this.con = con; Text = "SKU - Produtos"; }
    }
}
