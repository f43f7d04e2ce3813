// Namespaces that screens of FINANCEIRO and PESQUISAS\PEDIDO name in their using directives
// (Frm_EncerraPedido.Confirma.cs and .Prazos.cs, Frm_DigCtasPagar.RecalculaPrazos.cs, Frm_SelectPesqPedido.cs) but from
// which they use no type, and that no file of this commit fills.
namespace BRISATEC.FINANCEIRO.CLIENTES { }
namespace BRISATEC.IMOBILIZADO { }
namespace BRISATEC.ESTOQUE { }
namespace BRISATEC.Handler { }
namespace BRISATEC.PESQUISAS.PARTICIP { }
namespace Controller { }
namespace ConexaoModel { }
