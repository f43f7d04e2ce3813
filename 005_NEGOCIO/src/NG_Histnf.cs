/*
 * Wraps DB_Histnf for history records. Lookups and listing pass straight through, while gravaHist
 * checks the record's code and then inserts, updates or deletes it according to a numeric mode.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Histnf
    {
        public CL_Histnf buscaHist(int cod, string con)
        {
            return DB_Histnf.buscaHist(cod, con);
        }         
        public List<CL_Histnf> listar(string con)
        {
            return DB_Histnf.listar(con);
        }
        public static int buscaCod(string con)
        {
            return DB_Histnf.buscaCod(con);
        }
        public static string gravaHist(CL_Histnf objHist, int altera, string con)
        {
            objHist = NG_Funcoes.AtribuirValorPadrao(objHist);
            // A code of zero or below is refused before any database call and returns the
            // fill-in-code message.
            if (objHist.his_cod > 0)
            {
                // Mode 0 inserts, 1 updates and 2 deletes; any other mode falls through to the
                // contact message without touching the database.
                if (altera == 0)
                {
                    return DB_Histnf.cadastraHistnf(objHist, con);
                }
                else if (altera == 1)
                {
                    return DB_Histnf.alteraHistnf(objHist, con);
                }
                else if (altera == 2)
                {
                    return DB_Histnf.excluiHistnf(objHist, con);
                }
                return "Entrar em contato com a dorlanex";
            }
            return "Preencher código";
        }
    }
}
