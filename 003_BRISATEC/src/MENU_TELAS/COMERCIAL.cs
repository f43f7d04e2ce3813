// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.COMERCIAL
{
    /// <summary>Stand-in for the "Contas de Despesa" screen.</summary>
    public class Cad_ContasDespesa : Form
    {
        string con;
        public Cad_ContasDespesa(string con) { this.con = con; Text = "Contas de Despesa"; }
    }

    /// <summary>Stand-in for the "Manutenção das Viagens" screen.</summary>
    public class Cad_Viagens : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_Viagens(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Manutenção das Viagens"; }
    }

    /// <summary>Stand-in for the "Viagens Veículo" screen.</summary>
    public class Frm_PesqViagensVeiculo : Form
    {
        string con;
        public Frm_PesqViagensVeiculo(string con) { this.con = con; Text = "Viagens Veículo"; }
    }

    /// <summary>Stand-in for the "Prospecção de Leads" screen.</summary>
    public class Frm_ProspeccaoLeads : Form
    {
        string con;
        public Frm_ProspeccaoLeads(string con) { this.con = con; Text = "Prospecção de Leads"; }
    }
}
