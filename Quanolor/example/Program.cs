namespace Quanolor.Example
{
    using Quanolor.Forms;
    using Quanolor.Models;
    using System;
    using System.Linq;
    using Xamarin.Forms;

    /// <summary>
    /// The Android host's part: starts the app against the service at SERVICE-ADDRESS, then taps each
    /// further address in the site. Arguments: SERVICE-ADDRESS [TAPPED-ADDRESS ...]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            App app = Baslat(args[0]);
            Page sayfa = app.MainPage is NavigationPage navigation ? navigation.CurrentPage : app.MainPage;
            Console.WriteLine("Page: " + sayfa.GetType().Name);
            if (sayfa is FrmSite site)
            {
                WebView webView = (WebView)site.Content;
                Console.WriteLine("Site: " + ((UrlWebViewSource)webView.Source).Url);
                foreach (string adres in args.Skip(1))
                {
                    Dokun(webView, adres);
                }
            }
        }

        /// <summary>
        /// Starts the app and sends Appearing to each page that it shows, as the platform does;
        /// returns once the pages have done their async work, so the splash has decided.
        /// </summary>
        public static App Baslat(string servisAdresi)
        {
            Xamarin.Forms.Forms.Init();
            Methods.ServisAdresi = servisAdresi;
            App app = new App();
            app.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(App.MainPage))
                {
                    app.MainPage.SendAppearing();
                }
            };
            app.MainPage.SendAppearing();
            Xamarin.Forms.Forms.Run();
            return app;
        }

        /// <summary>
        /// A tap on a link in the site: Navigating, then Navigated unless the app cancelled it.
        /// </summary>
        public static bool Dokun(WebView webView, string adres)
        {
            IWebViewController kontrol = webView;
            var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, webView.Source, adres);
            kontrol.SendNavigating(navigating);
            if (!navigating.Cancel)
            {
                kontrol.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, webView.Source, adres, WebNavigationResult.Success));
            }
            return navigating.Cancel;
        }
    }
}
