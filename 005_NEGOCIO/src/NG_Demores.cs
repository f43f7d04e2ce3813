/*
 * Saves, code lookup and single reads for Demores, all forwarded to the data layer after defaults
 * are filled on saves.
 */
using CLASSE;

namespace NEGOCIO
{
    public class NG_Demores
    {
        public static string gravaDemores(CL_Demores objDemores, int altera, string con)
        {
            objDemores = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Demores>(objDemores);
            // Any value other than 0 or 1 deletes. The flag itself is also passed down to each
            // data-layer call.
            switch (altera)
            {
                case 0:
                    return BANCO.DB_Demores.gravaDemores(objDemores, altera, con);

                case 1:
                    return BANCO.DB_Demores.alteraDemores(objDemores, altera, con);

                default:
                    return BANCO.DB_Demores.excluirDemores(objDemores, altera, con);
            }
        }

        public static int buscaCod(string con)
        {
            return BANCO.DB_Demores.buscaCod(con);
        }

        public CL_Demores buscaDemores(int codigo, string con)
        {
            return BANCO.DB_Demores.buscaDemores(codigo, con);
        }
    }
}
