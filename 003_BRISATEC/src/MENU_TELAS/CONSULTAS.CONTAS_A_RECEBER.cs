// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.CONSULTAS.CONTAS_A_RECEBER
{
    /// <summary>Stand-in for the "Ficha do Cliente" screen.</summary>
    public class Cons_FichaCliente : Form
    {
        string con; string tipo; CL_Dalbetor objDalbetor;
        public Cons_FichaCliente(string con, string tipo, CL_Dalbetor objDalbetor) { this.con = con; this.tipo = tipo; this.objDalbetor = objDalbetor; Text = "Ficha do Cliente"; }
    }

    /// <summary>Stand-in for the "Listagem de Contas a Receber" screen.</summary>
    public class Cons_ListaCtasReceb : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cons_ListaCtasReceb(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Listagem de Contas a Receber"; }
    }

    /// <summary>Stand-in for the "Movimento de Títulos" screen.</summary>
    public class Cons_MovDuprec : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cons_MovDuprec(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Movimento de Títulos"; }
    }
}
