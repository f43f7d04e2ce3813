/*
 * Carries a file message: a recipient plus a file referenced by URL and described by MIME type,
 * name and caption.
 */
namespace CLASSE.APIWA {
        public class CL_ApiWAFile {
            public string to { get; set; }
            public string url { get; set; }
            public string mimetype { get; set; }
            public string fileName { get; set; }
                public string caption { get; set; }
        }
    }
