/*
 * Handles CL_PartHistorico entries through DB_PartHistorico. It lists by client, date range and a
 * garantia string, gets the next code, fetches one entry by lcto, and writes through
 * gravaPartHistorico after NG_Funcoes.AtribuirValorPadrao.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_PartHistorico
    {
        public List<CL_PartHistorico> listaPartHistorico(int clicod, DateTime dataI, DateTime dataF, String garantia, String con)
        {
            return DB_PartHistorico.listaPartHistorico(clicod,dataI,dataF,garantia,con);
        }

        public static int buscaCod(string con)
        {
            return DB_PartHistorico.buscaCod(con);
        }

        public static String gravaPartHistorico(CL_PartHistorico objPartHistorico, int altera, string con)
        {
            objPartHistorico = NG_Funcoes.AtribuirValorPadrao(objPartHistorico);
            // altera 0 inserts, 1 updates and 2 deletes. Any other value, such as 3, returns a
            // fixed message with no database call.
            if (altera == 0)
            {
                return DB_PartHistorico.gravaPartHistorico(objPartHistorico, con);
            }
            else if (altera == 1)
            {
                // The database method is named alterPartHistorico, without the final "a" used by
                // the other update methods.
                return DB_PartHistorico.alterPartHistorico(objPartHistorico, con);
            }
            else if (altera == 2)
            {
                return DB_PartHistorico.excluiPartHistorico(objPartHistorico, con);
            }
            else return "Entrar em contato com a valdora";
        }

        public CL_PartHistorico buscaLctoPartHistorico(int lcto, string con)
        {
            return DB_PartHistorico.buscaLctoPartHistorico(lcto,con);
        }
    }
}
