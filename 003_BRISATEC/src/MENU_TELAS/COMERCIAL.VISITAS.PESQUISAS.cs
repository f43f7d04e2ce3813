// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.COMERCIAL.VISITAS.PESQUISAS
{
    /// <summary>Stand-in for the "Assistência" screen.</summary>
    public class Frm_PesquisaAssistencia : Form
    {
        string con;
        public Frm_PesquisaAssistencia(string con) { this.con = con; Text = "Assistência"; }
    }

    /// <summary>Stand-in for the "Visitas Realizada" screen.</summary>
    public class Frm_PesquisaVisitas : Form
    {
        string con;
        public Frm_PesquisaVisitas(string con) { this.con = con; Text = "Visitas Realizada"; }
    }
}
