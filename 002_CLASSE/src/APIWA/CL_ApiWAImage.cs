/*
 * Image message referenced by URL with a caption; like the text message class, its response
 * property is [JsonIgnore], so serialization skips it.
 */
using Newtonsoft.Json;

namespace CLASSE.APIWA
{
    public class CL_ApiWAImage
    {
        public string to { get; set; }
        public string url { get; set; }
        public string caption { get; set; }

        [JsonIgnore]
        public Response response { get; set; }

        public class Response
        {
            public int status { get; set; }
            public string message { get; set; }
        }
    }
}
