// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    /// <summary>Stand-in for the "Exclusão" screen.</summary>
    public class Frm_ExcluiTituloReceber : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ExcluiTituloReceber(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Exclusão"; }
    }

    /// <summary>Stand-in for the "Imprime Duplicata" screen.</summary>
    public class Frm_ImprimeDuplicata : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ImprimeDuplicata(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Imprime Duplicata"; }
    }

    /// <summary>Stand-in for the "Junção de Títulos" screen.</summary>
    public class Frm_JuntarTitulo : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_JuntarTitulo(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Junção de Títulos"; }
    }

    /// <summary>Stand-in for the "Manutenção" screen.</summary>
    public class Frm_ManCtasReceber : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ManCtasReceber(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Manutenção"; }
    }

    /// <summary>Stand-in for the "Reimprime Recibo" screen.</summary>
    public class Frm_ReimprimeRecibo : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ReimprimeRecibo(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Reimprime Recibo"; }
    }
}
