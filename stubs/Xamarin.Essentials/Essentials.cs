// Stand-in for the phone's services that the app calls through Xamarin.Essentials. The package's portable
// build throws NotImplementedInReferenceAssemblyException off a phone, and no phone runs here.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        // The app's package is its own folder, where the build copies the packaged files.
        public static Task<Stream> OpenAppPackageFileAsync(string filename)
        {
            return Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));
        }
    }

    public static class SecureStorage
    {
        // One file a key, in a folder of the app's own, so a saved value outlives the program.
        static readonly string folder = Path.Combine(AppContext.BaseDirectory, "SecureStorage");

        public static Task<string> GetAsync(string key)
        {
            var path = Path.Combine(folder, key);
            return Task.FromResult(File.Exists(path) ? File.ReadAllText(path) : null);
        }

        public static Task SetAsync(string key, string value)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, key), value);
            return Task.CompletedTask;
        }
    }

    public class ShareTextRequest
    {
        public string Text { get; set; }
        public string Title { get; set; }
    }

    public static class Share
    {
        // The share sheet: shows the title, then the text.
        public static Task RequestAsync(ShareTextRequest request)
        {
            Console.WriteLine(request.Title);
            Console.WriteLine(request.Text);
            return Task.CompletedTask;
        }
    }
}
