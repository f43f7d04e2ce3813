/*
 * Wrapper for CL_Raca records over BANCO.DB_Raca. listar passes tipo, nome and the limit and
 * offset paging values straight through. cadastraRaca runs the object through
 * NG_Funcoes.AtribuirValorPadrao and then picks the write from altera.
 */
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Raca
    {
        public List<CLASSE.CL_Raca> listar(string tipo, string nome,int limit, int offset, string con)
        {
            return BANCO.DB_Raca.listar(tipo,nome,limit,offset,con);
        }

        public CLASSE.CL_Raca buscaRaca(int id,string con)
        {
            return BANCO.DB_Raca.buscaRaca(id,con);
        }

        /// <summary>
        /// 0 calls cadastrarRaca and 1 calls alterarRaca. Any other value falls to excluirRaca, so
        /// an unexpected altera such as 5 reaches the delete.
        /// </summary>
        public static string cadastraRaca(CLASSE.CL_Raca objRaca, int altera, string con)
        {
            objRaca = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Raca>(objRaca);

            if (altera == 0)
            {
                return BANCO.DB_Raca.cadastrarRaca(objRaca, con);
            }
            else if (altera == 1)
            {
                return BANCO.DB_Raca.alterarRaca(objRaca, con);
            }
            else
            {
                return BANCO.DB_Raca.excluirRaca(objRaca, con);
            }
        }

        public static int buscaCod(string con)
        {
            return BANCO.DB_Raca.buscaCod(con);
        }
    }
}
