/*
 * Wrapper for CL_Reparo over BANCO.DB_Reparo. buscaCodigo and gravaReparo are static, and
 * buscaReparo and listar are instance methods. Each returns the data layer's result unchanged.
 */
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Reparo
    {
        public static int buscaCodigo(string con)
        {
            return BANCO.DB_Reparo.buscaCodigo(con);
        }
        
        public CLASSE.CL_Reparo buscaReparo(int r_cod, string con)
        {
            return BANCO.DB_Reparo.buscaReparo(r_cod, con);
        }

        public List<CLASSE.CL_Reparo> listar(string reparo, string con)
        {
            return BANCO.DB_Reparo.listar(reparo, con);
        }

        /// <summary>
        /// altera 0 inserts and 1 updates. Any other value reaches excluiReparo, because the last
        /// branch has no test.
        /// </summary>
        public static string gravaReparo(CLASSE.CL_Reparo objReparo, int altera, string con)
        {
            objReparo = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Reparo>(objReparo);

            if (altera == 0)
            {
                return BANCO.DB_Reparo.gravaReparo(objReparo, con);
            }

            else if (altera == 1)
            {
                return BANCO.DB_Reparo.alteraReparo(objReparo, con);
            }

            else
            {
                return BANCO.DB_Reparo.excluiReparo(objReparo, con);
            }
        }
    }
}
