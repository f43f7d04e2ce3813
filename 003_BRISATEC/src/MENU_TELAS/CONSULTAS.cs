// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.CONSULTAS
{
    /// <summary>Stand-in for the "Atendimentos" screen.</summary>
    public class Cons_AtendimentosPet : Form
    {
        string con;
        public Cons_AtendimentosPet(string con) { this.con = con; Text = "Atendimentos"; }
    }

    /// <summary>Stand-in for the "Movimento" screen.</summary>
    public class Cons_MovAnimais : Form
    {
        string con;
        public Cons_MovAnimais(string con) { this.con = con; Text = "Movimento"; }
    }

    /// <summary>Stand-in for the "Tabela de Preço" screen.</summary>
    public class Cons_TabelaPreco : Form
    {
        string con;
        public Cons_TabelaPreco(string con) { this.con = con; Text = "Tabela de Preço"; }
    }
}
