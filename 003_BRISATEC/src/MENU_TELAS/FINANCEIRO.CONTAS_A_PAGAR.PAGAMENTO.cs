// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.PAGAMENTO
{
    /// <summary>Stand-in for the "Estornar Pagamento" screen.</summary>
    public class Frm_EstornaPagamento : Form
    {
        string con;
        public Frm_EstornaPagamento(string con) { this.con = con; Text = "Estornar Pagamento"; }
    }

    /// <summary>Stand-in for the "Entregadores" screen.</summary>
    public class Frm_PgtoEntregadores : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_PgtoEntregadores(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Entregadores"; }
    }

    /// <summary>Stand-in for the "Pagamento Extra" screen.</summary>
    public class Frm_PgtoExtra : Form
    {
        string con;
        public Frm_PgtoExtra(string con) { this.con = con; Text = "Pagamento Extra"; }
    }

    /// <summary>Stand-in for the "Pagamento por Fornecedor" screen.</summary>
    public class Frm_PgtoFornecedor : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_PgtoFornecedor(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Pagamento por Fornecedor"; }
    }
}
