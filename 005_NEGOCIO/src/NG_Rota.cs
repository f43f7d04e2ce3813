/*
 * Wrapper for CL_Rota over BANCO.DB_Rota. buscaCod and gravaRota are static, and listar, filtered
 * by a descricao string, and buscaRota are instance methods. Results come back unchanged from the
 * data layer.
 */
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Rota
    {
        public static int buscaCod(string con)
        {
            return BANCO.DB_Rota.buscaCod(con);
        }

        public List<CLASSE.CL_Rota> listar(string descricao, string con)
        {
            return BANCO.DB_Rota.listar(descricao, con);
        }

        public CLASSE.CL_Rota buscaRota(int r_id, string con)
        {
            return BANCO.DB_Rota.buscaRota(r_id, con);
        }

        /// <summary>
        /// The object goes through AtribuirValorPadrao first. Only altera 2 deletes. Values other
        /// than 0, 1 and 2 return the fixed text "Erro" rather than falling through to a delete.
        /// </summary>
        public static string gravaRota(CLASSE.CL_Rota objRota, int altera, string con)
        {
            objRota = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Rota>(objRota);

            if (altera == 0)
            {
                return BANCO.DB_Rota.cadastraRota(objRota, con);
            }
            else if (altera == 1)
            {
                return BANCO.DB_Rota.alteraRota(objRota, con);
            }
            else if (altera == 2)
            {
                return BANCO.DB_Rota.excluiRota(objRota, con);
            }
            else
            {
                return "Erro";
            }
        }
    }
}
