/*
 * Stores and reads pump rows in the PostgreSQL table bomba through Npgsql. Every method first
 * passes con to DB_Funcoes.DesmontaConexao, rebuilds the inherited CONEXAO through montaDAO, and
 * puts a fresh connection in the static Conn, which its finally block closes. Write methods answer
 * "OK" or the full exception text, and reads answer the row data, an empty list or null. Every
 * failure is also sent to DB_Funcoes.gravaErro. buscaCod gives the code after the highest one
 * stored, which a caller can place in bb_codigo before gravaBombas inserts the row.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_Bombas : Conexao
    {
        /// <summary>
        /// Shared by all methods of this class and replaced at the start of each call, so it only
        /// refers to the connection of the latest call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Reads only the highest bb_codigo and adds one: with codes 3, 5 and 7 stored it returns
        /// 8. An empty table gives 1, and 0 comes back when the query or the conversion fails, so a
        /// 0 result signals failure rather than a code.
        /// </summary>
        public static Int32 buscaCod (string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var comandos = "SELECT bb_codigo FROM bomba ORDER BY bb_codigo DESC LIMIT 1";
            var cmd = new NpgsqlCommand(comandos, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                // No rows means no pump is stored yet, so numbering starts at 1.
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["bb_codigo"]) + 1;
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
                // The state is checked because Open can fail before the connection is open;
                // closing the connection also ends the reader left open above.
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Deletes by bb_codigo alone, so the other fields of objBombas are ignored. The affected
        /// row count is not read, so a code that matches no row still gives "OK".
        /// </summary>
        public static string excluiBombas(CL_Bomba objBombas, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
             CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var comandos = "DELETE FROM bomba WHERE bb_codigo=@bb_codigo";
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(comandos, Conn);
                cmd.Parameters.AddWithValue("bb_codigo", objBombas.bb_codigo);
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
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Overwrites series, maker, model and measurement of the row whose bb_codigo matches, and
        /// bb_codigo itself cannot be changed here. As with deletion, "OK" is returned even when no
        /// row matched.
        /// </summary>
        public static string alteraBombas(CL_Bomba objBombas, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
             CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var comandos = "UPDATE bomba SET bb_serie=@bb_serie, bb_fabric=@bb_fabric, bb_modelo=@bb_modelo, bb_medicao=@bb_medicao WHERE bb_codigo=@bb_codigo";
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(comandos, Conn);

                cmd.Parameters.AddWithValue("bb_codigo", objBombas.bb_codigo);
                cmd.Parameters.AddWithValue("bb_serie", objBombas.bb_serie);
                cmd.Parameters.AddWithValue("bb_fabric", objBombas.bb_fabric);
                cmd.Parameters.AddWithValue("bb_modelo",objBombas.bb_modelo);
                cmd.Parameters.AddWithValue("bb_medicao", objBombas.bb_medicao);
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
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }   

        /// <summary>
        /// Inserts the row with bb_codigo exactly as the caller set it, so the code must be filled
        /// in first, for example from buscaCod. Any database error returns the exception text
        /// instead of "OK".
        /// </summary>
        public static string gravaBombas(CL_Bomba objBombas, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
             CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var comandos = "INSERT INTO bomba (bb_codigo, bb_serie, bb_fabric, bb_modelo, bb_medicao) VALUES (@bb_codigo,@bb_serie, @bb_fabric, @bb_modelo, @bb_medicao)";

            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(comandos, Conn);
                cmd.Parameters.AddWithValue("bb_codigo", objBombas.bb_codigo);
                cmd.Parameters.AddWithValue("bb_serie", objBombas.bb_serie);
                cmd.Parameters.AddWithValue("bb_fabric", objBombas.bb_fabric);
                cmd.Parameters.AddWithValue("bb_modelo", objBombas.bb_modelo);
                cmd.Parameters.AddWithValue("bb_medicao", objBombas.bb_medicao);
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
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Builds one CL_Bomba per row in ascending code order. No rows gives an empty list while
        /// an error gives null, so callers have to tell the two apart.
        /// </summary>
        public static List<CL_Bomba> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
             CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO); string sql = "SELECT * FROM bomba ORDER BY bb_codigo";
            var Objbombas = new List<CL_Bomba>(); CL_Bomba objBonba = null;
            var cmd = new NpgsqlCommand(sql, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The CL_Bomba constructor receives the reader positioned on the current
                        // row.
                        objBonba = new CL_Bomba(dr);
                        Objbombas.Add(objBonba);
                    }
                    dr.Close();
                    return Objbombas;
                }
                else
                {
                    return Objbombas;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Looks up one pump by code. It returns null both when no row has that code and when the
        /// query fails, and only the failure is written to gravaErro.
        /// </summary>
        public static CL_Bomba buscaBomba(Int32 nbomba, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
             CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var comandos = "SELECT * FROM bomba WHERE bb_codigo=@bb_codigo";
            var cmd = new NpgsqlCommand(comandos, Conn);
            cmd.Parameters.AddWithValue("bb_codigo", nbomba);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Bomba(dr);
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
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }
    }
}
