// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FISCAIS
{
    /// <summary>Stand-in for the "Condições" screen.</summary>
    public class Cad_Condicoes : Form
    {
        string con;
        public Cad_Condicoes(string con) { this.con = con; Text = "Condições"; }
    }

    /// <summary>Stand-in for the "Históricos" screen.</summary>
    public class Cad_HistoricoFiscal : Form
    {
        string con;
        public Cad_HistoricoFiscal(string con) { this.con = con; Text = "Históricos"; }
    }

    /// <summary>Stand-in for the "Parâmetros do ICMs" screen.</summary>
    public class Cad_ParametrosIcms : Form
    {
        string con;
        public Cad_ParametrosIcms(string con) { this.con = con; Text = "Parâmetros do ICMs"; }
    }

    /// <summary>Stand-in for the "Tributações" screen.</summary>
    public class Cad_Tributacao : Form
    {
        string con;
        public Cad_Tributacao(string con) { this.con = con; Text = "Tributações"; }
    }
}
