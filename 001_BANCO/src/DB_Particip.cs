using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace BANCO
{
    /// <summary>
    /// Data access for the particip table (customers, suppliers, carriers), whose key column
    /// p_cod is held in CL_Particip.p_clicod, and for the participants' fingerprints
    /// (particip_biometria).
    /// </summary>
    public class DB_Particip : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        private static readonly Dictionary<string, string> colunaPropriedade = new Dictionary<string, string> { { "p_cod", "p_clicod" } };

        /// <summary>
        /// Highest p_cod plus one; 1 for an empty table and 0 on failure.
        /// </summary>
        public static int buscaCodigoParticip(string con)
        {
            return Convert.ToInt32(escalar("SELECT COALESCE(MAX(p_cod), 0) + 1 FROM particip", null, 0, con) ?? 0);
        }

        /// <summary>
        /// Customers who own an animal, filtered by pieces of the customer's name, the animal's
        /// name and the phone (empty pieces add no filter), by name. Null on failure.
        /// </summary>
        public static List<CL_Particip> listarParticipAnimais(string nomecliente, string nomeanimal, string telefone, string con)
        {
            string sql = "SELECT * FROM particip WHERE p_cod IN (SELECT a_propriet FROM animais WHERE a_nome LIKE @animal)";
            if (!string.IsNullOrEmpty(nomecliente)) sql += " AND p_nome LIKE @nome";
            if (!string.IsNullOrEmpty(telefone)) sql += " AND (p_fone LIKE @fone OR p_celul LIKE @fone)";
            sql += " ORDER BY p_nome";
            return lista(sql, new Dictionary<string, object> {
                { "animal", "%" + (nomeanimal ?? "").ToUpper() + "%" }, { "nome", "%" + (nomecliente ?? "").ToUpper() + "%" }, { "fone", "%" + telefone + "%" } }, con);
        }

        /// <summary>
        /// The participant's stored fingerprints, newest first. Null on failure.
        /// </summary>
        public static List<CL_ParticipBiometria> buscaBiometrias(int p_cod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM particip_biometria WHERE pb_clicod=@pb_clicod ORDER BY pb_id DESC", Conn);
            cmd.Parameters.AddWithValue("pb_clicod", p_cod);
            List<CL_ParticipBiometria> lista = new List<CL_ParticipBiometria>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read()) lista.Add(new CL_ParticipBiometria(dr));
                dr.Close();
                return lista;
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
        /// Stores one fingerprint of the participant. "OK" or the exception text.
        /// </summary>
        public static string gravaBiometria(CL_Particip objParticip, byte[] customerFingerBinary, string mao, string dedo, string con)
        {
            return executa("INSERT INTO particip_biometria (pb_clicod, pb_mao, pb_dedo, pb_biometria, pb_cadastro) VALUES (@pb_clicod, @pb_mao, @pb_dedo, @pb_biometria, @pb_cadastro)",
                new Dictionary<string, object> { { "pb_clicod", objParticip.p_clicod }, { "pb_mao", mao ?? "" }, { "pb_dedo", dedo ?? "" },
                    { "pb_biometria", (object)customerFingerBinary ?? DBNull.Value }, { "pb_cadastro", DateTime.Now } }, con);
        }

        public static string excluiParticipBiometria(CL_ParticipBiometria objbiometria, string con)
        {
            return executa("DELETE FROM particip_biometria WHERE pb_id=@pb_id", new Dictionary<string, object> { { "pb_id", objbiometria.pb_id } }, con);
        }

        /// <summary>
        /// Inserts the participant; a code of 0 takes the next free p_cod. Returns "OK" followed
        /// by the code, e.g. "OK120", or the exception text.
        /// </summary>
        public static string incluiParticip(CL_Particip objParticip, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlTransaction tran = null;
            try
            {
                Conn.Open();
                tran = Conn.BeginTransaction();
                if (objParticip.p_clicod <= 0)
                    objParticip.p_clicod = Convert.ToInt32(new NpgsqlCommand("SELECT COALESCE(MAX(p_cod), 0) + 1 FROM particip", Conn, tran).ExecuteScalar());
                DB_Funcoes.comandoGravacao("particip", objParticip, colunaPropriedade, "p_cod", true, Conn, tran).ExecuteNonQuery();
                tran.Commit();
                return "OK" + objParticip.p_clicod;
            }
            catch (Exception ex)
            {
                if (tran != null) try { tran.Rollback(); } catch (Exception) { }
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Writes every column of the participant's row from its properties. "OK" or the
        /// exception text.
        /// </summary>
        public static string alteraParticip(CL_Particip objParticip, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                DB_Funcoes.comandoGravacao("particip", objParticip, colunaPropriedade, "p_cod", false, Conn, null).ExecuteNonQuery();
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

        /// <summary>
        /// A participant with titles (duprec, duppag) or notes (movnf) is not deleted; the message
        /// says why. Otherwise deletes the row and its fingerprints. "OK" or the text.
        /// </summary>
        public static string excluiParticip(CL_Particip objParticip, string con)
        {
            object uso = escalar("SELECT (SELECT COUNT(*) FROM duprec WHERE dup_codcli=@p_cod) + (SELECT COUNT(*) FROM duppag WHERE dup_codfor=@p_cod) + " +
                "(SELECT COUNT(*) FROM movnf WHERE nf_clicod=@p_cod)", new Dictionary<string, object> { { "p_cod", objParticip.p_clicod } }, -1L, con);
            if (Convert.ToInt64(uso) < 0) return "Não foi possível verificar a utilização do participante";
            if (Convert.ToInt64(uso) > 0) return "Não foi possível excluir o participante, existem títulos ou notas utilizando o cadastro";
            return executa("DELETE FROM particip_biometria WHERE pb_clicod=@p_cod; DELETE FROM particip WHERE p_cod=@p_cod",
                new Dictionary<string, object> { { "p_cod", objParticip.p_clicod } }, con);
        }

        /// <summary>
        /// Sets the app password (p_senhaapp) of the participant with this phone (main or cell)
        /// and CPF/CNPJ. "OK", a message when no participant matches, or the exception text.
        /// </summary>
        public static string attSenhaApp(string fone, string cgc, string senha, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE particip SET p_senhaapp=@senha WHERE (p_fone=@fone OR p_celul=@fone) AND p_cgc=@cgc", Conn);
                cmd.Parameters.AddWithValue("senha", senha ?? "");
                cmd.Parameters.AddWithValue("fone", fone ?? "");
                cmd.Parameters.AddWithValue("cgc", cgc ?? "");
                Conn.Open();
                return cmd.ExecuteNonQuery() > 0 ? "OK" : "Participante não localizado com este telefone e CPF/CNPJ";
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

        /// <summary>
        /// The participant with this code; null when the text is not a number, no row has it, or
        /// the query fails.
        /// </summary>
        public static CL_Particip buscarParticip(string p_clicod, string con)
        {
            int cod;
            if (!int.TryParse((p_clicod ?? "").Replace(".", "").Trim(), out cod)) return null;
            return um("SELECT * FROM particip WHERE p_cod=@p_cod", new Dictionary<string, object> { { "p_cod", cod } }, con);
        }

        public static CL_Particip buscarParticipTray(long id_tray, string con)
        {
            return um("SELECT * FROM particip WHERE p_idtray=@p_idtray", new Dictionary<string, object> { { "p_idtray", id_tray } }, con);
        }

        public static CL_Particip buscaParticipEmail(string email, string con)
        {
            return um("SELECT * FROM particip WHERE LOWER(p_email)=LOWER(@email) OR LOWER(p_email2)=LOWER(@email) ORDER BY p_cod", new Dictionary<string, object> { { "email", (email ?? "").Trim() } }, con);
        }

        /// <summary>
        /// The participant whose e-mail or phone (main or cell) is foneemail and whose app
        /// password is senha; null when none matches or on failure.
        /// </summary>
        public static CL_Particip validaLoginApp(string foneemail, string senha, string con)
        {
            return um("SELECT * FROM particip WHERE (LOWER(p_email)=LOWER(@login) OR p_fone=@login OR p_celul=@login) AND p_senhaapp=@senha AND COALESCE(p_senhaapp, '')<>'' ORDER BY p_cod",
                new Dictionary<string, object> { { "login", (foneemail ?? "").Trim() }, { "senha", senha ?? "" } }, con);
        }

        /// <summary>
        /// Participants with notes (movnf) dated in the period, as the fiscal books list them, by
        /// name. Null on failure.
        /// </summary>
        public List<CL_Particip> BuscaParticipLivros(DateTime datai, DateTime dataf, string con)
        {
            return lista("SELECT * FROM particip WHERE p_cod IN (SELECT nf_clicod FROM movnf WHERE nf_data>=@datai AND nf_data<=@dataf) ORDER BY p_nome",
                new Dictionary<string, object> { { "datai", datai }, { "dataf", dataf } }, con);
        }

        /// <summary>
        /// The state registration (IE) registered for this CPF or CNPJ, looked up among the
        /// participants of the database last connected to; "" when none.
        /// </summary>
        public static string buscaIeWebService(string cpf, string cnpj)
        {
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT p_iest FROM particip WHERE (p_cgc=@cnpj AND @cnpj<>'') OR (p_cgc=@cpf AND @cpf<>'') ORDER BY p_cod LIMIT 1", Conn);
            cmd.Parameters.AddWithValue("cpf", (cpf ?? "").Trim());
            cmd.Parameters.AddWithValue("cnpj", (cnpj ?? "").Trim());
            try
            {
                Conn.Open();
                object ie = cmd.ExecuteScalar();
                return ie == null || ie == DBNull.Value ? "" : ie.ToString().Trim();
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return "";
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// The 7-digit IBGE code (muncoddv) of the city in the state whose IBGE code is estado;
        /// 0 when not found or on failure.
        /// </summary>
        public static int buscaCodigoIBGE(string cidade, int estado, string con)
        {
            object cod = escalar("SELECT muncoddv FROM cadmun WHERE (UPPER(munnomex)=@cidade OR UPPER(munnome)=@cidade) AND CAST(ufcod AS text)=@uf LIMIT 1",
                new Dictionary<string, object> { { "cidade", (cidade ?? "").Trim().ToUpper() }, { "uf", estado.ToString() } }, 0, con);
            int codigo;
            return int.TryParse(Convert.ToString(cod).Trim(), out codigo) ? codigo : 0;
        }

        /// <summary>
        /// Lists participants by pesquisa according to filtroPesq: "1" the code, "2" names that
        /// start with the text, "3" name, trade name or CPF/CNPJ containing it, "APP" active
        /// participants with an app password, anything else all (pesquisa then filters like
        /// "3"). limit above 0 pages the result, skipping offset rows. By name; null on failure.
        /// </summary>
        public List<CL_Particip> listar(string pesquisa, string con, string filtroPesq, int limit, int offset)
        {
            pesquisa = (pesquisa ?? "").Trim();
            Dictionary<string, object> p = new Dictionary<string, object> { { "inicio", pesquisa.ToUpper() + "%" }, { "contem", "%" + pesquisa.ToUpper() + "%" } };
            string sql = "SELECT * FROM particip WHERE p_cod >= 0";
            if (filtroPesq == "1")
            {
                int cod;
                int.TryParse(pesquisa.Replace(".", ""), out cod);
                sql += " AND p_cod=@p_cod";
                p["p_cod"] = cod;
            }
            else if (filtroPesq == "2") sql += " AND UPPER(p_nome) LIKE @inicio";
            else if (filtroPesq == "APP") sql += " AND COALESCE(p_senhaapp, '')<>'' AND COALESCE(p_ativo, 'S')<>'N'";
            else if (pesquisa != "") sql += " AND (UPPER(p_nome) LIKE @contem OR UPPER(p_fantas) LIKE @contem OR p_cgc LIKE @contem)";
            sql += " ORDER BY p_nome, p_cod";
            if (limit > 0)
            {
                sql += " LIMIT @limit OFFSET @offset";
                p["limit"] = limit;
                p["offset"] = offset;
            }
            return lista(sql, p, con);
        }

        /// <summary>
        /// Participants (tipopart "C" customers, "F" suppliers, anything else all; clicod above 0
        /// only that one) with open receivable titles falling due in the period, for the monthly
        /// billing. By name; null on failure.
        /// </summary>
        public static List<CL_Particip> listaParticipCobrancaMensal(DateTime dataI, DateTime dataF, string con, string tipopart, int clicod)
        {
            string sql = "SELECT * FROM particip WHERE p_cod IN (SELECT dup_codcli FROM duprec WHERE dup_vcto>=@dataI AND dup_vcto<=@dataF AND dup_valor-dup_vlpgto > 0)";
            if (tipopart == "C") sql += " AND p_cliente='S'";
            else if (tipopart == "F") sql += " AND p_fornec='S'";
            if (clicod > 0) sql += " AND p_cod=@clicod";
            sql += " ORDER BY p_nome";
            return lista(sql, new Dictionary<string, object> { { "dataI", dataI }, { "dataF", dataF }, { "clicod", clicod } }, con);
        }

        /// <summary>
        /// How many participants match searchValue (as in listarServerSide); -1 on failure.
        /// </summary>
        public static long contaTotalItensCadastrado(string con, string searchValue)
        {
            string sql = "SELECT COUNT(*) FROM particip WHERE p_cod >= 0";
            if (!string.IsNullOrEmpty(searchValue)) sql += " AND (UPPER(p_nome) LIKE @search OR UPPER(p_fantas) LIKE @search OR p_cgc LIKE @search OR CAST(p_cod AS text) LIKE @search)";
            return Convert.ToInt64(escalar(sql, new Dictionary<string, object> { { "search", "%" + (searchValue ?? "").ToUpper() + "%" } }, -1L, con));
        }

        /// <summary>
        /// One page (rowerperpage rows after row) of the participants matching searchValue,
        /// ordered by columnName (a plain column name, else p_cod) in columnSortOrder. Null on
        /// failure.
        /// </summary>
        public static List<CL_Particip> listarServerSide(string con, int row, int rowerperpage, int columnIndex, string columnName, string columnSortOrder, string searchValue)
        {
            string sql = "SELECT * FROM particip WHERE p_cod >= 0";
            if (!string.IsNullOrEmpty(searchValue)) sql += " AND (UPPER(p_nome) LIKE @search OR UPPER(p_fantas) LIKE @search OR p_cgc LIKE @search OR CAST(p_cod AS text) LIKE @search)";
            if (columnName == null || !Regex.IsMatch(columnName, "^[A-Za-z0-9_]+$")) columnName = "p_cod";
            if (columnName == "p_clicod") columnName = "p_cod";
            columnSortOrder = columnSortOrder != null && columnSortOrder.Trim().ToUpper() == "DESC" ? "DESC" : "ASC";
            sql += " ORDER BY " + columnName + " " + columnSortOrder + " LIMIT @limit OFFSET @offset";
            return lista(sql, new Dictionary<string, object> { { "search", "%" + (searchValue ?? "").ToUpper() + "%" }, { "limit", rowerperpage }, { "offset", row } }, con);
        }

        /// <summary>
        /// Participants for the registration report. Each range applies when its start is set
        /// (code, seller p_vend, route p_rota, city, state, type p_tipo, region p_regiao; the end
        /// 0/"" leaves it open). tipoCGC "F" keeps CPFs and "J" CNPJs; tipoParticip holds the
        /// kinds to keep ("C" customers, "F" suppliers, "T" carriers, e.g. "TF"); p_nidecli above
        /// 0 the identification; ativos "S" active, "N" inactive, anything else all; tpData "C"
        /// the registration date (p_movdig) and "A" the update date (p_dtatu) between dataI and
        /// dataF. By code; null on failure.
        /// </summary>
        public static List<CL_Particip> relatorio(int p_codI, int p_codF, int vendI, int vendF, int rotaI, int rotaF, string cidaI, string cidaF, string uFI, string uFF, string tipoI,
            string tipoF, string tipoCGC, string tipoParticip, int p_nidecli, int regiaoI, int regiaoF, string ativos, string tpData, DateTime dataI, DateTime dataF, string con)
        {
            string sql = "SELECT * FROM particip WHERE p_cod >= 0";
            if (p_codI != 0) sql += " AND p_cod>=@p_codI";
            if (p_codF != 0) sql += " AND p_cod<=@p_codF";
            if (vendI != 0) sql += " AND p_vend>=@vendI";
            if (vendF != 0) sql += " AND p_vend<=@vendF";
            if (rotaI != 0) sql += " AND p_rota>=@rotaI";
            if (rotaF != 0) sql += " AND p_rota<=@rotaF";
            if (!string.IsNullOrEmpty(cidaI)) sql += " AND p_cida>=@cidaI";
            if (!string.IsNullOrEmpty(cidaF)) sql += " AND p_cida<=@cidaF";
            if (!string.IsNullOrEmpty(uFI)) sql += " AND p_est>=@uFI";
            if (!string.IsNullOrEmpty(uFF)) sql += " AND p_est<=@uFF";
            if (!string.IsNullOrEmpty(tipoI)) sql += " AND p_tipo>=@tipoI";
            if (!string.IsNullOrEmpty(tipoF)) sql += " AND p_tipo<=@tipoF";
            if (tipoCGC == "F") sql += " AND LENGTH(REGEXP_REPLACE(COALESCE(p_cgc, ''), '[^0-9]', '', 'g')) <= 11";
            else if (tipoCGC == "J") sql += " AND LENGTH(REGEXP_REPLACE(COALESCE(p_cgc, ''), '[^0-9]', '', 'g')) > 11";
            List<string> tipos = new List<string>();
            if ((tipoParticip ?? "").Contains("C")) tipos.Add("p_cliente='S'");
            if ((tipoParticip ?? "").Contains("F")) tipos.Add("p_fornec='S'");
            if ((tipoParticip ?? "").Contains("T")) tipos.Add("p_transp='S'");
            if (tipos.Count > 0) sql += " AND (" + string.Join(" OR ", tipos) + ")";
            if (p_nidecli > 0) sql += " AND p_nidecli=@p_nidecli";
            if (regiaoI != 0) sql += " AND CAST(NULLIF(CAST(p_regiao AS text), '') AS integer)>=@regiaoI";
            if (regiaoF != 0) sql += " AND CAST(NULLIF(CAST(p_regiao AS text), '') AS integer)<=@regiaoF";
            if (ativos == "S") sql += " AND COALESCE(p_ativo, 'S')<>'N'";
            else if (ativos == "N") sql += " AND p_ativo='N'";
            string campoData = tpData == "C" ? "p_movdig" : tpData == "A" ? "p_dtatu" : "";
            if (campoData != "" && dataI != DateTime.MinValue) sql += " AND " + campoData + ">=@dataI";
            if (campoData != "" && dataF != DateTime.MinValue) sql += " AND " + campoData + "<=@dataF";
            sql += " ORDER BY p_cod";
            return lista(sql, new Dictionary<string, object> {
                { "p_codI", p_codI }, { "p_codF", p_codF }, { "vendI", vendI }, { "vendF", vendF }, { "rotaI", rotaI }, { "rotaF", rotaF },
                { "cidaI", cidaI ?? "" }, { "cidaF", cidaF ?? "" }, { "uFI", uFI ?? "" }, { "uFF", uFF ?? "" }, { "tipoI", tipoI ?? "" }, { "tipoF", tipoF ?? "" },
                { "p_nidecli", p_nidecli }, { "regiaoI", regiaoI }, { "regiaoF", regiaoF }, { "dataI", dataI }, { "dataF", dataF } }, con);
        }

        /// <summary>
        /// Active participants for manual delivery: of the branch of business tipo (p_ramo, e.g.
        /// "ASSINATURA"), in the city cida when given and only the code particip when given. By
        /// city and name; null on failure.
        /// </summary>
        public static List<CL_Particip> buscaEntregaManual(string particip, string cida, string tipo, string con)
        {
            int cod;
            int.TryParse((particip ?? "").Replace(".", "").Trim(), out cod);
            string sql = "SELECT * FROM particip WHERE COALESCE(p_ativo, 'S')<>'N'";
            if (!string.IsNullOrEmpty(tipo)) sql += " AND p_ramo=@tipo";
            if (!string.IsNullOrWhiteSpace(cida)) sql += " AND UPPER(p_cida) LIKE @cida";
            if (cod > 0) sql += " AND p_cod=@p_cod";
            sql += " ORDER BY p_cida, p_nome";
            return lista(sql, new Dictionary<string, object> { { "tipo", tipo ?? "" }, { "cida", "%" + (cida ?? "").Trim().ToUpper() + "%" }, { "p_cod", cod } }, con);
        }

        /// <summary>
        /// True when a participant already has this state registration (IE). A failed check also
        /// answers true, so it blocks rather than lets a duplicate through.
        /// </summary>
        public static bool confereIE(string iest, string con)
        {
            return Convert.ToInt64(escalar("SELECT COUNT(*) FROM particip WHERE p_iest=@iest", new Dictionary<string, object> { { "iest", (iest ?? "").Trim() } }, 1L, con)) > 0;
        }

        public static List<CL_Particip> listarParticipCidade(string cidade, string con)
        {
            return lista("SELECT * FROM particip WHERE UPPER(p_cida)=@cidade ORDER BY p_nome", new Dictionary<string, object> { { "cidade", (cidade ?? "").Trim().ToUpper() } }, con);
        }

        /// <summary>
        /// Amounts that weigh on the customer's credit as of data. tabela "DUPREC": tipo 1 the
        /// open amount of titles already due, tipo 2 the open amount still to fall due;
        /// "DUPRECDIAS": the open amount overdue by more than tipo days; "PEDIDO": the value of
        /// order lines not yet invoiced; "REQUIS": the value of the requisitions of the customer's service orders not yet invoiced.
        /// Rounded to 2 places; 0 for anything else or on failure.
        /// </summary>
        public static double buscaCreditoDisponivel(DateTime data, int p_clicod, int tipo, string tabela, string con)
        {
            string sql;
            if (tabela == "DUPREC" && tipo == 1) sql = "SELECT SUM(dup_valor-dup_vlpgto) FROM duprec WHERE dup_codcli=@clicod AND dup_valor-dup_vlpgto > 0 AND dup_vcto<@data";
            else if (tabela == "DUPREC") sql = "SELECT SUM(dup_valor-dup_vlpgto) FROM duprec WHERE dup_codcli=@clicod AND dup_valor-dup_vlpgto > 0 AND dup_vcto>=@data";
            else if (tabela == "DUPRECDIAS") sql = "SELECT SUM(dup_valor-dup_vlpgto) FROM duprec WHERE dup_codcli=@clicod AND dup_valor-dup_vlpgto > 0 AND dup_vcto<@limite";
            else if (tabela == "PEDIDO") sql = "SELECT SUM((ps.ped_qtdade-ps.ped_qtrec)*ps.ped_preco) FROM pedidos ps JOIN pedido pe ON ps.ped_cod=pe.p_cod WHERE pe.p_codcli=@clicod AND ps.ped_nota=0";
            else if (tabela == "REQUIS") sql = "SELECT SUM(req_qtdade*req_preco) FROM requis JOIN oserv ON req_cod=o_cod WHERE o_clicod=@clicod AND req_nota=0";
            else return 0;
            object total = escalar(sql, new Dictionary<string, object> { { "clicod", p_clicod }, { "data", data.Date }, { "limite", data.Date.AddDays(-tipo) } }, 0, con);
            return total == null || total == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(total), 2);
        }

        /// <summary>
        /// Stores the participant's map position (p_latitude, p_longitude).
        /// </summary>
        public static void attLocaliz(string latitude, string longitude, string clicod, string con)
        {
            int cod;
            int.TryParse((clicod ?? "").Replace(".", "").Trim(), out cod);
            executa("UPDATE particip SET p_latitude=@lat, p_longitude=@lng WHERE p_cod=@p_cod",
                new Dictionary<string, object> { { "lat", latitude ?? "" }, { "lng", longitude ?? "" }, { "p_cod", cod } }, con);
        }

        /// <summary>
        /// The code of the participant with this CPF/CNPJ (compared as typed and as digits only);
        /// 0 when there is none or on failure.
        /// </summary>
        public static int verificaParticip(string cgc, string conexao)
        {
            return Convert.ToInt32(escalar("SELECT p_cod FROM particip WHERE p_cgc=@cgc OR REGEXP_REPLACE(COALESCE(p_cgc, ''), '[^0-9]', '', 'g')=REGEXP_REPLACE(@cgc, '[^0-9]', '', 'g') ORDER BY p_cod LIMIT 1",
                new Dictionary<string, object> { { "cgc", (cgc ?? "").Trim() } }, 0, conexao) ?? 0);
        }

        /// <summary>
        /// The qtdade customers who bought the most (order lines dated datai..dataf) with seller
        /// vend (0 all) and product group/subgroup ranges (0 leaves an end open); modelo "N"
        /// keeps lines with pending quantity not negative. Biggest first; null on failure.
        /// </summary>
        public static List<CL_Particip> buscaPrincipaisClientes(DateTime datai, DateTime dataf, int vend, int qtdade, string modelo, int grupoi, int grupof, int sgrupoi, int sgrupof, string con)
        {
            string filtro = "ps.ped_data>=@datai AND ps.ped_data<=@dataf";
            if (vend > 0) filtro += " AND ps.ped_vend=@vend";
            if (modelo == "N") filtro += " AND ps.ped_qtpend >= 0";
            if (grupoi != 0) filtro += " AND ps.est_ngrupo>=@grupoi";
            if (grupof != 0) filtro += " AND ps.est_ngrupo<=@grupof";
            if (sgrupoi != 0) filtro += " AND ps.est_nsgrup>=@sgrupoi";
            if (sgrupof != 0) filtro += " AND ps.est_nsgrup<=@sgrupof";
            string sql = "SELECT pa.* FROM particip pa JOIN (SELECT pe.p_codcli AS cliente, SUM(ps.ped_qtdade*ps.ped_preco - COALESCE(ps.ped_vldesc, 0)) AS total " +
                "FROM pedidos ps JOIN pedido pe ON ps.ped_cod=pe.p_cod WHERE " + filtro + " GROUP BY pe.p_codcli ORDER BY total DESC" + (qtdade > 0 ? " LIMIT @qtdade" : "") + ") t " +
                "ON t.cliente=pa.p_cod ORDER BY t.total DESC";
            return lista(sql, new Dictionary<string, object> { { "datai", datai }, { "dataf", dataf }, { "vend", vend }, { "qtdade", qtdade },
                { "grupoi", grupoi }, { "grupof", grupof }, { "sgrupoi", sgrupoi }, { "sgrupof", sgrupof } }, con);
        }

        /// <summary>
        /// The code of the participant with this e-mail; 0 when none, -1 on failure.
        /// </summary>
        public static int verificaEmail(string p_email, string con)
        {
            return Convert.ToInt32(escalar("SELECT p_cod FROM particip WHERE LOWER(p_email)=LOWER(@email) ORDER BY p_cod LIMIT 1",
                new Dictionary<string, object> { { "email", (p_email ?? "").Trim() } }, -1, con) ?? 0);
        }

        /// <summary>
        /// The code of the participant with this phone (main or cell, compared as digits); 0 when
        /// none, -1 on failure.
        /// </summary>
        public static int verificaFone(string p_fone, string con)
        {
            return Convert.ToInt32(escalar("SELECT p_cod FROM particip WHERE REGEXP_REPLACE(COALESCE(p_fone, ''), '[^0-9]', '', 'g')=@fone OR REGEXP_REPLACE(COALESCE(p_celul, ''), '[^0-9]', '', 'g')=@fone ORDER BY p_cod LIMIT 1",
                new Dictionary<string, object> { { "fone", Regex.Replace(p_fone ?? "", "[^0-9]", "") } }, -1, con) ?? 0);
        }

        /// <summary>
        /// The participant named in the free-shipping request notification n_id (n_particip).
        /// Null on failure.
        /// </summary>
        public static List<CL_Particip> buscaParticipFreteGratisSolicitacao(int n_id, string con)
        {
            return lista("SELECT particip.* FROM notificacao JOIN particip ON n_particip=p_cod WHERE n_id=@n_id", new Dictionary<string, object> { { "n_id", n_id } }, con);
        }

        private static NpgsqlCommand comando(string sql, Dictionary<string, object> parametros)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            if (parametros != null)
                foreach (KeyValuePair<string, object> p in parametros) cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// First column of the first row; null when there is no row, erro on failure.
        /// </summary>
        private static object escalar(string sql, Dictionary<string, object> parametros, object erro, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                NpgsqlCommand cmd = comando(sql, parametros);
                Conn.Open();
                object valor = cmd.ExecuteScalar();
                return valor == DBNull.Value ? null : valor;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return erro;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        private static string executa(string sql, Dictionary<string, object> parametros, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                NpgsqlCommand cmd = comando(sql, parametros);
                Conn.Open();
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

        private static CL_Particip um(string sql, Dictionary<string, object> parametros, string con)
        {
            List<CL_Particip> l = lista(sql, parametros, con);
            return l != null && l.Count > 0 ? l[0] : null;
        }

        /// <summary>
        /// Rows of the query as participants; empty list when none, null on failure.
        /// </summary>
        private static List<CL_Particip> lista(string sql, Dictionary<string, object> parametros, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            List<CL_Particip> lista = new List<CL_Particip>();
            try
            {
                NpgsqlCommand cmd = comando(sql, parametros);
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read()) lista.Add(new CL_Particip(dr));
                dr.Close();
                return lista;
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
