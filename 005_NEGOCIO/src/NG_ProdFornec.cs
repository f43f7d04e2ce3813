/*
 * Business layer over DB_ProdFornec. No method normalizes its input, and every argument is
 * forwarded exactly as received together with the connection string.
 */
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_ProdFornec
    {
        public CL_ProdFornec buscaProdFornec(string est_cod, int p_clicod, string est_nome, string con)
        {
            return DB_ProdFornec.buscaProdFornec(est_cod, p_clicod, est_nome, con);
        }

        /// <summary>
        /// Passes cod_ant and nomeAntes together with est_cod and est_nome unchanged. The write's
        /// result string comes from DB_ProdFornec.
        /// </summary>
        public static string gravaProd(string cod_ant, string est_cod, int p_clicod, string est_nome, string nomeAntes, string con)
        {
            return DB_ProdFornec.gravaProd(cod_ant, est_cod, p_clicod, est_nome, nomeAntes, con);
        }

        public List<CL_ProdFornec> buscaRelacaoProdutos(int forcod, string estcod, string con)
        {
            return DB_ProdFornec.buscaRelacaoProdutos(forcod, estcod, con);
        }

        /// <summary>
        /// Removes by the single codid only, with no check here.
        /// </summary>
        public static string excluiProdutoRelacao(int codid, string con)
        {
            return DB_ProdFornec.excluiProdutoRelacao(codid, con);
        }
    }
}
