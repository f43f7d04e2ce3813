// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.BOLETO_BANCARIO
{
    /// <summary>Stand-in for the "Por Título" screen.</summary>
    public class Frm_CobrancaDireta : Form
    {
        string con;
        public Frm_CobrancaDireta(string con) { this.con = con; Text = "Por Título"; }
    }

    /// <summary>Stand-in for the "Por Cliente" screen.</summary>
    public class Frm_CobrancaDiretaCliente : Form
    {
        string con;
        public Frm_CobrancaDiretaCliente(string con) { this.con = con; Text = "Por Cliente"; }
    }

    /// <summary>Stand-in for the "Cobrança Mensal" screen.</summary>
    public class Frm_CobrancaMensal : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_CobrancaMensal(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Cobrança Mensal"; }
    }

    /// <summary>Stand-in for the "Remessa Boletos Emitidos" screen.</summary>
    public class Frm_GeraRemessaBco : Form
    {
        string con;
        public Frm_GeraRemessaBco(string con) { this.con = con; Text = "Remessa Boletos Emitidos"; }
    }

    /// <summary>Stand-in for the "Importa Retorno" screen.</summary>
    public class Frm_ImportaRetBanco : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ImportaRetBanco(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Importa Retorno"; }
    }
}
