// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.POSTO
{
    /// <summary>Stand-in for the "ANP" screen.</summary>
    public class Cad_Anp : Form
    {
        string con;
        public Cad_Anp(string con) { this.con = con; Text = "ANP"; }
    }

    /// <summary>Stand-in for the "Bicos" screen.</summary>
    public class Cad_Bico : Form
    {
        string con;
        public Cad_Bico(string con) { this.con = con; Text = "Bicos"; }
    }

    /// <summary>Stand-in for the "Bombas" screen.</summary>
    public class Cad_Bombas : Form
    {
        string con;
        public Cad_Bombas(string con) { this.con = con; Text = "Bombas"; }
    }

    /// <summary>Stand-in for the "LMC" screen.</summary>
    public class Frm_LMC : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_LMC(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "LMC"; }
    }
}
