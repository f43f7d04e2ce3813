/*
 * Lists Democta rows by search text, code and line, and saves or deletes them through the data
 * layer after filling defaults.
 */
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Democta
    {
        public List<CL_Democta> listar(string pesquisa, int d_cod, int d_linha, string con)
        {
            return BANCO.DB_Democta.listar(pesquisa, d_cod, d_linha, con);
        }

        public static string gravaDemocta(CL_Democta objDemocta, int altera, string con)
        {
            objDemocta = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Democta>(objDemocta);
            // 0 saves and 2 deletes; any other value, including 1, skips the data layer and
            // returns "OK".
            switch (altera)
            {
                case 0:
                    return BANCO.DB_Democta.gravaDemocta(objDemocta, con);

                case 2:
                    return BANCO.DB_Democta.excluiDemocta(objDemocta, con);
            }
            return "OK";
        }
    }
}
