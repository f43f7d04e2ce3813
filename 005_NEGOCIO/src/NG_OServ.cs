/*
 * Forwards the service-order listing to DB_OServ, with the connection string in second place.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_OServ
    {
        public List<CL_Oserv> listar(string codigo, string con, string aparelho, string situacao, int clicod, string nota)
        {
            return DB_OServ.listar(codigo, con, aparelho, situacao, clicod, nota);
        }
    }
}
