/*
 * Handles category records. Writes are normalised, then sent as insert, update or delete depending
 * on altera.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Categoria
    {
        public static int buscaCod(string con) { return DB_Categoria.buscaCod(con); }

        public List<CL_Categoria> listar(string con) { return DB_Categoria.listar(con); }

        public CL_Categoria buscaCategoria(int id, string con) { return DB_Categoria.buscaCategoria(id, con); }

        /// <summary>
        /// altera 0 inserts and 1 updates. Any other value deletes.
        /// </summary>
        public static string gravaCategoria(CL_Categoria objCategoria, int altera, string con)
        {
            objCategoria = NG_Funcoes.AtribuirValorPadrao(objCategoria);

            if (altera == 0) { return DB_Categoria.gravaCategoria(objCategoria, con); }
            if (altera == 1) { return DB_Categoria.alteraCategoria(objCategoria, con); }
            return DB_Categoria.excluiCategoria(objCategoria, con);
        }
    }
}
