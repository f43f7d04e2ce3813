/*
 * Image send request with phone, image, caption and delay; JsonIgnore on response stops Newtonsoft
 * from writing it, leaving it to hold only the ids returned.
 */
using Newtonsoft.Json;

namespace CLASSE.Plugzapi
{
    public class CL_PlugZapImage
    {
        public string phone { get; set; }
        public string image { get; set; }
        public string caption { get; set; }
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
