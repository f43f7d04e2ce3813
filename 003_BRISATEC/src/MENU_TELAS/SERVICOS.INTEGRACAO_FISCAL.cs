// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.SERVICOS.INTEGRACAO_FISCAL
{
    /// <summary>Stand-in for the "Cadastro Erros Retorno NFe" screen.</summary>
    public class Cad_ErrosRetornoNFe : Form
    {
        string con;
        public Cad_ErrosRetornoNFe(string con) { this.con = con; Text = "Cadastro Erros Retorno NFe"; }
    }

    /// <summary>Stand-in for the "Verifica Alterados" screen.</summary>
    public class Frm_Alterados : Form
    {
        string con;
        public Frm_Alterados(string con) { this.con = con; Text = "Verifica Alterados"; }
    }

    /// <summary>Stand-in for the "Conferência Extrato SEFAZ" screen.</summary>
    public class Frm_ExtratoSefaz : Form
    {
        string con;
        public Frm_ExtratoSefaz(string con) { this.con = con; Text = "Conferência Extrato SEFAZ"; }
    }

    /// <summary>Stand-in for the "Gera Arquivo Livros Fiscais" screen.</summary>
    public class Frm_GeraArqLivroFiscal : Form
    {
        string con;
        public Frm_GeraArqLivroFiscal(string con) { this.con = con; Text = "Gera Arquivo Livros Fiscais"; }
    }

    /// <summary>Stand-in for the "Histórico Acesso" screen.</summary>
    public class Frm_HistoricoAcesso : Form
    {
        string con;
        public Frm_HistoricoAcesso(string con) { this.con = con; Text = "Histórico Acesso"; }
    }

    /// <summary>Stand-in for the "Tributação Produtos Retornados" screen.</summary>
    public class Frm_PesqRetTribFiscais : Form
    {
        string con;
        public Frm_PesqRetTribFiscais(string con) { this.con = con; Text = "Tributação Produtos Retornados"; }
    }

    /// <summary>Stand-in for the "Envia Produtos" screen.</summary>
    public class Frm_RegrasFiscais : Form
    {
        string con;
        public Frm_RegrasFiscais(string con) { this.con = con; Text = "Envia Produtos"; }
    }

    /// <summary>Stand-in for the "Gerar EFD" screen.</summary>
    public class Frm_Sped : Form
    {
        string con;
        public Frm_Sped(string con) { this.con = con; Text = "Gerar EFD"; }
    }

    /// <summary>Stand-in for the "Buscar DF-e" screen.</summary>
    public class Frm_VerificaDFe : Form
    {
        string con;
        public Frm_VerificaDFe(string con) { this.con = con; Text = "Buscar DF-e"; }
    }
}
