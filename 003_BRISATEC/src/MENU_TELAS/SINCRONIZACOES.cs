// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.SINCRONIZACOES
{
    /// <summary>Stand-in for the "Busca OS App" screen.</summary>
    public class Frm_ImportaOservicoUmov : Form
    {
        string con;
        public Frm_ImportaOservicoUmov(string con) { this.con = con; Text = "Busca OS App"; }
    }

    /// <summary>Stand-in for the "Verifica Alteração de Cadastro Filial" screen.</summary>
    public class Frm_ImportaProdFilial : Form
    {
        string con;
        public Frm_ImportaProdFilial(string con) { this.con = con; Text = "Verifica Alteração de Cadastro Filial"; }
    }

    /// <summary>Stand-in for the "Sincroniza OS Equipamento" screen.</summary>
    public class Frm_SincronizaOSEquipamento : Form
    {
        string con;
        public Frm_SincronizaOSEquipamento(string con) { this.con = con; Text = "Sincroniza OS Equipamento"; }
    }

    /// <summary>Stand-in for the "Sincroniza Pedidos" screen.</summary>
    public class Frm_SincronizaPedidos : Form
    {
        string con;
        public Frm_SincronizaPedidos(string con) { this.con = con; Text = "Sincroniza Pedidos"; }
    }
}
