/*
 * Passes the nomecategoria filter and connection string to DB_PlugCategoria and returns its
 * CL_PlugCategoria list unchanged.
 */
using BANCO;
using CLASSE.Plug4Market;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_PlugCategoria
    {
        public List<CL_PlugCategoria> listarCategoria(string nomecategoria, string con)
        {
            return DB_PlugCategoria.listarCategoria(nomecategoria, con);
        }

    }
}
