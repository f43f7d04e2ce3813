/*
 * Keeps cash closing records in fechamento_caixa, joining them to dalbetor by user code when
 * reading. Reads either pick the most recent record of one user under a chosen mode or list
 * records within optional date and user bounds. Writes insert, update or delete one record and
 * return "OK" or the exception text. Each call builds a fresh connection from con into the static
 * Conn, logs caught exceptions through DB_Funcoes.gravaErro, and closes Conn in finally.
 */
using System;
using Npgsql;
using System.Collections.Generic;
using CLASSE;

namespace BANCO
{
     public class DB_FechamentoCaixa : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// tipo "REL" picks the user's record on the given date, "ABERTO" the latest with f_situac
        /// 'A', and "FECHADO" the latest with 'E'. Any other value picks the user's latest record
        /// in any state. Ordering by f_data and then f_id, both descending, with LIMIT 1 means that
        /// two records on the same date resolve to the higher f_id.
        /// </summary>
        public static CL_FechamentoCaixa buscaFechamento(DateTime data, int u_codigo, string tipo, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var query = ("SELECT * FROM fechamento_caixa LEFT JOIN dalbetor ON u_codigo=f_usuario WHERE f_usuario=@u_codigo");
            if (tipo == "REL") { query += (" AND f_data=@data"); }
            else if (tipo == "ABERTO") { query += (" AND f_situac='A'"); }
            else if (tipo == "FECHADO") { query += (" AND f_situac='E'"); }
            query += (" ORDER BY f_data DESC, f_id DESC LIMIT 1");
            var cmd = new NpgsqlCommand(query, Conn);
            // Both parameters are bound every time, even when the chosen mode leaves @data out of
            // the SQL.
            cmd.Parameters.AddWithValue("data", data);
            cmd.Parameters.AddWithValue("u_codigo", u_codigo);
            try {
                Conn.Open();
                var rd = cmd.ExecuteReader();
                if (rd.HasRows) {
                    if (rd.Read()) { return new CL_FechamentoCaixa(rd); }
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
        /// <summary>
        /// Lists records with f_data from dataI to dataF, both ends included, optionally for one
        /// user, newest first. No rows give an empty list, and a caught failure gives null.
        /// </summary>
        public static List<CL_FechamentoCaixa> listarFechamento(DateTime dataI, DateTime dataF, int usuario, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // f_id>=0 gives the query a WHERE clause, so each optional filter below can simply
            // append AND.
            var query = ("SELECT * FROM fechamento_caixa LEFT JOIN dalbetor ON u_codigo=f_usuario WHERE f_id>=0");
            // A bound is dropped when its date prints as 01/01/0001. default(DateTime) prints that
            // way under a short date format with two-digit day and month. Under a format that
            // prints it as 1/1/0001, the bound stays in the query.
            if (dataI.ToShortDateString() != "01/01/0001") { query += (" AND f_data>=@dataI"); }
            if (dataF.ToShortDateString() != "01/01/0001") { query += (" AND f_data<=@dataF"); }
            // usuario 0 means every user.
            if (usuario != 0) { query += (" AND f_usuario=@usuario"); }
            query += (" ORDER BY f_data DESC, f_id DESC");
            var listaFechamento = new List<CL_FechamentoCaixa>();
            var cmd = new NpgsqlCommand(query, Conn);
            // All three parameters are bound whether or not the SQL refers to them.
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("usuario", usuario);
            try {
                Conn.Open();
                var rd = cmd.ExecuteReader();
                if (rd.HasRows) {
                    while (rd.Read()) {
                        listaFechamento.Add(new CL_FechamentoCaixa(rd));
                    }
                    rd.Close();
                    return listaFechamento;
                }
                return listaFechamento ;
            } catch (Exception ex) {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            } finally {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Returns f_datafec as trimmed text for the user's record whose f_data equals f_dataaber.
        /// An empty string means either no matching record or a record whose f_datafec is NULL,
        /// because DBNull.ToString() gives "". "ERRO" marks a failure. The query has no ORDER BY,
        /// so with several matches the row that is read is not fixed.
        /// </summary>
        public static string dataFechamento(DateTime f_dataaber, int u_codigo, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var query = ("SELECT f_datafec FROM fechamento_caixa LEFT JOIN dalbetor ON u_codigo=f_usuario WHERE f_usuario=@u_codigo AND f_data=@f_data");
            var cmd = new NpgsqlCommand(query, Conn);
            // The argument f_dataaber is compared with the f_data column, not with the f_dataaber
            // column.
            cmd.Parameters.AddWithValue("f_data", f_dataaber);
            cmd.Parameters.AddWithValue("u_codigo", u_codigo);
            try {
                Conn.Open();
                var rd = cmd.ExecuteReader();
                if (rd.HasRows) {
                    if (rd.Read()) { return rd["f_datafec"].ToString().Trim(); }
                    return "ERRO" ;
                }
                return "";
            } catch(Exception xx) {
                DB_Funcoes.gravaErro(xx.ToString());
                return "ERRO";
            } finally {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Deletes by f_id only and returns "OK" even when no row matched.
        /// </summary>
        public static string excluiFechamento(CL_FechamentoCaixa objFechamento, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try {
                // Here Conn is opened before the command is built, still inside try, so a failure
                // to connect also comes back as text.
                Conn.Open();
                var query = ("DELETE FROM fechamento_caixa WHERE f_id=@f_id");
                var cmd = new NpgsqlCommand(query, Conn);
                cmd.Parameters.AddWithValue("f_id", objFechamento.f_id);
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
        /// Rewrites all listed columns of the row with f_id, including f_situac and f_datafec.
        /// f_dataaber is not in the SET list and keeps its stored value. Returns "OK" even when no
        /// row matched.
        /// </summary>
        public static string alteraFechamento(CL_FechamentoCaixa objFechamento, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try {
                Conn.Open();
                var query = ("UPDATE fechamento_caixa SET f_data=@f_data, f_usuario=@f_usuario, f_formapgt=@f_formapgt, f_formades=@f_formades, f_abertura=@f_abertura, f_entrada=@f_entrada, f_saida=@f_saida, f_situac=@f_situac, f_datafec=@f_datafec WHERE f_id=@f_id");
                var cmd = new NpgsqlCommand(query, Conn);
                cmd.Parameters.AddWithValue("f_id", objFechamento.f_id);
                cmd.Parameters.AddWithValue("f_data", objFechamento.f_data);
                cmd.Parameters.AddWithValue("f_usuario", objFechamento.f_usuario);
                cmd.Parameters.AddWithValue("f_formapgt", objFechamento.f_formapgt);
                cmd.Parameters.AddWithValue("f_formades", objFechamento.f_formades);
                cmd.Parameters.AddWithValue("f_abertura", objFechamento.f_abertura);
                cmd.Parameters.AddWithValue("f_entrada", objFechamento.f_entrada);
                cmd.Parameters.AddWithValue("f_saida", objFechamento.f_saida);
                cmd.Parameters.AddWithValue("f_situac", objFechamento.f_situac);
                cmd.Parameters.AddWithValue("f_datafec", objFechamento.f_datafec);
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
        /// Inserts a new record. f_id and f_datafec are not in the column list, so this call writes
        /// no value to them. f_dataaber is written here, while alteraFechamento writes f_datafec
        /// later.
        /// </summary>
        public static string gravaFechamento(CL_FechamentoCaixa objFechamento, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try {
                Conn.Open();
                var query = ("INSERT INTO fechamento_caixa (f_data, f_usuario, f_formapgt, f_formades, f_abertura, f_entrada, f_saida, f_situac, f_dataaber) VALUES (@f_data, @f_usuario, @f_formapgt, @f_formades, @f_abertura, @f_entrada, @f_saida, @f_situac, @f_dataaber)");
                var cmd = new NpgsqlCommand(query, Conn);
                cmd.Parameters.AddWithValue("f_data", objFechamento.f_data);
                cmd.Parameters.AddWithValue("f_usuario", objFechamento.f_usuario);
                cmd.Parameters.AddWithValue("f_formapgt", objFechamento.f_formapgt);
                cmd.Parameters.AddWithValue("f_formades", objFechamento.f_formades);
                cmd.Parameters.AddWithValue("f_abertura", objFechamento.f_abertura);
                cmd.Parameters.AddWithValue("f_entrada", objFechamento.f_entrada);
                cmd.Parameters.AddWithValue("f_saida", objFechamento.f_saida);
                cmd.Parameters.AddWithValue("f_situac", objFechamento.f_situac);
                cmd.Parameters.AddWithValue("f_dataaber", objFechamento.f_dataaber);
                cmd.ExecuteScalar();
                return "OK";
            } catch (Exception ex) {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            } finally {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }
    }
}
