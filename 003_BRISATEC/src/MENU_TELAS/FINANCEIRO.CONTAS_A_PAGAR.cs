// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR
{
    /// <summary>Stand-in for the "Digita Título" screen.</summary>
    public class Frm_DigitaTitulo : Form
    {
        string con;
        public Frm_DigitaTitulo(string con) { this.con = con; Text = "Digita Título"; }
    }

    /// <summary>Stand-in for the "Exclusão" screen.</summary>
    public class Frm_ExcluiTituloPagar : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ExcluiTituloPagar(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Exclusão"; }
    }

    /// <summary>Stand-in for the "Reimprime Recibo" screen.</summary>
    public class Frm_ReimprimeReciboDuppag : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ReimprimeReciboDuppag(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Reimprime Recibo"; }
    }
}
