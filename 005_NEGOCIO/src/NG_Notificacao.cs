/*
 * Sends a push notification to the push messaging service over HTTP POST and saves notification
 * records through DB_Notificacao. enviaNotificacao copies five fields from the given object into a
 * fresh message, serializes it to JSON, writes it as the request body, then reads and deserializes
 * the reply. It returns "OK" on success or the full exception text on any failure. It never uses
 * the objParticip parameter.
 */
using BANCO;
using CLASSE;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace NEGOCIO
{
    public class NG_Notificacao
    {
        public static string enviaNotificacao(CL_PushNotification objNotificacao, CL_Particip objParticip)
        {
            try
            {
                string Json = "";
                //added auth string used by firebase
                var request = (HttpWebRequest)WebRequest.Create("https://fcm.googleapis.com/fcm/send");
                // POST with a JSON content type tells the service to parse the body as a JSON
                // message.
                request.Method = "POST";
                request.ContentType = "application/json";
                request.Headers.Add("Authorization", "key=YOUR_FCM_SERVER_KEY");

                // The body has to be written and the writer disposed before GetResponse is called.
                // Disposing the writer closes the request stream, and the request is only sent
                // complete after that.
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    // Only body, click_action, icon, title and the target "to" are copied. Any
                    // other field on objNotificacao is left out of the payload.
                    var mensagem = new CL_PushNotification.mensagem();
                    mensagem.notification = new CL_PushNotification();
                    mensagem.notification.body = objNotificacao.body;
                    mensagem.notification.click_action = objNotificacao.click_action;
                    mensagem.notification.icon = objNotificacao.icon;
                    mensagem.notification.title = objNotificacao.title;
                    mensagem.to = objNotificacao.to;
                    Json= JsonConvert.SerializeObject(mensagem);
                    streamWriter.Write(Json);
                }

                // When the status is not a success, GetResponse throws WebException, so HTTP
                // errors reach the catch block rather than returning normally.
                var httpResponse = (HttpWebResponse)request.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    var retorno = JsonConvert.DeserializeObject<CL_PushNotification.retorno>(streamReader.ReadToEnd());
                }
                // "OK" is returned whenever the request and the deserialization complete, whatever
                // the reply contains.
                return "OK";
            }
            catch(Exception ex)
            {
                // Callers get the whole exception text, stack trace included, instead of an
                // exception. They must compare the result to "OK" to detect failure.
                return ex.ToString();
            }
        }

        public static String gravaNotificacao(CL_PushNotification objNotificacao, String con)
        {
            // Saving applies AtribuirValorPadrao the same way as the other write methods, then
            // hands the object to DB_Notificacao.
            objNotificacao = NG_Funcoes.AtribuirValorPadrao(objNotificacao);
            return DB_Notificacao.gravaNotificacao(objNotificacao, con);
        }
    }
}
