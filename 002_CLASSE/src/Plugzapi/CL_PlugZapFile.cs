/*
 * Document send request with phone, document, file name and delay; JsonIgnore keeps response out
 * of the Newtonsoft JSON, so it only carries the returned ids.
 */
using Newtonsoft.Json;

namespace CLASSE.Plugzapi
{
    public class CL_PlugZapFile
    {
        public string phone { get; set; }
        public string document { get; set; }
        public string fileName { get; set; }
        public int delayMessage { get; set; }
        [JsonIgnore]
        public responseSendText response { get; set; }

        public class responseSendText
        {
            public string zaapId { get; set; }
            public string messageId { get; set; }
            public string Id { get; set; }
        }
    }
}
