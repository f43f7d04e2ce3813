/*
 * Business layer for development records: lookup, next code and listing pass straight to
 * DB_Empreendimento, and one save entry point routes insert, update or delete.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Empreendimento
    {
        public CL_Empreendimento buscaEmpreendimento(int emp_id, string con)
        {
            return DB_Empreendimento.buscaEmpreendimento(emp_id, con);
        }

        public static int buscaCod(string con)
        {
            return DB_Empreendimento.buscaCod(con);
        }

        public List<CL_Empreendimento> listar(string con)
        {
            return DB_Empreendimento.listar(con);
        }

        /// <summary>
        /// altera selects the operation: 0 inserts, 1 updates, 2 deletes; any other value skips the
        /// database and returns a fixed contact message.
        /// </summary>
        public static string gravaEmpreendimento(CL_Empreendimento objEmpreendimento, int altera,string con)
        {
            // Defaults are applied before every branch, including delete.
            objEmpreendimento = NG_Funcoes.AtribuirValorPadrao(objEmpreendimento);
            if (altera == 0)
            {
                return DB_Empreendimento.cadastraEmpreendimento(objEmpreendimento, con);
            }
            else if (altera == 1)
            {
                return DB_Empreendimento.alteraEmpreendimento(objEmpreendimento, con);
            }
            else if (altera == 2)
            {
                return DB_Empreendimento.excluiEmpreendimento(objEmpreendimento, con);
            }

            return "Entrar em contato com a SOFTVALE";
        }
    }
}
