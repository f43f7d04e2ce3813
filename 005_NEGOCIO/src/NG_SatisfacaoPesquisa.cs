/*
 * Wrapper for CL_SatisfacaoPesquisa over BANCO.DB_SatisfacaoPesquisa. buscaCod and gravaPesquisa
 * are static, and listar and buscaPesquisa need an instance. Every call forwards con and returns
 * the data layer's result without further checks.
 */
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_SatisfacaoPesquisa
    {
        public static int buscaCod(string con)
        {
            return BANCO.DB_SatisfacaoPesquisa.buscaCod(con);
        }

        public List<CLASSE.CL_SatisfacaoPesquisa> listar(string con)
        {
            return BANCO.DB_SatisfacaoPesquisa.listar(con);
        }

        /// <summary>
        /// altera 0 inserts and 1 updates. Any other value, including negative ones, goes to
        /// excluiPesquisa, because there is no explicit check for a delete value.
        /// </summary>
        public static string gravaPesquisa(CLASSE.CL_SatisfacaoPesquisa objPesquisaSatisfacao, int altera, string con)
        {
            objPesquisaSatisfacao = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_SatisfacaoPesquisa>(objPesquisaSatisfacao);

            if (altera == 0)
            {
                return BANCO.DB_SatisfacaoPesquisa.gravaPesquisa(objPesquisaSatisfacao, con);
            }

            else if (altera == 1)
            {
                return BANCO.DB_SatisfacaoPesquisa.alteraPesquisa(objPesquisaSatisfacao, con);
            }

            else
            {
                 return BANCO.DB_SatisfacaoPesquisa.excluiPesquisa(objPesquisaSatisfacao, con);
            }
        }

        public CLASSE.CL_SatisfacaoPesquisa buscaPesquisa(int codigo, string con)
        {
            return BANCO.DB_SatisfacaoPesquisa.buscaPesquisa(codigo, con);
        }
    }
}
