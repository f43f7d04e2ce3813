using BANCO;
using CLASSE;

namespace NEGOCIO
{
    /// <summary>
    /// Has no members; CL_Movnf records are read through NG_Mvnf and saved through NG_Mv.
    /// </summary>
    public partial class NG_Movnf
    {
    }
}
