/*
 * Shape of one verb entry read from JSON, with a nested identifier and plain text fields.
 */
using Newtonsoft.Json;

namespace Verbs_Gujarati.Models
{
    public class Verbs
    {
        /// <summary>
        /// Filled from the entry's "_id" key, which must be an object carrying "$oid".
        /// </summary>
        public Id _id { get; set; }
        public string Infinative { get; set; }
        public string Hindi { get; set; }
        public string Gujarati { get; set; }
        public string SPTP { get; set; }
        public string V2 { get; set; }
        public string V3 { get; set; }
        public string VING { get; set; }
    }
}
