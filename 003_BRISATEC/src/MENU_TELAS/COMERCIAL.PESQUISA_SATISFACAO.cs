// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.COMERCIAL.PESQUISA_SATISFACAO
{
    /// <summary>Stand-in for the "Cadastrar Pesquisa" screen.</summary>
    public class Cad_PesquisaSatisfacao : Form
    {
        string con;
        public Cad_PesquisaSatisfacao(string con) { this.con = con; Text = "Cadastrar Pesquisa"; }
    }
}
