/*
 * Passes listing and lookup by o_id to DB_OperServico. buscaOperServ is internal, so only code in
 * this assembly can call it.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_OperServico
    {
        public List<CL_OperServico> listar(string con)
        {
            return DB_OperServico.listar(con);
        }

        internal CL_OperServico buscaOperServ(int o_id, string con)
        {
            return DB_OperServico.buscaOperServ(o_id, con);
        }
    }
}
