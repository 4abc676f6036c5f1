/*
 * Holds the same text fields as Verbs, without the identifier and Hindi, plus a Language string.
 */
namespace Verbs_Gujarati.Models
{
    public class VerbsModel
    {
        public string Infinative { get; set; }
        public string Gujarati { get; set; }
        public string SPTP { get; set; }
        public string V2 { get; set; }
        public string V3 { get; set; }
        public string VING { get; set; }

        public string Language { get; set; }
    }
}
