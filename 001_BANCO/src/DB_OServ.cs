using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Data access for oserv, the service orders, read with their customer (particip).
    /// </summary>
    public class DB_OServ : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Lists service orders, newest first. Each filter applies only when set: codigo a numeric
        /// order code, aparelho text found in the equipment description, situacao other than "T"
        /// the order situation (o_situac), clicod above zero the customer, nota other than "0" or ""
        /// the invoice number. Empty when nothing matches, null when the query fails.
        /// </summary>
        public static List<CL_Oserv> listar(string codigo, string con, string aparelho, string situacao, int clicod, string nota)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            int o_cod;
            int o_nota;
            int.TryParse(codigo, out o_cod);
            int.TryParse(nota, out o_nota);
            string sql = "SELECT * FROM oserv LEFT JOIN particip ON o_clicod=p_cod WHERE o_cod > 0";
            if (o_cod > 0) sql += " AND o_cod=@o_cod";
            if (!string.IsNullOrWhiteSpace(aparelho)) sql += " AND o_aparelho ILIKE @aparelho";
            if (!string.IsNullOrEmpty(situacao) && situacao != "T") sql += " AND o_situac=@situacao";
            if (clicod > 0) sql += " AND o_clicod=@clicod";
            if (o_nota > 0) sql += " AND o_nota=@o_nota";
            sql += " ORDER BY o_cod DESC";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("o_cod", o_cod);
            cmd.Parameters.AddWithValue("aparelho", "%" + (aparelho ?? "").Trim() + "%");
            cmd.Parameters.AddWithValue("situacao", situacao ?? "");
            cmd.Parameters.AddWithValue("clicod", clicod);
            cmd.Parameters.AddWithValue("o_nota", o_nota);
            List<CL_Oserv> list = new List<CL_Oserv>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                    list.Add(new CL_Oserv(dr));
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
