/*
 * Looks up a unit of measure through DB_Unmed.
 */
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Unmed
    {
        public CL_Unmed buscaUnmed(string u_unid, string con)
        {
            return DB_Unmed.buscaUnmed(u_unid, con);
        }
    }
}
