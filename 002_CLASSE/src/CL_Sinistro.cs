namespace CLASSE
{
    /// <summary>
    /// An insurance claim. Only NG_Sinistro passes it through to the data layer, and no part of the
    /// program reads or sets a member of it yet.
    /// </summary>
    public class CL_Sinistro
    {
        public CL_Sinistro()
        {
        }
    }
}
