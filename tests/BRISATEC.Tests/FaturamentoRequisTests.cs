/*
 * Seeds one participant and two service orders, one dated today and one dated 40 days back, then
 * checks that NG_Servico.listarServicos, given a seven-day window and that participant, returns
 * only today's order, not yet marked for billing.
 */
using System;
using System.Linq;
using NEGOCIO;
using Xunit;
using static BRISATEC.Tests.TestDb;

namespace BRISATEC.Tests
{
    /// <summary>
    /// emiteNFeAgrupaRequisServico: the vehicle service orders it lists for grouping into one note.
    /// </summary>
    public class FaturamentoRequisTests
    {
        [Fact]
        public void emiteNFeAgrupaRequisServico_lists_the_participants_service_orders_of_the_period()
        {
            // Runs under the pt-BR culture, as the other billing tests do.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            int cli = Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_cgc, p_iest, p_est, p_cliente) VALUES ('REQ SERV', '', '', 'SP', 'S') RETURNING p_cod"));
            // antiga is hoje + 1, so the two codes never clash within a run.
            long hoje = new Random().Next(900000, 999999), antiga = hoje + 1;
            exec("INSERT INTO servico (os_cod, os_cliente, os_emis, os_placa, os_nota) VALUES (@p0, @p1, CURRENT_DATE, 'ABC1234', 0)", hoje, cli);
            exec("INSERT INTO servico (os_cod, os_cliente, os_emis, os_placa, os_nota) VALUES (@p0, @p1, CURRENT_DATE - 40, 'ABC1234', 0)", antiga, cli);

            // The window runs from seven days back to today; the order dated CURRENT_DATE - 40
            // falls outside it.
            var lista = new NG_Servico().listarServicos(DateTime.Today.AddDays(-7), DateTime.Today, 0, "", "", "", cli, con);
            Assert.Equal(new[] { hoje }, lista.Select(s => (long)s.os_cod).ToArray());
            // The listed order comes back with os_faturar false.
            Assert.False(lista[0].os_faturar);
        }
    }
}
