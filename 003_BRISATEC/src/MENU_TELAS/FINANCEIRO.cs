// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FINANCEIRO
{
    /// <summary>Stand-in for the "Situação do Título" screen.</summary>
    public class Cad_SituacaoTitulo : Form
    {
        string con;
        public Cad_SituacaoTitulo(string con) { this.con = con; Text = "Situação do Título"; }
    }

    /// <summary>Stand-in for the "Tipo do Movimento" screen.</summary>
    public class Cad_TipoMovimento : Form
    {
        string con;
        public Cad_TipoMovimento(string con) { this.con = con; Text = "Tipo do Movimento"; }
    }

    /// <summary>Stand-in for the "Cartões" screen.</summary>
    public class Frm_Cartoes : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_Cartoes(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Cartões"; }
    }

    /// <summary>Stand-in for the "Cheques Pré-Datado" screen.</summary>
    public class Frm_ChequesPreDatado : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ChequesPreDatado(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Cheques Pré-Datado"; }
    }

    /// <summary>Stand-in for the "DRE" screen.</summary>
    public class Frm_DRECCusto : Form
    {
        string con;
        public Frm_DRECCusto(string con) { this.con = con; Text = "DRE"; }
    }
}
