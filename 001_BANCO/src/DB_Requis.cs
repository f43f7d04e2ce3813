using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Data access for requis, the parts and labour lines requested for a service order. A line
    /// is a service when its product has est_tipitem 9 (the fiscal item type "services").
    /// </summary>
    public class DB_Requis : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Lines of order cod: origem "OS" looks them up by req_oserv, any other origem by req_cod.
        /// tipoEmissao "5" or "6" (service invoice) keeps only service lines; any other type keeps
        /// only the other lines. Ordered by entry. Empty when none match, null when the query fails.
        /// </summary>
        public static List<CL_Requis> buscaRequis(int cod, string origem, string tipoEmissao, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT requis.* FROM requis LEFT JOIN est ON req_estcod=est_cod WHERE " + (origem == "OS" ? "req_oserv=@cod" : "req_cod=@cod");
            sql += (tipoEmissao == "5" || tipoEmissao == "6") ? " AND est_tipitem=9" : " AND COALESCE(est_tipitem, 0)<>9";
            sql += " ORDER BY req_lcto";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("cod", cod);
            List<CL_Requis> list = new List<CL_Requis>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                    list.Add(new CL_Requis(dr));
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
