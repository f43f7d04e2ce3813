/*
 * Reads and writes property records in the PostgreSQL imovel table through Npgsql. It covers the
 * next id, distinct cities and neighbourhoods, filtered listings, a multi-criteria search, a
 * single-record fetch, insert, update and a transactional delete. Each method passes the caller's
 * con to DB_Funcoes.DesmontaConexao, rebuilds the inherited CONEXAO with montaDAO and stores a new
 * connection in the static Conn. It then runs its SQL and closes Conn in a finally block if it is
 * open. Query methods build each row into a CL_Imovel through its data-reader constructor and may
 * then fill in joined names. Failures caught inside the try blocks are logged with
 * DB_Funcoes.gravaErro and become return values: 0 or null for reads, and the exception text for
 * writes, which otherwise return "OK".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;
using System.Data;
using CLASSE;

namespace BANCO
{
    /// <summary>
    /// Static data-access methods that use CONEXAO and montaDAO from the Conexao base class; Conn
    /// is the only state the class declares itself.
    /// </summary>
    public class DB_Imovel : Conexao
    {
        /// <summary>
        /// Shared by every method. Each call replaces it with a new connection before use, so after
        /// a call it refers to that call's connection, closed by its finally block.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the next property id as the highest i_id plus one, so a top i_id of 41 gives 42.
        /// An empty table gives 1. A reader that reports rows but fails to read gives 0, and so
        /// does any logged exception, so callers cannot treat 0 as a usable id.
        /// </summary>
        public static int buscaCod(string con)
        {
            // The setup runs in this order on every call: DesmontaConexao receives the caller's
            // con, montaDAO then rebuilds the inherited CONEXAO, and only then is the connection
            // created from it. The other methods repeat the same three steps.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Descending order with LIMIT 1 fetches only the current maximum, so the result
            // depends on that one value: if the highest row is deleted, its id is handed out
            // again.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT i_id FROM imovel ORDER BY i_id DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();
                // HasRows separates an empty table, which yields the first id 1, from a table that
                // already has rows.
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["i_id"]) + 1;
                    }
                    else { return 0; }
                }
                else { return 1; }
            }
            catch (Exception ex)
            {
                // The error path logs the full exception text and reports 0, the same value as the
                // unreadable-row case above.
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                // Closes only a connection that reached Open. The value already chosen by the try
                // or catch block is still the one returned.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns trimmed place names. With tipo 0 it lists every city (i_cida); with tipo 1 it
        /// lists the neighbourhoods (i_bairro) of the given cidade, matched exactly. An empty list
        /// means no rows matched and null means an exception was logged, so callers must check for
        /// both.
        /// </summary>
        public static List<string> listaEndereco(string con, string cidade, int tipo)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // For any tipo other than 0 or 1, sql stays an empty string and is still handed to the
            // command.
            string sql = "";
            if (tipo == 0)
            {
                // GROUP BY on the single selected column acts as DISTINCT, so each city appears
                // once. There is no ORDER BY, so the order is not fixed.
                sql = "SELECT i_cida AS info FROM imovel GROUP BY i_cida";
            }
            else if (tipo == 1)
            {
                sql = "SELECT i_bairro AS info FROM imovel WHERE i_cida=@cidade GROUP BY i_bairro";
            }
                // The list is created before the try block so that it can be returned empty when
                // the query finds nothing.
                List<string> endereco = new List<string>();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                // cidade is bound on every call. With tipo 0 the query has no @cidade placeholder,
                // so the value plays no part in the result.
                cmd.Parameters.AddWithValue("cidade", cidade);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();
                // Both branches return the same list object. HasRows only decides whether the read
                // loop and the explicit reader close run.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Trim removes surrounding spaces, so a stored "Centro   " comes back as
                        // "Centro". Grouping happens in SQL before trimming, so names that differ
                        // only in padding still appear as separate entries.
                        endereco.Add(dr["info"].ToString().Trim());
                    }

                    dr.Close();

                    return endereco;
                }
                else
                {
                    return endereco;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // null, not an empty list, tells the caller that the query failed.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Lists properties with their owner name (particip.p_nome) and development name
        /// (empreendimentos.emp_nome), optionally filtered on one column chosen by tipo. An empty
        /// pesquisa, or a tipo outside "1" to "6", returns every property. The LEFT JOINs keep
        /// properties with no owner or no development.
        /// </summary>
        public static List<CL_Imovel> listar(string tipo, string pesquisa, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM imovel LEFT JOIN particip ON i_clicod = p_cod LEFT JOIN empreendimentos on i_empreend = emp_id";
            // pesquisa is compared only with the empty string. A null pesquisa passes this test,
            // and for the text filters it is bound as "%%", which matches every non-null value.
            if (pesquisa != "")
            {
                if (tipo == "1")
                {
                    // Filters "1" to "5" are substring matches, because @pesquisa is wrapped in %
                    // below. PostgreSQL LIKE is case-sensitive, so the letter case must match the
                    // stored text.
                    sql += " WHERE p_nome LIKE @pesquisa";
                }
                else if (tipo == "2")
                {
                    sql += " WHERE i_referencia LIKE @pesquisa";
                }
                else if (tipo == "3")
                {
                    // For example, tipo "3" with pesquisa "Flores" becomes i_ende LIKE '%Flores%',
                    // which matches any address containing that text.
                    sql += " WHERE i_ende LIKE @pesquisa";
                }
                else if (tipo == "4")
                {
                    sql += " WHERE i_idplaca LIKE @pesquisa";
                }
                else if (tipo == "5")
                {
                    sql += " WHERE emp_nome LIKE @pesquisa";
                }
                else if (tipo == "6")
                {
                    // tipo "6" filters on the numeric i_loccod and puts the number straight into
                    // the SQL. Convert.ToInt32 runs here, before the try block and before any
                    // connection is opened. A non-numeric pesquisa such as "12a" therefore throws
                    // FormatException to the caller without being logged.
                    sql += " WHERE i_loccod=" + Convert.ToInt32(pesquisa);
                }
            }

            List<CL_Imovel> retorno = new List<CL_Imovel>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // @pesquisa is bound on every call with % on both sides, even when the WHERE clause
            // does not use it (no filter, or tipo "6").
            cmd.Parameters.AddWithValue("pesquisa", "%" + pesquisa + "%");

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The object initializer runs after the CL_Imovel reader constructor, so
                        // these two joined names are set on top of whatever the constructor fills.
                        // A NULL from a LEFT JOIN becomes "" because DBNull.ToString() returns an
                        // empty string.
                        retorno.Add(new CL_Imovel(dr)
                        {
                            i_proprietario = dr["p_nome"].ToString().Trim(),
                            i_empreendimento = dr["emp_nome"].ToString().Trim()
                        });
                    }

                    dr.Close();

                    return retorno;
                }
                else
                {
                    return retorno;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // As in listaEndereco, null marks a logged failure and an empty list means nothing
                // matched.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Searches properties not linked to a development (i_empreend IS NULL) using inclusive
        /// ranges for bedrooms, suites, garages, covered garages and bathrooms, plus optional
        /// filters. These five ranges are always applied, so a caller who wants to ignore one must
        /// pass bounds wide enough to cover all stored values. The results carry the owner name
        /// only, because this query has no development join.
        /// </summary>
        public static List<CL_Imovel> pesquisaImovel(int dormMin, int dormMax, int suiteMin, int suiteMax,
        int garagemMin, int garagemMax, int garcobMin, int garcobMax, int wcMin, int wcMax, double aluguelMin,
        double aluguelMax, double vendaMin, double vendaMax, string bairro, string endereco, string cliente,
        string situacao, string pavimentacao, string modalidade, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM imovel LEFT JOIN particip ON i_clicod = p_cod WHERE i_empreend IS NULL";
            // Bounds are inclusive at both ends: dormMin 2 and dormMax 3 keep properties with 2 or
            // 3 bedrooms. If min is greater than max, no row can match.
            sql += " AND i_dorm >= @dormMin AND i_dorm <= @dormMax";
            sql += " AND i_suite >= @suiteMin AND i_suite <= @suiteMax";
            sql += " AND i_garagem >= @garagemMin AND i_garagem <= @garagemMax";
            sql += " AND i_garcob >= @garcobMin AND i_garcob <= @garcobMax";
            sql += " AND i_wc >= @wcMin AND i_wc <= @wcMax";
            // modalidade picks the deal type. "ALUGUEL" requires i_aluguel='S' and a rent within
            // aluguelMin..aluguelMax, and "VENDA" does the same with the sale flag and price.
            // "ARRENDAMENTO" only requires i_arrend='S'. Any other value adds no deal-type or
            // price condition, and both price ranges are then ignored.
            if (modalidade == "ALUGUEL")
            {
                sql += " AND i_aluguel='S' AND i_vlralug >= @aluguelMin AND i_vlralug <= @aluguelMax";
            }
            else if (modalidade == "VENDA")
            {
                sql += " AND i_venda='S' AND i_vlrvend >= @vendaMin AND i_vlrvend <= @vendaMax";
            }
            else if (modalidade == "ARRENDAMENTO")
            {
                sql += " AND i_arrend='S'";
            }
             
            // bairro and endereco must match exactly when they are not empty; an empty string
            // means no filter for that field.
            if(bairro != "")
            {
                sql += " AND i_bairro=@bairro";
            }
            if (endereco != "")
            {
                sql += " AND i_ende=@endereco";
            }
            if (cliente != "")
            {
                // p_nome is NULL for properties with no owner, so using the cliente filter drops
                // those properties even though the join is a LEFT JOIN.
                sql += " AND p_nome LIKE @cliente";
            }
            if (situacao != "" && situacao != "TODOS")
            {
                sql += " AND i_situac=@situacao";
            }
            if (pavimentacao != "" && pavimentacao != "TODOS")
            {
                sql += " AND i_pavim=@pavimentacao";
            }

            List<CL_Imovel> retorno = new List<CL_Imovel>();
            // Every placeholder is bound on each call, whether or not its condition was appended;
            // only the placeholders present in sql affect the query.
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dormMin", dormMin);
            cmd.Parameters.AddWithValue("dormMax", dormMax);
            cmd.Parameters.AddWithValue("suiteMin", suiteMin);
            cmd.Parameters.AddWithValue("suiteMax", suiteMax);
            cmd.Parameters.AddWithValue("garagemMin", garagemMin);
            cmd.Parameters.AddWithValue("garagemMax", garagemMax);
            cmd.Parameters.AddWithValue("garcobMin", garcobMin);
            cmd.Parameters.AddWithValue("garcobMax", garcobMax);
            cmd.Parameters.AddWithValue("wcMin", wcMin);
            cmd.Parameters.AddWithValue("wcMax", wcMax);
            cmd.Parameters.AddWithValue("aluguelMin", aluguelMin);
            cmd.Parameters.AddWithValue("aluguelMax", aluguelMax);
            cmd.Parameters.AddWithValue("vendaMin", vendaMin);
            cmd.Parameters.AddWithValue("vendaMax", vendaMax);
            cmd.Parameters.AddWithValue("bairro", bairro);
            cmd.Parameters.AddWithValue("endereco", endereco);
            // Only cliente is wrapped in %, to match its LIKE condition. bairro and endereco are
            // bound as given so they compare exactly.
            cmd.Parameters.AddWithValue("cliente", "%" + cliente + "%");
            cmd.Parameters.AddWithValue("situacao", situacao);
            cmd.Parameters.AddWithValue("pavimentacao", pavimentacao);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Only p_nome is set here; i_empreendimento is not assigned because this
                        // query does not join empreendimentos.
                        retorno.Add(new CL_Imovel(dr)
                        {
                            i_proprietario = dr["p_nome"].ToString().Trim()
                        });
                    }

                    dr.Close();

                    return retorno;
                }
                else
                {
                    return retorno;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Fetches one property. With tipo "EMPREEND" the id is matched against i_empreend; any
        /// other tipo matches i_id. Returns null when nothing matches and also after a logged
        /// error. Only imovel columns are selected, and i_proprietario and i_empreendimento are not
        /// set here.
        /// </summary>
        public static CL_Imovel buscaImovel(int id, string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM imovel";
            // The comparison is exact and case-sensitive, so "empreend" falls through to the i_id
            // branch.
            if(tipo == "EMPREEND")
            {
                sql += " WHERE i_empreend=@id";
            }
            else
            {
                sql += " WHERE i_id=@id";
            }

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // The single @id binding serves whichever column the WHERE clause uses.
            cmd.Parameters.AddWithValue("id", id);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // Only the first row read becomes a CL_Imovel. With no ORDER BY, which
                    // property a development with several of them returns is not fixed.
                    if (dr.Read())
                    {
                        return new CL_Imovel(dr);
                    }
                    else { return null; }
                }
                else { return null; }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Inserts a new property row from objImovel. It returns "OK", or the full exception text
        /// after logging it, so callers test the result against "OK" instead of catching
        /// exceptions. i_id and i_loccod are not in the column list, so the new row gets those
        /// columns' defaults (NULL if none). In this class, only alteraImovel writes i_loccod.
        /// </summary>
        public static string gravaImovel(CL_Imovel objImovel, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();
                // The column list and the VALUES list must keep the same order and count. Each
                // @name is bound by name below, so the order of the AddWithValue calls does not
                // matter.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO imovel(i_admin, i_aptoand, i_aquec," +
                    " i_areaconst, i_areaterreno, i_bairro, i_cep, i_chave, i_churras, i_cida, i_closet, i_construcao," +
                    " i_construtora, i_corsan, i_cozinha, i_desocupacao, i_despensa, i_dormempr, i_dorm, i_ende, i_entlat, i_entrega," +
                    " i_est, i_frente, i_fundos, i_garagem, i_garcob, i_idplaca, i_jardim, i_lado1, i_lado2, i_lareira, i_lavabo, i_lavanderia, i_matricula, i_mettotal," +
                    " i_nr, i_piscinf, i_piscadult, i_play, i_portao, i_clicod, i_ptoref, i_qtdandar, i_quadra, i_quintal, i_referencia, i_rge, i_sacada," +
                    " i_sala, i_salaof, i_salaoj, i_sauna, i_suite, i_wc, i_wcempr, i_categoria, i_empreend, i_possolar, i_situac, i_tipo, i_aluguel," +
                    " i_areaverd, i_arrend, i_contrato, i_escritura, i_habite, i_inss, i_inventario, i_cmatricula, i_planta, i_venda, i_placa, i_cond," +
                    " i_pavim, i_forro, i_descricao, i_vlralug, i_vlrvend, i_vlrcond, i_vlradmin, i_vlrsind, i_foto1, i_foto2, i_foto3, i_foto4, i_foto5," +
                    " i_foto6, i_foto7, i_foto8, i_foto9, i_foto10, i_tpimovel) VALUES" +
                    "(@i_admin, @i_aptoand, @i_aquec, @i_areaconst, @i_areaterreno, @i_bairro, @i_cep, @i_chave, @i_churras, @i_cida, @i_closet, @i_construcao," +
                    "@i_construtora, @i_corsan, @i_cozinha, @i_desocupacao, @i_despensa, @i_dormempr, @i_dorm, @i_ende, @i_entlat, @i_entrega," +
                    " @i_est, @i_frente,@i_fundos, @i_garagem, @i_garcob, @i_idplaca, @i_jardim, @i_lado1, @i_lado2, @i_lareira, @i_lavabo, @i_lavanderia, @i_matricula, @i_mettotal," +
                    "@i_nr, @i_piscinf, @i_piscadult, @i_play, @i_portao, @i_clicod, @i_ptoref, @i_qtdandar, @i_quadra, @i_quintal, @i_referencia, @i_rge, @i_sacada," +
                    "@i_sala, @i_salaof, @i_salaoj, @i_sauna, @i_suite, @i_wc, @i_wcempr, @i_categoria, @i_empreend, @i_possolar, @i_situac, @i_tipo, @i_aluguel," +
                    "@i_areaverd, @i_arrend, @i_contrato, @i_escritura, @i_habite, @i_inss, @i_inventario, @i_cmatricula, @i_planta, @i_venda, @i_placa, @i_cond," +
                    " @i_pavim, @i_forro, @i_descricao, @i_vlralug, @i_vlrvend, @i_vlrcond, @i_vlradmin, @i_vlrsind, @i_foto1, @i_foto2, @i_foto3, @i_foto4, @i_foto5," +
                    " @i_foto6, @i_foto7, @i_foto8, @i_foto9, @i_foto10, @i_tpimovel)", Conn);

                cmd.Parameters.AddWithValue("i_admin", objImovel.i_admin);
                cmd.Parameters.AddWithValue("i_aptoand", objImovel.i_aptoand);
                cmd.Parameters.AddWithValue("i_aquec", objImovel.i_aquec);
                cmd.Parameters.AddWithValue("i_areaconst", objImovel.i_areaconst);
                cmd.Parameters.AddWithValue("i_areaterreno", objImovel.i_areaterreno);
                cmd.Parameters.AddWithValue("i_bairro", objImovel.i_bairro);
                cmd.Parameters.AddWithValue("i_cep", objImovel.i_cep);
                cmd.Parameters.AddWithValue("i_chave", objImovel.i_chave);
                cmd.Parameters.AddWithValue("i_churras", objImovel.i_churras);
                cmd.Parameters.AddWithValue("i_cida", objImovel.i_cida);
                cmd.Parameters.AddWithValue("i_closet", objImovel.i_closet);
                cmd.Parameters.AddWithValue("i_construcao", objImovel.i_construcao);
                cmd.Parameters.AddWithValue("i_construtora", objImovel.i_construtora);
                cmd.Parameters.AddWithValue("i_corsan", objImovel.i_corsan);
                cmd.Parameters.AddWithValue("i_cozinha", objImovel.i_cozinha);
                cmd.Parameters.AddWithValue("i_desocupacao", objImovel.i_desocupacao);
                cmd.Parameters.AddWithValue("i_despensa", objImovel.i_despensa);
                cmd.Parameters.AddWithValue("i_dormempr", objImovel.i_dormempr);
                cmd.Parameters.AddWithValue("i_dorm", objImovel.i_dorm);
                cmd.Parameters.AddWithValue("i_ende", objImovel.i_ende);
                cmd.Parameters.AddWithValue("i_entlat", objImovel.i_entlat);
                // An empty i_entrega is stored as NULL instead of an empty string; any other value
                // is sent as the string it holds.
                cmd.Parameters.AddWithValue("i_entrega", objImovel.i_entrega == "" ? (object)DBNull.Value : objImovel.i_entrega);
                cmd.Parameters.AddWithValue("i_est", objImovel.i_est);
                cmd.Parameters.AddWithValue("i_frente", objImovel.i_frente);
                cmd.Parameters.AddWithValue("i_fundos", objImovel.i_fundos);
                cmd.Parameters.AddWithValue("i_garagem", objImovel.i_garagem);
                cmd.Parameters.AddWithValue("i_garcob", objImovel.i_garcob);
                cmd.Parameters.AddWithValue("i_idplaca", objImovel.i_idplaca);
                cmd.Parameters.AddWithValue("i_jardim", objImovel.i_jardim);
                cmd.Parameters.AddWithValue("i_lado1", objImovel.i_lado1);
                cmd.Parameters.AddWithValue("i_lado2", objImovel.i_lado2);
                cmd.Parameters.AddWithValue("i_lareira", objImovel.i_lareira);
                cmd.Parameters.AddWithValue("i_lavabo", objImovel.i_lavabo);
                cmd.Parameters.AddWithValue("i_lavanderia", objImovel.i_lavanderia);
                cmd.Parameters.AddWithValue("i_matricula", objImovel.i_matricula);
                cmd.Parameters.AddWithValue("i_mettotal", objImovel.i_mettotal);
                cmd.Parameters.AddWithValue("i_nr", objImovel.i_nr);
                cmd.Parameters.AddWithValue("i_piscinf", objImovel.i_piscinf);
                cmd.Parameters.AddWithValue("i_piscadult", objImovel.i_piscadult);
                cmd.Parameters.AddWithValue("i_play", objImovel.i_play);
                cmd.Parameters.AddWithValue("i_despensa", objImovel.i_despensa);
                cmd.Parameters.AddWithValue("i_portao", objImovel.i_portao);
                // 0 means "no owner" and is stored as null. Any other code is sent as a number.
                cmd.Parameters.AddWithValue("i_clicod", objImovel.i_clicod == 0 ? (object)DBNull.Value : objImovel.i_clicod);
                cmd.Parameters.AddWithValue("i_ptoref", objImovel.i_ptoref);
                cmd.Parameters.AddWithValue("i_qtdandar", objImovel.i_qtdandar);
                cmd.Parameters.AddWithValue("i_quadra", objImovel.i_quadra);
                cmd.Parameters.AddWithValue("i_quintal", objImovel.i_quintal);
                cmd.Parameters.AddWithValue("i_referencia", objImovel.i_referencia);
                cmd.Parameters.AddWithValue("i_rge", objImovel.i_rge);
                cmd.Parameters.AddWithValue("i_sacada", objImovel.i_sacada);
                cmd.Parameters.AddWithValue("i_sala", objImovel.i_sala);
                cmd.Parameters.AddWithValue("i_salaof", objImovel.i_salaof);
                cmd.Parameters.AddWithValue("i_salaoj", objImovel.i_salaoj);
                cmd.Parameters.AddWithValue("i_sauna", objImovel.i_sauna);
                cmd.Parameters.AddWithValue("i_suite", objImovel.i_suite);
                cmd.Parameters.AddWithValue("i_wc", objImovel.i_wc);
                cmd.Parameters.AddWithValue("i_wcempr", objImovel.i_wcempr);
                cmd.Parameters.AddWithValue("i_categoria", objImovel.i_categoria);
                // i_empreend follows the same rule that 0 is stored as NULL. pesquisaImovel
                // selects rows with i_empreend IS NULL, so a property saved with 0 here shows up
                // in its searches.
                cmd.Parameters.AddWithValue("i_empreend", objImovel.i_empreend == 0 ? (object)DBNull.Value : objImovel.i_empreend);
                cmd.Parameters.AddWithValue("i_possolar", objImovel.i_possolar);
                cmd.Parameters.AddWithValue("i_situac", objImovel.i_situac);
                cmd.Parameters.AddWithValue("i_tipo", objImovel.i_tipo);
                cmd.Parameters.AddWithValue("i_aluguel", objImovel.i_aluguel);
                cmd.Parameters.AddWithValue("i_pavim", objImovel.i_pavim);
                cmd.Parameters.AddWithValue("i_forro", objImovel.i_forro);
                cmd.Parameters.AddWithValue("i_areaverd", objImovel.i_areaverd);
                cmd.Parameters.AddWithValue("i_arrend", objImovel.i_arrend);
                cmd.Parameters.AddWithValue("i_contrato", objImovel.i_contrato);
                cmd.Parameters.AddWithValue("i_escritura", objImovel.i_escritura);
                cmd.Parameters.AddWithValue("i_habite", objImovel.i_habite);
                cmd.Parameters.AddWithValue("i_inss", objImovel.i_inss);
                cmd.Parameters.AddWithValue("i_inventario", objImovel.i_inventario);
                cmd.Parameters.AddWithValue("i_cmatricula", objImovel.i_cmatricula);
                cmd.Parameters.AddWithValue("i_planta", objImovel.i_planta);
                cmd.Parameters.AddWithValue("i_venda", objImovel.i_venda);
                cmd.Parameters.AddWithValue("i_placa", objImovel.i_placa);
                cmd.Parameters.AddWithValue("i_cond", objImovel.i_cond);
                cmd.Parameters.AddWithValue("i_descricao", objImovel.i_descricao);
                cmd.Parameters.AddWithValue("i_vlralug", objImovel.i_vlralug);
                cmd.Parameters.AddWithValue("i_vlrvend", objImovel.i_vlrvend);
                cmd.Parameters.AddWithValue("i_vlrcond", objImovel.i_vlrcond);
                cmd.Parameters.AddWithValue("i_vlradmin", objImovel.i_vlradmin);
                cmd.Parameters.AddWithValue("i_vlrsind", objImovel.i_vlrsind);
                cmd.Parameters.AddWithValue("i_foto1", objImovel.i_foto1);
                cmd.Parameters.AddWithValue("i_foto2", objImovel.i_foto2);
                cmd.Parameters.AddWithValue("i_foto3", objImovel.i_foto3);
                cmd.Parameters.AddWithValue("i_foto4", objImovel.i_foto4);
                cmd.Parameters.AddWithValue("i_foto5", objImovel.i_foto5);
                cmd.Parameters.AddWithValue("i_foto6", objImovel.i_foto6);
                cmd.Parameters.AddWithValue("i_foto7", objImovel.i_foto7);
                cmd.Parameters.AddWithValue("i_foto8", objImovel.i_foto8);
                cmd.Parameters.AddWithValue("i_foto9", objImovel.i_foto9);
                cmd.Parameters.AddWithValue("i_foto10", objImovel.i_foto10);
                cmd.Parameters.AddWithValue("i_tpimovel", objImovel.i_tpimovel);

                // ExecuteScalar runs the INSERT and its return value is discarded; success is
                // judged only by the absence of an exception.
                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The caller receives the exception's full ToString text, including the stack
                // trace, as the result string.
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites every listed column of the row whose i_id equals objImovel.i_id, so any field
        /// left unset on the object replaces the stored value. Unlike gravaImovel, it also writes
        /// i_loccod. An i_id that matches no row updates nothing and still returns "OK", because
        /// the affected-row count is not checked.
        /// </summary>
        public static string alteraImovel(CL_Imovel objImovel, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE imovel SET " +
                    "i_admin=@i_admin, i_aptoand=@i_aptoand, i_aquec=@i_aquec," +
                    " i_areaconst=@i_areaconst, i_areaterreno=@i_areaterreno, i_bairro=@i_bairro, i_cep=@i_cep, i_chave=@i_chave, i_churras=@i_churras, i_cida=@i_cida, i_closet=@i_closet, i_construcao=@i_construcao," +
                    " i_construtora=@i_construtora, i_corsan=@i_corsan, i_cozinha=@i_cozinha, i_desocupacao=@i_desocupacao, i_despensa=@i_despensa, i_dormempr=@i_dormempr, i_dorm=@i_dorm, i_ende=@i_ende, i_entlat=@i_entlat, i_entrega=@i_entrega," +
                    " i_est=@i_est, i_frente=@i_frente, i_fundos=@i_fundos, i_garagem=@i_garagem, i_garcob=@i_garcob, i_idplaca=@i_idplaca, i_jardim=@i_jardim, i_lado1=@i_lado1, i_lado2=@i_lado2, i_lareira=@i_lareira, i_lavabo=@i_lavabo, i_lavanderia=@i_lavanderia, i_matricula=@i_matricula, i_mettotal=@i_mettotal," +
                    " i_nr=@i_nr, i_piscinf=@i_piscinf, i_piscadult=@i_piscadult, i_play=@i_play, i_portao=@i_portao, i_clicod=@i_clicod, i_ptoref=@i_ptoref, i_qtdandar=@i_qtdandar, i_quadra=@i_quadra, i_quintal=@i_quintal, i_referencia=@i_referencia, i_rge=@i_rge, i_sacada=@i_sacada," +
                    " i_sala=@i_sala, i_salaof=@i_salaof, i_salaoj=@i_salaoj, i_sauna=@i_sauna, i_suite=@i_suite, i_wc=@i_wc, i_wcempr=@i_wcempr, i_categoria=@i_categoria, i_empreend=@i_empreend, i_possolar=@i_possolar, i_situac=@i_situac, i_tipo=@i_tipo, i_aluguel=@i_aluguel," +
                    " i_areaverd=@i_areaverd, i_arrend=@i_arrend, i_contrato=@i_contrato, i_escritura=@i_escritura, i_habite=@i_habite, i_inss=@i_inss, i_inventario=@i_inventario, i_cmatricula=@i_cmatricula, i_planta=@i_planta, i_venda=@i_venda, i_placa=@i_placa, i_cond=@i_cond," +
                    " i_pavim=@i_pavim, i_forro=@i_forro, i_descricao=@i_descricao, i_vlralug=@i_vlralug, i_vlrvend=@i_vlrvend, i_vlrcond=@i_vlrcond, i_vlradmin=@i_vlradmin, i_vlrsind=@i_vlrsind, i_foto1=@i_foto1, i_foto2=@i_foto2, i_foto3=@i_foto3, i_foto4=@i_foto4, i_foto5=@i_foto5," +
                    " i_foto6=@i_foto6, i_foto7=@i_foto7, i_foto8=@i_foto8, i_foto9=@i_foto9, i_foto10=@i_foto10, i_loccod=@i_loccod, i_tpimovel=@i_tpimovel WHERE i_id=@i_id", Conn);

                // i_id appears only in the WHERE clause, so this update never changes a property's
                // id.
                cmd.Parameters.AddWithValue("i_id", objImovel.i_id);
                cmd.Parameters.AddWithValue("i_admin", objImovel.i_admin);
                cmd.Parameters.AddWithValue("i_aptoand", objImovel.i_aptoand);
                cmd.Parameters.AddWithValue("i_aquec", objImovel.i_aquec);
                cmd.Parameters.AddWithValue("i_areaconst", objImovel.i_areaconst);
                cmd.Parameters.AddWithValue("i_areaterreno", objImovel.i_areaterreno);
                cmd.Parameters.AddWithValue("i_bairro", objImovel.i_bairro);
                cmd.Parameters.AddWithValue("i_cep", objImovel.i_cep);
                cmd.Parameters.AddWithValue("i_chave", objImovel.i_chave);
                cmd.Parameters.AddWithValue("i_churras", objImovel.i_churras);
                cmd.Parameters.AddWithValue("i_cida", objImovel.i_cida);
                cmd.Parameters.AddWithValue("i_closet", objImovel.i_closet);
                cmd.Parameters.AddWithValue("i_construcao", objImovel.i_construcao);
                cmd.Parameters.AddWithValue("i_construtora", objImovel.i_construtora);
                cmd.Parameters.AddWithValue("i_corsan", objImovel.i_corsan);
                cmd.Parameters.AddWithValue("i_cozinha", objImovel.i_cozinha);
                cmd.Parameters.AddWithValue("i_desocupacao", objImovel.i_desocupacao);
                cmd.Parameters.AddWithValue("i_despensa", objImovel.i_despensa);
                cmd.Parameters.AddWithValue("i_dormempr", objImovel.i_dormempr);
                cmd.Parameters.AddWithValue("i_dorm", objImovel.i_dorm);
                cmd.Parameters.AddWithValue("i_ende", objImovel.i_ende);
                cmd.Parameters.AddWithValue("i_entlat", objImovel.i_entlat);
                // The same NULL rules as in gravaImovel apply: an empty i_entrega and a 0 i_clicod
                // or i_empreend are stored as NULL.
                cmd.Parameters.AddWithValue("i_entrega", objImovel.i_entrega == "" ? (object)DBNull.Value : objImovel.i_entrega);
                cmd.Parameters.AddWithValue("i_est", objImovel.i_est);
                cmd.Parameters.AddWithValue("i_frente", objImovel.i_frente);
                cmd.Parameters.AddWithValue("i_fundos", objImovel.i_fundos);
                cmd.Parameters.AddWithValue("i_garagem", objImovel.i_garagem);
                cmd.Parameters.AddWithValue("i_garcob", objImovel.i_garcob);
                cmd.Parameters.AddWithValue("i_idplaca", objImovel.i_idplaca);
                cmd.Parameters.AddWithValue("i_jardim", objImovel.i_jardim);
                cmd.Parameters.AddWithValue("i_lado1", objImovel.i_lado1);
                cmd.Parameters.AddWithValue("i_lado2", objImovel.i_lado2);
                cmd.Parameters.AddWithValue("i_lareira", objImovel.i_lareira);
                cmd.Parameters.AddWithValue("i_lavabo", objImovel.i_lavabo);
                cmd.Parameters.AddWithValue("i_lavanderia", objImovel.i_lavanderia);
                cmd.Parameters.AddWithValue("i_matricula", objImovel.i_matricula);
                cmd.Parameters.AddWithValue("i_mettotal", objImovel.i_mettotal);
                cmd.Parameters.AddWithValue("i_nr", objImovel.i_nr);
                cmd.Parameters.AddWithValue("i_piscinf", objImovel.i_piscinf);
                cmd.Parameters.AddWithValue("i_piscadult", objImovel.i_piscadult);
                cmd.Parameters.AddWithValue("i_play", objImovel.i_play);
                cmd.Parameters.AddWithValue("i_despensa", objImovel.i_despensa);
                cmd.Parameters.AddWithValue("i_portao", objImovel.i_portao);
                cmd.Parameters.AddWithValue("i_clicod", objImovel.i_clicod == 0 ? (object)DBNull.Value : objImovel.i_clicod);
                cmd.Parameters.AddWithValue("i_ptoref", objImovel.i_ptoref);
                cmd.Parameters.AddWithValue("i_qtdandar", objImovel.i_qtdandar);
                cmd.Parameters.AddWithValue("i_quadra", objImovel.i_quadra);
                cmd.Parameters.AddWithValue("i_quintal", objImovel.i_quintal);
                cmd.Parameters.AddWithValue("i_referencia", objImovel.i_referencia);
                cmd.Parameters.AddWithValue("i_rge", objImovel.i_rge);
                cmd.Parameters.AddWithValue("i_sacada", objImovel.i_sacada);
                cmd.Parameters.AddWithValue("i_sala", objImovel.i_sala);
                cmd.Parameters.AddWithValue("i_salaof", objImovel.i_salaof);
                cmd.Parameters.AddWithValue("i_salaoj", objImovel.i_salaoj);
                cmd.Parameters.AddWithValue("i_sauna", objImovel.i_sauna);
                cmd.Parameters.AddWithValue("i_suite", objImovel.i_suite);
                cmd.Parameters.AddWithValue("i_wc", objImovel.i_wc);
                cmd.Parameters.AddWithValue("i_wcempr", objImovel.i_wcempr);
                cmd.Parameters.AddWithValue("i_categoria", objImovel.i_categoria);
                cmd.Parameters.AddWithValue("i_empreend", objImovel.i_empreend == 0 ? (object)DBNull.Value : objImovel.i_empreend);
                cmd.Parameters.AddWithValue("i_possolar", objImovel.i_possolar);
                cmd.Parameters.AddWithValue("i_situac", objImovel.i_situac);
                cmd.Parameters.AddWithValue("i_tipo", objImovel.i_tipo);
                cmd.Parameters.AddWithValue("i_aluguel", objImovel.i_aluguel);
                cmd.Parameters.AddWithValue("i_pavim", objImovel.i_pavim);
                cmd.Parameters.AddWithValue("i_forro", objImovel.i_forro);
                cmd.Parameters.AddWithValue("i_areaverd", objImovel.i_areaverd);
                cmd.Parameters.AddWithValue("i_arrend", objImovel.i_arrend);
                cmd.Parameters.AddWithValue("i_contrato", objImovel.i_contrato);
                cmd.Parameters.AddWithValue("i_escritura", objImovel.i_escritura);
                cmd.Parameters.AddWithValue("i_habite", objImovel.i_habite);
                cmd.Parameters.AddWithValue("i_inss", objImovel.i_inss);
                cmd.Parameters.AddWithValue("i_inventario", objImovel.i_inventario);
                cmd.Parameters.AddWithValue("i_cmatricula", objImovel.i_cmatricula);
                cmd.Parameters.AddWithValue("i_planta", objImovel.i_planta);
                cmd.Parameters.AddWithValue("i_venda", objImovel.i_venda);
                cmd.Parameters.AddWithValue("i_placa", objImovel.i_placa);
                cmd.Parameters.AddWithValue("i_cond", objImovel.i_cond);
                cmd.Parameters.AddWithValue("i_descricao", objImovel.i_descricao);
                cmd.Parameters.AddWithValue("i_vlralug", objImovel.i_vlralug);
                cmd.Parameters.AddWithValue("i_vlrvend", objImovel.i_vlrvend);
                cmd.Parameters.AddWithValue("i_vlrcond", objImovel.i_vlrcond);
                cmd.Parameters.AddWithValue("i_vlradmin", objImovel.i_vlradmin);
                cmd.Parameters.AddWithValue("i_vlrsind", objImovel.i_vlrsind);
                cmd.Parameters.AddWithValue("i_foto1", objImovel.i_foto1);
                cmd.Parameters.AddWithValue("i_foto2", objImovel.i_foto2);
                cmd.Parameters.AddWithValue("i_foto3", objImovel.i_foto3);
                cmd.Parameters.AddWithValue("i_foto4", objImovel.i_foto4);
                cmd.Parameters.AddWithValue("i_foto5", objImovel.i_foto5);
                cmd.Parameters.AddWithValue("i_foto6", objImovel.i_foto6);
                cmd.Parameters.AddWithValue("i_foto7", objImovel.i_foto7);
                cmd.Parameters.AddWithValue("i_foto8", objImovel.i_foto8);
                cmd.Parameters.AddWithValue("i_foto9", objImovel.i_foto9);
                cmd.Parameters.AddWithValue("i_foto10", objImovel.i_foto10);
                // A 0 i_loccod stores NULL. This is the column that listar filters on for tipo
                // "6".
                cmd.Parameters.AddWithValue("i_loccod", objImovel.i_loccod == 0 ? (object)DBNull.Value : objImovel.i_loccod);
                cmd.Parameters.AddWithValue("i_tpimovel", objImovel.i_tpimovel);

                // As in gravaImovel, the ExecuteScalar result is ignored and only an exception
                // counts as failure.
                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes a property and its ambiente rows in one transaction, returning "OK" or the
        /// logged exception text. Only objImovel.i_id is read from the object.
        /// </summary>
        public static string excluiImovel(CL_Imovel objImovel, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Open and BeginTransaction are outside the try block, so a failure to connect is
            // thrown to the caller instead of being logged and returned as text.
            Conn.Open();
            NpgsqlTransaction tran = Conn.BeginTransaction();

            try
            {
                // Both deletes are bound to tran. The property row goes first, then the ambiente
                // rows whose a_imovel equals the same id.
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM imovel WHERE i_id=@i_id", Conn, tran);
                cmd.Parameters.AddWithValue("i_id", objImovel.i_id);
                cmd.ExecuteScalar();

                NpgsqlCommand cmd1 = new NpgsqlCommand("DELETE FROM ambiente WHERE a_imovel=@i_id", Conn, tran);
                cmd1.Parameters.AddWithValue("i_id", objImovel.i_id);
                cmd1.ExecuteScalar();

                // Commit is reached only if both deletes succeed. After an exception the
                // transaction is never committed, so neither delete takes effect.
                tran.Commit();

                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
