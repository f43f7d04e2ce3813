/*
 * Returns the CL_TotalAno rows for one year from DB_TotalAno over the given connection.
 */
using CLASSE;
using BANCO;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_TotalAno
    {
        public List<CL_TotalAno> listar(int ano, string con)
        {
            return DB_TotalAno.listar(ano, con);
        }
    }
}
