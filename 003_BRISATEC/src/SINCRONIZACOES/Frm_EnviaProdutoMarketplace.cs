/*
 * The form looks up active SKUs by a product code, shows each one's sales-channel rows, and pushes
 * every listed SKU to a REST products API. btnBuscar_Click fills objListPlugSKU and attaches
 * channel rows to each item. Double-clicking a gvMarketplace row shows that item's channels in
 * gvCanais. btnEnviar_Click walks the same list, builds a CL_PlugProdutos from each SKU's est
 * record and lookups, sends it by POST or PUT, may post an announcement, then writes sync dates
 * with an SQL update. A search must succeed first, because btnEnviar starts disabled and is
 * enabled only when a search returns a list.
 */
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RestSharp;
using CLASSE.Plug4Market;
using Newtonsoft.Json;

namespace BRISATEC.SINCRONIZACOES
{
    public partial class Frm_EnviaProdutoMarketplace : Form
    {
        /// <summary>
        /// Shared by search, double-click and send; each search replaces it, and it is the
        /// DataSource of gvMarketplace, so grid row positions are used as list indexes.
        /// </summary>
        List<CL_PlugSKU> objListPlugSKU;
        /// <summary>
        /// Connection string passed to every NG_ call and to error logging.
        /// </summary>
        string con;
        CLASSE.CL_Dalbetor objDalbetor;
        /// <summary>
        /// Loaded once in the constructor; supplies the API address, bearer token and seller id
        /// used by every request in btnEnviar_Click.
        /// </summary>
        CLASSE.CL_Empresa objEmpresa;
        /// <summary>
        /// On any exception the message is logged and shown, but the form is still returned to the
        /// caller, possibly with objEmpresa null.
        /// </summary>
        public Frm_EnviaProdutoMarketplace(string con, CLASSE.CL_Dalbetor objDalbetor)
        {
            try
            {
                InitializeComponent();
                this.con = con;
                this.objDalbetor = objDalbetor;

                // Off so each grid shows only its designer columns, bound through their
                // DataPropertyName values, instead of one column per property of the bound
                // objects.
                gvCanais.AutoGenerateColumns = false;
                gvMarketplace.AutoGenerateColumns = false;

                objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Close is deferred to the Load event, so the form shuts as soon as it is
                    // first shown rather than during construction.
                    this.Load += (s, ev) => this.Close();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The form has KeyPreview on, so this sees Enter from any child control and turns it into
        /// focus movement.
        /// </summary>
        private void Frm_EnviaProdutoMarketplace_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                // Suppressing the key press keeps the Enter from also reaching the focused
                // control.
                e.SuppressKeyPress = true;
                // Moves forward without Shift and backward with Shift, counting only tab stops,
                // entering nested containers and wrapping at the ends.
                this.SelectNextControl(this.ActiveControl, e.Shift == false ? true : false, true, true, true);
            }
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                string estCod = txtEst.Text.Trim();

                // Disabled first, so a search that returns null or throws leaves sending off.
                btnEnviar.Enabled = false;

                // The code is trimmed but otherwise passed as typed; the text box already forces
                // upper case.
                objListPlugSKU = new NG_PlugSKU().BuscarProdutosAtivo(estCod, con);

                if (objListPlugSKU != null)
                {
                    // One channel query per SKU; a failure only warns, leaves that item's
                    // ProdutosVenda null and goes on to the next SKU.
                    foreach (CL_PlugSKU eSKU in objListPlugSKU)
                    {
                        eSKU.ProdutosVenda = new NG_PlugProdutosVenda().listarProdutosVenda(eSKU.s_estcod, con);
                        if (eSKU.ProdutosVenda == null)
                        {
                            MessageBox.Show("ERRO: Não foi possivel buscar os produtos / canais de venda" + eSKU.s_estcod.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }


                    gvMarketplace.DataSource = objListPlugSKU;


                    // Reached only when the list is non-null, even when it has no items.
                    btnEnviar.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvMarketplace_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A negative row index is the header row, which has no list item.
                if (e.RowIndex < 0)
                {
                    return;
                }

                // Takes the item at the clicked row's position in objListPlugSKU.
                CL_PlugSKU eSku = objListPlugSKU.ElementAt(e.RowIndex);

                gvCanais.DataSource = eSku.ProdutosVenda;
                gvCanais.Refresh();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtEst_Leave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Per SKU, a failed lookup shows a message and skips that SKU with continue, while a
        /// rejected API call shows a message and stops the whole batch with break. Any exception
        /// ends the batch in the catch block; SKUs already sent keep their written dates.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (CL_PlugSKU eSku in objListPlugSKU)
                {
                    CL_PlugProdutos eProduto = new CL_PlugProdutos();
                    // Stays null unless a channel 7 row is found; that decides whether a second
                    // request is sent after the product.
                    CL_Announcements eAnnounce = null;

                    // Only a positive marketplace quantity makes the product active; for example
                    // est_qtdmkt 0 gives false.
                    if (eSku.est.est_qtdmkt > 0) {
                        eProduto.active = true;
                    }
                    else
                    {
                        eProduto.active = false;
                    }

                    // Brand is looked up only for a positive id; for zero it stays unset and, if
                    // null, is dropped from the JSON.
                    if (eSku.est.est_marca > 0)
                    {
                        CLASSE.CL_ComlMarca eMarca = new NG_ComlMarca().buscaMarca(eSku.est.est_marca.ToString(), 1, con);
                        if(eMarca != null)
                        {
                            eProduto.brand = eMarca.ma_nome;
                        }
                        else
                        {
                            MessageBox.Show("ERRO: Não conseguiu buscar a Marca do Produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }
                    }

                    eProduto.categoryId = eSku.est.est_plugcateg;

                    // Color, flavor, potency, size and voltage all follow this pattern: a positive
                    // est id is resolved through NG_PlugParametros to its pp_codigo, and a failed
                    // lookup skips the SKU.
                    if (eSku.est.est_cor > 0)
                    {
                        CL_PlugParametros ePlugParam = new NG_PlugParametros().buscaPlugParametros(eSku.est.est_cor, con);
                        if (ePlugParam != null)
                        {
                            eProduto.color = ePlugParam.pp_codigo;
                        }
                        else
                        {
                            MessageBox.Show("ERRO: Não conseguiu buscar a Cor do Produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }
                    }

                    eProduto.condition = "novo";
                    eProduto.costPrice = 0;
                    eProduto.crossDockingDays = 0;
                    // description and ean are copied as stored; the channel 7 announcement below
                    // reuses description.
                    eProduto.description = eSku.est.est_obs;
                    eProduto.ean = eSku.est.est_ean;

                    if (eSku.est.est_sabor > 0)
                    {
                        CL_PlugParametros ePlugParam = new NG_PlugParametros().buscaPlugParametros(eSku.est.est_sabor, con);
                        if (ePlugParam != null)
                        {
                            eProduto.flavor = ePlugParam.pp_codigo;
                        }
                        else
                        {
                            MessageBox.Show("ERRO: Não conseguiu buscar a Sabor do Produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }
                    }

                    eProduto.gender = "unissex";
                    // For fractional values, Convert.ToInt32 rounds to the nearest integer with
                    // ties to even, so 10.5 gives 10 and 11.5 gives 12; a value beyond int range
                    // throws and ends the batch.
                    eProduto.height = Convert.ToInt32(eSku.est.est_altura);
                    eProduto.length = Convert.ToInt32(eSku.est.est_profund);
                    eProduto.width = Convert.ToInt32(eSku.est.est_largura);
                    eProduto.images = new List<string>();

                    // Ten fixed photo fields are checked in order, so images keeps foto1 to foto10
                    // order with empty-string entries left out.
                    if (eSku.est.est_foto1 != "")
                    {
                        eProduto.images.Add(eSku.est.est_foto1);
                    }

                    if (eSku.est.est_foto2 != "")
                    {
                        eProduto.images.Add(eSku.est.est_foto2);
                    }

                    if (eSku.est.est_foto3 != "")
                    {
                        eProduto.images.Add(eSku.est.est_foto3);
                    }

                    if (eSku.est.est_foto4 != "")
                    {
                        eProduto.images.Add(eSku.est.est_foto4);
                    }
                    if (eSku.est.est_foto5 != "")
                    {
                        eProduto.images.Add(eSku.est.est_foto5);
                    }

                    if (eSku.est.est_foto6 != "")
                    {
                        eProduto.images.Add(eSku.est.est_foto6);
                    }

                    if (eSku.est.est_foto7 != "")
                    {
                        eProduto.images.Add(eSku.est.est_foto7);
                    }
                    if (eSku.est.est_foto8 != "")
                    {
                        eProduto.images.Add(eSku.est.est_foto8);
                    }
                    if (eSku.est.est_foto9 != "")
                    {
                        eProduto.images.Add(eSku.est.est_foto9);
                    }
                    if (eSku.est.est_foto10 != "")
                    {
                        eProduto.images.Add(eSku.est.est_foto10);
                    }

                    // Unit is sent in lower case; a null est_unid throws here and ends the batch.
                    eProduto.measurementUnit = eSku.est.est_unid.ToLower();

                    if (eSku.est.est_modelo > 0)
                    {
                        CLASSE.CL_ComlModelo eModelo = new NG_ComlModelo().buscaModelo(eSku.est.est_modelo.ToString(), 1, con);
                        if (eModelo != null)
                        {
                            eProduto.model = eModelo.mo_nome;
                        }
                        else
                        {
                            MessageBox.Show("ERRO: Não conseguiu buscar a Modelo do Produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }
                    }

                    // name comes from s_nome, while productName comes from s_nomesku, the text in
                    // the grid's description column.
                    eProduto.name = eSku.s_nome;
                    eProduto.ncm = eSku.est.est_cfisc;

                    // Origin codes 0, 3, 4, 5 and 8 give "nacional"; any other value, including
                    // empty or null, gives "importado".
                    if(eSku.est.est_origem == "0" || eSku.est.est_origem == "3" || eSku.est.est_origem == "4" || 
                        eSku.est.est_origem == "5" || eSku.est.est_origem == "8")
                    {
                        eProduto.origin = "nacional";
                    }
                    else
                    {
                        eProduto.origin = "importado";
                    }


                    if (eSku.est.est_idpotencia > 0)
                    {
                        CL_PlugParametros ePlugParam = new NG_PlugParametros().buscaPlugParametros(eSku.est.est_idpotencia, con);
                        if (ePlugParam != null)
                        {
                            eProduto.potency = ePlugParam.pp_codigo;
                        }
                        else
                        {
                            MessageBox.Show("ERRO: Não conseguiu buscar a Potencia do Produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }
                    }


                    eProduto.price = eSku.est.est_pcmkt;
                    // productId is the SKU id, whereas sku is est_cod, which also forms the PUT
                    // URL and the WHERE clause of the sync update.
                    eProduto.productId = eSku.s_sku.ToString();
                    eProduto.productName = eSku.s_nomesku;
                    eProduto.reviewed = true;

                    if (eSku.est.est_tamanho > 0)
                    {
                        CL_PlugParametros ePlugParam = new NG_PlugParametros().buscaPlugParametros(eSku.est.est_tamanho, con);
                        if (ePlugParam != null)
                        {
                            eProduto.size = ePlugParam.pp_codigo;
                        }
                        else
                        {
                            MessageBox.Show("ERRO: Não conseguiu buscar a Tamanho do Produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }
                    }

                    eProduto.sku = eSku.est.est_cod;
                    // Same rounding as the dimensions; this value is written back into the JSON
                    // below even when it is 0.
                    eProduto.stock = Convert.ToInt32(eSku.est.est_qtdmkt);
                    eProduto.unitMultiplier = 1;


                    if (eSku.est.est_voltagem > 0)
                    {
                        CL_PlugParametros ePlugParam = new NG_PlugParametros().buscaPlugParametros(eSku.est.est_voltagem, con);
                        if (ePlugParam != null)
                        {
                            eProduto.voltage = ePlugParam.pp_codigo;
                        }
                        else
                        {
                            MessageBox.Show("ERRO: Não conseguiu buscar a Voltagem do Produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }
                    }


                    
                    eProduto.warranty = 0;
                    // Stored weight is multiplied by 1000 before rounding; for example est_peso
                    // 1.25 gives 1250, and 0.0005 gives 0.5, which rounds to 0.
                    eProduto.weight = Convert.ToInt32(eSku.est.est_peso * 1000);

                   

                    // Channels are read again here, not taken from eSku.ProdutosVenda filled
                    // during the search, so the payload reflects the rows as they are now.
                    List<CL_PlugProdutosVenda> listPlugProdutosVenda = new NG_PlugProdutosVenda().listarProdutosVenda(eSku.s_estcod, con);
                    if (listPlugProdutosVenda != null)
                    {
                        eProduto.salesChannels = new List<CL_PlugProdutos.SalesChannels>();

                        foreach (CL_PlugProdutosVenda ePlugSales in listPlugProdutosVenda)
                        {
                            // Every channel except 7 goes into salesChannels with its price and
                            // promotion window, its number cast to ProductCanais.
                            if (ePlugSales.p_canal != 7)
                            {
                                
                                eProduto.salesChannels.Add(new CL_PlugProdutos.SalesChannels() { id = (ProductCanais)ePlugSales.p_canal,
                                    price = ePlugSales.p_preco, forSale = new CL_PlugProdutos.ForSale()
                                    {
                                        saleDateEnd = ePlugSales.p_fimpromo,
                                        saleDateStart = ePlugSales.p_iniciopromo,
                                        salePrice = ePlugSales.p_precopromo
                                    }
                                });
                            }
                            else
                            {
                                // If several channel 7 rows exist, each one replaces eAnnounce and
                                // the last one is sent. It copies description, productName and sku
                                // from eProduto, so it must run after those fields are set.
                                eAnnounce = new CL_Announcements();
                                eAnnounce.saleChannel = 7;

                                eAnnounce.announcements = new List<CL_Announcements.Announcements>();
                                eAnnounce.announcements.Add(new CL_Announcements.Announcements()
                                {
                                    description = eProduto.description,
                                    listingType = "CLASSICO",
                                    productName = eProduto.productName,
                                    sellerId = objEmpresa.parametros.p_tokenML,
                                    sku = eProduto.sku,
                                });
                            }
                        }
                    }
                    else
                    {
                        // A null channel list skips the SKU without any request or date update.
                        MessageBox.Show("ERRO: Não conseguiu buscar a canais de venda do Produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }

                    // This replaces the process-wide Json.NET defaults on every pass and affects
                    // every later JsonConvert call in the program. Because default values are
                    // dropped, the JSON omits costPrice 0, crossDockingDays 0 and warranty 0;
                    // active and stock are put back below, so false and 0 are sent too.
                    JsonConvert.DefaultSettings = () => new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        DefaultValueHandling = DefaultValueHandling.Ignore,
                    };

                    // A new client is built per SKU from the company's configured API address.
                    var client = new RestSharp.RestClient(objEmpresa.parametros.p_apiadress);
                    RestRequest request = null;

                    // A registration date whose short form reads 01/01/0001 is treated as never
                    // sent and creates the product with POST; any other date updates it with PUT
                    // at /products/{sku}.
                    if(eSku.est.est_mktcadast.ToShortDateString() == "01/01/0001")
                    {//POST
                        request = new RestRequest(@"/products", Method.POST);
                    }
                    else //PUT
                    {
                        request = new RestRequest(@"/products/" + eProduto.sku, Method.PUT);
                    }



                    request.AddHeader("Content-Type", "application/json");
                    request.AddHeader("Authorization", "Bearer " + objEmpresa.parametros.p_access);

                    // CreateDefault picks up the DefaultSettings set above, so null and
                    // default-valued properties are left out before active and stock are written
                    // back; Formatting.None gives compact JSON.
                    Newtonsoft.Json.Linq.JObject jProduto = Newtonsoft.Json.Linq.JObject.FromObject(eProduto, JsonSerializer.CreateDefault());
                    jProduto["active"] = eProduto.active;
                    jProduto["stock"] = eProduto.stock;
                    string dados = jProduto.ToString(Formatting.None);

                    request.AddParameter("application/json", dados, ParameterType.RequestBody);

                    // Quotes are doubled so est_cod can sit inside the SQL string literal; a null
                    // code becomes an empty string.
                    string estCodSql = (eSku.est.est_cod ?? "").Replace("'", "''");
                    string sSQL = "UPDATE est SET ";

                    // A first send records both the registration date and the sync date, a later
                    // send only the sync date, each as yyyy-MM-dd from the local clock. The
                    // statement is only built here and runs after the API accepts the product.
                    if(eSku.est.est_mktcadast.ToShortDateString() == "01/01/0001"){
                        sSQL += " est_mktcadast='" + DateTime.Now.ToString("yyyy-MM-dd") + "', est_mktsincroniza='" + DateTime.Now.ToString("yyyy-MM-dd") + "' WHERE est_cod='" + estCodSql + "';";
                    }
                    else
                    {
                        sSQL += " est_mktsincroniza='" + DateTime.Now.ToString("yyyy-MM-dd")+"' WHERE est_cod='" + estCodSql + "';";
                    }

                    IRestResponse response = client.Execute(request);
                    // Only 200 and 201 count as success; any other status goes to the else branch,
                    // which stops the batch.
                    if (response.StatusCode == System.Net.HttpStatusCode.OK || response.StatusCode == System.Net.HttpStatusCode.Created)
                    {
                        // The announcement is posted only after the product itself is accepted.
                        if(eAnnounce != null)//Produto do Mercado Livre
                        {
                            request = new RestRequest(@"/products/announcements", Method.POST);

                            request.AddHeader("Content-Type", "application/json");
                            request.AddHeader("Authorization", "Bearer " + objEmpresa.parametros.p_access);

                            // SerializeObject also uses the DefaultSettings set above, so null or
                            // default announcement fields are omitted.
                            dados = JsonConvert.SerializeObject(eAnnounce);

                            request.AddParameter("application/json", dados, ParameterType.RequestBody);

                            var resp = client.Execute(request);
                            if (resp.StatusCode == System.Net.HttpStatusCode.OK || 
                                resp.StatusCode == System.Net.HttpStatusCode.Created)
                            {
                                string sRet = NG_Funcoes.att(sSQL, con);
                                if (sRet != "OK")
                                {
                                    MessageBox.Show("Não foi possível atualizar a data de sincronização do produto: " + eSku.est.est_cod, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                // On announcement failure the dates are still written and the
                                // result is not checked; the loop then stops.
                                string sRet = NG_Funcoes.att(sSQL, con);
                                MessageBox.Show("Não foi possível cadastrar ou atualizar o produto no mercado livre: " + eSku.s_estcod + " - " + resp.StatusDescription + " - " + resp.Content.ToString().Trim(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                        }
                        else
                        {
                            // att returns "OK" on success; any other text only warns, and the loop
                            // goes on to the next SKU.
                            string sRet = NG_Funcoes.att(sSQL, con);
                            if (sRet != "OK")
                            {
                                MessageBox.Show("Não foi possível atualizar a data de sincronização do produto: " + eSku.est.est_cod, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        // The status description and trimmed response body are shown so the API's
                        // reason is visible before the remaining SKUs are abandoned.
                        MessageBox.Show("Não foi possível cadastrar ou atualizar o produto no marketplace: " + eSku.s_estcod + " - " + response.StatusDescription + " - " + response.Content.ToString().Trim(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }

                // Shown after the loop whether it ran to the end or stopped with break.
                MessageBox.Show("Sincronização finalizada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
