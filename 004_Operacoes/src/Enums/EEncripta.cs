/*
 * Declares three named integer constants: Chave5MP8, ChaveZ846M and ChaveKAST.
 */
namespace Operacoes.Enums
{
    public enum EEncripta
    {
        Chave5MP8 = 25,
        ChaveZ846M = 96,
        ChaveKAST = 50
    }
}
