using System;
using System.Collections.Generic;
using Npgsql;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Reads and writes the log of user actions in hist_usuario.
    /// </summary>
    public class DB_HistUsuario : Conexao
    {        
        public static NpgsqlConnection Conn {get; set;}

        /// <summary>
        /// Finds log entries whose description holds the code as a whole number: 5 finds "Pedido: 5"
        /// but not 15, 50 or 105.
        /// </summary>
        public static List<CLASSE.CL_HistUsuario> listarHistorico(int codigo, string tabela, string con)
        {
            //Desmontando a string de conexão
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); //Monta a conexão com o banco de dados
            //Construindo a string de com a conexão com o banco de dados
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string Sql = "SELECT * FROM hist_usuario WHERE h_descrica ~ @codigo";


            // Only the three known values of tabela add an h_arquivo filter. Any other value,
            // including null, returns matches from every source.
            if (tabela == "pedidos_mov")
            {
                Sql = Sql + " AND (h_arquivo='pedidos' or h_arquivo='mov_creditos')";
            }
            else if (tabela == "pedidos")
            {
                Sql = Sql + " AND h_arquivo='pedidos'";
            }
            else if (tabela == "mov_creditos") {
                Sql = Sql + " AND h_arquivo='mov_creditos'";
            }




            Sql = Sql + " ORDER BY h_id";
            List<CLASSE.CL_HistUsuario> Lista = new List<CLASSE.CL_HistUsuario>();

            NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
            // The pattern goes into the parameter value, not the SQL, so the code is still bound
            // as a parameter; no digit may stand next to it.
            cmd.Parameters.AddWithValue("codigo", "(^|[^0-9])" + codigo + "([^0-9]|$)");
            // No @tabela placeholder appears in the SQL, so this value has no effect on the query.
            // The filter above is built into the SQL text itself.
            cmd.Parameters.AddWithValue("tabela", tabela);


            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader();

                if (Reader.HasRows) //Se a lista tiver registros
                {
                    while (Reader.Read())
                    {
                        CLASSE.CL_HistUsuario objHistUsuario = new CLASSE.CL_HistUsuario(Reader);
                        Lista.Add(objHistUsuario);
                    }
                    Reader.Close();
                    return Lista;
                }
                else
                {
                    return Lista;
                }

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());

                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }



        /// <summary>
        /// h_id is not in the insert column list, so its value must come from the database.
        /// </summary>
        public static string gravaHistUsuario(CLASSE.CL_HistUsuario objHistUsuario, string con)
        {
            //Desmontando a string de conexão
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); //Monta a conexão com o banco de dados
            //Construindo a string de com a conexão com o banco de dados
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                //Construindo o comando SQL
                string Sql = "INSERT INTO hist_usuario (h_data, h_arquivo, h_usuario, h_descrica, h_docum"
                + ")VALUES (@h_data, @h_arquivo, @h_usuario, @h_descrica, @h_docum)";

                NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
                cmd.Parameters.AddWithValue("h_data", objHistUsuario.h_data);
                cmd.Parameters.AddWithValue("h_arquivo", objHistUsuario.h_arquivo);
                cmd.Parameters.AddWithValue("h_usuario", objHistUsuario.h_usuario);
                cmd.Parameters.AddWithValue("h_descrica", objHistUsuario.h_descrica);
                cmd.Parameters.AddWithValue("h_docum", objHistUsuario.h_docum);

                // A failure returns the exception text instead of "OK".
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }


        }

        /// <summary>
        /// Next h_id = highest + 1. With 250 entries ending at id 250 it returns 251. An empty
        /// table gives 1 and an error gives 0. Concurrent writes can make this number out of date.
        /// </summary>
        public static int buscaCod(string con)
        {
            //Desmontando a string de conexão
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); //Monta a conexão com o banco de dados
            //Construindo a string de com a conexão com o banco de dados
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            //Construindo o comando SQL
            string Sql = "SELECT h_id FROM hist_usuario ORDER BY h_id DESC LIMIT 1";

            NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader();

                if (Reader.HasRows)
                {
                    if (Reader.Read())
                    {
                        return Convert.ToInt32(Reader["h_id"]) + 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }


        }
    }
}
