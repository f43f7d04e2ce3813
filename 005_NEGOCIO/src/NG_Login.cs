/*
 * Forwards login validation and terminal updates unchanged to DB_Login; no argument is checked or
 * altered here, and each result comes straight from the data layer.
 */
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Login
    {
        public CL_Dalbetor validaLogin(CL_Login objLogin)
        {
            return DB_Login.validaLogin(objLogin);
        }
        public static string atualizaTerminal(string computador, string terminal, string u_email)
        {
            return DB_Login.atualizaTerminal(computador, terminal, u_email);
        }
        public CL_Dalbetor validaLoginDorlanex(CL_Dalbetor objDalbetor, int conexao)
        {
            return DB_Login.validaLoginDorlanex(objDalbetor, conexao);
        }
    }
}
