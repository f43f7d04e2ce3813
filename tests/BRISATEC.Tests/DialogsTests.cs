/*
 * Each test seeds rows tagged with the random marker, calls the search or check that a dialog runs
 * through the NEGOCIO classes on the shared connection con, and asserts that the seeded row comes
 * back or stays out. Because the marker makes every seeded name unique, a hit can only be the row
 * this run inserted, whatever the database already holds. The last test drives a form instead: it
 * types into a box, invokes the confirm handler and reads back the item object the form edits.
 */
using System;
using System.Linq;
using CLASSE;
using NEGOCIO;
using Npgsql;
using Xunit;
using static BRISATEC.Tests.TestDb;

namespace BRISATEC.Tests
{
    /// <summary>
    /// The searches that the shared search dialogs run (PESQUISAS, OUTROS.Frm_Senha), against
    /// the test database brisatec_test loaded from 001_BANCO/sql/schema.sql.
    /// </summary>
    public class DialogsTests
    {
        /// <summary>
        /// 'T' plus eight upper-case hex digits of a new GUID, nine characters in all; it is fixed
        /// once per test run and shared by every test in the class.
        /// </summary>
        static readonly string marca = "T" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

        [Fact]
        public void PesqParticip_lists_participants_whose_name_contains_the_text()
        {
            int cod = Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_fantas, p_cgc) VALUES (@p0, @p1, '') RETURNING p_cod", "CLIENTE " + marca, "LOJA"));
            // The text goes in lower case while the name was stored in upper case, so a hit shows
            // that the participant search ignores case.
            var lista = new NG_Particip().listar(marca.ToLower(), con, "3", 500, 0);
            Assert.Contains(lista, p => p.p_clicod == cod);
        }

        [Fact]
        public void PesqProdutos_lists_products_whose_name_contains_the_text()
        {
            exec("INSERT INTO est (est_cod, est_nome) VALUES (@p0, @p1)", marca, "PRODUTO " + marca);
            var lista = new NG_Est().listar(marca.ToLower(), "1", "T", 0, 0, "est_cod", "N", con);
            Assert.Contains(lista, e => e.est_cod == marca);
        }

        [Fact]
        public void PesqCondic_lists_sales_terms_only_for_tipo_1()
        {
            // Next free code; COALESCE makes it 1 when the table is empty.
            int cod = Convert.ToInt32(exec("SELECT COALESCE(MAX(c_cod), 0) + 1 FROM condic"));
            exec("INSERT INTO condic (c_cod, c_nome, c_cfisc, c_venda) VALUES (@p0, @p1, '5102', 'S')", cod, "A VISTA " + marca);
            // Tipo 1 must list the seeded sales term (c_venda 'S'), and tipo 2 must leave it out.
            Assert.Contains(new NG_Condic().listar(1, 0, "", con), c => c.c_cod == cod);
            Assert.DoesNotContain(new NG_Condic().listar(2, 0, "", con), c => c.c_cod == cod);
        }

        [Fact]
        public void PesqConctb_lists_accounts_whose_name_contains_the_text()
        {
            exec("INSERT INTO conctb (con_cod, con_nome, con_tipo) VALUES (@p0, @p1, 'A')", "9." + marca, "CAIXA " + marca);
            var lista = new NG_Conctb().listar(marca, "1", "", "", "", "T", "", con);
            // Equal on the whole array rather than Contains: the marker must match the seeded
            // account and nothing else.
            Assert.Equal(new[] { "9." + marca }, lista.Select(c => c.con_cod).ToArray());
        }

        [Fact]
        public void PesqVendedor_lists_salespeople_whose_name_contains_the_text()
        {
            int cod = Convert.ToInt32(exec("SELECT COALESCE(MAX(con_cod), 0) + 1 FROM convenio"));
            exec("INSERT INTO convenio (con_cod, con_nome, con_comis) VALUES (@p0, @p1, 0)", cod, "VENDEDOR " + marca);
            Assert.Contains(new NG_Convenio().listar(marca.ToLower(), con), v => v.con_cod == cod && v.con_nome == "VENDEDOR " + marca);
        }

        [Fact]
        public void Senha_accepts_only_the_password_of_a_user_with_the_rights_asked()
        {
            // The seeded user has u_gersis and u_gerfin 'S' and u_gerest 'N', and its password is
            // the marker itself.
            exec("INSERT INTO dalbetor (u_codigo, u_nome, u_email, u_senha, u_gersis, u_gerfin, u_gerest) VALUES ((SELECT MAX(u_codigo) + 1 FROM dalbetor), @p0, @p1, @p2, 'S', 'S', 'N')",
                "GERENTE", marca + "@teste", marca);
            Assert.True(new NG_Funcoes().confereSenhaGer(marca, "S", "N", "S", "N", "N", con));
            // Same password with another set of rights flags: refused.
            Assert.False(new NG_Funcoes().confereSenhaGer(marca, "S", "S", "N", "N", "N", con));
            // Wrong password with the flags accepted above: refused.
            Assert.False(new NG_Funcoes().confereSenhaGer(marca + "x", "S", "N", "S", "N", "N", con));
        }

        // Frm_DigImpostoProduto (the item's taxes in the sale screen): the IPI base box starts at
        // the item's own IPI base, and a typed ST rate is kept.
        [Fact]
        public void DigImpostoProduto_keeps_the_IPI_base_and_the_typed_ST_rate()
        {
            // mov_base 100 and mov_basei 80 differ, so the assert on mov_basei shows that the IPI
            // base box started from the item's IPI base and not from its ICMS base.
            var frm = new BRISATEC.OUTROS.Frm_DigImpostoProduto(con, new CL_Movest { mov_base = 100, mov_basei = 80, mov_alipi = 10, mov_ipi = 8 });
            digita(frm, "txtAliqST", "12");
            // Empty means the confirm showed no message.
            Assert.Empty(tela(() => chama(frm, "btnConfirma_Click", null, EventArgs.Empty)));
            Assert.Equal(80, frm.movest.mov_basei);
            Assert.Equal(12, frm.movest.mov_aliqst);
        }
    }
}
