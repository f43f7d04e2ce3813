// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR
{
    /// <summary>Stand-in for the "Balancete" screen.</summary>
    public class Frm_BalanceteSaldoCredor : Form
    {
        string con;
        public Frm_BalanceteSaldoCredor(string con) { this.con = con; Text = "Balancete"; }
    }

    /// <summary>Stand-in for the "Controle Saldo Credor" screen.</summary>
    public class Frm_LctoSaldoCredor : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_LctoSaldoCredor(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Controle Saldo Credor"; }
    }
}
