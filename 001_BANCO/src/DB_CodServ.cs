/*
 * Reads and writes rows of the tab_codser table, keyed by the string cs_cod and mapped to
 * CL_CodServ. Each method passes con to DB_Funcoes.DesmontaConexao, rebuilds Conexao.CONEXAO with
 * Conexao.montaDAO, opens a new connection kept in the static Conn and closes it in finally.
 * Lookup, insert, update and delete all address a row by cs_cod, so a record fetched by
 * buscaCodServ can be handed, key unchanged, to alteraCodServ or excluiCodServ. Failures are
 * logged through DB_Funcoes.gravaErro and reported as null or as the exception text.
 */
using System.Collections.Generic;
using CLASSE;
using Npgsql;
using System;

namespace BANCO
{
    public class DB_CodServ : Conexao
    {
        /// <summary>
        /// Static slot for the connection of the current call, replaced by each method and closed
        /// in its finally block.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// O Método que da Lista
        /// </summary>
        public static List<CL_CodServ> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Returns every row with no filter, sorted by cs_cod; an empty table gives an empty
            // list and a failure gives null.
            string sql_select = "SELECT * FROM tab_codser ORDER BY cs_cod";
            List<CL_CodServ> itens = new List<CL_CodServ>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql_select, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        itens.Add(new CL_CodServ(dr));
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
        /// <summary>
        /// Busca Registro e retorna para Alteração ou Exclusão
        /// </summary>
        public static CL_CodServ buscaCodServ(string cs_cod,string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Matches cs_cod by equality with the value as given; the first row read is returned,
            // and null when none matches or the query throws.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM tab_codser WHERE cs_cod=@cs_cod", Conn);
            cmd.Parameters.AddWithValue("cs_cod", cs_cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_CodServ(dr);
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
        /// <summary>
        /// Inserir um novo Registro na tabela
        /// </summary>
        public static string gravaCodServ(CL_CodServ objCodServ,string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                // Inserts with the caller's cs_cod as the key and all six other columns from the
                // object; any database error is logged and returned as text instead of "OK".
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO tab_codser (cs_cod, cs_descri, cs_cnae, cs_codcnae, cs_codnac, cs_nbs, cs_tribmun) VALUES (@cs_cod, @cs_descri, @cs_cnae, @cs_codcnae, @cs_codnac, @cs_nbs, @cs_tribmun)", Conn);
                cmd.Parameters.AddWithValue("cs_cod", objCodServ.cs_cod);
                cmd.Parameters.AddWithValue("cs_descri", objCodServ.cs_descri);
                cmd.Parameters.AddWithValue("cs_cnae", objCodServ.cs_cnae);
                cmd.Parameters.AddWithValue("cs_codcnae", objCodServ.cs_codcnae);
                cmd.Parameters.AddWithValue("cs_codnac", objCodServ.cs_codnac);
                cmd.Parameters.AddWithValue("cs_nbs", objCodServ.cs_nbs);
                cmd.Parameters.AddWithValue("cs_tribmun", objCodServ.cs_tribmun);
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
        /// <summary>
        /// Alterar Registro na tabela
        /// </summary>
        public static string alteraCodServ(CL_CodServ objCodServ,string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                // cs_cod appears only in the WHERE clause, so this method cannot change a record's
                // code; the other six columns are all overwritten from the object. A cs_cod
                // matching no row still returns "OK", since the affected-row count is not read.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE tab_codser SET cs_descri=@cs_descri, cs_cnae=@cs_cnae, cs_codcnae=@cs_codcnae, cs_codnac=@cs_codnac, cs_nbs=@cs_nbs, cs_tribmun=@cs_tribmun WHERE cs_cod=@cs_cod", Conn);
                cmd.Parameters.AddWithValue("cs_cod", objCodServ.cs_cod);
                cmd.Parameters.AddWithValue("cs_descri", objCodServ.cs_descri);
                cmd.Parameters.AddWithValue("cs_cnae", objCodServ.cs_cnae);
                cmd.Parameters.AddWithValue("cs_codcnae", objCodServ.cs_codcnae);
                cmd.Parameters.AddWithValue("cs_codnac", objCodServ.cs_codnac);
                cmd.Parameters.AddWithValue("cs_nbs", objCodServ.cs_nbs);
                cmd.Parameters.AddWithValue("cs_tribmun", objCodServ.cs_tribmun);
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
        /// <summary>
        /// excluir registro do Banco de dados
        /// </summary>
        public static string excluiCodServ(CL_CodServ objCodServ,string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                // Deletes by cs_cod alone; no other field of the object is read, and an absent
                // code still yields "OK".
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM tab_codser WHERE cs_cod=@cs_cod", Conn);
                cmd.Parameters.AddWithValue("cs_cod", objCodServ.cs_cod);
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
    }
}
