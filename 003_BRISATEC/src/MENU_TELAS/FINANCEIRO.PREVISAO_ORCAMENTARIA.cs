// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FINANCEIRO.PREVISAO_ORCAMENTARIA
{
    /// <summary>Stand-in for the "Cadastrar" screen.</summary>
    public class Cad_PrevisaoOrcam : Form
    {
        string con;
        public Cad_PrevisaoOrcam(string con) { this.con = con; Text = "Cadastrar"; }
    }

    /// <summary>Stand-in for the "Gráfico Orçamento" screen.</summary>
    public class Frm_GraficoPrevisaoOrcam : Form
    {
        string con;
        public Frm_GraficoPrevisaoOrcam(string con) { this.con = con; Text = "Gráfico Orçamento"; }
    }

    /// <summary>Stand-in for the "Pesquisa" screen.</summary>
    public class Frm_PesqPrevisaoOrcam : Form
    {
        string con;
        public Frm_PesqPrevisaoOrcam(string con) { this.con = con; Text = "Pesquisa"; }
    }
}
