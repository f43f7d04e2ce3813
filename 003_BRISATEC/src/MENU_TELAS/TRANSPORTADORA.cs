// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.TRANSPORTADORA
{
    /// <summary>Stand-in for the "Consulta MDF-e" screen.</summary>
    public class Frm_ConsultaMdfe : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ConsultaMdfe(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Consulta MDF-e"; }
    }

    /// <summary>Stand-in for the "Emite CT-e" screen.</summary>
    public class emite_CTe : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public emite_CTe(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Emite CT-e"; }
    }

    /// <summary>Stand-in for the "Emite MDF-e" screen.</summary>
    public class emite_MDFe : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public emite_MDFe(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Emite MDF-e"; }
    }
}
