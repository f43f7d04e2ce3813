/*
 * Reads and writes the product table est in PostgreSQL through Npgsql. Each call puts a fresh
 * connection in the static Conn and closes it in finally. The search methods build their WHERE
 * from fixed fragments chosen by the arguments, send values only as parameters, and map every row
 * through CL_Est from the est, clasite and composic columns of one joined row. buscaComprasPeriodo
 * also sums each product's entry movements and derives a quantity and a value from them. The
 * writes run in a transaction that binds every column from the matching CL_Est property and rolls
 * back on any error. Errors are logged through DB_Funcoes.gravaErro and come back as null or the
 * exception text instead of being thrown.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Data access for est, the products. Every read joins the product's fiscal class (clasite) and
    /// its group/subgroup (composic), because CL_Est reads both from the same row.
    /// </summary>
    public class DB_Est : Conexao
    {
        /// <summary>
        /// Every method overwrites this with a new connection, so it refers to the latest call's
        /// connection, which that call's finally has closed.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the product with this code (trimmed), or null when there is none or the query
        /// fails.
        /// </summary>
        public static CL_Est buscaProd(string est_cod, string con)
        {
            // con is unpacked and montaDAO rebuilds the inherited CONEXAO from it; every method
            // repeats these three steps before it creates its connection.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // composic is matched on both keys, com_cod to est_ngrupo and com_codf to est_nsgrup,
            // so only the row for the product's exact group and subgroup pair joins. Both joins
            // are LEFT, so a product without a fiscal class or group row still comes back, with
            // those columns null.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM est LEFT JOIN clasite ON est_cfisc=cf_codigo " +
                "LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup WHERE est_cod=@est_cod", Conn);
            // The code is trimmed, so " 001 " finds "001", and a null code searches for the empty
            // code. This works because cadEst and alteraEst also trim the code before they store
            // it.
            cmd.Parameters.AddWithValue("est_cod", (est_cod ?? "").Trim());

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // Only the first row is used. With no ORDER BY, if several rows shared the code,
                // the server decides which one comes first.
                if (dr.Read())
                {
                    // CL_Est is built from the current row before finally closes the connection,
                    // which also ends the reader.
                    return new CL_Est(dr);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Null here means the same as no match above, so callers cannot tell a missing
                // product from a logged failure.
                return null;
            }
            finally
            {
                // The state check covers the case where Open itself threw and the connection never
                // opened.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Product search. campo "1" looks for texto inside the name; any other campo for the exact
        /// code. situacao other than "T" keeps that est_situac; grupo and subgrupo above zero keep
        /// that group and subgroup; comSaldo "S" keeps products with stock above zero. ordem names
        /// the sort column (est_cod, est_nome or est_ean; anything else sorts by code). Null on
        /// failure.
        /// </summary>
        public static List<CL_Est> listar(string texto, string campo, string situacao, int grupo, int subgrupo, string ordem, string comSaldo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // WHERE is always followed by exactly one of the two conditions below, so every
            // optional filter can begin with AND.
            string sql = "SELECT * FROM est LEFT JOIN clasite ON est_cfisc=cf_codigo LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup WHERE ";

            if (campo == "1")
            {
                // ILIKE makes the name search case-insensitive, and the parameter wraps the
                // trimmed texto in %. So "parafuso" matches "PARAFUSO 10MM", and an empty texto
                // becomes "%%", which matches every product whose name is not null.
                sql += "est_nome ILIKE @texto";
            }
            else
            {
                // This is an exact match on the trimmed texto; no partial code search exists.
                sql += "est_cod=@cod";
            }

            // Only the literal "T" turns this filter off. A null situacao is bound as "", so it
            // keeps only products whose est_situac is the empty string.
            if (situacao != "T")
            {
                sql += " AND est_situac=@situacao";
            }

            // Zero or less means any group. The subgroup filter below does not depend on this one,
            // so subgrupo 2 with grupo 0 keeps subgroup 2 of every group.
            if (grupo > 0)
            {
                sql += " AND est_ngrupo=@grupo";
            }

            if (subgrupo > 0)
            {
                sql += " AND est_nsgrup=@subgrupo";
            }

            // est_qtde > 0 is not true for a null quantity in SQL, so products without a stock
            // value are dropped along with those at zero or below.
            if (comSaldo == "S")
            {
                sql += " AND est_qtde > 0";
            }

            // Only these two names are ever concatenated into the SQL. est_cod, null and any other
            // text take the else branch, so ordem "est_pcven" still sorts by code.
            if (ordem == "est_nome" || ordem == "est_ean")
            {
                sql += " ORDER BY " + ordem;
            }
            else
            {
                sql += " ORDER BY est_cod";
            }

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // Both texto and cod are bound whichever branch was taken, as are situacao, grupo and
            // subgrupo; the SQL uses only those its clauses added.
            cmd.Parameters.AddWithValue("texto", "%" + (texto ?? "").Trim() + "%");
            cmd.Parameters.AddWithValue("cod", (texto ?? "").Trim());
            cmd.Parameters.AddWithValue("situacao", situacao ?? "");
            cmd.Parameters.AddWithValue("grupo", grupo);
            cmd.Parameters.AddWithValue("subgrupo", subgrupo);

            List<CL_Est> list = new List<CL_Est>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    list.Add(new CL_Est(dr));
                }

                // An empty list means nothing matched. Null, returned below, is kept for failures.
                return list;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Product listing for reports and the marketplace/app upload: groups grupoI to grupoF and
        /// subgroups subgrupoI to subgrupoF, plus, when set, nome (inside the name), codigo (exact
        /// code), fornec (supplier above zero) and situacao other than "T". filtro "MKT" keeps the
        /// products active for marketplaces (est_ativomkt "S"). saldo "P" keeps stock above zero and
        /// "Z" stock at zero or less; "T" keeps all. modelo "G" sorts by group, subgroup and name;
        /// any other modelo by code. Null on failure.
        /// </summary>
        public static List<CL_Est> RelProdutos(int grupoI, int subgrupoI, int grupoF, int subgrupoF, string nome, string modelo, string filtro, string situacao, string codigo, int fornec, string saldo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Both ranges are inclusive and always applied. grupoI 1 with grupoF 3 keeps groups 1,
            // 2 and 3, and subgrupoI 0 with subgrupoF 5 keeps subgroups 0 to 5 inside each of
            // those groups. Unlike buscaComprasPeriodo, an upper bound of 0 is a real limit here,
            // so grupoF 0 with grupoI 1 returns nothing.
            string sql = "SELECT * FROM est LEFT JOIN clasite ON est_cfisc=cf_codigo LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup " +
                         "WHERE est_ngrupo>=@grupoI AND est_ngrupo<=@grupoF AND est_nsgrup>=@subgrupoI AND est_nsgrup<=@subgrupoF";

            // A null, empty or whitespace-only nome adds no condition. Any other nome is trimmed
            // and searched case-insensitively anywhere in est_nome.
            if (!string.IsNullOrWhiteSpace(nome))
            {
                sql += " AND est_nome ILIKE @nome";
            }

            // The code must match exactly after trimming and still lie inside the group and
            // subgroup ranges, or no row comes back.
            if (!string.IsNullOrWhiteSpace(codigo))
            {
                sql += " AND est_cod=@codigo";
            }

            // fornec 0 or less means any supplier.
            if (fornec > 0)
            {
                sql += " AND est_fornec=@fornec";
            }

            // As in listar, only "T" turns this off, and a null situacao is bound as "", which
            // keeps only rows with an empty est_situac.
            if (situacao != "T")
            {
                sql += " AND est_situac=@situacao";
            }

            // The 'S' is a literal in the SQL, not a parameter; any filtro other than "MKT" adds
            // nothing.
            if (filtro == "MKT")
            {
                sql += " AND est_ativomkt='S'";
            }

            // P and Z treat a null quantity differently. est_qtde > 0 leaves null rows out, while
            // COALESCE counts them as 0, so they fall under Z. Any other saldo, "T" included, adds
            // no condition.
            if (saldo == "P")
            {
                sql += " AND est_qtde > 0";
            }
            else if (saldo == "Z")
            {
                sql += " AND COALESCE(est_qtde, 0) <= 0";
            }

            // With "G", each group's rows come together, then each subgroup's, ordered by name
            // inside it; everything else orders by code.
            if (modelo == "G")
            {
                sql += " ORDER BY est_ngrupo, est_nsgrup, est_nome";
            }
            else
            {
                sql += " ORDER BY est_cod";
            }

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // Every parameter is bound even when its clause was skipped. nome is trimmed and
            // wrapped in %, and codigo is trimmed, to fit the conditions above.
            cmd.Parameters.AddWithValue("grupoI", grupoI);
            cmd.Parameters.AddWithValue("grupoF", grupoF);
            cmd.Parameters.AddWithValue("subgrupoI", subgrupoI);
            cmd.Parameters.AddWithValue("subgrupoF", subgrupoF);
            cmd.Parameters.AddWithValue("nome", "%" + (nome ?? "").Trim() + "%");
            cmd.Parameters.AddWithValue("codigo", (codigo ?? "").Trim());
            cmd.Parameters.AddWithValue("fornec", fornec);
            cmd.Parameters.AddWithValue("situacao", situacao ?? "");

            List<CL_Est> list = new List<CL_Est>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    list.Add(new CL_Est(dr));
                }

                // An empty list means no product passed the filters; null below is kept for
                // failures.
                return list;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Products of groups grupoI..grupoF and subgroups subgrupoI..subgrupoF bought (entry
        /// movements, mov_tipo 1) between dataI and dataF. est_qtdecompra holds the quantity bought
        /// and est_comprovlr that quantity at the average cost (tipCusto "M") or at the last entry
        /// cost (any other tipCusto). An upper bound of 0 means no limit. Null on failure.
        /// </summary>
        public static List<CL_Est> buscaComprasPeriodo(DateTime dataI, DateTime dataF, int grupoI, int grupoF, int subgrupoI, int subgrupoF, string tipCusto, string con)
        {
            // The derived table c sums mov_qtdade per product over entries (mov_tipo 1) with both
            // dates inclusive. The inner JOIN keeps only products with at least one such entry in
            // the period. grupoI and subgrupoI are always applied, so passing 0 for them keeps
            // every group and subgroup from 0 upward.
            string sql = "SELECT * FROM est LEFT JOIN clasite ON est_cfisc=cf_codigo LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup " +
                         "JOIN (SELECT est_cod AS c_estcod, SUM(mov_qtdade) AS c_qtde FROM movest WHERE mov_tipo=1 AND mov_data>=@dataI AND mov_data<=@dataF GROUP BY est_cod) c ON c.c_estcod=est.est_cod " +
                         "WHERE est_ngrupo>=@grupoI AND est_nsgrup>=@subgrupoI";

            // Only a positive grupoF adds the upper limit, so grupoI 3 with grupoF 0 returns
            // groups 3 and above; subgrupoF below works the same way.
            if (grupoF > 0)
            {
                sql += " AND est_ngrupo<=@grupoF";
            }

            if (subgrupoF > 0)
            {
                sql += " AND est_nsgrup<=@subgrupoF";
            }

            // The sort is fixed whatever tipCusto is.
            sql += " ORDER BY est_ngrupo, est_nsgrup, est_nome";

            // Here the SQL is built before the connection string is rebuilt; nothing uses the
            // connection before Open, so the order has no effect.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // Both dates are bound as DateTime values, so any time part they carry takes part in
            // the comparison with mov_data.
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
                    // The two purchase fields are set after CL_Est has read the row, so these
                    // values replace whatever the constructor gave them. A null c_qtde reads as 0.
                    obj.est_qtdecompra = dr["c_qtde"] is DBNull ? 0 : Convert.ToDouble(dr["c_qtde"]);

                    // The value is the quantity times the product's current cost, est_medio for
                    // "M" and est_vulten otherwise, not the cost at each movement's date.
                    // Math.Round to 2 places uses its default midpoint-to-even rule. Example: 12
                    // units at an est_medio of 3.456 give 41.472, kept as 41.47.
                    if (tipCusto == "M")
                    {
                        obj.est_comprovlr = Math.Round(obj.est_qtdecompra * obj.est_medio, 2);
                    }
                    else
                    {
                        obj.est_comprovlr = Math.Round(obj.est_qtdecompra * obj.est_vulten, 2);
                    }

                    // Both derived values live only on the returned objects; this method writes
                    // nothing back to est.
                    list.Add(obj);
                }

                // Products outside the group ranges or with no entries in the period never reach
                // this list, so an empty list is a valid result; null below marks a failure.
                return list;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Inserts the product, every column from the property of the same name (a null text as
        /// NULL), and then runs sqlExtra (for example the company's next-code update) in the same
        /// transaction; a blank sqlExtra runs nothing. Returns "OK" or the exception text, with
        /// nothing saved.
        /// </summary>
        public static string cadEst(CL_Est objEst, string sqlExtra, string con)
        {
            // The connection is opened inside the try, so a failure there is logged and returned
            // like any other.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                // The transaction ties the INSERT to sqlExtra: nothing is visible to others until
                // the Commit after both have run.
                trans = Conn.BeginTransaction();

                // The column list, the VALUES placeholders and the AddWithValue calls below are
                // matched by name, so a new column needs all three edits, plus the same ones in
                // alteraEst. Mixed-case names such as est_cdPesq are unquoted, and PostgreSQL
                // folds them to lowercase, which matches the lowercase parameter names.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO est (est_anp, est_bloq, est_cadast, est_situac, est_campo, est_cdPesq, est_cfisc, est_codant, est_cod, est_codgen, est_codser, est_comis, " +
                    "est_compr, est_ctaCre, est_ctaDeb, est_dimens, est_divis, est_dtped, est_ean, est_eanTri, est_elbai, est_elcid, est_elend, est_elnr, est_famil, " +
                    "est_app, est_fornec, est_grupo, est_inicio, est_ipivlr, est_local, est_locbai, est_loccid, est_locdep, est_locend, est_locnr, est_lote, est_lucro, " +
                    "est_maximo, est_medio, est_medioi, est_minimo, est_ngrupo, est_nome, est_nome2, est_nome3, est_nome4, est_nsgrup, est_obs, est_oficin, est_origem, " +
                    "est_pcfixo, est_pcven, est_pcven2, est_pcven3, est_pcven4, est_pcven5, est_pcven6, est_penden, est_peso, est_pratel, est_qfraci, est_qtde, " +
                    "est_qtdped, est_qtseg, est_indust, est_sgrupo, est_strib, est_subtri, est_tanque, est_tipi, est_tipitem, est_tpprod, est_trbent, est_tribut, " +
                    "est_ulten, est_unest, est_unid, est_unmov, est_vdanet, est_vlqtd, est_vulten, est_dalbetor, est_movdig, est_largura, est_altura, est_profund, " +
                    "est_trimun, est_basest, est_ultest, est_ticmst, est_bcst, est_mva, est_aliqst, est_dtuest, est_icmsst, est_rdst, est_onu, est_ordem, est_reccpa, " +
                    "est_trbdevc, est_trbdevv, est_frete, est_cfopimp, est_cfopimpout, est_foto, est_codfab, est_cobs, est_royalt, est_tribcf, est_basestpauta, " +
                    "est_multiplo, est_cest, est_desconto, est_dtdesci, est_dtdescf, est_forhomol, est_categoria, est_qtrib, est_codsim, est_codsub, est_codop1, " +
                    "est_codop2, est_cusinv, est_marca, est_modelo, est_comprovlr, est_tribtransf, est_cor, est_tamanho, est_voltagem, est_sabor, est_idpotencia, " +
                    "est_plugcateg, est_pcmkt, est_qtdmkt, est_qtdvmkt, est_mktenvio, est_mktgarantia, est_foto1, est_foto2, est_foto3, est_foto4, est_foto5, est_foto6, " +
                    "est_foto7, est_foto8, est_foto9, est_foto10, est_ativomkt, est_motor, est_potencia, est_tensao, est_genero, est_dtupreco, est_for1, est_for2, " +
                    "est_for3, est_for4, est_pis, est_cofins, est_codcnae, est_codif, est_mktcadast) VALUES (@est_anp, @est_bloq, @est_cadast, @est_situac, @est_campo, " +
                    "@est_cdpesq, @est_cfisc, @est_codant, @est_cod, @est_codgen, @est_codser, @est_comis, @est_compr, @est_ctacre, @est_ctadeb, @est_dimens, @est_divis, " +
                    "@est_dtped, @est_ean, @est_eantri, @est_elbai, @est_elcid, @est_elend, @est_elnr, @est_famil, @est_app, @est_fornec, @est_grupo, @est_inicio, " +
                    "@est_ipivlr, @est_local, @est_locbai, @est_loccid, @est_locdep, @est_locend, @est_locnr, @est_lote, @est_lucro, @est_maximo, @est_medio, @est_medioi, " +
                    "@est_minimo, @est_ngrupo, @est_nome, @est_nome2, @est_nome3, @est_nome4, @est_nsgrup, @est_obs, @est_oficin, @est_origem, @est_pcfixo, @est_pcven, " +
                    "@est_pcven2, @est_pcven3, @est_pcven4, @est_pcven5, @est_pcven6, @est_penden, @est_peso, @est_pratel, @est_qfraci, @est_qtde, @est_qtdped, " +
                    "@est_qtseg, @est_indust, @est_sgrupo, @est_strib, @est_subtri, @est_tanque, @est_tipi, @est_tipitem, @est_tpprod, @est_trbent, @est_tribut, " +
                    "@est_ulten, @est_unest, @est_unid, @est_unmov, @est_vdanet, @est_vlqtd, @est_vulten, @est_dalbetor, @est_movdig, @est_largura, @est_altura, " +
                    "@est_profund, @est_trimun, @est_basest, @est_ultest, @est_ticmst, @est_bcst, @est_mva, @est_aliqst, @est_dtuest, @est_icmsst, @est_rdst, @est_onu, " +
                    "@est_ordem, @est_reccpa, @est_trbdevc, @est_trbdevv, @est_frete, @est_cfopimp, @est_cfopimpout, @est_foto, @est_codfab, @est_cobs, @est_royalt, " +
                    "@est_tribcf, @est_basestpauta, @est_multiplo, @est_cest, @est_desconto, @est_dtdesci, @est_dtdescf, @est_forhomol, @est_categoria, @est_qtrib, " +
                    "@est_codsim, @est_codsub, @est_codop1, @est_codop2, @est_cusinv, @est_marca, @est_modelo, @est_comprovlr, @est_tribtransf, @est_cor, @est_tamanho, " +
                    "@est_voltagem, @est_sabor, @est_idpotencia, @est_plugcateg, @est_pcmkt, @est_qtdmkt, @est_qtdvmkt, @est_mktenvio, @est_mktgarantia, @est_foto1, " +
                    "@est_foto2, @est_foto3, @est_foto4, @est_foto5, @est_foto6, @est_foto7, @est_foto8, @est_foto9, @est_foto10, @est_ativomkt, @est_motor, " +
                    "@est_potencia, @est_tensao, @est_genero, @est_dtupreco, @est_for1, @est_for2, @est_for3, @est_for4, @est_pis, @est_cofins, @est_codcnae, @est_codif, " +
                    "@est_mktcadast)", Conn, trans);

                // Properties that may be null go through ?? DBNull.Value, so Npgsql receives NULL
                // for them. The ones bound without it go in exactly as the object holds them.
                cmd.Parameters.AddWithValue("est_anp", objEst.est_anp ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_bloq", objEst.est_bloq ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_cadast", objEst.est_cadast);
                cmd.Parameters.AddWithValue("est_situac", objEst.est_situac ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_campo", objEst.est_campo);
                cmd.Parameters.AddWithValue("est_cdpesq", objEst.est_cdPesq ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_cfisc", objEst.est_cfisc ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_codant", objEst.est_codant ?? (object)DBNull.Value);
                // est_cod is the one field that is trimmed and never NULL. A null code is stored
                // as the empty string, and trimming keeps it matchable by buscaProd, alteraEst and
                // excluiEst, which trim the code they look up.
                cmd.Parameters.AddWithValue("est_cod", (objEst.est_cod ?? "").Trim());
                cmd.Parameters.AddWithValue("est_codgen", objEst.est_codgen ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_codser", objEst.est_codser ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_comis", objEst.est_comis);
                cmd.Parameters.AddWithValue("est_compr", objEst.est_compr);
                cmd.Parameters.AddWithValue("est_ctacre", objEst.est_ctaCre ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_ctadeb", objEst.est_ctaDeb ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_dimens", objEst.est_dimens ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_divis", objEst.est_divis);
                cmd.Parameters.AddWithValue("est_dtped", objEst.est_dtped);
                cmd.Parameters.AddWithValue("est_ean", objEst.est_ean ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_eantri", objEst.est_eanTri ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_elbai", objEst.est_elbai ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_elcid", objEst.est_elcid ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_elend", objEst.est_elend ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_elnr", objEst.est_elnr ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_famil", objEst.est_famil);
                cmd.Parameters.AddWithValue("est_app", objEst.est_app ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_fornec", objEst.est_fornec);
                cmd.Parameters.AddWithValue("est_grupo", objEst.est_grupo ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_inicio", objEst.est_inicio);
                cmd.Parameters.AddWithValue("est_ipivlr", objEst.est_ipivlr);
                cmd.Parameters.AddWithValue("est_local", objEst.est_local ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_locbai", objEst.est_locbai ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_loccid", objEst.est_loccid ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_locdep", objEst.est_locdep ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_locend", objEst.est_locend ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_locnr", objEst.est_locnr ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_lote", objEst.est_lote ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_lucro", objEst.est_lucro);
                cmd.Parameters.AddWithValue("est_maximo", objEst.est_maximo);
                cmd.Parameters.AddWithValue("est_medio", objEst.est_medio);
                cmd.Parameters.AddWithValue("est_medioi", objEst.est_medioi);
                cmd.Parameters.AddWithValue("est_minimo", objEst.est_minimo);
                cmd.Parameters.AddWithValue("est_ngrupo", objEst.est_ngrupo);
                cmd.Parameters.AddWithValue("est_nome", objEst.est_nome ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_nome2", objEst.est_nome2 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_nome3", objEst.est_nome3 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_nome4", objEst.est_nome4 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_nsgrup", objEst.est_nsgrup);
                cmd.Parameters.AddWithValue("est_obs", objEst.est_obs ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_oficin", objEst.est_oficin);
                cmd.Parameters.AddWithValue("est_origem", objEst.est_origem ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_pcfixo", objEst.est_pcfixo ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_pcven", objEst.est_pcven);
                cmd.Parameters.AddWithValue("est_pcven2", objEst.est_pcven2);
                cmd.Parameters.AddWithValue("est_pcven3", objEst.est_pcven3);
                cmd.Parameters.AddWithValue("est_pcven4", objEst.est_pcven4);
                cmd.Parameters.AddWithValue("est_pcven5", objEst.est_pcven5);
                cmd.Parameters.AddWithValue("est_pcven6", objEst.est_pcven6);
                cmd.Parameters.AddWithValue("est_penden", objEst.est_penden);
                cmd.Parameters.AddWithValue("est_peso", objEst.est_peso);
                cmd.Parameters.AddWithValue("est_pratel", objEst.est_pratel);
                cmd.Parameters.AddWithValue("est_qfraci", objEst.est_qfraci ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_qtde", objEst.est_qtde);
                cmd.Parameters.AddWithValue("est_qtdped", objEst.est_qtdped);
                cmd.Parameters.AddWithValue("est_qtseg", objEst.est_qtseg);
                cmd.Parameters.AddWithValue("est_indust", objEst.est_indust);
                cmd.Parameters.AddWithValue("est_sgrupo", objEst.est_sgrupo ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_strib", objEst.est_strib ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_subtri", objEst.est_subtri ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_tanque", objEst.est_tanque);
                cmd.Parameters.AddWithValue("est_tipi", objEst.est_tipi ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_tipitem", objEst.est_tipitem);
                cmd.Parameters.AddWithValue("est_tpprod", objEst.est_tpprod ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_trbent", objEst.est_trbent);
                cmd.Parameters.AddWithValue("est_tribut", objEst.est_tribut);
                cmd.Parameters.AddWithValue("est_ulten", objEst.est_ulten);
                cmd.Parameters.AddWithValue("est_unest", objEst.est_unest ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_unid", objEst.est_unid ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_unmov", objEst.est_unmov);
                cmd.Parameters.AddWithValue("est_vdanet", objEst.est_vdanet);
                cmd.Parameters.AddWithValue("est_vlqtd", objEst.est_vlqtd);
                cmd.Parameters.AddWithValue("est_vulten", objEst.est_vulten);
                cmd.Parameters.AddWithValue("est_dalbetor", objEst.est_dalbetor ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_movdig", objEst.est_movdig);
                cmd.Parameters.AddWithValue("est_largura", objEst.est_largura);
                cmd.Parameters.AddWithValue("est_altura", objEst.est_altura);
                cmd.Parameters.AddWithValue("est_profund", objEst.est_profund);
                cmd.Parameters.AddWithValue("est_trimun", objEst.est_trimun);
                cmd.Parameters.AddWithValue("est_basest", objEst.est_basest);
                cmd.Parameters.AddWithValue("est_ultest", objEst.est_ultest);
                cmd.Parameters.AddWithValue("est_ticmst", objEst.est_ticmst);
                cmd.Parameters.AddWithValue("est_bcst", objEst.est_bcst);
                cmd.Parameters.AddWithValue("est_mva", objEst.est_mva);
                cmd.Parameters.AddWithValue("est_aliqst", objEst.est_aliqst);
                // est_dtuest can be stored as NULL; the other date-like fields bound directly,
                // such as est_dtupreco below, always take the object's value.
                cmd.Parameters.AddWithValue("est_dtuest", objEst.est_dtuest ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_icmsst", objEst.est_icmsst);
                cmd.Parameters.AddWithValue("est_rdst", objEst.est_rdst);
                cmd.Parameters.AddWithValue("est_onu", objEst.est_onu ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_ordem", objEst.est_ordem);
                cmd.Parameters.AddWithValue("est_reccpa", objEst.est_reccpa);
                cmd.Parameters.AddWithValue("est_trbdevc", objEst.est_trbdevc);
                cmd.Parameters.AddWithValue("est_trbdevv", objEst.est_trbdevv);
                cmd.Parameters.AddWithValue("est_frete", objEst.est_frete);
                cmd.Parameters.AddWithValue("est_cfopimp", objEst.est_cfopimp ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_cfopimpout", objEst.est_cfopimpout ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto", objEst.est_foto ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_codfab", objEst.est_codfab ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_cobs", objEst.est_cobs);
                cmd.Parameters.AddWithValue("est_royalt", objEst.est_royalt);
                cmd.Parameters.AddWithValue("est_tribcf", objEst.est_tribcf);
                cmd.Parameters.AddWithValue("est_basestpauta", objEst.est_basestpauta);
                cmd.Parameters.AddWithValue("est_multiplo", objEst.est_multiplo);
                cmd.Parameters.AddWithValue("est_cest", objEst.est_cest ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_desconto", objEst.est_desconto);
                cmd.Parameters.AddWithValue("est_dtdesci", objEst.est_dtdesci);
                cmd.Parameters.AddWithValue("est_dtdescf", objEst.est_dtdescf);
                cmd.Parameters.AddWithValue("est_forhomol", objEst.est_forhomol);
                cmd.Parameters.AddWithValue("est_categoria", objEst.est_categoria);
                cmd.Parameters.AddWithValue("est_qtrib", objEst.est_qtrib);
                cmd.Parameters.AddWithValue("est_codsim", objEst.est_codsim ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_codsub", objEst.est_codsub ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_codop1", objEst.est_codop1 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_codop2", objEst.est_codop2 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_cusinv", objEst.est_cusinv);
                cmd.Parameters.AddWithValue("est_marca", objEst.est_marca);
                cmd.Parameters.AddWithValue("est_modelo", objEst.est_modelo);
                cmd.Parameters.AddWithValue("est_comprovlr", objEst.est_comprovlr);
                cmd.Parameters.AddWithValue("est_tribtransf", objEst.est_tribtransf);
                cmd.Parameters.AddWithValue("est_cor", objEst.est_cor);
                cmd.Parameters.AddWithValue("est_tamanho", objEst.est_tamanho);
                cmd.Parameters.AddWithValue("est_voltagem", objEst.est_voltagem);
                cmd.Parameters.AddWithValue("est_sabor", objEst.est_sabor);
                cmd.Parameters.AddWithValue("est_idpotencia", objEst.est_idpotencia);
                cmd.Parameters.AddWithValue("est_plugcateg", objEst.est_plugcateg ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_pcmkt", objEst.est_pcmkt);
                cmd.Parameters.AddWithValue("est_qtdmkt", objEst.est_qtdmkt);
                cmd.Parameters.AddWithValue("est_qtdvmkt", objEst.est_qtdvmkt);
                cmd.Parameters.AddWithValue("est_mktenvio", objEst.est_mktenvio);
                cmd.Parameters.AddWithValue("est_mktgarantia", objEst.est_mktgarantia);
                cmd.Parameters.AddWithValue("est_foto1", objEst.est_foto1 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto2", objEst.est_foto2 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto3", objEst.est_foto3 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto4", objEst.est_foto4 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto5", objEst.est_foto5 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto6", objEst.est_foto6 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto7", objEst.est_foto7 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto8", objEst.est_foto8 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto9", objEst.est_foto9 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto10", objEst.est_foto10 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_ativomkt", objEst.est_ativomkt ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_motor", objEst.est_motor ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_potencia", objEst.est_potencia ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_tensao", objEst.est_tensao ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_genero", objEst.est_genero ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_dtupreco", objEst.est_dtupreco);
                cmd.Parameters.AddWithValue("est_for1", objEst.est_for1);
                cmd.Parameters.AddWithValue("est_for2", objEst.est_for2);
                cmd.Parameters.AddWithValue("est_for3", objEst.est_for3);
                cmd.Parameters.AddWithValue("est_for4", objEst.est_for4);
                cmd.Parameters.AddWithValue("est_pis", objEst.est_pis);
                cmd.Parameters.AddWithValue("est_cofins", objEst.est_cofins);
                cmd.Parameters.AddWithValue("est_codcnae", objEst.est_codcnae ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_codif", objEst.est_codif ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_mktcadast", objEst.est_mktcadast);

                // An error from the INSERT jumps straight to catch, so sqlExtra never runs for a
                // product that was not inserted.
                cmd.ExecuteNonQuery();

                // sqlExtra is raw SQL run without parameters in the same transaction, so it sees
                // the new row, and its failure also undoes the insert. A null, empty or
                // whitespace-only sqlExtra is skipped.
                if (!string.IsNullOrWhiteSpace(sqlExtra))
                {
                    NpgsqlCommand cmdExtra = new NpgsqlCommand(sqlExtra, Conn, trans);
                    cmdExtra.ExecuteNonQuery();
                }

                // Commit comes only after both statements succeeded; "OK" is returned only once
                // the work is committed.
                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                // trans is still null when Open or BeginTransaction threw, and then there is
                // nothing to roll back.
                if (trans != null)
                {
                    // An error from Rollback itself is swallowed, so the exception that is logged
                    // and returned is always the first one.
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                }

                DB_Funcoes.gravaErro(ex.ToString());
                // The result is the full ex.ToString(), message and stack trace, so success is
                // recognised only by comparing with "OK".
                return ex.ToString();
            }
            finally
            {
                // Only an open connection is closed, so this also runs after a failed Open.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Rewrites every column of the product with this est_cod, as cadEst writes them. Returns
        /// "OK" (also when no row matched) or the exception text.
        /// </summary>
        public static string alteraEst(CL_Est objEst, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                // The single UPDATE runs in a transaction, so the rollback below leaves the row as
                // it was when any part fails.
                trans = Conn.BeginTransaction();

                // est_cod appears only in the WHERE, so this method never changes a product's
                // code. The SET list mirrors cadEst's column list, and the two must change
                // together when columns are added or removed.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE est SET est_anp=@est_anp, est_bloq=@est_bloq, est_cadast=@est_cadast, est_situac=@est_situac, est_campo=@est_campo, est_cdPesq=@est_cdpesq, " +
                    "est_cfisc=@est_cfisc, est_codant=@est_codant, est_codgen=@est_codgen, est_codser=@est_codser, est_comis=@est_comis, est_compr=@est_compr, " +
                    "est_ctaCre=@est_ctacre, est_ctaDeb=@est_ctadeb, est_dimens=@est_dimens, est_divis=@est_divis, est_dtped=@est_dtped, est_ean=@est_ean, " +
                    "est_eanTri=@est_eantri, est_elbai=@est_elbai, est_elcid=@est_elcid, est_elend=@est_elend, est_elnr=@est_elnr, est_famil=@est_famil, est_app=@est_app, " +
                    "est_fornec=@est_fornec, est_grupo=@est_grupo, est_inicio=@est_inicio, est_ipivlr=@est_ipivlr, est_local=@est_local, est_locbai=@est_locbai, " +
                    "est_loccid=@est_loccid, est_locdep=@est_locdep, est_locend=@est_locend, est_locnr=@est_locnr, est_lote=@est_lote, est_lucro=@est_lucro, " +
                    "est_maximo=@est_maximo, est_medio=@est_medio, est_medioi=@est_medioi, est_minimo=@est_minimo, est_ngrupo=@est_ngrupo, est_nome=@est_nome, " +
                    "est_nome2=@est_nome2, est_nome3=@est_nome3, est_nome4=@est_nome4, est_nsgrup=@est_nsgrup, est_obs=@est_obs, est_oficin=@est_oficin, " +
                    "est_origem=@est_origem, est_pcfixo=@est_pcfixo, est_pcven=@est_pcven, est_pcven2=@est_pcven2, est_pcven3=@est_pcven3, est_pcven4=@est_pcven4, " +
                    "est_pcven5=@est_pcven5, est_pcven6=@est_pcven6, est_penden=@est_penden, est_peso=@est_peso, est_pratel=@est_pratel, est_qfraci=@est_qfraci, " +
                    "est_qtde=@est_qtde, est_qtdped=@est_qtdped, est_qtseg=@est_qtseg, est_indust=@est_indust, est_sgrupo=@est_sgrupo, est_strib=@est_strib, " +
                    "est_subtri=@est_subtri, est_tanque=@est_tanque, est_tipi=@est_tipi, est_tipitem=@est_tipitem, est_tpprod=@est_tpprod, est_trbent=@est_trbent, " +
                    "est_tribut=@est_tribut, est_ulten=@est_ulten, est_unest=@est_unest, est_unid=@est_unid, est_unmov=@est_unmov, est_vdanet=@est_vdanet, " +
                    "est_vlqtd=@est_vlqtd, est_vulten=@est_vulten, est_dalbetor=@est_dalbetor, est_movdig=@est_movdig, est_largura=@est_largura, est_altura=@est_altura, " +
                    "est_profund=@est_profund, est_trimun=@est_trimun, est_basest=@est_basest, est_ultest=@est_ultest, est_ticmst=@est_ticmst, est_bcst=@est_bcst, " +
                    "est_mva=@est_mva, est_aliqst=@est_aliqst, est_dtuest=@est_dtuest, est_icmsst=@est_icmsst, est_rdst=@est_rdst, est_onu=@est_onu, est_ordem=@est_ordem, " +
                    "est_reccpa=@est_reccpa, est_trbdevc=@est_trbdevc, est_trbdevv=@est_trbdevv, est_frete=@est_frete, est_cfopimp=@est_cfopimp, " +
                    "est_cfopimpout=@est_cfopimpout, est_foto=@est_foto, est_codfab=@est_codfab, est_cobs=@est_cobs, est_royalt=@est_royalt, est_tribcf=@est_tribcf, " +
                    "est_basestpauta=@est_basestpauta, est_multiplo=@est_multiplo, est_cest=@est_cest, est_desconto=@est_desconto, est_dtdesci=@est_dtdesci, " +
                    "est_dtdescf=@est_dtdescf, est_forhomol=@est_forhomol, est_categoria=@est_categoria, est_qtrib=@est_qtrib, est_codsim=@est_codsim, " +
                    "est_codsub=@est_codsub, est_codop1=@est_codop1, est_codop2=@est_codop2, est_cusinv=@est_cusinv, est_marca=@est_marca, est_modelo=@est_modelo, " +
                    "est_comprovlr=@est_comprovlr, est_tribtransf=@est_tribtransf, est_cor=@est_cor, est_tamanho=@est_tamanho, est_voltagem=@est_voltagem, " +
                    "est_sabor=@est_sabor, est_idpotencia=@est_idpotencia, est_plugcateg=@est_plugcateg, est_pcmkt=@est_pcmkt, est_qtdmkt=@est_qtdmkt, " +
                    "est_qtdvmkt=@est_qtdvmkt, est_mktenvio=@est_mktenvio, est_mktgarantia=@est_mktgarantia, est_foto1=@est_foto1, est_foto2=@est_foto2, " +
                    "est_foto3=@est_foto3, est_foto4=@est_foto4, est_foto5=@est_foto5, est_foto6=@est_foto6, est_foto7=@est_foto7, est_foto8=@est_foto8, " +
                    "est_foto9=@est_foto9, est_foto10=@est_foto10, est_ativomkt=@est_ativomkt, est_motor=@est_motor, est_potencia=@est_potencia, est_tensao=@est_tensao, " +
                    "est_genero=@est_genero, est_dtupreco=@est_dtupreco, est_for1=@est_for1, est_for2=@est_for2, est_for3=@est_for3, est_for4=@est_for4, est_pis=@est_pis, " +
                    "est_cofins=@est_cofins, est_codcnae=@est_codcnae, est_codif=@est_codif, est_mktcadast=@est_mktcadast WHERE est_cod=@est_cod", Conn, trans);

                // Every column is overwritten, not only the ones the caller edited. A CL_Est whose
                // nullable properties were left null writes NULL over the stored values, and one
                // whose other properties were left unset writes those values as they stand.
                cmd.Parameters.AddWithValue("est_anp", objEst.est_anp ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_bloq", objEst.est_bloq ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_cadast", objEst.est_cadast);
                cmd.Parameters.AddWithValue("est_situac", objEst.est_situac ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_campo", objEst.est_campo);
                cmd.Parameters.AddWithValue("est_cdpesq", objEst.est_cdPesq ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_cfisc", objEst.est_cfisc ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_codant", objEst.est_codant ?? (object)DBNull.Value);
                // The trimmed code is the key in WHERE and the form cadEst stored, so a code with
                // stray spaces still finds its row.
                cmd.Parameters.AddWithValue("est_cod", (objEst.est_cod ?? "").Trim());
                cmd.Parameters.AddWithValue("est_codgen", objEst.est_codgen ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_codser", objEst.est_codser ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_comis", objEst.est_comis);
                cmd.Parameters.AddWithValue("est_compr", objEst.est_compr);
                cmd.Parameters.AddWithValue("est_ctacre", objEst.est_ctaCre ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_ctadeb", objEst.est_ctaDeb ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_dimens", objEst.est_dimens ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_divis", objEst.est_divis);
                cmd.Parameters.AddWithValue("est_dtped", objEst.est_dtped);
                cmd.Parameters.AddWithValue("est_ean", objEst.est_ean ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_eantri", objEst.est_eanTri ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_elbai", objEst.est_elbai ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_elcid", objEst.est_elcid ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_elend", objEst.est_elend ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_elnr", objEst.est_elnr ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_famil", objEst.est_famil);
                cmd.Parameters.AddWithValue("est_app", objEst.est_app ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_fornec", objEst.est_fornec);
                cmd.Parameters.AddWithValue("est_grupo", objEst.est_grupo ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_inicio", objEst.est_inicio);
                cmd.Parameters.AddWithValue("est_ipivlr", objEst.est_ipivlr);
                cmd.Parameters.AddWithValue("est_local", objEst.est_local ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_locbai", objEst.est_locbai ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_loccid", objEst.est_loccid ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_locdep", objEst.est_locdep ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_locend", objEst.est_locend ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_locnr", objEst.est_locnr ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_lote", objEst.est_lote ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_lucro", objEst.est_lucro);
                cmd.Parameters.AddWithValue("est_maximo", objEst.est_maximo);
                cmd.Parameters.AddWithValue("est_medio", objEst.est_medio);
                cmd.Parameters.AddWithValue("est_medioi", objEst.est_medioi);
                cmd.Parameters.AddWithValue("est_minimo", objEst.est_minimo);
                cmd.Parameters.AddWithValue("est_ngrupo", objEst.est_ngrupo);
                cmd.Parameters.AddWithValue("est_nome", objEst.est_nome ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_nome2", objEst.est_nome2 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_nome3", objEst.est_nome3 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_nome4", objEst.est_nome4 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_nsgrup", objEst.est_nsgrup);
                cmd.Parameters.AddWithValue("est_obs", objEst.est_obs ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_oficin", objEst.est_oficin);
                cmd.Parameters.AddWithValue("est_origem", objEst.est_origem ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_pcfixo", objEst.est_pcfixo ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_pcven", objEst.est_pcven);
                cmd.Parameters.AddWithValue("est_pcven2", objEst.est_pcven2);
                cmd.Parameters.AddWithValue("est_pcven3", objEst.est_pcven3);
                cmd.Parameters.AddWithValue("est_pcven4", objEst.est_pcven4);
                cmd.Parameters.AddWithValue("est_pcven5", objEst.est_pcven5);
                cmd.Parameters.AddWithValue("est_pcven6", objEst.est_pcven6);
                cmd.Parameters.AddWithValue("est_penden", objEst.est_penden);
                cmd.Parameters.AddWithValue("est_peso", objEst.est_peso);
                cmd.Parameters.AddWithValue("est_pratel", objEst.est_pratel);
                cmd.Parameters.AddWithValue("est_qfraci", objEst.est_qfraci ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_qtde", objEst.est_qtde);
                cmd.Parameters.AddWithValue("est_qtdped", objEst.est_qtdped);
                cmd.Parameters.AddWithValue("est_qtseg", objEst.est_qtseg);
                cmd.Parameters.AddWithValue("est_indust", objEst.est_indust);
                cmd.Parameters.AddWithValue("est_sgrupo", objEst.est_sgrupo ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_strib", objEst.est_strib ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_subtri", objEst.est_subtri ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_tanque", objEst.est_tanque);
                cmd.Parameters.AddWithValue("est_tipi", objEst.est_tipi ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_tipitem", objEst.est_tipitem);
                cmd.Parameters.AddWithValue("est_tpprod", objEst.est_tpprod ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_trbent", objEst.est_trbent);
                cmd.Parameters.AddWithValue("est_tribut", objEst.est_tribut);
                cmd.Parameters.AddWithValue("est_ulten", objEst.est_ulten);
                cmd.Parameters.AddWithValue("est_unest", objEst.est_unest ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_unid", objEst.est_unid ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_unmov", objEst.est_unmov);
                cmd.Parameters.AddWithValue("est_vdanet", objEst.est_vdanet);
                cmd.Parameters.AddWithValue("est_vlqtd", objEst.est_vlqtd);
                cmd.Parameters.AddWithValue("est_vulten", objEst.est_vulten);
                cmd.Parameters.AddWithValue("est_dalbetor", objEst.est_dalbetor ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_movdig", objEst.est_movdig);
                cmd.Parameters.AddWithValue("est_largura", objEst.est_largura);
                cmd.Parameters.AddWithValue("est_altura", objEst.est_altura);
                cmd.Parameters.AddWithValue("est_profund", objEst.est_profund);
                cmd.Parameters.AddWithValue("est_trimun", objEst.est_trimun);
                cmd.Parameters.AddWithValue("est_basest", objEst.est_basest);
                cmd.Parameters.AddWithValue("est_ultest", objEst.est_ultest);
                cmd.Parameters.AddWithValue("est_ticmst", objEst.est_ticmst);
                cmd.Parameters.AddWithValue("est_bcst", objEst.est_bcst);
                cmd.Parameters.AddWithValue("est_mva", objEst.est_mva);
                cmd.Parameters.AddWithValue("est_aliqst", objEst.est_aliqst);
                cmd.Parameters.AddWithValue("est_dtuest", objEst.est_dtuest ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_icmsst", objEst.est_icmsst);
                cmd.Parameters.AddWithValue("est_rdst", objEst.est_rdst);
                cmd.Parameters.AddWithValue("est_onu", objEst.est_onu ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_ordem", objEst.est_ordem);
                cmd.Parameters.AddWithValue("est_reccpa", objEst.est_reccpa);
                cmd.Parameters.AddWithValue("est_trbdevc", objEst.est_trbdevc);
                cmd.Parameters.AddWithValue("est_trbdevv", objEst.est_trbdevv);
                cmd.Parameters.AddWithValue("est_frete", objEst.est_frete);
                cmd.Parameters.AddWithValue("est_cfopimp", objEst.est_cfopimp ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_cfopimpout", objEst.est_cfopimpout ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto", objEst.est_foto ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_codfab", objEst.est_codfab ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_cobs", objEst.est_cobs);
                cmd.Parameters.AddWithValue("est_royalt", objEst.est_royalt);
                cmd.Parameters.AddWithValue("est_tribcf", objEst.est_tribcf);
                cmd.Parameters.AddWithValue("est_basestpauta", objEst.est_basestpauta);
                cmd.Parameters.AddWithValue("est_multiplo", objEst.est_multiplo);
                cmd.Parameters.AddWithValue("est_cest", objEst.est_cest ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_desconto", objEst.est_desconto);
                cmd.Parameters.AddWithValue("est_dtdesci", objEst.est_dtdesci);
                cmd.Parameters.AddWithValue("est_dtdescf", objEst.est_dtdescf);
                cmd.Parameters.AddWithValue("est_forhomol", objEst.est_forhomol);
                cmd.Parameters.AddWithValue("est_categoria", objEst.est_categoria);
                cmd.Parameters.AddWithValue("est_qtrib", objEst.est_qtrib);
                cmd.Parameters.AddWithValue("est_codsim", objEst.est_codsim ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_codsub", objEst.est_codsub ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_codop1", objEst.est_codop1 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_codop2", objEst.est_codop2 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_cusinv", objEst.est_cusinv);
                cmd.Parameters.AddWithValue("est_marca", objEst.est_marca);
                cmd.Parameters.AddWithValue("est_modelo", objEst.est_modelo);
                cmd.Parameters.AddWithValue("est_comprovlr", objEst.est_comprovlr);
                cmd.Parameters.AddWithValue("est_tribtransf", objEst.est_tribtransf);
                cmd.Parameters.AddWithValue("est_cor", objEst.est_cor);
                cmd.Parameters.AddWithValue("est_tamanho", objEst.est_tamanho);
                cmd.Parameters.AddWithValue("est_voltagem", objEst.est_voltagem);
                cmd.Parameters.AddWithValue("est_sabor", objEst.est_sabor);
                cmd.Parameters.AddWithValue("est_idpotencia", objEst.est_idpotencia);
                cmd.Parameters.AddWithValue("est_plugcateg", objEst.est_plugcateg ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_pcmkt", objEst.est_pcmkt);
                cmd.Parameters.AddWithValue("est_qtdmkt", objEst.est_qtdmkt);
                cmd.Parameters.AddWithValue("est_qtdvmkt", objEst.est_qtdvmkt);
                cmd.Parameters.AddWithValue("est_mktenvio", objEst.est_mktenvio);
                cmd.Parameters.AddWithValue("est_mktgarantia", objEst.est_mktgarantia);
                cmd.Parameters.AddWithValue("est_foto1", objEst.est_foto1 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto2", objEst.est_foto2 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto3", objEst.est_foto3 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto4", objEst.est_foto4 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto5", objEst.est_foto5 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto6", objEst.est_foto6 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto7", objEst.est_foto7 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto8", objEst.est_foto8 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto9", objEst.est_foto9 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_foto10", objEst.est_foto10 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_ativomkt", objEst.est_ativomkt ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_motor", objEst.est_motor ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_potencia", objEst.est_potencia ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_tensao", objEst.est_tensao ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_genero", objEst.est_genero ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_dtupreco", objEst.est_dtupreco);
                cmd.Parameters.AddWithValue("est_for1", objEst.est_for1);
                cmd.Parameters.AddWithValue("est_for2", objEst.est_for2);
                cmd.Parameters.AddWithValue("est_for3", objEst.est_for3);
                cmd.Parameters.AddWithValue("est_for4", objEst.est_for4);
                cmd.Parameters.AddWithValue("est_pis", objEst.est_pis);
                cmd.Parameters.AddWithValue("est_cofins", objEst.est_cofins);
                cmd.Parameters.AddWithValue("est_codcnae", objEst.est_codcnae ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_codif", objEst.est_codif ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("est_mktcadast", objEst.est_mktcadast);

                cmd.ExecuteNonQuery();

                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                // As in cadEst, rollback is skipped when the transaction never started, and any
                // error from Rollback is swallowed so the first exception is the one returned.
                if (trans != null)
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                }

                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the product with this est_cod. Returns "OK" or the exception text.
        /// </summary>
        public static string excluiEst(CL_Est objEst, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                // The DELETE runs in a transaction like the other writes, so the catch can roll it
                // back the same way.
                trans = Conn.BeginTransaction();

                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM est WHERE est_cod=@est_cod", Conn, trans);
                // Only the trimmed code is used. A null code targets rows whose code is the empty
                // string, and because the affected-row count is never checked, a code with no row
                // still returns "OK".
                cmd.Parameters.AddWithValue("est_cod", (objEst.est_cod ?? "").Trim());
                cmd.ExecuteNonQuery();

                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                }

                DB_Funcoes.gravaErro(ex.ToString());
                // As in the other writes, the result is either "OK" or the full exception text,
                // which has already been logged.
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
