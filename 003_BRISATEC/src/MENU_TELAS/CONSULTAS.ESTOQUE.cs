// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.CONSULTAS.ESTOQUE
{
    /// <summary>Stand-in for the "Demonstrativo de Lucro" screen.</summary>
    public class Cons_DemoLucro : Form
    {
        string con;
        public Cons_DemoLucro(string con) { this.con = con; Text = "Demonstrativo de Lucro"; }
    }

    /// <summary>Stand-in for the "Estoque Mínimo" screen.</summary>
    public class Cons_EstoqueMinimo : Form
    {
        string con;
        public Cons_EstoqueMinimo(string con) { this.con = con; Text = "Estoque Mínimo"; }
    }

    /// <summary>Stand-in for the "Giro Produto" screen.</summary>
    public class Cons_GiroProd : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cons_GiroProd(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Giro Produto"; }
    }

    /// <summary>Stand-in for the "Inventário" screen.</summary>
    public class Cons_Inventario : Form
    {
        string con;
        public Cons_Inventario(string con) { this.con = con; Text = "Inventário"; }
    }

    /// <summary>Stand-in for the "Movimento Diário" screen.</summary>
    public class Cons_MovDiario : Form
    {
        string con;
        public Cons_MovDiario(string con) { this.con = con; Text = "Movimento Diário"; }
    }

    /// <summary>Stand-in for the "Ficha de Estoque" screen.</summary>
    public class Cons_MovProdutos : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cons_MovProdutos(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Ficha de Estoque"; }
    }

    /// <summary>Stand-in for the "Sugestão de Compra" screen.</summary>
    public class Cons_SugestaoCompra : Form
    {
        string con;
        public Cons_SugestaoCompra(string con) { this.con = con; Text = "Sugestão de Compra"; }
    }
}
