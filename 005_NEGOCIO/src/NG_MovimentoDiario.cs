/*
 * Static pass-throughs to DB_MovimentoDiario: one returns every daily movement record, the other
 * returns the record for a given data string.
 */
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_MovimentoDiario
    {
        public static List<CL_MovimentoDiario> getAllMovimentoDiario(string con)
        {
            return DB_MovimentoDiario.getAllMovimentoDiario(con);
        }

        public static CL_MovimentoDiario getMovimentoDiario(string con, string data)
        {
            return DB_MovimentoDiario.getMovimentoDiario(con, data);
        }
    }
}
