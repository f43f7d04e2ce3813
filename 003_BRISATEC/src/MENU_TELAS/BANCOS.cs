// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.BANCOS
{
    /// <summary>Stand-in for the "Bancos" screen.</summary>
    public class Cad_Bancos : Form
    {
        string con;
        public Cad_Bancos(string con) { this.con = con; Text = "Bancos"; }
    }
}
