// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FATURAMENTO
{
    /// <summary>Stand-in for the "Digitação de Frete" screen.</summary>
    public class Cad_DigFrete : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_DigFrete(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Digitação de Frete"; }
    }

    /// <summary>Stand-in for the "Devolução Automática" screen.</summary>
    public class Emite_DevolAutomatica : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Emite_DevolAutomatica(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Devolução Automática"; }
    }

    /// <summary>Stand-in for the "Fatura Pedido App" screen.</summary>
    public class Frm_FaturaPedidoApp : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_FaturaPedidoApp(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Fatura Pedido App"; }
    }
}
