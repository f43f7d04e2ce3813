/*
 * Business layer for CL_PlugProdutosVenda. buscaProximoId and the lookups forward straight to
 * DB_PlugProdutosVenda. gravaProdutosVenda normalizes the object, requires a positive p_id, and
 * picks insert, update or delete from altera.
 */
using BANCO;
using CLASSE;
using CLASSE.Plug4Market;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_PlugProdutosVenda
    {
        public static int buscaProximoId(string con)
        {
            return DB_PlugProdutosVenda.buscaProximoId(con);
        }

        public CL_PlugProdutosVenda buscaProdutoVenda(int id, string con)
        {
            return DB_PlugProdutosVenda.buscaProdutoVenda(id, con);
        }

        /// <summary>
        /// Uses the same dispatch as the other Plug writers. p_id must be above zero: p_id 0 with
        /// altera 1 returns "PREENCHER CÓDIGO" and nothing is updated. altera 0, 1 and 2 call
        /// cadastra, altera and exclui respectively, and any other code returns the fixed contact
        /// message.
        /// </summary>
        public static string gravaProdutosVenda(CL_PlugProdutosVenda objPlugProdutosVenda, int altera, string con)
        {
            objPlugProdutosVenda = NG_Funcoes.AtribuirValorPadrao(objPlugProdutosVenda);
            if (objPlugProdutosVenda.p_id > 0)
            {
                if (altera == 0)
                {
                    return DB_PlugProdutosVenda.cadastraPlugProdutosVenda(objPlugProdutosVenda, con);
                }
                else if (altera == 1)
                {
                    return DB_PlugProdutosVenda.alteraPlugProdutosVenda(objPlugProdutosVenda, con);
                }
                else if (altera == 2)
                {
                    return DB_PlugProdutosVenda.excluiPlugProdutosVenda(objPlugProdutosVenda, con);
                }
                else
                {
                    return "ENTRAR EM CONTATO COM A ZENTRIX";
                }
            }
            else
            {
                return "PREENCHER CÓDIGO";
            }
        }

        /// <summary>
        /// estcod is forwarded as the only filter.
        /// </summary>
        public List<CL_PlugProdutosVenda> listarProdutosVenda(string estcod, string con)
        {
            return DB_PlugProdutosVenda.listarProdutosVenda(estcod, con);
        }
    }
}
