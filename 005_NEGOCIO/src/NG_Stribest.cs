using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Stribest
    {
        /// <summary>
        /// The ICMS rule of tax situation tribut for an operation from state ufOrigem to state
        /// ufDestino, or null when none is registered. Callers swap the two states for returns.
        /// </summary>
        public CL_Stribest buscaStribest(int tribut, string ufOrigem, string ufDestino, string con)
        {
            return DB_Stribest.buscaStribest(tribut, ufOrigem, ufDestino, con);
        }
    }
}
