/*
 * Builds the Shell from its XAML and registers VerbsPage for route navigation.
 */
using Verbs_Gujarati.Views;
using Xamarin.Forms;

namespace Verbs_Gujarati
{
    public partial class AppShell : Xamarin.Forms.Shell
    {
        public AppShell()
        {
            InitializeComponent();
            // The route string is the class name, "VerbsPage", so navigation must use that exact
            // text.
            Routing.RegisterRoute(nameof(VerbsPage), typeof(VerbsPage));
        }
    }
}
