/*
 * Pushes a product and one colour/size grade of it to a remote catalogue REST API, syncing in
 * order the category, subcategory, brand, product and SKU. verificaProduto is the only public
 * method and drives the chain. Each helper builds a JSON body with Newtonsoft.Json and sends it
 * with RestSharp to the company's API address with its Basic token. On success the helper runs an
 * UPDATE through NG_Funcoes.att that sets the local situation column to 'S'. The situation value
 * picks the call: 'S' skips, while empty, 'N' or 'I' creates and any other value updates, except
 * for SKUs, which are only created.
 */
using BANCO;
using CLASSE;
using CLASSE.Hubsell;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NEGOCIO
    {
    public class NG_Hubsell
        {
        /// <summary>
        /// Syncs one composic row as a remote category. With com_codf 0 it is a top-level group,
        /// sent under com_nome with no parent; any other com_codf is a subgroup, sent with
        /// com_famil as its name and com_idpai as its parent, so the caller must set com_idpai
        /// first. Returns 'OK', the response body on an HTTP failure, an error message wrapping the
        /// att result, or the exception text.
        /// </summary>
        static string verificaGrupo(CL_Composic composic, CL_Empresa objEmpresa, string con)
            {
            string retorno;
            try
                {
                // A row already marked 'S' returns 'OK' with no HTTP call.
                if (composic.com_situac != "S")
                    {
                    string post = "";
                    Categoria categoria = new Categoria()
                        {
                        Codigo = composic.com_id,
                        Nome = composic.com_codf == 0 ? composic.com_nome : composic.com_famil.ToString(),
                        Associavel = false,
                        CategoriaPai = composic.com_codf != 0 ? composic.com_idpai.ToString() : null
                        };
                    post = JsonConvert.SerializeObject(categoria);
                    // Empty, 'N' or 'I' creates with a POST to categorias; any other value that is
                    // not 'S' updates with a PUT to categorias/{com_id}.
                    if (composic.com_situac == "" || composic.com_situac == "N" || composic.com_situac == "I")
                        {
                        // The URL is p_apiadress with the resource name appended directly, so
                        // p_apiadress has to end with the path separator.
                        var clientInsert = new RestClient(objEmpresa.parametros.p_apiadress + "categorias");
                        var requestInsert = new RestRequest(Method.POST);
                        requestInsert.AddHeader("Content-Type", "application/json");
                        // emp_token is appended after "Basic " as stored, with no encoding done
                        // here.
                        requestInsert.AddHeader("Authorization", "Basic " + objEmpresa.emp_token);
                        requestInsert.AddParameter("application/json", post, ParameterType.RequestBody);
                        IRestResponse respInsert = clientInsert.Execute(requestInsert);
                        // Creation counts both 201 Created and 200 OK as success.
                        if (respInsert.StatusCode == System.Net.HttpStatusCode.Created || respInsert.StatusCode == System.Net.HttpStatusCode.OK)
                            {
                            // The row is matched on both com_cod and com_codf, so only this group
                            // or subgroup row is marked 'S', and later calls skip it.
                            string att = NG_Funcoes.att("UPDATE composic SET com_situac='S' WHERE com_cod=" + composic.com_cod + " AND com_codf=" + composic.com_codf, con);
                            if (att == "OK")
                                {
                                retorno = "OK";
                                }
                            else
                                {
                                retorno = "Não foi possível atualizar o grupo : " + composic.com_cod + " - " + composic.com_codf + "\n Erro: " + att;
                                }
                            }
                        else
                            {
                            // The response body becomes the error text handed back to
                            // verificaProduto.
                            retorno =  respInsert.Content.ToString();
                            }
                        }
                    else
                        {
                        var clientUpdate = new RestClient(objEmpresa.parametros.p_apiadress + "categorias/" + composic.com_id);
                        var requestUpdate = new RestRequest(Method.PUT);
                        requestUpdate.AddHeader("Content-Type", "application/json");
                        requestUpdate.AddHeader("Authorization", "Basic " + objEmpresa.emp_token);
                        requestUpdate.AddParameter("application/json", post, ParameterType.RequestBody);
                        IRestResponse respUpdate = clientUpdate.Execute(requestUpdate);
                        // Unlike the create branch, a 201 reply to the update is not counted as
                        // success.
                        if (respUpdate.StatusCode == System.Net.HttpStatusCode.OK)
                            {
                            string att = NG_Funcoes.att("UPDATE composic SET com_situac='S' WHERE com_cod=" + composic.com_cod + " AND com_codf=" + composic.com_codf, con);
                            if (att == "OK")
                                {
                                retorno = "OK";
                                }
                            else
                                {
                                retorno = "Não foi possível atualizar o grupo : " + composic.com_cod + " - " + composic.com_codf + "\n Erro: " + att;
                                }
                            }
                        else
                            {
                            retorno = respUpdate.Content.ToString();
                            }
                        }
                    }
                else
                    {
                    retorno = "OK";
                    }
                }
            catch (Exception Ex)
                {
                // Any exception is returned as its full text rather than thrown, so callers simply
                // compare the result against 'OK'.
                retorno = Ex.ToString();
                }
            return retorno;
            }

        /// <summary>
        /// Syncs the product's whole chain in dependency order: the group by est_ngrupo, then the
        /// subgroup by est_ngrupo and est_nsgrup, then the brand when est_marca is nonzero, then
        /// the product, then the SKU for objProdGrade. Each step must return 'OK' before the next
        /// one runs. Returns 'OK' when all steps succeed, 'continua' when the brand row cannot be
        /// read, and 'ERRO' otherwise, showing a message box for most failures.
        /// </summary>
        public static string verificaProduto(CL_Est obj, CL_Empresa objEmpresa, CL_ProdGradeQtde objProdGrade, string con)
            {
            try
                {
                // buscaComposic takes only the group number; a null result means no group row was
                // found and ends the call with 'ERRO' after a notice.
                CL_Composic composic = new NG_Composic().buscaComposic(obj.est_ngrupo, con);
                if (composic != null)
                    {
                    string rec = verificaGrupo(composic, objEmpresa, con);
                    if (rec == "OK")
                        {
                        // The group's remote id is saved before composic is overwritten by the
                        // subgroup lookup, because the subgroup needs it as its parent.
                        int com_id = composic.com_id;
                        composic = new NG_Composic().buscaComposicf(obj.est_ngrupo, obj.est_nsgrup, con);
                        if (composic != null)
                            {
                            // verificaGrupo reads com_idpai only when com_codf is nonzero, so it
                            // must be set before the call; for example, a group with com_id 7
                            // makes the subgroup post CategoriaPai "7".
                            composic.com_idpai = com_id;
                            // A failed subgroup stops the product from being sent.
                            rec = verificaGrupo(composic, objEmpresa, con);
                            if (rec != "OK")
                                {
                                MessageBox.Show("Não foi possível cadastrar/alterar dados do sub grupo do produto: " + obj.est_cod + " - " + obj.est_nome + "\n" + rec, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return "ERRO";
                                }
                            // enviaProduto reads obj.composic.com_id as the product's category, so
                            // the subgroup is attached here, before the product is sent.
                            obj.composic = composic;
                            // A brand code of 0 skips the brand step, and enviaProduto then sends
                            // CodigoMarca as null.
                            if (obj.est_marca != 0)
                                {
                                CL_ComlMarca clMarca = new NG_ComlMarca().buscaMarca(obj.est_marca.ToString(), 1, con);
                                if (clMarca != null)
                                    {
                                    rec = verificaMarca(clMarca, objEmpresa, con);
                                    if (rec != "OK")
                                        {
                                        // The brand's error text is not shown here; only 'ERRO'
                                        // reaches the caller.
                                        return "ERRO";
                                        }
                                    }
                                else
                                    {
                                    MessageBox.Show("Não foi possível buscar os dados da marca do produto: " + obj.est_cod + " - " + obj.est_nome, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // A missing brand row returns 'continua' rather than 'ERRO',
                                    // and neither the product nor the SKU is sent in this call.
                                    return "continua";
                                    }
                                }
                            // The product must exist remotely before its SKU, because enviaSku
                            // posts to produtos/{est_cod}/skus.
                            rec = enviaProduto(obj, objEmpresa, con);
                            if (rec == "OK")
                                {
                                rec = enviaSku(obj, objProdGrade, objEmpresa, con);
                                if (rec == "OK")
                                    {
                                    return "OK";
                                    }
                                else
                                    {
                                    // enviaSku's error text is not displayed; the caller receives
                                    // only 'ERRO'.
                                    return "ERRO";
                                    }
                                }
                            else
                                {
                                MessageBox.Show("Não foi possível cadastrar/alterar dados do produto: " + obj.est_cod + " - " + obj.est_nome + "\n" + rec, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return "ERRO";
                                }
                            }
                        else
                            {
                            MessageBox.Show("Não foi possível buscar os dados do sub grupo do produto: " + obj.est_cod + " - " + obj.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return "ERRO";
                            }
                        }
                    else
                        {
                        // An empty rec, as when the API fails with an empty body, returns 'ERRO'
                        // without any message box.
                        if (rec != "")
                            {
                            MessageBox.Show("Não foi possível cadastrar/alterar dados do grupo do produto: " + obj.est_cod + " - " + obj.est_nome + "\n" + rec, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return "ERRO";
                            }
                        else
                            {
                            return "ERRO";
                            }

                        }
                    }
                else
                    {
                    MessageBox.Show("Não foi possível buscar os dados do grupo do produto: " + obj.est_cod + " - " + obj.est_nome, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return "ERRO";
                    }
                }
            catch (Exception ex)
                {
                // Only exceptions thrown by the lookups in this method reach this handler, because
                // the helpers already turn their own exceptions into text, which the message boxes
                // above display.
                MessageBox.Show(ex.ToString(), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "ERRO";
                }
            }

        /// <summary>
        /// Builds and sends one SKU for a colour/size grade of the product, then marks that
        /// prod_grade_qtde row by q_id. Only a q_situac of empty, 'N' or 'I' is sent, by POST; any
        /// other value, 'S' included, returns 'OK' without sending, so an existing SKU is never
        /// updated here. Returns 'OK', the response body, the att error message, or the exception
        /// text.
        /// </summary>
        static string enviaSku(CL_Est obj, CL_ProdGradeQtde objProdGrade, CL_Empresa objEmpresa, string con)
            {
            try
                {
                // The SKU code joins the product code, colour and size with underscores, e.g.
                // est_cod "A10", q_cor 3 and q_tamanho 2 give "A10_3_2"; the same string ends the
                // url field.
                string codigo = obj.est_cod + "_" + objProdGrade.q_cor + "_" + objProdGrade.q_tamanho;
                // Dimensions are copied as they are, except weight, which is multiplied by 1000
                // and rounded to an int by Convert.ToInt32 (1.25 becomes 1250, 0.0004 becomes 0);
                // iva and the stock figures are literal values, not read from the grade.
                Sku sku = new Sku()
                    {
                    nome = obj.est_nome,
                    nomeReduzido = obj.est_nome,
                    nomeReduzidoBw2 = obj.est_nome,
                    codigo = codigo,
                    modelo = obj.est_modelonome,
                    ean = obj.est_ean,
                    iva = 0,
                    codigoErp = obj.est_cod,
                    url = "http://produto.fornecedor.com.br/" + codigo,
                    foraDeLinha = false,
                    estoque = 10,
                    estoqueMinimo = 1,
                    dimensoes = new Sku.Dimensoes()
                        {
                        altura = obj.est_altura,
                        comprimento = obj.est_compr,
                        largura = obj.est_largura,
                        peso = Convert.ToInt32(obj.est_peso * 1000)
                        }
                    };
                // Each non-empty photo adds one image whose ordem equals its slot, with the same
                // URL for every size; the list is created on first use, so with no photos imagens
                // stays null.
                if (objProdGrade.q_foto1 != "")
                    {
                    sku.imagens = new List<Sku.Imagens>();
                    sku.imagens.Add(new Sku.Imagens()
                        {
                        maior = objProdGrade.q_foto1,
                        menor = objProdGrade.q_foto1,
                        ordem = 1,
                        zoom = objProdGrade.q_foto1
                        });
                    }
                // The slots are checked independently, so an empty slot 1 with a filled slot 3
                // gives a single image with ordem 3.
                if (objProdGrade.q_foto2 != "")
                    {
                    if (sku.imagens == null)
                        {
                        sku.imagens = new List<Sku.Imagens>();
                        }
                    sku.imagens.Add(new Sku.Imagens()
                        {
                        maior = objProdGrade.q_foto2,
                        menor = objProdGrade.q_foto2,
                        ordem = 2,
                        zoom = objProdGrade.q_foto2
                        });
                    }
                if (objProdGrade.q_foto3 != "")
                    {
                    if (sku.imagens == null)
                        {
                        sku.imagens = new List<Sku.Imagens>();
                        }
                    sku.imagens.Add(new Sku.Imagens()
                        {
                        maior = objProdGrade.q_foto3,
                        menor = objProdGrade.q_foto3,
                        ordem = 3,
                        zoom = objProdGrade.q_foto3
                        });
                    }
                if (objProdGrade.q_foto4 != "")
                    {
                    if (sku.imagens == null)
                        {
                        sku.imagens = new List<Sku.Imagens>();
                        }
                    sku.imagens.Add(new Sku.Imagens()
                        {
                        maior = objProdGrade.q_foto4,
                        menor = objProdGrade.q_foto4,
                        ordem = 4,
                        zoom = objProdGrade.q_foto4
                        });
                    }
                // The technical-specifications group, holding one description attribute, is added
                // only when est_obs is non-empty.
                if (obj.est_obs != "")
                    {
                    sku.grupos = new Sku.Grupos();
                    sku.grupos.nome = "Especificações Técnicas";
                    sku.grupos.atributos = new List<Sku.Grupos.Atributos>();
                    sku.grupos.atributos.Add(new Sku.Grupos.Atributos()
                        {
                        nome = "Descrição",
                        valor = obj.est_obs
                        });
                    }
                // The colour and size variations are always added, even when their names are
                // empty.
                sku.variacoes = new List<Sku.Variacoes>();
                sku.variacoes.Add(new Sku.Variacoes()
                    {
                    nome = "Cor",
                    valor = objProdGrade.q_nomecor
                    });
                sku.variacoes.Add(new Sku.Variacoes()
                    {
                    nome = "Tamanho",
                    valor = objProdGrade.q_nometamanh
                    });

                // The body is serialized before the situation check, so it is built even when
                // nothing is sent.
                var jsonSku = JsonConvert.SerializeObject(sku);
                if (objProdGrade.q_situac == "" || objProdGrade.q_situac == "N" || objProdGrade.q_situac == "I")
                    {
                    var clientSku = new RestClient(objEmpresa.parametros.p_apiadress + "produtos/" + obj.est_cod + "/skus");

                    var requestSku = new RestRequest(Method.POST);
                    requestSku.AddHeader("Content-Type", "application/json");
                    requestSku.AddHeader("Authorization", "Basic " + objEmpresa.emp_token);
                    requestSku.AddParameter("application/json", jsonSku, ParameterType.RequestBody);
                    IRestResponse respInsert = clientSku.Execute(requestSku);
                    if (respInsert.StatusCode == System.Net.HttpStatusCode.Created || respInsert.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                        // Only this grade row is marked 'S', by q_id; other grades of the same
                        // product keep their own state.
                        string att = NG_Funcoes.att("UPDATE prod_grade_qtde SET q_situac='S' WHERE q_id=" + objProdGrade.q_id, con);
                        if (att == "OK")
                            {
                            return "OK";
                            }
                        else
                            {
                            return "Não foi possível atualizar o produto : " + obj.est_cod + "\n Erro: " + att;
                            }
                        }
                    else
                        {
                        return respInsert.Content.ToString();
                        }
                    }
                else
                    {
                    return "OK";
                    }
                }
            catch (Exception ex)
                {
                return ex.ToString();
                }
            }

        /// <summary>
        /// Syncs a brand row in the same way as verificaGrupo: 'S' skips, while empty, 'N' or 'I'
        /// POSTs to marcas and any other value PUTs to marcas/{ma_codigo}, where only 200 counts as
        /// success. The brand code is sent as a string, and success marks coml_marca by ma_codigo.
        /// </summary>
        static string verificaMarca(CL_ComlMarca objMarca, CL_Empresa objEmpresa, string con)
            {
            string retorno;
            try
                {
                if (objMarca.ma_situac != "S")
                    {
                    string post = "";
                    Marca marca = new Marca()
                        {
                        codigo = objMarca.ma_codigo.ToString(),
                        nome = objMarca.ma_nome
                        };
                    post = JsonConvert.SerializeObject(marca);
                    if (objMarca.ma_situac == "" || objMarca.ma_situac == "N" || objMarca.ma_situac == "I")
                        {
                        var clientInsert = new RestClient(objEmpresa.parametros.p_apiadress + "marcas");
                        var requestInsert = new RestRequest(Method.POST);
                        requestInsert.AddHeader("Content-Type", "application/json");
                        requestInsert.AddHeader("Authorization", "Basic " + objEmpresa.emp_token);
                        requestInsert.AddParameter("application/json", post, ParameterType.RequestBody);
                        IRestResponse respInsert = clientInsert.Execute(requestInsert);
                        if (respInsert.StatusCode == System.Net.HttpStatusCode.Created || respInsert.StatusCode == System.Net.HttpStatusCode.OK)
                            {
                            string att = NG_Funcoes.att("UPDATE coml_marca SET ma_situac='S' WHERE ma_codigo=" + objMarca.ma_codigo, con);
                            if (att == "OK")
                                {
                                retorno = "OK";
                                }
                            else
                                {
                                retorno = "Não foi possível atualizar a marca : " + objMarca.ma_codigo + "\n Erro: " + att;
                                }
                            }
                        else
                            {
                            retorno = respInsert.Content.ToString();
                            }
                        }
                    else
                        {
                        // The update addresses the brand by its local code, the same value sent as
                        // codigo when it was created.
                        var clientUpdate = new RestClient(objEmpresa.parametros.p_apiadress + "marcas/" + objMarca.ma_codigo);
                        var requestUpdate = new RestRequest(Method.PUT);
                        requestUpdate.AddHeader("Content-Type", "application/json");
                        requestUpdate.AddHeader("Authorization", "Basic " + objEmpresa.emp_token);
                        requestUpdate.AddParameter("application/json", post, ParameterType.RequestBody);
                        IRestResponse respUpdate = clientUpdate.Execute(requestUpdate);
                        if (respUpdate.StatusCode == System.Net.HttpStatusCode.OK)
                            {
                            string att = NG_Funcoes.att("UPDATE coml_marca SET ma_situac='S' WHERE ma_codigo=" + objMarca.ma_codigo, con);
                            if (att == "OK")
                                {
                                retorno = "OK";
                                }
                            else
                                {
                                retorno = "Não foi possível atualizar a marca : " + objMarca.ma_codigo + "\n Erro: " + att;
                                }
                            }
                        else
                            {
                            retorno = respUpdate.Content.ToString();
                            }
                        }
                    }
                else
                    {
                    retorno = "OK";
                    }
                }
            catch (Exception Ex)
                {
                retorno = Ex.ToString();
                }
            return retorno;
            }

        /// <summary>
        /// Sends the product record itself, keyed remotely by est_cod, under the category held in
        /// obj.composic. 'S' skips, while empty, 'N' or 'I' POSTs to produtos and any other value
        /// PUTs to produtos/{est_cod}; both 200 and 201 count as success for either call. On
        /// success the est row is marked 'S'.
        /// </summary>
        static string enviaProduto(CL_Est obj, CL_Empresa objEmpresa, string con)
            {
            string retorno;
            try
                {
                if (obj.est_situac != "S")
                    {
                    string post = "";
                    // Joins est_nome2, est_nome3, est_nome4 and est_obs with spaces and trims the
                    // ends; when all are empty the result is "" and est_nome is used instead. Only
                    // est_nome3 "Azul" gives "Azul", but est_nome2 "A" with est_nome4 "B" gives "A
                    // B" with two inner spaces.
                    string complemento = (obj.est_nome2 + " " + obj.est_nome3 + " " + obj.est_nome4 + " " + obj.est_obs).Trim();
                    if (complemento == "")
                        {
                        complemento = obj.est_nome;
                        }
                    // CodigoMarca is the same code string the brand uses as its remote codigo, or
                    // null when est_marca is 0. CodigoCategoria is the subgroup id set by
                    // verificaProduto, and a null composic throws into the catch below.
                    Produto produto = new Produto()
                        {
                        Codigo = obj.est_cod,
                        Nome = obj.est_nome,
                        NomeReduzido = obj.est_nome,
                        Descricao = complemento,
                        CodigoMarca = obj.est_marca != 0 ? obj.est_marca.ToString() : null,
                        CodigoCategoria = obj.composic.com_id.ToString(),
                        Custo = 0,
                        Genero = null
                        };
                    post = JsonConvert.SerializeObject(produto);
                    if (obj.est_situac == "" || obj.est_situac == "N" || obj.est_situac == "I")
                        {
                        var clientInsert = new RestClient(objEmpresa.parametros.p_apiadress + "produtos");
                        var requestInsert = new RestRequest(Method.POST);
                        requestInsert.AddHeader("Content-Type", "application/json");
                        requestInsert.AddHeader("Authorization", "Basic " + objEmpresa.emp_token);
                        requestInsert.AddParameter("application/json", post, ParameterType.RequestBody);
                        IRestResponse respInsert = clientInsert.Execute(requestInsert);
                        if (respInsert.StatusCode == System.Net.HttpStatusCode.Created || respInsert.StatusCode == System.Net.HttpStatusCode.OK)
                            {
                            // est_cod is text, so it is quoted with any single quote doubled, e.g.
                            // D'X becomes 'D''X'; a null code becomes ''.
                            string att = NG_Funcoes.att("UPDATE est SET est_situac='S' WHERE est_cod='" + (obj.est_cod ?? "").Replace("'", "''") + "'", con);
                            if (att == "OK")
                                {
                                retorno = "OK";
                                }
                            else
                                {
                                retorno = "Não foi possível atualizar o produto : " + obj.est_cod + "\n Erro: " + att;
                                }
                            }
                        else
                            {
                            retorno = respInsert.Content.ToString();
                            }
                        }
                    else
                        {
                        var clientUpdate = new RestClient(objEmpresa.parametros.p_apiadress + "produtos/" + obj.est_cod);
                        var requestUpdate = new RestRequest(Method.PUT);
                        requestUpdate.AddHeader("Content-Type", "application/json");
                        requestUpdate.AddHeader("Authorization", "Basic " + objEmpresa.emp_token);
                        requestUpdate.AddParameter("application/json", post, ParameterType.RequestBody);
                        IRestResponse respUpdate = clientUpdate.Execute(requestUpdate);
                        if (respUpdate.StatusCode == System.Net.HttpStatusCode.Created || respUpdate.StatusCode == System.Net.HttpStatusCode.OK)
                            {
                            string att = NG_Funcoes.att("UPDATE est SET est_situac='S' WHERE est_cod='" + (obj.est_cod ?? "").Replace("'", "''") + "'", con);
                            if (att == "OK")
                                {
                                retorno = "OK";
                                }
                            else
                                {
                                retorno = "Não foi possível atualizar o produto : " + obj.est_cod + "\n Erro: " + att;
                                }
                            }
                        else
                            {
                            retorno = respUpdate.Content.ToString();
                            }
                        }
                    }
                else
                    {
                    retorno = "OK";
                    }
                }
            catch (Exception Ex)
                {
                retorno = Ex.ToString();
                }
            return retorno;
            }
        }
    }
