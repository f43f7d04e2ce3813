using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Data access for the company row. The empresa, timporta and parametros tables each hold one
    /// row, so CL_Empresa is read from the three joined side by side.
    /// </summary>
    public class DB_Empresa : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Columns whose name differs from the CL_Empresa property that holds them (as in the
        /// CL_Empresa reader).
        /// </summary>
        private static readonly Dictionary<string, string> colunaPropriedade = new Dictionary<string, string>
        {
            { "emp_end", "emp_ende" }, { "emp_emisor", "emp_emissor" }, { "emp_horari", "emp_horario" }, { "emp_androi", "emp_android" }
        };

        /// <summary>
        /// The company with its timporta and parametros settings; null when there is no company
        /// row or the query fails.
        /// </summary>
        public static CL_Empresa buscaEmpresa(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM empresa LEFT JOIN timporta ON true LEFT JOIN parametros ON true LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read()) return new CL_Empresa(dr);
                return null;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// The stored program version (emp_versao), e.g. "FAT 1.2.3"; "ERRO: " and the exception
        /// text when it cannot be read, and "" when there is no company row.
        /// </summary>
        public static string buscaVersao(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT emp_versao FROM empresa LIMIT 1", Conn);
            try
            {
                Conn.Open();
                object versao = cmd.ExecuteScalar();
                return versao == null ? "" : versao.ToString().Trim();
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return "ERRO: " + ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Writes every column of the empresa row from the CL_Empresa property of the same name
        /// (see colunaPropriedade for the differently named ones). Columns without a property
        /// keep their value; an unset date (01/01/0001) is stored as NULL. "OK" or the exception
        /// text.
        /// </summary>
        public static string alteraEmpresa(CL_Empresa objEmpresa, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = DB_Funcoes.comandoGravacao("empresa", objEmpresa, colunaPropriedade, null, false, Conn, null);
                cmd.ExecuteNonQuery();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }
    }
}
