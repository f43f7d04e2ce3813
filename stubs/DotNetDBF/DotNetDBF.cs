// Stand-in for DotNetDBF (dBASE .dbf reader/writer), which no package source serves here.
// The project only names the namespace (`using DotNetDBF;` in Frm_EncerraPedido.Confirma.cs) and calls
// none of its members, so this stand-in only provides the namespace.
namespace DotNetDBF
{
    internal static class NamespaceMarker { }
}
