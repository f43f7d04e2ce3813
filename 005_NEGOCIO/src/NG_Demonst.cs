/*
 * Forwards code lookups, single reads and filtered lists to the data layer. gravaDemonst fills
 * defaults and then saves, updates or deletes.
 */
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Demonst
    {
        public static int buscaCod(int dm_cod, string con)
        {
            return BANCO.DB_Demonst.buscaCod(dm_cod, con);
        }

        public static string gravaDemonst(CL_Demonst objDemonst, int altera, string con)
        {
            objDemonst = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Demonst>(objDemonst);
            // 0 saves and 1 updates; every other value, not just 2, deletes the record.
            switch (altera)
            {
                case 0:
                    return BANCO.DB_Demonst.gravaDemonst(objDemonst, con);

                case 1:
                    return BANCO.DB_Demonst.alteraDemonst(objDemonst, con);

                default:
                    return BANCO.DB_Demonst.excluiDemonst(objDemonst, con);
            }
        }

        public CL_Demonst buscaDemonst(int codigo, string con)
        {
            return BANCO.DB_Demonst.buscaDemonst(codigo, con);
        }

        public List<CL_Demonst> listar(string pesquisa, int d_cod, string con)
        {
            return BANCO.DB_Demonst.listar(pesquisa, d_cod, con);
        }
    }
}
