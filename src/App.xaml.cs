/*
 * Loads the app's XAML resources, then makes an AppShell its main page.
 */
using Xamarin.Forms;

namespace Verbs_Gujarati
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            MainPage = new AppShell();
        }
    }
}
