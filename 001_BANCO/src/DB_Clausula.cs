/*
 * Reads and writes rows of the clausula table, mapping each row to CL_Clausula, with c_id as the
 * key for update, delete and single-row lookup. Each method hands con to
 * DB_Funcoes.DesmontaConexao, rebuilds Conexao.CONEXAO with Conexao.montaDAO, opens a new
 * connection stored in the static Conn and closes it in finally. Errors are logged through
 * DB_Funcoes.gravaErro and returned as null, 0 or the exception text rather than thrown.
 */
using System;
using Npgsql;
using System.Collections.Generic;
using CLASSE;

namespace BANCO
{
    public class DB_Clausula : Conexao
    {
        /// <summary>
        /// Shared by every method of the class and replaced at the start of each call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        //BUSCAR ULTIMO CÓDIGO
        public static int buscaCod(string con)
        {
            // Returns the highest c_id plus one, so 7 becomes 8; an empty table gives 1 and a
            // logged failure gives 0. gravaClausula does not send c_id, so a new row's c_id is not
            // taken from this method.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT c_id FROM clausula ORDER BY c_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["c_id"]) + 1;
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
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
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
        public static List<CL_Clausula> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Sorted by clause, then paragraph, so the paragraphs of one clause come out together
            // and in order.
            string sql_select = "SELECT * FROM clausula ORDER BY c_clausula, c_paragrafo";
            List<CL_Clausula> itens = new List<CL_Clausula>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql_select, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();
                // An empty list means no rows; null means the query failed and was logged.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        itens.Add(new CL_Clausula(dr));
                    }
                    dr.Close();
                    return itens;
                }
                else
                {
                    return itens;
                }

            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
        public static string gravaClausula(CL_Clausula objClausula, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                // c_id is left out of the column list, so the new row's c_id comes from the table
                // definition and is not handed back to the caller, who gets only "OK".
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO clausula (c_clausula, c_paragrafo, c_descricao) VALUES (@c_clausula, @c_paragrafo, @c_descricao)", Conn);
                cmd.Parameters.AddWithValue("c_clausula", objClausula.c_clausula);
                cmd.Parameters.AddWithValue("c_paragrafo", objClausula.c_paragrafo);
                cmd.Parameters.AddWithValue("c_descricao", objClausula.c_descricao);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
        public static string alteraClausula(CL_Clausula objClausula, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                // Rewrites clause, paragraph and description of the row with the object's c_id;
                // when no row has that c_id nothing changes and the method still returns "OK",
                // because the affected-row count is not read.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE clausula SET c_clausula=@c_clausula, c_paragrafo=@c_paragrafo, c_descricao=@c_descricao WHERE c_id=@c_id", Conn);
                cmd.Parameters.AddWithValue("c_id", objClausula.c_id);
                cmd.Parameters.AddWithValue("c_clausula", objClausula.c_clausula);
                cmd.Parameters.AddWithValue("c_paragrafo", objClausula.c_paragrafo);
                cmd.Parameters.AddWithValue("c_descricao", objClausula.c_descricao);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();

            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
        //**************************************EXCLUIR CLAUSULA
        public static string excluiClausula(CL_Clausula objClausula, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                // Only the object's c_id is used; as with the update, a missing row still gives
                // "OK".
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM clausula WHERE c_id=@c_id", Conn);
                cmd.Parameters.AddWithValue("c_id", objClausula.c_id);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();

            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
        public static CL_Clausula buscaClausula(int c_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Returns the first row read for c_id, or null when none matches or the query throws.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM clausula WHERE c_id=@c_id", Conn);
            cmd.Parameters.AddWithValue("c_id", c_id);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Clausula(dr);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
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
