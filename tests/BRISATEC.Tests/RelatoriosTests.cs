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
    /// What the report screens (TELA_RELATORIO, RELATORIOS) load before they hand the data to the
    /// report viewer, against the test database brisatec_test loaded from 001_BANCO/sql/schema.sql.
    /// </summary>
    public class RelatoriosTests
    {
        static readonly string marca = "R" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

        // Frm_HistoricoCtb: the standard accounting histories, ordered by code.
        [Fact]
        public void HistoricoCtb_lists_the_standard_histories_in_code_order()
        {
            int cod = Convert.ToInt32(exec("SELECT COALESCE(MAX(his_cod), 0) + 1 FROM hist"));
            exec("INSERT INTO hist (his_cod, his_nome1) VALUES (@p0, @p1)", cod, "PAGTO " + marca);
            var lista = new NG_Hist().listar(con);
            Assert.Contains(lista, h => h.his_cod == cod && h.his_nome1 == "PAGTO " + marca);
            Assert.Equal(lista.Select(h => h.his_cod).OrderBy(c => c), lista.Select(h => h.his_cod));
        }

        // Frm_DespesaViagem: the trip typed by number with its salesperson's name, then its expenses,
        // whose sum (10.5 + 4.5, not the other trip's 99) becomes the trip total that the report prints.
        [Fact]
        public void DespesaViagem_prints_the_trip_with_the_sum_of_only_its_expenses()
        {
            int viagem = Convert.ToInt32(exec("SELECT COALESCE(MAX(d_viagem), 0) + 1 FROM desp_viagem"));
            int vend = Convert.ToInt32(exec("SELECT COALESCE(MAX(con_cod), 0) + 1 FROM convenio"));
            exec("INSERT INTO convenio (con_cod, con_nome) VALUES (@p0, @p1)", vend, "VEND " + marca);
            exec("INSERT INTO desp_viagem (d_lcto, d_viagem, d_vend, d_tipo) VALUES (@p0, @p0, @p1, 'V')", viagem, vend);
            exec("INSERT INTO despesa_viagem (de_viagem, de_descri, de_valor, de_data) VALUES (@p0, 'PEDAGIO', 10.5, CURRENT_DATE), (@p0, 'ALMOCO', 4.5, CURRENT_DATE), (@p1, 'OUTRA', 99, CURRENT_DATE)", viagem, viagem + 1000000);

            var frm = new BRISATEC.RELATORIOS.Frm_DespesaViagem(con);
            digita(frm, "txtviagem", viagem.ToString());
            chama(frm, "txtviagem_Leave", null, EventArgs.Empty);
            Assert.Equal("VEND " + marca, ((System.Windows.Forms.Control)campo(frm, "txtvendedor")).Text);
            Assert.Empty(tela(() => chama(frm, "btnImprimir_Click", null, EventArgs.Empty)));
            Assert.Equal(15.0, ((CL_DespViagem)campo(frm, "objDespViagem")).d_totdesp, 6);
        }

        [Fact]
        public void DespesaViagem_unknown_trip_gives_null()
        {
            Assert.Null(new NG_DespViagem().buscaViagem(-7, con));
        }

        // The report screens' own ShowDialog overloads, chosen by the types of what is handed over.
        static void mostra(object frm, params object[] args)
        {
            frm.GetType().GetMethod("ShowDialog", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(frm, args);
        }

        // Frm_ExibeRelatorio, a quote saved as PDF: a customer named "ACME S/A" still gets the PDF in
        // <emp_pasta>Dorlanex\Orcamentos, the slash left out of the file name, and the preview opens.
        [Fact]
        public void Orcamento_pdf_is_saved_for_a_customer_named_with_a_slash()
        {
            string pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "orc" + marca) + "/";
            var o = new CL_Orcament { orc_cod = 7, particip = new CL_Particip { p_nome = "ACME S/A" }, vendedor = new CL_Convenio { con_nome = "VEND" } };
            int vistas = 0;
            var msgs = tela(() => mostra(new BRISATEC.TELA_RELATORIO.Frm_ExibeRelatorio(con), new System.Collections.Generic.List<CL_Orcament> { o }, new CL_Empresa { emp_pasta = pasta }, "S"), f => vistas++);
            Assert.Empty(msgs);
            Assert.Equal(1, vistas);
            Assert.True(System.IO.File.Exists(pasta + "Dorlanex/Orcamentos/orcamento_7-ACME SA.pdf"));
        }

        // Frm_ExibeRelatorio, a service order of the PRIMUS issuer: the preview opens.
        [Fact]
        public void Oserv_of_the_PRIMUS_issuer_opens_its_preview()
        {
            var os = new CL_Oserv { o_cod = 3, tecnico = new CL_Mecanico(), particip = new CL_Particip(), equip = new CL_Equipamento(), fotos = new System.Collections.Generic.List<CL_Oserv_fotos>() };
            int vistas = 0;
            var msgs = tela(() => mostra(new BRISATEC.TELA_RELATORIO.Frm_ExibeRelatorio(con), os, new System.Collections.Generic.List<CL_Requis>(), new CL_Particip(), new CL_Empresa { emp_emissor = "PRIMUS" }), f => vistas++);
            Assert.Empty(msgs);
            Assert.Equal(1, vistas);
        }

        // Frm_Pedido, the non-fiscal print (p_impped "N") of an order with no salesperson: the
        // preview opens, with an empty salesperson.
        [Fact]
        public void Pedido_non_fiscal_print_without_a_salesperson_opens_its_preview()
        {
            var ped = new CL_Pedido { p_cod = 5, p_data = DateTime.Today, p_hora = "10:00", particip = new CL_Particip(), condic = new CL_Condic(), pedidos = new System.Collections.Generic.List<CL_Pedidos>() };
            var emp = new CL_Empresa { emp_emissor = "" };
            emp.parametros.p_impped = "N";
            int vistas = 0;
            var msgs = tela(() => mostra(new BRISATEC.TELA_RELATORIO.Frm_Pedido(), ped, emp, con), f => vistas++);
            Assert.Empty(msgs);
            Assert.Equal(1, vistas);
        }

        // Frm_JuntaPedido in print mode, as the menu opens it: the report lists the items and the
        // codes of the order in box 1 and of the order in box 2.
        [Fact]
        public void JuntaPedido_print_lists_the_orders_of_box_1_and_box_2()
        {
            int cli = Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_cgc) VALUES (@p0, '') RETURNING p_cod", "JUNTA " + marca));
            var ped = new System.Collections.Generic.List<int>();
            for (int i = 0; i < 2; i++)
            {
                ped.Add(Convert.ToInt32(exec("INSERT INTO pedido (p_codcli, p_total, p_data) VALUES (@p0, 10, CURRENT_DATE) RETURNING p_cod", cli)));
                exec("INSERT INTO pedidos (ped_cod, est_cod, ped_qtdade, ped_preco) VALUES (@p0, @p1, 1, 10)", ped[i], marca);
            }
            var frm = new BRISATEC.OUTROS.Frm_JuntaPedido(con, "IMPRIMIR", new CL_Dalbetor());
            digita(frm, "txtPed1", ped[0].ToString());
            digita(frm, "txtPed2", ped[1].ToString());
            Microsoft.Reporting.WinForms.ReportViewer rel = null;
            var itens = new System.Collections.Generic.List<int>();
            var textos = new System.Collections.Generic.List<string>();
            var msgs = tela(() => chama(frm, "btnConfirma_Click", null, EventArgs.Empty), delegate (System.Windows.Forms.Form f)
            {
                rel = (Microsoft.Reporting.WinForms.ReportViewer)campo(f, "rptvRelatorio");
                itens.AddRange(((System.Collections.Generic.List<CL_Pedidos>)rel.LocalReport.DataSources[0].Value).Select(p => p.ped_cod));
                textos.AddRange(rel.Controls[0].Controls.Cast<System.Windows.Forms.Control>().Select(c => c.Text));
            });
            Assert.Empty(msgs);
            Assert.Equal(ped, itens);
            Assert.Contains("pedidos: " + ped[0] + ", " + ped[1] + ", ", textos);
        }

        // Frm_RelProdutos printed without preview (its LocalReportExtensions.Print): the products list
        // that the screen builds goes to the default printer, the PDF printer (cups-pdf, writing to
        // ~/PDF) that .ci/run sets up, as one job whose one page is the report's picture.
        [Fact]
        public void RelProdutos_prints_the_products_list_without_preview()
        {
            string pasta = System.IO.Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            var antes = System.IO.Directory.Exists(pasta) ? System.IO.Directory.GetFiles(pasta) : new string[0];
            var lista = new System.Collections.Generic.List<CL_Est> { new CL_Est { est_cod = marca, est_nome = "PARAFUSO", est_nome2 = "M6" }, new CL_Est { est_cod = marca + "2", est_nome = "PORCA", est_nome2 = "" } };
            var frm = new BRISATEC.TELA_RELATORIO.Frm_RelProdutos();
            typeof(BRISATEC.TELA_RELATORIO.Frm_RelProdutos).GetMethod("ShowDialog", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(frm, new object[] { lista, "Todos", "", "N", con });
            BRISATEC.TELA_RELATORIO.LocalReportExtensions.Print(((Microsoft.Reporting.WinForms.ReportViewer)frm.Controls.Find("rptvEst", true)[0]).LocalReport);
            frm.Close();

            string pdf = "";
            for (int i = 0; i < 240 && !pdf.EndsWith("%%EOF\n"); i++)
            {
                System.Threading.Thread.Sleep(250);
                var novos = System.IO.Directory.Exists(pasta) ? System.IO.Directory.GetFiles(pasta).Except(antes).ToArray() : new string[0];
                if (novos.Length > 0) pdf = System.IO.File.ReadAllText(novos.OrderBy(System.IO.File.GetLastWriteTime).Last(), System.Text.Encoding.GetEncoding("ISO-8859-1"));
            }
            Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(pdf, "/Type ?/Page[^s]").Count);
            Assert.Contains("/Subtype/Image", pdf);
        }

        // Cons_ComprasPeriodo with the group box emptied answers with a message instead of failing.
        [Fact]
        public void ComprasPeriodo_with_an_empty_group_box_shows_a_message()
        {
            var frm = new BRISATEC.CONSULTAS.COMPRAS.Cons_ComprasPeriodo(con, new CL_Dalbetor());
            digita(frm, "txtGrupoF", "");
            Assert.Equal(new[] { "Grupo ou subgrupo inválido" }, tela(() => chama(frm, "btnConsulta_Click", null, EventArgs.Empty)));
        }
    }
}
