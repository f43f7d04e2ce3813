// Stand-in for the parts of the RJCodeUI_M1 kit that the project only imports with a using
// directive (RJCodeUI_M1.style, .methods, .Handler, .Animacoes, .Animacoes.MaterialDesign) and
// calls nothing from. Each empty internal class only makes its namespace exist.
namespace RJCodeUI_M1.style { internal static class StyleNamespace { } }
namespace RJCodeUI_M1.methods { internal static class MethodsNamespace { } }
namespace RJCodeUI_M1.Handler { internal static class HandlerNamespace { } }
namespace RJCodeUI_M1.Animacoes { internal static class AnimacoesNamespace { } }
namespace RJCodeUI_M1.Animacoes.MaterialDesign { internal static class MaterialDesignNamespace { } }
