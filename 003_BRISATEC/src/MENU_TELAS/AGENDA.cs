// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.AGENDA
{
    /// <summary>Stand-in for the "Agenda" screen.</summary>
    public class Frm_Agenda : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_Agenda(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Agenda"; }
    }
}
