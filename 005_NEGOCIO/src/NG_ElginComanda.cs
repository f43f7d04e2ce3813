/*
 * Sends a payment request for an invoice to a remote payment API, queries its state later, and
 * reverses it, all over REST with JSON bodies and a bearer token. enviaTransacao builds the
 * request from the invoice, the terminal and the payment method. It returns a string that starts
 * with "OK - " and the remote id only when the reply status is 0. buscaTransacao and
 * estornaTransacao take a CL_Movtef whose t_controle holds that id. These two return a
 * transactionReturn where status 999 marks a local or HTTP failure. All three parse replies with
 * IntNullToZeroConverter, so JSON nulls in integer fields become 0.
 */
using BANCO;
using CLASSE;
using Newtonsoft.Json;
using Newtonsoft.Json.Schema;
using RestSharp;
using System;
using System.Net;

namespace NEGOCIO
{
    public class NG_ElginComanda
    {
        /// <summary>
        /// Returns "OK - {id}" on success, otherwise the raw response body or the exception text,
        /// so callers must test for the "OK - " prefix rather than for an exception.
        /// </summary>
        public static string enviaTransacao(CL_Empresa objEmpresa, CL_PdvPos objPdvPos, CL_Movnf objMovnf, string nome, string cgc, string hora, CL_FormaPgto objPgto)
        {
            try
            {
                CL_ElginComanda objComw = new CL_ElginComanda();
                // Order code joins number and series with a dash, e.g. nota 123 and serie "1" give
                // "123-1".
                objComw.codigoDoPedido = objMovnf.nf_nota.ToString() + "-" + objMovnf.nf_serie;
                objComw.dataTransacao = System.DateTime.UtcNow;
                objComw.descricao = "Nota:" + objMovnf.nf_nota.ToString() + " - Série: " + objMovnf.nf_serie;
                objComw.destino = objPdvPos.p_codigo;
                // The caller's hora string is passed through unchanged as the origin identifier;
                // estornaTransacao later sends t_hora without colons as the transaction
                // identifier.
                objComw.identificadorOrigem = hora;
                // Maps f_codsefaz to the remote modality: 4 gives modality 1, 3 gives modality 2,
                // and any other code gives modality 3; only the modality 2 branch sets parcelas.
                if (objPgto.f_codsefaz == 4)
                {
                    objComw.modalidadeTransacao = 1;
                    objComw.tipoFinanciamento = 1;
                }
                else if (objPgto.f_codsefaz == 3)
                {
                    objComw.modalidadeTransacao = 2;
                    // More than one installment selects financing type 2; one or fewer keeps type
                    // 1, e.g. f_nrparcela 3 gives type 2 with parcelas 3.
                    if (objPgto.f_nrparcela > 1)
                    {
                        objComw.tipoFinanciamento = 2;
                    }
                    else
                    {
                        objComw.tipoFinanciamento = 1;
                    }
                    objComw.parcelas = objPgto.f_nrparcela;
                }
                else
                {
                    objComw.modalidadeTransacao = 3;
                    objComw.tipoFinanciamento = 1;
                }
                objComw.moeda = 0;
                objComw.prioridade = 0;
                objComw.tipoDestino = 0;
                // Amount is sent as an integer count of hundredths, e.g. 12.34 becomes 1234;
                // Convert.ToInt32 rounds rather than truncates, and an out-of-range total throws
                // and ends in the catch.
                objComw.valor = Convert.ToInt32(objPgto.f_vlrtot * 100);
                objComw.complemento = new CL_ElginComanda.Complemento();
                // A missing buyer name falls back to a generic consumer label, while a missing
                // document is sent as an empty string.
                if (string.IsNullOrEmpty(nome))
                {
                    objComw.complemento.nome = "CONSUMIDORES DIVERSOS";
                }
                else
                {
                    objComw.complemento.nome = nome;

                }
                if (string.IsNullOrEmpty(cgc))
                {
                    objComw.complemento.documento = "";
                }
                else
                {
                    objComw.complemento.documento = cgc;
                }
                var restClient = new RestClient("https://hml-elginpay-cap-core-gsfsbndphncyamdz.brazilsouth-01.azurewebsites.net");

                var request = new RestRequest("/api/v1/pagamento", Method.POST);
                request.AddHeader("Content-Type", "application/json");
                string tok = "<ELGIN_API_TOKEN>";
                request.AddHeader("Authorization", "Bearer " + tok);
                // The serialized object goes out as the raw request body, matching the JSON
                // Content-Type header set above.
                string requestPayload = JsonConvert.SerializeObject(objComw);
                request.AddParameter("undefined", requestPayload, ParameterType.RequestBody);
                IRestResponse response = restClient.Execute(request);

                if (response.IsSuccessful)
                {
                    var jsonDeserializationSettings = new JsonSerializerSettings()
                    {
                        NullValueHandling = NullValueHandling.Include,
                    };
                    jsonDeserializationSettings.Converters.Add(new IntNullToZeroConverter());
                    // If the body deserializes to null, the status check below throws and the
                    // catch returns the exception text.
                    objComw.retorno = JsonConvert.DeserializeObject<CL_ElginComanda.transactionReturn>(response.Content, jsonDeserializationSettings);
                    // A successful HTTP reply with a non-zero status still counts as a failure and
                    // hands back the raw body.
                    if (objComw.retorno.status == 0)
                    {
                        return "OK - " + objComw.retorno.id;
                    }
                    else
                    {
                        return response.Content.ToString();
                    }
                }
                else
                {
                    return response.Content.ToString();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return ex.ToString();
            }
        }

        /// <summary>
        /// Always returns an object and never throws; status 999 with the error text in mensagem
        /// stands for an HTTP or local failure.
        /// </summary>
        public static CL_ElginComanda.transactionReturn buscaTransacao(CL_Empresa objEmpresa, CL_Movtef objMovtef)
        {
            CL_ElginComanda.transactionReturn objRetw = new CL_ElginComanda.transactionReturn();
            try
            {
                // Blocks the calling thread for three seconds before every query, so each call
                // takes at least that long.
                System.Threading.Thread.Sleep(3000);
                var restClient = new RestClient("https://hml-elginpay-cap-core-gsfsbndphncyamdz.brazilsouth-01.azurewebsites.net");

                var request = new RestRequest("/api/v1/pagamento", Method.GET);
                string tok = "<ELGIN_API_TOKEN>";
                request.AddHeader("Authorization", "Bearer " + tok);
                // The id query parameter is the remote transaction id stored in t_controle.
                request.AddQueryParameter("id", objMovtef.t_controle);
                IRestResponse response = restClient.Execute(request);

                if (response.IsSuccessful)
                {
                    var jsonDeserializationSettings = new JsonSerializerSettings()
                    {
                        NullValueHandling = NullValueHandling.Include,
                    };
                    jsonDeserializationSettings.Converters.Add(new IntNullToZeroConverter());
                    // On HTTP success the parsed reply is returned whatever its status, unlike the
                    // refund call, which filters on status.
                    objRetw = JsonConvert.DeserializeObject<CL_ElginComanda.transactionReturn>(response.Content, jsonDeserializationSettings);
                    return objRetw;
                }
                else
                {
                    objRetw.status = 999;
                    objRetw.mensagem = response.Content.ToString();
                    return objRetw;
                }
            }
            catch (Exception ex)
            {
                objRetw.status = 999;
                objRetw.mensagem = ex.ToString();
                return objRetw;
            }
        }

        /// <summary>
        /// Asks the remote side to reverse the transaction identified by t_controle; statuses 0 and
        /// 1 are passed back, and anything else becomes 999 with the raw body.
        /// </summary>
        public static CL_ElginComanda.transactionReturn estornaTransacao(CL_Empresa objEmpresa, CL_Movtef objMovTef)
        {
            CL_ElginComanda.transactionReturn objRetw = new CL_ElginComanda.transactionReturn();
            try
            {
                // Strips colons from the stored time, e.g. "14:05:09" becomes "140509".
                string hora = objMovTef.t_hora.Replace(":", "");
                var objRefundw = new
                {
                    identificadorTransacao = hora,
                    dataTransacao = objMovTef.t_dttrans.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ"),
                    id = objMovTef.t_controle,
                };

                var jsonDeserializationSettings = new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Include,
                };
                jsonDeserializationSettings.Converters.Add(new IntNullToZeroConverter());
                var restClient = new RestClient("https://hml-elginpay-cap-core-gsfsbndphncyamdz.brazilsouth-01.azurewebsites.net");

                var request = new RestRequest("/api/v1/pagamento/estornar", Method.POST);
                request.AddHeader("Content-Type", "application/json");
                string tok = "<ELGIN_API_TOKEN>";
                request.AddHeader("Authorization", "Bearer " + tok);
                string requestPayload = JsonConvert.SerializeObject(objRefundw);
                request.AddParameter("undefined", requestPayload, ParameterType.RequestBody);
                IRestResponse response = restClient.Execute(request);
                if (response.IsSuccessful)
                {

                    objRetw = JsonConvert.DeserializeObject<CL_ElginComanda.transactionReturn>(response.Content, jsonDeserializationSettings);
                    if (objRetw.status == 0 || objRetw.status == 1)
                    {
                        return objRetw;
                    }
                    else
                    {
                        objRetw.status = 999;
                        objRetw.mensagem = response.Content.ToString();
                        return objRetw;
                    }
                }
                else
                {
                    objRetw.status = 999;
                    objRetw.mensagem = response.Content.ToString();
                    return objRetw;
                }

            }
            catch (Exception ex)
            {
                objRetw.status = 999;
                objRetw.mensagem = ex.ToString();
                return objRetw;
            }
        }

        /// <summary>
        /// Integer JSON values are read through Convert.ToInt32, so numeric or numeric-string
        /// tokens convert and null becomes 0 instead of failing deserialization.
        /// </summary>
        public class IntNullToZeroConverter : JsonConverter<int>
        {
            public override int ReadJson(JsonReader reader, Type objectType, int existingValue, bool hasExistingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(reader.Value);
                }
            }

            /// <summary>
            /// Writing is unchanged, so serialized integers keep their value.
            /// </summary>
            public override void WriteJson(JsonWriter writer, int value, JsonSerializer serializer)
            {
                writer.WriteValue(value);
            }
        }
    }
}
