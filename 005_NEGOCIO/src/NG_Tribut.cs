using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Tribut
    {
        /// <summary>
        /// The tax situation with this code, or null when it does not exist.
        /// </summary>
        public CL_Tribut buscaTribut(int tri_cod, string con)
        {
            return DB_Tribut.buscaTribut(tri_cod, con);
        }

        /// <summary>
        /// Tax situations whose name contains pesquisa; null when the lookup fails.
        /// </summary>
        public System.Collections.Generic.List<CL_Tribut> listar(string pesquisa, string con)
        {
            return DB_Tribut.listar(pesquisa, con);
        }
    }
}
