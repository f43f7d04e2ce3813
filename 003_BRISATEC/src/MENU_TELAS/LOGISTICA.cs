// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.LOGISTICA
{
    /// <summary>Stand-in for the "Romaneio" screen.</summary>
    public class Frm_RomaneioAssinatura : Form
    {
        string con;
        public Frm_RomaneioAssinatura(string con) { this.con = con; Text = "Romaneio"; }
    }
}
