/*
 * Checks the data classes of 001_BANCO by calling the NG_ classes and then reading the database
 * back through the `con` and `exec` members imported from TestDb. Every test tags its rows with
 * the random `marca`, and most take codes from `buscaCod` or from `rnd` in ranges far above
 * ordinary data. That way rows from earlier runs and from other tests do not collide. Most tests
 * save through a `grava*` method, expect "OK", and then look the row up again. One test does not
 * touch the business classes: it pulls the SQL literals out of the 001_BANCO sources and checks
 * each table and column they name against the live PostgreSQL catalog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using CLASSE;
using NEGOCIO;
using Npgsql;
using Xunit;
using static BRISATEC.Tests.TestDb;

namespace BRISATEC.Tests
{
    /// <summary>
    /// The data classes of 001_BANCO that were written for the project to compile whole, each
    /// reached through the NG_ class the screens call, and the schema against their SQL.
    /// </summary>
    public class BancoTests
    {
        /// <summary>
        /// Is "B" plus eight uppercase hex digits of a new Guid, fixed once per run. Names built
        /// from it, such as "FROTA B1A2...", can then be matched exactly with no clash against
        /// leftovers from older runs.
        /// </summary>
        static readonly string marca = "B" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// Is shared by the tests to pick codes, days and cheque numbers that no fixed data uses.
        /// </summary>
        static readonly Random rnd = new Random();

        [Fact]
        public void Ccusto_entry_saved_under_the_next_code_is_read_back()
        {
            // Takes the next free code and saves under it with mode 0. Across these tests mode 0
            // adds a row, 1 changes it and 2 deletes it.
            int cod = NG_Ccusto.buscaCod(con);
            Assert.Equal("OK", NG_Ccusto.gravaCcusto(new CL_Ccusto { c_id = cod, c_descri = "FROTA " + marca, c_tipo = "V", c_modelo = "CARGA" }, 0, con));
            CL_Ccusto lido = new NG_Ccusto().buscaCcusto(cod, con);
            Assert.Equal("FROTA " + marca, lido.c_descri);
            Assert.Equal("CARGA", lido.c_modelo);
        }

        [Fact]
        public void Sittitulo_saved_under_the_next_code_is_offered_by_DigCtasReceber()
        {
            int cod = NG_Sittitulo.buscaCod(con);
            Assert.Equal("OK", NG_Sittitulo.gravaSit(new CL_Sittitulo { s_codigo = cod, s_descri = "PROTESTO " + marca, s_tipo = "R" }, 0, con));
            // Only the code and description are compared, because other rows with other codes may
            // be in the list.
            Assert.Contains(new NG_Sittitulo().listar(con), s => s.s_codigo == cod && s.s_descri == "PROTESTO " + marca);
        }

        [Fact]
        public void ComlMarca_is_found_by_code_and_kept_while_a_model_uses_it()
        {
            // Saves a brand and reads it back by its code, passed as text with search kind 1.
            int ma = NG_ComlMarca.buscaCod(con);
            var objMarca = new CL_ComlMarca { ma_codigo = ma, ma_nome = "MARCA " + marca };
            Assert.Equal("OK", NG_ComlMarca.gravaMarca(objMarca, 0, con));
            Assert.Equal("MARCA " + marca, new NG_ComlMarca().buscaMarca(ma.ToString(), 1, con).ma_nome);

            // Saves a model that points at the brand, so the brand now has a dependant.
            var objModelo = new CL_ComlModelo { mo_codigo = NG_ComlModelo.buscaCod(con), mo_nome = "MODELO " + marca, mo_marca = ma };
            Assert.Equal("OK", NG_ComlModelo.gravaModelo(objModelo, 0, con));
            // While the model exists, deleting the brand (mode 2) must be refused with a message
            // that starts this way, not with "OK".
            Assert.StartsWith("Não foi possível excluir", NG_ComlMarca.gravaMarca(objMarca, 2, con));

            // Once the model is deleted first, the brand can be deleted and the lookup by code
            // returns null.
            Assert.Equal("OK", NG_ComlModelo.gravaModelo(objModelo, 2, con));
            Assert.Equal("OK", NG_ComlMarca.gravaMarca(objMarca, 2, con));
            Assert.Null(new NG_ComlMarca().buscaMarca(ma.ToString(), 1, con));
        }

        /// <summary>
        /// Inserts a brand straight into `coml_marca` under the highest code plus one, without
        /// going through NG_ComlMarca. RETURNING hands the new code back to the caller.
        /// </summary>
        static int novaMarca()
        {
            return Convert.ToInt32(exec("INSERT INTO coml_marca (ma_codigo, ma_nome) VALUES ((SELECT COALESCE(MAX(ma_codigo), 0) + 1 FROM coml_marca), @p0) RETURNING ma_codigo", "MARCA " + marca));
        }

        [Fact]
        public void ComlModelo_is_read_with_its_brand_name_and_listed_only_under_its_brand()
        {
            int ma = novaMarca();
            int mo = NG_ComlModelo.buscaCod(con);
            Assert.Equal("OK", NG_ComlModelo.gravaModelo(new CL_ComlModelo { mo_codigo = mo, mo_nome = "MODELO " + marca, mo_marca = ma }, 0, con));

            // When a model is read by code, `mo_marcaNome` must carry the brand's name, which the
            // model row itself does not store.
            Assert.Equal("MARCA " + marca, new NG_ComlModelo().buscaModelo(mo.ToString(), 1, con).mo_marcaNome);
            // Lists by name text and brand code. The model must appear under its own brand and not
            // under brand `ma + 1`.
            Assert.Contains(new NG_ComlModelo().listar(marca, ma.ToString(), con), m => m.mo_codigo == mo);
            Assert.Empty(new NG_ComlModelo().listar(marca, (ma + 1).ToString(), con));
        }

        [Fact]
        public void Equipamento_is_found_by_serial_number_with_its_brand_and_model_names()
        {
            int ma = novaMarca();
            // Puts a model under the new brand straight into `coml_modelo`, which gives the
            // equipment real codes to refer to.
            int mo = Convert.ToInt32(exec("INSERT INTO coml_modelo (mo_codigo, mo_nome, mo_marca) VALUES ((SELECT COALESCE(MAX(mo_codigo), 0) + 1 FROM coml_modelo), @p0, @p1) RETURNING mo_codigo", "MODELO " + marca, ma));
            int cod = NG_Equipamento.buscaCod(con);
            // The equipment refers to its brand and model only by code; the names must come back
            // when it is read.
            var eq = new CL_Equipamento { e_cod = cod, e_nserie = "SN" + marca, e_descri = "COMPRESSOR", marca = new CL_ComlMarca { ma_codigo = ma }, modelo = new CL_ComlModelo { mo_codigo = mo } };
            Assert.Equal("OK", NG_Equipamento.gravaEquip(eq, 0, con));

            CL_Equipamento lido = new NG_Equipamento().buscaEquipamento("SN" + marca, con);
            Assert.Equal(cod, lido.e_cod);
            Assert.Equal("MARCA " + marca, lido.e_marca);
            Assert.Equal("MODELO " + marca, lido.e_modelo);
            // Searches by model with the "SERIE" kind and the serial in lowercase. Exactly this
            // one piece must be found, so the serial search ignores case.
            Assert.Equal(new[] { cod }, new NG_Equipamento().listar(new CL_ComlModelo { mo_codigo = mo }, "SERIE", "sn" + marca.ToLower(), con).Select(e => e.e_cod).ToArray());
        }

        [Fact]
        public void Movdia_gives_each_day_what_was_received_what_falls_due_and_what_is_overdue()
        {
            // A day of its own, far ahead, so only this test's title falls due on it.
            DateTime dia = new DateTime(2100, 1, 1).AddDays(rnd.Next(0, 700000));
            // Inserts a title of 100 with 30 already paid, for customer 0, due on `dia`, under a
            // code of at least 900000001.
            exec("INSERT INTO duprec (dup_cod, dup_parc, dup_codcli, dup_valor, dup_vlpgto, dup_vcto) VALUES (@p0, 1, 0, 100, 30, @p1)", 900000000L + rnd.Next(1, 99999999), dia);
            // Records the 30 received on the same day as a receivable movement of kind 'C'.
            exec("INSERT INTO movduprec (mr_data, mr_acumul, mr_valor, mr_codcli) VALUES (@p0, 'C', 30, 0)", dia);

            // Asks for the two days `dia` and `dia + 1` with kind "V"; one row must come back for
            // each day, in date order.
            List<CL_Movdia> dias = new NG_Movdia().buscaMov(dia, dia.AddDays(1), "V", con);
            Assert.Equal(new[] { dia, dia.AddDays(1) }, dias.Select(d => d.m_data).ToArray());
            // On the due day: received 30, and not received 100 − 30 = 70. Values are compared to
            // two decimal places.
            Assert.Equal(30, dias[0].m_receb, 2);
            Assert.Equal(70, dias[0].m_naoreceb, 2);
            // The next day nothing falls due. The 70 still open must instead show up as extra
            // overdue compared with the day before.
            Assert.Equal(0, dias[1].m_naoreceb, 2);
            Assert.Equal(70, dias[1].m_atrasreceb - dias[0].m_atrasreceb, 2);
        }

        [Fact]
        public void Agenda_hour_is_kept_when_an_entry_is_changed_and_when_a_payable_title_asks_for_a_due_date_reminder()
        {
            var ag = new CL_Agenda { a_dtalcto = new DateTime(2024, 3, 1), a_data = new DateTime(2024, 3, 10), a_hora = new DateTime(2024, 3, 10, 9, 0, 0), a_usuario = 1, a_assunto = "VISITA " + marca };
            // `gravaAgenda` returns only "OK". The new `a_id` is therefore found again as the
            // highest id among rows with this unique subject.
            Assert.Equal("OK", NG_Agenda.gravaAgenda(ag, 0, con));
            ag.a_id = Convert.ToInt32(exec("SELECT MAX(a_id) FROM agenda WHERE a_assunto=@p0", ag.a_assunto));
            ag.a_hora = new DateTime(2024, 3, 10, 14, 30, 0);
            // Changes only the hour (mode 1). The time of day must survive the round trip to the
            // database.
            Assert.Equal("OK", NG_Agenda.gravaAgenda(ag, 1, con));
            Assert.Equal(new TimeSpan(14, 30, 0), new NG_Agenda().buscaAgenda(ag.a_id, con).a_hora.TimeOfDay);

            // Frm_DigCtasPagar's "S" in the due-date warning box.
            long cod = 800000000L + rnd.Next(1, 99999999);
            // Saves a payable title, with text dates in day/month/year form, whose reminder flag
            // is "S". The agenda row this creates is then found by the supplier name stored in
            // `a_cliente`.
            Assert.NotNull(NG_Duppag.gravaDuppag(0, new List<CL_Duppag> { new CL_Duppag { dup_cod = cod, dup_parc = 1, dup_codfor = 1, dup_valor = 50, dup_emis = "01/03/2024", dup_vcto = "31/03/2024", dup_nome = "FORNEC " + marca, dup_avisoagenda = "S" } }, "", con));
            Assert.Equal(new TimeSpan(9, 0, 0), ((DateTime)exec("SELECT a_hora FROM agenda WHERE a_cliente=@p0", "FORNEC " + marca)).TimeOfDay);
        }

        [Fact]
        public void History_of_an_order_lists_only_that_order_and_not_those_whose_codes_contain_its_digits()
        {
            // Six-digit order code. For code 123456 the three rows below read "...: 123456", "...:
            // 1234560" and "...: 10123456".
            int cod = rnd.Next(100000, 999999);
            foreach (long c in new[] { cod, cod * 10L, 10L * 1000000 + cod })
                exec("INSERT INTO hist_usuario (h_usuario, h_arquivo, h_descrica, h_data) VALUES ('admin@localhost', 'pedidos', @p0, current_date)", "Exclusão do Pedido: " + c);
            // Only the first row may come back. Matching the code as a substring would wrongly
            // return all three.
            Assert.Equal(new[] { "Exclusão do Pedido: " + cod }, new NG_HistUsuario().listarHistorico(cod, "pedidos", con).Select(h => h.h_descrica).ToArray());
        }

        [Fact]
        public void Voided_manifest_number_is_stored_as_a_voided_note_of_model_58()
        {
            // A unique access key: "5124", then the run's tag, then six random digits.
            string chave = "5124" + marca + rnd.Next(100000, 999999);
            // Calls BANCO.DB_Mdfe directly with note 41, series "1" and status 102, and expects
            // "OK".
            Assert.Equal("OK", BANCO.DB_Mdfe.atualizaProtocolo(102, "Inutilizacao homologada", "2024-03-10T10:00:00-03:00", "151240000000001", chave, 0, "", 41, "1", "I", "1", null, null, con));
            // Joins five columns of the `movnf` row into one text, so a single comparison checks
            // number, series, model 58, status and the protocol time.
            Assert.Equal("41|1|58|102|2024-03-10T10:00:00-03:00", exec("SELECT nf_nota || '|' || nf_serie || '|' || nf_moddoc || '|' || nf_statimp || '|' || nf_dtcan FROM movnf WHERE nf_chavenf=@p0", chave));
        }

        [Fact]
        public void Two_quotes_started_before_either_is_saved_get_different_codes_above_the_saved_ones()
        {
            // Both codes are taken before either is saved and must still differ. Returning the
            // highest saved code plus one twice would not give two different codes.
            int primeiro = NG_Orcament.buscaCod(con), segundo = NG_Orcament.buscaCod(con);
            Assert.NotEqual(primeiro, segundo);
            // The save reply only has to start with "OK", since text may follow it.
            Assert.StartsWith("OK", NG_Orcament.gravaOrcamento(new CL_Orcament { orc_cod = segundo, orc_codpro = "P" + marca, orc_qtd = 1, orc_data = DateTime.Today }, 0, con));
            // After the save, the next code must lie above the one just used.
            Assert.True(NG_Orcament.buscaCod(con) > segundo);
        }

        [Fact]
        public void Production_order_is_finished_together_with_its_stock_movement_or_not_at_all()
        {
            // Order code from 900001 up to about 100.9 million, inserted below as still open
            // ('N').
            int cod = 900000 + rnd.Next(1, 99999999);
            exec("INSERT INTO fabric (fb_cod, fb_pronto, est_cod) VALUES (@p0, 'N', @p1)", cod, "P" + marca);
            var objFabric = new CL_Fabric { fb_cod = cod, fb_pronto = "S", fb_datater = new DateTime(2024, 3, 10), fb_serie = "OP" };
            // Extra SQL handed to `gravaOrdemProducao` to run together with the closing of the
            // order.
            string wsql = "UPDATE fabric SET fb_obs='FINALIZADA' WHERE fb_cod=" + cod;

            // No stock movement can be registered: the order stays open.
            Assert.NotEqual("OK", NG_Fabric.gravaOrdemProducao(objFabric, 3, wsql, null, null, null, null, "", con));
            // The failed call must leave `fb_pronto` at 'N'. Finishing the order and registering
            // stock succeed together or not at all.
            Assert.Equal("N", exec("SELECT fb_pronto FROM fabric WHERE fb_cod=@p0", cod));

            // One entry movement of 2 units, tied to the order by series "OP" and by the order
            // code as note number.
            var mov = new CL_Movest { mov_data = new DateTime(2024, 3, 10), mov_tipo = 1, mov_qtdade = 2, est_cod = "P" + marca, mov_serie = "OP", mov_nfisc = cod };
            Assert.Equal("OK", NG_Fabric.gravaOrdemProducao(objFabric, 3, wsql, new List<CL_Movest> { mov }, null, null, null, "", con));
            Assert.Equal("S", exec("SELECT fb_pronto FROM fabric WHERE fb_cod=@p0", cod));
            // The movement is found by series and number; `cod` is sent as a long for `mov_nfisc`.
            Assert.Equal(2m, exec("SELECT SUM(mov_qtdade) FROM movest WHERE mov_serie='OP' AND mov_nfisc=@p0", (long)cod));
        }

        /// <summary>The folder holding BRISATEC.sln, above the test dll or this source file.</summary>
        static string raiz([CallerFilePath] string fonte = "")
        {
            foreach (string inicio in new[] { AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(fonte) })
                for (DirectoryInfo d = new DirectoryInfo(inicio); d != null; d = d.Parent)
                    if (File.Exists(Path.Combine(d.FullName, "BRISATEC.sln"))) return d.FullName;
            // Neither starting point has the solution file above it, so the schema test cannot
            // find the sources.
            throw new DirectoryNotFoundException("BRISATEC.sln");
        }

        /// <summary>
        /// Every table that the SQL of 001_BANCO/src reads or writes (FROM, JOIN, INTO, UPDATE) and
        /// every column that its INSERT lists and UPDATE ... SET assign. The SQL is taken from the
        /// string literals, joining those chained with +.
        /// </summary>
        [Fact]
        public void Every_table_and_column_named_by_the_data_classes_SQL_exists_in_the_schema()
        {
            // Each key (a table, or "table.column") maps to the file that last named it, so a
            // failure can say where the name came from.
            var tabelas = new Dictionary<string, string>();
            var colunas = new Dictionary<string, string>();
            // Matches, in order: line comments, block comments, char literals, verbatim strings,
            // and regular or `$` strings. Comments and chars are matched only so that quotes
            // inside them are not taken for strings.
            Regex lexico = new Regex(@"//[^\n]*|/\*.*?\*/|'(?:[^'\\\n]|\\.)+'|@""(?:[^""]|"""")*""|\$?""(?:[^""\\\n]|\\.)*""", RegexOptions.Singleline);
            // Takes the name after FROM or JOIN unless "." or "(" follows (a qualified name or a
            // function call), and the name after INTO or UPDATE unless "." follows. The lookbehind
            // skips the field inside `extract(field FROM ...)`.
            Regex tabela = new Regex(@"(?<!extract\s*\(\s*\w+\s+)\b(?:(?:FROM|JOIN)\s+([a-z_]\w*)\b(?![.(])|(?:INTO|UPDATE)\s+([a-z_]\w*)\b(?!\.))", RegexOptions.IgnoreCase);
            // Reads the column list of INSERT INTO table (...) when VALUES or SELECT follows. A
            // list holding parentheses does not match.
            Regex insert = new Regex(@"\bINSERT\s+INTO\s+([a-z_]\w*)\s*\(([^()]*)\)\s*(?:VALUES|SELECT)", RegexOptions.IgnoreCase);
            // Takes the SET clause of an UPDATE up to WHERE, FROM, RETURNING, ";" or the end of
            // the text.
            Regex update = new Regex(@"\bUPDATE\s+([a-z_]\w*)\s+SET\s+(.*?)(?=\bWHERE\b|\bFROM\b|\bRETURNING\b|;|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Picks each name that stands before "=" at the start of the clause or after a comma.
            Regex atribuicao = new Regex(@"(?:^|,)\s*([a-z_]\w*)\s*=", RegexOptions.IgnoreCase);

            foreach (string arquivo in Directory.GetFiles(Path.Combine(raiz(), "001_BANCO", "src"), "*.cs"))
            {
                string fonte = File.ReadAllText(arquivo), nome = Path.GetFileName(arquivo);
                // Literals chained with + make one statement; comments and char literals are skipped.
                var cadeias = new List<StringBuilder>();
                // Marks the end of the last string literal, or -1 before the first one. It decides
                // whether the next literal continues the same statement.
                int fim = -1;
                foreach (Match m in lexico.Matches(fonte))
                {
                    string v = m.Value;
                    // Comments and char literals are dropped without moving `fim`. A comment
                    // between two strings therefore breaks the chain.
                    if (v[0] == '/' || v[0] == '\'') continue;
                    // Strips the quotes: a regular string loses one character at each end, while
                    // `@"` or `$"` loses two at the start and one at the end. For example,
                    // `@"SELECT"` (9 characters) becomes Substring(2, 6), which is "SELECT".
                    // Escape sequences are left as written.
                    string texto = v.Substring(v[0] == '"' ? 1 : 2, v.Length - (v[0] == '"' ? 2 : 3));
                    // Joins the two literals only when the text between them, once trimmed, is
                    // exactly "+". So `"SELECT * " + "FROM est"` becomes one statement.
                    if (fim >= 0 && fonte.Substring(fim, m.Index - fim).Trim() == "+") cadeias[cadeias.Count - 1].Append(texto);
                    else cadeias.Add(new StringBuilder(texto));
                    fim = m.Index + m.Length;
                }
                foreach (string sql in cadeias.Select(c => c.ToString()))
                {
                    // Only one of the two groups matched, so joining them gives the name. Keys are
                    // lowercased because PostgreSQL folds unquoted names and the catalog stores
                    // them in lowercase.
                    foreach (Match m in tabela.Matches(sql)) tabelas[(m.Groups[1].Value + m.Groups[2].Value).ToLower()] = nome;
                    foreach (Match m in insert.Matches(sql))
                        foreach (string c in m.Groups[2].Value.Split(','))
                            colunas[m.Groups[1].Value.ToLower() + "." + c.Trim().ToLower()] = nome;
                    foreach (Match m in update.Matches(sql))
                        foreach (Match a in atribuicao.Matches(m.Groups[2].Value))
                            colunas[m.Groups[1].Value.ToLower() + "." + a.Groups[1].Value.ToLower()] = nome;
                }
            }

            var existentes = new HashSet<string>();
            // Opens a connection of its own to the test database named by `banco`, used only to
            // read the catalog.
            using (var conn = new NpgsqlConnection("Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Database=" + banco))
            {
                conn.Open();
                // One query fills a single set: relation names from schema public via `pg_class`,
                // plus "table.column" from `information_schema.columns`. Both kinds of key can
                // then be looked up in the same set.
                using (var dr = new NpgsqlCommand("SELECT c.relname FROM pg_class c JOIN pg_namespace n ON n.oid=c.relnamespace WHERE n.nspname='public' " +
                    "UNION SELECT table_name || '.' || column_name FROM information_schema.columns WHERE table_schema='public'", conn).ExecuteReader())
                    while (dr.Read()) existentes.Add(dr.GetString(0));
            }

            // The minimum counts make sure the scan really found the sources. A broken path or
            // expression would otherwise leave the two checks below empty, and they would pass.
            Assert.True(tabelas.Count > 150 && colunas.Count > 1000, "tables, columns found: " + tabelas.Count + ", " + colunas.Count);
            // The failure lists each missing name together with the file that uses it.
            Assert.Empty(tabelas.Where(t => !existentes.Contains(t.Key)).Select(t => t.Key + " (" + t.Value + ")"));
            Assert.Empty(colunas.Where(c => !existentes.Contains(c.Key)).Select(c => c.Key + " (" + c.Value + ")"));
        }

        [Fact]
        public void Inventory_at_fixed_cost_returns_the_total_of_the_rows_it_stores()
        {
            string cod = "I" + marca;
            // A product with 10 at the start, a fixed inventory cost of 3 and a sale price of 5.
            exec("INSERT INTO est (est_cod, est_nome, est_ngrupo, est_nsgrup, est_inicio, est_medio, est_cusinv, est_pcven) VALUES (@p0, 'PARAFUSO', 0, 0, 10, 0, 3, 5)", cod);
            // An entry of 2 on the first day of the period, at a cost of 2.5.
            exec("INSERT INTO movest (est_cod, mov_data, mov_tipo, mov_mvesto, mov_venda, mov_qtdade, mov_vcussd) VALUES (@p0, '2024-03-01', 1, 'S', 'S', 2, 2.5)", cod);

            // 12 in stock at the fixed cost of 3.
            Assert.Equal("OK - 36", NG_Inventario.geraInventario(0, 0, 0, 0, cod, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), 1, new System.Windows.Forms.TextBox(), new System.Windows.Forms.ProgressBar(), new System.Windows.Forms.Label(), "F", con));
            // The rows written to `inventar` for the product must add up to the same 36.
            Assert.Equal(36m, exec("SELECT SUM(inv_vlrtot) FROM inventar WHERE inv_cod=@p0", cod));
        }

        [Fact]
        public void Cheque_settlement_without_ledger_entries_stores_its_receivable_movements()
        {
            int cheque = rnd.Next(100000, 999999);
            // A cheque of 80 whose account is the run's tag, so it is unique.
            exec("INSERT INTO cheques (ch_cheque, ch_banco, ch_agencia, ch_conta, ch_parcela, ch_valor) VALUES (@p0, 1, 1, @p1, 1, 80)", cheque, marca);
            var ch = new CL_Cheque { ch_cheque = cheque, ch_banco = 1, ch_agencia = 1, ch_conta = marca, ch_parcela = 1, ch_baixar = true, ch_pgto = new DateTime(2024, 3, 10), ch_diapgt = new DateTime(2024, 3, 10) };
            var mr = new CL_Movduprec { mr_duplic = cheque, mr_parc = 1, mr_data = new DateTime(2024, 3, 10), mr_acumul = "C", mr_valor = 80, mr_cliente = "CLIENTE " + marca };

            // Settles the cheque with an empty ledger list, one receipt of 80 and one receivable
            // movement.
            string ret = NG_Cheque.baixaCheques(new List<CL_Cheque> { ch }, new List<CL_Movim>(), new CL_ReciboDupl { r_data = "10/03/2024", r_vlrtot = 80 }, new List<CL_Movduprec> { mr }, null, con);
            Assert.StartsWith("OK - ", ret);
            // The reply is "OK - " (5 characters) followed by the receipt number. The movement
            // stored under that receipt must carry the customer's name.
            Assert.Equal("CLIENTE " + marca, exec("SELECT mr_cliente FROM movduprec WHERE mr_recibo=@p0", Convert.ToInt32(ret.Substring(5))));
        }
    }
}
