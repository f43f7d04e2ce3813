// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.OUTROS
{
    /// <summary>Stand-in for the "Acerta Custo" screen.</summary>
    public class Frm_AcertaCusto : Form
    {
        string con; CL_Dalbetor objDalbetor; CL_Empresa objEmpresa;
        public Frm_AcertaCusto(string con, CL_Dalbetor objDalbetor, CL_Empresa objEmpresa) { this.con = con; this.objDalbetor = objDalbetor; this.objEmpresa = objEmpresa; Text = "Acerta Custo"; }
    }

    /// <summary>Stand-in for the "Altera Código" screen.</summary>
    public class Frm_AlteraCodigo : Form
    {
        string con;
        public Frm_AlteraCodigo(string con) { this.con = con; Text = "Altera Código"; }
    }

    /// <summary>Stand-in for the "Altera Preços" screen.</summary>
    public class Frm_AlteraPrecoGrupo : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_AlteraPrecoGrupo(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Altera Preços"; }
    }

    /// <summary>Stand-in for the "Manutenção Produtos Importa NFe" screen.</summary>
    public class Frm_AlteraProdutoImportaNFe : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_AlteraProdutoImportaNFe(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Manutenção Produtos Importa NFe"; }
    }

    /// <summary>Stand-in for the "Aumento de Preço" screen.</summary>
    public class Frm_AumentaPrecos : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_AumentaPrecos(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Aumento de Preço"; }
    }

    /// <summary>Stand-in for the "Download XML" screen.</summary>
    public class Frm_BaixaXML : Form
    {
        string con;
        public Frm_BaixaXML(string con) { this.con = con; Text = "Download XML"; }
    }

    /// <summary>Stand-in for the "Carta de Correção" screen.</summary>
    public class Frm_CartaCorrecao : Form
    {
        string con;
        public Frm_CartaCorrecao(string con) { this.con = con; Text = "Carta de Correção"; }
    }

    /// <summary>Stand-in for the "Publicidade" screen.</summary>
    public class Frm_EnviaPublicidade : Form
    {
        string con;
        public Frm_EnviaPublicidade(string con) { this.con = con; Text = "Publicidade"; }
    }

    /// <summary>Stand-in for the "Exclusão / Liberação Por Pedido" screen.</summary>
    public class Frm_ExclusaoPedidos : Form
    {
        string con; CL_Convenio vendedor; CL_Dalbetor objDalbetor; string tipo;
        public Frm_ExclusaoPedidos(string con, CL_Convenio vendedor, CL_Dalbetor objDalbetor, string tipo) { this.con = con; this.vendedor = vendedor; this.objDalbetor = objDalbetor; this.tipo = tipo; Text = "Exclusão / Liberação Por Pedido"; }
    }

    /// <summary>Stand-in for the "Exclusão de Pedidos Não Faturados" screen.</summary>
    public class Frm_ExclusaoPedidosNaoFaturados : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ExclusaoPedidosNaoFaturados(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Exclusão de Pedidos Não Faturados"; }
    }

    /// <summary>Stand-in for the "Balança" screen.</summary>
    public class Frm_ExportaBalanca : Form
    {
        string con;
        public Frm_ExportaBalanca(string con) { this.con = con; Text = "Balança"; }
    }

    /// <summary>Stand-in for the "QR Code" screen.</summary>
    public class Frm_GeraQRCode : Form
    {
        string con;
        public Frm_GeraQRCode(string con) { this.con = con; Text = "QR Code"; }
    }

    /// <summary>Stand-in for the "Gerenciar Acessos" screen.</summary>
    public class Frm_GerenciarUsuarios : Form
    {
        string con;
        public Frm_GerenciarUsuarios(string con) { this.con = con; Text = "Gerenciar Acessos"; }
    }

    /// <summary>Stand-in for the "Grade Vestuária" screen.</summary>
    public class Frm_GradeVestuaria : Form
    {
        string con;
        public Frm_GradeVestuaria(string con) { this.con = con; Text = "Grade Vestuária"; }
    }

    /// <summary>Stand-in for the "Por Produto" screen.</summary>
    public class Frm_ImprimeEtiqueta : Form
    {
        string con;
        public Frm_ImprimeEtiqueta(string con) { this.con = con; Text = "Por Produto"; }
    }

    /// <summary>Stand-in for the "Por Nota" screen.</summary>
    public class Frm_ImprimeEtiquetaPorNota : Form
    {
        string con;
        public Frm_ImprimeEtiquetaPorNota(string con) { this.con = con; Text = "Por Nota"; }
    }

    /// <summary>Stand-in for the "Libera Orçamento" screen.</summary>
    public class Frm_LiberaOrcamento : Form
    {
        string con;
        public Frm_LiberaOrcamento(string con) { this.con = con; Text = "Libera Orçamento"; }
    }

    /// <summary>Stand-in for the "Transportadora / Status / Condição" screen.</summary>
    public class Frm_ManTranspPedido : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_ManTranspPedido(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Transportadora / Status / Condição"; }
    }

    /// <summary>Stand-in for the "NFC-e Não Autorizada" screen.</summary>
    public class Frm_NFCeNaoAutorizada : Form
    {
        string con; CL_Movnf objMovnf; CL_Dalbetor objDalbetor;
        public Frm_NFCeNaoAutorizada(string con, CL_Movnf objMovnf, CL_Dalbetor objDalbetor) { this.con = con; this.objMovnf = objMovnf; this.objDalbetor = objDalbetor; Text = "NFC-e Não Autorizada"; }
    }

    /// <summary>Stand-in for the "Identificação" screen.</summary>
    public class Frm_PartIdentificacao : Form
    {
        string con;
        public Frm_PartIdentificacao(string con) { this.con = con; Text = "Identificação"; }
    }

    /// <summary>Stand-in for the "Reimprime Carta de Correção" screen.</summary>
    public class Frm_ReimprimeCCe : Form
    {
        string con;
        public Frm_ReimprimeCCe(string con) { this.con = con; Text = "Reimprime Carta de Correção"; }
    }

    /// <summary>Stand-in for the "Reimprime Nota por Pedido" screen.</summary>
    public class Frm_ReimprimeNfePedido : Form
    {
        string con;
        public Frm_ReimprimeNfePedido(string con) { this.con = con; Text = "Reimprime Nota por Pedido"; }
    }

    /// <summary>Stand-in for the "Relatórios de Armas" screen.</summary>
    public class Frm_RelatoriosArma : Form
    {
        string con; string tipo;
        public Frm_RelatoriosArma(string con, string tipo) { this.con = con; this.tipo = tipo; Text = "Relatórios de Armas" + " - " + tipo; }
    }

    /// <summary>Stand-in for the "Senha do Vendedor" screen.</summary>
    public class Frm_SenhaVendedor : Form
    {
        string con;
        public CL_Convenio vendedor;
        public Frm_SenhaVendedor(string con) { this.con = con; Text = "Senha do Vendedor"; }
    }

    /// <summary>Stand-in for the "Troca Senha do Usuário" screen.</summary>
    public class Frm_TrocaSenhaUsuario : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Frm_TrocaSenhaUsuario(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Troca Senha do Usuário"; }
    }
}
