/*
 * Loads the verb list from a JSON file bundled in the app package, reopening and fully rereading
 * the file on each call.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Net.Http;
using Xamarin.Forms;
using Verbs_Gujarati.Models;
using Xamarin.Essentials;

namespace Verbs_Gujarati.Services
{
    public class MockDataStore
    {
        /// <summary>
        /// Name of the packaged file that GetVerbs opens.
        /// </summary>
        const string filename = "VerbsInGujaratiHindi.json";
        public MockDataStore()
        { 
        }

        public async Task<List<Verbs>> GetVerbs()
        {
            using (var stream = await FileSystem.OpenAppPackageFileAsync(filename))
            {
                using (var reader = new System.IO.StreamReader(stream))
                {
                    // Reads the whole stream into one string before deserializing; a JSON null
                    // yields null, not an empty list.
                    return JsonConvert.DeserializeObject<List<Verbs>>(reader.ReadToEnd());
                }
            }
        }
    }
}
