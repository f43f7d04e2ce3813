namespace NEGOCIO
{
    /// <summary>
    /// Named by NG_Movnf.CabecalhoNFCom.cs in a "using static" line; that file takes no member from it, so the
    /// class holds none.
    /// </summary>
    internal static class NG_Retornos
    {
    }
}
