// Stand-in for the RJCodeAdvance controls kit. The project only imports its namespaces
// (RJCodeAdvance.RJControls, RJCodeAdvance.UserControls, RJCodeAdvance.UserControls.Dialog) with
// using directives and calls nothing from them, so each empty internal class only makes its
// namespace exist.
namespace RJCodeAdvance.RJControls { internal static class RJControlsNamespace { } }
namespace RJCodeAdvance.UserControls.Dialog { internal static class DialogNamespace { } }
