/*
 * Looks up a token, or a token paired with a ws value, through DB_Tokens; neither call takes a
 * connection string.
 */
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_Tokens
    {
        public CL_Tokens buscaToken(string token)
        {
            return DB_Tokens.buscaToken(token);        
        }

        public CL_TokenWS buscaTokenWs(string token, string ws)
        {
            return DB_Tokens.buscaTokenWs(token, ws);
        }
    }
}
