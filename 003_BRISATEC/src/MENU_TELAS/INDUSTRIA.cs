// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.INDUSTRIA
{
    /// <summary>Stand-in for the "Ficha do Produto" screen.</summary>
    public class Cad_FichaProduto : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_FichaProduto(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Ficha do Produto"; }
    }

    /// <summary>Stand-in for the "Manutenção" screen.</summary>
    public class Cad_OrdemProducao : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_OrdemProducao(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Manutenção"; }
    }

    /// <summary>Stand-in for the "Consultas" screen.</summary>
    public class Cons_OrdemProducao : Form
    {
        string con;
        public Cons_OrdemProducao(string con) { this.con = con; Text = "Consultas"; }
    }

    /// <summary>Stand-in for the "Pesquisas" screen.</summary>
    public class Frm_PesquisasOP : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_PesquisasOP(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Pesquisas"; }
    }

    /// <summary>Stand-in for the "Produto" screen.</summary>
    public class Frm_PrevisaoFabricacao : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_PrevisaoFabricacao(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Produto"; }
    }

    /// <summary>Stand-in for the "Período" screen.</summary>
    public class Frm_PrevisaoFabricacaoPeriodo : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_PrevisaoFabricacaoPeriodo(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Período"; }
    }
}
