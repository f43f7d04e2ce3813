// Stand-ins for screens of the larger program that this commit does not hold. Each keeps what
// the main menu (Frm_Menu) hands it and shows itself titled as its menu item, nothing more.
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.CADASTROS
{
    /// <summary>Stand-in for the "Cadastro de Adicionais" screen.</summary>
    public class Cad_Adicionais : Form
    {
        string con;
        public Cad_Adicionais(string con) { this.con = con; Text = "Cadastro de Adicionais"; }
    }

    /// <summary>Stand-in for the "Cadastro de Produtos/Adicionais" screen.</summary>
    public class Cad_AdicionaisProd : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_AdicionaisProd(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Cadastro de Produtos/Adicionais"; }
    }

    /// <summary>Stand-in for the "Agenda Web" screen.</summary>
    public class Cad_AgendaWeb : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_AgendaWeb(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Agenda Web"; }
    }

    /// <summary>Stand-in for the "Ajuste Inventário" screen.</summary>
    public class Cad_AjustesInvetario : Form
    {
        string con;
        public Cad_AjustesInvetario(string con) { this.con = con; Text = "Ajuste Inventário"; }
    }

    /// <summary>Stand-in for the "Pets" screen.</summary>
    public class Cad_Animais : Form
    {
        string con;
        public Cad_Animais(string con) { this.con = con; Text = "Pets"; }
    }

    /// <summary>Stand-in for the "Cadastro de Aplicação" screen.</summary>
    public class Cad_Aplicacao : Form
    {
        string con;
        public Cad_Aplicacao(string con) { this.con = con; Text = "Cadastro de Aplicação"; }
    }

    /// <summary>Stand-in for the "Manutenção" screen.</summary>
    public class Cad_AtendimentoPet : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_AtendimentoPet(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Manutenção"; }
    }

    /// <summary>Stand-in for the "Banners" screen.</summary>
    public class Cad_Banner : Form
    {
        string con;
        public Cad_Banner(string con) { this.con = con; Text = "Banners"; }
    }

    /// <summary>Stand-in for the "Cadastro de Marcas" screen.</summary>
    public class Cad_ComlMarca : Form
    {
        string con;
        public Cad_ComlMarca(string con) { this.con = con; Text = "Cadastro de Marcas"; }
    }

    /// <summary>Stand-in for the "Cadastro de Modelos" screen.</summary>
    public class Cad_ComlModelo : Form
    {
        string con;
        public Cad_ComlModelo(string con) { this.con = con; Text = "Cadastro de Modelos"; }
    }

    /// <summary>Stand-in for the "Contabilista" screen.</summary>
    public class Cad_Contador : Form
    {
        string con;
        public Cad_Contador(string con) { this.con = con; Text = "Contabilista"; }
    }

    /// <summary>Stand-in for the "Cadastro de Cores" screen.</summary>
    public class Cad_Cor : Form
    {
        string con;
        public Cad_Cor(string con) { this.con = con; Text = "Cadastro de Cores"; }
    }

    /// <summary>Stand-in for the "Cupom" screen.</summary>
    public class Cad_Cupom : Form
    {
        string con;
        public Cad_Cupom(string con) { this.con = con; Text = "Cupom"; }
    }

    /// <summary>Stand-in for the "Tipos" screen.</summary>
    public class Cad_DemoCcusto : Form
    {
        string con;
        public Cad_DemoCcusto(string con) { this.con = con; Text = "Tipos"; }
    }

    /// <summary>Stand-in for the "Digitar Local" screen.</summary>
    public class Cad_DigLocacao : Form
    {
        string con;
        public Cad_DigLocacao(string con) { this.con = con; Text = "Digitar Local"; }
    }

    /// <summary>Stand-in for the "Digitação de Movimento" screen.</summary>
    public class Cad_DigMovimento : Form
    {
        string con; CL_Dalbetor objDalbetor; int codigo;
        public Cad_DigMovimento(string con, CL_Dalbetor objDalbetor, int codigo) { this.con = con; this.objDalbetor = objDalbetor; this.codigo = codigo; Text = "Digitação de Movimento"; }
    }

    /// <summary>Stand-in for the "Transferência entre Produtos" screen.</summary>
    public class Cad_DigTransferencia : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_DigTransferencia(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Transferência entre Produtos"; }
    }

    /// <summary>Stand-in for the "Cadastro de Equipamento" screen.</summary>
    public class Cad_Equipamentos : Form
    {
        string con;
        public Cad_Equipamentos(string con) { this.con = con; Text = "Cadastro de Equipamento"; }
    }

    /// <summary>Stand-in for the "Cadastro de Família" screen.</summary>
    public class Cad_Familia : Form
    {
        string con;
        public Cad_Familia(string con) { this.con = con; Text = "Cadastro de Família"; }
    }

    /// <summary>Stand-in for the "Filiais" screen.</summary>
    public class Cad_Filial : Form
    {
        string con;
        public Cad_Filial(string con) { this.con = con; Text = "Filiais"; }
    }

    /// <summary>Stand-in for the "Garantia" screen.</summary>
    public class Cad_Garantias : Form
    {
        CL_Dalbetor objDalbetor; string con;
        public Cad_Garantias(CL_Dalbetor objDalbetor, string con) { this.objDalbetor = objDalbetor; this.con = con; Text = "Garantia"; }
    }

    /// <summary>Stand-in for the "Gera Lançamento" screen.</summary>
    public class Cad_GeraLcto : Form
    {
        string con;
        public Cad_GeraLcto(string con) { this.con = con; Text = "Gera Lançamento"; }
    }

    /// <summary>Stand-in for the "Cadastra Históricos" screen.</summary>
    public class Cad_HistParticip : Form
    {
        string con;
        public Cad_HistParticip(string con) { this.con = con; Text = "Cadastra Históricos"; }
    }

    /// <summary>Stand-in for the "Cadastra Historico" screen.</summary>
    public class Cad_HistUsuario : Form
    {
        CL_Dalbetor objDalbetor; string con;
        public Cad_HistUsuario(CL_Dalbetor objDalbetor, string con) { this.objDalbetor = objDalbetor; this.con = con; Text = "Cadastra Historico"; }
    }

    /// <summary>Stand-in for the "Histórico Padrão" screen.</summary>
    public class Cad_Historico : Form
    {
        string con;
        public Cad_Historico(string con) { this.con = con; Text = "Histórico Padrão"; }
    }

    /// <summary>Stand-in for the "Digitação de Lote" screen.</summary>
    public class Cad_Lote : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_Lote(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Digitação de Lote"; }
    }

    /// <summary>Stand-in for the "Marketplaces" screen.</summary>
    public class Cad_Marketplace : Form
    {
        string con;
        public Cad_Marketplace(string con) { this.con = con; Text = "Marketplaces"; }
    }

    /// <summary>Stand-in for the "Movimento de Animais" screen.</summary>
    public class Cad_MovAnimais : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_MovAnimais(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Movimento de Animais"; }
    }

    /// <summary>Stand-in for the "Município" screen.</summary>
    public class Cad_Municipio : Form
    {
        string con;
        public Cad_Municipio(string con) { this.con = con; Text = "Município"; }
    }

    /// <summary>Stand-in for the "Cadastro de Obras" screen.</summary>
    public class Cad_Obras : Form
    {
        string con;
        public Cad_Obras(string con) { this.con = con; Text = "Cadastro de Obras"; }
    }

    /// <summary>Stand-in for the "Orçamento" screen.</summary>
    public class Cad_Orcamento : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_Orcamento(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Orçamento"; }
    }

    /// <summary>Stand-in for the "Ordem de Serviço" screen.</summary>
    public class Cad_Oserv : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_Oserv(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Ordem de Serviço"; }
    }

    /// <summary>Stand-in for the "Ordem de Serviço Simplificada" screen.</summary>
    public class Cad_Oserv_simplificada : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_Oserv_simplificada(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Ordem de Serviço Simplificada"; }
    }

    /// <summary>Stand-in for the "Ordem de Serviço" screen.</summary>
    public class Cad_Oservico : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_Oservico(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Ordem de Serviço"; }
    }

    /// <summary>Stand-in for the "Pais" screen.</summary>
    public class Cad_Pais : Form
    {
        string con;
        public Cad_Pais(string con) { this.con = con; Text = "Pais"; }
    }

    /// <summary>Stand-in for the "Cadastro Simplificado de Participantes" screen.</summary>
    public class Cad_ParticipSimples : Form
    {
        string con;
        public Cad_ParticipSimples(string con) { this.con = con; Text = "Cadastro Simplificado de Participantes"; }
    }

    /// <summary>Stand-in for the "Participantes" screen.</summary>
    public class Cad_Participantes : Form
    {
        string con; string usuario;
        public Cad_Participantes(string con, string usuario) { this.con = con; this.usuario = usuario; Text = "Participantes"; }
    }

    /// <summary>Stand-in for the "Pedidos" screen.</summary>
    public class Cad_Pedido : Form
    {
        string con; CL_Convenio vendedor; string usuario;
        public Cad_Pedido(string con, CL_Convenio vendedor, string usuario) { this.con = con; this.vendedor = vendedor; this.usuario = usuario; Text = "Pedidos"; }
    }

    /// <summary>Stand-in for the "Política de Venda" screen.</summary>
    public class Cad_PoliticaVendas : Form
    {
        string con;
        public Cad_PoliticaVendas(string con) { this.con = con; Text = "Política de Venda"; }
    }

    /// <summary>Stand-in for the "Altera Cadastro" screen.</summary>
    public class Cad_ProdAltera : Form
    {
        string con;
        public Cad_ProdAltera(string con) { this.con = con; Text = "Altera Cadastro"; }
    }

    /// <summary>Stand-in for the "Cadastro Simplificado" screen.</summary>
    public class Cad_ProdutosReduzido : Form
    {
        string con; string usuario;
        public Cad_ProdutosReduzido(string con, string usuario) { this.con = con; this.usuario = usuario; Text = "Cadastro Simplificado"; }
    }

    /// <summary>Stand-in for the "Raças" screen.</summary>
    public class Cad_Racas : Form
    {
        string con;
        public Cad_Racas(string con) { this.con = con; Text = "Raças"; }
    }

    /// <summary>Stand-in for the "Cadastra Regiões" screen.</summary>
    public class Cad_Regiao : Form
    {
        string con;
        public Cad_Regiao(string con) { this.con = con; Text = "Cadastra Regiões"; }
    }

    /// <summary>Stand-in for the "Cadastro de Revistas" screen.</summary>
    public class Cad_Revistas : Form
    {
        string con;
        public Cad_Revistas(string con) { this.con = con; Text = "Cadastro de Revistas"; }
    }

    /// <summary>Stand-in for the "Solicitação de Compra" screen.</summary>
    public class Cad_SolicitacaoCompraNovo : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_SolicitacaoCompraNovo(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Solicitação de Compra"; }
    }

    /// <summary>Stand-in for the "Cadastro de Status" screen.</summary>
    public class Cad_Status : Form
    {
        string con; string tipo;
        public Cad_Status(string con, string tipo) { this.con = con; this.tipo = tipo; Text = "Cadastro de Status"; }
    }

    /// <summary>Stand-in for the "Cadastro de Tamanhos" screen.</summary>
    public class Cad_Tamanho : Form
    {
        string con;
        public Cad_Tamanho(string con) { this.con = con; Text = "Cadastro de Tamanhos"; }
    }

    /// <summary>Stand-in for the "Tipos de Participantes" screen.</summary>
    public class Cad_TipoParticipante : Form
    {
        string con;
        public Cad_TipoParticipante(string con) { this.con = con; Text = "Tipos de Participantes"; }
    }

    /// <summary>Stand-in for the "Cadastra Tipos Produtos" screen.</summary>
    public class Cad_TipoProduto : Form
    {
        string con;
        public Cad_TipoProduto(string con) { this.con = con; Text = "Cadastra Tipos Produtos"; }
    }

    /// <summary>Stand-in for the "Treinamento/Competição" screen.</summary>
    public class Cad_TreinamentoArma : Form
    {
        string con;
        public Cad_TreinamentoArma(string con) { this.con = con; Text = "Treinamento/Competição"; }
    }

    /// <summary>Stand-in for the "Unidade de Medida" screen.</summary>
    public class Cad_Unidade : Form
    {
        string con;
        public Cad_Unidade(string con) { this.con = con; Text = "Unidade de Medida"; }
    }

    /// <summary>Stand-in for the "Unidade de Federação" screen.</summary>
    public class Cad_UnidadeFederacao : Form
    {
        string con;
        public Cad_UnidadeFederacao(string con) { this.con = con; Text = "Unidade de Federação"; }
    }

    /// <summary>Stand-in for the "Cadastrar Usuário" screen.</summary>
    public class Cad_Usuarios : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Cad_Usuarios(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Cadastrar Usuário"; }
    }

    /// <summary>Stand-in for the "Vacinas" screen.</summary>
    public class Cad_Vacinas : Form
    {
        string con;
        public Cad_Vacinas(string con) { this.con = con; Text = "Vacinas"; }
    }

    /// <summary>Stand-in for the "Manutenção" screen.</summary>
    public class Cad_Veiculos : Form
    {
        string con;
        public Cad_Veiculos(string con) { this.con = con; Text = "Manutenção"; }
    }

    /// <summary>Stand-in for the "Cadastro Resumido" screen.</summary>
    public class Cad_Veiculos_Simples : Form
    {
        string con;
        public Cad_Veiculos_Simples(string con) { this.con = con; Text = "Cadastro Resumido"; }
    }

    /// <summary>Stand-in for the "Digitação de Pedidos" screen.</summary>
    public class Dig_Pedidos : Form
    {
        string con; CL_Dalbetor objDalbetor;
        public Dig_Pedidos(string con, CL_Dalbetor objDalbetor) { this.con = con; this.objDalbetor = objDalbetor; Text = "Digitação de Pedidos"; }
    }
}
