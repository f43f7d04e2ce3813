// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.PESQUISAS.PEDIDO.FORNECEDOR_HOMOLOGADO
{
    /// <summary>Stand-in for the "Importar XML" screen.</summary>
    public class Frm_ImportarXmlFornecedor : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ImportarXmlFornecedor(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Importar XML"; }
    }

    /// <summary>Stand-in for the "Recebíveis" screen.</summary>
    public class Frm_RelRecebiveisFornecHomol : Form
    {
        string con;
        public Frm_RelRecebiveisFornecHomol(string con) { this.con = con; Text = "Recebíveis"; }
    }
}
