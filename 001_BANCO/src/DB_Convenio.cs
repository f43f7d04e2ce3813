using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Data access for the convenio table (salespeople and agents).
    /// </summary>
    public class DB_Convenio : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the salesperson with this code, or null when there is none or the query fails.
        /// </summary>
        public static CL_Convenio buscaConvenio(int con_cod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM convenio WHERE con_cod=@con_cod", Conn);
            cmd.Parameters.AddWithValue("con_cod", con_cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return new CL_Convenio(dr);
                }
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
        /// Lists the salespeople whose name contains nome (all of them when it is blank), by name.
        /// Empty when there are none, null when the query fails.
        /// </summary>
        public static List<CL_Convenio> listar(string nome, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM convenio WHERE con_cod > 0";
            if (!string.IsNullOrWhiteSpace(nome)) sql += " AND con_nome ILIKE @nome";
            sql += " ORDER BY con_nome";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("nome", "%" + (nome ?? "").Trim() + "%");
            List<CL_Convenio> list = new List<CL_Convenio>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                    list.Add(new CL_Convenio(dr));
                return list;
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
    }
}
