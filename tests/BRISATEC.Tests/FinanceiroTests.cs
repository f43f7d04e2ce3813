/*
 * Exercises the finance screens' business calls (payable and receivable titles, orders, cheques,
 * cards, customer credits and ledger reports) against a live PostgreSQL test database, through the
 * statically imported TestDb helpers `exec`, `con`, `digita`, `chama`, `campo` and `tela`. Each
 * test creates its own participant through `novoParticip` and random title codes through
 * `novoCodigo`, so runs can share the database without clearing it. Most tests write with an NG_
 * method and check the stored row with raw SQL, or read it back through the matching search
 * method. The form tests fill text boxes by control name, then invoke private handlers by name.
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
    /// The calls that the FINANCEIRO, CONSULTAS and SALDO_CREDOR screens make to save and list
    /// titles, cheques, cards and credits, against the test database brisatec_test loaded from
    /// 001_BANCO/sql/schema.sql.
    /// </summary>
    public class FinanceiroTests
    {
        /// <summary>
        /// Shared by every test instance, because xUnit builds a new FinanceiroTests for each test;
        /// a per-instance Random could repeat seeds across instances.
        /// </summary>
        static readonly Random rnd = new Random();

        /// <summary>
        /// Runs before every test. The string dates such as "01/03/2024" and the ToShortDateString
        /// values below are read as 1 March only under this culture.
        /// </summary>
        public FinanceiroTests()
        {
            // The screens type and show dates day first, as the program runs in pt-BR.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
        }

        /// <summary>
        /// Inserts a participant and returns its generated p_cod. "C" marks it customer only and
        /// "F" supplier only; any other value leaves both flags "N". The name gets eight hex
        /// characters of a new Guid, so repeated runs never collide on p_nome.
        /// </summary>
        static int novoParticip(string tipo)
        {
            return Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_cgc, p_iest, p_cliente, p_fornec) VALUES (@p0, '', '', @p1, @p2) RETURNING p_cod",
                "FIN " + Guid.NewGuid().ToString("N").Substring(0, 8), tipo == "C" ? "S" : "N", tipo == "F" ? "S" : "N"));
        }

        /// <summary>
        /// Yields codes from 700000001 to 799999998, because Random.Next excludes its upper bound;
        /// this keeps test titles in a range of their own.
        /// </summary>
        static long novoCodigo() { return 700000000L + rnd.Next(1, 99999999); }

        [Fact]
        public void DigCtasPagar_saves_a_payable_title_found_by_code_instalment_and_supplier_and_ManCtasPagar_changes_its_value()
        {
            int fornec = novoParticip("F");
            long cod = novoCodigo();
            var dup = new CL_Duppag { dup_cod = cod, dup_parc = 1, dup_codfor = fornec, dup_valor = 100, dup_emis = "01/03/2024", dup_vcto = "31/03/2024" };
            // Mode 0 inserts the new title; the re-read gives back the stored record, which the
            // update below sends again with mode 1.
            NG_Duppag.gravaDuppag(0, new List<CL_Duppag> { dup }, "", con);
            CL_Duppag lido = new NG_Duppag().buscaDuppag(cod, 1, fornec, con);

            lido.dup_valor = 180;
            lido.dup_hist = "ALTERADO";
            Assert.NotNull(NG_Duppag.gravaDuppag(1, new List<CL_Duppag> { lido }, "", con));
            // Comparing to two decimal places allows for the value coming back as a double.
            Assert.Equal(180, new NG_Duppag().buscaDuppag(cod, 1, fornec, con).dup_valor, 2);
        }

        [Fact]
        public void DigCtasReceber_saves_a_title_that_enters_the_customer_ledger_as_a_debit_of_its_value()
        {
            // The receivables balance and ledger reports read movduprec, not duprec.
            int cli = novoParticip("C");
            long cod = novoCodigo();
            var dup = new CL_Duprec { dup_cod = cod, dup_parc = 1, dup_codcli = cli, dup_valor = 80, dup_emis = new DateTime(2024, 3, 1), dup_vcto = new DateTime(2024, 4, 1), dup_dalbetor = "teste" };
            // Receivable titles take the date fields as DateTime, while payable ones take pt-BR
            // strings.
            Assert.Equal("OK", NG_Duprec.gravaDuprec(new List<CL_Duprec> { dup }, "", 0, con));

            Assert.Equal(80, new NG_Duprec().buscaTitulo(cod, 1, cli, con).dup_valor, 2);
            // The new instalment must have written a debit ("D") ledger row. The sum below also
            // proves there is only one row of 80 for the code.
            Assert.Equal("D", exec("SELECT mr_acumul FROM movduprec WHERE mr_duplic=@p0 AND mr_parc=1 AND mr_codcli=@p1", cod, cli));
            Assert.Equal(80m, Convert.ToDecimal(exec("SELECT SUM(mr_valor) FROM movduprec WHERE mr_duplic=@p0 AND mr_codcli=@p1", cod, cli)));
        }

        [Fact]
        public void A_title_made_for_an_order_names_the_order_as_the_credit_appropriation_reads_it()
        {
            // Only the order number 901 matters here: the first title's dup_pedidos must read
            // "Pedido: 901", the same form the interest test builds by hand to tie a title to
            // deposits whose cr_pedido holds that order.
            var lista = CL_Duprec.criaDuprec(null, "15/01/2027", 40, 5, 0, 1, "15/12/2026", 10, 0, 901, 1, 0, "teste", 0, 0, "", null, 0, "");
            Assert.Equal("Pedido: 901", lista[0].dup_pedidos);
        }

        [Fact]
        public void EncerraPedido_stores_the_closing_date_of_the_order()
        {
            int cli = novoParticip("C");
            // RETURNING gives the new order key, so buscaPedido can load the full record that
            // gravaPedido needs.
            int pedido = Convert.ToInt32(exec("INSERT INTO pedido (p_codcli, p_data, p_total, p_nota) VALUES (@p0, @p1, 120, 0) RETURNING p_cod", cli, new DateTime(2024, 3, 5)));
            CL_Pedido objPedido = new NG_Pedido().buscaPedido(pedido, "", con);

            // p_encer is a string, so it gets "06/03/2024" under pt-BR, and the stored column is
            // read back as a date to check it.
            objPedido.p_encer = new DateTime(2024, 3, 6).ToShortDateString();
            objPedido.p_bloqfi = "N";
            objPedido.p_dalbetor = "teste";
            // The history entry is saved in the same call as the order.
            var ph = new CL_PartHistorico { h_particip = cli, h_data = DateTime.Now, h_descri = "Pedido encerrado", h_tipo = "PED. ENCERRADO: " + pedido, h_dalbetor = "teste" };
            Assert.Equal("OK", NG_Pedido.gravaPedido(objPedido, ph, "", con));

            Assert.Equal(new DateTime(2024, 3, 6), Convert.ToDateTime(exec("SELECT p_encer FROM pedido WHERE p_cod=@p0", pedido)));
        }

        [Fact]
        public void EncerraPedido_baixa_adds_the_delivered_quantity_to_the_item()
        {
            string est = "FIN" + rnd.Next(100000, 999999);
            // Client 0 is enough, as only the item quantities are checked.
            int pedido = Convert.ToInt32(exec("INSERT INTO pedido (p_codcli, p_data, p_total) VALUES (0, now(), 0) RETURNING p_cod"));
            // Item starts with 5 ordered, 0 received and 5 pending.
            exec("INSERT INTO pedidos (ped_cod, est_cod, est_ngrupo, est_nsgrup, ped_qtdade, ped_qtrec, ped_qtpend) VALUES (@p0, @p1, 1, 1, 5, 0, 5)", pedido, est);

            // In the baixa object, ped_qtdade carries the delivered quantity (2), not the ordered
            // one.
            var baixa = new CL_Pedidos { ped_cod = pedido, est_cod = est, est_ngrupo = 1, est_nsgrup = 1, ped_qtdade = 2 };
            Assert.Equal("OK", NG_Pedidos.atualizaExporta(new List<CL_Pedidos> { baixa }, con));

            // After delivering 2 of 5, received becomes 0 + 2 = 2 and pending 5 − 2 = 3.
            Assert.Equal(2, Convert.ToDouble(exec("SELECT ped_qtrec FROM pedidos WHERE ped_cod=@p0", pedido)), 3);
            Assert.Equal(3, Convert.ToDouble(exec("SELECT ped_qtpend FROM pedidos WHERE ped_cod=@p0", pedido)), 3);
        }

        [Fact]
        public void CadCheques_saves_the_cheque_linked_to_its_order_and_refuses_one_without_agency()
        {
            int cli = novoParticip("C");
            // The order number is random and never inserted into pedido; only the cheques_pedido
            // link row is checked.
            int pedido = rnd.Next(800000, 900000);
            var ch = new CL_Cheque
            {
                ch_cheque = 123, ch_banco = 1, ch_agencia = 10, ch_conta = "55-1", ch_clicod = cli, ch_emis = DateTime.Today,
                ch_vcto = DateTime.Today.AddDays(30), ch_valor = 75, ch_dalbetor = "teste", ch_pedidos = pedido.ToString(),
                chequepedidos = new List<CL_ChequePedido> { new CL_ChequePedido { cp_pedido = pedido, cp_valor = 75 } }
            };
            // On insert the reply is "OK" followed by the new cheque code, e.g. "OK4512", which
            // Substring(2) turns into 4512.
            string ret = NG_Cheque.gravaCheque(ch, 0, con);
            Assert.StartsWith("OK", ret);
            int id = Convert.ToInt32(ret.Substring(2));
            Assert.Equal(75, Convert.ToDouble(exec("SELECT cp_valor FROM cheques_pedido WHERE cp_cheque=@p0 AND cp_pedido=@p1", id, pedido)), 2);
            ch.ch_cod = id;
            ch.ch_valor = 80;
            // Mode 1 updates the cheque found by ch_cod and replies plain "OK".
            Assert.Equal("OK", NG_Cheque.gravaCheque(ch, 1, con));
            Assert.Equal(80, Convert.ToDouble(exec("SELECT ch_valor FROM cheques WHERE ch_cod=@p0", id)), 2);
            ch.ch_agencia = 0;
            // Validation answers with a message instead of "OK" when the agency is zero.
            Assert.Equal("Preencher Agência", NG_Cheque.gravaCheque(ch, 0, con));
        }

        [Fact]
        public void CadCartao_writes_one_row_per_instalment_under_a_new_card_code()
        {
            // buscaCod gives the code the next card should use, and the insert below must take it.
            int codigo = NG_Cartao.buscaCod(con);
            var c = new CL_Cartao
            {
                c_codigo = codigo, c_nparcelas = 3, c_valortotal = 90, c_valorparc = 30, c_pedido = 1, c_clicod = 1, c_transac = "CREDITO",
                c_emis = DateTime.Today, c_vcto = DateTime.Today.AddDays(30).ToShortDateString(), c_dalbetor = "teste"
            };
            // A total of 90 in 3 instalments of 30 is written as three rows sharing c_codigo.
            Assert.Equal("OK", NG_Cartao.gravaCartao(c, 0, con));
            Assert.Equal(3L, Convert.ToInt64(exec("SELECT COUNT(*) FROM cartao WHERE c_codigo=@p0", codigo)));
            // Once those rows exist, the next code moves up by one.
            Assert.Equal(codigo + 1, NG_Cartao.buscaCod(con));
        }

        [Fact]
        public void FichaCredorCliente_lists_the_credits_and_uses_with_the_balance()
        {
            int cli = novoParticip("C");
            // A deposit of 100 on 1 March and a use of 30 on 10 March.
            exec("INSERT INTO mov_creditos (cr_data, cr_clicod, cr_tipo, cr_valor, cr_histori) VALUES ('2024-03-01', @p0, 'C', 100, 'DEPOSITO')", cli);
            exec("INSERT INTO mov_creditos (cr_data, cr_clicod, cr_tipo, cr_valor, cr_histori) VALUES ('2024-03-10', @p0, 'D', 30, 'ABATER DIVIDA')", cli);

            var lista = new NG_MovCreditos().listar(cli, 0, "", 0, "", DateTime.MinValue, DateTime.MinValue, "", con);
            // With no filters set, both movements come back, in date order.
            Assert.Equal(new[] { "C", "D" }, lista.Select(m => m.cr_tipo).ToArray());
            // With DateTime.MinValue both movements count: 100 − 30 = 70. With 5 March as the
            // date, only the deposit does, giving 100.
            Assert.Equal(70, NG_MovCreditos.buscaSaldo(cli, DateTime.MinValue, con), 2);
            Assert.Equal(100, NG_MovCreditos.buscaSaldo(cli, new DateTime(2024, 3, 5), con), 2);
            // RelApropriacaoDivida lists only the uses whose history holds "ABATER".
            Assert.Single(new NG_MovCreditos().listar(cli, 0, "", 0, "ABATER", DateTime.MinValue, DateTime.MinValue, "", con));
        }

        [Fact]
        public void BalanceteAux_sums_the_period_debits_and_credits_of_each_customer()
        {
            int cli = novoParticip("C");
            // The February debit of 200 lies before the period, so it reaches the report only
            // through the opening balance.
            exec("INSERT INTO movduprec (mr_data, mr_acumul, mr_valor, mr_codcli, mr_cliente) VALUES ('2024-02-20', 'D', 200, @p0, 'X')", cli);
            exec("INSERT INTO movduprec (mr_data, mr_acumul, mr_valor, mr_codcli, mr_cliente) VALUES ('2024-03-02', 'D', 50, @p0, 'X')", cli);
            exec("INSERT INTO movduprec (mr_data, mr_acumul, mr_valor, mr_codcli, mr_cliente) VALUES ('2024-03-15', 'C', 120, @p0, 'X')", cli);

            var linha = new NG_Movduprec().balanceteAuxiliar(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), cli, cli, "N", con).Single();
            // Inside March: debit 50, credit 120, and a closing value of 200 + 50 − 120 = 130.
            Assert.Equal(50, linha.mr_debito, 2);
            Assert.Equal(120, linha.mr_credito, 2);
            Assert.Equal(130, linha.mr_valor, 2);

            // A second customer whose only movement in the period is worth zero.
            int vazio = novoParticip("C");
            exec("INSERT INTO movduprec (mr_data, mr_acumul, mr_valor, mr_codcli, mr_cliente) VALUES ('2024-03-02', 'D', 0, @p0, 'Y')", vazio);
            // With "N" that customer is left out of the report; with "S" it still gets one line.
            Assert.Empty(new NG_Movduprec().balanceteAuxiliar(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), vazio, vazio, "N", con));
            Assert.Single(new NG_Movduprec().balanceteAuxiliar(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), vazio, vazio, "S", con));
        }

        [Fact]
        public void PgtoFornecedorFinal_pays_only_the_marked_titles_with_the_interest_spread_by_value()
        {
            int fornec = novoParticip("F");
            long cod = novoCodigo();
            var novos = new List<CL_Duppag>();
            for (int parc = 1; parc <= 2; parc++)
                novos.Add(new CL_Duppag { dup_cod = cod, dup_parc = parc, dup_codfor = fornec, dup_valor = 100 * parc, dup_emis = "01/03/2024", dup_vcto = "31/03/2024" });
            // Two instalments of the same code, worth 100 and 200.
            NG_Duppag.gravaDuppag(0, novos, "", con);
            var lista = new List<CL_Duppag> { new NG_Duppag().buscaDuppag(cod, 1, fornec, con), new NG_Duppag().buscaDuppag(cod, 2, fornec, con) };
            // Only the first instalment is marked, with its whole balance as the paid value.
            lista[0].dup_pagar = true;
            lista[0].dup_vlpgto = lista[0].dup_saldo;
            CL_Empresa emp = new NG_Empresa().buscaEmpresa(con);
            // Set on the loaded company record before the payment call reads it.
            emp.emp_intcon = "N";

            // The 5 passed here, against a paid amount of 100, falls entirely on the one marked
            // title.
            Assert.NotNull(NG_Duppag.pagarFornec(emp, new CL_Dalbetor { u_email = "teste" }, lista, con, new DateTime(2024, 4, 2), "PGTO TESTE", new CL_Bancos { bco_cod = 1 }, 5, 100, null));

            // The marked title shows 100 + 5 = 105 paid; the unmarked one stays at 0.
            Assert.Equal(105, new NG_Duppag().buscaDuppag(cod, 1, fornec, con).dup_vlpgto, 2);
            Assert.Equal(0, new NG_Duppag().buscaDuppag(cod, 2, fornec, con).dup_vlpgto, 2);
        }

        [Fact]
        public void RazaoAux_lists_the_payable_movements_of_the_supplier()
        {
            int fornec = novoParticip("F");
            long cod = novoCodigo();
            NG_Duppag.gravaDuppag(0, new List<CL_Duppag> { new CL_Duppag { dup_cod = cod, dup_parc = 1, dup_codfor = fornec, dup_valor = 80, dup_emis = "05/03/2024", dup_vcto = "31/03/2024" } }, "", con);
            // The title issued on 5 March lies inside the 1–31 March range, so its movement must
            // appear for this supplier.
            var razao = new NG_Movduppag().razaoAuxiliar(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), fornec, fornec, con);
            Assert.Equal(80, razao.Single(m => m.mr_duplic == cod).mr_valor, 2);
        }

        // Frm_Razao with two cost centres: the opening balance counts both centres' debits and credits.
        [Fact]
        public void Razao_opening_balance_with_two_cost_centres_counts_both_centres()
        {
            // A random account starting with "9", so rows from other runs do not mix in.
            string conta = "9" + rnd.Next(100000, 999999);
            // Cost centre 1 holds a debit of 100; centre 2 holds a debit of 50 and a credit of 30.
            // All are dated before the cut-off.
            exec("INSERT INTO movim (mv_conta, mv_data, mv_tipo, mv_valor, mv_dpto) VALUES (@p0, '2024-01-10', 'D', 100, 1), (@p0, '2024-01-10', 'D', 50, 2), (@p0, '2024-01-10', 'C', 30, 2)", conta);
            // Opening balance on 1 February over centres 1 to 2: 100 + 50 − 30 = 120.
            double saldo = NG_Movim.calculaSaldoInicial(conta, new DateTime(2024, 2, 1), 1, 2, con);
            // The rows are deleted before the assert, so a failed comparison still leaves movim
            // empty.
            exec("DELETE FROM movim WHERE mv_conta=@p0", conta); // Frm_ImportaPedido refuses an import while movim holds any row
            Assert.Equal(120, saldo, 2);
        }

        [Fact]
        public void ApropriarSaldo_baixa_lowers_only_the_stored_balance_of_the_deposit()
        {
            int cliente = novoParticip("C");
            // The deposit is stored with 60 available.
            int cr_id = Convert.ToInt32(exec("INSERT INTO mov_creditos (cr_clicod, cr_valor, cr_saldodisp) VALUES (@p0, 60, 60) RETURNING cr_id", cliente));
            // cr_saldoatual carries the amount to take off (15), not a new balance.
            var deposito = new CL_MovCreditos { cr_id = cr_id, cr_saldodisp = 60, cr_saldoatual = 15 };
            // Only the stored balance changes, and the in-memory object keeps 60.
            Assert.Equal("OK", NG_MovCreditos.baixaSaldoPedidos(new List<CL_MovCreditos> { deposito }, con));
            // the screen works out each title's share from the balance it loaded
            Assert.Equal(60, deposito.cr_saldodisp, 2);
            // Stored balance 60 − 15 = 45.
            Assert.Equal(45, Convert.ToDouble(exec("SELECT cr_saldodisp FROM mov_creditos WHERE cr_id=@p0", cr_id)), 2);
        }

        [Fact]
        public void RazaoAux_payables_ledger_opens_with_the_previous_balance_of_the_balance_report()
        {
            // February: titles of 300 and 200, the 200 one paid; March: a title of 80. The March
            // ledger (Frm_RazaoAux, payables) opens at the balance report's previous balance, -300.
            int fornec = novoParticip("F");
            long cod = novoCodigo();
            NG_Duppag.gravaDuppag(0, new List<CL_Duppag> {
                new CL_Duppag { dup_cod = cod, dup_parc = 1, dup_codfor = fornec, dup_valor = 300, dup_emis = "10/02/2024", dup_vcto = "10/03/2024" },
                new CL_Duppag { dup_cod = cod, dup_parc = 2, dup_codfor = fornec, dup_valor = 200, dup_emis = "10/02/2024", dup_vcto = "10/03/2024" },
                new CL_Duppag { dup_cod = cod, dup_parc = 3, dup_codfor = fornec, dup_valor = 80, dup_emis = "05/03/2024", dup_vcto = "05/04/2024" } }, "", con);
            // Instalment 2, worth 200, is the one paid on 20 February, inside February.
            CL_Duppag pago = new NG_Duppag().buscaDuppag(cod, 2, fornec, con);
            pago.dup_pagar = true;
            pago.dup_vlpgto = pago.dup_saldo;
            CL_Empresa emp = new NG_Empresa().buscaEmpresa(con);
            emp.emp_intcon = "N";
            Assert.NotNull(NG_Duppag.pagarFornec(emp, new CL_Dalbetor { u_email = "teste" }, new List<CL_Duppag> { pago }, con, new DateTime(2024, 2, 20), "PGTO TESTE", new CL_Bancos { bco_cod = 1 }, 0, 200, null));
            // Previous balance for March from the payables balance report. The open 300 title
            // gives −300, as payables count negative.
            double saldoant = new NG_Movduppag().balanceteAuxiliar(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), fornec, fornec, "N", con).Single().mr_saldoant;

            // The "PAGAR" argument points the ledger screen at payables.
            var frm = new BRISATEC.CONSULTAS.CONTAS_A_RECEBER.Frm_RazaoAux(con, "PAGAR");
            digita(frm, "txtParticipI", fornec.ToString());
            digita(frm, "txtParticipF", fornec.ToString());
            digita(frm, "txtDataI", "01/03/2024");
            digita(frm, "txtDataF", "31/03/2024");
            List<CL_Movduppag> razao = null;
            // The second callback takes the rows bound to the report's dsMovduppag data source, so
            // they can be checked after the click handler runs.
            Assert.Empty(tela(() => chama(frm, "btnConsulta_Click", null, EventArgs.Empty), f =>
                razao = (List<CL_Movduppag>)((Microsoft.Reporting.WinForms.ReportViewer)campo(f, "rptvRelatorio")).LocalReport.DataSources.Single(d => d.Name == "dsMovduppag").Value));

            Assert.Equal(-300, saldoant, 2);
            // The ledger opens with the report's previous balance of −300, then the March title of
            // 80 takes it to −380.
            Assert.Equal(new[] { saldoant, -380 }, razao.Select(m => Math.Round(m.mr_valor, 2)).ToArray());
        }

        static BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.Frm_DigCtasPagar digCtasPagar()
        {
            // Payables entry form opened with a test user, as each form test needs a fresh one.
            return new BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.Frm_DigCtasPagar(con, new CL_Dalbetor { u_email = "teste" });
        }

        [Fact]
        public void DigCtasPagar_abandoning_an_entry_clears_instalment_13()
        {
            var frm = digCtasPagar();
            // Instalment 13 is the last slot of the entry grid; abandoning must reset its value to
            // "0".
            digita(frm, "txtDt13", "10/05/2024");
            digita(frm, "txtVlr13", "50");
            tela(() => chama(frm, "btnAbandona_Click", null, EventArgs.Empty));
            Assert.Equal("0", ((System.Windows.Forms.Control)campo(frm, "txtVlr13")).Text);
        }

        [Fact]
        public void DigCtasPagar_splits_900_over_seven_dates_in_cents_that_add_up()
        {
            var frm = digCtasPagar();
            // With no down payment, the whole 900 is spread over the dates.
            digita(frm, "txtValorTotal", "900");
            digita(frm, "txtEntrada", "0");
            // Under pt-BR these are the 10th of January to July.
            for (int i = 1; i <= 7; i++) digita(frm, "txtDt" + i, "10/0" + i + "/2024");
            tela(() => chama(frm, "recalculaPrazos"));
            // 900 / 7 is 128.571…, so six instalments get 128.57 (771.42 in all) and the last
            // takes the remaining 900 − 771.42 = 128.58.
            Assert.Equal(new[] { 128.57, 128.57, 128.57, 128.57, 128.57, 128.57, 128.58 },
                Enumerable.Range(1, 7).Select(i => Convert.ToDouble(((System.Windows.Forms.Control)campo(frm, "txtVlr" + i)).Text)).ToArray());
        }

        // Frm_ApropriarSaldo, normal mode: an overdue title whose order deposit sits in two
        // credit records posts its interest once.
        [Fact]
        public void ApropriarSaldo_posts_the_interest_of_a_title_once_across_two_deposits()
        {
            int cli = novoParticip("C");
            int pedido = rnd.Next(800000, 900000);
            // Two deposits of 60 and 40 for the same order, together covering the 100 title.
            exec("INSERT INTO mov_creditos (cr_data, cr_clicod, cr_tipo, cr_valor, cr_saldodisp, cr_pedido) VALUES ('2024-03-01', @p0, 'C', 60, 60, @p1), ('2024-03-02', @p0, 'C', 40, 40, @p1)", cli, pedido);
            // The title fell due 30 days ago, which makes it overdue. Its dup_pedidos text ties it
            // to the order of the deposits.
            var dup = new CL_Duprec { dup_cod = novoCodigo(), dup_parc = 1, dup_codcli = cli, dup_valor = 100, dup_emis = DateTime.Today.AddDays(-60), dup_vcto = DateTime.Today.AddDays(-30), dup_pedidos = "Pedido: " + pedido, dup_dalbetor = "teste" };
            Assert.Equal("OK", NG_Duprec.gravaDuprec(new List<CL_Duprec> { dup }, "", 0, con));

            var frm = new BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR.Frm_ApropriarSaldo(con, new CL_Dalbetor { u_email = "teste" });
            // Puts the customer straight into the form's field, in place of a search on screen.
            campo(frm, "objParticip", new NG_Particip().buscaParticip(cli.ToString(), con));
            digita(frm, "txtPerJur", "3");
            // The grid must list exactly one title, which is then marked to receive.
            tela(() => chama(frm, "carregarGrid"));
            ((List<CL_Duprec>)campo(frm, "objListDuprec")).Single().dup_receber = true;
            tela(() => chama(frm, "calculaTotal"));
            // The full 100 is applied, which draws on both deposits.
            digita(frm, "txtTotalApropriar", "100");
            // The 3 typed as the interest rate drives the interest posting.
            tela(() => chama(frm, "btnApropriar_Click", null, EventArgs.Empty));
            // This delete runs before the assert, so movim is cleared whatever the count.
            exec("DELETE FROM movim WHERE mv_clicod=@p0", cli); // Frm_ImportaPedido refuses an import while movim holds any row

            // A single "JUROS" credit movement, although the title is paid from two deposit
            // records.
            Assert.Equal(1L, exec("SELECT COUNT(*) FROM mov_creditos WHERE cr_clicod=@p0 AND cr_histori LIKE 'JUROS%'", cli));
        }
    }
}
