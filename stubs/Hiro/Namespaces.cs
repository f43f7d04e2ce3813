// Stand-in for Hiro.dll: the program names the namespaces Hiro.Containers and HIRO in using lines
// and takes nothing from them. A namespace exists in an assembly only through a type in it, so
// each holds one empty non-public type.
namespace Hiro.Containers
{
    internal static class Marcador
    {
    }
}

namespace HIRO
{
    internal static class Marcador
    {
    }
}
