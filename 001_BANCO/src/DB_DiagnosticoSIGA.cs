/*
 * Reads the diagnostico_siga table: buscaDiagnostico returns one row whose d_codigo matches, and
 * listar returns every row ordered by d_codigo, both as CL_DiagnosticoSIGA objects. Each method
 * rebuilds the connection string from con through DB_Funcoes.DesmontaConexao and montaDAO, stores
 * a new connection in the static Conn and closes it in finally. On an exception, each logs through
 * DB_Funcoes.gravaErro and returns null.
 */
using CLASSE;
using Npgsql;
using System;
using System.Data;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_DiagnosticoSIGA : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Yields null both when no row has d_codigo equal to d_cod and when the query fails, so
        /// the result alone cannot tell the two apart. If several rows share the code, only the
        /// first one returned is used, since this query has no ORDER BY.
        /// </summary>
        public static CL_DiagnosticoSIGA buscaDiagnostico(int d_cod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM diagnostico_siga WHERE d_codigo=@d_codigo", Conn);
            cmd.Parameters.AddWithValue("d_codigo", d_cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader rd = cmd.ExecuteReader(CommandBehavior.Default);
                if (rd.HasRows)
                {
                    if (rd.Read())
                    {
                        return new CL_DiagnosticoSIGA(rd);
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Separates no data from failure: it returns an empty list when the table has no rows and
        /// null after a logged exception.
        /// </summary>
        public static List<CL_DiagnosticoSIGA> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string strs = "SELECT * FROM diagnostico_siga ORDER BY d_codigo";
            List<CL_DiagnosticoSIGA> dias = new List<CL_DiagnosticoSIGA>();
            NpgsqlCommand cmd = new NpgsqlCommand(strs, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader rd = cmd.ExecuteReader(CommandBehavior.Default);
                if (rd.HasRows)
                {
                    while (rd.Read())
                    {
                        dias.Add(new CL_DiagnosticoSIGA(rd));
                    }
                    rd.Close();
                    return dias;
                }
                else
                {
                    return dias;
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
    }
}
