// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.OUTROS.BiometriaDigital
{
    /// <summary>Stand-in for the "Biometria" screen.</summary>
    public class Frm_VerificaBiometria : Form
    {
        string con;
        public Frm_VerificaBiometria(string con) { this.con = con; Text = "Biometria"; }
    }
}
