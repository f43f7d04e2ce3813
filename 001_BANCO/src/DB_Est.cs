using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BANCO
{
    /// <summary>
    /// Data access for est, the products. Every read joins the product's fiscal class (clasite) and
    /// its group/subgroup (composic), because CL_Est reads both from the same row.
    /// </summary>
    public class DB_Est : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        const string SELECT_EST = "SELECT * FROM est LEFT JOIN clasite ON est_cfisc=cf_codigo " +
                                  "LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup";

        /// <summary>
        /// The est columns written by cadEst and alteraEst: the ones CL_Est reads, each filled from
        /// the property of the same name.
        /// </summary>
        static readonly string[] COLUNAS = {
            "est_anp", "est_bloq", "est_cadast", "est_situac", "est_campo", "est_cdPesq", "est_cfisc", "est_codant",
            "est_cod", "est_codgen", "est_codser", "est_comis", "est_compr", "est_ctaCre", "est_ctaDeb", "est_dimens",
            "est_divis", "est_dtped", "est_ean", "est_eanTri", "est_elbai", "est_elcid", "est_elend", "est_elnr",
            "est_famil", "est_app", "est_fornec", "est_grupo", "est_inicio", "est_ipivlr", "est_local", "est_locbai",
            "est_loccid", "est_locdep", "est_locend", "est_locnr", "est_lote", "est_lucro", "est_maximo", "est_medio",
            "est_medioi", "est_minimo", "est_ngrupo", "est_nome", "est_nome2", "est_nome3", "est_nome4", "est_nsgrup",
            "est_obs", "est_oficin", "est_origem", "est_pcfixo", "est_pcven", "est_pcven2", "est_pcven3", "est_pcven4",
            "est_pcven5", "est_pcven6", "est_penden", "est_peso", "est_pratel", "est_qfraci", "est_qtde", "est_qtdped",
            "est_qtseg", "est_indust", "est_sgrupo", "est_strib", "est_subtri", "est_tanque", "est_tipi", "est_tipitem",
            "est_tpprod", "est_trbent", "est_tribut", "est_ulten", "est_unest", "est_unid", "est_unmov", "est_vdanet",
            "est_vlqtd", "est_vulten", "est_dalbetor", "est_movdig", "est_largura", "est_altura", "est_profund", "est_trimun",
            "est_basest", "est_ultest", "est_ticmst", "est_bcst", "est_mva", "est_aliqst", "est_dtuest", "est_icmsst",
            "est_rdst", "est_onu", "est_ordem", "est_reccpa", "est_trbdevc", "est_trbdevv", "est_frete", "est_cfopimp",
            "est_cfopimpout", "est_foto", "est_codfab", "est_cobs", "est_royalt", "est_tribcf", "est_basestpauta", "est_multiplo",
            "est_cest", "est_desconto", "est_dtdesci", "est_dtdescf", "est_forhomol", "est_categoria", "est_qtrib", "est_codsim",
            "est_codsub", "est_codop1", "est_codop2", "est_cusinv", "est_marca", "est_modelo", "est_comprovlr", "est_tribtransf",
            "est_cor", "est_tamanho", "est_voltagem", "est_sabor", "est_idpotencia", "est_plugcateg", "est_pcmkt", "est_qtdmkt",
            "est_qtdvmkt", "est_mktenvio", "est_mktgarantia", "est_foto1", "est_foto2", "est_foto3", "est_foto4", "est_foto5",
            "est_foto6", "est_foto7", "est_foto8", "est_foto9", "est_foto10", "est_ativomkt", "est_motor", "est_potencia",
            "est_tensao", "est_genero", "est_dtupreco", "est_for1", "est_for2", "est_for3", "est_for4", "est_pis",
            "est_cofins", "est_codcnae", "est_codif", "est_mktcadast"
        };

        /// <summary>
        /// Returns the product with this code (trimmed), or null when there is none or the query
        /// fails.
        /// </summary>
        public static CL_Est buscaProd(string est_cod, string con)
        {
            List<CL_Est> list = lista(SELECT_EST + " WHERE est_cod=@est_cod", new Dictionary<string, object> { { "est_cod", (est_cod ?? "").Trim() } }, con);
            return list != null && list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// Product search. campo "1" looks for texto inside the name; any other campo for the exact
        /// code. situacao other than "T" keeps that est_situac; grupo and subgrupo above zero keep
        /// that group and subgroup; comSaldo "S" keeps products with stock above zero. ordem names
        /// the sort column (est_cod, est_nome or est_ean; anything else sorts by code).
        /// </summary>
        public static List<CL_Est> listar(string texto, string campo, string situacao, int grupo, int subgrupo, string ordem, string comSaldo, string con)
        {
            string sql = SELECT_EST + " WHERE " + (campo == "1" ? "est_nome ILIKE @texto" : "est_cod=@cod");
            if (situacao != "T") sql += " AND est_situac=@situacao";
            if (grupo > 0) sql += " AND est_ngrupo=@grupo";
            if (subgrupo > 0) sql += " AND est_nsgrup=@subgrupo";
            if (comSaldo == "S") sql += " AND est_qtde > 0";
            sql += " ORDER BY " + (ordem == "est_nome" || ordem == "est_ean" ? ordem : "est_cod");

            return lista(sql, new Dictionary<string, object> { { "texto", "%" + (texto ?? "").Trim() + "%" }, { "cod", (texto ?? "").Trim() },
                { "situacao", situacao ?? "" }, { "grupo", grupo }, { "subgrupo", subgrupo } }, con);
        }

        /// <summary>
        /// Product listing for reports and the marketplace/app upload: groups grupoI to grupoF and
        /// subgroups subgrupoI to subgrupoF, plus, when set, nome (inside the name), codigo (exact
        /// code), fornec (supplier above zero) and situacao other than "T". filtro "MKT" keeps the
        /// products active for marketplaces (est_ativomkt "S"). saldo "P" keeps stock above zero and
        /// "Z" stock at zero or less; "T" keeps all. modelo "G" sorts by group, subgroup and name;
        /// any other modelo by code.
        /// </summary>
        public static List<CL_Est> RelProdutos(int grupoI, int subgrupoI, int grupoF, int subgrupoF, string nome, string modelo, string filtro, string situacao, string codigo, int fornec, string saldo, string con)
        {
            string sql = SELECT_EST + " WHERE est_ngrupo>=@grupoI AND est_ngrupo<=@grupoF AND est_nsgrup>=@subgrupoI AND est_nsgrup<=@subgrupoF";
            if (!string.IsNullOrWhiteSpace(nome)) sql += " AND est_nome ILIKE @nome";
            if (!string.IsNullOrWhiteSpace(codigo)) sql += " AND est_cod=@codigo";
            if (fornec > 0) sql += " AND est_fornec=@fornec";
            if (situacao != "T") sql += " AND est_situac=@situacao";
            if (filtro == "MKT") sql += " AND est_ativomkt='S'";
            if (saldo == "P") sql += " AND est_qtde > 0";
            else if (saldo == "Z") sql += " AND COALESCE(est_qtde, 0) <= 0";
            sql += modelo == "G" ? " ORDER BY est_ngrupo, est_nsgrup, est_nome" : " ORDER BY est_cod";

            return lista(sql, new Dictionary<string, object> { { "grupoI", grupoI }, { "grupoF", grupoF }, { "subgrupoI", subgrupoI }, { "subgrupoF", subgrupoF },
                { "nome", "%" + (nome ?? "").Trim() + "%" }, { "codigo", (codigo ?? "").Trim() }, { "fornec", fornec }, { "situacao", situacao ?? "" } }, con);
        }

        /// <summary>
        /// Products of groups grupoI..grupoF and subgroups subgrupoI..subgrupoF bought (entry
        /// movements, mov_tipo 1) between dataI and dataF. est_qtdecompra holds the quantity bought
        /// and est_comprovlr that quantity at the average cost (tipCusto "M") or at the last entry
        /// cost (any other tipCusto). An upper bound of 0 means no limit.
        /// </summary>
        public static List<CL_Est> buscaComprasPeriodo(DateTime dataI, DateTime dataF, int grupoI, int grupoF, int subgrupoI, int subgrupoF, string tipCusto, string con)
        {
            string sql = "SELECT * FROM est LEFT JOIN clasite ON est_cfisc=cf_codigo LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup " +
                         "JOIN (SELECT est_cod AS c_estcod, SUM(mov_qtdade) AS c_qtde FROM movest WHERE mov_tipo=1 AND mov_data>=@dataI AND mov_data<=@dataF GROUP BY est_cod) c ON c.c_estcod=est.est_cod " +
                         "WHERE est_ngrupo>=@grupoI AND est_nsgrup>=@subgrupoI";
            if (grupoF > 0) { sql += " AND est_ngrupo<=@grupoF"; }
            if (subgrupoF > 0) { sql += " AND est_nsgrup<=@subgrupoF"; }
            sql += " ORDER BY est_ngrupo, est_nsgrup, est_nome";
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("grupoI", grupoI);
            cmd.Parameters.AddWithValue("grupoF", grupoF);
            cmd.Parameters.AddWithValue("subgrupoI", subgrupoI);
            cmd.Parameters.AddWithValue("subgrupoF", subgrupoF);
            List<CL_Est> list = new List<CL_Est>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    CL_Est obj = new CL_Est(dr);
                    obj.est_qtdecompra = dr["c_qtde"] is DBNull ? 0 : Convert.ToDouble(dr["c_qtde"]);
                    obj.est_comprovlr = Math.Round(obj.est_qtdecompra * (tipCusto == "M" ? obj.est_medio : obj.est_vulten), 2);
                    list.Add(obj);
                }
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

        /// <summary>
        /// Inserts the product and then runs sqlExtra (for example the company's next-code
        /// update) in the same transaction; a blank sqlExtra runs nothing. Returns "OK" or the
        /// exception text, with nothing saved.
        /// </summary>
        public static string cadEst(CL_Est objEst, string sqlExtra, string con)
        {
            string sql = "INSERT INTO est (" + string.Join(", ", COLUNAS) + ") VALUES (" + string.Join(", ", COLUNAS.Select(c => "@" + c.ToLower())) + ")";
            return grava(objEst, sql, sqlExtra, con);
        }

        /// <summary>
        /// Rewrites every column of the product with this est_cod. Returns "OK" (also when no row
        /// matched) or the exception text.
        /// </summary>
        public static string alteraEst(CL_Est objEst, string con)
        {
            string sql = "UPDATE est SET " + string.Join(", ", COLUNAS.Where(c => c != "est_cod").Select(c => c + "=@" + c.ToLower())) + " WHERE est_cod=@est_cod";
            return grava(objEst, sql, "", con);
        }

        /// <summary>
        /// Deletes the product with this est_cod. Returns "OK" or the exception text.
        /// </summary>
        public static string excluiEst(CL_Est objEst, string con)
        {
            return grava(objEst, "DELETE FROM est WHERE est_cod=@est_cod", "", con);
        }

        static string grava(CL_Est objEst, string sql, string sqlExtra, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlTransaction trans = null;
            try
            {
                Conn.Open();
                trans = Conn.BeginTransaction();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn, trans);
                foreach (string c in COLUNAS)
                {
                    object valor = typeof(CL_Est).GetProperty(c).GetValue(objEst);
                    cmd.Parameters.AddWithValue(c.ToLower(), c == "est_cod" ? ((string)valor ?? "").Trim() : valor ?? DBNull.Value);
                }
                cmd.ExecuteNonQuery();
                if (!string.IsNullOrWhiteSpace(sqlExtra))
                {
                    new NpgsqlCommand(sqlExtra, Conn, trans).ExecuteNonQuery();
                }
                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                if (trans != null) try { trans.Rollback(); } catch (Exception) { }
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        static List<CL_Est> lista(string sql, Dictionary<string, object> parametros, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            foreach (KeyValuePair<string, object> p in parametros)
                cmd.Parameters.AddWithValue(p.Key, p.Value);
            List<CL_Est> list = new List<CL_Est>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                    list.Add(new CL_Est(dr));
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
