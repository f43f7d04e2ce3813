// Stand-in for WinFormAnimation. The project only imports the WinFormAnimation namespace with
// using directives and animates nothing through it, so this empty internal class only makes it
// exist.
namespace WinFormAnimation { internal static class WinFormAnimationNamespace { } }
