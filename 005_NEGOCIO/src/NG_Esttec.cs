/*
 * Forwards CL_Esttec lookups by code, group and subgroup to DB_Esttec, and routes saves by an
 * operation code.
 */
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_Esttec
    {
        public CL_Esttec buscaEsttec(string est_cod, int est_ngrupo, int est_nsgrup, string con)
        {
            return DB_Esttec.buscaEsttec(est_cod, est_ngrupo, est_nsgrup, con);
        }
        public static string gravaEsttec(CL_Esttec objEsttec, int altera, string con)
        {
            objEsttec = NG_Funcoes.AtribuirValorPadrao(objEsttec) as CL_Esttec;

            // After defaults are applied, 0 inserts, 1 updates and any other altera value deletes.
            // The database layer's message is returned.
            if (altera == 0)
            {
                return DB_Esttec.cadEsttec(objEsttec, con);
            }
            else if (altera == 1)
            {
                return DB_Esttec.alteraEsttec(objEsttec, con);
            }
            else
            {
                return DB_Esttec.excluiEsttec(objEsttec, con);
            }

        }



    }
}
