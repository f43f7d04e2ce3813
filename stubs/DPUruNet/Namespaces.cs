// Stand-in for the DigitalPersona U.are.U fingerprint SDK (DPUruNet, DPCtlUruNet). The project
// only imports these namespaces with using directives and opens no reader, so there is no device
// work to stand in for: each empty internal class only makes its namespace exist.
namespace DPUruNet { internal static class DPUruNetNamespace { } }
namespace DPCtlUruNet { internal static class DPCtlUruNetNamespace { } }
