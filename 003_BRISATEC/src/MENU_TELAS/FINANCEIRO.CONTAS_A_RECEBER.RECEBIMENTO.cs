// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.RECEBIMENTO
{
    /// <summary>Stand-in for the "Depósito por Pedido" screen.</summary>
    public class Frm_DepositoPedido : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_DepositoPedido(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Depósito por Pedido"; }
    }

    /// <summary>Stand-in for the "Encerra Pedido" screen.</summary>
    public class Frm_EncerraPedido2 : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_EncerraPedido2(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Encerra Pedido"; }
    }

    /// <summary>Stand-in for the "Estornar Recebimento" screen.</summary>
    public class Frm_EstornaRecebimento : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_EstornaRecebimento(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Estornar Recebimento"; }
    }

    /// <summary>Stand-in for the "Verificar Compensações" screen.</summary>
    public class Frm_RecebPagSeg : Form
    {
        string con;
        public Frm_RecebPagSeg(string con) { this.con = con; Text = "Verificar Compensações"; }
    }

    /// <summary>Stand-in for the "Recebimento por Cliente" screen.</summary>
    public class Frm_RecebeCliente : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_RecebeCliente(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Recebimento por Cliente"; }
    }

    /// <summary>Stand-in for the "Por Código de Barras" screen.</summary>
    public class Frm_RecebeCodigoBarras : Form
    {
        CL_Dalbetor objDalbetor; string con;
        public Frm_RecebeCodigoBarras(CL_Dalbetor objDalbetor, string con) { this.objDalbetor = objDalbetor; this.con = con; Text = "Por Código de Barras"; }
    }

    /// <summary>Stand-in for the "Total" screen.</summary>
    public class Frm_RecebeTotal : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_RecebeTotal(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Total"; }
    }
}
