using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Npgsql;
using CLASSE;

namespace BANCO
{
    /// <summary>
    /// Shared helpers of the data classes: reading the connection string the screens pass around,
    /// writing the error log, and a few plain SQL helpers.
    /// </summary>
    public partial class DB_Funcoes : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Fills SERVER, PORTA, USER, SENHA and BANCODADOS from con, whose fields are separated by '*'
        /// in that order (e.g. "127.0.0.1*5432*postgres*postgres*erp"). The screens may also pass
        /// that text encrypted with MD5Crypt.Criptografar (the branch connections); it is then
        /// decrypted first. A string that is neither, or has fewer than five fields, leaves the
        /// settings as they were.
        /// </summary>
        public static void DesmontaConexao(string con)
        {
            if (con == null) return;
            if (!con.Contains("*"))
            {
                try { con = MD5Crypt.Descriptografar(con); }
                catch (Exception) { return; }
            }
            var d = con.Split('*');
            if (d.Length < 5) return;
            SERVER = d[0].Trim();
            PORTA = d[1].Trim();
            USER = d[2].Trim();
            SENHA = d[3].Trim();
            BANCODADOS = d[4].Trim();
            CONEXAO = montaDAO(CONEXAO);
        }

        /// <summary>
        /// Appends the error text with date and time to Erros\Erro_yyyyMMdd.txt next to the exe.
        /// A failure to write is swallowed, so logging never throws back to the caller.
        /// </summary>
        public static void gravaErro(string erro)
        {
            try
            {
                string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Erros");
                Directory.CreateDirectory(pasta);
                File.AppendAllText(Path.Combine(pasta, "Erro_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " - " + erro + Environment.NewLine);
            }
            catch (Exception ex) { ex.ToString(); }
        }

        /// <summary>
        /// Runs the given statement(s) and returns "OK", or the exception text when it fails.
        /// </summary>
        public static string att(string sql, string con)
        {
            DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                cmd.ExecuteNonQuery();
                return "OK";
            }
            catch (Exception ex)
            {
                gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Runs a version-update script in one transaction: all of it is applied or none. Returns
        /// "OK" or the exception text.
        /// </summary>
        public static string atualizaVersao(string sql, string con)
        {
            DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlTransaction tran = null;
            try
            {
                Conn.Open();
                tran = Conn.BeginTransaction();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn, tran);
                cmd.ExecuteNonQuery();
                tran.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                if (tran != null) try { tran.Rollback(); } catch (Exception) { }
                gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Runs a query whose first column of the first row is an id and returns it; 0 when there
        /// is no row, the value is null, or the query fails.
        /// </summary>
        public static int buscaID(string sql, string con)
        {
            DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                object id = cmd.ExecuteScalar();
                if (id == null || id == DBNull.Value) return 0;
                return Convert.ToInt32(id);
            }
            catch (Exception ex)
            {
                gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Returns the IBGE code (est_ibge) of the state with this abbreviation (e.g. "SP" gives
        /// 35), or 0 when the state is not found or the query fails.
        /// </summary>
        public static int buscaCodigoEstado(string codEst, string con)
        {
            DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT est_ibge FROM estado WHERE est_cod=@est_cod", Conn);
            cmd.Parameters.AddWithValue("est_cod", (codEst ?? "").Trim().ToUpper());
            try
            {
                Conn.Open();
                object cod = cmd.ExecuteScalar();
                if (cod == null || cod == DBNull.Value) return 0;
                return Convert.ToInt32(cod);
            }
            catch (Exception ex)
            {
                gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// True when a user with this password exists who holds every manager flag passed as "S"
        /// (system, stock, finance, sales, accounting); flags passed as anything else are not
        /// required. False when no such user exists or the query fails.
        /// </summary>
        public static bool confereSenhaGer(string senha, string u_gersis, string u_gerest, string u_gerfin, string u_gerven, string u_gerctb, string con)
        {
            DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT COUNT(*) FROM dalbetor WHERE u_senha=@u_senha";
            if (u_gersis == "S") sql += " AND u_gersis='S'";
            if (u_gerest == "S") sql += " AND u_gerest='S'";
            if (u_gerfin == "S") sql += " AND u_gerfin='S'";
            if (u_gerven == "S") sql += " AND u_gerven='S'";
            if (u_gerctb == "S") sql += " AND u_gerctb='S'";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("u_senha", senha ?? "");
            try
            {
                Conn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
            catch (Exception ex)
            {
                gravaErro(ex.ToString());
                return false;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Next free mv_lcto (highest plus one, 1 for an empty movim), read inside the caller's
        /// transaction.
        /// </summary>
        internal static int proximoLcto(NpgsqlConnection conn, NpgsqlTransaction tran)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COALESCE(MAX(mv_lcto), 0) + 1 FROM movim", conn, tran);
            return Convert.ToInt32(cmd.ExecuteScalar());
        }

        /// <summary>
        /// Inserts one ledger posting with number mv_lcto inside the caller's transaction, as the
        /// data classes do: a blank mv_data is stored as NULL, a posting with no due date takes
        /// its own date, and a zero link id (cheque, title, note, credit, payment) is stored as
        /// NULL.
        /// </summary>
        internal static void insereMovim(CL_Movim item, int mv_lcto, NpgsqlConnection conn, NpgsqlTransaction tran)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO movim(mv_lcto, mv_data, mv_conta, mv_valor, mv_tipo, mv_indlcto, mv_ccontra, " +
                "mv_hist1, mv_hist2, mv_hist3, mv_hist4, mv_hist5, mv_hist6, mv_hist7, mv_hist8, mv_hist9, mv_hist10, mv_dpto, mv_altera, mv_arquiva, " +
                "mv_vcto, mv_compl, mv_pedido, mv_cfop, mv_qtdade, mv_unid, mv_codagro, mv_codterc, mv_clasif, mv_frete, mv_aliqicm, mv_aliqipi, " +
                "mv_tpmov, mv_rpa, mv_importa, mv_lclvct, mv_movdig, mv_lcsped, mv_gersped, mv_bsdacon, mv_vlpis, mv_vlcof, mv_cnpj, mv_dacon, " +
                "mv_nota, mv_serie, mv_emissao, mv_tpnota, mv_emitent, mv_dalbetor, mv_usuario, mv_diaalt, mv_clicod, mv_status, mv_bco, mv_ctabco, " +
                "mv_documento, mv_formapgto, mv_chequecod, mv_duprecid, mv_duppagid, mv_nfid, mv_caddup, mv_deposito, mv_movcrid, mv_pgnotaid) " +
                "VALUES(@mv_lcto, @mv_data, @mv_conta, @mv_valor, @mv_tipo, @mv_indlcto, @mv_ccontra, " +
                "@mv_hist1, @mv_hist2, @mv_hist3, @mv_hist4, @mv_hist5, @mv_hist6, @mv_hist7, @mv_hist8, @mv_hist9, @mv_hist10, @mv_dpto, @mv_altera, @mv_arquiva, " +
                "@mv_vcto, @mv_compl, @mv_pedido, @mv_cfop, @mv_qtdade, @mv_unid, @mv_codagro, @mv_codterc, @mv_clasif, @mv_frete, @mv_aliqicm, @mv_aliqipi, " +
                "@mv_tpmov, @mv_rpa, @mv_importa, @mv_lclvct, @mv_movdig, @mv_lcsped, @mv_gersped, @mv_bsdacon, @mv_vlpis, @mv_vlcof, @mv_cnpj, @mv_dacon, " +
                "@mv_nota, @mv_serie, @mv_emissao, @mv_tpnota, @mv_emitent, @mv_dalbetor, @mv_usuario, @mv_diaalt, @mv_clicod, @mv_status, @mv_bco, @mv_ctabco, " +
                "@mv_documento, @mv_formapgto, @mv_chequecod, @mv_duprecid, @mv_duppagid, @mv_nfid, @mv_caddup, @mv_deposito, @mv_movcrid, @mv_pgnotaid)", conn, tran);

            bool semData = string.IsNullOrWhiteSpace(item.mv_data);
            cmd.Parameters.AddWithValue("mv_lcto", mv_lcto);
            cmd.Parameters.AddWithValue("mv_data", semData ? (object)DBNull.Value : Convert.ToDateTime(item.mv_data));
            cmd.Parameters.AddWithValue("mv_conta", item.mv_conta ?? "");
            cmd.Parameters.AddWithValue("mv_valor", item.mv_valor);
            cmd.Parameters.AddWithValue("mv_tipo", item.mv_tipo ?? "");
            cmd.Parameters.AddWithValue("mv_indlcto", item.mv_indlcto ?? "");
            cmd.Parameters.AddWithValue("mv_ccontra", item.mv_ccontra ?? "");
            cmd.Parameters.AddWithValue("mv_hist1", item.mv_hist1 ?? "");
            cmd.Parameters.AddWithValue("mv_hist2", item.mv_hist2 ?? "");
            cmd.Parameters.AddWithValue("mv_hist3", item.mv_hist3 ?? "");
            cmd.Parameters.AddWithValue("mv_hist4", item.mv_hist4 ?? "");
            cmd.Parameters.AddWithValue("mv_hist5", item.mv_hist5 ?? "");
            cmd.Parameters.AddWithValue("mv_hist6", item.mv_hist6 ?? "");
            cmd.Parameters.AddWithValue("mv_hist7", item.mv_hist7 ?? "");
            cmd.Parameters.AddWithValue("mv_hist8", item.mv_hist8 ?? "");
            cmd.Parameters.AddWithValue("mv_hist9", item.mv_hist9 ?? "");
            cmd.Parameters.AddWithValue("mv_hist10", item.mv_hist10 ?? "");
            cmd.Parameters.AddWithValue("mv_dpto", item.mv_dpto);
            cmd.Parameters.AddWithValue("mv_altera", item.mv_altera ?? "");
            cmd.Parameters.AddWithValue("mv_arquiva", item.mv_arquiva);
            cmd.Parameters.AddWithValue("mv_vcto", item.mv_vcto == DateTime.MinValue ? (semData ? (object)DBNull.Value : Convert.ToDateTime(item.mv_data)) : item.mv_vcto);
            cmd.Parameters.AddWithValue("mv_compl", item.mv_compl ?? "");
            cmd.Parameters.AddWithValue("mv_pedido", item.mv_pedido);
            cmd.Parameters.AddWithValue("mv_cfop", item.mv_cfop ?? "");
            cmd.Parameters.AddWithValue("mv_qtdade", item.mv_qtdade);
            cmd.Parameters.AddWithValue("mv_unid", item.mv_unid ?? "");
            cmd.Parameters.AddWithValue("mv_codagro", item.mv_codagro ?? "");
            cmd.Parameters.AddWithValue("mv_codterc", item.mv_codterc ?? "");
            cmd.Parameters.AddWithValue("mv_clasif", item.mv_clasif ?? "");
            cmd.Parameters.AddWithValue("mv_frete", item.mv_frete);
            cmd.Parameters.AddWithValue("mv_aliqicm", item.mv_aliqicm);
            cmd.Parameters.AddWithValue("mv_aliqipi", item.mv_aliqipi);
            cmd.Parameters.AddWithValue("mv_tpmov", item.mv_tpmov);
            cmd.Parameters.AddWithValue("mv_rpa", item.mv_rpa);
            cmd.Parameters.AddWithValue("mv_importa", item.mv_importa ?? "");
            cmd.Parameters.AddWithValue("mv_lclvct", item.mv_lclvct);
            cmd.Parameters.AddWithValue("mv_movdig", item.mv_movdig == DateTime.MinValue ? DateTime.Now : item.mv_movdig);
            cmd.Parameters.AddWithValue("mv_lcsped", item.mv_lcsped);
            cmd.Parameters.AddWithValue("mv_gersped", item.mv_gersped ?? "");
            cmd.Parameters.AddWithValue("mv_bsdacon", item.mv_bsdacon);
            cmd.Parameters.AddWithValue("mv_vlpis", item.mv_vlpis);
            cmd.Parameters.AddWithValue("mv_vlcof", item.mv_vlcof);
            cmd.Parameters.AddWithValue("mv_cnpj", item.mv_cnpj ?? "");
            cmd.Parameters.AddWithValue("mv_dacon", item.mv_dacon ?? "");
            cmd.Parameters.AddWithValue("mv_nota", item.mv_nota);
            cmd.Parameters.AddWithValue("mv_serie", item.mv_serie ?? "");
            cmd.Parameters.AddWithValue("mv_emissao", item.mv_emissao == DateTime.MinValue ? (object)DBNull.Value : item.mv_emissao);
            cmd.Parameters.AddWithValue("mv_tpnota", item.mv_tpnota);
            cmd.Parameters.AddWithValue("mv_emitent", item.mv_emitent ?? "");
            cmd.Parameters.AddWithValue("mv_dalbetor", item.mv_dalbetor ?? "");
            cmd.Parameters.AddWithValue("mv_usuario", item.mv_usuario);
            cmd.Parameters.AddWithValue("mv_diaalt", DBNull.Value);
            cmd.Parameters.AddWithValue("mv_clicod", item.mv_clicod);
            cmd.Parameters.AddWithValue("mv_status", item.mv_status ?? "");
            cmd.Parameters.AddWithValue("mv_bco", string.IsNullOrWhiteSpace(item.mv_bco) ? (object)DBNull.Value : item.mv_bco);
            cmd.Parameters.AddWithValue("mv_ctabco", item.mv_ctabco ?? "");
            cmd.Parameters.AddWithValue("mv_documento", item.mv_documento ?? "");
            cmd.Parameters.AddWithValue("mv_formapgto", item.mv_formapgto);
            cmd.Parameters.AddWithValue("mv_chequecod", item.mv_chequecod == 0 ? (object)DBNull.Value : item.mv_chequecod);
            cmd.Parameters.AddWithValue("mv_duprecid", item.mv_duprecid == 0 ? (object)DBNull.Value : item.mv_duprecid);
            cmd.Parameters.AddWithValue("mv_duppagid", item.mv_duppagid == 0 ? (object)DBNull.Value : item.mv_duppagid);
            cmd.Parameters.AddWithValue("mv_nfid", item.mv_nfid == 0 ? (object)DBNull.Value : item.mv_nfid);
            cmd.Parameters.AddWithValue("mv_caddup", item.mv_caddup ?? "");
            cmd.Parameters.AddWithValue("mv_deposito", item.mv_deposito ?? "");
            cmd.Parameters.AddWithValue("mv_movcrid", item.mv_movcrid == 0 ? (object)DBNull.Value : item.mv_movcrid);
            cmd.Parameters.AddWithValue("mv_pgnotaid", item.mv_pgnotaid == 0 ? (object)DBNull.Value : item.mv_pgnotaid);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes the user-history row inside the caller's transaction; null writes nothing.
        /// </summary>
        internal static void insereHistUsuario(CL_HistUsuario objHistUsuario, NpgsqlConnection conn, NpgsqlTransaction tran)
        {
            if (objHistUsuario == null) return;
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO hist_usuario (h_data, h_usuario, h_arquivo, h_descrica) VALUES (@h_data, @h_usuario, @h_arquivo, @h_descrica)", conn, tran);
            cmd.Parameters.AddWithValue("h_data", objHistUsuario.h_data);
            cmd.Parameters.AddWithValue("h_usuario", objHistUsuario.h_usuario);
            cmd.Parameters.AddWithValue("h_arquivo", objHistUsuario.h_arquivo ?? "");
            cmd.Parameters.AddWithValue("h_descrica", objHistUsuario.h_descrica ?? "");
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Builds an INSERT (inclui) or UPDATE of tabela from the object: every column of the
        /// table that has a property of the same name (or the one colunaPropriedade names for it)
        /// gets that property's value, converted to the column's type; an unset date (01/01/0001),
        /// a blank text for a date or number column, and a null go as NULL. The UPDATE sets every
        /// such column but chave and, when chave is given, changes only the row whose chave equals
        /// the object's. An INSERT whose chave value is 0 takes the next free number (highest plus
        /// one, or the column's default such as a serial's sequence when it has one) and returns
        /// the key it stored. Columns without a property are left alone.
        /// </summary>
        internal static NpgsqlCommand comandoGravacao(string tabela, object obj, IDictionary<string, string> colunaPropriedade, string chave, bool inclui, NpgsqlConnection conn, NpgsqlTransaction tran)
        {
            List<string> colunas = new List<string>();
            List<Type> tipos = new List<Type>();
            using (NpgsqlDataReader dr = new NpgsqlCommand("SELECT * FROM " + tabela + " LIMIT 0", conn, tran).ExecuteReader(System.Data.CommandBehavior.SchemaOnly))
            {
                for (int i = 0; i < dr.FieldCount; i++)
                {
                    colunas.Add(dr.GetName(i));
                    tipos.Add(dr.GetFieldType(i));
                }
            }

            NpgsqlCommand cmd = new NpgsqlCommand("", conn, tran);
            List<string> usadas = new List<string>();
            List<string> valores = new List<string>();
            for (int c = 0; c < colunas.Count; c++)
            {
                string coluna = colunas[c];
                string nome;
                if (colunaPropriedade == null || !colunaPropriedade.TryGetValue(coluna, out nome)) nome = coluna;
                PropertyInfo p = obj.GetType().GetProperty(nome);
                if (p == null || !p.CanRead || p.GetIndexParameters().Length > 0) continue;
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (!(t.IsPrimitive || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(byte[]))) continue;
                object valor = valorColuna(p.GetValue(obj, null), tipos[c]);
                usadas.Add(coluna);
                if (inclui && coluna == chave && (valor == null || Convert.ToDecimal(valor) == 0))
                {
                    NpgsqlCommand padrao = new NpgsqlCommand("SELECT column_default FROM information_schema.columns WHERE table_name=@tabela AND column_name=@coluna", conn, tran);
                    padrao.Parameters.AddWithValue("tabela", tabela);
                    padrao.Parameters.AddWithValue("coluna", coluna);
                    object temPadrao = padrao.ExecuteScalar();
                    if (temPadrao != null && temPadrao != DBNull.Value) usadas.Remove(coluna);
                    else valores.Add("(SELECT COALESCE(MAX(" + chave + "), 0) + 1 FROM " + tabela + ")");
                    continue;
                }
                valores.Add("@" + coluna);
                cmd.Parameters.AddWithValue(coluna, valor ?? DBNull.Value);
            }

            if (inclui)
            {
                cmd.CommandText = "INSERT INTO " + tabela + " (" + string.Join(", ", usadas) + ") VALUES (" + string.Join(", ", valores) + ")" +
                    (chave != null && colunas.Contains(chave) ? " RETURNING " + chave : "");
            }
            else
            {
                List<string> sets = new List<string>();
                foreach (string coluna in usadas) if (coluna != chave) sets.Add(coluna + "=@" + coluna);
                cmd.CommandText = "UPDATE " + tabela + " SET " + string.Join(", ", sets) + (chave != null ? " WHERE " + chave + "=@" + chave : "");
            }
            return cmd;
        }

        /// <summary>
        /// A property value made fit for a column of type tipo; null for an unset date, a blank
        /// text in a date or number column, or a value that cannot be converted.
        /// </summary>
        private static object valorColuna(object valor, Type tipo)
        {
            if (valor == null) return null;
            if (valor is DateTime && (DateTime)valor == DateTime.MinValue) return null;
            if (tipo == null || tipo == typeof(object) || tipo.IsInstanceOfType(valor)) return valor;
            if (valor is string && tipo != typeof(string) && ((string)valor).Trim() == "") return null;
            if (tipo == typeof(string)) return Convert.ToString(valor);
            if (!(valor is IConvertible)) return valor;
            try
            {
                return Convert.ChangeType(valor, tipo);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
