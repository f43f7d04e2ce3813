// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.PESQUISAS.PEDIDO
{
    /// <summary>Stand-in for the "Histórico Pedido" screen.</summary>
    public class Frm_HistoricoPedido : Form
    {
        string con;
        public Frm_HistoricoPedido(string con) { this.con = con; Text = "Histórico Pedido"; }
    }

    /// <summary>Stand-in for the "Pesquisa Pedido por Código" screen.</summary>
    public class Frm_PesqPedidoCod : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_PesqPedidoCod(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Pesquisa Pedido por Código"; }
    }

    /// <summary>Stand-in for the "Faturados / Não Faturados" screen.</summary>
    public class Frm_PesqPedidoFaturado : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_PesqPedidoFaturado(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Faturados / Não Faturados"; }
    }

    /// <summary>Stand-in for the "Pesquisa Pedido por Mesa" screen.</summary>
    public class Frm_PesqPedidoMesa : Form
    {
        string con;
        public Frm_PesqPedidoMesa(string con) { this.con = con; Text = "Pesquisa Pedido por Mesa"; }
    }

    /// <summary>Stand-in for the "Pesquisa Pedido por Cliente" screen.</summary>
    public class Frm_PesqPedidoParticip : Form
    {
        string con;
        public Frm_PesqPedidoParticip(string con) { this.con = con; Text = "Pesquisa Pedido por Cliente"; }
    }

    /// <summary>Stand-in for the "Vendas Por Produto" screen.</summary>
    public class Frm_PesqPedidoProduto : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_PesqPedidoProduto(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Vendas Por Produto"; }
    }

    /// <summary>Stand-in for the "Por Vendedor / Cliente" screen.</summary>
    public class Frm_PesqPedidoVendedor : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_PesqPedidoVendedor(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Por Vendedor / Cliente"; }
    }
}
