// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.COMERCIAL.VISITAS
{
    /// <summary>Stand-in for the "Manutenção" screen.</summary>
    public class Cad_Visitas : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_Visitas(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Manutenção"; }
    }
}
