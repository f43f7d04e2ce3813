/*
 * Wrapper for CL_Regiao over BANCO.DB_Regiao, with a guard on writes. listar has two overloads,
 * one taking only con and one also taking a pesquisa string. buscaCod and gravaRegiao are static;
 * the rest need an instance.
 */
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Regiao
    {
        public List<CLASSE.CL_Regiao> listar(string con)
        {
            return BANCO.DB_Regiao.listar(con);
        }

        public static int buscaCod(string con)
        {
            return BANCO.DB_Regiao.buscaCod(con);
        }

        public CLASSE.CL_Regiao buscaRegiao(int r_codigo, string con)
        {
            return BANCO.DB_Regiao.buscaRegiao(r_codigo, con);
        }

        public static string gravaRegiao(CLASSE.CL_Regiao objRegiao, int altera, string con)
        {
            objRegiao = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Regiao>(objRegiao);

            // This check runs on the object returned by AtribuirValorPadrao. If r_codigo is 0 or
            // below, a fixed message is returned for every altera and the database is not touched.
            if (objRegiao.r_codigo > 0)
            {
                // altera 0, 1 and 2 map to insert, update and delete. Any other value, such as 3,
                // returns a fixed message and writes nothing.
                if (altera == 0)
                {
                    return BANCO.DB_Regiao.cadastraRegiao(objRegiao, con);
                }
                else if (altera == 1)
                {
                    return BANCO.DB_Regiao.alteraRegiao(objRegiao, con);
                }
                else if (altera == 2)
                {
                    return BANCO.DB_Regiao.excluiRegiao(objRegiao, con);
                }
                else
                {
                    return "ENTRAR EM CONTATO COM A DORLANEX";
                }
            }
            else
            {
                return "PREENCHER CÓDIGO";
            }
        }

        public List<CLASSE.CL_Regiao> listar(string pesquisa, string con)
        {
            return BANCO.DB_Regiao.listar(pesquisa, con);
        }
    }
}
