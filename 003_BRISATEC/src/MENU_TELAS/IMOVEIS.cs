// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.IMOVEIS
{
    /// <summary>Stand-in for the "Cadastro de Agenciamento" screen.</summary>
    public class Cad_Agenciamento : Form
    {
        string con;
        public Cad_Agenciamento(string con) { this.con = con; Text = "Cadastro de Agenciamento"; }
    }

    /// <summary>Stand-in for the "Cadastro de Apartamentos" screen.</summary>
    public class Cad_Apartamento : Form
    {
        string con;
        public Cad_Apartamento(string con) { this.con = con; Text = "Cadastro de Apartamentos"; }
    }

    /// <summary>Stand-in for the "Cláusulas" screen.</summary>
    public class Cad_Clausulas : Form
    {
        string con;
        public Cad_Clausulas(string con) { this.con = con; Text = "Cláusulas"; }
    }

    /// <summary>Stand-in for the "Cadastra Condomínio" screen.</summary>
    public class Cad_Condominio : Form
    {
        string con;
        public Cad_Condominio(string con) { this.con = con; Text = "Cadastra Condomínio"; }
    }

    /// <summary>Stand-in for the "Contratos" screen.</summary>
    public class Cad_Contrato : Form
    {
        string con; string tipo; CL_Dalbetor objDalbetor;
        public Cad_Contrato(string con, string tipo, CL_Dalbetor objDalbetor) { this.con = con; this.tipo = tipo; this.objDalbetor = objDalbetor; Text = "Contratos" + " - " + tipo; }
    }

    /// <summary>Stand-in for the "Cadastro de Empreendimentos" screen.</summary>
    public class Cad_Empreendimento : Form
    {
        string con;
        public Cad_Empreendimento(string con) { this.con = con; Text = "Cadastro de Empreendimentos"; }
    }

    /// <summary>Stand-in for the "Cadastro de Imóvel" screen.</summary>
    public class Cad_Imovel : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_Imovel(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Cadastro de Imóvel"; }
    }

    /// <summary>Stand-in for the "Agenciamentos" screen.</summary>
    public class Cons_Agenciamentos : Form
    {
        string con;
        public Cons_Agenciamentos(string con) { this.con = con; Text = "Agenciamentos"; }
    }

    /// <summary>Stand-in for the "Dimob" screen.</summary>
    public class Frm_Dimob : Form
    {
        string con;
        public Frm_Dimob(string con) { this.con = con; Text = "Dimob"; }
    }

    /// <summary>Stand-in for the "Encerra" screen.</summary>
    public class Frm_EncerraContrato : Form
    {
        string con;
        public Frm_EncerraContrato(string con) { this.con = con; Text = "Encerra"; }
    }

    /// <summary>Stand-in for the "Formulários Padrão" screen.</summary>
    public class Frm_FormularioPadrao : Form
    {
        string con; string tipo;
        public Frm_FormularioPadrao(string con, string tipo) { this.con = con; this.tipo = tipo; Text = "Formulários Padrão" + " - " + tipo; }
    }

    /// <summary>Stand-in for the "Gerar Contas" screen.</summary>
    public class Frm_GeraContas : Form
    {
        string con; string tipo;
        public Frm_GeraContas(string con, string tipo) { this.con = con; this.tipo = tipo; Text = "Gerar Contas" + " - " + tipo; }
    }

    /// <summary>Stand-in for the "Pesquisa" screen.</summary>
    public class Frm_PesqImovel : Form
    {
        string con;
        public Frm_PesqImovel(string con) { this.con = con; Text = "Pesquisa"; }
    }
}
