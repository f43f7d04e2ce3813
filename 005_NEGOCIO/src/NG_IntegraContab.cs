/*
 * Uploads a fiscal document's XML file to a remote accounting API and stores what the API sends
 * back. enviaXml first loads a stored web-service token and stops with a message box when the
 * token is missing or its expiry is not after the current local time. It then reads the whole file
 * into memory and posts it as a multipart batch with a bearer token and the company's integration
 * key. Only a 201 Created reply is deserialized into CL_Dominio and saved through
 * DB_IntegraContab.gravaRetorno together with the CL_Movnf and CL_Conhec objects. Failures are
 * reported by message box and nothing is returned; atualizaStatus is a separate step that forwards
 * a saved reply to the data layer.
 */
using BANCO;
using CLASSE;
using RestSharp;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;

namespace NEGOCIO
{
    public class NG_IntegraContab
    {
        /// <summary>
        /// caminho must name an existing, readable file; if it is missing, File.Open throws and the
        /// outer catch shows the exception text instead of uploading.
        /// </summary>
        public static void enviaXml(CL_Empresa objEmpresa, CL_Movnf objMovnf, CL_Conhec objConhec, string caminho, string con)
        {
            try
            {
                // ServicePointManager sets the protocol for the whole process, so later
                // connections made anywhere in the application also use TLS 1.2.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                CL_TokenWS objTokenWS = new NG_Tokens().buscaTokenWs("<TOKEN_WS_CONTABILIDADE>", "wsContabilidade");
                if (objTokenWS != null)
                {
                    if (objTokenWS.expira > DateTime.Now)
                    {
                        IRestClient client = new RestClient("https://api.onvio.com.br");
                        //---batches da HEADER
                        IRestRequest request = new RestRequest("/dominio/invoice/v3/batches", Method.POST);
                        byte[] fileBytes;
                        // The name without its extension becomes the upload part's file name, e.g.
                        // a path ending in NOTA123.xml is sent as NOTA123.
                        string fileName = Path.GetFileNameWithoutExtension(caminho);
                        using (FileStream stream = File.Open(caminho, FileMode.Open))
                        {
                            using (MemoryStream ms = new System.IO.MemoryStream())
                            {
                                stream.CopyTo(ms);
                                fileBytes = ms.ToArray();
                                stream.Close();
                                string text = Encoding.UTF8.GetString(fileBytes, 0, fileBytes.Length);
                            }
                        }

                        string boxFile = "true";
                        string url = "https://api.onvio.com.br/dominio/invoice/v3/batches";


                        var httpClient = new HttpClient();
                        httpClient.BaseAddress = new Uri(url);
                        // The bearer value comes from the token's conexao field and the
                        // integration key from the company's timporta settings.
                        httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", objTokenWS.conexao);
                        httpClient.DefaultRequestHeaders.Add("x-integration-key", objEmpresa.timporta.t_intgdomi);
                        httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("multipart/form-data"));
                        httpClient.DefaultRequestHeaders.Add("Accept", "*/*");

                        using (var formData = new MultipartFormDataContent())
                        {
                            formData.Headers.ContentType.MediaType = "multipart/form-data";
                            var fileBytesContent = new ByteArrayContent(fileBytes);
                            fileBytesContent.Headers.ContentType = new MediaTypeHeaderValue("application/xml");
                            // The XML goes in a part named file[] typed application/xml, and the
                            // next part carries a small JSON object named query.
                            formData.Add(fileBytesContent, "file[]", fileName);
                            var query = new ByteArrayContent(Encoding.ASCII.GetBytes("{\"boxe/File\": " + boxFile + "}"));
                            query.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                            formData.Add(query, "query");

                            // .Result blocks the calling thread until the reply arrives, so the
                            // method returns only after the full round trip.
                            HttpResponseMessage response = httpClient.PostAsync(url, formData).Result;

                            var content = response.Content.ReadAsStringAsync().Result;

                            int valor = Convert.ToInt32(response.StatusCode);
                            // Only 201 Created counts as success; any other code, including 200,
                            // goes to the error box with the response description.
                            if (response.StatusCode == HttpStatusCode.Created)
                            {
                                CL_Dominio objRetorno = new CL_Dominio();
                                objRetorno = Newtonsoft.Json.JsonConvert.DeserializeObject<CL_Dominio>(content);
                                // gravaRetorno signals success with the exact string "OK", and any
                                // other text is shown as the error.
                                string retorno2 = DB_IntegraContab.gravaRetorno(objMovnf, objConhec, objRetorno, con);
                                if (retorno2 != "OK")
                                {
                                    MessageBox.Show("Não foi possível gravar o retorno da integração. Erro: " + retorno2, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível enviar o XML da nota para a contabilidade. Erro: " + response.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Token da Nexoria está expirado!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar o token de integração da Nexoria com a contabilidade", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// The three objects go through NG_Funcoes.AtribuirValorPadrao, and the returned instances,
        /// not the originals, are handed to DB_IntegraContab.atualizaStatus, whose string result is
        /// returned as is.
        /// </summary>
        public static string atualizaStatus(CL_Dominio objRetorno, CL_Movnf objMovnf, CL_Conhec objConhec, string con)
        {
            objRetorno = NG_Funcoes.AtribuirValorPadrao(objRetorno);
            objMovnf = NG_Funcoes.AtribuirValorPadrao(objMovnf);
            objConhec = NG_Funcoes.AtribuirValorPadrao(objConhec);

            return DB_IntegraContab.atualizaStatus(objRetorno, objMovnf, objConhec, con);
        }
    }
}
