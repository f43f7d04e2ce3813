// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FINANCEIRO.FRENTE_DE_CAIXA
{
    /// <summary>Stand-in for the "Entrada / Saída de Valores" screen.</summary>
    public class Cad_EntSaiValores : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_EntSaiValores(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Entrada / Saída de Valores"; }
    }

    /// <summary>Stand-in for the "Abertura de Caixa" screen.</summary>
    public class Frm_AberturaCaixa : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_AberturaCaixa(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Abertura de Caixa"; }
    }
}
