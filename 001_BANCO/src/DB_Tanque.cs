/*
 * Reads, inserts, updates and deletes rows of the tanque table. Writes and buscaMovTanque find a
 * row by the triple t_tanque, t_estcod and t_data, while buscaTanque matches on t_tanque alone.
 * Each method rebuilds Conexao.CONEXAO from the caller's connection text, stores a new connection
 * in the static Conn, runs one statement without a transaction and closes the connection in
 * finally. Reads return null both for not found and for errors. Writes return "OK" or the
 * exception text.
 */
using System;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_Tanque : Conexao
    {
        /// <summary>
        /// Replaced on every call; each method opens and closes it within that same call.
        /// </summary>
        private static NpgsqlConnection conn;
        public static NpgsqlConnection Conn
        {
            get { return DB_Tanque.conn; }
            set { DB_Tanque.conn = value; }
        }

        /// <summary>
        /// Only the tank number is matched. If several rows share it, for example different dates
        /// or product codes, the query has no ORDER BY, so the database decides which row is read
        /// first and returned.
        /// </summary>
        public static CL_Tanque buscaTanque(int ntanque, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand comand = new NpgsqlCommand("SELECT * FROM tanque WHERE t_tanque=@t_tanque", Conn);

            comand.Parameters.AddWithValue("t_tanque", ntanque);

            try
            {
                Conn.Open();
                NpgsqlDataReader Res = comand.ExecuteReader();

                // A null result means either no row or a logged error; the caller cannot tell
                // which from the value.
                if (Res.HasRows)
                {
                    if (Res.Read())
                    {
                        return new CL_Tanque(Res);
                    }
                    else
                    {
                        return null;
                    }
                }
                else//SE NAO ENCONTRAR
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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

        /// <summary>
        /// Deletes by the full key of tank, product code and date; the object's other fields are
        /// not read.
        /// </summary>
        public static String excluiTanque(CL_Tanque objTanque, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                String sql = "DELETE FROM tanque WHERE t_tanque=@t_tanque and t_estcod=@t_estcod and t_data=@t_data";
                NpgsqlCommand comand = new NpgsqlCommand(sql, Conn);

                comand.Parameters.AddWithValue("t_tanque", objTanque.t_tanque);
                comand.Parameters.AddWithValue("t_estcod", objTanque.t_estcod);
                comand.Parameters.AddWithValue("t_data", objTanque.t_data);

                // The scalar result is discarded, so "OK" is returned even when no row matched the
                // key.
                comand.ExecuteScalar();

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

        /// <summary>
        /// Only the measurement columns change. t_tanque, t_estcod and t_data find the row and are
        /// never rewritten, so moving a reading to another date or product takes a delete and an
        /// insert.
        /// </summary>
        public static String alteraTanque(CL_Tanque objTanque, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                String sql = "UPDATE tanque SET t_abertura=@t_abertura, t_entrada=@t_entrada, t_disponi=@t_disponi"
                            + ", t_saida=@t_saida, t_escrit=@t_escrit, t_perda=@t_perda, t_ganho=@t_ganho"
                            + ", t_fechafis=@t_fechafis WHERE t_tanque=@t_tanque and t_estcod=@t_estcod and t_data=@t_data";
                NpgsqlCommand comand = new NpgsqlCommand(sql, Conn);

                comand.Parameters.AddWithValue("t_tanque", objTanque.t_tanque);
                comand.Parameters.AddWithValue("t_estcod", objTanque.t_estcod);
                comand.Parameters.AddWithValue("t_abertura", objTanque.t_abertura);
                comand.Parameters.AddWithValue("t_entrada", objTanque.t_entrada);
                comand.Parameters.AddWithValue("t_disponi", objTanque.t_disponi);
                comand.Parameters.AddWithValue("t_saida", objTanque.t_saida);
                comand.Parameters.AddWithValue("t_escrit", objTanque.t_escrit);
                comand.Parameters.AddWithValue("t_perda", objTanque.t_perda);
                comand.Parameters.AddWithValue("t_ganho", objTanque.t_ganho);
                comand.Parameters.AddWithValue("t_fechafis", objTanque.t_fechafis);
                comand.Parameters.AddWithValue("t_data", objTanque.t_data);

                // An update that matches zero rows still returns "OK", so the result does not show
                // whether the row existed.
                comand.ExecuteScalar();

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

        /// <summary>
        /// Inserts one row with all eleven columns. Any database error, including one from Open,
        /// comes back as the returned exception text rather than as a thrown exception.
        /// </summary>
        public static String gravaTanque(CL_Tanque objTanque, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                String sql = "INSERT INTO tanque (t_tanque, t_estcod, t_abertura, t_entrada, t_disponi, t_saida, t_escrit"
                    +", t_perda, t_ganho, t_fechafis, t_data) VALUES (@t_tanque, @t_estcod, @t_abertura, @t_entrada, @t_disponi"
                    +", @t_saida, @t_escrit, @t_perda, @t_ganho, @t_fechafis, @t_data)";
                NpgsqlCommand comand = new NpgsqlCommand(sql, Conn);

                comand.Parameters.AddWithValue("t_tanque", objTanque.t_tanque);
                comand.Parameters.AddWithValue("t_estcod", objTanque.t_estcod);
                comand.Parameters.AddWithValue("t_abertura", objTanque.t_abertura);
                comand.Parameters.AddWithValue("t_entrada", objTanque.t_entrada);
                comand.Parameters.AddWithValue("t_disponi", objTanque.t_disponi);
                comand.Parameters.AddWithValue("t_saida", objTanque.t_saida);
                comand.Parameters.AddWithValue("t_escrit", objTanque.t_escrit);
                comand.Parameters.AddWithValue("t_perda", objTanque.t_perda);
                comand.Parameters.AddWithValue("t_ganho", objTanque.t_ganho);
                comand.Parameters.AddWithValue("t_fechafis", objTanque.t_fechafis);
                comand.Parameters.AddWithValue("t_data", objTanque.t_data);

                comand.ExecuteScalar();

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

        /// <summary>
        /// Looks up the row for one tank, product code and date, the same key the write methods
        /// use. Returns that row, or null when none matches or an error was logged.
        /// </summary>
        public static CL_Tanque buscaMovTanque(int ntanque, String estcod, DateTime data, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand comand = new NpgsqlCommand("SELECT * FROM tanque WHERE t_tanque=@t_tanque AND t_estcod=@t_estcod"
                + " AND t_data=@t_data", Conn);

            comand.Parameters.AddWithValue("t_tanque", ntanque);
            comand.Parameters.AddWithValue("t_estcod", estcod);
            comand.Parameters.AddWithValue("t_data", data);

            try
            {
                Conn.Open();
                NpgsqlDataReader Res = comand.ExecuteReader();

                if (Res.HasRows)
                {
                    if (Res.Read())
                    {
                        return new CL_Tanque(Res);
                    }
                    else
                    {
                        return null;
                    }
                }
                else//SE NAO ENCONTRAR
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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
