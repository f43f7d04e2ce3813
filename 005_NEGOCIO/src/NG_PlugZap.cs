/*
 * Sends messages through an HTTP messaging API whose URL carries the instance and token, with
 * p_clitokwhats sent separately in a Client-Token header. Each method fills a CLASSE.Plugzapi
 * object with fixed delay values, serializes it to JSON and posts it synchronously. Success is
 * judged only by the HTTP result. The reply is deserialized into objApi.response but never
 * inspected, so the result is "OK", "ERRO" or the text of a caught exception. No state is shared
 * between calls.
 */
using System;
using RestSharp;
using Newtonsoft.Json;
using System.Net.Http;
using CLASSE.Plugzapi;

namespace NEGOCIO
{
    public class NG_PlugZap
    {
        /// <summary>
        /// An empty e_token returns "OK" without sending anything. The check looks only at e_token;
        /// p_clitokwhats just fills the header.
        /// </summary>
        public static string enviaMsg(string msg, string p_fone, string e_token, string e_instancia, string p_clitokwhats)
        {
            try
            {
                if (e_token != "")
                {
                    var client = new RestClient("https://api.plugzapi.com.br/instances/" + e_instancia + "/token/" + e_token + "/send-text");

                    CL_PlugZap objApi = new CL_PlugZap();
                    // The digits 55 are prepended to p_fone as given: "11987654321" becomes
                    // "5511987654321".
                    objApi.phone = "55" + p_fone;
                    objApi.message = msg;
                    // delayMessage 5 and delayTyping 2 are fixed for every text request, and
                    // callers cannot change them.
                    objApi.delayMessage = 5;
                    objApi.delayTyping = 2;

                    var body = JsonConvert.SerializeObject(objApi);
                    var request = new RestRequest(Method.POST);
                    request.AddHeader("content-type", "application/json");
                    request.AddHeader("Client-Token", p_clitokwhats);
                    request.AddParameter("undefined", body, ParameterType.RequestBody);
                    IRestResponse response = client.Execute(request);

                    if (response.IsSuccessful)
                    {
                        // The parsed reply is stored but never read, so any 2xx gives "OK". If the
                        // body cannot be parsed, the exception text is returned instead of "OK".
                        objApi.response = JsonConvert.DeserializeObject<CL_PlugZap.responseSendText>(response.Content);
                        return "OK";
                    }
                    else
                    {
                        // The response body is not returned, so the caller cannot tell one failure
                        // from another.
                        return "ERRO";
                    }
                }
                else
                {
                    return "OK";
                }

            }
            catch (Exception e)
            {
                return e.ToString();
            }
        }


        /// <summary>
        /// extensao becomes the last URL path segment: "pdf" gives a URL ending in
        /// /send-document/pdf. nomeDocumento fills document and msg fills fileName. There is no
        /// empty-token check, so the request is always sent.
        /// </summary>
        public static string enviaArquivo(string msg, string p_fone, string extensao, string nomeDocumento, string e_token, string e_instancia, string p_clitokwhats)
        {
            try
            {
                var client = new RestClient("https://api.plugzapi.com.br/instances/" + e_instancia + "/token/" + e_token + "/send-document/" + extensao);


                CL_PlugZapFile objApi = new CL_PlugZapFile();
                objApi.phone = "55" + p_fone;
                objApi.document = nomeDocumento;
                objApi.delayMessage = 5;
                objApi.fileName = msg;


                var body = JsonConvert.SerializeObject(objApi);
                var request = new RestRequest(Method.POST);
                request.AddHeader("content-type", "application/json");
                request.AddHeader("Client-Token", p_clitokwhats);
                request.AddParameter("undefined", body, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);
                if (response.IsSuccessful)
                {
                    objApi.response = JsonConvert.DeserializeObject<CL_PlugZapFile.responseSendText>(response.Content);
                    return "OK";
                }
                else
                {
                    return "ERRO";
                }
            }
            catch (Exception e)
            {
                return e.ToString();
            }
        }


        /// <summary>
        /// No empty-token shortcut. imagem is sent as given, as NG_ApiWA.enviaImagem also does.
        /// </summary>
        public static string enviaImagem(string msg, string p_fone, string imagem, string e_token, string e_instancia, string p_clitokwhats)
        {
            try
            {
                var client = new RestClient("https://api.plugzapi.com.br/instances/"+ e_instancia + "/token/" + e_token + "/send-image/");


                // msg is not used in the image body; only phone, image and delayMessage are set.
                CL_PlugZapImage objApi = new CL_PlugZapImage();
                objApi.phone = "55" + p_fone;
                objApi.image = imagem;
                objApi.delayMessage = 5;

                var body = JsonConvert.SerializeObject(objApi);
                var request = new RestRequest(Method.POST);
                request.AddHeader("content-type", "application/json");
                request.AddHeader("Client-Token", p_clitokwhats);
                request.AddParameter("undefined", body, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);
                if (response.IsSuccessful)
                {
                    // As in the other methods, the parsed reply is kept unread and only a parse
                    // failure changes the result.
                    objApi.response = JsonConvert.DeserializeObject<CL_PlugZapImage.responseSendText>(response.Content);
                    return "OK";
                }
                else
                {
                    return "ERRO";
                }
            }
            catch (Exception e)
            {
                return e.ToString();
            }
        }
    }
}
