/*
 * Checks for a web user by email and cnpj, and registers a new one after passing it through
 * NG_Funcoes.AtribuirValorPadrao. Both calls are delegated to DB_UsuarioWeb.
 */
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_UsuarioWeb
    {
        public CL_UsuarioWeb verificaUsuario(string email, string cnpj, string con) 
        {
            return DB_UsuarioWeb.verificaUsuario(email, cnpj, con);
        }

        public static string cadastraUsuario(CL_UsuarioWeb objUsuarioWeb, string con)
        {
            objUsuarioWeb = NG_Funcoes.AtribuirValorPadrao<CL_UsuarioWeb>(objUsuarioWeb);

            return DB_UsuarioWeb.cadastraUsuario(objUsuarioWeb, con);        
        }
    }
}
