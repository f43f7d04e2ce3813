/*
 * Reads and writes rows of the apartamento table in PostgreSQL through Npgsql: the next free code,
 * a text-filtered list, a multi-criteria search, one record by code, and insert, update and
 * delete. Every method follows the same order: it passes con to DB_Funcoes.DesmontaConexao,
 * rebuilds CONEXAO through montaDAO, replaces the shared static Conn with a new connection built
 * from that string, runs one command, and closes Conn in finally. Read methods build
 * CL_Apartamento objects from the reader and then overwrite some fields with values from joined
 * tables. Failures are logged through DB_Funcoes.gravaErro and turned into a return value instead
 * of an exception: 0, null, or the exception text in place of "OK".
 */
using CLASSE;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using System;

namespace BANCO
{
    /// <summary>
    /// Static data access for apartments; CONEXAO and montaDAO, used by every method, come from the
    /// Conexao base class.
    /// </summary>
    public class DB_Apartamento : Conexao
    {
        /// <summary>
        /// Shared by all methods and all callers; each call assigns a fresh NpgsqlConnection here
        /// before using it, so the value left behind is whatever the latest call created.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the code the next apartment would get, as the highest a_id plus one. For
        /// example, if the highest a_id is 41, the result is 42; an empty table gives 1; any
        /// exception gives 0, so a caller can tell failure from a valid code.
        /// </summary>
        public static int buscaCod(string con)
        {
            // The con argument is handed to DesmontaConexao first, and only after that is CONEXAO
            // passed through montaDAO to produce the string the connection is opened with.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Sorting by a_id descending with LIMIT 1 reads only the single largest code instead
            // of scanning all rows on the client.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT a_id FROM apartamento ORDER BY a_id DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // Convert.ToInt32 accepts the boxed column value whatever numeric type the
                        // reader returns for a_id.
                        return Convert.ToInt32(dr["a_id"]) + 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // No rows means no apartment exists yet, so numbering starts at 1.
                    return 1;
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is sent to the error log before
                // the 0 sentinel is returned.
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                // Open may itself have thrown, leaving the connection closed, so Close runs only
                // when the state is Open.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Lists apartments joined with their building, owner and development, optionally filtered
        /// by one field chosen by tipo. Returns an empty list when nothing matches and null when
        /// the query fails, so callers must handle both.
        /// </summary>
        public static List<CL_Apartamento> listar(string tipo, string pesquisa, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // imovel is an inner join, so apartments whose a_empreend has no imovel row are left
            // out; particip and empreendimentos are left joins, so missing owners or developments
            // still list, with empty names.
            string SQL = "SELECT * FROM apartamento JOIN imovel ON a_empreend = i_empreend LEFT JOIN particip ON a_clicod = p_cod LEFT JOIN empreendimentos on a_empreend = emp_id";
            // An empty pesquisa adds no WHERE clause and returns every row; a tipo outside "1" to
            // "6" does the same, because none of the branches match.
            if (pesquisa != "")
            {
                // Types 1 to 5 use LIKE against the pattern built below, which PostgreSQL matches
                // case-sensitively. For example, pesquisa "Silva" becomes "%Silva%" and matches
                // any p_nome containing Silva, but not "SILVA".
                if (tipo == "1")
                {
                    SQL = SQL + " WHERE p_nome LIKE @pesquisa";
                }
                if (tipo == "2")
                {
                    SQL = SQL + " WHERE i_referencia LIKE @pesquisa";
                }
                if (tipo == "3")
                {
                    SQL = SQL + " WHERE i_ende LIKE @pesquisa";
                }
                if (tipo == "4")
                {
                    SQL = SQL + " WHERE i_idplaca LIKE @pesquisa";
                }
                if (tipo == "5")
                {
                    SQL = SQL + " WHERE emp_nome LIKE @pesquisa";
                }
                if (tipo == "6")
                {
                    // Type 6 is an exact match on a_loccod. The text is converted to an int before
                    // it is joined into the SQL, so a non-numeric pesquisa throws FormatException
                    // here; this is outside the try block, so that exception reaches the caller
                    // instead of being logged.
                    SQL = SQL + " WHERE a_loccod =" + Convert.ToInt32(pesquisa);
                }
            }

            List<CL_Apartamento> lista = new List<CL_Apartamento>();

            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            // The wildcard-wrapped parameter is added for every tipo, including type 6 and the
            // no-filter case where the SQL never references @pesquisa.
            cmd.Parameters.AddWithValue("pesquisa", "%" + pesquisa + "%");
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The object initializer runs after the CL_Apartamento reader constructor,
                        // so these five values replace whatever the constructor set. Null joined
                        // columns become empty strings, because DBNull.ToString() returns "".
                        lista.Add(new CL_Apartamento(dr)
                        {
                            a_id = dr["a_id"] is DBNull ? 0 : Convert.ToInt32(dr["a_id"]),
                            a_empreendimento = dr["emp_nome"].ToString().Trim(),
                            a_proprietario = dr["p_nome"].ToString().Trim(),
                            a_ende = dr["i_ende"].ToString().Trim(),
                            a_bairro = dr["i_bairro"].ToString().Trim()
                        });
                    }
                    // The reader is closed explicitly on the success path; in the other paths,
                    // closing Conn in finally also ends it.
                    dr.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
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
        /// Searches apartments using inclusive ranges and optional filters, all combined with AND.
        /// Every numeric range is always applied, so a caller that does not want to filter on, say,
        /// suites must pass a range wide enough to cover every stored value. Returns an empty list
        /// when nothing matches and null on error.
        /// </summary>
        public static List<CL_Apartamento> pesquisaAptos(int dormMin, int dormMax, int suiteMin, int suiteMax, int garagemMin, int garagemMax, int garcobMin, int garcobMax, int wcMin, int wcMax, Double aluguelMin, Double aluguelMax, Double vendaMin, Double vendaMax, string bairro, string endereco, string cliente, string situacao, string pavimentacao, string modalidade, int emp_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            //Monta SQL de pesquisa
            string SQL = "SELECT * FROM apartamento JOIN empreendimentos ON a_empreend = emp_id JOIN imovel ON emp_id = i_empreend LEFT JOIN particip on a_clicod = p_cod WHERE a_id > 0";

            // Ranges include both limits. For example, dormMin 2 and dormMax 3 keep apartments
            // with 2 or 3 bedrooms; dormMin 3 with dormMax 2 matches nothing.
            SQL += " AND a_dorm >= @dormMin AND a_dorm <= @dormMax";
            SQL += " AND a_suite >= @suiteMin AND a_suite <= @suiteMax";
            SQL += " AND a_garagem >= @garagemMin AND a_garagem <= @garagemMax";
            SQL += " AND a_garcob >= @garcobMin AND a_garcob <= @garcobMax";
            SQL += " AND a_wc >= @wcMin AND a_wc <= @wcMax";

            // An emp_id of 0 or less means any development.
            if (emp_id > 0)
            {
                SQL += " AND a_empreend=@emp_id";
            }

            // Only these three exact uppercase values add a filter; any other modalidade, empty
            // included, applies no price or availability check. The price ranges are used only in
            // their own mode, so aluguelMin and aluguelMax are ignored for VENDA, and both price
            // ranges are ignored for ARRENDAMENTO.
            if (modalidade == "ALUGUEL")
            {
                SQL += " AND a_aluguel='S' AND a_vlralug >= @aluguelMin AND a_vlralug <= @aluguelMax";
            }
            else if (modalidade == "VENDA")
            {
                SQL += " AND a_venda='S' AND a_vlrvend >= @vendaMin AND a_vlrvend <= @vendaMax";
            }
            else if (modalidade == "ARRENDAMENTO")
            {
                SQL += " AND a_arrend='S'";
            }

            // Neighbourhood and address are exact equality matches, not pattern matches, and an
            // empty string disables each one.
            if (bairro != "")
            {
                SQL += " AND i_bairro=@bairro";
            }
            if (endereco != "")
            {
                SQL += " AND i_ende=@endereco";
            }

            // Owner name is a pattern match; the parameter below wraps cliente in % so that any
            // substring matches.
            if (cliente != "")
            {
                SQL = SQL + " AND p_nome LIKE @cliente";
            }

            if (situacao != "" && situacao != "TODOS")
            {
                SQL += " AND a_situac=@situacao";
            }

            if (pavimentacao != "" && pavimentacao != "TODOS")
            {
                SQL += " AND i_pavim=@pavimentacao";
            }

            List<CL_Apartamento> lista = new List<CL_Apartamento>();

            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            //Carrega parâmetros na consulta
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
            // For example, cliente "Souza" becomes "%Souza%".
            cmd.Parameters.AddWithValue("cliente", "%" + cliente + "%");
            cmd.Parameters.AddWithValue("situacao", situacao);
            cmd.Parameters.AddWithValue("pavimentacao", pavimentacao);
            cmd.Parameters.AddWithValue("emp_id", emp_id);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // On top of the five display fields that listar sets, this also copies
                        // reference point, paving and three fee values from imovel.
                        // Convert.ToInt32 rounds those fees to the nearest whole number, with
                        // halves going to the even neighbour, so 350.6 becomes 351 and 350.5
                        // becomes 350; NULL becomes 0.
                        lista.Add(new CL_Apartamento(dr)
                        {
                            a_id = dr["a_id"] is DBNull ? 0 : Convert.ToInt32(dr["a_id"]),
                            a_empreendimento = dr["emp_nome"].ToString().Trim(),
                            a_proprietario = dr["p_nome"].ToString().Trim(),
                            a_ende = dr["i_ende"].ToString().Trim(),
                            a_bairro = dr["i_bairro"].ToString().Trim(),

                            a_ptoref = dr["i_ptoref"].ToString().Trim(),
                            a_pavim = dr["i_pavim"].ToString().Trim(),
                            a_vlrcond = dr["i_vlrcond"] is DBNull ? 0:Convert.ToInt32(dr["i_vlrcond"]),
                            a_vlradmin = dr["i_vlradmin"] is DBNull ? 0 : Convert.ToInt32(dr["i_vlradmin"]),
                            a_vlrsind = dr["i_vlrsind"] is DBNull ? 0 : Convert.ToInt32(dr["i_vlrsind"]),
                        });
                    }
                    dr.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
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
        /// Loads one apartment by code. Returns null both when no row matches and when the query
        /// fails, so a null result alone does not say which happened. Because imovel is an inner
        /// join, an apartment with no matching imovel row is also reported as not found.
        /// </summary>
        public static CL_Apartamento buscaApartamento(int a_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM apartamento JOIN imovel ON a_empreend=i_empreend WHERE a_id=@a_id", Conn);
            cmd.Parameters.AddWithValue("a_id", a_id);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // Only the first row is read. If several imovel rows share the apartment's
                    // a_empreend, the join yields several rows, and the others are ignored.
                    if (dr.Read())
                    {
                        // No initializer follows here, so the object holds only what the
                        // CL_Apartamento reader constructor takes from the apartamento and imovel
                        // columns.
                        return new CL_Apartamento(dr);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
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
        /// Inserts one apartment from objApart and returns "OK", or the exception text if anything
        /// fails. The statement neither lists a_id nor a_loccod, so their values on the new row are
        /// left to the table definition.
        /// </summary>
        public static string gravaApart(CL_Apartamento objApart, string u_email, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();
                // The command is built after Open succeeds and inside try, so a failure to connect
                // is logged and returned the same way as a failure of the INSERT.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO apartamento(a_aluguel, a_aquec, a_areaconst, a_areaterreno, a_arrend, a_box, a_chave, a_churras, a_clicod, a_closet, a_coefic, a_corsan, a_cozinha, a_descricao, a_desocupacao, a_despensa, a_dorm, a_dormempr, a_empreend, a_entlat, a_frente, a_fundos, a_garagem, a_garcob, a_idplaca, a_jardim, a_lado1, a_lado2, a_lareira, a_lavabo, a_lavanderia, a_matricula, a_mettotal, a_piscadult, a_piscinf, a_placa, a_play, a_portao, a_possolar, a_quadra, a_quintal, a_referencia, a_rge, a_sacada, a_sala, a_salaof, a_salaoj, a_sauna, a_situac, a_suite, a_venda, a_wc, a_wcempr, a_vlralug, a_vlrvend, a_foto1, a_foto2, a_foto3, a_foto4, a_foto5, a_foto6, a_foto7, a_foto8, a_foto9, a_foto10) VALUES (@a_aluguel, @a_aquec, @a_areaconst, @a_areaterreno, @a_arrend, @a_box, @a_chave, @a_churras, @a_clicod, @a_closet, @a_coefic, @a_corsan, @a_cozinha, @a_descricao, @a_desocupacao, @a_despensa, @a_dorm, @a_dormempr, @a_empreend, @a_entlat, @a_frente, @a_fundos, @a_garagem, @a_garcob, @a_idplaca, @a_jardim, @a_lado1, @a_lado2, @a_lareira, @a_lavabo, @a_lavanderia, @a_matricula, @a_mettotal, @a_piscadult, @a_piscinf, @a_placa, @a_play, @a_portao, @a_possolar, @a_quadra, @a_quintal, @a_referencia, @a_rge, @a_sacada, @a_sala, @a_salaof, @a_salaoj, @a_sauna, @a_situac, @a_suite, @a_venda, @a_wc, @a_wcempr, @a_vlralug, @a_vlrvend, @a_foto1, @a_foto2, @a_foto3, @a_foto4, @a_foto5, @a_foto6, @a_foto7, @a_foto8, @a_foto9, @a_foto10)", Conn);

                cmd.Parameters.AddWithValue("a_aluguel", objApart.a_aluguel);
                cmd.Parameters.AddWithValue("a_aquec", objApart.a_aquec);
                cmd.Parameters.AddWithValue("a_areaconst", objApart.a_areaconst);
                cmd.Parameters.AddWithValue("a_areaterreno", objApart.a_areaterreno);
                cmd.Parameters.AddWithValue("a_arrend", objApart.a_arrend);
                cmd.Parameters.AddWithValue("a_box", objApart.a_box);
                cmd.Parameters.AddWithValue("a_chave", objApart.a_chave);
                cmd.Parameters.AddWithValue("a_churras", objApart.a_churras);
                // An owner code of 0 is stored as NULL, meaning no owner. Any other code is passed
                // as its number, for example 17.
                cmd.Parameters.AddWithValue("a_clicod", objApart.a_clicod == 0 ? (object)DBNull.Value : objApart.a_clicod);
                cmd.Parameters.AddWithValue("a_closet", objApart.a_closet);
                cmd.Parameters.AddWithValue("a_coefic", objApart.a_coefic);
                cmd.Parameters.AddWithValue("a_corsan", objApart.a_corsan);
                cmd.Parameters.AddWithValue("a_cozinha", objApart.a_cozinha);
                cmd.Parameters.AddWithValue("a_descricao", objApart.a_descricao);
                cmd.Parameters.AddWithValue("a_desocupacao", objApart.a_desocupacao);
                cmd.Parameters.AddWithValue("a_despensa", objApart.a_despensa);
                cmd.Parameters.AddWithValue("a_dorm", objApart.a_dorm);
                cmd.Parameters.AddWithValue("a_dormempr", objApart.a_dormempr);
                cmd.Parameters.AddWithValue("a_empreend", objApart.a_empreend);
                cmd.Parameters.AddWithValue("a_entlat", objApart.a_entlat);
                cmd.Parameters.AddWithValue("a_frente", objApart.a_frente);
                cmd.Parameters.AddWithValue("a_fundos", objApart.a_fundos);
                cmd.Parameters.AddWithValue("a_garagem", objApart.a_garagem);
                cmd.Parameters.AddWithValue("a_garcob", objApart.a_garcob);
                cmd.Parameters.AddWithValue("a_idplaca", objApart.a_idplaca);
                cmd.Parameters.AddWithValue("a_jardim", objApart.a_jardim);
                cmd.Parameters.AddWithValue("a_lado1", objApart.a_lado1);
                cmd.Parameters.AddWithValue("a_lado2", objApart.a_lado2);
                cmd.Parameters.AddWithValue("a_lareira", objApart.a_lareira);
                cmd.Parameters.AddWithValue("a_lavabo", objApart.a_lavabo);
                cmd.Parameters.AddWithValue("a_lavanderia", objApart.a_lavanderia);
                cmd.Parameters.AddWithValue("a_matricula", objApart.a_matricula);
                cmd.Parameters.AddWithValue("a_mettotal", objApart.a_mettotal);
                cmd.Parameters.AddWithValue("a_piscadult", objApart.a_piscadult);
                cmd.Parameters.AddWithValue("a_piscinf", objApart.a_piscinf);
                cmd.Parameters.AddWithValue("a_placa", objApart.a_placa);
                cmd.Parameters.AddWithValue("a_play", objApart.a_play);
                cmd.Parameters.AddWithValue("a_lavabo", objApart.a_lavabo);
                cmd.Parameters.AddWithValue("a_lavanderia", objApart.a_lavanderia);
                cmd.Parameters.AddWithValue("a_matricula", objApart.a_matricula);
                cmd.Parameters.AddWithValue("a_portao", objApart.a_portao);
                cmd.Parameters.AddWithValue("a_possolar", objApart.a_possolar);
                cmd.Parameters.AddWithValue("a_quadra", objApart.a_quadra);
                cmd.Parameters.AddWithValue("a_quintal", objApart.a_quintal);
                cmd.Parameters.AddWithValue("a_referencia", objApart.a_referencia);
                cmd.Parameters.AddWithValue("a_rge", objApart.a_rge);
                cmd.Parameters.AddWithValue("a_sacada", objApart.a_sacada);
                cmd.Parameters.AddWithValue("a_sala", objApart.a_sala);
                cmd.Parameters.AddWithValue("a_salaof", objApart.a_salaof);
                cmd.Parameters.AddWithValue("a_salaoj", objApart.a_salaoj);
                cmd.Parameters.AddWithValue("a_sauna", objApart.a_sauna);
                cmd.Parameters.AddWithValue("a_situac", objApart.a_situac);
                cmd.Parameters.AddWithValue("a_suite", objApart.a_suite);
                cmd.Parameters.AddWithValue("a_venda", objApart.a_venda);
                cmd.Parameters.AddWithValue("a_wc", objApart.a_wc);
                cmd.Parameters.AddWithValue("a_wcempr", objApart.a_wcempr);
                cmd.Parameters.AddWithValue("a_vlralug", objApart.a_vlralug);
                cmd.Parameters.AddWithValue("a_vlrvend", objApart.a_vlrvend);
                cmd.Parameters.AddWithValue("a_foto1", objApart.a_foto1);
                cmd.Parameters.AddWithValue("a_foto2", objApart.a_foto2);
                cmd.Parameters.AddWithValue("a_foto3", objApart.a_foto3);
                cmd.Parameters.AddWithValue("a_foto4", objApart.a_foto4);
                cmd.Parameters.AddWithValue("a_foto5", objApart.a_foto5);
                cmd.Parameters.AddWithValue("a_foto6", objApart.a_foto6);
                cmd.Parameters.AddWithValue("a_foto7", objApart.a_foto7);
                cmd.Parameters.AddWithValue("a_foto8", objApart.a_foto8);
                cmd.Parameters.AddWithValue("a_foto9", objApart.a_foto9);
                cmd.Parameters.AddWithValue("a_foto10", objApart.a_foto10);

                // ExecuteScalar runs the INSERT; the statement returns no rows, so the result is
                // discarded and success is read only from the absence of an exception.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The caller receives the full exception text in place of "OK", so callers compare
                // the result with "OK" to detect success.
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
        /// Overwrites every listed column of the apartment whose a_id matches objApart.a_id, and
        /// returns "OK" or the exception text. If no row has that code, nothing changes and "OK" is
        /// still returned.
        /// </summary>
        public static string alteraApart(CL_Apartamento objApart, string u_email, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();
                // Unlike the insert, this statement also sets a_loccod. It does not change a_id,
                // which selects the row.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE apartamento SET a_aluguel=@a_aluguel, a_aquec=@a_aquec, a_areaconst=@a_areaconst, a_areaterreno=@a_areaterreno, a_arrend=@a_arrend, a_box=@a_box, a_chave=@a_chave, a_churras=@a_churras, a_clicod=@a_clicod, a_closet=@a_closet, a_coefic=@a_coefic, a_corsan=@a_corsan, a_cozinha=@a_cozinha, a_descricao=@a_descricao, a_desocupacao=@a_desocupacao, a_despensa=@a_despensa, a_dorm=@a_dorm, a_dormempr=@a_dormempr, a_empreend=@a_empreend, a_entlat=@a_entlat, a_frente=@a_frente, a_fundos=@a_fundos, a_garagem=@a_garagem, a_garcob=@a_garcob, a_idplaca=@a_idplaca, a_jardim=@a_jardim, a_lado1=@a_lado1, a_lado2=@a_lado2, a_lareira=@a_lareira, a_lavabo=@a_lavabo, a_lavanderia=@a_lavanderia, a_matricula=@a_matricula, a_mettotal=@a_mettotal, a_piscadult=@a_piscadult, a_piscinf=@a_piscinf, a_placa=@a_placa, a_play=@a_play, a_portao=@a_portao, a_possolar=@a_possolar, a_quadra=@a_quadra, a_quintal=@a_quintal, a_referencia=@a_referencia, a_rge=@a_rge, a_sacada=@a_sacada, a_sala=@a_sala, a_salaof=@a_salaof, a_salaoj=@a_salaoj, a_sauna=@a_sauna, a_situac=@a_situac, a_suite=@a_suite, a_venda=@a_venda, a_wc=@a_wc, a_wcempr=@a_wcempr, a_vlralug=@a_vlralug, a_vlrvend=@a_vlrvend, a_foto1=@a_foto1, a_foto2=@a_foto2, a_foto3=@a_foto3, a_foto4=@a_foto4, a_foto5=@a_foto5, a_foto6=@a_foto6, a_foto7=@a_foto7, a_foto8=@a_foto8, a_foto9=@a_foto9, a_foto10=@a_foto10, a_loccod=@a_loccod WHERE a_id=@a_id", Conn);
                cmd.Parameters.AddWithValue("a_id", objApart.a_id);
                cmd.Parameters.AddWithValue("a_aluguel", objApart.a_aluguel);
                cmd.Parameters.AddWithValue("a_aquec", objApart.a_aquec);
                cmd.Parameters.AddWithValue("a_areaconst", objApart.a_areaconst);
                cmd.Parameters.AddWithValue("a_areaterreno", objApart.a_areaterreno);
                cmd.Parameters.AddWithValue("a_arrend", objApart.a_arrend);
                cmd.Parameters.AddWithValue("a_box", objApart.a_box);
                cmd.Parameters.AddWithValue("a_chave", objApart.a_chave);
                cmd.Parameters.AddWithValue("a_churras", objApart.a_churras);
                // Unlike gravaApart, this sends a_clicod as its number even when it is 0, so an
                // owner code of 0 is written as 0 here rather than as NULL.
                cmd.Parameters.AddWithValue("a_clicod", objApart.a_clicod);
                cmd.Parameters.AddWithValue("a_closet", objApart.a_closet);
                cmd.Parameters.AddWithValue("a_coefic", objApart.a_coefic);
                cmd.Parameters.AddWithValue("a_corsan", objApart.a_corsan);
                cmd.Parameters.AddWithValue("a_cozinha", objApart.a_cozinha);
                cmd.Parameters.AddWithValue("a_descricao", objApart.a_descricao);
                cmd.Parameters.AddWithValue("a_desocupacao", objApart.a_desocupacao);
                cmd.Parameters.AddWithValue("a_despensa", objApart.a_despensa);
                cmd.Parameters.AddWithValue("a_dorm", objApart.a_dorm);
                cmd.Parameters.AddWithValue("a_dormempr", objApart.a_dormempr);
                cmd.Parameters.AddWithValue("a_empreend", objApart.a_empreend);
                cmd.Parameters.AddWithValue("a_entlat", objApart.a_entlat);
                cmd.Parameters.AddWithValue("a_frente", objApart.a_frente);
                cmd.Parameters.AddWithValue("a_fundos", objApart.a_fundos);
                cmd.Parameters.AddWithValue("a_garagem", objApart.a_garagem);
                cmd.Parameters.AddWithValue("a_garcob", objApart.a_garcob);
                cmd.Parameters.AddWithValue("a_idplaca", objApart.a_idplaca);
                cmd.Parameters.AddWithValue("a_jardim", objApart.a_jardim);
                cmd.Parameters.AddWithValue("a_lado1", objApart.a_lado1);
                cmd.Parameters.AddWithValue("a_lado2", objApart.a_lado2);
                cmd.Parameters.AddWithValue("a_lareira", objApart.a_lareira);
                cmd.Parameters.AddWithValue("a_lavabo", objApart.a_lavabo);
                cmd.Parameters.AddWithValue("a_lavanderia", objApart.a_lavanderia);
                cmd.Parameters.AddWithValue("a_matricula", objApart.a_matricula);
                cmd.Parameters.AddWithValue("a_mettotal", objApart.a_mettotal);
                cmd.Parameters.AddWithValue("a_piscadult", objApart.a_piscadult);
                cmd.Parameters.AddWithValue("a_piscinf", objApart.a_piscinf);
                cmd.Parameters.AddWithValue("a_placa", objApart.a_placa);
                cmd.Parameters.AddWithValue("a_play", objApart.a_play);
                cmd.Parameters.AddWithValue("a_lavabo", objApart.a_lavabo);
                cmd.Parameters.AddWithValue("a_lavanderia", objApart.a_lavanderia);
                cmd.Parameters.AddWithValue("a_matricula", objApart.a_matricula);
                cmd.Parameters.AddWithValue("a_portao", objApart.a_portao);
                cmd.Parameters.AddWithValue("a_possolar", objApart.a_possolar);
                cmd.Parameters.AddWithValue("a_quadra", objApart.a_quadra);
                cmd.Parameters.AddWithValue("a_quintal", objApart.a_quintal);
                cmd.Parameters.AddWithValue("a_referencia", objApart.a_referencia);
                cmd.Parameters.AddWithValue("a_rge", objApart.a_rge);
                cmd.Parameters.AddWithValue("a_sacada", objApart.a_sacada);
                cmd.Parameters.AddWithValue("a_sala", objApart.a_sala);
                cmd.Parameters.AddWithValue("a_salaof", objApart.a_salaof);
                cmd.Parameters.AddWithValue("a_salaoj", objApart.a_salaoj);
                cmd.Parameters.AddWithValue("a_sauna", objApart.a_sauna);
                cmd.Parameters.AddWithValue("a_situac", objApart.a_situac);
                cmd.Parameters.AddWithValue("a_suite", objApart.a_suite);
                cmd.Parameters.AddWithValue("a_venda", objApart.a_venda);
                cmd.Parameters.AddWithValue("a_wc", objApart.a_wc);
                cmd.Parameters.AddWithValue("a_wcempr", objApart.a_wcempr);
                cmd.Parameters.AddWithValue("a_vlralug", objApart.a_vlralug);
                cmd.Parameters.AddWithValue("a_vlrvend", objApart.a_vlrvend);
                cmd.Parameters.AddWithValue("a_foto1", objApart.a_foto1);
                cmd.Parameters.AddWithValue("a_foto2", objApart.a_foto2);
                cmd.Parameters.AddWithValue("a_foto3", objApart.a_foto3);
                cmd.Parameters.AddWithValue("a_foto4", objApart.a_foto4);
                cmd.Parameters.AddWithValue("a_foto5", objApart.a_foto5);
                cmd.Parameters.AddWithValue("a_foto6", objApart.a_foto6);
                cmd.Parameters.AddWithValue("a_foto7", objApart.a_foto7);
                cmd.Parameters.AddWithValue("a_foto8", objApart.a_foto8);
                cmd.Parameters.AddWithValue("a_foto9", objApart.a_foto9);
                cmd.Parameters.AddWithValue("a_foto10", objApart.a_foto10);
                // A link code of 0 is stored as NULL. Any other code is passed as its number.
                cmd.Parameters.AddWithValue("a_loccod", objApart.a_loccod == 0 ? (object)DBNull.Value : objApart.a_loccod);

                // ExecuteScalar runs the UPDATE; the number of rows affected is not checked.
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the apartment whose a_id equals objApart.a_id; all other fields of objApart are
        /// ignored. Returns "OK" even when no row had that code, and the exception text when the
        /// delete fails, for example when the database rejects it.
        /// </summary>
        public static string excluirApart(CL_Apartamento objApart, string u_email, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM apartamento WHERE a_id=@a_id", Conn);
                cmd.Parameters.AddWithValue("a_id", objApart.a_id);
                // ExecuteScalar runs the DELETE and its null result is ignored; only an exception
                // changes the returned value.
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
                // As in every method here, the shared connection is closed only if Open succeeded,
                // so a failed Open does not lead to a second error inside finally.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
