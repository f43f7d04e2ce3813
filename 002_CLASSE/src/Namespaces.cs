// Sub-namespaces that files of the program name in using directives while no type of theirs is
// used anywhere. A namespace reaches another assembly only through a type declared in it, so
// the ones that the screens (BRISATEC) import each hold one empty internal marker; the ones used
// only inside CLASSE are plain declarations.

namespace CLASSE.Filiais
{
    internal static class NamespaceFiliais { }
}

namespace CLASSE.TOTALIZADORES
{
    internal static class NamespaceTotalizadores { }
}

namespace CLASSE.Criptografia
{
    internal static class NamespaceCriptografia { }
}

namespace CLASSE.OUTROS
{
}

namespace Classcolaborador
{
}
