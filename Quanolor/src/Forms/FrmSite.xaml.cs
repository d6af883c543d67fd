/*
 * Loads the address from Methods.Quanolor into the Site view each time the page appears, and logs
 * each navigation to the console. Any link whose address contains "fullscreen-view" opens in the
 * system browser instead.
 */
namespace Quanolor.Forms
{
    using Quanolor.Models;
    using System;
    using System.Threading.Tasks;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Newtonsoft.Json;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FrmSite : ContentPage
    {
        public FrmSite()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            Methods methods = new Methods();
            // Quanolor falls back to a fixed portal address when the request fails, so a source is
            // always set. The string converts implicitly to a URL web view source.
            Site.Source = await methods.Quanolor();
        }
        void OnWebViewNavigating(object sender, WebNavigatingEventArgs e)
        {
            var url = e.Url;
            Console.WriteLine("Navigating to: " + url);
            if (url.Contains("fullscreen-view"))
            {
                // OpenBrowser is started without being awaited, so the handler goes on to cancel
                // at once.
                OpenBrowser(new Uri(url));
                // Cancelling keeps the in-app view on its current page while the browser shows the
                // target.
                e.Cancel = true;
            }
        }

        void OnWebViewNavigated(object sender, WebNavigatedEventArgs e)
        {
            var url = e.Url;
            Console.WriteLine("Navigated to: " + url);

        }

        public async Task OpenBrowser(Uri uri)
        {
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
    }
}
