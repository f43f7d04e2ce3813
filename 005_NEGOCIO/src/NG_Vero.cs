/*
 * Posts transactions to a remote HTTPS JSON API using RestSharp and Newtonsoft.Json:
 * enviaTransacao creates a transaction, buscaTransacao queries one and excluirTranascao cancels
 * one. Each call builds a fresh RestClient, sends a JSON body with an Accept: application/json
 * header, and identifies the point of sale by objEmpresa.parametros.p_pdvtoken. Create and cancel
 * report through strings that start with or equal "OK" on success. The query returns the parsed
 * reply, or shows a message box and returns null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Threading;
using CLASSE;
using CLASSE.VERO;
using Newtonsoft.Json.Serialization;

namespace NEGOCIO
{
    public class NG_Vero
    {
        /// <summary>
        /// On success this returns "OK - " plus the transaction token from the reply. Otherwise it
        /// returns the response body or the exception text, so callers must test the prefix.
        /// </summary>
        public static string enviaTransacao(CL_Empresa objEmpresa, string pdvToken, long nota, int pedido, string cnpjPgto, double valor)
        {
            try
            {
                CL_VeroTransaction objVero = new CL_VeroTransaction();
                // The amount is sent as whole cents. For example, 19.99 * 100 is
                // 1998.9999999999998 as a double; Math.Round gives 1999, where a plain cast would
                // give 1998. InvariantCulture keeps the digits free of local formatting.
                objVero.amount = ((long)Math.Round(valor * 100)).ToString(System.Globalization.CultureInfo.InvariantCulture);
                // An invoice number takes precedence over an order number. If both are zero or
                // negative, comments stays unset.
                if (nota > 0)
                {
                    objVero.comments = "NFe: " + nota;
                }
                else if(pedido >0)
                {
                    objVero.comments = "Pedido: " + pedido;
                }
                // group receives the pdvToken argument, while the pdvToken field comes from the
                // company parameters.
                objVero.group = pdvToken;
                objVero.pdvToken = objEmpresa.parametros.p_pdvtoken;
                objVero.pdvVersion = objEmpresa.emp_versao;
                objVero.print = true;

                objVero.method = "UNDEFINED_WITH_AMOUNT";

                // Removes dots, dashes and slashes and trims the ends, so "12.345/6-7" is sent as
                // "1234567".
                objVero.merchantDocumentNumber = cnpjPgto.Replace(".", "").Replace("-", "").Replace("/", "").Trim();

                RestClient client = new RestClient("https://pdv.verostore.com.br");
                RestRequest request = new RestRequest("/apiTransactionCreate.php", Method.POST);
                request.AddHeader("Accept", "application/json");
                string jsonToSend = JsonConvert.SerializeObject(objVero);
                request.AddParameter("undefined", jsonToSend, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);
                
                // An HTTP success is not enough: the reply's error_code must also be 0 before the
                // transaction counts as accepted.
                if (response.IsSuccessful)
                {
                    objVero.retorno = JsonConvert.DeserializeObject<CL_VeroTransaction.transactionReturn>(response.Content);
                    if (objVero.retorno.error_code == 0)
                    {
                        return "OK - " + objVero.retorno.transaction_token;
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
            catch (Exception erro)
            {
                erro.ToString();
                return erro.ToString();
            }
        }

        /// <summary>
        /// Returns the reply keyed by transaction token, or null after showing an error box, so
        /// callers must check for null.
        /// </summary>
        public static Dictionary<string, CL_VeroTransaction.transactionQuery> buscaTransacao(CL_Empresa objEmpresa, CL_Movtef objMovtef)
        {
            try
            {
                RestClient client = new RestClient("https://pdv.verostore.com.br");
                // Blocks the calling thread for three seconds before the query is sent.
                Thread.Sleep(3000);

                RestRequest request = new RestRequest("/apiTransactionQuery.php", Method.POST);

                request.AddHeader("Accept", "application/json");
                string jsonToSend = JsonConvert.SerializeObject(new
                {
                    pdvToken = objEmpresa.parametros.p_pdvtoken,
                    transactionTokens = new[] { objMovtef.t_controle }
                });
                request.AddParameter("undefined", jsonToSend, ParameterType.RequestBody);

                IRestResponse response = client.Execute(request);
                if (response.IsSuccessful)
                {
                    Dictionary<string, CL_VeroTransaction.transactionQuery> objVero = JsonConvert.DeserializeObject<Dictionary<string, CL_VeroTransaction.transactionQuery>>(response.Content);

                    foreach (KeyValuePair<string, CL_VeroTransaction.transactionQuery> pair in objVero)
                    {
                        if(pair.Value.status == "Disponível" || pair.Value.status == "Em andamento")
                        {
                            break;
                        }
                        else
                        {
                            return objVero;
                        }
                    }
                    return objVero;
                }
                else
                {
                    // Failures here are shown to the user in a modal message box rather than
                    // returned as text, unlike the other two calls.
                    MessageBox.Show(response.Content.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
            catch(Exception erro)
            {
                MessageBox.Show(erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns "OK" only when the reply text contains "Cancelada (PDV)". Any other successful
        /// reply, an HTTP failure body, or the exception text is returned as it is.
        /// </summary>
        public static string excluirTranascao(CL_Empresa objEmpresa, string pp_tokenpgto)
        {
            try
            {
                var objToken = objEmpresa.parametros.p_pdvtoken;

                RestClient client = new RestClient("https://pdv.verostore.com.br");

                RestRequest request = new RestRequest("/apiTransactionCancel.php", Method.POST);
                request.AddHeader("Accept", "application/json");
                string jsonToSend = JsonConvert.SerializeObject(new
                {
                    pdvToken = objEmpresa.parametros.p_pdvtoken,
                    transactionToken = pp_tokenpgto
                });
                request.AddParameter("undefined", jsonToSend, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);

                if (response.IsSuccessful)
                {
                    if(response.Content.Contains("Cancelada (PDV)"))
                    {
                        return "OK";
                    }
                    else
                    {
                        return response.Content;
                    }
                }
                else
                {
                    return response.Content.ToString();
                }



            }
            catch (Exception erro)
            {
                erro.ToString();
                return erro.ToString();
            }
        }
    }
}
