// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace RJCodeUI_M1
{
    /// <summary>Stand-in for the "Menu" screen.</summary>
    public class Frm_MenuUI : Form
    {
        string con; CL_Dalbetor objDalbetor; System.Drawing.Color cor;
        public Frm_MenuUI(string con, CL_Dalbetor objDalbetor, System.Drawing.Color cor) { this.con = con; this.objDalbetor = objDalbetor; this.cor = cor; Text = "Menu"; }
    }
}
