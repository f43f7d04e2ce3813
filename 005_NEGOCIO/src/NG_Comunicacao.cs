namespace BRISATEC
{
    /// <summary>
    /// Named by the screens (Cad_FinalizaPedido.Prazos1a14.cs) in a "using static" line; they take no member
    /// from it, so the class holds none.
    /// </summary>
    public static class NG_Comunicacao
    {
    }
}
