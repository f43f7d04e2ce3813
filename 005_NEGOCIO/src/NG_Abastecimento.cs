/*
 * Entry point for Abastecimento records. A save fills default values and then goes to
 * DB_Abastecimento. A listing filtered by date range, tipo, est_cod and bico is handed straight to
 * the database layer with the caller's connection string.
 */
using System;
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Abastecimento
    {
        public static string gravaAbastecimento(CL_Abastecimento objAbastecimento, int altera, string con)
        {
            objAbastecimento = NG_Funcoes.AtribuirValorPadrao<CL_Abastecimento>(objAbastecimento);

            // Only altera 0 inserts. Any other altera value returns null without reaching the
            // database, even though defaults were already applied.
            if (altera == 0)
                return DB_Abastecimento.gravaAbastecimento(objAbastecimento, con);
            return null;
        }

        public List<CL_Abastecimento> listarAbastecimentos(DateTime dataI, DateTime dataF, string tipo, string est_cod, int bico, string con)
        {
            return DB_Abastecimento.listarAbastecimentos(dataI, dataF, tipo, est_cod, bico, con);
        }
    }
}
