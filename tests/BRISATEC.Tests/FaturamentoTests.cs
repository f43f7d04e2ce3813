/*
 * Runs the billing screens' database and UI paths against the PostgreSQL test database. Helpers
 * insert participants, orders, items, tax rows and branches, using random or GUID-based codes so
 * that repeated runs do not collide. Each test then either calls a business class (NG_*) directly
 * or drives a WinForms form through the TestDb helpers used here: campo for fields, chama for
 * private methods, digita for typing, and tela to run an action and collect the texts it shows,
 * with an optional callback for each form that opens. Mail, FTP and TEF tests stand up a loopback
 * listener or a file-exchange thread that plays the other side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CLASSE;
using NEGOCIO;
using Npgsql;
using Xunit;
using static BRISATEC.Tests.TestDb;

namespace BRISATEC.Tests
{
    /// <summary>
    /// The calls that the billing screens (FATURAMENTO, OUTROS) and their dialogs make to load
    /// orders and service orders, save the note and look notes up, against the test database
    /// brisatec_test loaded from 001_BANCO/sql/schema.sql.
    /// </summary>
    public class FaturamentoTests
    {
        /// <summary>
        /// One generator shared by every test. The ranges drawn from it differ per test (orders in
        /// the millions, notes in the hundreds of millions, service orders 800000 to 899999), so
        /// the keys of one test do not land on another's rows.
        /// </summary>
        static readonly Random rnd = new Random();

        /// <summary>
        /// xUnit builds a new instance for every test, so this sets the culture once per test on
        /// the running thread. The pt-BR formats (comma decimals, day-first dates) are what the
        /// forms and ToShortDateString produce and parse.
        /// </summary>
        public FaturamentoTests()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
        }

        /// <summary>
        /// Inserts a client participant in SP with an empty CNPJ and state registration and returns
        /// the p_cod that RETURNING gives back. The name is "FAT " plus the first 8 hex digits of a
        /// GUID, so each call yields a distinct name.
        /// </summary>
        static int novoCliente()
        {
            return Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_cgc, p_iest, p_est, p_cliente) VALUES (@p0, '', '', 'SP', 'S') RETURNING p_cod",
                "FAT " + Guid.NewGuid().ToString("N").Substring(0, 8)));
        }

        /// <summary>
        /// Inserts an order of total 150 with one item FAT1 of 3 units at 50 (3 × 50 = 150), none
        /// received and all 3 pending. The nota argument goes into p_nota: 0 leaves the order open,
        /// and a number marks it as invoiced, as the grouping test relies on.
        /// </summary>
        static int novoPedido(int cli, long nota)
        {
            int ped = Convert.ToInt32(exec("INSERT INTO pedido (p_codcli, p_total, p_nota, p_data) VALUES (@p0, 150, @p1, CURRENT_DATE) RETURNING p_cod", cli, nota));
            exec("INSERT INTO pedidos (ped_cod, est_cod, ped_qtdade, ped_qtrec, ped_qtpend, ped_preco) VALUES (@p0, 'FAT1', 3, 0, 3, 50)", ped);
            return ped;
        }

        [Fact]
        public void emite_NFePedido_loads_the_order_and_its_items_to_bill()
        {
            int cli = novoCliente();
            int ped = novoPedido(cli, 0);
            // Loads the header through the same call the screen uses. The empty second argument
            // adds no further filter that this test depends on.
            CL_Pedido pedido = new NG_Pedido().buscaPedido(ped, "", con);
            Assert.Equal(cli, pedido.p_codcli);
            List<CL_Pedidos> itens = new NG_Pedidos().buscaPedidos(ped, con);
            Assert.Single(itens);
            // The item comes back with its 3 pending units, compared to 3 decimal places because
            // the quantity is a floating value.
            Assert.Equal(3, itens[0].ped_qtpend, 3);
        }

        [Fact]
        public void emite_NFeAgrupaPedido_lists_only_the_participants_orders_not_yet_invoiced()
        {
            int cli = novoCliente();
            // Two orders for the same participant that differ only in p_nota: 0 for the open one
            // and 4711 for the billed one.
            int aberto = novoPedido(cli, 0);
            int faturado = novoPedido(cli, 4711);
            var lista = new NG_Pedido().listar(0, cli, 0, "E", "", 0, DateTime.MinValue, DateTime.MinValue, "TODOS", "", 0, 0, 0, "", 0, 0, "", 0, 0, con);
            Assert.Contains(lista, p => p.p_cod == aberto);
            Assert.DoesNotContain(lista, p => p.p_cod == faturado);
        }

        // Frm_FinalizaFormaPgto, once the order is billed, writes off its pending items.
        [Fact]
        public void FinalizaFormaPgto_writes_off_the_pending_items_of_the_billed_order()
        {
            int ped = novoPedido(novoCliente(), 0);
            // baixaPedido receives the order's items, the UPDATE text that stamps note 4712 on the
            // order, and the same note number. It reports success with the string "OK".
            Assert.Equal("OK", NG_Pedido.baixaPedido(new NG_Pedidos().buscaPedidos(ped, con), "UPDATE pedido SET p_nota=4712 WHERE p_cod=" + ped, 4712, con));
        }

        // Frm_PesqPedidoData's item listing with no dates typed lists the orders of every date.
        [Fact]
        public void PesqPedidoData_item_listing_without_dates_lists_the_orders()
        {
            int cli = novoCliente();
            int ped = novoPedido(cli, 0);
            // "  /  /" is the text of an empty date mask, passed for both dates. The participant
            // code cli is the filter that makes the new order's item findable among the orders of
            // every date.
            var lista = new NG_Pedidos().buscaVendasPedidos("  /  /", "  /  /", 0, 0, 0, 0, 0, "", cli, "", "N", "p_data", "", "", "0", 0, 0, 0, 0, 0, "N", 0, 0, "T", "T", 0, "N", "N", "N", "T", con);
            Assert.Contains(lista, p => p.ped_cod == ped);
        }

        [Fact]
        public void emiteNFeAgrupaRequis_bills_parts_or_services_of_a_service_order_by_the_billing_type()
        {
            // The service-order number doubles as a suffix, so the part code FATP… and the service
            // code FATS… are new on each run.
            int os = rnd.Next(800000, 899999);
            string peca = "FATP" + os, servico = "FATS" + os;
            // The two stock rows differ only in est_tipitem: 0 for the part and 9 for the labour.
            // This is what the billing type separates.
            exec("INSERT INTO est (est_cod, est_nome, est_tipitem) VALUES (@p0, 'PECA', 0)", peca);
            exec("INSERT INTO est (est_cod, est_nome, est_tipitem) VALUES (@p0, 'MAO DE OBRA', 9)", servico);
            // Part requisition: 2 units at 10, none billed yet.
            exec("INSERT INTO requis (req_oserv, req_lcto, req_estcod, req_estnome, req_qtdade, req_qtfat, req_preco) VALUES (@p0, 1, @p1, 'PECA', 2, 0, 10)", os, peca);
            // Service requisition: 1 unit at 80, none billed yet.
            exec("INSERT INTO requis (req_oserv, req_lcto, req_estcod, req_estnome, req_qtdade, req_qtfat, req_preco) VALUES (@p0, 2, @p1, 'MAO DE OBRA', 1, 0, 80)", os, servico);

            // Types 1 to 4 and "C" bill the parts (NF-e); 5 and 6 the services (NFS-e).
            var pecas = new NG_Requis().buscaRequis(os, "OS", "1", con);
            // Billing type "5" returns only the labour line, and type "1" above returns only the
            // part line.
            var servicos = new NG_Requis().buscaRequis(os, "OS", "5", con);
            Assert.Equal(new[] { peca }, pecas.Select(r => r.req_estcod).ToArray());
            Assert.Equal(new[] { servico }, servicos.Select(r => r.req_estcod).ToArray());
            // req_total is derived as quantity times price: 2 × 10 = 20, compared to 2 decimals.
            Assert.Equal(20, pecas[0].req_total, 2);
        }

        [Fact]
        public void FinalizaFormaPgto_saves_the_note_with_its_items_instalments_and_payments()
        {
            int cli = novoCliente();
            // rnd.Next yields an int in the 100000000 to 199999999 range, widened to long for the
            // note fields. The same number serves as note, movement and title code.
            long nota = rnd.Next(100000000, 199999999);
            // The header's totals, the item's 3 × 50, the two instalments of 75 and the single
            // cash payment all come to 150. Every save path therefore sees a consistent note.
            var nf = new CL_Movnf
            {
                nf_nota = nota, nf_serie = "1", nf_moddoc = "55", nf_tipo = 2, nf_clicod = cli, nf_clnome = "CLIENTE",
                nf_data = DateTime.Today, nf_emissao = DateTime.Today, nf_totiten = 150, nf_totnota = 150, nf_empresa = "S", nf_dupl = nota
            };
            var itens = new List<CL_Movest> { new CL_Movest { est_cod = "FAT1", est_nome = "ITEM", mov_qtdade = 3, mov_valor = 50, mov_valor1 = 150, mov_vbruto = 150, mov_nfisc = nota, mov_serie = "1", mov_tipo = 2, mov_fornec = cli, mov_data = DateTime.Today } };
            // Two instalments of the same title dup_cod, due in 30 and 60 days: 75 + 75 = 150.
            var dupl = new List<CL_Duprec>
            {
                new CL_Duprec { dup_cod = nota, dup_parc = 1, dup_codcli = cli, dup_nota = nota, dup_valor = 75, dup_vcto = DateTime.Today.AddDays(30), dup_emis = DateTime.Today },
                new CL_Duprec { dup_cod = nota, dup_parc = 2, dup_codcli = cli, dup_nota = nota, dup_valor = 75, dup_vcto = DateTime.Today.AddDays(60), dup_emis = DateTime.Today }
            };
            var pgto = new List<CL_FormaPgto> { new CL_FormaPgto { f_codigo = 1, f_descri = "DINHEIRO", f_vlrtot = 150, f_codsefaz = 1 } };

            // The null and empty arguments leave out the parts of the save this note does not use.
            // gravaNF answers "OK" when the whole note is written.
            string r = NG_Movnf.gravaNF(nf, itens, dupl, null, pgto, "", null, null, null, con);
            Assert.Equal("OK", r);
            // Reads back the header, the item count and the instalment sum, each keyed by the note
            // number (and the participant where the table has one).
            Assert.Equal(150m, Convert.ToDecimal(exec("SELECT nf_totnota FROM movnf WHERE nf_nota=@p0 AND nf_clicod=@p1", nota, cli)));
            Assert.Equal(1L, Convert.ToInt64(exec("SELECT COUNT(*) FROM movest WHERE mov_nfisc=@p0 AND mov_fornec=@p1", nota, cli)));
            Assert.Equal(150m, Convert.ToDecimal(exec("SELECT SUM(dup_valor) FROM duprec WHERE dup_cod=@p0", nota)));
        }

        [Fact]
        public void Consulta_NotaFiscal_loads_the_cents_of_the_notes_FCP_ST_and_rural_contribution()
        {
            int cli = novoCliente();
            long nota = rnd.Next(200000000, 299999999);
            // The FCP ST of 1.25 and the rural contribution of 2.5 have fractional parts, so a
            // column or mapping that dropped the cents would fail the comparison.
            var nf = new CL_Movnf { nf_nota = nota, nf_serie = "1", nf_moddoc = "55", nf_tipo = 2, nf_clicod = cli, nf_data = DateTime.Today, nf_emissao = DateTime.Today, nf_totnota = 150, nf_tfcpst = 1.25, nf_funru = 2.5 };
            var itens = new List<CL_Movest> { new CL_Movest { est_cod = "FAT1", mov_qtdade = 3, mov_valor = 50, mov_valor1 = 150, mov_nfisc = nota, mov_serie = "1", mov_tipo = 2, mov_fornec = cli, mov_data = DateTime.Today } };
            // The note is saved with an empty list of titles and an empty list of payments. Only
            // the header and the item matter to the read-back.
            Assert.Equal("OK", NG_Movnf.gravaNF(nf, itens, new List<CL_Duprec>(), null, new List<CL_FormaPgto>(), "", null, null, null, con));
            // buscaNf takes a ready WHERE clause. Note type 2 and the participant narrow it to the
            // one note just saved.
            var lida = new NG_Movnf().buscaNf("WHERE nf_nota=" + nota + " AND nf_tipo=2 AND nf_clicod=" + cli, con);
            Assert.Equal(1.25, lida.nf_tfcpst);
            Assert.Equal(2.5, lida.nf_funru);
        }

        [Fact]
        public void emite_NFePedido_costs_a_partly_delivered_item_by_its_pending_quantity()
        {
            // Only the stock's average cost and the order line's quantities are set; all other
            // inputs are empty objects.
            var mov = new CL_Movest();
            mov.convertePedido(new CL_Est { est_medio = 2 }, new CL_Clasite(), new CL_Tribut(), new CL_Stribest(), new CL_Pedidos { ped_qtdade = 10, ped_qtpend = 4, ped_preco = 5 },
                new CL_Pedido(), new CL_Movnf(), new CL_Condic(), new CL_Particip(), new CL_Empresa(), "", 0, 0, 0, "N");
            // The cost follows the pending quantity, not the ordered one: average cost 2 × 4
            // pending = 8, where the 10 ordered would have given 20.
            Assert.Equal(8, mov.mov_totcus);
        }

        [Fact]
        public void Frm_NotaRef_offers_only_authorised_notes_of_the_participant()
        {
            int cli = novoCliente();
            // Two consecutive numbers for the same participant and date. Only the first gets an
            // authorisation protocol in nf_nrproto.
            long autorizada = rnd.Next(200000000, 299999999), semProtocolo = autorizada + 1;
            exec("INSERT INTO movnf (nf_nota, nf_serie, nf_moddoc, nf_clicod, nf_data, nf_nrproto, nf_empresa, nf_tipo) VALUES (@p0, '1', '55', @p1, CURRENT_DATE, '135240000000001', 'S', 2)", autorizada, cli);
            exec("INSERT INTO movnf (nf_nota, nf_serie, nf_moddoc, nf_clicod, nf_data, nf_empresa, nf_tipo) VALUES (@p0, '1', '55', @p1, CURRENT_DATE, 'S', 2)", semProtocolo, cli);
            // The window runs from yesterday to today for model 55. Only the note with a protocol
            // is expected back.
            var lista = new NG_Movnf().buscarNotasReferenciar(cli, DateTime.Today.AddDays(-1), DateTime.Today, "55", "S", con);
            Assert.Equal(new[] { autorizada }, lista.Select(n => n.nf_nota).ToArray());
        }

        // The exit note wants the sale condition before the participant (buscaComplEnde clears a
        // participant typed without one): Tab from the presence indicator lands on the condition,
        // and Tab from the condition typed lands on the participant.
        [Fact]
        public void emite_NFeSaida_tabs_to_the_condition_before_the_participant()
        {
            // m is the sale condition's code, and "5" + m is the fiscal code that the group row
            // and the condition share. The condition's fiscal code therefore has a group to
            // resolve to.
            int m = rnd.Next(100000, 999999);
            exec("INSERT INTO grupo (gru_cod, gru_cfisc, gru_nome) VALUES (@p0, @p0, 'VENDA')", "5" + m);
            exec("INSERT INTO condic (c_cod, c_nome, c_cfisc, c_venda) VALUES (@p0, 'A VISTA', @p1, 'S')", m, "5" + m);
            var frm = new BRISATEC.FATURAMENTO.emite_NFeSaida(con, "V", 2, new CL_Dalbetor { u_serieusa = "" });
            var tab = new List<string>();
            // The form runs inside tela so that whatever messages it shows are captured instead of
            // blocking the test.
            tela(delegate
            {
                frm.Show();
                ((System.Windows.Forms.Control)campo(frm, "cmbIndicador")).Focus();
                // SelectNextControl moves forward over tab stops, into nested containers and
                // wrapping. This is the same path the Tab key takes.
                frm.SelectNextControl(frm.ActiveControl, true, true, true, true);
                tab.Add(frm.ActiveControl.Name);
                // The condition code is typed into whichever control received focus. If the tab
                // order were wrong, the code would land in the wrong field.
                frm.ActiveControl.Text = m.ToString();
                frm.SelectNextControl(frm.ActiveControl, true, true, true, true);
                tab.Add(frm.ActiveControl.Name);
                frm.Close();
            });
            Assert.Equal(new[] { "txtCondic", "txtParticip" }, tab);
            // Leaving the condition field looks it up and rewrites the text as "code - name", for
            // example "123456 - A VISTA".
            Assert.Equal(m + " - A VISTA", ((System.Windows.Forms.Control)campo(frm, "txtCondic")).Text);
        }

        [Fact]
        public void Frm_PesqNotasPorNumero_finds_the_entry_notes_with_the_number()
        {
            int cli = novoCliente();
            long nota = rnd.Next(300000000, 399999999);
            // Same number, series, model and participant. One row is an entry note (type 1), the
            // other an exit note (type 2).
            exec("INSERT INTO movnf (nf_nota, nf_serie, nf_moddoc, nf_clicod, nf_data, nf_tipo) VALUES (@p0, '1', '55', @p1, CURRENT_DATE, 1)", nota, cli);
            exec("INSERT INTO movnf (nf_nota, nf_serie, nf_moddoc, nf_clicod, nf_data, nf_tipo) VALUES (@p0, '1', '55', @p1, CURRENT_DATE, 2)", nota, cli);
            // The "CE" option with the number as the only other key filter is expected to return
            // the entry note alone.
            var lista = new NG_Movnf().buscarListaNotas(nota, 0, "", "CE", DateTime.MinValue, DateTime.MinValue, "T", 0, "nf_data", 0, 0, "TODOS", "", "", "", 0, "", "", "", 0, 0, con);
            Assert.Single(lista);
            Assert.Equal(1, lista[0].nf_tipo);
        }

        [Fact]
        public void emite_NFeTransp_stores_a_pre_note_that_the_sale_screen_lists_and_reads_back_by_its_id()
        {
            int cli = novoCliente();
            // Pre-notes use note 1 and series "000" rather than a real number. The test finds this
            // one afterwards by its participant and its generated nf_id.
            var nf = new CL_Movnf { nf_nota = 1, nf_serie = "000", nf_moddoc = "55", nf_tipo = 2, nf_clicod = cli, nf_condic = 1, nf_data = DateTime.Today, nf_emissao = DateTime.Today, nf_totnota = 150 };
            var itens = new List<CL_Movest> { new CL_Movest { est_cod = "FAT1", mov_qtdade = 3, mov_valor = 50, mov_valor1 = 150, mov_nfisc = 1, mov_serie = "000", mov_data = DateTime.Today, mov_tipo = 2 } };
            Assert.Equal("OK", NG_Mv.gravaPreNota(nf, itens, con));
            // Last picks the most recent pre-note of this participant in the listing's order,
            // which is the one just written.
            var pre = new NG_Mvnf().listar(con).Last(n => n.nf_clicod == cli);
            Assert.Equal(150, NG_Mvnf.buscaNf(pre.nf_id, con).nf_totnota);
            // The stored product line is read back by the pre-note's id with its 3 units.
            Assert.Equal(3, new NG_Mvnf().buscaProdutos(pre.nf_id, con).Single().mov_qtdade);
        }

        [Fact]
        public void emite_NFeTransp_settles_the_titles_chosen_for_the_note()
        {
            int cli = novoCliente();
            long cod = rnd.Next(500000000, 599999999);
            // One open instalment of 90 for a new title code, due and issued today.
            var dup = new CL_Duprec { dup_cod = cod, dup_parc = 1, dup_codcli = cli, dup_valor = 90, dup_vcto = DateTime.Today, dup_emis = DateTime.Today };
            // Mode 0 writes the title as new.
            Assert.Equal("OK", NG_Duprec.gravaDuprec(new List<CL_Duprec> { dup }, "", 0, con));
            var titulo = new NG_Duprec().listaDuprec("A", "", cli, DateTime.MinValue, DateTime.MinValue, false, false, 0, 0, con).First(d => d.dup_cod == cod);
            // Paying the full 90 with today's date as pt-BR text is what takes the title out of
            // the open listing.
            titulo.dup_vlpgto = titulo.dup_valor;
            titulo.dup_pgto = DateTime.Today.ToShortDateString();
            // Mode 1 rewrites the existing title with the payment fields set.
            Assert.Equal("OK", NG_Duprec.gravaDuprec(new List<CL_Duprec> { titulo }, "", 1, con));
            // Listing "A" with the same participant no longer contains the settled title.
            Assert.DoesNotContain(new NG_Duprec().listaDuprec("A", "", cli, DateTime.MinValue, DateTime.MinValue, false, false, 0, 0, con), d => d.dup_cod == cod);
        }

        [Fact]
        public void Frm_PesqMovTef_lists_the_card_transactions_of_the_day_not_yet_validated()
        {
            long doc = rnd.Next(600000000, 699999999);
            // Two transactions of the same day. Only t_validado tells them apart: 'N' for the
            // first, 'S' for the next document number.
            exec("INSERT INTO movtef (t_data, t_doc, t_autorizado, t_validado, t_vlrpago) VALUES (CURRENT_DATE, @p0, '0', 'N', 42)", doc);
            exec("INSERT INTO movtef (t_data, t_doc, t_autorizado, t_validado, t_vlrpago) VALUES (CURRENT_DATE, @p0, '0', 'S', 42)", doc + 1);
            // Filtering with "N" keeps only the transactions not yet validated.
            var lista = new NG_Movtef().listar(DateTime.Today, DateTime.Today, "N", con);
            Assert.Contains(lista, t => t.t_doc == doc);
            Assert.DoesNotContain(lista, t => t.t_doc == doc + 1);
        }

        // Frm_FinalizaFormaPgto with TEF, two card payments taken from the recorded transactions:
        // none is chosen for the first (not charged), one for the second. The note is not emitted.
        [Fact]
        public void FinalizaFormaPgto_emits_no_note_when_the_first_of_two_card_payments_is_not_charged()
        {
            long doc = rnd.Next(600000000, 699999999);
            // One recorded transaction of 50 with NSU and card brand. Its generated t_id is what
            // the second payment must end up linked to.
            int tef = Convert.ToInt32(exec("INSERT INTO movtef (t_data, t_doc, t_autorizado, t_validado, t_vlrpago, t_nsu, t_band) VALUES (CURRENT_DATE, @p0, '0', 'N', 50, '123', 'VISA') RETURNING t_id", doc));
            CL_Empresa empresa = new NG_Empresa().buscaEmpresa(con);
            // TEF is switched on only in this in-memory company object that is handed to the form.
            empresa.parametros.p_tef = "S";
            var nf = new CL_Movnf { nf_nota = doc, nf_serie = "1", nf_moddoc = "55", nf_totnota = 100, nf_data = DateTime.Today };
            // The note total of 100 is met by two card payments of 50 each, with f_tef "V", which
            // takes each payment from the recorded transactions.
            var frm = new BRISATEC.OUTROS.Frm_FinalizaFormaPgto(nf, new List<CL_Movest>(), new List<CL_Duprec>(), null, null, empresa, null, null, "V", "55", "", "N", "", "", null, new CL_Dalbetor(), con);
            var pgto = (List<CL_FormaPgto>)campo(frm, "objListPgto");
            pgto.Add(new CL_FormaPgto { f_codigo = 3, f_descri = "CARTAO", f_vlrtot = 50, f_codsefaz = 3, f_tef = "V" });
            pgto.Add(new CL_FormaPgto { f_codigo = 3, f_descri = "CARTAO", f_vlrtot = 50, f_codsefaz = 3, f_tef = "V" });
            int escolhas = 0;
            // The callback runs once for each form opened during the click. The counter goes 0 for
            // the first card payment's transaction picker and 1 for the second's.
            var textos = tela(() => chama(frm, "btn_emite_Click", null, EventArgs.Empty), delegate (System.Windows.Forms.Form f)
            {
                // On the first picker (count 0) nothing is chosen. On the second (count 1) the row
                // holding transaction tef is double-clicked, and FindIndex turns its t_id into the
                // grid row index.
                if (escolhas++ == 1)
                    chama(f, "gvMovtef_CellDoubleClick", null, new System.Windows.Forms.DataGridViewCellEventArgs(0, ((List<CL_Movtef>)campo(f, "objListMovtef")).FindIndex(t => t.t_id == tef)));
            });
            // The single text shown is the complaint about the payment with nothing chosen.
            Assert.Equal(new[] { "Não foi selecionado nenhum pagamento" }, textos);
            // The second payment still carries the chosen transaction's id.
            Assert.Equal(tef, pgto[1].f_idtef);
            // gbDados stays enabled, so the form is left editable and the note is not emitted.
            Assert.True(((System.Windows.Forms.Control)campo(frm, "gbDados")).Enabled);
        }

        [Fact]
        public void Frm_InutilizaNF_writes_the_request_to_void_one_number()
        {
            // A new temp folder per run, with a "teste" subfolder, serves as the company's NF-e
            // folder.
            string pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "nfe" + Guid.NewGuid().ToString("N").Substring(0, 6));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(pasta, "teste"));
            var empresa = new CL_Empresa { emp_ibge = "3550308", emp_cgc = "12.345.678/0001-95", emp_pstnfe = pasta, emp_tipnfe = "H" };
            // Model 55, series "001", number 123. The returned key is 41 characters long.
            string chave = NG_Movnf.inutilizaNF(empresa, "55", "001", 123, "", con);
            Assert.Equal(41, chave.Length);
            // The search covers the folder recursively and also siblings whose path starts with
            // the folder's name, so the request is found whether the file name was joined with a
            // separator or appended straight to the folder path.
            string arquivo = System.IO.Directory.GetFiles(pasta, "*", System.IO.SearchOption.AllDirectories).Concat(System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(pasta), System.IO.Path.GetFileName(pasta) + "*"))
                .First(f => f.EndsWith(chave + "-ped-inu.xml"));
            var xml = System.Xml.Linq.XDocument.Load(arquivo);
            System.Xml.Linq.XNamespace ns = "http://www.portalfiscal.inf.br/nfe";
            Assert.Equal("123", xml.Descendants(ns + "nNFIni").Single().Value);
            // Series "001" is written to the XML without its leading zeros, as "1".
            Assert.Equal("1", xml.Descendants(ns + "serie").Single().Value);
            Assert.Equal("2", xml.Descendants(ns + "tpAmb").Single().Value);
        }

        [Fact]
        public void Frm_ValidaNFceNaoAutorizada_lists_the_NFCe_of_the_period_without_protocol()
        {
            int cli = novoCliente();
            long pendente = rnd.Next(700000000, 799999999), autorizada = pendente + 1;
            // Both rows are model 65, series 2, dated today. Only the second has a protocol.
            exec("INSERT INTO movnf (nf_nota, nf_serie, nf_moddoc, nf_clicod, nf_data, nf_empresa, nf_tipo) VALUES (@p0, '2', '65', @p1, CURRENT_DATE, 'S', 2)", pendente, cli);
            exec("INSERT INTO movnf (nf_nota, nf_serie, nf_moddoc, nf_clicod, nf_data, nf_empresa, nf_tipo, nf_nrproto) VALUES (@p0, '2', '65', @p1, CURRENT_DATE, 'S', 2, '1')", autorizada, cli);
            // The period is today only. The note without a protocol is listed and the authorised
            // one is not.
            var lista = new NG_Movnf().buscaNFCeNaoAutorizadas(DateTime.Today, DateTime.Today, con);
            Assert.Contains(lista, n => n.nf_nota == pendente);
            Assert.DoesNotContain(lista, n => n.nf_nota == autorizada);
        }

        [Fact]
        public void Frm_ManifestacaoDest_records_the_acknowledgement_of_a_received_note()
        {
            // The key is "35" followed by 42 ones, 44 characters in all. gravaManifesto returns
            // the generated m_id, which is used to read the row back.
            int id = NG_ManifestoNf.gravaManifesto(new CL_ManisfestoNf { m_nota = 123, m_serie = "1", m_fornec = novoCliente(), m_emissao = DateTime.Today, m_chavenf = "35" + new string('1', 42), m_motivo = "210210", m_justific = "", m_protocol = "" }, con);
            // The value is trimmed on reading, since the column may pad it.
            Assert.Equal("210210", exec("SELECT m_motivo FROM manifesto_nf WHERE m_id=@p0", id).ToString().Trim());
        }

        [Fact]
        public void Frm_DigLote_offers_each_batch_with_its_balance()
        {
            // A new product code per run, so only the two rows below feed its balance.
            string est = "FATL" + rnd.Next(100000, 999999);
            // Batch L1 with a type 1 movement of 10 and a type 2 movement of 4.
            exec("INSERT INTO ctrl_lote (l_estcod, l_nrlote, l_tipo, l_qtdade, l_fabric, l_validade) VALUES (@p0, 'L1', 1, 10, '2024-01-01', '2025-01-01')", est);
            exec("INSERT INTO ctrl_lote (l_estcod, l_nrlote, l_tipo, l_qtdade, l_fabric, l_validade) VALUES (@p0, 'L1', 2, 4, '2024-01-01', '2025-01-01')", est);
            var lotes = new NG_Lote().buscaSaldoLote(est, con);
            Assert.Single(lotes);
            // Both movements collapse into one batch with a balance of 10 − 4 = 6.
            Assert.Equal(6, lotes[0].l_saldo, 3);
        }

        // The NF-e header (NG_Movnf.cabecnfe310) stops without the emitter's state code and the
        // recipient's country, both reference rows of the schema.
        // gravaPedidos answers "OK - <ped_id>"; the import keeps the order and both its items.
        [Fact]
        public void Frm_ImportaPedido_keeps_the_imported_order_and_its_items()
        {
            // This participant is inserted without a state registration column, unlike
            // novoCliente.
            int cli = Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_cgc, p_est, p_cliente) VALUES ('IMP', '', 'SP', 'S') RETURNING p_cod"));
            // The imported order's own code, drawn from 3000000 to 3999999, is the ped_cod both
            // items carry and the key of the count below.
            int cod = rnd.Next(3000000, 3999999);
            var pedido = new CL_Pedido { p_cod = cod, p_condic = 1, particip = new CL_Particip { p_clicod = cli } };
            pedido.pedidos = new List<CL_Pedidos>
            {
                new CL_Pedidos { ped_cod = cod, est_cod = "IMP1", ped_qtdade = 1, ped_qtpend = 1, ped_preco = 10 },
                new CL_Pedidos { ped_cod = cod, est_cod = "IMP2", ped_qtdade = 2, ped_qtpend = 2, ped_preco = 20 }
            };
            var frm = new BRISATEC.OUTROS.Frm_ImportaPedido(con, new CL_Dalbetor { u_email = "admin@localhost" });
            // The order is placed in the form's field as if it had been read from the import
            // source.
            campo(frm, "objPedido", pedido);
            // The import must finish without showing any text, so an error dialog fails the test.
            Assert.Empty(tela(() => chama(frm, "btnImportar_Click", null, EventArgs.Empty)));
            Assert.Equal(2L, Convert.ToInt64(exec("SELECT COUNT(*) FROM pedidos WHERE ped_cod=@p0", cod)));
        }

        [Fact]
        public void emite_NFePedido_refuses_an_order_already_billed()
        {
            // An order already stamped with note 321 and a billing date, with client 0.
            int ped = Convert.ToInt32(exec("INSERT INTO pedido (p_codcli, p_total, p_nota, p_dtfat, p_data) VALUES (0, 10, 321, '01/02/2024', CURRENT_DATE) RETURNING p_cod"));
            exec("INSERT INTO pedidos (ped_cod, est_cod, ped_qtdade, ped_qtrec, ped_qtpend, ped_preco) VALUES (@p0, 'FAT1', 1, 0, 1, 10)", ped);
            BRISATEC.FATURAMENTO.emite_NFePedido frm = null;
            // The constructor itself checks the order. It is built inside tela so that its message
            // is captured, and frm is assigned from within the action.
            var textos = tela(() => frm = new BRISATEC.FATURAMENTO.emite_NFePedido(con, "P", new CL_Dalbetor(), ped));
            Assert.Equal("Pedido já faturado no dia: 01/02/2024 - Nota: 321", textos.First());
            // The refused order's items are never loaded, so objListPedidos stays null.
            Assert.Null(campo(frm, "objListPedidos"));
        }

        // Frm_EnvEmail as Frm_PesqPedidoData opens it, sending to an SMTP listener that offers STARTTLS
        // (with the test's own certificate, which only this test trusts).
        [Fact]
        public void Frm_EnvEmail_sends_the_order_to_both_recipients_with_the_attachment()
        {
            // The test certificate is loaded from the output's data folder with an empty password.
            // The server side presents it after STARTTLS.
            var certificado = new System.Security.Cryptography.X509Certificates.X509Certificate2(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "smtp_localhost.pfx"), "");
            // Port 0 lets the system choose a free loopback port. It is read back from
            // LocalEndpoint for the user's SMTP settings.
            var srv = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            srv.Start();
            var recebido = new System.Text.StringBuilder();
            var smtp = new System.Threading.Thread(delegate ()
            {
                try
                {
                using (var c = srv.AcceptTcpClient())
                {
                    var r = new System.IO.StreamReader(c.GetStream());
                    var w = new System.IO.StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                    w.WriteLine("220 local");
                    string l;
                    bool dados = false;
                    while ((l = r.ReadLine()) != null)
                    {
                        // Every line is recorded, body lines included, so the recipients and the
                        // attachment's MIME header can be checked afterwards.
                        recebido.AppendLine(l);
                        if (dados && l == ".") { dados = false; w.WriteLine("250 ok"); }
                        else if (dados) continue;
                        else if (l.StartsWith("EHLO")) { w.WriteLine("250-local"); w.WriteLine("250 STARTTLS"); }
                        else if (l.StartsWith("STARTTLS"))
                        {
                            w.WriteLine("220 go");
                            // After the 220 the same socket is wrapped in TLS, and the reader and
                            // writer are replaced. Every later line is therefore read and written
                            // encrypted.
                            var tls = new System.Net.Security.SslStream(c.GetStream());
                            tls.AuthenticateAsServer(certificado);
                            r = new System.IO.StreamReader(tls);
                            w = new System.IO.StreamWriter(tls) { AutoFlush = true, NewLine = "\r\n" };
                        }
                        else if (l.StartsWith("DATA")) { dados = true; w.WriteLine("354 go"); }
                        else if (l.StartsWith("QUIT")) { w.WriteLine("221 bye"); break; }
                        else w.WriteLine("250 ok");
                    }
                }
                }
                catch (Exception ex) when (ex is System.Net.Sockets.SocketException || ex is System.IO.IOException)
                {
                    // no message came (the listener stopped, or the client sent in the clear)
                }
            });
            smtp.Start();
            var validacao = System.Net.ServicePointManager.ServerCertificateValidationCallback;
            // Only a certificate with the same hash as the test's own is accepted. The previous
            // callback is kept and put back after the send.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = (o, cert, cadeia, erros) => cert.GetCertHashString() == certificado.GetCertHashString();
            string anexo = System.IO.Path.GetTempFileName();
            // The user's SMTP host and port point at the listener. The password is a placeholder
            // that the fake server accepts because it answers 250 to everything.
            var dalbetor = new CL_Dalbetor { u_email = "admin@localhost", u_pop = "admin@localhost", u_nome = "ADMIN", u_seneml = "x", u_smtp = "127.0.0.1", u_psmtp = ((System.Net.IPEndPoint)srv.LocalEndpoint).Port };
            var pedido = new CL_Pedido { p_cod = 1001, particip = new CL_Particip { p_nome = "CLIENTE", p_email = "cliente@localhost" } };
            var frm = new BRISATEC.OUTROS.Frm_EnvEmail(con, null, dalbetor, pedido, "P", new CL_Empresa { emp_nome = "EMPRESA", emp_emissor = "EXCLUSIVE" });
            // A temp file is typed as the first attachment. Its name must appear in the message.
            digita(frm, "txtAnexo1", anexo);
            var textos = tela(() => chama(frm, "btnEnviar_Click", null, EventArgs.Empty));
            // Waits at most 5 seconds for the server thread before stopping the listener.
            smtp.Join(5000);
            srv.Stop();
            System.Net.ServicePointManager.ServerCertificateValidationCallback = validacao;
            Assert.Equal("E-mail enviado com sucesso!", textos.First());
            Assert.StartsWith("STARTTLS", recebido.ToString().Split('\n')[1]);
            // Both the order's client and the user are expected as recipients.
            Assert.Contains("RCPT TO:<cliente@localhost>", recebido.ToString());
            Assert.Contains("RCPT TO:<admin@localhost>", recebido.ToString());
            Assert.Contains("filename=" + System.IO.Path.GetFileName(anexo), recebido.ToString());
        }

        // Frm_FaturaPedidoTerc mails the authorised note through the host of the connection setting,
        // port 587: the session is secured (STARTTLS) before the login and the message go out.
        [Fact]
        public void Frm_FaturaPedidoTerc_secures_the_mail_session_before_sending_the_note()
        {
            // The port is fixed at 587 because that is the port the form connects to on the
            // configured host.
            var srv = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 587);
            srv.Start();
            string comando = null;
            // The server reads the EHLO, offers STARTTLS and AUTH, and records the one command
            // that follows, then closes.
            var smtp = new System.Threading.Thread(delegate ()
            {
                using (var c = srv.AcceptTcpClient())
                {
                    var r = new System.IO.StreamReader(c.GetStream());
                    var w = new System.IO.StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                    w.WriteLine("220 local");
                    r.ReadLine();
                    w.WriteLine("250-local");
                    w.WriteLine("250-STARTTLS");
                    w.WriteLine("250 AUTH LOGIN PLAIN");
                    comando = r.ReadLine();
                }
            });
            smtp.Start();
            CL_Empresa empresa = new NG_Empresa().buscaEmpresa(con);
            var frm = new BRISATEC.FATURAMENTO.Frm_FaturaPedidoTerc(new CL_Dalbetor(), con);
            campo(frm, "objPedidoTerc", new CL_PedidoTerc { p_nota = 10, p_serie = "1" });
            // enviaEmail is called directly with the client, the file to attach, the seeded
            // company and the "EMISSAO" mode.
            chama(frm, "enviaEmail", "CLIENTE", "cliente@localhost", System.IO.Path.GetTempFileName(), "", empresa, new CL_Movnf(), "EMISSAO");
            frm.Dispose();
            smtp.Join(5000);
            srv.Stop();
            // The first command after EHLO must be STARTTLS and not an AUTH.
            Assert.Equal("STARTTLS", comando);
        }

        // Frm_FaturaPedidoTerc uploads the note's PDF: the FTP session is secured (AUTH TLS) before
        // the login goes out.
        [Fact]
        public void Frm_FaturaPedidoTerc_secures_the_ftp_session_before_the_login()
        {
            var srv = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            srv.Start();
            string comando = null;
            // The server greets and records only the first command the client sends.
            var ftp = new System.Threading.Thread(delegate ()
            {
                using (var c = srv.AcceptTcpClient())
                {
                    new System.IO.StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" }.WriteLine("220 local");
                    comando = new System.IO.StreamReader(c.GetStream()).ReadLine();
                }
            });
            ftp.Start();
            var frm = new BRISATEC.FATURAMENTO.Frm_FaturaPedidoTerc(new CL_Dalbetor(), con);
            // The upload goes to the listener's chosen port on the loopback address.
            chama(frm, "EnviarArquivoFtp", System.IO.Path.GetTempFileName(), "ftp://127.0.0.1:" + ((System.Net.IPEndPoint)srv.LocalEndpoint).Port + "/nota.pdf");
            frm.Dispose();
            ftp.Join(5000);
            srv.Stop();
            // AUTH TLS must come before USER, so no credential travels in the clear.
            Assert.Equal("AUTH TLS", comando);
        }

        // The company as the schema seeds it bills an order from emite_NFePedido: the NF-e button
        // goes on to the note's finalisation.
        [Fact]
        public void emite_NFePedido_bills_the_order_with_the_seeded_company_in_the_finalisation_screen()
        {
            // An order prepared with the product, tax rules and cash condition the screen needs.
            int ped = pedidoParaFaturar();
            var frm = new BRISATEC.FATURAMENTO.emite_NFePedido(con, "P", new CL_Dalbetor(), ped);
            var abertas = new List<Type>();
            CL_Movnf nota = null;
            // The callback records the type of every form opened during the click and keeps the
            // objMovnf of the last one.
            var textos = tela(() => chama(frm, "btnNfe_Click", null, EventArgs.Empty), delegate (System.Windows.Forms.Form f) { abertas.Add(f.GetType()); nota = (CL_Movnf)campo(f, "objMovnf"); });
            // The only text shown is the final-consumer question. Any error message would add a
            // second entry.
            Assert.Equal(new[] { "Nota para Consumidor Final?" }, textos);
            // Exactly one form opens, the finalisation screen.
            Assert.Equal(new[] { typeof(BRISATEC.OUTROS.Frm_FinalizaFormaPgto) }, abertas);
            // The next NF-e number comes from the company's emp_nota: a real number, never 0.
            Assert.NotEqual(0L, nota.nf_nota);
            // The scalar read assumes the seeded empresa table holds a single row.
            Assert.Equal(Convert.ToInt64(exec("SELECT emp_nota FROM empresa")), nota.nf_nota);
        }

        // Frm_InutilizaNF waits for the voiding's answer with the company's p_tempoesp; with the
        // seeded value the wait goes on to the transmitter's refusal (retorno\<key>-inu.err),
        // shows its reason and takes the file.
        [Fact]
        public void Frm_InutilizaNF_wait_with_the_seeded_company_reaches_the_refusal_of_the_void()
        {
            CL_Empresa empresa = new NG_Empresa().buscaEmpresa(con);
            string pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "inu" + Guid.NewGuid().ToString("N").Substring(0, 6));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(pasta, "retorno"));
            // Key of 41 characters: "35", two-digit year, 14 zeros, model "55", series "001", and
            // two nine-digit numbers (2 + 2 + 14 + 2 + 3 + 9 + 9 = 41).
            string chave = "35" + DateTime.Now.ToString("yy") + "00000000000000" + "55" + "001" + "000000001" + "000000001";
            // The refusal file sits in the retorno subfolder under "<key>-inu.err". The path is
            // built with backslashes, so it resolves as a Windows path.
            string recusa = pasta + @"\retorno\" + chave + "-inu.err";
            System.IO.File.WriteAllText(recusa, "241 - Rejeição: Um número da faixa já foi utilizado");
            var movnf = new CL_Movnf { nf_nota = 1, nf_serie = "1", nf_chavenf = chave, nf_moddoc = "55", nf_data = DateTime.Now };
            string r = null;
            // The wait time comes from the seeded company's p_tempoesp. The call is made inside
            // tela so that the refusal message is captured.
            var textos = tela(() => r = NG_Movnf.buscaRetornoAValidar(chave, pasta, 0, "envio", "I", 1, "", empresa.emp_tpemis, movnf, null, empresa.parametros.p_tempoesp, null, "S", "N", con));
            // The message is "XML não validado. " followed by the file's text unchanged.
            Assert.Equal(new[] { "XML não validado. 241 - Rejeição: Um número da faixa já foi utilizado" }, textos);
            // The call answers "Tempo envio" after the refusal.
            Assert.Equal("Tempo envio", r);
            // The refusal file has been taken, so it no longer exists.
            Assert.False(System.IO.File.Exists(recusa));
        }

        // An order of one product, with its tax rules and a cash condition, as the billing screens need it.
        static int pedidoParaFaturar()
        {
            // m serves as the tax rule code and the condition code. "5" + m is the fiscal code
            // shared by the group, the tax rule line and the condition.
            int m = rnd.Next(100000, 999999);
            string prod = "SEED" + m;
            exec("INSERT INTO grupo (gru_cod, gru_cfisc, gru_nome) VALUES (@p0, @p0, 'VENDA')", "5" + m);
            exec("INSERT INTO tribut (tri_cod, tri_nome) VALUES (@p0, 'REVENDA')", m);
            // Tax line for that fiscal code and rule, SP to SP, CST 00, with zero rate and base.
            exec("INSERT INTO stribest (s_cfop, s_tribut, s_ufori, s_ufdes, s_cst, s_aliq, s_base) VALUES (@p0, @p1, 'SP', 'SP', '00', 0, 0)", "5" + m, m);
            exec("INSERT INTO clasite (cf_codigo) VALUES (@p0)", prod);
            // The product's est_cfisc is its own code, which matches the clasite row inserted
            // above.
            exec("INSERT INTO est (est_cod, est_nome, est_cfisc, est_unid) VALUES (@p0, 'PRODUTO', @p0, 'UN')", prod);
            // Cash condition that generates no titles (c_dupl 'N').
            exec("INSERT INTO condic (c_cod, c_nome, c_cfisc, c_venda, c_dupl) VALUES (@p0, 'A VISTA', @p1, 'S', 'N')", m, "5" + m);
            // The order total of 20 matches its one item of 2 units at 10.
            int ped = Convert.ToInt32(exec("INSERT INTO pedido (p_codcli, p_ccondi, p_total, p_nota, p_data) VALUES (@p0, @p1, 20, 0, CURRENT_DATE) RETURNING p_cod", novoCliente(), m));
            // The item carries the product code as ped_cfisc and the rule m as ped_tribut, tying
            // it to the rows above.
            exec("INSERT INTO pedidos (ped_cod, est_cod, ped_qtdade, ped_qtrec, ped_qtpend, ped_preco, ped_cfisc, ped_tribut) VALUES (@p0, @p1, 2, 0, 2, 10, @p1, @p2)", ped, prod, m);
            return ped;
        }

        // Frm_PesqPedidoData sends an order with three due dates to a branch (here the same
        // database): the branch order's total is split over those three instalments, no others.
        [Fact]
        public void PesqPedidoData_sends_an_order_with_three_due_dates_to_the_branch_in_three_instalments()
        {
            // m keys the client's CNPJ, the condition and the product. fil is the branch code.
            int m = rnd.Next(100000, 999999), fil = rnd.Next(1000, 9999);
            exec("INSERT INTO filial (f_codigo, f_nome, f_host, f_porta, f_user, f_senhadb, f_bd) VALUES (@p0, 'FILIAL', '127.0.0.1', '5432', 'postgres', 'postgres', @p1)", fil, banco);
            int cli = Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_cgc, p_est, p_cliente) VALUES ('FIL', @p0, 'SP', 'S') RETURNING p_cod", "77" + m + "000100"));
            exec("INSERT INTO condic (c_cod, c_nome, c_cfisc, c_venda) VALUES (@p0, '30/60/90', '5102', 'S')", m);
            exec("INSERT INTO est (est_cod, est_nome, est_unid) VALUES (@p0, 'PRODUTO', 'UN')", "FIL" + m);
            // Total 300 with three due dates, 30, 60 and 90 days ahead.
            int ped = Convert.ToInt32(exec("INSERT INTO pedido (p_codcli, p_ccondi, p_total, p_nota, p_data, p_dt1, p_dt2, p_dt3) VALUES (@p0, @p1, 300, 0, CURRENT_DATE, CURRENT_DATE + 30, CURRENT_DATE + 60, CURRENT_DATE + 90) RETURNING p_cod", cli, m));
            // The order's one item: 3 units at 100, which makes up the 300.
            exec("INSERT INTO pedidos (ped_cod, est_cod, ped_qtdade, ped_qtrec, ped_qtpend, ped_preco) VALUES (@p0, @p1, 3, 0, 3, 100)", ped, "FIL" + m);
            // The order is loaded with its participant and items, as the screen holds it before
            // sending.
            CL_Pedido pedido = new NG_Pedido().buscaPedido(ped, "", con);
            pedido.particip = new NG_Particip().buscaParticip(cli.ToString(), con);
            pedido.pedidos = new NG_Pedidos().buscaPedidos(ped, con);
            var frm = new BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoData(con, new CL_Dalbetor { u_email = "admin@localhost" });
            tela(delegate
            {
                frm.Show();
                campo(frm, "objPedido", pedido);
                var filiais = (List<CL_Filial>)campo(frm, "objListFilial");
                ((System.Windows.Forms.ComboBox)campo(frm, "cmbFilial")).SelectedIndex = filiais.FindIndex(f => f.f_codigo == fil);
                chama(frm, "btnAttFilial_Click", null, EventArgs.Empty);
                frm.Close();
            }, f => f.GetType().GetProperty("condic").SetValue(f, new NG_Condic().buscaCondic(m, con)));
            // p_pedfil holds the code of the order created in the branch. It is cast to int below
            // for the p_cod parameter.
            long filialPed = Convert.ToInt64(exec("SELECT p_pedfil FROM pedido WHERE p_cod=@p0", ped));
            var vlr = new List<decimal>();
            // Reads p_vlr1 to p_vlr4 with missing values as 0.
            for (int i = 1; i <= 4; i++) vlr.Add(Convert.ToDecimal(exec("SELECT COALESCE(p_vlr" + i + ", 0) FROM pedido WHERE p_cod=@p0", (int)filialPed)));
            // 300 over three due dates gives 100 in each of the first three instalments and
            // nothing in the fourth.
            Assert.Equal(new[] { 100m, 100m, 100m, 0m }, vlr);
        }

        // Sending the order of an export client (state EX): the client is picked from the branch's
        // database (here reached as localhost), where its code is then read.
        [Fact]
        public void PesqPedidoData_sending_an_export_clients_order_picks_the_client_in_the_branch()
        {
            int fil = rnd.Next(1000, 9999);
            // The host is written 'localhost' here. It becomes part of the connection text checked
            // below.
            exec("INSERT INTO filial (f_codigo, f_nome, f_host, f_porta, f_user, f_senhadb, f_bd) VALUES (@p0, 'FILIAL', 'localhost', '5432', 'postgres', 'postgres', @p1)", fil, banco);
            var frm = new BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoData(con, new CL_Dalbetor { u_email = "admin@localhost" });
            string lida = null;
            tela(delegate
            {
                frm.Show();
                // Only the participant's state EX is set on the order. That is what sends the
                // client lookup to the branch.
                campo(frm, "objPedido", new CL_Pedido { particip = new CL_Particip { p_est = "EX" } });
                var filiais = (List<CL_Filial>)campo(frm, "objListFilial");
                ((System.Windows.Forms.ComboBox)campo(frm, "cmbFilial")).SelectedIndex = filiais.FindIndex(f => f.f_codigo == fil);
                chama(frm, "btnAttFilial_Click", null, EventArgs.Empty);
                frm.Close();
            }, f => lida = (string)campo(f, "con"));
            // The expected text is MD5Crypt.Criptografar over host, port, user, password and
            // database joined by asterisks. This shows the picker was given the branch's
            // connection.
            Assert.Equal(MD5Crypt.Criptografar("localhost*5432*postgres*postgres*" + banco), lida);
        }

        // emite_NFeSaida takes an item of 100.00 whose taxation withholds 1 % PIS and nothing
        // else: the item's net value is 99.00.
        [Fact]
        public void emite_NFeSaida_item_with_only_PIS_withheld_is_net_of_it_once()
        {
            var frm = new BRISATEC.FATURAMENTO.emite_NFeSaida(con, "V", 2, new CL_Dalbetor { u_serieusa = "" });
            // The form's private objects are set directly, as if the product, tax rule, tax line,
            // NCM, group, participant and condition had been looked up.
            campo(frm, "objEst", new CL_Est { est_cod = "RET1", est_nome = "SERVICO" });
            // The only withholding is PIS at 1 %.
            campo(frm, "objTribut", new CL_Tribut { tri_pis = "S", tri_prpis = 1 });
            campo(frm, "objStribest", new CL_Stribest { grupo = new CL_Grupo() });
            campo(frm, "objNcm", new CL_Clasite());
            campo(frm, "objGrupo", new CL_Grupo());
            campo(frm, "objParticip", new CL_Particip { p_est = "SP" });
            campo(frm, "objCondic", new CL_Condic { c_cfisc = "5102" });
            digita(frm, "txtQtde", "1");
            digita(frm, "txtVlrUnit", "100");
            // gravaProduto is expected to show no message at all.
            var textos = tela(() => chama(frm, "gravaProduto"));
            Assert.Equal(new string[0], textos);
            // Net value of the single line: 100 − 1 % of 100 = 99, compared to 2 decimals. A
            // second deduction of the PIS would give 98.
            Assert.Equal(99, ((List<CL_Movest>)campo(frm, "objListMovest")).Single().mov_valor1, 2);
        }

        // Frm_JuntaPedido: box 1's order typed again in another box is not merged into itself, so
        // it keeps its header and takes the other order once.
        [Fact]
        public void Frm_JuntaPedido_keeps_the_target_order_typed_again_in_another_box()
        {
            int cli = novoCliente();
            // Two orders of 150 each (3 × 50).
            int ped = novoPedido(cli, 0), outro = novoPedido(cli, 0);
            var frm = new BRISATEC.OUTROS.Frm_JuntaPedido(con, "JUNTAR", new CL_Dalbetor { u_email = "junta@teste" });
            // Box 1 holds the target order and box 2 repeats it. Boxes 3 and 4 both hold the other
            // order.
            digita(frm, "txtPed1", ped.ToString());
            digita(frm, "txtPed2", ped.ToString());
            digita(frm, "txtPed3", outro.ToString());
            digita(frm, "txtPed4", outro.ToString());

            Assert.Equal(new[] { "Pedidos agrupados" }, tela(() => chama(frm, "btnConfirma_Click", null, EventArgs.Empty)));
            // 150 + 150 = 300: the other order is added once, and the target is not added to
            // itself.
            Assert.Equal(300m, exec("SELECT p_total FROM pedido WHERE p_cod=@p0", ped));
            // The target keeps its own item and gains the other order's item once, two rows in
            // all.
            Assert.Equal(2L, exec("SELECT COUNT(*) FROM pedidos WHERE ped_cod=@p0", ped));
        }

        // Frm_FinalizaFormaPgto with the external TEF client (mode S, SITEF) for one card payment.
        static BRISATEC.OUTROS.Frm_FinalizaFormaPgto pagaNoTef(string pasta)
        {
            // Builds the finalisation form for one card payment of 50 on a note of 50. TEF is on,
            // in mode S, only in this in-memory company object.
            CL_Empresa empresa = new NG_Empresa().buscaEmpresa(con);
            empresa.parametros.p_tef = "S";
            empresa.parametros.p_modtef = "S";
            var nf = new CL_Movnf { nf_nota = rnd.Next(600000000, 699999999), nf_serie = "1", nf_moddoc = "55", nf_totnota = 50, nf_data = DateTime.Today };
            // u_pastatef points the form at the folder where clienteTef exchanges its files.
            var frm = new BRISATEC.OUTROS.Frm_FinalizaFormaPgto(nf, new List<CL_Movest>(), new List<CL_Duprec>(), null, null, empresa, null, null, "V", "55", "", "N", "", "", null, new CL_Dalbetor { u_pastatef = pasta, u_imptef = "" }, con);
            ((List<CL_FormaPgto>)campo(frm, "objListPgto")).Add(new CL_FormaPgto { f_codigo = 3, f_descri = "CARTAO", f_vlrtot = 50, f_codsefaz = 3, f_tef = "A", f_nrparcela = 1 });
            // The form is returned unclicked, so each test chooses how the client answers.
            return frm;
        }

        // The TEF client as its folder of files: takes each request from req\intpos.001 and hands its
        // serial to the next answer.
        static void clienteTef(string pasta, params Action<string>[] respostas)
        {
            // Builds the req and resp subfolders and starts a background thread that answers one
            // request per responder, in order. As a background thread, it does not keep the
            // process alive if a request never comes.
            System.IO.Directory.CreateDirectory(pasta + @"\req");
            System.IO.Directory.CreateDirectory(pasta + @"\resp");
            new System.Threading.Thread(() =>
            {
                foreach (Action<string> responde in respostas)
                {
                    while (!System.IO.File.Exists(pasta + @"\req\intpos.001")) System.Threading.Thread.Sleep(50);
                    // Takes the line starting "001-000". Substring(10) drops the 10 characters of
                    // "001-000 = ", leaving the serial.
                    string serial = System.IO.File.ReadAllLines(pasta + @"\req\intpos.001").First(l => l.StartsWith("001-000")).Substring(10);
                    // The request file is removed, so the next loop waits for the next request
                    // rather than rereading this one.
                    System.IO.File.Delete(pasta + @"\req\intpos.001");
                    responde(serial);
                }
            }) { IsBackground = true }.Start();
        }

        // The approved sale's confirmation status is not read (the client still holds the file, under
        // the name the program reads it by, intpos.Sts): the payment is not confirmed and no note is emitted.
        [Fact]
        public void FinalizaFormaPgto_emits_no_note_when_the_external_TEF_confirmation_is_not_read()
        {
            string pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tef" + Guid.NewGuid().ToString("N").Substring(0, 6));
            System.IO.FileStream aberto = null;
            clienteTef(pasta, s =>
            {
                // The first responder answers the sale with a response file and a status file,
                // both carrying the serial of the request.
                System.IO.File.WriteAllText(pasta + @"\resp\intpos.001", "000-000 = CRT\r\n001-000 = " + s + "\r\n009-000 = 0\r\n012-000 = 123\r\n028-000 = 1\r\n029-001 = VIA\r\n999-999 = 0");
                System.IO.File.WriteAllText(pasta + @"\resp\intpos.sts", "000-000 = CRT\r\n001-000 = " + s + "\r\n999-999 = 0");
            }, s => aberto = new System.IO.FileStream(pasta + @"\resp\intpos.Sts", System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None));
            var frm = pagaNoTef(pasta);
            var textos = tela(() => chama(frm, "btn_emite_Click", null, EventArgs.Empty));
            aberto.Dispose();
            // The last text shown is the failure to identify the TEF confirmation.
            Assert.Equal("Erro ao identiticar a confirmação do TEF", textos.Last());
            // The form stays editable, which shows the note was not emitted.
            Assert.True(((System.Windows.Forms.Control)campo(frm, "gbDados")).Enabled);
        }

        // The status carries the sale's serial but its reply never comes and the operator stops
        // waiting: the payment ends as not charged, with no error.
        [Fact]
        public void FinalizaFormaPgto_ends_the_card_payment_uncharged_when_the_external_TEF_reply_never_comes()
        {
            string pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tef" + Guid.NewGuid().ToString("N").Substring(0, 6));
            // Only a status file with the serial is written. No response file ever appears.
            clienteTef(pasta, s => System.IO.File.WriteAllText(pasta + @"\resp\intpos.sts", "000-000 = CRT\r\n001-000 = " + s + "\r\n999-999 = 0"));
            var frm = pagaNoTef(pasta);
            // The only text is the question whether to keep waiting. No error follows it.
            Assert.Equal(new[] { "Ainda não obteve retorno do TEF. Deseja aguardar mais tempo?" }, tela(() => chama(frm, "btn_emite_Click", null, EventArgs.Empty)));
            // The form stays editable after the payment ends uncharged.
            Assert.True(((System.Windows.Forms.Control)campo(frm, "gbDados")).Enabled);
        }
    }
}
