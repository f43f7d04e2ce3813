/*
 * Thin business layer for the accounting company record: reads pass straight to DB_Empctb, and
 * updates first fill default values.
 */
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Empctb
    {
        public CL_Empctb buscaEmpctb(string con)
        {
            return DB_Empctb.buscaEmpctb(con);
        }

        public static string alteraEmpctb(CL_Empctb objEmpctb, string con)
        {
            // Defaults are applied to the returned object before the update goes to the database.
            objEmpctb = NG_Funcoes.AtribuirValorPadrao(objEmpctb);
            return DB_Empctb.alteraEmpctb(objEmpctb, con);
        }


    }
}
