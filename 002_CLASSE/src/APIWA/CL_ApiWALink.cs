/*
 * Link message: recipient and text plus title, description, thumbnail URL and source URL
 * describing the linked page.
 */
namespace CLASSE.APIWA
{
    public class CL_ApiWALink
    {
        public string to { get; set; }
        public string title { get; set; }
        public string text { get; set; }
        public string thumbnailUrl { get; set; }
        public string sourceUrl { get; set; }
        public string description { get; set; }
    }
}
