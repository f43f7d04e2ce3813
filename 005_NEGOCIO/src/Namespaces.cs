// Sub-namespaces of NEGOCIO that the screens (BRISATEC) name in using directives while taking no
// type from them. A namespace reaches another assembly only through a type declared in it, so
// each holds one empty internal marker.

namespace NEGOCIO.INTERFACE
{
    internal static class NamespaceInterface { }
}

namespace NEGOCIO.CONTROLES
{
    internal static class NamespaceControles { }
}
