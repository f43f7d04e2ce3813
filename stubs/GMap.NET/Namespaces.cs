// Stand-in for GMap.NET (GMap.NET, GMap.NET.MapProviders, GMap.NET.WindowsForms,
// GMap.NET.WindowsForms.Markers). The project only imports these namespaces with using directives
// and shows no map, so each empty internal class only makes its namespace exist.
namespace GMap.NET.MapProviders { internal static class MapProvidersNamespace { } }
namespace GMap.NET.WindowsForms.Markers { internal static class MarkersNamespace { } }
