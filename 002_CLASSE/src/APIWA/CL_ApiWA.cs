/*
 * Holds a text message's recipient and body for JSON serialization; the [JsonIgnore] response
 * keeps status and message out of the payload.
 */
using Newtonsoft.Json;

namespace CLASSE.APIWA
{
    public class CL_ApiWA
    {
        public string to { get; set; }
        public string text { get; set; }

        [JsonIgnore]
        public Response response { get; set; }

        public class Response
        {
            public int status { get; set; }
            public string message { get; set; }
        }
    }
}
