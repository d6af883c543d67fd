/*
 * Shows a splash page for two seconds, then asks the web service through Methods whether the site
 * should be shown inside the app. If so, it replaces the app's root page with FrmSite wrapped in a
 * NavigationPage. Otherwise it fetches the site address and opens it in the system browser,
 * leaving this page in place.
 */
namespace Quanolor.Forms
{
    using Quanolor.Models;
    using System;
    using System.Threading.Tasks;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FrmBaslangic : ContentPage
    {
        public FrmBaslangic()
        {
            InitializeComponent();
        }


        public async Task OpenBrowser(Uri uri)
        {
            // Errors from launching the browser are caught and dropped, so the caller never sees
            // them.
            try
            {
                await Browser.OpenAsync(uri, new BrowserLaunchOptions
                {
                    LaunchMode = BrowserLaunchMode.SystemPreferred,
                    PreferredControlColor = System.Drawing.Color.White,
                    PreferredToolbarColor = System.Drawing.Color.DarkGray,
                    TitleMode = BrowserTitleMode.Show
                });
            }
            catch (Exception)
            {


            }
           
        }


        protected override async void OnAppearing()
        {
            base.OnAppearing();

            await Task.Delay(2000);

            Methods methods = new Methods();

            // A failed request or an unreadable reply yields false, so an unreachable service
            // leads to the browser path.
            bool QuanolorWebviewGoster = await methods.QuanolorWebviewGoster();
            if (QuanolorWebviewGoster == true)
            {
                Application.Current.MainPage = new NavigationPage(new FrmSite());
            }
            else
            {
                string QuanolorLink = await methods.Quanolor();
                OpenBrowser(new Uri(QuanolorLink));
            }
        }

    }
}
