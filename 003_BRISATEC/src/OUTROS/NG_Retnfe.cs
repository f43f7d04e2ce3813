/*
 * Forwards retnfe requests to DB_Retnfe: next code, load by id, and insert, update or delete
 * chosen by a mode flag.
 */
using CLASSE;
using BANCO;

namespace BRISATEC.OUTROS
{
    public class NG_Retnfe
    {
        public NG_Retnfe() { }

        //Métodos(s)
        internal static int buscaCod()
            { return DB_Retnfe.buscaCodigo(); }

        internal CL_Retnfe buscaRetnfe(int id)
            { return DB_Retnfe.buscaRetnfe(id); }

        /// <summary>
        /// Mode 0 inserts, 1 updates and 2 deletes; any other value returns a fixed message without
        /// a database call.
        /// </summary>
        internal static string gravaRetnfe(CL_Retnfe objRetnfe, int altera)
        {
            // Ids of zero or less are refused before the mode is read.
            if (objRetnfe.r_id > 0)
            {
                if (altera == 0) return DB_Retnfe.cadastraRetnfe(objRetnfe);
                else if (altera == 1) return DB_Retnfe.alteraRetnfe(objRetnfe);
                else if (altera == 2) return DB_Retnfe.excluiRetnfe(objRetnfe);
                else return "ENTRAR EM CONTATO COM A DORLANEX";
            }
            else return "PREENCHER CÓDIGO";
        }
    }
}
