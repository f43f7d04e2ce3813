/*
 * Handles product families in familia_produtos: a text search, a lookup by id or exact name, the
 * next free id, and insert, update and delete. The delete is refused while a product in est still
 * uses the family. Every method builds its connection from con the same way, stores it in the
 * static Conn and closes it in finally if it is open. Exceptions raised inside the try blocks go
 * to DB_Funcoes.gravaErro. Writers then return the exception text instead of "OK", list and lookup
 * return null, and buscaCod returns 0.
 */
using System;
using Npgsql;
using System.Collections.Generic;
using CLASSE;

namespace BANCO
{
     public class DB_FamiliaProdutos : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// An empty pesquisa lists every family ordered by name. Otherwise f_nome is matched with
        /// LIKE against '%pesquisa%', which is case-sensitive in PostgreSQL, so "ABC" matches
        /// "XABCY" but not "abc".
        /// </summary>
        public static List<CL_FamiliaProdutos> listar(string pesquisa, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string query = ("SELECT * FROM familia_produtos");
            if (pesquisa != "") { query += (" WHERE f_nome LIKE @pesquisa"); }
            query += (" ORDER BY f_nome");
            var listaFamilia = new List<CL_FamiliaProdutos>();
            var cmd = new NpgsqlCommand(query, Conn);
            // A null pesquisa passes the != "" tests and becomes "%%", which matches every
            // non-null f_nome.
            if (pesquisa != "") { cmd.Parameters.AddWithValue("pesquisa", "%" + pesquisa + "%"); }
            try
            {
                Conn.Open();
                var rd = cmd.ExecuteReader();
                if (rd.HasRows) {
                    while (rd.Read()) { listaFamilia.Add(new CL_FamiliaProdutos(rd)); }
                    rd.Close();
                    return listaFamilia ;
                }
                // No matching rows give an empty list, not null.
                return listaFamilia ;
            } catch(Exception xx) {
                DB_Funcoes.gravaErro(xx.ToString());
                return null;
            } finally {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Looks in est for rows with est_famil equal to the family id. If there are any, it
        /// returns a message and deletes nothing. Otherwise it deletes the family and returns "OK",
        /// even when no familia_produtos row had that id.
        /// </summary>
        public static string excluiFamilia(CL_FamiliaProdutos objFamilia, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var query0 = ("SELECT * FROM est WHERE est_famil=@est_famil");
            var cmd0 = new NpgsqlCommand(query0, Conn);
            cmd0.Parameters.AddWithValue("est_famil", objFamilia.f_id);
            try {
                Conn.Open();
                var rd0 = cmd0.ExecuteReader();
                // Returning here leaves rd0 unclosed, but the finally block closes Conn.
                if (rd0.HasRows) { return "Não foi possível excluir Familia Produto, existe produto utilizando o cadastro"; }
                // rd0 must be closed before the DELETE runs on the same connection, because Npgsql
                // allows only one open reader per connection at a time.
                rd0.Close();

                var query = ("DELETE FROM familia_produtos WHERE f_id=@f_id");
                var cmd = new NpgsqlCommand(query, Conn);
                cmd.Parameters.AddWithValue("f_id", objFamilia.f_id);
                // ExecuteScalar only runs the DELETE, and its result is discarded.
                cmd.ExecuteScalar();
                return "OK";
            } catch (Exception ex) {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            } finally {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Overwrites every listed column of the row whose f_id matches. The parameters are bound
        /// by name, so their order in the AddWithValue calls does not matter. Returns "OK" even
        /// when no row had that id.
        /// </summary>
        public static string alteraFamilia(CL_FamiliaProdutos objFamilia, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try {
                var query = ("UPDATE familia_produtos SET f_nome=@f_nome, f_lucro=@f_lucro, f_comis=@f_comis, f_comispro=@f_comispro, f_per_st=@f_per_st, f_pcv1=@f_pcv1, f_pcv2=@f_pcv2, f_pcv3=@f_pcv3, f_pcv4=@f_pcv4, f_pcv5=@f_pcv5, f_pcv6=@f_pcv6, f_ativo=@f_ativo, f_ordem=@f_ordem WHERE f_id=@f_id");
                var cmd = new NpgsqlCommand(query, Conn);
                cmd.Parameters.AddWithValue("f_nome", objFamilia.f_nome);
                cmd.Parameters.AddWithValue("f_id", objFamilia.f_id);
                cmd.Parameters.AddWithValue("f_lucro", objFamilia.f_lucro);
                cmd.Parameters.AddWithValue("f_comis", objFamilia.f_comis);
                cmd.Parameters.AddWithValue("f_comispro", objFamilia.f_comispro);
                cmd.Parameters.AddWithValue("f_per_st", objFamilia.f_per_st);
                cmd.Parameters.AddWithValue("f_pcv1", objFamilia.f_pcv1);
                cmd.Parameters.AddWithValue("f_pcv2", objFamilia.f_pcv2);
                cmd.Parameters.AddWithValue("f_pcv3", objFamilia.f_pcv3);
                cmd.Parameters.AddWithValue("f_pcv4", objFamilia.f_pcv4);
                cmd.Parameters.AddWithValue("f_pcv5", objFamilia.f_pcv5);
                cmd.Parameters.AddWithValue("f_pcv6", objFamilia.f_pcv6);
                cmd.Parameters.AddWithValue("f_ativo", objFamilia.f_ativo);
                cmd.Parameters.AddWithValue("f_ordem", objFamilia.f_ordem);
                // The connection is opened inside try, so a failure to connect also comes back as
                // exception text.
                Conn.Open();
                cmd.ExecuteScalar();
                return "OK";
            } catch (Exception ex) {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            } finally {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Writes whatever objFamilia.f_id holds as the new id, because f_id is in the INSERT
        /// column list. The id therefore has to be set before the call, and buscaCod gives the next
        /// one. A duplicate or failed insert returns the exception text.
        /// </summary>
        public static string cadFamilia(CL_FamiliaProdutos objFamilia, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try {
                var query = ("INSERT INTO familia_produtos (f_id, f_nome, f_lucro, f_comis, f_comispro, f_per_st, f_pcv1, f_pcv2, f_pcv3, f_pcv4, f_pcv5, f_pcv6, f_ordem, f_ativo) VALUES (@f_id, @f_nome, @f_lucro, @f_comis, @f_comispro, @f_per_st, @f_pcv1, @f_pcv2, @f_pcv3, @f_pcv4, @f_pcv5, @f_pcv6, @f_ordem, @f_ativo)");
                var cmd = new NpgsqlCommand(query, Conn);
                cmd.Parameters.AddWithValue("f_nome", objFamilia.f_nome);
                cmd.Parameters.AddWithValue("f_id", objFamilia.f_id);
                cmd.Parameters.AddWithValue("f_lucro", objFamilia.f_lucro);
                cmd.Parameters.AddWithValue("f_comis", objFamilia.f_comis);
                cmd.Parameters.AddWithValue("f_comispro", objFamilia.f_comispro);
                cmd.Parameters.AddWithValue("f_per_st", objFamilia.f_per_st);
                cmd.Parameters.AddWithValue("f_pcv1", objFamilia.f_pcv1);
                cmd.Parameters.AddWithValue("f_pcv2", objFamilia.f_pcv2);
                cmd.Parameters.AddWithValue("f_pcv3", objFamilia.f_pcv3);
                cmd.Parameters.AddWithValue("f_pcv4", objFamilia.f_pcv4);
                cmd.Parameters.AddWithValue("f_pcv5", objFamilia.f_pcv5);
                cmd.Parameters.AddWithValue("f_pcv6", objFamilia.f_pcv6);
                cmd.Parameters.AddWithValue("f_ativo", objFamilia.f_ativo);
                cmd.Parameters.AddWithValue("f_ordem", objFamilia.f_ordem);
                Conn.Open();
                cmd.ExecuteScalar();
                return "OK";
            } catch (Exception ex) {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            } finally {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Computes the next id as the highest f_id plus one. With ids 3, 7 and 12, the query
        /// returns 12 and the result is 13. An empty table gives 1, and failures give 0.
        /// </summary>
        public static int buscaCod(string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var query = ("SELECT f_id FROM familia_produtos ORDER BY f_id DESC LIMIT 1");
            var cmd = new NpgsqlCommand(query, Conn);
            try
            {
                Conn.Open();
                var rd = cmd.ExecuteReader();
                if (rd.HasRows) {
                    // A descending ORDER BY puts NULLs first in PostgreSQL, so a single NULL f_id
                    // makes this value DBNull and the result 0. HasRows with no readable row also
                    // gives 0.
                    if (rd.Read()) { return rd["f_id"] is DBNull ? 0 : Convert.ToInt32(rd["f_id"]) + 1; }
                    return 0;
                }
                return 1 ;
            } catch(Exception xx) {
                DB_Funcoes.gravaErro(xx.ToString());
                return 0;
            } finally {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// tipo 1 searches by numeric id, and any other tipo searches by exact f_nome; the
        /// parameter is named f_id in both cases. Only the first row ordered by f_id is returned.
        /// No match, or a caught failure, gives null.
        /// </summary>
        public static CL_FamiliaProdutos buscaFamilia(string codigo, int tipo, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var query = ("SELECT * FROM familia_produtos");
            if (tipo == 1) { query += (" WHERE f_id=@f_id ORDER BY f_id"); }
            else { query += (" WHERE f_nome=@f_id ORDER BY f_id"); }
            var cmd = new NpgsqlCommand(query, Conn);
            // Convert.ToInt32 runs before the try block. A non-numeric codigo with tipo 1
            // therefore throws FormatException to the caller instead of being logged. A null
            // codigo converts to 0 and searches for f_id 0.
            if (tipo == 1) { cmd.Parameters.AddWithValue("f_id", Convert.ToInt32(codigo)); }
            else { cmd.Parameters.AddWithValue("f_id", codigo); }
            try
            {
                Conn.Open();
                var rd = cmd.ExecuteReader();
                if (rd.HasRows) {
                    if (rd.Read()) { return new CL_FamiliaProdutos(rd); }
                    return null ;
                }
                return null;
            } catch(Exception xx) {
                DB_Funcoes.gravaErro(xx.ToString());
                return null;
            } finally {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }


    }
}
