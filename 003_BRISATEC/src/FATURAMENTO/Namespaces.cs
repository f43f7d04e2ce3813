// Namespaces that the billing screens (FATURAMENTO, OUTROS) name in their using directives but
// from which they use no type, and that no file of this commit fills.
namespace BRISATEC.Classes { }
namespace BRISATEC.Classes.Financeiro.Contas_Receber.ContasRecebidasGetFilter { }
namespace BRISATEC.Classes.Financeiro.Plano_Conta { }
namespace BRISATEC.Classes.Frete { }
namespace BRISATEC.Classes.SuperPedido { }
namespace BRISATEC.Classes.Estruturas.Situacao_Contratos { }
namespace BRISATEC.Classes.Item_Acima_Minimo { }
namespace BRISATEC.Utilitários { }
namespace BRISATEC.ComprasCanc { }
namespace BRISATEC.AUTENTICACAO { }
namespace BRISATEC.FORMULARIOS { }
namespace BRISATEC.SUPORTE { }
namespace BRISATEC.PESQUISAS.PRODUTO { }
namespace BRISATEC.PESQUISAS.CLIENTE_FORNECEDOR { }
namespace BRISATEC.PAGSEGURO { }
