// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.COMPRAS
{
    /// <summary>Stand-in for the "Manutenção" screen.</summary>
    public class Cad_OrdemCompra : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_OrdemCompra(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Manutenção"; }
    }

    /// <summary>Stand-in for the "Solicitação de Peças" screen.</summary>
    public class Cad_SolicitacaoPecas : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_SolicitacaoPecas(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Solicitação de Peças"; }
    }
}
