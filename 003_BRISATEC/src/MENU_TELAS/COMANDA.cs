// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.COMANDA
{
    /// <summary>Stand-in for the "Cadastrar Comanda" screen.</summary>
    public class Cad_CartaoComanda : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_CartaoComanda(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Cadastrar Comanda"; }
    }

    /// <summary>Stand-in for the "Baixar Item" screen.</summary>
    public class Frm_BaixaItemComanda : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_BaixaItemComanda(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Baixar Item"; }
    }

    /// <summary>Stand-in for the "Inserir Saldo" screen.</summary>
    public class Frm_CarregaComanda : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_CarregaComanda(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Inserir Saldo"; }
    }

    /// <summary>Stand-in for the "Comanda Balcão" screen.</summary>
    public class Frm_ComandaBalcao : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ComandaBalcao(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Comanda Balcão"; }
    }

    /// <summary>Stand-in for the "Consulta Baixas" screen.</summary>
    public class Frm_ConsultaBaixas : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ConsultaBaixas(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Consulta Baixas"; }
    }

    /// <summary>Stand-in for the "Consulta Extrato" screen.</summary>
    public class Frm_ImprimeExtrato : Form
    {
        string con;
        public Frm_ImprimeExtrato(string con) { this.con = con; Text = "Consulta Extrato"; }
    }

    /// <summary>Stand-in for the "Mesas Comanda" screen.</summary>
    public class Frm_MesasComanda : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_MesasComanda(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Mesas Comanda"; }
    }
}
