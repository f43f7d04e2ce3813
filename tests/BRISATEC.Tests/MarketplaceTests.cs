/*
 * Runs the marketplace send and search paths of the business layer against an in-process HTTP
 * server on a port the OS picks. Each xUnit instance starts its own server and seeds its own
 * group, brand, product and variant rows under random numbers and a random product code. Tests
 * then read back what the server received with hub.Busca, and the sent flags in the database with
 * exec. Dispose stops the server.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using CLASSE;
using MarketplaceLocal;
using NEGOCIO;
using Xunit;
using static BRISATEC.Tests.TestDb;

namespace BRISATEC.Tests
{
    /// <summary>
    /// The marketplace sync screens (Frm_EnviaDadosWebService through NG_Hubsell.verificaProduto,
    /// Frm_EnviaProdutoMarketplace through NG_PlugSKU / NG_PlugProdutosVenda) against the
    /// MarketplaceLocal stand-in started in-process at the company's API address.
    /// </summary>
    public class MarketplaceTests : IDisposable
    {
        /// <summary>
        /// One shared Random, so group and brand numbers drawn by instances created in quick
        /// succession come from a single sequence rather than from separately seeded generators.
        /// </summary>
        static readonly Random rnd = new Random();
        readonly Servidor hub;
        /// <summary>
        /// Read from the database once per instance; its API address and token are then changed
        /// only on this in-memory object, which is what the send calls receive.
        /// </summary>
        readonly CL_Empresa emp = new NG_Empresa().buscaEmpresa(con);
        /// <summary>
        /// Random.Next(1, 99999) yields 1 to 99998, so both numbers fall in 800001 to 899998.
        /// </summary>
        readonly int grupo = 800000 + rnd.Next(1, 99999), marca = 800000 + rnd.Next(1, 99999);
        /// <summary>
        /// "MK" plus the first eight hex digits of a new GUID in upper case, giving a ten-character
        /// code such as MK1A2B3C4D.
        /// </summary>
        readonly string cod = "MK" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

        public MarketplaceTests()
        {
            // Port 0 lets the OS choose a free loopback port. The listener is stopped straight
            // away so that Servidor can bind the same port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            hub = new Servidor(porta);
            hub.Inicia();
            // Points the company's API address at this server, so NG_Hubsell posts land here.
            emp.parametros.p_apiadress = hub.Endereco;
            emp.emp_token = "tok-teste";
            // Both rows share com_cod: com_codf 0 is the group and 1 its subgroup. Situation 'N'
            // means not yet sent, and the first test expects 'S' afterwards.
            exec("INSERT INTO composic (com_cod, com_codf, com_nome, com_famil, com_situac) VALUES (@p0, 0, 'ELETRONICOS', '', 'N'), (@p0, 1, 'CELULARES', 'CELULARES', 'N')", grupo);
            exec("INSERT INTO coml_marca (ma_codigo, ma_nome, ma_situac) VALUES (@p0, 'ACME', 'N')", marca);
            exec("INSERT INTO est (est_cod, est_nome, est_ngrupo, est_nsgrup, est_marca, est_situac, est_ativomkt, est_obs, est_peso) VALUES (@p0, 'CELULAR X', @p1, 1, @p2, 'N', 'S', 'Tela 6', 0.25)", cod, grupo, marca);
            // Colour 0 and size 0 make the variant's SKU code cod_0_0. Only the first photo is
            // filled.
            exec("INSERT INTO prod_grade_qtde (q_estcod, q_cor, q_tamanho, q_foto1, q_foto2, q_foto3, q_foto4, q_situac) VALUES (@p0, 0, 0, 'http://img/1.jpg', '', '', '', 'N')", cod);
        }

        public void Dispose() { hub.Para(); }

        string enviaProduto()
        {
            // Filtering on this instance's own group and subgroup, Single requires exactly one
            // product there.
            CL_Est est = new NG_Est().RelProdutos(grupo, 1, grupo, 1, "", "G", "MKT", "T", "", 0, "T", con).Single();
            return NG_Hubsell.verificaProduto(est, emp, new NG_ProdGradeQtde().listar(cod, con).Single(), con);
        }

        // Frm_EnviaDadosWebService: a new product goes out with its group, subgroup (child of the
        // group), brand and variant, and each row is flagged as sent.
        [Fact]
        public void VerificaProduto_posts_group_subgroup_brand_product_and_variant_and_flags_them_sent()
        {
            Assert.Equal("OK", enviaProduto());

            // com_id is assigned by the database, so both ids are read back instead of being
            // predicted.
            int idGrupo = Convert.ToInt32(exec("SELECT com_id FROM composic WHERE com_cod=@p0 AND com_codf=0", grupo));
            int idSub = Convert.ToInt32(exec("SELECT com_id FROM composic WHERE com_cod=@p0 AND com_codf=1", grupo));
            // The server keys categories by subgroup id, and the subgroup's parent must be the
            // group's id.
            Assert.Equal(idGrupo.ToString(), hub.Busca("categorias", idSub.ToString())["CategoriaPai"].ToString());
            Assert.Equal("ACME", hub.Busca("marcas", marca.ToString())["nome"].ToString());
            Assert.Equal(idSub.ToString(), hub.Busca("produtos", cod)["codigoCategoria"].ToString());
            // The first image's "maior" entry must carry q_foto1.
            Assert.Equal("http://img/1.jpg", hub.Busca("produtos/" + cod + "/skus", cod + "_0_0")["imagens"][0]["maior"].ToString());
            // Aggregating the distinct situations of both composic rows gives "S" only when group
            // and subgroup are both marked sent.
            Assert.Equal("S", exec("SELECT string_agg(DISTINCT com_situac, '') FROM composic WHERE com_cod=@p0", grupo));
            // Concatenates three one-letter situations in the order brand, product, variant, so
            // "SSS" means all three are flagged sent.
            Assert.Equal("SSS", exec("SELECT (SELECT ma_situac FROM coml_marca WHERE ma_codigo=@p1) || (SELECT est_situac FROM est WHERE est_cod=@p0) || (SELECT q_situac FROM prod_grade_qtde WHERE q_estcod=@p0)", cod, marca));
        }

        // A product changed after it was sent (est_situac 'A', as the product screen leaves it)
        // goes out again as an update of the same code.
        [Fact]
        public void VerificaProduto_sends_a_changed_product_as_an_update()
        {
            Assert.Equal("OK", enviaProduto());
            // 'A' is the changed-after-send situation that makes the product go out again.
            exec("UPDATE est SET est_nome='CELULAR X 128GB', est_situac='A' WHERE est_cod=@p0", cod);

            Assert.Equal("OK", enviaProduto());
            // The server still holds one record under cod with the new name, so the second send
            // updated it and did not create another product.
            Assert.Equal("CELULAR X 128GB", hub.Busca("produtos", cod)["nome"].ToString());
            Assert.Equal("S", exec("SELECT est_situac FROM est WHERE est_cod=@p0", cod));
        }

        // Frm_EnviaProdutoMarketplace's search: the SKU links of products active on the
        // marketplace, each with its product and its sales channels.
        [Fact]
        public void Search_lists_the_active_skus_with_product_and_sales_channels()
        {
            int sku = 900000 + rnd.Next(1, 99999);
            // The SKU row ties the random sku number to this product code.
            exec("INSERT INTO plug_sku (s_id, s_sku, s_estcod, s_nome, s_nomesku) VALUES (@p1, @p1, @p0, 'CELULAR X', 'CELULAR X AZUL')", cod, sku);
            // Guarded by NOT EXISTS, so repeated runs keep a single channel with code 7.
            exec("INSERT INTO plug_canais (pc_id, pc_canal, pc_codigo, pc_tipo) SELECT 7, 'Mercado Livre', 7, 'Marketplace' WHERE NOT EXISTS (SELECT 1 FROM plug_canais WHERE pc_codigo=7)");
            // p_canal 7 links this sale to the channel inserted above, whose name the search must
            // return.
            exec("INSERT INTO plug_produtosvenda (p_id, p_canal, p_estcod, p_preco, p_precopromo) VALUES (@p1, 7, @p0, 1599.9, 0)", cod, sku);

            var lista = new NEGOCIO.NG_PlugSKU().BuscarProdutosAtivo(cod, con);
            Assert.Equal("CELULAR X", lista.Single().est.est_nome);
            var canais = new NEGOCIO.NG_PlugProdutosVenda().listarProdutosVenda(cod, con);
            Assert.Equal("Mercado Livre", canais.Single().p_nomecanal);
        }

        // Frm_TipoMarketplace: an id that does not exist, typed in alter mode, writes nothing.
        [Fact]
        public void TipoMarketplace_alter_of_an_unknown_id_writes_no_record()
        {
            // 1000 past the value from buscaCod, so that no parameter record exists with this id.
            int id = NG_PlugParametros.buscaCod(con) + 1000;
            var frm = new BRISATEC.MARKETPLACE.Frm_TipoMarketplace(con);
            ((System.Windows.Forms.ComboBox)campo(frm, "cbTipo")).SelectedIndex = 0;
            // tela wraps calls that may show message boxes and collects their texts.
            tela(() => chama(frm, "Pesquisar"));
            // Alter mode must be chosen before the id is typed, so that leaving the field runs the
            // lookup for an existing record.
            chama(frm, "btnAlteracao_Click", null, EventArgs.Empty);
            digita(frm, "txtId", id.ToString());
            tela(() => chama(frm, "txtId_Leave", null, EventArgs.Empty));
            tela(() => chama(frm, "btnConfirma_Click", null, EventArgs.Empty));
            // Confirming an id that was never found writes no record under it.
            Assert.Null(new NG_PlugParametros().buscaPlugParametros(id, con));
        }
    }
}
