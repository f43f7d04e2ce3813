// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.OFICINA.MARCACAO
{
    /// <summary>Stand-in for the "Alteração" screen.</summary>
    public class Frm_AlteraMarcacoes : Form
    {
        string con;
        public Frm_AlteraMarcacoes(string con) { this.con = con; Text = "Alteração"; }
    }

    /// <summary>Stand-in for the "Marcação" screen.</summary>
    public class Frm_DigitacaoMarcacao : Form
    {
        string con; CL_Mecanico mecanico; int codigo;
        public Frm_DigitacaoMarcacao(string con, CL_Mecanico mecanico, int codigo) { this.con = con; this.mecanico = mecanico; this.codigo = codigo; Text = "Marcação"; }
    }

    /// <summary>Stand-in for the "Digitação" screen.</summary>
    public class Frm_DigitacaoPosterior : Form
    {
        string con;
        public Frm_DigitacaoPosterior(string con) { this.con = con; Text = "Digitação"; }
    }

    /// <summary>Stand-in for the "Marcações" screen.</summary>
    public class Frm_Pesquisa_Marcacoes : Form
    {
        string con;
        public Frm_Pesquisa_Marcacoes(string con) { this.con = con; Text = "Marcações"; }
    }

    /// <summary>Stand-in for the "P/ OS" screen.</summary>
    public class Frm_Pesquisa_Marcacoes_OS : Form
    {
        string con;
        public Frm_Pesquisa_Marcacoes_OS(string con) { this.con = con; Text = "P/ OS"; }
    }

    /// <summary>Stand-in for the "Produtividade" screen.</summary>
    public class Frm_Pesquisa_Produtividade : Form
    {
        string con;
        public Frm_Pesquisa_Produtividade(string con) { this.con = con; Text = "Produtividade"; }
    }

    /// <summary>Stand-in for the "Senha do Mecânico" screen.</summary>
    public class Frm_SenhaMecanicos : Form
    {
        string con;
        public CL_Mecanico Mecanico;
        public Frm_SenhaMecanicos(string con) { this.con = con; Text = "Senha do Mecânico"; }
    }
}
