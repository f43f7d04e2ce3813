// Stand-in for BarcodeLib. The project only imports the BarcodeLib namespace with using
// directives and draws no barcode through it, so this empty internal class only makes it exist.
namespace BarcodeLib { internal static class BarcodeLibNamespace { } }
