// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FINANCEIRO.CAIXA
{
    /// <summary>Stand-in for the "Importar Movimento Banco" screen.</summary>
    public class Frm_ImpMovBanco : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ImpMovBanco(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Importar Movimento Banco"; }
    }

    /// <summary>Stand-in for the "Recibo" screen.</summary>
    public class Frm_Recibo : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_Recibo(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Recibo"; }
    }
}
