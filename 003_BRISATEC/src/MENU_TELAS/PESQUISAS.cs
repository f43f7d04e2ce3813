// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.PESQUISAS
{
    /// <summary>Stand-in for the "Pesquisa" screen.</summary>
    public class Frm_PesqAtendimentoPet : Form
    {
        string con;
        public Frm_PesqAtendimentoPet(string con) { this.con = con; Text = "Pesquisa"; }
    }

    /// <summary>Stand-in for the "Pesquisa Estoque" screen.</summary>
    public class Frm_PesqEst : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_PesqEst(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Pesquisa Estoque"; }
    }

    /// <summary>Stand-in for the "Pesquisa Estoque" screen.</summary>
    public class Frm_PesqEstoque : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_PesqEstoque(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Pesquisa Estoque"; }
    }

    /// <summary>Stand-in for the "Pesquisa" screen.</summary>
    public class Frm_PesqOCompra : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_PesqOCompra(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Pesquisa"; }
    }

    /// <summary>Stand-in for the "Pesquisa Ordem de Serviço" screen.</summary>
    public class Frm_PesqOserv : Form
    {
        string con;
        public Frm_PesqOserv(string con) { this.con = con; Text = "Pesquisa Ordem de Serviço"; }
    }
}
