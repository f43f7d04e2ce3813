/*
 * Describes a JSON payload for deserialization with Newtonsoft.Json, where each JsonProperty
 * attribute ties a property to its JSON key by exact name. The top-level object carries a status
 * and a list of FilesExpanded entries, each with its own two status objects and timestamps.
 * Status, ApiStatus and BoxeStatus share the same code and message shape but are separate types,
 * so values cannot be assigned from one to another without copying.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CLASSE
{
    public class CL_Dominio
    {
        /// <summary>
        /// Code and message are strings, so numeric codes in the JSON must be compared as text.
        /// </summary>
        public class Status
        {
            [JsonProperty(PropertyName = "code")]
            public string code { get; set; }
            [JsonProperty(PropertyName = "message")]
            public string message { get; set; }
        }

        [JsonProperty(PropertyName = "type")]
        public string type { get; set; }
        [JsonProperty(PropertyName = "lastStatusOn")]
        public DateTime lastStatusOn { get; set; }
        [JsonProperty(PropertyName = "apiVersion")]
        public string apiVersion { get; set; }
        [JsonProperty(PropertyName = "boxeFile")]
        public bool boxeFile { get; set; }
        [JsonProperty(PropertyName = "filesExpanded")]
        public List<FilesExpanded> filesExpanded { get; set; }
        [JsonProperty(PropertyName = "id")]
        public string id { get; set; }
        [JsonProperty(PropertyName = "status")]
        public Status status { get; set; }


        public class ApiStatus
        {
            [JsonProperty(PropertyName = "code")]
            public string code { get; set; }
            [JsonProperty(PropertyName = "message")]
            public string message { get; set; }
        }

        public class BoxeStatus
        {
            [JsonProperty(PropertyName = "code")]
            public string code { get; set; }
            [JsonProperty(PropertyName = "message")]
            public string message { get; set; }
        }

        /// <summary>
        /// One entry in the list, pairing each status object with the time it was last reported.
        /// </summary>
        public class FilesExpanded
        {
            [JsonProperty(PropertyName = "lastApiStatusOn")]
            public DateTime lastApiStatusOn { get; set; }
            [JsonProperty(PropertyName = "lastBoxeStatusOn")]
            public DateTime lastBoxeStatusOn { get; set; }
            [JsonProperty(PropertyName = "apiStatus")]
            public ApiStatus apiStatus { get; set; }
            [JsonProperty(PropertyName = "boxeStatus")]
            public BoxeStatus boxeStatus { get; set; }

        }

    }
}
