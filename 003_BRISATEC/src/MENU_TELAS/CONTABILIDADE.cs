// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.CONTABILIDADE
{
    /// <summary>Stand-in for the "Manutenção" screen.</summary>
    public class Cad_Dre : Form
    {
        string con;
        public Cad_Dre(string con) { this.con = con; Text = "Manutenção"; }
    }

    /// <summary>Stand-in for the "Empresa" screen.</summary>
    public class Cad_EmpresaCtb : Form
    {
        string con;
        public Cad_EmpresaCtb(string con) { this.con = con; Text = "Empresa"; }
    }

    /// <summary>Stand-in for the "Digitação" screen.</summary>
    public class Cad_LctoContabil : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_LctoContabil(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Digitação"; }
    }

    /// <summary>Stand-in for the "Movimento" screen.</summary>
    public class Cad_MovCaixa : Form
    {
        CL_Dalbetor objDalbetor; string con;
        public Cad_MovCaixa(CL_Dalbetor objDalbetor, string con) { this.objDalbetor = objDalbetor; this.con = con; Text = "Movimento"; }
    }

    /// <summary>Stand-in for the "Plano de Contas" screen.</summary>
    public class Cad_PlanoContas : Form
    {
        string con; string usuario;
        public Cad_PlanoContas(string con, string usuario) { this.con = con; this.usuario = usuario; Text = "Plano de Contas"; }
    }

    /// <summary>Stand-in for the "Balancete" screen.</summary>
    public class Frm_Balancete : Form
    {
        string con;
        public Frm_Balancete(string con) { this.con = con; Text = "Balancete"; }
    }

    /// <summary>Stand-in for the "Demonstrativo" screen.</summary>
    public class Frm_Demores : Form
    {
        string con;
        public Frm_Demores(string con) { this.con = con; Text = "Demonstrativo"; }
    }

    /// <summary>Stand-in for the "Diário" screen.</summary>
    public class Frm_Diario : Form
    {
        string con;
        public Frm_Diario(string con) { this.con = con; Text = "Diário"; }
    }

    /// <summary>Stand-in for the "Gera Lançamento Posterior" screen.</summary>
    public class Frm_GeraLctoCtbPosterior : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_GeraLctoCtbPosterior(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Gera Lançamento Posterior"; }
    }

    /// <summary>Stand-in for the "Importa Excel" screen.</summary>
    public class Frm_ImportaRazao : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ImportaRazao(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Importa Excel"; }
    }

    /// <summary>Stand-in for the "Domínio" screen.</summary>
    public class Frm_IntegraDominio : Form
    {
        string con;
        public Frm_IntegraDominio(string con) { this.con = con; Text = "Domínio"; }
    }

    /// <summary>Stand-in for the "Impressão Livro Caixa" screen.</summary>
    public class Frm_LivroCaixa : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_LivroCaixa(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Impressão Livro Caixa"; }
    }

    /// <summary>Stand-in for the "Recebíveis" screen.</summary>
    public class Frm_Recebiveis : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_Recebiveis(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Recebíveis"; }
    }
}
