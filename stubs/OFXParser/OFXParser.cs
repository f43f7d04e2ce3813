// Stand-in for OFXParser (OFX bank statement parser), which no package source serves here.
// The project only names the namespace (`using OFXParser;` in four screens of 003_BRISATEC) and
// calls none of its members, so this stand-in only provides the namespace.
namespace OFXParser
{
    internal static class NamespaceMarker { }
}
