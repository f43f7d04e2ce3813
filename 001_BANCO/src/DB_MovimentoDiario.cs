/*
 * Reads rows of the resumo_diario table from PostgreSQL through Npgsql and builds a
 * CL_MovimentoDiario from each row. Both methods pass con to DB_Funcoes.DesmontaConexao, then
 * rebuild CONEXAO with montaDAO, open a new connection held in the static Conn, run the query and
 * close the connection in finally. Errors go to DB_Funcoes.gravaErro instead of being thrown, and
 * callers receive null.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    public class DB_MovimentoDiario : Conexao
    {
        /// <summary>
        /// Shared by both methods and reassigned at the start of each call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static List<CL_MovimentoDiario> getAllMovimentoDiario(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand vComando = new NpgsqlCommand("SELECT * FROM resumo_diario", Conn);
            NpgsqlDataReader dr = null;
            try
            {
                Conn.Open();
                dr = vComando.ExecuteReader();
                // With no rows, control falls through to the final return, so the caller gets null
                // rather than an empty list.
                if (dr.HasRows)
                {
                    List<CL_MovimentoDiario> list = new List<CL_MovimentoDiario>();
                    while (dr.Read())
                    {
                        // A row that fails to convert is logged and skipped, so the list still
                        // holds the rows that converted.
                        try
                        {
                            CL_MovimentoDiario dt = new CL_MovimentoDiario(dr);
                            list.Add(dt);
                        }
                        catch (Exception e)
                        {
                            DB_Funcoes.gravaErro(e.ToString());
                        }
                    }
                    return list;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                // The finally block still runs after this return and closes the connection.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
            return null;
        }

        public static CL_MovimentoDiario getMovimentoDiario(string con,string data)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand vComando = new NpgsqlCommand("SELECT * FROM resumo_diario WHERE r_data = @data", Conn);
            // A null date is sent as DBNull, and an equality test against NULL matches no row, so
            // the result is then null.
            vComando.Parameters.Add(new NpgsqlParameter("data", NpgsqlTypes.NpgsqlDbType.Unknown) { Value = (object)data ?? DBNull.Value });
            NpgsqlDataReader dr = null;
            try
            {
                Conn.Open();
                dr = vComando.ExecuteReader();
                if (dr.HasRows)
                {
                    // The first row that converts is returned; if a row throws, it is logged and
                    // the next row is tried.
                    while (dr.Read())
                    {
                        try
                        {
                            CL_MovimentoDiario dt = new CL_MovimentoDiario(dr);
                            return dt;
                            
                        }
                        catch (Exception e)
                        {
                            DB_Funcoes.gravaErro(e.ToString());
                        }
                    }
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
            return null;
        }

    }
}
