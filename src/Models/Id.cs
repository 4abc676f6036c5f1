/*
 * Holds the string read from a JSON object's "$oid" key.
 */
using Newtonsoft.Json;

namespace Verbs_Gujarati.Models
{
    public class Id
    {
        [JsonProperty("$oid")]
        public string Oid { get; set; }
    }
}
