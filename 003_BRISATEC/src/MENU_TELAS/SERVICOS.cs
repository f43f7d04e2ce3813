// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.SERVICOS
{
    /// <summary>Stand-in for the "Acerta Ficha Produto" screen.</summary>
    public class Frm_AcertaFichaProduto : Form
    {
        string con;
        public Frm_AcertaFichaProduto(string con) { this.con = con; Text = "Acerta Ficha Produto"; }
    }

    /// <summary>Stand-in for the "Comando" screen.</summary>
    public class Frm_ComandoSql : Form
    {
        string con;
        public Frm_ComandoSql(string con) { this.con = con; Text = "Comando"; }
    }

    /// <summary>Stand-in for the "Criptografia" screen.</summary>
    public class Frm_Criptografia : Form
    {
        string con;
        public Frm_Criptografia(string con) { this.con = con; Text = "Criptografia"; }
    }

    /// <summary>Stand-in for the "Gera Arquivos" screen.</summary>
    public class Frm_GeraArquivos : Form
    {
        string con;
        public Frm_GeraArquivos(string con) { this.con = con; Text = "Gera Arquivos"; }
    }

    /// <summary>Stand-in for the "Inventário" screen.</summary>
    public class Frm_GeraInventario : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_GeraInventario(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Inventário"; }
    }

    /// <summary>Stand-in for the "Recalcula Dashboard" screen.</summary>
    public class Frm_RecalculaDashboard : Form
    {
        string con;
        public Frm_RecalculaDashboard(string con) { this.con = con; Text = "Recalcula Dashboard"; }
    }
}
