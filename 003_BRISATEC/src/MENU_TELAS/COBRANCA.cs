// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.COBRANCA
{
    /// <summary>Stand-in for the "Baixa / Altera Vencimento" screen.</summary>
    public class Frm_BaixaAlteraVencimento : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_BaixaAlteraVencimento(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Baixa / Altera Vencimento"; }
    }

    /// <summary>Stand-in for the "Reimprime" screen.</summary>
    public class Frm_ReimprimeBoleto : Form
    {
        string con;
        public Frm_ReimprimeBoleto(string con) { this.con = con; Text = "Reimprime"; }
    }

    /// <summary>Stand-in for the "Reimprime Carnê" screen.</summary>
    public class Frm_ReimprimeCarne : Form
    {
        string con;
        public Frm_ReimprimeCarne(string con) { this.con = con; Text = "Reimprime Carnê"; }
    }
}
