// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.CONSULTAS.OS_EQUIPAMENTO
{
    /// <summary>Stand-in for the "OS Equipamento" screen.</summary>
    public class Cons_OSEquip : Form
    {
        string con;
        public Cons_OSEquip(string con) { this.con = con; Text = "OS Equipamento"; }
    }

    /// <summary>Stand-in for the "Consulta" screen.</summary>
    public class Cons_OSEquipSimpl : Form
    {
        string con;
        public Cons_OSEquipSimpl(string con) { this.con = con; Text = "Consulta"; }
    }

    /// <summary>Stand-in for the "Produtividade" screen.</summary>
    public class Cons_ProdutividadeOS : Form
    {
        string con;
        public Cons_ProdutividadeOS(string con) { this.con = con; Text = "Produtividade"; }
    }
}
