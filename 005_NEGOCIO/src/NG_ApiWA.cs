/*
 * Sends messages through an HTTP messaging API with RestSharp. Each static method builds a URL
 * from the client token, fills a request object from CLASSE.APIWA, serializes it to JSON with
 * Newtonsoft and posts it synchronously. The outcome comes back as a string rather than an
 * exception: "OK" on success, otherwise the service's message, the raw response body, "ERRO" or
 * the exception text. Callers must therefore compare the result with "OK". The methods share no
 * state, and every call creates its own client and request.
 */
using System;
using RestSharp;
using Newtonsoft.Json;
using System.Net.Http;
using CLASSE.APIWA;

namespace NEGOCIO
{
    public class NG_ApiWA
    {
        /// <summary>
        /// An empty token skips the request and still returns "OK", so a client with no token gets
        /// a silent success. Only enviaMsg has this shortcut.
        /// </summary>
        public static string enviaMsg(string msg, string fone, string p_clitokwhats)
        {
            try
            {
               
                if (p_clitokwhats != "") { 
                    var client = new RestClient("https://us.api-wa.me/"+ p_clitokwhats + "/message/text");  

                    CL_ApiWA objApi = new CL_ApiWA();
                    // The digits 55 are prepended to the phone as given, without trimming or
                    // checks: fone "11987654321" is sent as to "5511987654321".
                    objApi.to = "55" + fone;
                    objApi.text = msg;

                    var body = JsonConvert.SerializeObject(objApi);
                    var request = new RestRequest(Method.POST);
                    request.AddHeader("content-type", "application/json");
                    request.AddParameter("undefined", body, ParameterType.RequestBody);
                    // Execute is synchronous and blocks the calling thread until the call
                    // completes.
                    IRestResponse response = client.Execute(request);

                    // IsSuccessful covers only the HTTP exchange. The JSON body carries its own
                    // status, which is checked separately below.
                    if (response.IsSuccessful)
                    {
                        // If the body cannot be read as a Response, the error is thrown here and
                        // the catch returns its text instead of "OK".
                        objApi.response = JsonConvert.DeserializeObject<CL_ApiWA.Response>(response.Content);
                        if (objApi.response.status == 200)
                        {
                            return "OK";
                        }
                        else
                        {
                            // The service's own message is returned as is, so any result other
                            // than "OK" is error text for the caller to show or log.
                            return objApi.response.message;
                        }
                    }
                    else
                    {
                        // When the HTTP exchange is not successful, the raw response body is
                        // returned unparsed.
                        return response.Content;
                    }
                } else
                {
                    return "OK";
                }

               
                
            }
            catch (Exception e)
            {
                // ToString gives the exception type, message and stack trace, not just the
                // message.
                return e.ToString();
            }
        }


        /// <summary>
        /// There is no empty-token check, so the request is always sent. Success is judged on HTTP
        /// alone: the body is never parsed, a 2xx reply returns "OK" whatever it contains, and any
        /// other reply returns "ERRO" without the body.
        /// </summary>
        public static string enviaArquivo(string msg, string p_fone, string extensao, string nomeDocumento, string p_clitokwhats)
        {
            try
            {
                var client = new RestClient("https://us.api-wa.me/"+ p_clitokwhats + "/message/document");


                CL_ApiWAFile objApi = new CL_ApiWAFile();
                objApi.to = "55" + p_fone;
                // The parameters map to the body as follows: nomeDocumento goes to url, extensao
                // to mimetype and msg to fileName. Caption is always sent empty.
                objApi.url = nomeDocumento;
                objApi.mimetype = extensao;
                objApi.fileName = msg;
                objApi.caption = "";


                var body = JsonConvert.SerializeObject(objApi);
                var request = new RestRequest(Method.POST);
                request.AddHeader("content-type", "application/json");
                request.AddParameter("undefined", body, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);
                if (response.IsSuccessful)
                {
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
        /// Follows the same steps and result rules as enviaMsg but posts to the link route. It has
        /// no empty-token shortcut, so an empty token still sends the request.
        /// </summary>
        public static string enviaLink(string msg, string fone, string p_clitokwhats)
        {
            try
            {
                var client = new RestClient("https://us.api-wa.me/" + p_clitokwhats + "/message/link");

                CL_ApiWA objApi = new CL_ApiWA();
                objApi.to = "55" + fone;
                objApi.text = msg;

                var body = JsonConvert.SerializeObject(objApi);
                var request = new RestRequest(Method.POST);
                request.AddHeader("content-type", "application/json");
                request.AddParameter("undefined", body, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);

                if (response.IsSuccessful)
                {
                    objApi.response = JsonConvert.DeserializeObject<CL_ApiWA.Response>(response.Content);
                    if (objApi.response.status == 200)
                    {
                        return "OK";
                    }
                    else
                    {
                        return objApi.response.message;
                    }
                }
                else
                {
                    return response.Content;
                }

            }
            catch (Exception e)
            {
                return e.ToString();
            }
        }


        /// <summary>
        /// msg becomes the caption. Results are handled as in enviaLink, but the body is read into
        /// CL_ApiWAImage.Response.
        /// </summary>
        public static string enviaImagem(string msg, string p_fone, string imagem, string p_clitokwhats)
        {
            try
            {
                var client = new RestClient("https://us.api-wa.me/"+ p_clitokwhats + "/message/image");


                CL_ApiWAImage objApi = new CL_ApiWAImage();
                objApi.to = "55" + p_fone;
                objApi.caption = msg;
                // The image URL is sent exactly as given. A null imagem is sent as a null url.
                objApi.url = imagem;

                var body = JsonConvert.SerializeObject(objApi);
                var request = new RestRequest(Method.POST);
                request.AddHeader("content-type", "application/json");
                request.AddParameter("undefined", body, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);
                if (response.IsSuccessful)
                {
                    objApi.response = JsonConvert.DeserializeObject<CL_ApiWAImage.Response>(response.Content);
                    if (objApi.response.status == 200)
                    {
                        return "OK";
                    }
                    else
                    {
                        return objApi.response.message;
                    }
                }
                else
                {
                    return response.Content;
                }
            }
            catch (Exception e)
            {
                return e.ToString();
            }
        }
     }
}
