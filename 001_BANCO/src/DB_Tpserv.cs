/*
 * Reads and writes rows of the PostgreSQL table tpserv through Npgsql, by listing with an optional
 * name filter, fetching one row by code, and inserting, updating and deleting rows. Every method
 * first runs DB_Funcoes.DesmontaConexao on the con argument, then rebuilds the inherited CONEXAO
 * string with montaDAO, then creates a new connection in the static Conn. Failures are passed to
 * DB_Funcoes.gravaErro. Reads then return null, and writes return the exception text instead of
 * "OK".
 */
using CLASSE;

using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_Tpserv: BANCO.Conexao
    {
        /// <summary>
        /// Shared by all methods and replaced on every call, so each finally block closes whatever
        /// connection Conn points to at that moment.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
       
        /// <summary>
        /// An empty nome lists every row, and any other value filters by substring. For example,
        /// nome "lav" binds "%lav%". A null nome passes the != "" test and binds "%%", which
        /// matches every non-null ts_nome.
        /// </summary>
        public static List<CL_Tpserv> listar(String nome, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            // CONEXAO is overwritten with montaDAO's result on each call, so the connection string
            // always reflects the latest con passed in.
            CONEXAO = montaDAO(CONEXAO);
            //ABRE CONEXAO COM O BANCO     
            Conn = new NpgsqlConnection(CONEXAO);
            String strsql = "SELECT * FROM tpserv ";

            // This test and the one before the parameter is added must stay identical, so @ts_nome
            // is bound exactly when the WHERE clause uses it.
            if (nome != "")
            {
                strsql = strsql + " WHERE ts_nome like @ts_nome";
            }
            strsql = strsql + " ORDER BY ts_cod";

            CL_Tpserv objtp = null;
            List<CL_Tpserv> lisTp = new List<CL_Tpserv>();
            NpgsqlCommand cmd = new NpgsqlCommand(strsql, Conn);
            if (nome != "")
            {
                cmd.Parameters.AddWithValue("ts_nome", "%" + nome + "%");
            }
            try
            {
                //CONECTA AO BANCO DE DADOS
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                // No rows gives an empty list rather than null, so callers can tell "nothing
                // found" from an error, which returns null.
                if (dr.HasRows)
                {

                    while (dr.Read())
                    {
                        objtp = new CL_Tpserv(dr);
                        lisTp.Add(objtp);
                    }
                    dr.Close();
                    return lisTp;
                }
                else
                {
                    return lisTp;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Null here means the query failed; the error text goes only to gravaErro.
                return null;
            }
            //CONFIRMA O FECHAMENTO DA CONEXAO
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        public static string excluiTipoServico(CL_Tpserv objTpserv, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Open runs before the try, so a connection failure throws to the caller instead of
            // being logged and returned as text.
            Conn.Open();

            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM tpserv WHERE ts_cod=@ts_cod", Conn);
                cmd.Parameters.AddWithValue("ts_cod", objTpserv.ts_cod);
                // The scalar result is ignored, and "OK" is returned even when no row has this
                // ts_cod.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // On failure the caller gets the full exception text instead of "OK", so any check
                // must compare against "OK" exactly.
                return ex.ToString();
            }
            //CONFIRMA O FECHAMENTO DA CONEXAO
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        public static String alteraTipoServico(CL_Tpserv objTpserv, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();

            try
            {
                // Placeholders bind by name, so the order of the AddWithValue calls below does not
                // have to follow the SQL text.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE tpserv SET ts_nome=@ts_nome, ts_vlrunit=@ts_vlrunit, " +
                    "ts_estcod=@ts_estcod, ts_faturar=@ts_faturar WHERE ts_cod=@ts_cod", Conn);
                cmd.Parameters.AddWithValue("ts_cod", objTpserv.ts_cod);
                cmd.Parameters.AddWithValue("ts_nome", objTpserv.ts_nome);
                cmd.Parameters.AddWithValue("ts_vlrunit", objTpserv.ts_vlrunit);
                cmd.Parameters.AddWithValue("ts_estcod", objTpserv.ts_estcod);
                cmd.Parameters.AddWithValue("ts_faturar", objTpserv.ts_faturar);

                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            //CONFIRMA O FECHAMENTO DA CONEXAO
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// ts_cod is supplied by the caller, not generated here. Any database error, such as a
        /// constraint violation, comes back as exception text.
        /// </summary>
        public static String gravaTipoServico(CL_Tpserv objTpserv, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();
            
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO tpserv (ts_cod, ts_nome, ts_vlrunit, ts_estcod, ts_faturar) VALUES (@ts_cod, @ts_nome, @ts_vlrunit, @ts_estcod, " +
                    "@ts_faturar)", Conn);
                cmd.Parameters.AddWithValue("ts_cod", objTpserv.ts_cod);
                cmd.Parameters.AddWithValue("ts_nome", objTpserv.ts_nome);
                cmd.Parameters.AddWithValue("ts_vlrunit", objTpserv.ts_vlrunit);
                cmd.Parameters.AddWithValue("ts_estcod", objTpserv.ts_estcod);
                cmd.Parameters.AddWithValue("ts_faturar", objTpserv.ts_faturar);
               
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            //CONFIRMA O FECHAMENTO DA CONEXAO
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// codigo is bound as a string. Null is returned both when no row matches and when an error
        /// occurs, so callers cannot tell these apart.
        /// </summary>
        public static CL_Tpserv buscaTpserv(String codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            //ABRE CONEXAO COM O BANCO     
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM tpserv where ts_cod=@ts_cod", Conn);
            cmd.Parameters.AddWithValue("ts_cod", codigo);

            try
            {
                //CONECTA AO BANCO DE DADOS
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    // Only the first matching row is turned into a CL_Tpserv; any further rows are
                    // not read.
                    if (dr.Read())
                        return new CL_Tpserv(dr);
                    else
                        return null;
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
            //CONFIRMA O FECHAMENTO DA CONEXAO
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
    }
}
