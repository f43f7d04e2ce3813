// Stand-in for AForge.NET's camera capture (AForge, AForge.Video, AForge.Video.DirectShow). The
// project only imports these namespaces with using directives and opens no camera, so there is
// no device work to stand in for: each empty internal class only makes its namespace exist.
namespace AForge.Video.DirectShow { internal static class DirectShowNamespace { } }
