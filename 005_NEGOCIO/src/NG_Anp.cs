/*
 * Forwards Anp operations to DB_Anp: fetch by code string and listing by codigo and descricao. A
 * save fills defaults, then inserts for altera 0, updates for 1, and deletes for any other value.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Anp
    {
        public CL_Anp buscaAnp(string anp, string con)
        {
            return DB_Anp.buscaAnp(anp, con);
        }

        public List<CL_Anp> listar(string codigo, string descricao, string con)
        {
            return DB_Anp.listar(codigo, descricao, con);
        }

        public static string gravaAnp(CL_Anp objAnp, int altera, string con)
        {
            objAnp = NG_Funcoes.AtribuirValorPadrao<CL_Anp>(objAnp);

            if (altera == 0)
                return DB_Anp.gravaAnp(objAnp, con);
            else if(altera == 1)
                return DB_Anp.alteraAnp(objAnp, con);
            else
                return DB_Anp.excluiAnp(objAnp, con);
        }
    }
}
