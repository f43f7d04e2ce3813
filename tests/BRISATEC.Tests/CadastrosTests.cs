/*
 * Runs the saves and lookups of the register screens, partly through the NG_ classes and partly by
 * driving the WinForms screens themselves. On the screens, fields are set through TestDb's `campo`
 * and `digita`, handlers are called by name through `chama`, and `tela` returns the texts shown
 * while an action runs. Rows are tagged with `marca`, and fiscal codes are cut from the run's
 * `numero`, each test adding its own suffix. Participants, tax rules, groups and similar rows the
 * screens need are inserted straight into the tables before the screen is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CLASSE;
using NEGOCIO;
using Npgsql;
using Xunit;
using static BRISATEC.Tests.TestDb;

namespace BRISATEC.Tests
{
    /// <summary>
    /// The saves and lookups that the register screens (CADASTROS, CADASTROS/IMPORTACAO) and their
    /// dialogs run, against the test database brisatec_test loaded from 001_BANCO/sql/schema.sql.
    /// </summary>
    public class CadastrosTests
    {
        /// <summary>
        /// "C" plus seven uppercase hex digits. The tag is used both in names and as a code of its
        /// own, for example the product code, the weapon registration and the brand name.
        /// </summary>
        static readonly string marca = "C" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpper();
        /// <summary>
        /// A number from 100000 to 899999, fixed for the run. Tests cut codes from it; for 123456
        /// they are CFOP "9.123" or "1.123", service item "12.34" and NCMs "12345699", "12345677",
        /// "12345666" and "12345655".
        /// </summary>
        static readonly int numero = new Random().Next(100000, 900000);

        static int novoParticip(string nome, string cgc)
        {
            // No code is given, so the database numbers the participant; RETURNING hands that code
            // back.
            return Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_fantas, p_cgc) VALUES (@p0, '', @p1) RETURNING p_cod", nome, cgc));
        }

        [Fact]
        public void CadArma_saves_a_weapon_for_a_customer_and_requires_the_customer()
        {
            int cliente = novoParticip("ATIRADOR " + marca, "");
            var arma = new CL_Arma { a_registro = marca, a_clicod = cliente, a_marca = "TAURUS" };
            // The weapon is stored under the run's tag as its registration, then read back by it.
            Assert.Equal("OK", NG_Arma.gravaArma(arma, 0, con));
            Assert.Equal(cliente, new NG_Arma().buscaArma(marca, con).a_clicod);
            // A weapon with no customer (code 0 by default) is refused with this text instead of
            // "OK".
            Assert.Equal("PREENCHER CLIENTE", NG_Arma.gravaArma(new CL_Arma { a_registro = marca + "X" }, 0, con));
        }

        [Fact]
        public void CadBandeiras_saves_a_card_brand_under_the_next_code()
        {
            int codigo = NG_Bandeira.buscaCod(con);
            // Saved under the next code with a fee of 2.5, then read back by that code.
            Assert.Equal("OK", NG_Bandeira.gravaBandeira(new CL_Bandeira { b_id = codigo, b_nome = marca, b_taxa = 2.5 }, 0, con));
            Assert.Equal(marca, new NG_Bandeira().buscaBandeira(codigo, con).b_nome);
        }

        [Fact]
        public void CadCFOP_saves_a_cfop_with_its_entry_cfop_and_requires_the_code()
        {
            // "9." plus the first three digits of `numero`; it serves as both the code and the
            // fiscal code. The entry CFOP 1102 must be read back.
            string cfop = "9." + numero.ToString().Substring(0, 3);
            var grupo = new CL_Grupo { gru_cod = cfop, gru_nome = "CFOP " + marca, gru_cfisc = cfop, gru_cfxml = "1102" };
            Assert.Equal("OK", NG_Grupo.gravaGrupo(grupo, 0, con));
            Assert.Equal("1102", new NG_Grupo().buscaGrupo(cfop, con).gru_cfxml);
            // An empty code is refused with this message.
            Assert.Equal("Preencher Código", NG_Grupo.gravaGrupo(new CL_Grupo { gru_cod = "" }, 0, con));
        }

        [Fact]
        public void CadCategoria_saves_a_category_under_the_next_code()
        {
            int codigo = NG_Categoria.buscaCod(con);
            Assert.Equal("OK", NG_Categoria.gravaCategoria(new CL_Categoria { c_id = codigo, c_nome = marca }, 0, con));
            Assert.Equal(marca, new NG_Categoria().buscaCategoria(codigo, con).c_nome);
        }

        [Fact]
        public void CadCentrodecustos_saves_a_cost_centre_and_refuses_code_zero()
        {
            int codigo = NG_Centrocustos.buscaCod(con);
            // Code 0, the default, is refused with the text checked below.
            Assert.Equal("OK", NG_Centrocustos.gravaCentrocustos(new CL_Centrocustos { c_id = codigo, c_nome = marca, c_despesa = "S" }, 0, con));
            Assert.Equal(marca, new NG_Centrocustos().buscaCentocustos(codigo, con).c_nome);
            Assert.Equal("PREENCHER CÓDIGO", NG_Centrocustos.gravaCentrocustos(new CL_Centrocustos { c_id = 0, c_nome = marca }, 0, con));
        }

        [Fact]
        public void CadFormPgto_saves_a_payment_form_numbered_by_the_database()
        {
            // The save carries no code. The test finds the new row by its unique description and
            // then reads it back through the business class.
            Assert.Equal("OK", NG_FormaPgto.gravaFormaPgto(new CL_FormaPgto { f_descri = marca, f_tipo = "D", f_tpag = "01" }, 0, con));
            int codigo = Convert.ToInt32(exec("SELECT f_codigo FROM forma_pgto WHERE f_descri=@p0", marca));
            Assert.Equal(marca, new NG_FormaPgto().buscaFormaPgto(codigo, con).f_descri);
        }

        [Fact]
        public void CadItemServico_saves_a_service_list_item()
        {
            // Digits 1–2 and 3–4 of `numero`, e.g. "12.34". Only a few thousand such codes exist,
            // so any row left under the same code is deleted before the save in mode 0.
            string codigo = numero.ToString().Substring(0, 2) + "." + numero.ToString().Substring(2, 2);
            exec("DELETE FROM tab_codser WHERE cs_cod=@p0", codigo);
            Assert.Equal("OK", NG_CodServ.gravaCodServ(new CL_CodServ { cs_cod = codigo, cs_descri = marca }, 0, con));
            Assert.Equal(marca, new NG_CodServ().buscaCodServ(codigo, con).cs_descri);
        }

        [Fact]
        public void CadParceiro_saves_a_partner_under_the_next_code()
        {
            int codigo = NG_Parceiro.buscaCod(con);
            Assert.Equal("OK", NG_Parceiro.gravaParceiro(new CL_Parceiro { p_id = codigo, p_nome = marca, p_ativo = "S" }, 0, con));
            Assert.Equal(marca, new NG_Parceiro().buscaParceiro(codigo, con).p_nome);
        }

        [Fact]
        public void CadGrupos_saves_a_group_then_its_first_subgroup_with_the_next_subgroup_code()
        {
            int grupo = NG_Composic.buscaCod(con);
            // Subgroup code 0 stands for the group itself.
            Assert.Equal("OK", NG_Composic.cadComposic(new CL_Composic { com_cod = grupo, com_codf = 0, com_nome = "GRUPO " + marca, com_tipo = "S", com_situac = "I" }, con));
            // The group now exists and must offer a first subgroup code above 0.
            int subgrupo = NG_Composic.buscaCodf(grupo, con);
            Assert.True(subgrupo > 0);
            // The subgroup is saved under the same group code, with its own name in `com_famil`.
            Assert.Equal("OK", NG_Composic.cadComposic(new CL_Composic { com_cod = grupo, com_codf = subgrupo, com_nome = "GRUPO " + marca, com_famil = "SUB " + marca, com_tipo = "N", com_situac = "I" }, con));
            Assert.Equal("SUB " + marca, new NG_Composic().buscaComposicf(grupo, subgrupo, con).com_famil);
            // Listing by the group's name with "1" must include the new subgroup.
            Assert.Contains(new NG_Composic().ListarComposic("GRUPO " + marca, "1", con), c => c.com_codf == subgrupo);
        }

        [Fact]
        public void CadProdutos_saves_a_product_and_finds_it_by_code()
        {
            var est = new CL_Est { est_cod = marca, est_nome = "PRODUTO " + marca, est_unid = "UN", est_pcven = 12.5, est_situac = "I", est_cadast = DateTime.Now };
            // Saves with an empty second argument, then reads the product back by code and checks
            // its name and price.
            Assert.Equal("OK", NG_Est.cadEst(est, "", con));
            CL_Est lido = new NG_Est().buscaProd(marca, con);
            Assert.Equal("PRODUTO " + marca, lido.est_nome);
            Assert.Equal(12.5, lido.est_pcven);
        }

        [Fact]
        public void CadProjeto_saves_a_project_under_the_next_code_with_customer_and_responsible()
        {
            int cliente = novoParticip("CLIENTE " + marca, "");
            // The technical responsible is taken from `convenio`, inserted under the highest code
            // plus one.
            int resp = Convert.ToInt32(exec("INSERT INTO convenio (con_cod, con_nome) VALUES ((SELECT COALESCE(MAX(con_cod), 0) + 1 FROM convenio), @p0) RETURNING con_cod", "ENG " + marca));
            int codigo = NG_Projeto.buscaCodigo(con);
            var projeto = new CL_Projeto { prj_cod = codigo, prj_nome = "OBRA " + marca, prj_clicod = cliente, prj_resptec = resp, prj_tpproj = "R", prj_area = 120.5, prj_dtorc = new DateTime(2024, 5, 10) };
            Assert.Equal("OK", NG_Projeto.gravaProjeto(projeto, 0, con));
            CL_Projeto lido = new NG_Projeto().buscaProjeto(codigo, con);
            Assert.Equal("OBRA " + marca, lido.prj_nome);
            // The project is read back with its customer filled in, so `particip` carries the
            // customer's code.
            Assert.Equal(cliente, lido.particip.p_clicod);
            // The next code must follow the one just saved.
            Assert.Equal(codigo + 1, NG_Projeto.buscaCodigo(con));
        }

        [Fact]
        public void CadNCM_registers_a_missing_ncm_and_refuses_an_empty_code()
        {
            string ncm = numero.ToString() + "99";
            // NCM of eight digits, `numero` plus "99", with a PIS rate of 1.65.
            Assert.Equal("OK", NG_Clasite.gravaClasite(new CL_Clasite { cf_codigo = ncm, cf_descri = marca, cf_aliqpis = 1.65 }, 0, con));
            Assert.Equal(marca, new NG_Clasite().buscaClasite(ncm, con).cf_descri);
            Assert.Equal("PREENCHER NCM", NG_Clasite.gravaClasite(new CL_Clasite { cf_codigo = "" }, 0, con));
        }

        [Fact]
        public void PesqTribut_lists_the_tax_rules_whose_name_contains_the_text()
        {
            int codigo = Convert.ToInt32(exec("SELECT COALESCE(MAX(tri_cod), 0) + 1 FROM tribut"));
            exec("INSERT INTO tribut (tri_cod, tri_nome) VALUES (@p0, @p1)", codigo, "REVENDA " + marca);
            // The search text is the lowercase tag, while the name is "REVENDA " plus the
            // uppercase tag. Finding exactly this rule shows the search ignores case and matches
            // inside the name.
            var lista = new NG_Tribut().listar(marca.ToLower(), con);
            Assert.Equal(new[] { codigo }, lista.Select(t => t.tri_cod).ToArray());
        }

        [Fact]
        public void DigFrete_records_the_freight_bill_as_a_payable_to_the_carrier()
        {
            int transp = novoParticip("TRANSP " + marca, "");
            // The freight bill becomes title `numero`, instalment 1, payable to the carrier, with
            // text dates in day/month/year form.
            var frete = new CL_Duppag { dup_cod = numero, dup_parc = 1, dup_codfor = transp, dup_emis = "10/05/2024", dup_vcto = "10/06/2024", dup_valor = 45.9, dup_hist = "FRETE CONHECIMENTO " + numero };
            Assert.NotNull(NG_Duppag.gravaDuppag(0, new List<CL_Duppag> { frete }, "", con));
            // Looked up by title number and carrier with the "TITULO" kind. Exactly one instalment
            // must come back.
            var lista = new NG_Duppag().buscaDuppag(numero, transp, "TITULO", "", con);
            Assert.Equal(45.9, lista.Single().dup_valor);
        }

        [Fact]
        public void ImportaNFe_reads_the_suppliers_xml_and_saves_its_unknown_item_as_a_new_product_linked_to_the_suppliers_code()
        {
            // Adds each CFOP, with its entry CFOP, only when it is missing, so reruns do not fail
            // on a duplicate code. The last one has no entry pair.
            foreach (string[] cfop in new[] { new[] { "5102", "1102" }, new[] { "5405", "1403" }, new[] { "1102", "" } })
                exec("INSERT INTO grupo (gru_cod, gru_nome, gru_cfxml) SELECT @p0, 'CFOP', @p1 WHERE NOT EXISTS (SELECT 1 FROM grupo WHERE gru_cod=@p0)", cfop[0], cfop[1]);
            exec("INSERT INTO clasite (cf_codigo, cf_descri) SELECT '7318.15.00', 'PARAFUSOS' WHERE NOT EXISTS (SELECT 1 FROM clasite WHERE cf_codigo='7318.15.00')");
            exec("INSERT INTO unmedida (u_unid, u_nome, u_multip) SELECT 'UN', 'UNIDADE', 1 WHERE NOT EXISTS (SELECT 1 FROM unmedida WHERE u_unid='UN')");
            int trib = Convert.ToInt32(exec("INSERT INTO tribut (tri_cod, tri_nome) VALUES ((SELECT COALESCE(MAX(tri_cod), 0) + 1 FROM tribut), @p0) RETURNING tri_cod", marca));
            // Group `numero` with subgroup 1, which the dialog below is given through txtNGrupo
            // and txtNSGrupo.
            exec("INSERT INTO composic (com_cod, com_codf, com_nome, com_famil) VALUES (@p0, 1, 'FERRAGENS', 'FIXACAO')", numero);
            // The supplier is loaded through `buscaParticip`, so the screen gets a full
            // participant record.
            CL_Particip fornec = new NG_Particip().buscaParticip(novoParticip("FORNECEDOR " + marca, "11.222.333/0001-81").ToString(), con);
            var usuario = new CL_Dalbetor { u_codigo = 1, u_email = "teste" };

            // Cad_ImportaNFe reads the file for the supplier that verificaParticip found.
            var imp = new BRISATEC.CADASTROS.IMPORTACAO.Cad_ImportaNFe(con, 1, usuario);
            // Sets the supplier straight into the screen, in place of the CNPJ lookup the screen
            // would run.
            campo(imp, "objFornec", fornec);
            digita(imp, "txtEmissao", "10/05/2024");
            object nfe = chama(imp, "leXml", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "nfe_importacao.xml")));
            // The note built by `leDadosMovnf` feeds `leDadosMovest`, which fills the screen's
            // `objListMovest` from the same parsed XML.
            object nf = chama(imp, "leDadosMovest", nfe, chama(imp, "leDadosMovnf", nfe, null));
            // The supplier's output IPI CST 50 enters as its entry code 00.
            Assert.Equal("00", ((List<CL_Movest>)campo(imp, "objListMovest"))[0].mov_cstipi);
            // Cad_ImportaNFeAltera: the first item, unknown to the supplier's codes, saved under a code of ours.
            Assert.Empty(tela(() => chama(new BRISATEC.CADASTROS.IMPORTACAO.Cad_ImportaNFeAltera(), "ShowDialog", campo(imp, "objListMovest"), nf, campo(imp, "objEmpresa"), fornec, "", 1234L, null, 1, usuario, new List<CL_FormaPgto>(), "N", con), f =>
            {
                // A double-click on the first row loads the first item into the edit fields, ready
                // for the code, name, tax rule, group and subgroup typed below.
                chama(f, "gvMovest_CellDoubleClick", null, new System.Windows.Forms.DataGridViewCellEventArgs(0, 0));
                digita(f, "txtEstCod", marca);
                digita(f, "txtNome", "PARAFUSO " + marca);
                digita(f, "txtNTributVend", trib.ToString());
                digita(f, "txtNGrupo", numero.ToString());
                digita(f, "txtNSGrupo", "1");
                chama(f, "btnAltera_Click", null, EventArgs.Empty);
            }));

            CL_Est est = new NG_Est().buscaProd(marca, con);
            // The new product takes its NCM from the item and the supplier as its first supplier.
            Assert.Equal("7318.15.00", est.est_cfisc);
            Assert.Equal(fornec.p_clicod, est.est_for1);
            // The supplier's item code "A1" must now lead to our product code.
            Assert.Equal(marca, new NG_ProdFornec().buscaProdFornec("A1", fornec.p_clicod, "PARAFUSO SEXTAVADO", con).p_estcod);
            // Unit cost 2.50, less the ICMS credit 4.50 / 10, plus the IPI 1.25 / 10.
            Assert.Equal(2.175, Convert.ToDouble(exec("SELECT mov_vcussd FROM mv WHERE est_cod=@p0", marca)), 6);
        }

        [Fact]
        public void ImportaNFe_finds_the_supplier_by_the_formatted_cnpj_of_the_xml()
        {
            // Eight digits of `numero` plus "000181". For 123456 the mask gives
            // "00.123.456/0001-81"; leading zeros are restored because the mask has 14 digit
            // places.
            string cnpj = numero.ToString().PadLeft(8, '0') + "000181";
            string formatado = Convert.ToUInt64(cnpj).ToString(@"00\.000\.000\/0000\-00");
            int fornecedor = novoParticip("FORNECEDOR " + marca, formatado);
            // The participant saved with the masked CNPJ must be found by that same masked text.
            Assert.Equal(fornecedor, NG_Particip.verificaParticip(formatado, con));
            // For a CNPJ that no participant has, the result is 0.
            Assert.Equal(0, NG_Particip.verificaParticip("00.000.000/0000-00", con));
        }

        static void sai(System.Windows.Forms.Control caixa)
        {
            // Calls the control's OnLeave by name, so the Leave handlers run as if focus had left
            // the box.
            chama(caixa, "OnLeave", EventArgs.Empty);
        }

        [Fact]
        public void Group_boxes_of_the_product_and_import_layouts_keep_a_typed_1_as_1()
        {
            // The product screen and the import dialog name their group box differently, so each
            // screen is paired with its box name by position.
            System.Windows.Forms.Form[] telas = { new BRISATEC.CADASTROS.Cad_Produtos(con, "admin"), new BRISATEC.CADASTROS.IMPORTACAO.Cad_ImportaNFeAltera() };
            string[] caixas = { "txtngrupo", "txtNGrupo" };
            for (int i = 0; i < telas.Length; i++)
            {
                NumericBox.NumericBox caixa = (NumericBox.NumericBox)campo(telas[i], caixas[i]);
                caixa.Text = "1";
                sai(caixa);
                // After leaving the box, the "1" typed in must still read "1".
                Assert.Equal("1", caixa.Text);
            }
        }

        [Fact]
        public void CadProjeto_offers_print_once_a_saved_project_is_loaded()
        {
            int cliente = novoParticip("CLIENTE IMP " + marca, "");
            int resp = Convert.ToInt32(exec("INSERT INTO convenio (con_cod, con_nome) VALUES ((SELECT COALESCE(MAX(con_cod), 0) + 1 FROM convenio), @p0) RETURNING con_cod", "ENG IMP " + marca));
            int codigo = NG_Projeto.buscaCodigo(con);
            // A saved project for the screen to load.
            Assert.Equal("OK", NG_Projeto.gravaProjeto(new CL_Projeto { prj_cod = codigo, prj_nome = "OBRA IMP " + marca, prj_clicod = cliente, prj_resptec = resp, prj_tpproj = "R" }, 0, con));
            var tela = new BRISATEC.CADASTROS.Cad_Projeto(con, new CL_Dalbetor());
            // The screen is first put into the maintenance mode that the test name refers to. Then
            // the code is typed, and its Leave handler loads the project.
            chama(tela, "btnManutencao_Click", null, EventArgs.Empty);
            ((System.Windows.Forms.Control)campo(tela, "txtCodigo")).Text = codigo.ToString();
            chama(tela, "txtCodigo_Leave", null, EventArgs.Empty);
            Assert.Equal("OBRA IMP " + marca, ((System.Windows.Forms.Control)campo(tela, "txtNomeObra")).Text);
            // Print is enabled only once a saved project has been loaded.
            Assert.True(((System.Windows.Forms.Control)campo(tela, "btnImprimir")).Enabled);
        }

        [Fact]
        public void ComprasPeriodo_with_upper_bounds_0_lists_a_product_of_any_group()
        {
            string cod = "CP" + marca;
            // A product in group 7, subgroup 3, with a last entry cost of 2.5.
            Assert.Equal("OK", NG_Est.cadEst(new CL_Est { est_cod = cod, est_nome = "COMPRA " + marca, est_ngrupo = 7, est_nsgrup = 3, est_vulten = 2.5, est_cadast = DateTime.Now }, "", con));
            // An entry of 4 units in a month set in the future.
            exec("INSERT INTO movest (est_cod, mov_tipo, mov_data, mov_qtdade) VALUES (@p0, 1, @p1, 4)", cod, new DateTime(2031, 3, 10));
            // All four group and subgroup bounds are 0. The product of group 7 must still be
            // listed.
            List<CL_Est> lista = new NG_Est().buscaComprasPeriodo(new DateTime(2031, 3, 1), new DateTime(2031, 3, 31), 0, 0, 0, 0, "U", con);
            CL_Est comprado = lista.Single(e => e.est_cod == cod);
            Assert.Equal(4, comprado.est_qtdecompra);
            // Value bought: 4 × 2.5 = 10.
            Assert.Equal(10, comprado.est_comprovlr);
        }

        [Fact]
        public void CadNCM_opened_as_from_the_menu_takes_a_typed_code_and_saves_it()
        {
            string ncm = numero.ToString() + "77";
            // With no user, the screen is opened as from the menu, and the code box must accept
            // typing.
            var tela = new BRISATEC.CADASTROS.Cad_NCM(con, null);
            System.Windows.Forms.TextBox codigo = (System.Windows.Forms.TextBox)campo(tela, "txtCodigo");
            Assert.False(codigo.ReadOnly);
            codigo.Text = ncm;
            ((System.Windows.Forms.Control)campo(tela, "txtDescri")).Text = "MENU " + marca;
            chama(tela, "btnConfirma_Click", null, EventArgs.Empty);
            // `retorno` reports the save result once Confirm runs.
            Assert.Equal("OK", tela.retorno);
            Assert.Equal("MENU " + marca, new NG_Clasite().buscaClasite(ncm, con).cf_descri);
        }

        [Fact]
        public void ImportaNFeAltera_links_the_xml_item_to_the_existing_product_picked_for_it()
        {
            string cod = "PE" + marca, ncm = numero.ToString() + "55", cfop = "1." + numero.ToString().Substring(0, 3);
            int tributo = Convert.ToInt32(exec("SELECT COALESCE(MAX(tri_cod), 0) + 1 FROM tribut"));
            // The tax rule, NCM, CFOP and unit that the existing product refers to.
            exec("INSERT INTO tribut (tri_cod, tri_nome, tri_strib, tri_cfisc, tri_cfouf) VALUES (@p0, 'REVENDA', '00', '5102', '6102')", tributo);
            exec("INSERT INTO clasite (cf_codigo, cf_descri, cf_incentr) VALUES (@p0, 'NCM', 'N')", ncm);
            exec("INSERT INTO grupo (gru_cod, gru_nome, gru_cfisc) VALUES (@p0, 'COMPRA', @p0)", cfop);
            exec("INSERT INTO unmedida (u_unid, u_nome) SELECT 'UN', 'UNIDADE' WHERE NOT EXISTS (SELECT 1 FROM unmedida WHERE u_unid='UN')");
            Assert.Equal("OK", NG_Est.cadEst(new CL_Est { est_cod = cod, est_nome = "CADASTRADO " + marca, est_ngrupo = 1, est_nsgrup = 1, est_unid = "UN", est_cfisc = ncm, est_tribut = tributo, est_origem = "0", est_cadast = DateTime.Now }, "", con));
            int fornecedor = novoParticip("FORNEC XML " + marca, "");
            // The XML's item, with its own code "X" plus the tag, which no product in `est` has.
            var item = new CL_Movest { est_cod = "X" + marca, est_codantimp = "X" + marca, est_nomeantimp = "ITEM XML", mov_cfisc = ncm, mov_ntoper = cfop, mov_qtdade = 2, mov_vcussd = 3, mov_origem = "0", est_unid = "UN", mov_nfisc = numero, mov_serie = "1", mov_fornec = fornecedor };
            var tela = new BRISATEC.CADASTROS.IMPORTACAO.Cad_ImportaNFeAltera();
            // Name and value pairs written straight into the dialog's fields, in place of what
            // ShowDialog would receive. `index` 0 is the item's place in the list.
            object[] campos = { "con", con, "objFornec", new CL_Particip { p_clicod = fornecedor, p_est = "SP" }, "objMovnf", new CL_Movnf { nf_nota = numero, nf_serie = "1" }, "objListMovest", new List<CL_Movest> { item }, "objMovest", item, "index", 0 };
            for (int i = 0; i < campos.Length; i += 2)
                campo(tela, (string)campos[i], campos[i + 1]);
            // Fills the fields from the item. Then the existing product's code is typed and the
            // box is left, which loads that product's name.
            chama(tela, "setDadosMovest", item);
            ((System.Windows.Forms.Control)campo(tela, "txtEstCod")).Text = cod;
            sai((System.Windows.Forms.Control)campo(tela, "txtEstCod"));
            Assert.Equal("CADASTRADO " + marca, ((System.Windows.Forms.Control)campo(tela, "txtNome")).Text);
            chama(tela, "btnAltera_Click", null, EventArgs.Empty);
            // Picking an existing product must not add a second row under its code.
            Assert.Equal(1L, exec("SELECT COUNT(*) FROM est WHERE est_cod=@p0", cod));
            Assert.Equal("CADASTRADO " + marca, new NG_Est().buscaProd(cod, con).est_nome);
            // The supplier's item code is linked to the picked product.
            Assert.Equal(cod, exec("SELECT p_estcod FROM prod_fornec WHERE p_codfor=@p0 AND p_fornec=@p1", "X" + marca, fornecedor));
        }

        [Fact]
        public void CadClientePDV_saves_a_customer_with_a_masked_cpf_or_cnpj_and_refuses_an_invalid_one()
        {
            // Removes earlier participants holding these digits, whatever their mask, so each run
            // starts without them.
            exec("DELETE FROM particip WHERE REGEXP_REPLACE(COALESCE(p_cgc, ''), '[^0-9]', '', 'g') IN ('52998224725', '11444777000161')");
            CL_Empresa empresa = new NG_Empresa().buscaEmpresa(con);
            // The test expects the first two to be accepted and the third, which differs from the
            // first only in its last digit, to be refused.
            foreach (string cgc in new[] { "529.982.247-25", "11.444.777/0001-61", "529.982.247-26" })
            {
                var frm = new BRISATEC.CADASTROS.Cad_ClientePDV(null, empresa, con);
                digita(frm, "txtNome", "BALCAO " + marca);
                digita(frm, "txtCgc", cgc);
                // Each attempt uses a new screen and collects the texts shown by Confirm.
                List<string> textos = tela(() => chama(frm, "btnConfirma_Click", null, EventArgs.Empty));
                if (cgc.EndsWith("26"))
                    Assert.Equal(new[] { "CPF/CNPJ inválido" }, textos);
                else
                    Assert.StartsWith("Cliente gravado: código ", Assert.Single(textos));
                // A participant is saved with the number exactly as typed, mask included; the
                // refused one is not saved at all.
                Assert.Equal(cgc.EndsWith("26") ? 0L : 1L, exec("SELECT COUNT(*) FROM particip WHERE p_cgc=@p0 AND p_nome=@p1", cgc, "BALCAO " + marca));
            }
        }

        [Fact]
        public void PedidosFinaliza_saving_with_the_overall_discount_cleared_clears_the_stored_item_discounts()
        {
            int cliente = novoParticip("CLIENTE DESC " + marca, "");
            // The order total is 18: one item of 2 × 10 = 20, less its discount of 2 (10%).
            int pedido = Convert.ToInt32(exec("INSERT INTO pedido (p_codcli, p_data, p_total) VALUES (@p0, @p1, 18) RETURNING p_cod", cliente, DateTime.Today));
            int item = Convert.ToInt32(exec("INSERT INTO pedidos (ped_cod, ped_qtdade, ped_preco, ped_desc, ped_vldesc) VALUES (@p0, 2, 10, 0.1, 2) RETURNING ped_id", pedido));
            CL_Pedido objPedido = new NG_Pedido().buscaPedido(pedido, "", con);
            objPedido.particip = new NG_Particip().buscaParticip(cliente.ToString(), con);
            objPedido.pedidos = new List<CL_Pedidos> { new CL_Pedidos { ped_id = item, ped_qtdade = 2, ped_preco = 10, ped_desc = 0.1, ped_vldesc = 2 } };
            var frm = new BRISATEC.CADASTROS.Dig_PedidosFinaliza(con, objPedido, new NG_Empresa().buscaEmpresa(con), new CL_Dalbetor(), 1, 18);
            // Clearing the overall discount, then leaving the box, must clear the discount on each
            // item too.
            digita(frm, "txtTotalDesconto", "0");
            chama(frm, "txtTotalDesconto_Leave", null, EventArgs.Empty);
            // The only text shown is the success question.
            Assert.Equal(new[] { "Pedido gravado com sucesso!\nDeseja Imprimir?" }, tela(() => chama(frm, "btnFinalizarPedido_Click", null, EventArgs.Empty)));
            // Saved total 20 = 2 × 10 with no discount, and the item's stored discount value
            // becomes 0.
            Assert.Equal(20m, exec("SELECT p_total FROM pedido WHERE p_cod=@p0", pedido));
            Assert.Equal(0m, exec("SELECT ped_vldesc FROM pedidos WHERE ped_id=@p0", item));
        }

        // The overall discount raised from 2 to 4 makes the order 16: the instalments filled after
        // it split 16, by due days and by a typed first instalment.
        [Fact]
        public void PedidosFinaliza_instalments_filled_after_the_overall_discount_split_the_discounted_total()
        {
            // Built in memory only: one item of 2 × 10 with a discount of 2, so a total of 18.
            var objPedido = new CL_Pedido { p_data = DateTime.Today, pedidos = new List<CL_Pedidos> { new CL_Pedidos { ped_qtdade = 2, ped_preco = 10, ped_desc = 0.1, ped_vldesc = 2 } } };
            var frm = new BRISATEC.CADASTROS.Dig_PedidosFinaliza(con, objPedido, new NG_Empresa().buscaEmpresa(con), new CL_Dalbetor(), 1, 18);
            digita(frm, "txtTotalDesconto", "4");
            chama(frm, "txtTotalDesconto_Leave", null, EventArgs.Empty);
            digita(frm, "txtPrazo1", "30");
            chama(frm, "txtPrazo1_Leave", null, EventArgs.Empty);
            // The first instalment alone, due in 30 days, takes the whole 16.
            Assert.Equal("16", ((System.Windows.Forms.Control)campo(frm, "txtValor1")).Text);
            digita(frm, "txtPrazo2", "60");
            chama(frm, "txtPrazo2_Leave", null, EventArgs.Empty);
            // With a second due date, 16 is split into 8 and 8.
            Assert.Equal("8", ((System.Windows.Forms.Control)campo(frm, "txtValor2")).Text);
            digita(frm, "txtValor1", "6");
            chama(frm, "txtValor1_Leave", null, EventArgs.Empty);
            // Typing 6 as the first instalment leaves 16 − 6 = 10 for the second.
            Assert.Equal("10", ((System.Windows.Forms.Control)campo(frm, "txtValor2")).Text);
        }

        [Fact]
        public void CadNCM_from_the_menu_loads_a_typed_existing_code_and_saves_the_change_on_the_same_row()
        {
            string ncm = numero.ToString() + "66";
            // An existing NCM with a CEST, a PIS rate and its own description.
            exec("INSERT INTO clasite (cf_codigo, cf_descri, cf_cest, cf_aliqpis, cf_incentr) VALUES (@p0, @p1, '1234567', 1.65, 'S')", ncm, "SALVO " + marca);
            var frm = new BRISATEC.CADASTROS.Cad_NCM(con, new CL_Dalbetor());
            digita(frm, "txtCodigo", ncm);
            // Leaving the code box must load the stored description and CEST into the screen.
            sai((System.Windows.Forms.Control)campo(frm, "txtCodigo"));
            Assert.Equal("SALVO " + marca, ((System.Windows.Forms.Control)campo(frm, "txtDescri")).Text);
            Assert.Equal("1234567", ((System.Windows.Forms.Control)campo(frm, "txtCest")).Text);
            digita(frm, "txtDescri", "ALTERADO " + marca);
            // Confirm must run without showing any message.
            Assert.Empty(tela(() => chama(frm, "btnConfirma_Click", null, EventArgs.Empty)));
            Assert.Equal("OK", frm.retorno);
            // Still one row: the change is written onto the existing NCM, not saved as a new one.
            Assert.Equal(1L, exec("SELECT COUNT(*) FROM clasite WHERE cf_codigo=@p0", ncm));
            Assert.Equal("ALTERADO " + marca, exec("SELECT cf_descri FROM clasite WHERE cf_codigo=@p0", ncm));
        }
    }
}
