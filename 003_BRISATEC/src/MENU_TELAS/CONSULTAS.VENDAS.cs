// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.CONSULTAS.VENDAS
{
    /// <summary>Stand-in for the "Faturamento por Cliente" screen.</summary>
    public class Con_VendasCliente : Form
    {
        string con;
        public Con_VendasCliente(string con) { this.con = con; Text = "Faturamento por Cliente"; }
    }

    /// <summary>Stand-in for the "Comissão Período" screen.</summary>
    public class Cons_ComissaoVendedor : Form
    {
        string con;
        public Cons_ComissaoVendedor(string con) { this.con = con; Text = "Comissão Período"; }
    }

    /// <summary>Stand-in for the "Faturamento" screen.</summary>
    public class Cons_Faturamento : Form
    {
        string con;
        public Cons_Faturamento(string con) { this.con = con; Text = "Faturamento"; }
    }

    /// <summary>Stand-in for the "Vendas por Convênio" screen.</summary>
    public class Cons_VendaConvenio : Form
    {
        string con;
        public Cons_VendaConvenio(string con) { this.con = con; Text = "Vendas por Convênio"; }
    }

    /// <summary>Stand-in for the "Cliente" screen.</summary>
    public class Cons_VendasClientes : Form
    {
        string con;
        public Cons_VendasClientes(string con) { this.con = con; Text = "Cliente"; }
    }

    /// <summary>Stand-in for the "Condição de Venda" screen.</summary>
    public class Cons_VendasCondicao : Form
    {
        string con;
        public Cons_VendasCondicao(string con) { this.con = con; Text = "Condição de Venda"; }
    }

    /// <summary>Stand-in for the "TEF" screen.</summary>
    public class Cons_VendasTef : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cons_VendasTef(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "TEF"; }
    }
}
