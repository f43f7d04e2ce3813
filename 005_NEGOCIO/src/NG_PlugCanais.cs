/*
 * Read-only layer over DB_PlugCanais. It lists CL_PlugCanais by the canal filter and fetches one
 * by idcanal, and con is passed through unchanged.
 */
using BANCO;
using CLASSE.Plug4Market;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_PlugCanais
    {
        public List<CL_PlugCanais> listar(string canal, string con)
        {
            return DB_PlugCanais.listar(canal, con);
        }

        public CL_PlugCanais buscaCanal(int idcanal, string con)
        {
            return DB_PlugCanais.buscaCanal(idcanal, con);
        }
    }
}
