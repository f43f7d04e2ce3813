// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.CONSULTAS.COMPRAS
{
    /// <summary>Stand-in for the "Fornecedor" screen.</summary>
    public class Cons_CompraFornecedores : Form
    {
        string con;
        public Cons_CompraFornecedores(string con) { this.con = con; Text = "Fornecedor"; }
    }

    /// <summary>Stand-in for the "Produtos / Fornecedores" screen.</summary>
    public class Cons_CompraProdutosFornecedores : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cons_CompraProdutosFornecedores(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Produtos / Fornecedores"; }
    }
}
