/*
 * Forwards a state lookup by value, filter and connection string to DB_Estado.
 */
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_Estado
    {
        public CL_Estado buscaEstado(string estado, string filtro, string con)
        {
            return DB_Estado.buscaEstado(estado, filtro, con);
        }
    }
}
