/*
 * Thin pass-through to DB_EstRF, covering listing, an update by SQL text, two existence checks and
 * CL_RetIcms retrieval by est_id. Each method returns its DB_EstRF counterpart's result with no
 * checks.
 */
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_EstRF
    {
        public List<CL_EstRF> listar(string sufixo, string tipo)
        {
            return DB_EstRF.listar(sufixo, tipo);
        }
        /// <summary>
        /// The sql text goes to DB_EstRF.att exactly as given; nothing here builds or inspects it.
        /// </summary>
        public static string att(string sql)
        {
            return DB_EstRF.att(sql);
        }
        public static bool existePisCof(string objProduto)
        {
            return DB_EstRF.existePisCof(objProduto);
        }

        public static bool existeIcms(string objProduto, string uf)
        {
            return DB_EstRF.existeIcms(objProduto, uf);
        }

        public List<CL_RetIcms> buscarRetornoIcms(int est_id)
        {
            return DB_EstRF.buscaRetornoIcms(est_id);
        }
    }
}
