using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CLASSE;
using NEGOCIO;
using Xunit;
using static BRISATEC.Tests.TestDb;

namespace BRISATEC.Tests
{
    /// <summary>
    /// The NG_ classes of 005_NEGOCIO written for it to compile, through the calls the screens
    /// make, and the bank slip that NG_Duprec.geraBoleto issues through NBoleto and the BoletoNet
    /// replacement.
    /// </summary>
    public class NegocioTests
    {
        static readonly string marca = "N" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        static readonly Random rnd = new Random();

        // Pedido / venda: a customer whose oldest overdue bill is past the company's delay limit
        // is held, whatever the order of the bills.
        [Fact]
        public void Verif_credito_holds_the_customer_by_the_longest_delay_of_the_overdue_bills()
        {
            int cli = novoParticip();
            long dup = 910000000L + rnd.Next(1, 9999999);
            exec("INSERT INTO duprec (dup_cod, dup_parc, dup_codcli, dup_valor, dup_vlpgto, dup_vcto) VALUES (@p0, 1, @p1, 100, 0, CURRENT_DATE - 5), (@p0, 2, @p1, 100, 0, CURRENT_DATE - 40)", dup, cli);
            var part = new CL_Particip { p_clicod = cli, p_lcred = 1000000 };
            var emp = new CL_Empresa { emp_pont1 = 30, emp_pont2 = 1, emp_emissor = "" };

            Assert.Equal("N", NG_Particip.verif_credito(part, new CL_Condic { c_dupl = "N" }, emp, "V", con));
            Assert.Equal(40, NG_Particip.atrasodia);
        }

        // Frm_ManifestacaoDest: the event Id is "ID" + event type + access key + two-digit sequence.
        [Fact]
        public void GeraXmlManifestacao_writes_the_event_id_with_a_two_digit_sequence()
        {
            string chave = "35" + new string('1', 42);
            var sw = new StringWriter();
            var xml = new System.Xml.XmlTextWriter(sw);
            xml.WriteStartElement("envEvento");
            NG_ManifestoNf.geraXmlManifestacao(xml, new CL_ManisfestoNf { m_id = 1, m_motivo = "210210", m_chavenf = chave, m_emissao = DateTime.Today, m_descevent = "Ciencia da Operacao", m_justific = "" }, new CL_Empresa { emp_cgc = "11.222.333/0001-81" }, con);
            xml.WriteEndElement();
            xml.Close();

            var inf = System.Xml.Linq.XDocument.Parse(sw.ToString()).Descendants().First(e => e.Name.LocalName == "infEvento");
            Assert.Equal("ID210210" + chave + "01", (string)inf.Attribute("Id"));
        }

        // MDF-e close: the authority's reply with status 135 stores the closing protocol and answers OK.
        [Fact]
        public void Mdfe_close_reply_135_stores_the_closing_protocol()
        {
            int cod = rnd.Next(800000, 899999);
            string chave = "35" + cod + new string('2', 36);
            exec("INSERT INTO mdfe (m_codigo, m_serie, m_chave) VALUES (@p0, '9', @p1)", cod, chave);
            string pasta = Path.Combine(Path.GetTempPath(), "mdfe" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(pasta, "retorno"));
            File.WriteAllText(Path.Combine(pasta, "retorno", chave + "-eve.xml"), "<retEventoMDFe><infEvento><cStat>135</cStat><xMotivo>Evento registrado e vinculado a MDF-e</xMotivo><nProt>935000000000123</nProt></infEvento></retEventoMDFe>");
            CL_Empresa emp = new NG_Empresa().buscaEmpresa(con);
            emp.emp_pstnfe = pasta;
            emp.parametros.p_tempoesp = 5;
            var mdfe = new CL_Mdfe { m_codigo = cod, m_serie = "9", m_chave = chave };

            Assert.Equal("OK", NG_Mdfe.buscaRetornoValidar(chave, pasta, 0, "envio", "EN", cod, "9", "1", mdfe, emp, "", con));
            Assert.Equal("935000000000123", exec("SELECT m_protenc FROM mdfe WHERE m_codigo=@p0 AND m_serie='9'", cod));
        }

        // Reforma tributaria: insurance and other expenses, which convertePedido puts into the
        // line value, enter the IBS/CBS base once.
        [Fact]
        public void CalculaReformaTrib_counts_the_converted_lines_insurance_and_expenses_once()
        {
            var mov = new CL_Movest();
            Assert.Empty(tela(() => mov.convertePedido(new CL_Est(), new CL_Clasite(), new CL_Tribut(), new CL_Stribest(), new CL_Pedidos { ped_qtdade = 1, ped_qtpend = 1, ped_preco = 100, ped_nrlote = "" }, new CL_Pedido(), new CL_Movnf(), new CL_Condic(), new CL_Particip(), new CL_Empresa(), "", 0, 20, 30, "N")));
            Assert.Empty(tela(() => mov.calculaReformaTrib(new CL_Condic { c_tipoopr = "N" }, new CL_Empresa(), new CL_Particip(), new CL_ClassifTributaria())));
            Assert.Equal(150, mov.movestxml.rtbasecalc);
        }

        // An NF-e with two item lines keeps both det elements when read.
        [Fact]
        public void NFeInfNFe_reads_every_item_line()
        {
            var leitor = new System.Xml.Serialization.XmlSerializer(typeof(NFeInfNFe), new System.Xml.Serialization.XmlRootAttribute("infNFe") { Namespace = "http://www.portalfiscal.inf.br/nfe" });
            var inf = (NFeInfNFe)leitor.Deserialize(new StringReader("<infNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><det nItem=\"1\"/><det nItem=\"2\"/><total/></infNFe>"));
            Assert.Equal(2, inf.det.Length);
        }

        // Simpliss NFS-e to a customer at his own address: the request closes Tomador, the
        // service data and itself.
        [Fact]
        public void NfseSimpliss_closes_the_request_for_a_customer_at_his_own_address()
        {
            var cli = new CL_Particip { p_cgc = "123.456.789-09", p_nome = "CLIENTE", p_comend = "", p_cep = "01310-100", p_fone = "(11) 3456-7890" };
            var nf = new CL_Movnf { nf_nota = 7, nf_serie = "1", nf_ibgeser = "", particip = cli, movest = new List<CL_Movest> { new CL_Movest { est = new CL_Est(), est_nome = "SERVICO", mov_qtdade = 1, mov_valor = 10 } } };
            var sw = new StringWriter();
            var xml = new System.Xml.XmlTextWriter(sw);
            Assert.Empty(tela(() => xml = NG_Movnf.nfseSimpliss(nf, new CL_Empresa { emp_cgc = "11.222.333/0001-81" }, xml, "R1", "1", con)));
            xml.Flush();
            var envio = System.Xml.Linq.XElement.Parse(sw.ToString());
            Assert.Equal("CLIENTE", (string)envio.Elements().Single(e => e.Name.LocalName == "InformacaoNfse").Elements().Single(e => e.Name.LocalName == "Tomador").Elements().Single(e => e.Name.LocalName == "RazaoSocial"));
        }

        // MDF-e: waiting for the authorised manifest in the sent folder, with only the manifest
        // given, times out as for any other document.
        [Fact]
        public void BuscaRetornoDFe_waits_for_an_authorised_manifest()
        {
            var emp = new CL_Empresa();
            emp.parametros.p_tempoesp = 1;
            var mdfe = new CL_Mdfe { m_chave = "35" + new string('3', 42), m_data = DateTime.Today };
            Assert.Equal("Tempo avalidar", NG_Movnf.buscaRetornoDFe(null, Path.GetTempPath(), 1, "envio", "E", "", emp, null, "N", "N", mdfe, con));
        }

        static int novoParticip()
        {
            return Convert.ToInt32(exec("INSERT INTO particip (p_nome, p_cgc) VALUES (@p0, '') RETURNING p_cod", "CLIENTE " + marca));
        }

        // emite_NFePedido / NG_Movnf: the ICMS rule of the product's tax situation for the states
        // of the operation, with the CFOP's row.
        [Fact]
        public void Stribest_gives_the_rule_for_the_states_of_the_operation_with_its_cfop()
        {
            int trib = Convert.ToInt32(exec("INSERT INTO tribut (tri_cod, tri_nome) VALUES ((SELECT COALESCE(MAX(tri_cod), 0) + 1 FROM tribut), @p0) RETURNING tri_cod", "TRIB " + marca));
            exec("INSERT INTO grupo (gru_cod, gru_nome) VALUES (@p0, @p1)", "6" + marca, "VENDA INTERESTADUAL " + marca);
            exec("INSERT INTO stribest (s_tribut, s_ufori, s_ufdes, s_cfop, s_cst, s_aliq) VALUES (@p0, 'SP', 'MG', @p1, '00', 12)", trib, "6." + marca);

            CL_Stribest regra = new NG_Stribest().buscaStribest(trib, "SP", "MG", con);
            Assert.Equal(12, regra.s_aliq, 2);
            Assert.Equal("VENDA INTERESTADUAL " + marca, regra.grupo.gru_nome);
            Assert.Null(new NG_Stribest().buscaStribest(trib, "MG", "SP", con));
        }

        // emite_NFePedido: the delivery addresses offered for the participant, and the one chosen.
        [Fact]
        public void Partcomplende_lists_only_the_participants_addresses_and_finds_one_by_code()
        {
            int cli = novoParticip(), outro = novoParticip();
            int cod = Convert.ToInt32(exec("INSERT INTO part_compl (pc_codigo, pc_codpart, pc_nome, pc_cida) VALUES ((SELECT COALESCE(MAX(pc_codigo), 0) + 1 FROM part_compl), @p0, 'DEPOSITO', 'CAMPINAS') RETURNING pc_codigo", cli));
            exec("INSERT INTO part_compl (pc_codigo, pc_codpart, pc_nome) VALUES ((SELECT COALESCE(MAX(pc_codigo), 0) + 1 FROM part_compl), @p0, 'OUTRO')", outro);

            Assert.Equal(new[] { cod }, new NG_Partcomplende().buscaComplendes(cli, con).Select(p => p.pc_codigo).ToArray());
            Assert.Equal("CAMPINAS", new NG_Partcomplende().buscaPartComplende(cod, con).pc_cida);
        }

        // The logistics screens list every courier (tipo 0) or only those paid per subscription delivery (tipo 1).
        [Fact]
        public void Mecanico_tipo_1_lists_only_couriers_paid_per_subscription_delivery()
        {
            int pago = 700000 + rnd.Next(1, 99999), outro = pago + 100000;
            exec("INSERT INTO mecanico (mec_cod, mec_nome, mec_vlrassina, mec_vlrensac) VALUES (@p0, @p1, 1.5, 0), (@p2, @p1, 0, 0)", pago, "ENTREGADOR " + marca, outro);

            Assert.Contains(new NG_Mecanico().listar(con, 1), m => m.mec_cod == pago);
            Assert.DoesNotContain(new NG_Mecanico().listar(con, 1), m => m.mec_cod == outro);
            Assert.Contains(new NG_Mecanico().listar(con, 0), m => m.mec_cod == outro);
        }

        // Cad_ImportaNFeAltera: the unit of the supplier's XML, as typed there, is looked up in the register.
        [Fact]
        public void Unmed_finds_the_unit_whatever_its_case_and_spaces()
        {
            string unid = marca.Substring(0, 6);
            exec("INSERT INTO unmedida (u_unid, u_nome, u_multip) VALUES (@p0, 'CAIXA', 12)", unid);
            CL_Unmed lida = new NG_Unmed().buscaUnmed(" " + unid.ToLower() + " ", con);
            Assert.Equal(12, lida.u_multip, 3);
        }

        // emiteNFeAgrupaRequis lists the participant's service orders, newest first (invoiced ones
        // too: the screen asks before billing one again); emite_NFePedido loads one by its code.
        [Fact]
        public void OServ_lists_the_participants_orders_newest_first_and_finds_one_by_code()
        {
            int cli = novoParticip();
            int antiga = Convert.ToInt32(exec("INSERT INTO oserv (o_cod, o_clicod, o_nota, o_aparelho) VALUES ((SELECT COALESCE(MAX(o_cod), 0) + 1 FROM oserv), @p0, 0, 'TV') RETURNING o_cod", cli));
            int faturada = Convert.ToInt32(exec("INSERT INTO oserv (o_cod, o_clicod, o_nota, o_aparelho) VALUES ((SELECT COALESCE(MAX(o_cod), 0) + 1 FROM oserv), @p0, 321, 'RADIO') RETURNING o_cod", cli));

            Assert.Equal(new[] { faturada, antiga }, new NG_OServ().listar("", con, "", "T", cli, "0").Select(o => o.o_cod).ToArray());
            CL_Oserv os = new NG_OServ().listar(antiga.ToString(), con, "", "T", 0, "").Single();
            Assert.Equal(cli, os.o_clicod);
        }

        // Frm_GeraBoleto / Frm_FaturaPedidoTerc: NG_Duprec.geraBoleto hands the ticked titles to
        // NBoleto, which numbers each slip after the company's counter and writes it out. Agency,
        // account, wallet and nosso número are those of Itaú's layout example (DAC 8).
        [Fact]
        public void GeraBoleto_Itau_numbers_the_ticked_slips_after_the_company_counter()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "boletos" + Guid.NewGuid().ToString("N"));
            var emp = new CL_Empresa { emp_nome = "EMPRESA", emp_cgc = "00.000.000/0000-00", emp_dupl = 12345677 };
            var banco = new CL_Bancos { bco_numero = 341, bco_agenc = "0057", bco_conta = "12345-7", bco_posto = "110" };
            var titulos = new List<CL_Duprec>
            {
                new CL_Duprec { dup_cod = 5001, dup_parc = 1, dup_valor = 150.75, dup_vcto = new DateTime(2024, 3, 10), dup_receber = true },
                new CL_Duprec { dup_cod = 5001, dup_parc = 2, dup_valor = 10, dup_vcto = new DateTime(2025, 2, 22), dup_receber = true },
                new CL_Duprec { dup_cod = 5001, dup_parc = 3, dup_valor = 10, dup_vcto = new DateTime(2025, 3, 22), dup_receber = false }
            };

            Assert.Empty(tela(() => NG_Duprec.geraBoleto(banco, emp, titulos, pasta, "N", con)));

            Assert.Equal(new[] { "110123456788", "110123456796", null }, titulos.Select(d => d.dup_nrbco).ToArray());
            Assert.Equal(12345679, emp.emp_dupl);
            Assert.True(File.Exists(Path.Combine(pasta, "Boleto_5001_2.html")));
            Assert.False(File.Exists(Path.Combine(pasta, "Boleto_5001_3.html")));
        }

        // Frm_FinalizaFormaPgto: an ICMS transfer note (TI) and a tax-substitution return (DS) of
        // two items number them 1 and 2 and close with one total group.
        [Theory]
        [InlineData("TI")]
        [InlineData("DS")]
        public void Transfer_and_substitution_return_notes_number_each_item_and_write_the_total_once(string modxml)
        {
            var sw = new StringWriter();
            var xml = new System.Xml.XmlTextWriter(sw);
            xml.WriteStartElement("infNFe");
            var itens = new List<CL_Movest>
            {
                new CL_Movest { est_cod = "A", est_nome = "ITEM A", mov_ntoper = "5.152" },
                new CL_Movest { est_cod = "B", est_nome = "ITEM B", mov_ntoper = "5.152" }
            };
            var nf = new CL_Movnf { nf_totiten = 20, nf_totnota = 20 };
            var emp = new CL_Empresa { emp_verxml = "4.00", emp_crt = "3" };
            Assert.Empty(tela(() => xml = modxml == "TI" ? NG_Movnf.nfetransficms310(con, xml, itens, nf, emp) : NG_Movnf.nfedevsubstit310(con, xml, itens, nf, emp)));
            xml.WriteEndElement();
            xml.Flush();
            var nota = System.Xml.Linq.XElement.Parse(sw.ToString());
            Assert.Equal(new[] { "1", "2" }, nota.Elements("det").Select(d => (string)d.Attribute("nItem")).ToArray());
            Assert.Single(nota.Elements("total"));
        }

        // Frm_ValidaNFceNaoAutorizada sends again a note read back from the database: it keeps the
        // referenced note's number but no list of referenced notes. Its series is the DANFE
        // marker, sent as series 1.
        [Fact]
        public void Cabecnfe310_writes_a_stored_note_with_a_referenced_number_and_the_danfe_series_as_1()
        {
            string grupo = "5" + rnd.Next(100000, 999999);
            exec("INSERT INTO grupo (gru_cod, gru_nome) VALUES (@p0, 'VENDA')", grupo);
            CL_Particip cli = new NG_Particip().buscaParticip(novoParticip().ToString(), con);
            var nf = new CL_Movnf { nf_nota = 10, nf_serie = "DANFE", nf_moddoc = "65", nf_grupo = grupo, nf_data = DateTime.Today, nf_chavenf = "35240100000000000000650010000000101000000105", nf_cgc = "", nf_notaref = 9, particip = cli };
            var sw = new StringWriter();
            var xml = new System.Xml.XmlTextWriter(sw);
            xml.WriteStartElement("infNFe");
            Assert.Empty(tela(() => xml = NG_Movnf.cabecnfe310(new NG_Empresa().buscaEmpresa(con), nf, cli, xml, new CL_Condic { c_usacfop = "S", c_dupl = "N", c_modxml = "N" }, "S", con)));
            xml.WriteEndElement();
            xml.Flush();
            Assert.Equal("1", (string)System.Xml.Linq.XElement.Parse(sw.ToString()).Element("ide").Element("serie"));
        }

        // An imported invoice's stock line keeps the cents of its IPI base when read back.
        [Fact]
        public void Movestxml_reads_the_ipi_base_with_its_cents()
        {
            int cli = novoParticip();
            object id = exec("INSERT INTO movestxml (xbcipi) VALUES (10.75) RETURNING x_id");
            using (var conn = new Npgsql.NpgsqlConnection("Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Database=" + banco))
            {
                conn.Open();
                var cmd = new Npgsql.NpgsqlCommand("SELECT * FROM movestxml, particip WHERE x_id=@p0 AND p_cod=@p1", conn);
                cmd.Parameters.AddWithValue("p0", id);
                cmd.Parameters.AddWithValue("p1", cli);
                using (var dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    Assert.Equal(10.75, new CL_Movestxml(dr).xbcipi);
                }
            }
        }

        // DIMOB: a lessor, tenant or company name longer than its 60-character field is cut to
        // it, as the addresses are, and the file is still written.
        [Fact]
        public void GeraDimob_cuts_a_name_longer_than_60_characters_to_its_field()
        {
            string cidade = "CIDADE " + marca;
            exec("INSERT INTO cadmun (munnomex, ufcod, muncoddv, muncoddimob) VALUES (@p0, '35', '3599999', '9999')", cidade);
            string nome = new string('L', 50) + " LOCADORA " + marca;
            string pasta = Path.Combine(Path.GetTempPath(), "dimob" + Guid.NewGuid().ToString("N")) + "/";
            var emp = new CL_Empresa { emp_nome = nome, emp_cgc = "11.222.333/0001-81", emp_cpftec = "", emp_ende = "RUA", emp_nr = 1, emp_comend = "", emp_est = "SP", emp_cida = cidade, emp_ibge = "3599999", emp_pasta = pasta };
            var loc = new CL_LocacaoImovel { l_id = 42, l_locatario = 999999999, l_entrada = new DateTime(2024, 1, 1), l_tipo = "CASA" };
            loc.locador = new CL_Particip { p_cgc = "123.456.789-09", p_nome = nome };
            loc.locatario = new CL_Particip { p_cgc = "987.654.321-00", p_nome = nome.Replace("LOCADORA", "INQUILINO") };
            loc.imovel = new CL_Imovel { i_tpimovel = "URBANO", i_ende = "RUA", i_nr = "2", i_cep = "01310-100", i_cida = cidade, i_est = "SP" };

            string ret = null;
            Assert.Empty(tela(() => ret = NG_LocacaoImovel.geraDimob(emp, new List<CL_LocacaoImovel> { loc }, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), con)));
            Assert.Equal("OK", ret);
            string r02 = File.ReadAllLines(Directory.GetFiles(pasta, "*.txt", SearchOption.AllDirectories).Single())[2];
            Assert.Equal(nome.Substring(0, 60) + "98765432100   ", r02.Substring(40, 74));
            Assert.Equal("000042", r02.Substring(174, 6));
        }

        // Frm_FinalizaFormaPgto, Thema NFS-e with both the ISS and the IRRF withheld: the gross
        // service value is the net total plus both.
        [Fact]
        public void NfseThema_adds_both_the_retained_iss_and_the_irrf_to_the_service_value()
        {
            var cli = new CL_Particip { p_cgc = "123.456.789-09", p_nome = "CLIENTE", p_ende = "RUA", p_nr = "1", p_comend = "", p_bairro = "CENTRO", p_cep = "01310-100", p_fone = "", p_email = "" };
            var nf = new CL_Movnf { nf_nota = 7, nf_serie = "1", nf_ibgeser = "", nf_placa1 = "", nf_data = DateTime.Today, nf_totnota = 950, nf_issqret = 20, nf_totissq = 20, nf_irrf = 15, particip = cli, movest = new List<CL_Movest> { new CL_Movest { est = new CL_Est { est_codser = "14.01" }, est_nome = "SERVICO", mov_valor1 = 985 } } };
            var sw = new StringWriter();
            var xml = new System.Xml.XmlTextWriter(sw);
            Assert.Empty(tela(() => xml = NG_Movnf.nfseThema(nf, new CL_Empresa { emp_cgc = "11.222.333/0001-81", emp_tpest = "S" }, xml, "R1", "1", con)));
            xml.Flush();
            var valores = System.Xml.Linq.XElement.Parse(sw.ToString()).Descendants().Single(e => e.Name.LocalName == "Valores");
            Assert.Equal("985.00", (string)valores.Elements().Single(e => e.Name.LocalName == "ValorServicos"));
            Assert.Equal("950.00", (string)valores.Elements().Single(e => e.Name.LocalName == "ValorLiquidoNfse"));
        }

        // Frm_FinalizaFormaPgto: an item whose operation code has no group row takes the nature
        // of the sale (mov_venda), and the note is written.
        [Fact]
        public void Notaeletronica_writes_an_item_whose_operation_code_has_no_group()
        {
            string cod = "P" + marca, ncm = "9999." + rnd.Next(1000, 9999);
            int trib = Convert.ToInt32(exec("INSERT INTO tribut (tri_cod, tri_nome, tri_issqn) VALUES ((SELECT COALESCE(MAX(tri_cod), 0) + 1 FROM tribut), @p0, 'N') RETURNING tri_cod", "TRIB " + marca));
            exec("INSERT INTO est (est_cod, est_nome, est_unid, est_qtrib) VALUES (@p0, 'ITEM', 'UN', 1); INSERT INTO clasite (cf_codigo) VALUES (@p1); INSERT INTO stribest (s_tribut, s_ufori, s_ufdes, s_cst) VALUES (@p2, 'SP', 'SP', '00')", cod, ncm, trib);
            CL_Particip cli = new NG_Particip().buscaParticip(novoParticip().ToString(), con);
            cli.p_est = "SP";
            CL_Empresa emp = new NG_Empresa().buscaEmpresa(con);
            emp.emp_est = "SP";
            emp.emp_verxml = "4.00";
            var itens = new List<CL_Movest> { new CL_Movest { est_cod = cod, est_nome = "ITEM", mov_ntoper = "5" + marca, mov_venda = "S", mov_cfisc = ncm, mov_tribut = trib, mov_qtdade = 1, mov_valor1 = 10 } };
            var nf = new CL_Movnf { nf_tipo = 2, nf_moddoc = "55", nf_grupo = "5" + marca, nf_totnota = 10 };
            foreach (var texto in typeof(CL_Movnf).GetProperties().Where(p => p.PropertyType == typeof(string) && p.GetValue(nf) == null)) texto.SetValue(nf, "");
            var sw = new StringWriter();
            var xml = new System.Xml.XmlTextWriter(sw);
            xml.WriteStartElement("infNFe");
            Assert.Empty(tela(() => xml = NG_Movnf.notaeletronica310(nf, itens, cli, emp, new CL_Condic { c_modxml = "N", c_codNome = "A VISTA" }, new List<CL_Duprec>(), new List<CL_FormaPgto>(), xml, "V", "N", "", con)));
            xml.WriteEndElement();
            xml.Flush();
            Assert.Equal("ITEM", (string)System.Xml.Linq.XElement.Parse(sw.ToString()).Element("det").Element("prod").Element("xProd"));
        }
    }
}
