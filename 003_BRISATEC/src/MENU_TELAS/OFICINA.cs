// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.OFICINA
{
    /// <summary>Stand-in for the "Laminação" screen.</summary>
    public class Cad_Laminacao : Form
    {
        string con;
        public Cad_Laminacao(string con) { this.con = con; Text = "Laminação"; }
    }

    /// <summary>Stand-in for the "Moldes" screen.</summary>
    public class Cad_Moldes : Form
    {
        string con;
        public Cad_Moldes(string con) { this.con = con; Text = "Moldes"; }
    }

    /// <summary>Stand-in for the "Manutenção" screen.</summary>
    public class Cad_OS : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_OS(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Manutenção"; }
    }

    /// <summary>Stand-in for the "Reparos" screen.</summary>
    public class Cad_Reparos : Form
    {
        string con;
        public Cad_Reparos(string con) { this.con = con; Text = "Reparos"; }
    }

    /// <summary>Stand-in for the "Manutenção" screen.</summary>
    public class Cad_Requisicao : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_Requisicao(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Manutenção"; }
    }

    /// <summary>Stand-in for the "Tipo de OS" screen.</summary>
    public class Cad_TipoOS : Form
    {
        string con;
        public Cad_TipoOS(string con) { this.con = con; Text = "Tipo de OS"; }
    }

    /// <summary>Stand-in for the "Ficha Segmento" screen.</summary>
    public class Frm_FichaSegmento : Form
    {
        string con;
        public Frm_FichaSegmento(string con) { this.con = con; Text = "Ficha Segmento"; }
    }

    /// <summary>Stand-in for the "Pesquisa" screen.</summary>
    public class Frm_PesqRequisicao : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_PesqRequisicao(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Pesquisa"; }
    }

    /// <summary>Stand-in for the "Pesquisa p/ cliente" screen.</summary>
    public class Frm_PesquisaRequisCliente : Form
    {
        CL_Particip objParticip; string con;
        public Frm_PesquisaRequisCliente(CL_Particip objParticip, string con) { this.objParticip = objParticip; this.con = con; Text = "Pesquisa p/ cliente"; }
    }
}
