using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Verbs_Gujarati.Models;
using Verbs_Gujarati.Phone;
using Verbs_Gujarati.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Verbs_Gujarati.Tests
{
    // One class, so the tests run one after another: the app and the saved "token" are shared.
    public class VerbsPageTests
    {
        /// <summary>
        /// A null ItemsSource casts to null, and ToList then throws ArgumentNullException, so this
        /// helper needs a loaded list.
        /// </summary>
        static List<VerbsModel> Rows(VerbsPage page)
        {
            return ((IEnumerable<VerbsModel>)Program.List(page).ItemsSource).ToList();
        }

        [Fact]
        public void StartFillsTheListInTheSavedLanguage()
        {
            var token = Path.Combine(AppContext.BaseDirectory, "SecureStorage", "token");
            Directory.CreateDirectory(Path.GetDirectoryName(token));
            File.WriteAllText(token, "Hindi");
            var rows = Rows(Program.Start());

            Assert.Equal(10, rows.Count);
            Assert.Equal("जाना", rows[0].Gujarati);
            Assert.All(rows, row => Assert.Equal("Hindi", row.Language));

            // A store that can't be read, here held by another, leaves the list empty instead of crashing.
            using (File.Open(token, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                // ItemsSource is read directly because Rows would throw on the null it is expected
                // to be.
                Assert.Null(Program.List(Program.Start()).ItemsSource);
            }
        }

        [Fact]
        public async Task PickingALanguageFillsTheListAndSavesIt()
        {
            // Saving Hindi first makes picking Gujarati a real change, so both the reload and the
            // overwrite of the token are checked.
            await SecureStorage.SetAsync("token", "Hindi");
            var page = Program.Start();
            Program.Picker(page).SelectedItem = "Gujarati";
            var rows = Rows(page);

            Assert.Equal(10, rows.Count);
            Assert.Equal("જવું", rows[0].Gujarati);
            Assert.All(rows, row => Assert.Equal("Gujarati", row.Language));
            Assert.Equal("Gujarati", await SecureStorage.GetAsync("token"));
        }

        [Fact]
        public void SearchMatchesAnyFormOrTheMeaningOnceALanguageIsLoaded()
        {
            // File.Delete does nothing when the file is missing, so Start always finds no saved
            // language here.
            File.Delete(Path.Combine(AppContext.BaseDirectory, "SecureStorage", "token"));
            var page = Program.Start();
            var search = Program.SearchBar(page);
            var wait = page.FindByName<Label>("lpleasewait");

            // With no language loaded, typing shows the wait label instead of filtering.
            search.Text = "go";
            Assert.True(wait.IsVisible);
            Assert.Equal("Please Select Language", wait.Text);

            Program.Picker(page).SelectedItem = "Gujarati";
            // Upper-case WENT still finds the past tense of go, so matching ignores case and
            // covers every form.
            search.Text = "WENT";
            Assert.Equal(new[] { "go" }, Rows(page).Select(row => row.Infinative));
            search.Text = "લખવું";
            Assert.Equal(new[] { "write" }, Rows(page).Select(row => row.Infinative));
            // Clearing the text brings back all ten rows of the loaded language.
            search.Text = "";
            Assert.Equal(10, Rows(page).Count);
        }

        [Fact]
        public async Task TappingAVerbSharesItsCard()
        {
            await SecureStorage.SetAsync("token", "Gujarati");
            var page = Program.Start();
            var output = Console.Out;
            var shared = new StringWriter();
            Console.SetOut(shared);
            Program.List(page).NotifyRowTapped(0);
            Console.SetOut(output);

            // The first line is the share title, and the rest is row 0's card: each caption, then
            // :- and its value.
            Assert.Equal("Verbs\nVerb :-go\nGujarati:-જવું\nSimple Present Tense (Verb + s or es) :-goes\n"
                + "Past Tense (V2) :-went\nPast Participle (V3) :-gone\nContinue Tense (V + Ing) :-going\n",
                shared.ToString());
        }
    }
}
