// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.CONSULTAS.ORCAMENTO
{
    /// <summary>Stand-in for the "Pesquisa" screen.</summary>
    public class Frm_PesqOrcamento : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_PesqOrcamento(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Pesquisa"; }
    }
}
