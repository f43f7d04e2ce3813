/*
 * Wrapper for CL_Revistas over BANCO.DB_Revistas. buscaCod and gravaRevistas are static, and
 * listar and buscaRevistas need an instance. Writes are guarded on r_id and dispatched on altera,
 * with fixed text returned when a guard fails.
 */
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Revistas
    {
        public static int buscaCod(string con)
        {
            return BANCO.DB_Revistas.buscaCod(con);
        }

        public List<CLASSE.CL_Revistas> listar(string con)
        {
            return BANCO.DB_Revistas.listar(con);
        }

        public static string gravaRevistas(CLASSE.CL_Revistas objRevistas, int altera, string con)
        {
            objRevistas = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Revistas>(objRevistas);

            // This check runs on the object returned by AtribuirValorPadrao. An r_id of 0 or below
            // returns a fixed message for every altera, with no database call.
            if (objRevistas.r_id > 0)
            {
                // altera 0 inserts, 1 updates and 2 deletes. Any other value, such as -1 or 3,
                // returns a fixed message and writes nothing.
                if (altera == 0)
                {
                    return BANCO.DB_Revistas.cadastraRevistas(objRevistas, con);
                }
                else if (altera == 1)
                {
                    return BANCO.DB_Revistas.alteraRevistas(objRevistas, con);
                }
                else if (altera == 2)
                {
                    return BANCO.DB_Revistas.excluiRevistas(objRevistas, con);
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

        public CLASSE.CL_Revistas buscaRevistas(int r_id, string con)
        {
            return BANCO.DB_Revistas.buscaRevistas(r_id, con);
        }
    }
}
