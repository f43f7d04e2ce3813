// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.CONSULTAS.CONTAS_A_PAGAR
{
    /// <summary>Stand-in for the "Ficha do Fornecedor" screen.</summary>
    public class Cons_FichaFornec : Form
    {
        string con; string tipo; CL_Dalbetor objDalbetor;
        public Cons_FichaFornec(string con, string tipo, CL_Dalbetor objDalbetor) { this.con = con; this.tipo = tipo; this.objDalbetor = objDalbetor; Text = "Ficha do Fornecedor"; }
    }

    /// <summary>Stand-in for the "Movimento de Títulos" screen.</summary>
    public class Cons_MovDuppag : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cons_MovDuppag(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Movimento de Títulos"; }
    }
}
