// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.KART
{
    /// <summary>Stand-in for the "Melhor Volta" screen.</summary>
    public class Cons_MelhorVolta : Form
    {
        string con; string tipo;
        public Cons_MelhorVolta(string con, string tipo) { this.con = con; this.tipo = tipo; Text = "Melhor Volta"; }
    }

    /// <summary>Stand-in for the "Adiciona Volta" screen.</summary>
    public class Frm_AddVolta : Form
    {
        string con;
        public Frm_AddVolta(string con) { this.con = con; Text = "Adiciona Volta"; }
    }
}
