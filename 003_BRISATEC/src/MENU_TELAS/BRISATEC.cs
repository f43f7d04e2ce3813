// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC
{
    /// <summary>Stand-in for the "Gravador de Cartão Kart" screen.</summary>
    public class Frm_GravadorCartaoKart : Form
    {
        public Frm_GravadorCartaoKart() { Text = "Gravador de Cartão Kart"; }
    }
}
