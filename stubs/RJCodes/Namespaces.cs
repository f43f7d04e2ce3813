// Stand-in for the RJCodes kit. The project only imports the RJCodes namespace with a using
// directive and calls nothing from it, so this empty internal class only makes it exist.
namespace RJCodes { internal static class RJCodesNamespace { } }
