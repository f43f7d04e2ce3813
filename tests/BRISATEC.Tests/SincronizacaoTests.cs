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
        static readonly string token = "t" + Guid.NewGuid().ToString("N").Substring(0, 10);
        static readonly string url;

        static SincronizacaoTests()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            new UmovLocal.Servidor(porta, null).Iniciar();
            url = "http://127.0.0.1:" + porta + "/CenterWeb/api/";
        }

        public SincronizacaoTests()
        {
            NG_Umov.URL = url;
        }

        static string app(string rota)
        {
            return new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(url + token + "/" + rota);
        }

        [Fact]
        public void cadEntrega_records_the_delivery_and_sends_its_schedule_and_takes_it_back_when_the_app_refuses_it()
        {
            CL_Entrega e = new CL_Entrega { e_id = NG_Entrega.buscaID(con), e_awb = "UM" + token, e_clicod = 1, E_idEntregador = 1, e_status = "EM ROTA", e_situac = "S",
                                            e_modelo = "ECOMMERCE", e_dataenco = DateTime.Today, e_datastat = DateTime.Today, e_diasprev = 2 };
            string agenda = "data=<schedule><serviceLocal><alternativeIdentifier>1</alternativeIdentifier></serviceLocal><alternativeIdentifier>" + e.e_id +
                            "</alternativeIdentifier><date>" + DateTime.Today.ToString("yyyy-M-d") + "</date><situation><id>40</id></situation></schedule>";

            Assert.Equal("OK", NG_Entrega.cadEntrega(e, token, agenda, con));
            Assert.NotNull(new NG_Entrega().buscaEntregaId(e.e_id, con));
            Assert.Contains("<entry", app("schedule.xml?alternativeIdentifier=" + e.e_id));

            // the same schedule again: the app refuses the repeated identifier
            e.e_id = NG_Entrega.buscaID(con);
            Assert.NotEqual("OK", NG_Entrega.cadEntrega(e, token, agenda, con));
            Assert.Null(new NG_Entrega().buscaEntregaId(e.e_id, con));
        }

        [Fact]
        public void confereParticip_creates_the_service_place_then_updates_the_same_one()
        {
            int cod = Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_fantas, p_ende, p_nr, p_cida, p_est, p_pais, p_cep, p_fone, p_celul, p_cgc) " +
                                           "VALUES ('ANA', 'ANA', 'RUA A', '10', 'CANOAS', 'RS', 'BRASIL', '92000-000', '5130001111', '51999990000', '1') RETURNING p_cod"));

            Assert.Equal("OK", NG_Umov.confereParticip(cod, 0, token, con));
            exec("UPDATE particip SET p_nome='ANA LIMA' WHERE p_cod=@p0", cod);
            Assert.Equal("OK", NG_Umov.confereParticip(cod, 0, token, con));

            string lista = app("serviceLocal.xml?alternativeIdentifier=" + cod);
            Assert.Contains("<size>1</size>", lista);
            string id = System.Text.RegularExpressions.Regex.Match(lista, "entry id=\"(\\d+)\"").Groups[1].Value;
            Assert.Contains("<description>ANA LIMA</description>", app("serviceLocal/" + id + ".xml"));
        }
    }
}
