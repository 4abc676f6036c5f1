/*
 * Shows a searchable list of English verb forms paired with a Gujarati or Hindi translation, and
 * shares a tapped verb as text. The constructor reads a language saved under the "token" key in
 * SecureStorage and loads the verbs if one is found. Picking a language in the picker loads the
 * verbs again and saves the choice. Each load replaces dataGuj before awaiting
 * MockDataStore.GetVerbs, and the search handler filters that list into the ListView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Verbs_Gujarati.Models;
using Verbs_Gujarati.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Verbs_Gujarati.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerbsPage : ContentPage
    {
        public VerbsPage()
        {
            InitializeComponent();
            DataBindingByFirstLanguage();
        }
        /// <summary>
        /// Runs from the constructor without being awaited, so the page appears first and the list
        /// fills in later. With no saved language the list stays empty until the picker is used.
        /// </summary>
        async void DataBindingByFirstLanguage()
        {
            string language = null;
            try
            {
                language = await SecureStorage.GetAsync("token");
            }
            catch (Exception)
            {
                // No secure store on this device: start as if nothing was saved; picking a language
                // shows the alert when saving fails.
            }
            if(language!=null)
            {
                GetDataBindingByLanguage(language);
            }
        }
        /// <summary>
        /// Holds the full list from the latest load. Search only reads it, so clearing the search
        /// text brings back every verb. It is null until the first load starts.
        /// </summary>
        public List<VerbsModel> dataGuj { get; set; }
        /// <summary>
        /// Any language other than "Gujarati" is treated as Hindi. Both branches record the
        /// language name in Language, which the share text uses as its label.
        /// </summary>
        async void GetDataBindingByLanguage(string language)
        {
            if (language != null)
            {
                if (language == "Gujarati")
                {
                    // Keeps a reference to the list this call created. If a later call replaces
                    // dataGuj while GetVerbs is awaited, the check after the await drops this
                    // older result, so a slow Gujarati load cannot overwrite a newer Hindi one.
                    var loading = dataGuj = new List<VerbsModel>();
                    MockDataStore verbsService = new MockDataStore();
                    lpleasewait.IsVisible = true;
                    indicator.IsEnabled = true;
                    indicator.IsRunning = true;
                    lpleasewait.Text = "Please Wait";
                    var verby = await verbsService.GetVerbs();
                    if (loading != dataGuj)
                    {
                        // A later load has replaced dataGuj and fills the list.
                        return;
                    }


                    dataGuj.Clear();

                    foreach (var item in verby)
                    {
                        dataGuj.Add(new VerbsModel()
                        {
                            Gujarati = item.Gujarati,
                            Language = "Gujarati",
                            Infinative = item.Infinative,
                            SPTP = item.SPTP,
                            V2 = item.V2,
                            V3 = item.V3,
                            VING = item.VING
                        });

                    }
                    // ToList gives the ListView a copy of dataGuj.
                    verbdatalist.ItemsSource = dataGuj.ToList();
                    indicator.IsRunning = false;
                    indicator.IsEnabled = false;
                    lpleasewait.IsVisible = false;

                }
                else 
                {


                    var loading = dataGuj = new List<VerbsModel>();
                    MockDataStore verbsService = new MockDataStore();
                    lpleasewait.IsVisible = true;
                    indicator.IsEnabled = true;
                    indicator.IsRunning = true;
                    lpleasewait.Text = "Please Wait";
                    var verby = await verbsService.GetVerbs();
                    if (loading != dataGuj)
                    {
                        // A later load has replaced dataGuj and fills the list.
                        return;
                    }


                    dataGuj.Clear();

                    foreach (var item in verby)
                    {
                        // The Hindi text goes into the Gujarati property, so the list and the
                        // search read the translation from one field whichever language is loaded.
                        dataGuj.Add(new VerbsModel()
                        {
                            Gujarati = item.Hindi,
                            Language = "Hindi",
                            Infinative = item.Infinative,
                            SPTP = item.SPTP,
                            V2 = item.V2,
                            V3 = item.V3,
                            VING = item.VING
                        });

                    }
                    verbdatalist.ItemsSource = dataGuj.ToList();
                    indicator.IsRunning = false;
                    indicator.IsEnabled = false;
                    lpleasewait.IsVisible = false;


                }
            }
        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
           if(dataGuj!=null)
           { 
            lpleasewait.IsVisible = true;
            indicator.IsEnabled = true;
            indicator.IsRunning = true;
            lpleasewait.Text = "Please Wait";
           // Matches case-insensitively on any of the six text fields. For example, "RAN"
           // lowercases to "ran" and matches a verb whose V2 is "ran". Empty text matches every
           // verb, since every string contains "".
           var verbs = dataGuj.FindAll(x => x.Infinative.ToLower().Contains(e.NewTextValue.ToLower()) || 
            x.SPTP.ToLower().Contains(e.NewTextValue.ToLower())||
            x.V2.ToLower().Contains(e.NewTextValue.ToLower()) || 
            x.V3.ToLower().Contains(e.NewTextValue.ToLower()) || 
            x.VING.ToLower().Contains(e.NewTextValue.ToLower()) || 
            x.Gujarati.ToLower().Contains(e.NewTextValue.ToLower()));

            verbdatalist.ItemsSource = verbs;
            indicator.IsRunning = false;
            indicator.IsEnabled = false;
            lpleasewait.IsVisible = false;
            }
            else
            {
                // With no list loaded, the label asks for a language instead. It stays visible
                // because only the indicator is switched off.
                lpleasewait.IsVisible = true;
                indicator.IsEnabled = true;
                indicator.IsRunning = true;
                lpleasewait.Text = "Please Select Language";
                indicator.IsRunning = false;
                indicator.IsEnabled = false;
            }
        }

        async void verbdatalist_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var item = e.Item as VerbsModel;

            ShareTextRequest request = new ShareTextRequest();
                // Puts each form on its own line after a fixed label. The translation line is
                // labelled with item.Language.
                request.Text = "Verb :-"+item.Infinative+"\n"+item.Language+":-"+item.Gujarati+"\nSimple Present Tense (Verb + s or es) :-"+item.SPTP+"\nPast Tense (V2) :-"+item.V2 + "\nPast Participle (V3) :-"+item.V3 +"\nContinue Tense (V + Ing) :-"+item.VING;
                request.Title = "Verbs";
                await Share.RequestAsync(request);


        }
        async void picker_SelectedIndexChanged(object sender, EventArgs e)
        {

            var language = string.Empty;
            var pic = (Picker)sender;
            int index = pic.SelectedIndex;
            // SelectedIndex is -1 when nothing is chosen; indexing Items with it would throw, so
            // the language becomes null instead.
            language = index != -1 ? pic.Items[index] : null;


            if (index != -1 && language!=null)
            {

                // Starts the load without awaiting it, so the list begins loading even if saving
                // the choice below fails.
                GetDataBindingByLanguage(language);


                try
                {

                    // Saves under the same "token" key the constructor reads, so the choice is
                    // restored the next time the page opens.
                    await SecureStorage.SetAsync("token", language);



                }

                catch (Exception)
                {
                    await DisplayAlert("Message", " Possible that device doesn't support", "Ok");
                }
            }


        }
    }
}
