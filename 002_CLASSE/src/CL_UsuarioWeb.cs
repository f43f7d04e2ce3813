using Npgsql;

namespace CLASSE
{
    /// <summary>
    /// Maps one row of usuarioWeb, a user registered for the app. u_aprovado is kept as a
    /// one-character string, not a bool, so callers compare it as text.
    /// </summary>
    public class CL_UsuarioWeb
    {
        /*  TABELA: USUARIOWEB - CADASTRO DE USUÁRIOS PARA O APP
            CREATE TABLE usuarioWeb (
                u_id INTEGER NOT NULL PRIMARY KEY,
                u_nome VARCHAR(50) NOT NULL,
                u_email VARCHAR(50) NOT NULL,
                u_senha VARCHAR(20) NOT NULL,
                u_fone VARCHAR(15) DEFAULT '',
                u_cnpj VARCHAR(18) DEFAULT '',
                u_aprovado VARCHAR(1) NOT NULL DEFAULT 0
            )
        */
        public int u_id { get; set; }
        public string u_nome { get; set; }
        public string u_email { get; set; }
        /// <summary>
        /// u_senha holds whatever text the column stores, and it is trimmed like every other field.
        /// Any comparison against it must trim its input the same way.
        /// </summary>
        public string u_senha { get; set; }
        public string u_fone { get; set; }
        public string u_cnpj { get; set; }
        public string u_aprovado { get; set; }

        //Mapenado dados banco local
        public CL_UsuarioWeb(NpgsqlDataReader dr)
        {
            // u_id is the primary key, but a NULL would still load as 0.
            u_id = dr["u_id"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["u_id"]);
            u_nome = dr["u_nome"].ToString().Trim();
            u_email = dr["u_email"].ToString().Trim();
            u_senha = dr["u_senha"].ToString().Trim();
            // u_fone and u_cnpj default to '' in the table, and a NULL also becomes "", so empty
            // means either case.
            u_fone = dr["u_fone"].ToString().Trim();
            u_cnpj = dr["u_cnpj"].ToString().Trim();
            u_aprovado = dr["u_aprovado"].ToString().Trim();
        }
        public CL_UsuarioWeb()
        {
        }

    }
}
