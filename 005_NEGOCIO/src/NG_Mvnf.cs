/*
 * Read-only wrappers over DB_Mvnf that list all records, fetch one by note number, and fetch that
 * note's product lines.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Mvnf
    {
        public List<CL_Movnf> listar(string con)
        {
            return DB_Mvnf.listar(con);
        }

        public static CL_Movnf buscaNf(int nota, string con)
        {
            return DB_Mvnf.buscaNf(nota, con);
        }

        public List<CL_Movest> buscaProdutos(int nota, string con)
        {
            return DB_Mvnf.buscaProduto(nota, con);
        }
    }
}
