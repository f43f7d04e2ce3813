/*
 * Tests the delivery app sends and the marketplace product send against HTTP servers started
 * in-process on free loopback ports. The static constructor starts the delivery app server once
 * and builds its base URL, and each test instance points NG_Umov.URL at it before the test runs.
 * Each test seeds rows with TestDb.exec, drives the business classes or a screen's private members
 * through chama, campo, digita and tela, and then reads back what the server holds with app(). The
 * per-run token prefixes every app route and suffixes product codes, so rows and app data from
 * earlier runs don't match.
 */
using System;
using System.Net;
using System.Net.Sockets;
using CLASSE;
using NEGOCIO;
using Xunit;
using static BRISATEC.Tests.TestDb;

namespace BRISATEC.Tests
{
    /// <summary>
    /// The delivery app's sends (NG_Umov, as LOGISTICA/Frm_EntregaManual and
    /// SINCRONIZACOES/Frm_EnviaDadosWebService make them) against the app's stand-in
    /// (stubs/UmovLocal) started in-process on a free port, with NG_Umov.URL pointed at it.
    /// </summary>
    public class SincronizacaoTests
    {
        /// <summary>
        /// "t" plus 10 hex characters; the same value serves as the company's app token and as a
        /// suffix for codes inserted here.
        /// </summary>
        static readonly string token = "t" + Guid.NewGuid().ToString("N").Substring(0, 10);
        static readonly string url;

        static SincronizacaoTests()
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once so the
            // server can bind that port itself.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            new UmovLocal.Servidor(porta, null).Iniciar();
            url = "http://127.0.0.1:" + porta + "/CenterWeb/api/";
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so NG_Umov.URL, a static, is reset before
        /// every test.
        /// </summary>
        public SincronizacaoTests()
        {
            NG_Umov.URL = url;
        }

        static string app(string rota)
        {
            // Reads what the app holds for this run's token; UTF-8 decoding keeps accented text
            // intact.
            return new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(url + token + "/" + rota);
        }

        [Fact]
        public void cadEntrega_records_the_delivery_and_sends_its_schedule_and_takes_it_back_when_the_app_refuses_it()
        {
            CL_Entrega e = new CL_Entrega { e_id = NG_Entrega.buscaID(con), e_awb = "UM" + token, e_clicod = 1, E_idEntregador = 1, e_status = "EM ROTA", e_situac = "S",
                                            e_modelo = "ECOMMERCE", e_dataenco = DateTime.Today, e_datastat = DateTime.Today, e_diasprev = 2 };
            // The schedule carries e_id as its own alternativeIdentifier and today's date with
            // month and day unpadded; the string is built once and reused below.
            string agenda = "data=<schedule><serviceLocal><alternativeIdentifier>1</alternativeIdentifier></serviceLocal><alternativeIdentifier>" + e.e_id +
                            "</alternativeIdentifier><date>" + DateTime.Today.ToString("yyyy-M-d") + "</date><situation><id>40</id></situation></schedule>";

            Assert.Equal("OK", NG_Entrega.cadEntrega(e, token, agenda, con));
            Assert.NotNull(new NG_Entrega().buscaEntregaId(e.e_id, con));
            // An entry for the identifier proves the schedule reached the app, not just the
            // database.
            Assert.Contains("<entry", app("schedule.xml?alternativeIdentifier=" + e.e_id));

            // the same schedule again: the app refuses the repeated identifier
            e.e_id = NG_Entrega.buscaID(con);
            // The delivery gets a new e_id, but agenda still holds the first one, so the app sees
            // a repeated identifier and cadEntrega must not answer "OK".
            Assert.NotEqual("OK", NG_Entrega.cadEntrega(e, token, agenda, con));
            // The refused delivery's row under the new id must not remain.
            Assert.Null(new NG_Entrega().buscaEntregaId(e.e_id, con));
        }

        [Fact]
        public void confereParticip_creates_the_service_place_then_updates_the_same_one()
        {
            int cod = Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_fantas, p_ende, p_nr, p_cida, p_est, p_pais, p_cep, p_fone, p_celul, p_cgc) " +
                                           "VALUES ('ANA', 'ANA', 'RUA A', '10', 'CANOAS', 'RS', 'BRASIL', '92000-000', '5130001111', '51999990000', '1') RETURNING p_cod"));

            Assert.Equal("OK", NG_Umov.confereParticip(cod, 0, token, con));
            exec("UPDATE particip SET p_nome='ANA LIMA' WHERE p_cod=@p0", cod);
            // The second call follows a name change; size 1 below shows it updated the existing
            // place instead of adding one.
            Assert.Equal("OK", NG_Umov.confereParticip(cod, 0, token, con));

            string lista = app("serviceLocal.xml?alternativeIdentifier=" + cod);
            Assert.Contains("<size>1</size>", lista);
            // Takes the app's own id of that single entry to fetch its detail.
            string id = System.Text.RegularExpressions.Regex.Match(lista, "entry id=\"(\\d+)\"").Groups[1].Value;
            Assert.Contains("<description>ANA LIMA</description>", app("serviceLocal/" + id + ".xml"));
        }

        // Frm_EntregaManual's recipient send (conferePartip): a name with "&" reaches the app as written.
        [Fact]
        public void EntregaManual_sends_a_recipient_whose_name_has_an_ampersand()
        {
            int cod = Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_fantas, p_ende, p_nr, p_cida, p_est, p_pais, p_cep, p_cgc, p_situac) " +
                                           "VALUES ('PAES & DOCES', 'P&D', 'RUA A', '10', 'CANOAS', 'RS', 'BRASIL', '92000-000', '1', 'I') RETURNING p_cod"));
            BRISATEC.LOGISTICA.Frm_EntregaManual frm = null;
            // tela closes the warning box the constructor opens.
            tela(() => frm = new BRISATEC.LOGISTICA.Frm_EntregaManual(con)); // warns while no courier is registered
            ((CL_Empresa)campo(frm, "objEmpresa")).emp_token = token;
            object ok = null;
            // chama returns the method's bool boxed as object.
            tela(() => ok = chama(frm, "conferePartip", new NG_Particip().buscaParticip(cod.ToString(), con)));

            Assert.Equal(true, ok);
            string id = System.Text.RegularExpressions.Regex.Match(app("serviceLocal.xml?alternativeIdentifier=" + cod), "entry id=\"(\\d+)\"").Groups[1].Value;
            // The app returns the name XML-escaped, so "&amp;" shows the literal "&" was stored.
            Assert.Contains("<description>PAES &amp; DOCES</description>", app("serviceLocal/" + id + ".xml"));
        }

        // Frm_EnviaDadosWebService: a marketplace product without a sale price is left out while
        // the product option is N (only products with a sale price) and tried when it is S (all).
        [Fact]
        public void EnviaDadosWebService_tries_a_product_without_sale_price_only_when_the_option_is_S()
        {
            // A zero est_pcven marks the product as having no sale price, while est_ativomkt 'S'
            // keeps it a marketplace product.
            exec("INSERT INTO est (est_cod, est_nome, est_ativomkt, est_pcven) VALUES (@p0, '', 'S', 0)", "SEMPRECO" + token);
            var frm = new BRISATEC.SINCRONIZACOES.Frm_EnviaDadosWebService(con);
            ((CL_Empresa)campo(frm, "objEmpresa")).emp_token = token;
            Func<string, bool> tenta = delegate (string opcao)
            {
                digita(frm, "txtEnvProd", opcao);
                // True when any message shown during the send names the product, meaning it was
                // tried.
                return tela(() => chama(frm, "enviaProdutos")).Exists(m => m.Contains("produto: SEMPRECO"));
            };
            Assert.False(tenta("N"));
            Assert.True(tenta("S"));
        }

        // Frm_EnviaProdutoMarketplace: a product sent again after its marketplace stock ran out
        // goes to the hub inactive with stock 0.
        [Fact]
        public void EnviaProdutoMarketplace_updates_a_product_out_of_stock_as_inactive_with_stock_0()
        {
            // Same free-port choice as the static constructor, for a separate marketplace server.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var hub = new MarketplaceLocal.Servidor(porta);
            hub.Inicia();
            // The finally stops the hub even when an assertion fails.
            try
            {
                string cod = "MS" + token;
                // Random.Next excludes the upper bound, so the SKU falls in 900000 to 999998; it
                // serves as both s_id and p_id.
                int sku = new Random().Next(900000, 999999);
                exec("INSERT INTO est (est_cod, est_nome, est_unid, est_ativomkt, est_qtdmkt, est_pcmkt) VALUES (@p0, 'CANECA', 'UN', 'S', 5, 30)", cod);
                exec("INSERT INTO plug_sku (s_id, s_sku, s_estcod, s_nome, s_nomesku) VALUES (@p1, @p1, @p0, 'CANECA', 'CANECA AZUL')", cod, sku);
                exec("INSERT INTO plug_produtosvenda (p_id, p_canal, p_estcod, p_preco, p_precopromo) VALUES (@p1, 1, @p0, 30, 0)", cod, sku);
                var frm = new BRISATEC.SINCRONIZACOES.Frm_EnviaProdutoMarketplace(con, null);
                CL_Empresa emp = (CL_Empresa)campo(frm, "objEmpresa");
                // The screen's company parameters are redirected to the hub before any send.
                emp.parametros.p_apiadress = hub.Endereco;
                emp.parametros.p_access = "tok";
                digita(frm, "txtEst", cod);
                // Searching before sending mirrors the user clicking both buttons, so the screen
                // reloads the product each time.
                Action envia = () => { chama(frm, "btnBuscar_Click", null, EventArgs.Empty); chama(frm, "btnEnviar_Click", null, EventArgs.Empty); };

                Assert.Equal(new[] { "Sincronização finalizada" }, tela(envia));
                // Stock 5 comes from est_qtdmkt as inserted.
                Assert.Equal(5, (int)hub.Busca("products", cod)["stock"]);
                // With marketplace stock at 0, the second send must report stock 0 and active
                // false.
                exec("UPDATE est SET est_qtdmkt=0 WHERE est_cod=@p0", cod);
                Assert.Equal(new[] { "Sincronização finalizada" }, tela(envia));
                Assert.Equal(0, (int?)hub.Busca("products", cod)["stock"]);
                Assert.Equal(false, (bool?)hub.Busca("products", cod)["active"]);
            }
            finally { hub.Para(); }
        }
    }
}
