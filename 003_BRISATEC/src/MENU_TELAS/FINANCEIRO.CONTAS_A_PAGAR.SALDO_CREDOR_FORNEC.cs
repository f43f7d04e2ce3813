// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.SALDO_CREDOR_FORNEC
{
    /// <summary>Stand-in for the "Apropriar Saldo" screen.</summary>
    public class Frm_ApropriarSaldoFornec : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ApropriarSaldoFornec(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Apropriar Saldo"; }
    }

    /// <summary>Stand-in for the "Balancete" screen.</summary>
    public class Frm_BalanceteSaldoFornec : Form
    {
        string con;
        public Frm_BalanceteSaldoFornec(string con) { this.con = con; Text = "Balancete"; }
    }

    /// <summary>Stand-in for the "Controle Saldo Credor" screen.</summary>
    public class Frm_LctoSaldoCredorFornec : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_LctoSaldoCredorFornec(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Controle Saldo Credor"; }
    }

    /// <summary>Stand-in for the "Pesquisa Fornecedor" screen.</summary>
    public class Pesq_FichaCredorFornec : Form
    {
        string con;
        public Pesq_FichaCredorFornec(string con) { this.con = con; Text = "Pesquisa Fornecedor"; }
    }
}
