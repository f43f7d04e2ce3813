using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Data access for the mecanico table (technicians, who are also the couriers of the logistics
    /// screens).
    /// </summary>
    public class DB_Mecanico : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Lists the technicians by code. tipo 1 keeps only couriers paid per subscription
        /// delivery (mec_vlrassina or mec_vlrensac above zero); any other tipo lists all of them.
        /// Empty when there are none, null when the query fails.
        /// </summary>
        public static List<CL_Mecanico> listar(string con, int tipo)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM mecanico WHERE mec_cod > 0";
            if (tipo == 1) sql += " AND (mec_vlrassina > 0 OR mec_vlrensac > 0)";
            sql += " ORDER BY mec_cod";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            List<CL_Mecanico> list = new List<CL_Mecanico>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                    list.Add(new CL_Mecanico(dr));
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
