// Stand-in for the phone: starts the app as a platform head does, prints the Verbs page as text and
// turns each typed line into a gesture (pick NAME, search TEXT, search, tap N).
using System;
using System.Linq;
using Verbs_Gujarati.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Verbs_Gujarati.Phone
{
    public static class Program
    {
        // Creates the app and the page that the Shell's current tab shows, as a renderer does.
        public static VerbsPage Start()
        {
            var services = new PlatformServices();
            Device.PlatformServices = services;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(services);
            var shell = (Shell)new App().MainPage;
            return (VerbsPage)((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
        }

        public static Picker Picker(VerbsPage page)
        {
            return page.FindByName<Picker>("picker");
        }

        public static SearchBar SearchBar(VerbsPage page)
        {
            return ((StackLayout)((ScrollView)page.Content).Content).Children.OfType<SearchBar>().Single();
        }

        public static ListView List(VerbsPage page)
        {
            return page.FindByName<ListView>("verbdatalist");
        }

        static void Show(VerbsPage page)
        {
            var shell = (Shell)Application.Current.MainPage;
            Console.WriteLine("== " + shell.CurrentItem.CurrentItem.Title + " ==");
            Console.WriteLine("[" + (Picker(page).SelectedItem ?? Picker(page).Title) + "]");
            var wait = page.FindByName<Label>("lpleasewait");
            if (wait.IsVisible)
            {
                Console.WriteLine(wait.Text);
            }
            var row = 0;
            foreach (ViewCell cell in List(page).TemplatedItems)
            {
                // Column 0 holds the six captions, column 1 the six values, row by row.
                var labels = ((Grid)cell.View).Children.OfType<Label>().ToList();
                var pairs = Enumerable.Range(0, 6).Select(i => labels[i].Text + ": " + labels[i + 6].Text);
                Console.WriteLine(row++ + ". " + string.Join("  ", pairs));
            }
        }

        public static void Main()
        {
            var page = Start();
            Show(page);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var space = line.IndexOf(' ');
                var gesture = space < 0 ? line : line.Substring(0, space);
                var argument = space < 0 ? "" : line.Substring(space + 1);
                if (gesture == "pick")
                {
                    Picker(page).SelectedItem = argument;
                }
                else if (gesture == "search")
                {
                    SearchBar(page).Text = argument;
                }
                else if (gesture == "tap")
                {
                    List(page).NotifyRowTapped(int.Parse(argument));
                }
                Show(page);
            }
        }
    }
}
