// Sub-namespaces of BRISATEC that Frm_AtualizaVersao names in using directives while taking no
// type from them; each holds one empty internal marker so that the directives resolve.

namespace BRISATEC.EQUIPAMENTOS
{
    internal static class NamespaceEquipamentos { }
}

namespace BRISATEC.PEDIDO
{
    internal static class NamespacePedido { }
}

namespace BRISATEC.DTFE
{
    internal static class NamespaceDtfe { }
}
