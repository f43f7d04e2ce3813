/*
 * xUnit facts that seed rows with raw SQL through exec, then either call the NG_ business classes
 * directly or drive a screen by typing into its controls and invoking its handlers by name, and
 * check the result by reading the rows back. Every row a test writes carries the per-run tag marca
 * or a random code, so repeated runs against the same database do not collide. Handlers that pop
 * up messages run inside tela, whose strings the tests compare with the expected text. No test
 * depends on another, but each needs the shared connection con and the pt-BR culture set in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRISATEC.LOGISTICA;
using CLASSE;
using CLASSE.Plug4Market;
using NEGOCIO;
using Npgsql;
using Xunit;
using static BRISATEC.Tests.TestDb;

namespace BRISATEC.Tests
{
    /// <summary>
    /// The calls that the LOGISTICA, POSTO, KART, OFICINA, MARKETPLACE, S3, SERVICOS,
    /// SINCRONIZACOES and TRANSPORTADORA screens make, against the test database brisatec_test
    /// loaded from 001_BANCO/sql/schema.sql. The spreadsheet import reads data/entregas.xlsx
    /// (written by data/make_entregas_xlsx.py).
    /// </summary>
    public class LogisticaTests
    {
        /// <summary>
        /// Per-run tag of "L" plus eight upper-case hex digits, nine characters in all; tests cut
        /// shorter codes from it, such as the first six characters for a service type code.
        /// </summary>
        static readonly string marca = "L" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// One shared generator for the random codes, tank numbers and far-future days that keep
        /// each test's rows apart from other runs.
        /// </summary>
        static readonly Random rnd = new Random();

        /// <summary>
        /// xUnit builds a new instance for every fact, so the culture is set again before each
        /// test.
        /// </summary>
        public LogisticaTests()
        {
            // The screens type and show dates day first, as the program runs in pt-BR.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
        }

        /// <summary>
        /// Inserts a courier with a random code from 800001 to 999998, in CAMPINAS, with rates 1.5
        /// and 0.5 that some tests overwrite, and returns that code for the deliveries that follow.
        /// </summary>
        static int novoEntregador()
        {
            int cod = 800000 + rnd.Next(1, 199999);
            exec("INSERT INTO mecanico (mec_cod, mec_nome, mec_cida, mec_vlrassina, mec_vlrensac) VALUES (@p0, @p1, 'CAMPINAS', 1.5, 0.5)", cod, "ENTREGADOR " + marca);
            return cod;
        }

        /// <summary>
        /// Resolves the spreadsheet path relative to the test assembly's folder.
        /// </summary>
        static string planilha()
        {
            // CodeBase, not Location: the runner may run a shadow copy of the dll without data/.
            return Path.Combine(Path.GetDirectoryName(new Uri(typeof(LogisticaTests).Assembly.CodeBase).LocalPath), "data", "entregas.xlsx");
        }

        [Fact]
        public void ImportacaoArquivo_after_a_counter_customer_saves_the_recipients_then_EntregaImportacao_the_deliveries_of_the_named_sheet()
        {
            // The import needs at least one courier to exist, so one is created first.
            novoEntregador();
            // The sheet's deliveries and recipients, left by an earlier run, go first.
            exec("DELETE FROM entregas WHERE e_awb IN ('XL1000000001', 'XL1000000002'); DELETE FROM particip WHERE p_nome IN ('MARIA DA SILVA', 'JOSE SOUZA')");
            // A counter customer takes its code from the same counter as the import's recipients.
            var balcao = new BRISATEC.CADASTROS.Cad_ClientePDV(null, new NG_Empresa().buscaEmpresa(con), con);
            // Saving this customer moves the shared counter past any code an earlier run left
            // behind, so the import's recipients get fresh codes.
            digita(balcao, "txtNome", "BALCAO " + marca);
            Assert.StartsWith("Cliente gravado: código ", Assert.Single(tela(() => chama(balcao, "btnConfirma_Click", null, EventArgs.Empty))));
            // The import screen takes the sheet's path and the name of its tab before
            // btnImport_Click runs.
            var frm = new Frm_ImportacaoArquivo(con);
            ((ComboBox)campo(frm, "cmbTipo")).SelectedIndex = 0;
            digita(frm, "txtCaminho", planilha());
            digita(frm, "txtAba", "entregas");
            // btnImport_Click opens a second form, and the lambda given to tela clicks btnImportar
            // on it; the single expected message is the end-of-import notice.
            Assert.Equal(new[] { "Fim da importação" }, tela(() => chama(frm, "btnImport_Click", null, EventArgs.Empty), f => chama(f, "btnImportar_Click", null, EventArgs.Empty)));

            // The row without an AWB is skipped; "RUA DAS FLORES, 120" gives street and number.
            Assert.Equal(2L, exec("SELECT COUNT(*) FROM entregas WHERE e_awb IN ('XL1000000001', 'XL1000000002')"));
            // The recipient is joined through e_clicod, so this also proves the delivery points at
            // the recipient the import saved.
            Assert.Equal("MARIA DA SILVA|RUA DAS FLORES|120", exec("SELECT p_nome || '|' || p_ende || '|' || p_nr FROM particip JOIN entregas ON e_clicod=p_cod WHERE e_awb='XL1000000001'"));
        }

        [Fact]
        public void GestaoAssinaturas_saves_an_entry_found_again_by_magazine_courier_and_date()
        {
            // Deliveries of the subscription model are keyed by courier, city and day; the entry
            // below sets all three.
            int mec = novoEntregador();
            DateTime dia = new DateTime(2024, 4, 10);
            var ent = new CL_Entrega { e_awb = "REVISTA " + marca + "-12", e_dataenco = dia, e_datastat = dia, e_situac = "I", e_modelo = "ASSINATURA",
                E_idEntregador = mec, e_clicod = 1, e_cidade = "CAMPINAS", e_abril = 10, e_tres = 2, e_edicao = 12, e_vlrpago = 2 };

            // On success the result is "OK" followed at once by the new id, which the next lines
            // cut out with Substring(2).
            string ok = NG_Entrega.gravaEntrega(ent, 0, con);
            Assert.StartsWith("OK", ok);
            int id = Convert.ToInt32(ok.Substring(2));

            // The lookup by AWB, courier and day must return the same row that was just saved,
            // magazine count included.
            CL_Entrega lida = new NG_Entrega().buscaEntrega(ent.e_awb, mec, dia, con);
            Assert.Equal(id, lida.e_id);
            Assert.Equal(10, lida.e_abril);
            Assert.Equal(new[] { id }, new NG_Entrega().listarRevistas(mec, "CAMPINAS", dia, con).Select(x => x.e_id).ToArray());
            // Same courier and day but another city gives an empty list, showing that the city
            // filters the listing.
            Assert.Empty(new NG_Entrega().listarRevistas(mec, "SOROCABA", dia, con));
        }

        [Fact]
        public void AcertaMultiplas_splits_the_credit_of_a_paid_delivery_with_the_unpaid_ones_of_the_same_sender_and_recipient()
        {
            // A day of its own, far ahead, so only this test's deliveries are paid on it.
            DateTime dia = new DateTime(2100, 1, 1).AddDays(rnd.Next(0, 700000));
            string remetente = "LOJA " + marca;
            // The paid delivery carries the 90 credit, a receipt date and an invoice; the unpaid
            // one shares its sender, customer 7 and day.
            int pago = Convert.ToInt32(exec("INSERT INTO entregas (e_awb, e_remetent, e_dataenco, e_clicod, e_vlrcredito, e_recebido, e_fatura) VALUES (@p0, @p1, @p2, 7, 90, @p2, 'F1') RETURNING e_id", marca + "A", remetente, dia));
            int outra = Convert.ToInt32(exec("INSERT INTO entregas (e_awb, e_remetent, e_dataenco, e_clicod) VALUES (@p0, @p1, @p2, 7) RETURNING e_id", marca + "B", remetente, dia));
            // The same AWB number on another sender's delivery, outside this split.
            int alheia = Convert.ToInt32(exec("INSERT INTO entregas (e_awb, e_remetent, e_dataenco, e_clicod, e_vlrcredito) VALUES (@p0, 'OUTRA LOJA', @p1, 8, 50) RETURNING e_id", marca + "A", dia.AddDays(-40)));

            // The screen works over the typed date range, so both ends are set to the test's own
            // day.
            var frm = new Frm_AcertaMultiplas(con);
            digita(frm, "txtDataI", dia.ToShortDateString());
            digita(frm, "txtDataF", dia.ToShortDateString());
            Assert.Equal(new[] { "Fim da Verificação" }, tela(() => chama(frm, "btnAcertar_Click", null, EventArgs.Empty)));
            // 90 over the paid delivery and the one other: 45 each.
            Assert.Equal(45m, exec("SELECT e_vlrcredito FROM entregas WHERE e_id=@p0", outra));
            Assert.Equal(45m, exec("SELECT e_vlrcredito FROM entregas WHERE e_id=@p0", pago));
            // The unpaid delivery records the AWB of the paid one it was matched with.
            Assert.Equal(marca + "A", exec("SELECT e_multipla FROM entregas WHERE e_id=@p0", outra));
            // The other sender's delivery, forty days earlier and with customer 8, keeps its 50
            // even though it has the same AWB.
            Assert.Equal(50m, exec("SELECT e_vlrcredito FROM entregas WHERE e_id=@p0", alheia));
        }

        [Fact]
        public void CidadeBairro_saves_a_route_listed_under_its_courier()
        {
            int mec = novoEntregador();
            // The next free id is fetched first and set on the route by the caller.
            int id = NG_RotaCidade.buscaID(con);
            Assert.Equal("OK", NG_RotaCidade.gravaRota(new CL_RotaCidade { r_id = id, r_identreg = mec, r_cidade = "CAMPINAS", r_bairro = "CENTRO " + marca }, 0, con));

            CL_RotaCidade lida = new NG_RotaCidade().buscaRota(id, con);
            Assert.Equal("CENTRO " + marca, lida.r_bairro);
            // The listing takes the courier code as text and must include the new route.
            Assert.Contains(new NG_RotaCidade().listar(mec.ToString(), con), r => r.r_id == id);
        }

        [Fact]
        public void Pontualidade_and_PrevisaoGanho_filter_deliveries_by_courier_model_and_status()
        {
            int mec = novoEntregador();
            DateTime dia = new DateTime(2024, 6, 3);
            // Both deliveries share courier, day, status E and model ECOMMERCE; only this one has
            // a receipt date.
            int recebida = Convert.ToInt32(exec("INSERT INTO entregas (e_awb, e_dataenco, e_datastat, e_situac, e_modelo, e_identreg, e_recebido) VALUES (@p0, @p1, @p1, 'E', 'ECOMMERCE', @p2, @p1) RETURNING e_id", marca + "P1", dia, mec));
            int aberta = Convert.ToInt32(exec("INSERT INTO entregas (e_awb, e_dataenco, e_datastat, e_situac, e_modelo, e_identreg) VALUES (@p0, @p1, @p1, 'E', 'ECOMMERCE', @p2) RETURNING e_id", marca + "P2", dia, mec));

            // Both come back, in insert order, for the matching model; the same filters with
            // ASSINATURA give nothing.
            Assert.Equal(new[] { recebida, aberta }, new NG_Entrega().consultaPontualidade(dia, dia, "", "E", mec.ToString(), "ECOMMERCE", con).Select(x => x.e_id).ToArray());
            Assert.Empty(new NG_Entrega().consultaPontualidade(dia, dia, "", "E", mec.ToString(), "ASSINATURA", con));

            Assert.Equal(new[] { recebida }, new NG_Entrega().consultaPgtoAwb(dia, dia, "TODOS", mec.ToString(), "P", "", "e_dataenco", con).Select(x => x.e_id).ToArray());
            Assert.Equal(new[] { aberta }, new NG_Entrega().consultaPgtoAwb(dia, dia, "ECOMMERCE", mec.ToString(), "N", "", "e_dataenco", con).Select(x => x.e_id).ToArray());
        }

        // Frm_Pontualidade counts the expected days as business days: Friday 7 June 2024 with six
        // days is due Monday the 17th, Saturday the 8th with one day Monday the 10th.
        [Fact]
        public void Pontualidade_due_date_adds_the_expected_days_as_business_days()
        {
            Frm_Pontualidade frm = null;
            tela(() => frm = new Frm_Pontualidade(con)); // warns while no courier is registered
            // Friday plus six business days skips two weekends' worth of Saturdays and Sundays;
            // the Saturday start counts from the following Monday.
            Assert.Equal(new DateTime(2024, 6, 17), chama(frm, "confereDiaUtil", new DateTime(2024, 6, 7), 6, DateTime.Today));
            Assert.Equal(new DateTime(2024, 6, 10), chama(frm, "confereDiaUtil", new DateTime(2024, 6, 8), 1, DateTime.Today));
        }

        [Fact]
        public void SincronizaEntrega_records_the_app_event_and_moves_the_delivery_to_delivered()
        {
            // The delivery starts in route with status S, before any app event exists.
            int id = Convert.ToInt32(exec("INSERT INTO entregas (e_awb, e_situac, e_status) VALUES (@p0, 'S', 'EM ROTA') RETURNING e_id", marca + "S"));
            // The app event id is drawn from 900000001 to 999999999, well inside the int range.
            int idApp = 900000000 + rnd.Next(1, 99999999);
            // Before the event is saved no movement with this app id exists, and the attempt
            // counter reads 1.
            Assert.False(NG_Entrega.confereMovEntrega(idApp, con));
            Assert.Equal(1, NG_Entrega.buscaNrTentativas(id, con));

            var ev = new CL_SincrEntrega { e_idapp = idApp, e_identreg = id, e_data = new DateTime(2024, 7, 1, 15, 30, 0), e_status = "ENTREGUE", e_tentat = 1, e_recebedor = "PORTEIRO" };
            // Saving the event with status ENTREGUE and situation E is what moves the delivery on.
            Assert.Equal("OK", NG_Entrega.gravaMovEntrega(ev, "ENTREGUE", "E", con));

            Assert.True(NG_Entrega.confereMovEntrega(idApp, con));
            // The attempt counter goes from 1 to 2 once one movement is recorded.
            Assert.Equal(2, NG_Entrega.buscaNrTentativas(id, con));
            Assert.Equal("E", exec("SELECT e_situac FROM entregas WHERE e_id=@p0", id));
            // Only the date of the 15:30 event is kept in e_dataentreg; the time is dropped.
            Assert.Equal(new DateTime(2024, 7, 1), exec("SELECT e_dataentreg FROM entregas WHERE e_id=@p0", id));
        }

        [Fact]
        public void TipoMarketplace_saves_a_parameter_listed_under_its_type_and_refuses_one_without_code()
        {
            int id = NG_PlugParametros.buscaCod(con);
            // The parameter is saved under type CANAIS with the id fetched just before.
            Assert.StartsWith("OK", NG_PlugParametros.gravaPlugParametros(new CL_PlugParametros { pp_id = id, pp_codigo = "C1", pp_nome = "CANAL " + marca, pp_tipo = "CANAIS" }, 0, con));
            Assert.Contains(new NG_PlugParametros().listar("", "CANAIS", con), p => p.pp_id == id && p.pp_nome == "CANAL " + marca);
            // A listing by another type must not return it.
            Assert.DoesNotContain(new NG_PlugParametros().listar("", "CATEGORIAS", con), p => p.pp_id == id);
            // A parameter with no code is refused with this message instead of an "OK".
            Assert.Equal("PREENCHER CÓDIGO", NG_PlugParametros.gravaPlugParametros(new CL_PlugParametros { pp_id = 0, pp_nome = "X" }, 0, con));
        }

        [Fact]
        public void TipoServico_saves_a_service_type_found_again_by_code()
        {
            // The code is the first six characters of the run tag.
            string cod = marca.Substring(0, 6);
            Assert.StartsWith("OK", NG_Tpserv.gravaTipoServico(new CL_Tpserv { ts_cod = cod, ts_nome = "TROCA DE OLEO " + marca, ts_vlrunit = 35.5, ts_estcod = "", ts_faturar = "S" }, 0, con));
            CL_Tpserv lido = new NG_Tpserv().buscaTpserv(cod, con);
            Assert.Equal("TROCA DE OLEO " + marca, lido.ts_nome);
            // The unit price is compared to two decimal places, as it is a double.
            Assert.Equal(35.5, lido.ts_vlrunit, 2);
        }

        [Fact]
        public void Tanques_saves_a_tank_day_found_again_by_tank_number()
        {
            int tanque = 700000 + rnd.Next(1, 99999);
            // The tank figures add up: opening 1000 plus 500 in gives 1500 available, minus 300
            // out gives 1200 on the books, and a physical close of 1195 is a loss of 5.
            var t = new CL_Tanque { t_tanque = tanque, t_estcod = marca, t_data = new DateTime(2024, 8, 1), t_abertura = 1000, t_entrada = 500, t_disponi = 1500, t_saida = 300, t_escrit = 1200, t_fechafis = 1195, t_perda = 5, t_ganho = 0 };
            Assert.Equal("OK", NG_Tanque.gravaTanque(t, 0, con));
            CL_Tanque lido = new NG_Tanque().buscaTanque(tanque, con);
            Assert.Equal(marca, lido.t_estcod);
            Assert.Equal(1195, lido.t_fechafis, 2);
        }

        [Fact]
        public void Abastecimentos_saves_a_fueling_listed_while_it_has_no_invoice()
        {
            // Twenty litres at 5.5 make the 110 total, matching the meter going from 100 to 120;
            // a_nota 0 means no invoice yet.
            var a = new CL_Abastecimento { a_bico = 3, a_data = new DateTime(2024, 8, 2), a_dataconc = new DateTime(2024, 8, 2), a_endereco = "0001", a_idabast = 1,
                a_litros = 20, a_valor = 5.5, a_total = 110, a_encerrai = 100, a_encerraf = 120, a_estcod = marca, a_nota = 0, a_serie = "", a_datanf = new DateTime(2024, 8, 2) };
            // Here the success result is "OK - " followed by the id, so five characters are cut
            // off.
            string ok = NG_Abastecimento.gravaAbastecimento(a, 0, con);
            Assert.StartsWith("OK - ", ok);
            int id = Convert.ToInt32(ok.Substring(5));

            // Both dates are DateTime.MinValue and the listing filters by the tag as estcod; flag
            // "N" lists fuelings without an invoice.
            Assert.Contains(new NG_Abastecimento().listarAbastecimentos(DateTime.MinValue, DateTime.MinValue, "N", marca, 0, con), x => x.a_id == id && x.a_total == 110);
            // Setting an invoice number directly in the table must drop the fueling from the same
            // listing.
            exec("UPDATE abastecimentos SET a_nota=55 WHERE a_id=@p0", id);
            Assert.DoesNotContain(new NG_Abastecimento().listarAbastecimentos(DateTime.MinValue, DateTime.MinValue, "N", marca, 0, con), x => x.a_id == id);
        }

        [Fact]
        public void CadastraBateria_saves_heats_listed_by_race_and_PesqBateria_finds_them_by_day_and_driver()
        {
            int cli = Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_cgc) VALUES (@p0, '') RETURNING p_cod", "PILOTO " + marca));
            // buscaCod returns a heat whose b_corrida is the next free race number.
            CL_Bateria nova = new NG_Bateria().buscaCod(con);
            var b = new CL_Bateria { b_corrida = nova.b_corrida, b_bateria = 1, b_data = new DateTime(2024, 9, 7), b_horai = "10:00", b_horaf = "10:15", b_kart = 4, b_particip = cli };
            Assert.StartsWith("OK", NG_Bateria.gravaBateria(b, 0, con));

            // Empty date and name with a race number list that race's heats, here the single kart
            // 4.
            Assert.Equal(new[] { 4 }, new NG_Bateria().listar("", "", nova.b_corrida, con).Select(x => x.b_kart).ToArray());
            // A day-first date string and the driver's name with race 0 find the same race, as
            // does the race listing by day.
            Assert.Contains(new NG_Bateria().listar("07/09/2024", "PILOTO " + marca, 0, con), x => x.b_corrida == nova.b_corrida);
            Assert.Contains(new NG_Bateria().listarCorridas("07/09/2024", con), x => x.b_corrida == nova.b_corrida);
        }

        [Fact]
        public void RelatorioCorrida_classifies_karts_by_laps_and_then_by_total_time()
        {
            // A random race number keeps these laps apart from any earlier run.
            int corrida = 600000 + rnd.Next(1, 99999);
            DateTime inicio = new DateTime(2024, 9, 7, 10, 0, 0);
            // Kart 1 runs two laps (60 s and 58 s), kart 2 one lap of 55 s.
            foreach (var v in new[] { (1, 60), (1, 118), (2, 55) })
                Assert.StartsWith("OK", NG_Bateria.gravaMovCorrida(new CL_MovCorrida { mov_corrida = corrida, mov_kart = v.Item1, mov_inicio = inicio, mov_data = inicio.AddSeconds(v.Item2) }, con));

            // Mode "C" asks for the classification; the dates are left at DateTime.MinValue.
            List<CL_MovCorrida> classif = new NG_Bateria().listarMovCorrida(corrida, 0, "C", DateTime.MinValue, DateTime.MinValue, con);
            // Kart 1 is first with two laps although kart 2's single 55 s lap is the fastest, so
            // lap count ranks before time.
            Assert.Equal(new[] { 1, 2 }, classif.Select(c => c.mov_kart).ToArray());
            Assert.Equal(2, classif[0].mov_volta);
            // Kart 1's best lap is 118 minus 60, that is 58 s, and its total is the 118 s of its
            // last pass.
            Assert.Equal(TimeSpan.FromSeconds(58), classif[0].mov_melhorvolta);
            Assert.Equal(TimeSpan.FromSeconds(118), classif[0].mov_total);
        }

        [Fact]
        public void Safra_saves_a_harvest_found_again_by_code()
        {
            // The harvest code is fetched before saving and set by the caller.
            int id = NG_Safra.buscaCodigo(con);
            Assert.StartsWith("OK", NG_Safra.gravaSafra(new CL_Safra { s_id = id, s_descricao = "SAFRA " + marca }, 0, con));
            Assert.Equal("SAFRA " + marca, new NG_Safra().buscaSafra(id, con).s_descricao);
        }

        [Fact]
        public void AtualizaVersao_applies_a_script_whole_or_not_at_all()
        {
            // The table name is lower-cased so the COUNT and DROP below match it as PostgreSQL
            // stores it.
            string tabela = "versao_" + marca.ToLower();
            Assert.Equal("OK", NG_Funcoes.atualizaVersao("CREATE TABLE " + tabela + " (v text); INSERT INTO " + tabela + " VALUES ('A');", con));
            // The second script fails on a table that does not exist.
            Assert.NotEqual("OK", NG_Funcoes.atualizaVersao("INSERT INTO " + tabela + " VALUES ('B'); INSERT INTO nao_existe VALUES (1);", con));
            // The count stays at the one row from the first script, so the 'B' insert was undone
            // along with the failure.
            Assert.Equal(1L, exec("SELECT COUNT(*) FROM " + tabela));
            exec("DROP TABLE " + tabela);
        }

        [Fact]
        public void ConsultaCte_saves_the_insurance_endorsement_of_a_loaded_bill()
        {
            int cod = 500000 + rnd.Next(1, 99999);
            // A minimal bill row is inserted by hand so the lookup has something to load.
            exec("INSERT INTO conhec (cn_cod, cn_serie, cn_moddoc, cn_viagem) VALUES (@p0, '1', '57', 1)", cod);
            CL_Conhec obj = new NG_Conhec().buscaConhec(0, cod, "", con);
            Assert.Equal(cod, obj.cn_cod);

            obj.cn_averb = "AV" + marca;
            // The row already exists, and this save passes 1 where the new records in this class
            // are saved with 0.
            Assert.Equal("OK", NG_Conhec.gravaConhec(obj, 1, "", con));
            Assert.Equal("AV" + marca, new NG_Conhec().buscaConhec(0, cod, "", con).cn_averb);
        }

        [Fact]
        public void TipoServico_saves_the_bare_code_of_the_product_picked_in_the_screen()
        {
            string cod = "S" + marca.Substring(1, 5), est = "OF" + marca;
            exec("INSERT INTO est (est_cod, est_nome) VALUES (@p0, 'FILTRO DE OLEO')", est);
            var frm = new BRISATEC.OFICINA.Cad_TipoServico(new CL_Dalbetor { u_email = "teste" }, con);
            // btnManutencao_Click is called before any field is typed, and the fields are filled
            // afterwards.
            chama(frm, "btnManutencao_Click", null, EventArgs.Empty);
            digita(frm, "txtcod", cod);
            digita(frm, "txtNome", "TROCA DE FILTRO");
            digita(frm, "txtEstcod", est);
            // Leaving the product field runs its lookup on the typed code before the save.
            tela(() => chama(frm, "txtEstcod_Leave", null, EventArgs.Empty));
            tela(() => chama(frm, "btnConfirma_Click", null, EventArgs.Empty));
            // The saved type must hold exactly the product code that was typed.
            Assert.Equal(est, new NG_Tpserv().buscaTpserv(cod, con).ts_estcod);
        }

        [Fact]
        public void CadastraBateria_inserts_a_new_driver_after_a_heat_was_picked_and_another_race_loaded()
        {
            int cli = Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_cgc) VALUES (@p0, '') RETURNING p_cod", "PILOTO " + marca));
            CL_Bateria nova = new NG_Bateria().buscaCod(con);
            Assert.StartsWith("OK", NG_Bateria.gravaBateria(new CL_Bateria { b_corrida = nova.b_corrida, b_bateria = 1, b_data = new DateTime(2024, 9, 7), b_horai = "10:00", b_horaf = "10:15", b_kart = 4, b_particip = cli }, 0, con));
            var frm = new BRISATEC.KART.Frm_CadastraBateria(con, new CL_Dalbetor { u_email = "teste" });
            // Leaving the race field loads that race's heats into the grid.
            digita(frm, "txtCorrida", nova.b_corrida.ToString());
            tela(() => chama(frm, "txtCorrida_Leave", null, EventArgs.Empty));
            // Double-clicking the first grid row picks the saved heat.
            tela(() => chama(frm, "gvBateria_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0)));
            // Typing the next race number and leaving the field loads another race, which has no
            // heats yet.
            digita(frm, "txtCorrida", (nova.b_corrida + 1).ToString());
            tela(() => chama(frm, "txtCorrida_Leave", null, EventArgs.Empty));
            // The driver is set straight on the form's objParticip field.
            campo(frm, "objParticip", new NG_Particip().buscaParticip(cli.ToString(), con));
            digita(frm, "txtKart", "7");
            tela(() => chama(frm, "btnConfirma_Click", null, EventArgs.Empty));
            // The new race must hold only the heat for kart 7, with the first race left as it was.
            Assert.Equal(new[] { 7 }, new NG_Bateria().listar("", "", nova.b_corrida + 1, con).Select(x => x.b_kart).ToArray());
        }

        // Frm_PrevisaoGanho's subscription report: each courier paid the fixed 185 (rate marker
        // 999.99) has it split over their own deliveries.
        [Fact]
        public void PrevisaoGanho_splits_the_fixed_pay_of_each_courier_over_their_own_deliveries()
        {
            DateTime dia = new DateTime(2100, 1, 1).AddDays(rnd.Next(0, 700000));
            int a = novoEntregador(), b = novoEntregador();
            // Both couriers get the fixed-pay rate and no other rate.
            exec("UPDATE mecanico SET mec_vlrassina=999.99, mec_vlrensac=0 WHERE mec_cod IN (@p0, @p1)", a, b);
            // Courier a has 8 plus 2 magazines, ten deliveries, and b has 4 plus 1, five; 185 over
            // 10 is 18.5 and over 5 is 37.
            exec("INSERT INTO entregas (e_awb, e_dataenco, e_datastat, e_modelo, e_identreg, e_abril, e_tres) VALUES (@p3, @p0, @p0, 'ASSINATURA', @p1, 8, 2), (@p3, @p0, @p0, 'ASSINATURA', @p2, 4, 1)", dia, a, b, marca + "G");
            var frm = new Frm_PrevisaoGanho(con);
            ((ComboBox)campo(frm, "cmbModelo")).SelectedItem = "ASSINATURA";
            ((ComboBox)campo(frm, "cmbOrdem")).SelectedValue = "T";
            digita(frm, "txtDataI", dia.ToShortDateString());
            digita(frm, "txtDataF", dia.ToShortDateString());

            // The search must show no message at all.
            Assert.Empty(tela(() => chama(frm, "btnPesquisa_Click", null, EventArgs.Empty)));
            // The report's single data source is read back as the list of deliveries it printed.
            var linhas = (List<CL_Entrega>)((Microsoft.Reporting.WinForms.ReportViewer)campo(frm, "rptvPrev")).LocalReport.DataSources.Single().Value;
            Assert.Equal(18.5, linhas.Single(x => x.E_idEntregador == a).e_vlrassina, 2);
            Assert.Equal(37, linhas.Single(x => x.E_idEntregador == b).e_vlrassina, 2);
        }
    }
}
