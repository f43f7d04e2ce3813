// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.ASSIST_TECNICA
{
    /// <summary>Stand-in for the "Cadastro de Locação" screen.</summary>
    public class Cad_Locacao : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_Locacao(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Cadastro de Locação"; }
    }

    /// <summary>Stand-in for the "Cadastro de Marcas" screen.</summary>
    public class Cad_Marca : Form
    {
        string con;
        public Cad_Marca(string con) { this.con = con; Text = "Cadastro de Marcas"; }
    }

    /// <summary>Stand-in for the "Cadastro de Modelos" screen.</summary>
    public class Cad_Modelo : Form
    {
        string con;
        public Cad_Modelo(string con) { this.con = con; Text = "Cadastro de Modelos"; }
    }
}
