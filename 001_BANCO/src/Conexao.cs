/*
 * Keeps the database server, port, user, password and name in static fields shared by every
 * subclass, and joins them into an Npgsql connection string.
 */
namespace BANCO
{
    public class Conexao
    {
        public static string SERVER = "";
        public static string USER = "";
        public static string SENHA = "";
        public static string BANCODADOS = "";
        public static string PORTA = "";
        public static string CONEXAO = "";

        protected static string montaDAO(string CONEXAO)
        {
            return CONEXAO = "Server=" + SERVER + ";Port="+ PORTA+ ";User Id=" + USER + ";Password=" + SENHA + ";Database=" + BANCODADOS + ";Keepalive=60";
        }
    }
}
