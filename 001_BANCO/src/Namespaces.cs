// Sub-namespace of BANCO that the screens (BRISATEC) name in using directives while taking no
// type from it. A namespace reaches another assembly only through a type declared in it, so it
// holds one empty internal marker.

namespace BANCO.CONTROLES
{
    internal static class NamespaceControles { }
}
