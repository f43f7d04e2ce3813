/*
 * Instance wrapper over BANCO.DB_ProdutosSiga: buscaMapa fetches one record by its mapa string,
 * and listar returns the full list from the data layer.
 */
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_ProdutosSiga
    {
        public CLASSE.CL_ProdutosSiga buscaMapa(string mapa, string con)
        {
            return BANCO.DB_ProdutosSiga.buscaMapa(mapa, con);
        }

        public List<CLASSE.CL_ProdutosSiga> listar(string con)
        {
            return BANCO.DB_ProdutosSiga.listar(con);
        }
    }
}
