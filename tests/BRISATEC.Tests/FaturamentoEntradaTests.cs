/*
 * The tests drive the entry-note form Cad_NFeEntrada by setting its participant and item-list
 * fields directly, typing the header boxes and invoking the finish handler. They then read movest,
 * duppag and est to see what was saved and how the product's average cost moved. The other tests
 * call NG_PedidoTerc.listar after the connection state was pointed at another branch, and
 * NG_Movnf.gravaNF followed by excluiNF on a note whose date carries a time of day. Note numbers
 * are drawn from random ranges kept apart per test, so repeated runs on one database rarely reuse
 * a number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRISATEC.FATURAMENTO;
using CLASSE;
using NEGOCIO;
using Xunit;
using static BRISATEC.Tests.TestDb;

namespace BRISATEC.Tests
{
    /// <summary>
    /// The calls that Cad_NFeEntrada (a purchase note typed by hand) and Frm_FaturaPedidoTerc
    /// (billing the orders waiting in pedido_terc for a branch) make.
    /// </summary>
    public class FaturamentoEntradaTests
    {
        /// <summary>
        /// Shared source of note and branch numbers; the upper bound of Next is exclusive.
        /// </summary>
        static readonly Random rnd = new Random();

        /// <summary>
        /// Inserts a participant in SP with a fixed CNPJ and returns its p_cod; fornec goes into
        /// p_fornec, 'S' for the supplier of an entry note and 'N' for the customer of the note
        /// that is voided.
        /// </summary>
        static int novoParticip(string fornec)
        {
            return Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_cgc, p_iest, p_est, p_fornec) VALUES ('ENT', '33.000.167/0001-01', '', 'SP', @p0) RETURNING p_cod", fornec));
        }

        [Fact]
        public void Cad_NFeEntrada_saves_the_note_items_payables_and_average_cost_and_finds_it_by_key()
        {
            int forn = novoParticip("S");
            long nota = rnd.Next(400000000, 499999999);
            // The key is 24 fixed digits, the note number padded to ten digits, and ten more
            // digits: 44 characters, the length of an NF-e access key.
            string prod = "ENT" + nota, chave = "352612330001670001015500" + nota.ToString("0000000000") + "1234567890";
            // Stock before the note: 30 units at an average cost of 18.
            exec("INSERT INTO est (est_cod, est_nome, est_qtde, est_medio, est_ngrupo, est_nsgrup) VALUES (@p0, 'ENTRADA', 30, 18, 0, 0)", prod);

            var frm = new Cad_NFeEntrada(con, new CL_Dalbetor { u_codigo = 1, u_email = "teste" });
            // The form reads its supplier from objParticip, so setting the field skips the
            // participant search; the item then goes straight into objListMovest with 10 units at
            // a unit cost (mov_vcussd) of 21 and a line value (mov_valor1) of 210.
            campo(frm, "objParticip", new NG_Particip().buscaParticip(forn.ToString(), con));
            ((List<CL_Movest>)campo(frm, "objListMovest")).Add(new CL_Movest { est = new CL_Est(), est_cod = prod, est_nome = "ENTRADA", mov_qtdade = 10, mov_vbruto = 20,
                mov_valor = 19.5, mov_valor1 = 210, mov_vcussd = 21, mov_nfisc = nota, mov_serie = "1", mov_tipo = 1, mov_mvesto = "S", mov_fornec = forn, mov_ntoper = "1.102", mov_data = DateTime.Today });
            digita(frm, "txtNf", nota.ToString());
            digita(frm, "txtChave", chave);
            digita(frm, "txtDtEntrada", DateTime.Today.ToShortDateString());
            digita(frm, "txtEmis", DateTime.Today.ToShortDateString());
            // The instalments dialog offers one of the note total; OK takes it.
            Assert.Empty(tela(() => chama(frm, "btnFinalizar_Click", null, EventArgs.Empty), f => f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick()));

            // Exactly one movest row of entry type 1 for this note and supplier.
            Assert.Equal(1L, Convert.ToInt64(exec("SELECT COUNT(*) FROM movest WHERE mov_nfisc=@p0 AND mov_fornec=@p1 AND mov_tipo=1", nota, forn)));
            // The payables add up to the single instalment taken in the dialog, which is the note
            // total of 210.
            Assert.Equal(210m, Convert.ToDecimal(exec("SELECT SUM(dup_valor) FROM duppag WHERE dup_cod=@p0 AND dup_codfor=@p1", nota, forn)));
            // (10 x 21 + 30 x 18) / 40
            Assert.Equal(18.75m, Convert.ToDecimal(exec("SELECT est_medio FROM est WHERE est_cod=@p0", prod)));
            // The key check of the next note typed with this key finds this one.
            Assert.Equal(nota, new NG_Movnf().buscaCte(chave, con).nf_nota);
        }

        /// <summary>
        /// The same product on two lines of 10 units, at unit costs 21 and 24, must give one note
        /// total and a cost averaged over both entries in turn.
        /// </summary>
        [Fact]
        public void Cad_NFeEntrada_with_a_product_on_two_lines_totals_the_lines_and_averages_both()
        {
            int forn = novoParticip("S");
            long nota = rnd.Next(400000000, 499999999);
            string prod = "ENT" + nota;
            exec("INSERT INTO est (est_cod, est_nome, est_qtde, est_medio, est_ngrupo, est_nsgrup) VALUES (@p0, 'ENTRADA', 30, 18, 0, 0)", prod);

            var frm = new Cad_NFeEntrada(con, new CL_Dalbetor { u_codigo = 1, u_email = "teste" });
            campo(frm, "objParticip", new NG_Particip().buscaParticip(forn.ToString(), con));
            // The unit cost (and so mov_valor1) already holds the IPI of 10.
            foreach (double custo in new[] { 21.0, 24.0 })
                ((List<CL_Movest>)campo(frm, "objListMovest")).Add(new CL_Movest { est = new CL_Est(), est_cod = prod, est_nome = "ENTRADA", mov_qtdade = 10, mov_vbruto = 20,
                    mov_valor1 = 10 * custo, mov_vcussd = custo, mov_ipi = custo == 21 ? 10 : 0, mov_nfisc = nota, mov_serie = "1", mov_tipo = 1, mov_mvesto = "S", mov_fornec = forn, mov_ntoper = "1.102", mov_data = DateTime.Today });
            digita(frm, "txtNf", nota.ToString());
            digita(frm, "txtDtEntrada", DateTime.Today.ToShortDateString());
            digita(frm, "txtEmis", DateTime.Today.ToShortDateString());
            // The messages are not checked here; only the stored total and cost are.
            tela(() => chama(frm, "btnFinalizar_Click", null, EventArgs.Empty), f => f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick());

            // The note total is the sum of the line values, 210 + 240 = 450; the IPI of 10 on the
            // first line is not added on top.
            Assert.Equal(450m, Convert.ToDecimal(exec("SELECT nf_totnota FROM movnf WHERE nf_nota=@p0 AND nf_clicod=@p1", nota, forn)));
            // (10 x 21 + 30 x 18) / 40 = 18.75, then (10 x 24 + 40 x 18.75) / 50
            Assert.Equal(19.8m, Convert.ToDecimal(exec("SELECT est_medio FROM est WHERE est_cod=@p0", prod)));
        }

        [Fact]
        public void Frm_FaturaPedidoTerc_lists_the_waiting_orders_with_their_branch_after_billing_another_branch()
        {
            // Random branch code, so this branch never matches a branch left by an earlier run.
            int id = rnd.Next(100000, 999999), fil = rnd.Next(100000, 999999);
            // The branch points at the test database itself (banco), so the listing can bring its
            // database name back.
            exec("INSERT INTO filial (f_codigo, f_nome, f_host, f_porta, f_user, f_senhadb, f_bd) VALUES (@p0, 'FILIAL', '127.0.0.1', '5432', 'postgres', 'postgres', @p1)", fil, banco);
            // Two orders for the branch: p_id waits for billing and p_id + 1 is already
            // authorised.
            exec("INSERT INTO pedido_terc (p_id, p_pedido, p_filial, p_status, p_tipo) VALUES (@p0, 1, @p1, 'AGUARDANDO FATURAMENTO', 'EMISSAO'), (@p0 + 1, 2, @p1, 'Autorizado Uso da NF-e', 'EMISSAO')", id, fil);
            // The previous timer tick left the connection on a branch's database.
            new NG_Empresa().buscaEmpresa(MD5Crypt.Criptografar("127.0.0.1*5432*postgres*postgres*brisatec_outra_filial"));

            // listar gets con explicitly; the asserts show that it reads the waiting orders and
            // their branch from this database, not from the one left active above.
            var lista = new NG_PedidoTerc().listar(con);
            // Single: the authorised order is left out, and only one waiting order belongs to this
            // branch.
            var pt = lista.Single(p => p.p_filial == fil);
            Assert.Equal(id, pt.p_id);
            // The branch joined to the order is the seeded one, whose f_bd is the test database.
            Assert.Equal(banco, pt.filial.f_bd);
        }

        [Fact]
        public void excluiNF_drops_the_receivables_of_a_note_stamped_with_the_time()
        {
            // Frm_FaturaPedidoTerc dates the note with DateTime.Now and drops it when the
            // transmitter does not answer in time.
            int cli = novoParticip("N");
            long nota = rnd.Next(500000000, 599999999);
            // nf_data and nf_emissao hold DateTime.Now, including the time of day, as the billing
            // screen stores them.
            var nf = new CL_Movnf { nf_nota = nota, nf_serie = "9", nf_moddoc = "55", nf_tipo = 2, nf_clicod = cli, nf_data = DateTime.Now, nf_emissao = DateTime.Now, nf_totnota = 100, nf_empresa = "S", nf_dupl = nota };
            var dupl = new List<CL_Duprec> { new CL_Duprec { dup_cod = nota, dup_parc = 1, dup_codcli = cli, dup_nota = nota, dup_valor = 100, dup_emis = DateTime.Today, dup_vcto = DateTime.Today.AddDays(30) } };
            // A note with no items and one receivable of 100 due in 30 days.
            Assert.Equal("OK", NG_Movnf.gravaNF(nf, new List<CL_Movest>(), dupl, null, null, "", null, null, null, con));
            // excluiNF needs the id the saved row received, so that id is read back first.
            nf.nf_id = NG_Movnf.buscaIdNf(nf, con);

            NG_Movnf.excluiNF(nf, null, "S", "", con);
            // The receivable is gone along with the note.
            Assert.Equal(0L, Convert.ToInt64(exec("SELECT COUNT(*) FROM duprec WHERE dup_cod=@p0 AND dup_codcli=@p1", nota, cli)));
            Assert.Equal(0L, Convert.ToInt64(exec("SELECT COUNT(*) FROM movnf WHERE nf_nota=@p0 AND nf_clicod=@p1", nota, cli)));
        }
    }
}
