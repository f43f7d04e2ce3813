/*
 * Manages clause records through DB_Clausula: lookup by id, a full list, and normalised writes.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Clausula
    {
        public static int buscaCod(string con) { return DB_Clausula.buscaCod(con); }

        public List<CL_Clausula> listar(string con) { return DB_Clausula.listar(con); }

        /// <summary>
        /// altera 0 inserts, 1 updates and 2 deletes. Any other value returns "ERRO" without
        /// calling the database.
        /// </summary>
        public static string gravaClausula(CL_Clausula objClausula, int altera, string con)
        {
            objClausula = NG_Funcoes.AtribuirValorPadrao(objClausula);

            if (altera == 0) { return DB_Clausula.gravaClausula(objClausula, con); }
            if (altera == 1) { return DB_Clausula.alteraClausula(objClausula, con); }
            if (altera == 2) { return DB_Clausula.excluiClausula(objClausula, con); }
            return "ERRO";
        }

        public CL_Clausula buscaClausula(int c_id, string con) { return DB_Clausula.buscaClausula(c_id, con); }

    }
}
