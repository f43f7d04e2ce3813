/*
 * Business-layer wrapper over DB_EstAdicionais for CL_EstAdicionais records: lookups, listing and
 * next-code requests pass straight through, and saves are routed by an operation code.
 */
using CLASSE;
using System.Collections.Generic;
using BANCO;

namespace NEGOCIO
{
    public class NG_EstAdicionais
    {
        public static int buscaCod(string con)
        {
            return DB_EstAdicionais.buscaCod(con);
        }
        public List<CL_EstAdicionais> listar(string con, string est_cod)
        {
            return DB_EstAdicionais.listar(con, est_cod);
        }
        public static string gravaEstAdic(CL_EstAdicionais objEstAdic, int altera, string con)
        {
            // Default values are applied before dispatch. After that, altera 0 inserts, 1 updates,
            // and every other value, such as 2 or -1, deletes. The database layer's message string
            // is returned unchanged.
            objEstAdic = NG_Funcoes.AtribuirValorPadrao(objEstAdic) as CL_EstAdicionais;
            if (altera == 0)
            {
                return DB_EstAdicionais.cadastraEstAdic(objEstAdic, con);

            }
            else if (altera == 1)
            {
                return DB_EstAdicionais.alteraEstAdic(objEstAdic, con);

            }
            else
            {
                return DB_EstAdicionais.excluiEstAdic(objEstAdic, con);
            }

        }


        public CL_EstAdicionais buscaEstAdic(int codigo, string con)
        {
            return DB_EstAdicionais.buscaEstAdic(codigo, con);
        }
    }
}
