// Stand-in for the RJCodeUI kit. The project only imports its namespaces (RJCodeUI,
// RJCodeUI.Classes, RJCodeUI.Components, RJCodeUI.Sources) with using directives and calls
// nothing from them, so each empty internal class only makes its namespace exist.
namespace RJCodeUI.Classes { internal static class ClassesNamespace { } }
namespace RJCodeUI.Components { internal static class ComponentsNamespace { } }
namespace RJCodeUI.Sources { internal static class SourcesNamespace { } }
