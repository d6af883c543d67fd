/*
 * Runs the app's start-up and link handling through Program's helpers against a QuanolorApi stub
 * on a free local port, which each test stops when its using block ends. Each test sets up the
 * platform or the static service address it needs itself.
 */
namespace Quanolor.Tests
{
    using Quanolor.Example;
    using Quanolor.Forms;
    using Quanolor.Models;
    using System.Linq;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using Xunit;

    // One class, so that the tests of the static Application.Current and Methods.ServisAdresi never
    // run in parallel.
    public class AppTests
    {
        /// <summary>
        /// The site address the stub serves, which the site page is expected to load.
        /// </summary>
        const string Site = "https://site.example/";

        [Fact]
        public void App_ShowsSplashFirst()
        {
            // Init sets the platform services, which App's constructor needs even without a
            // service.
            Xamarin.Forms.Forms.Init();
            Assert.IsType<FrmBaslangic>(new App().MainPage);
        }

        [Fact]
        public void Splash_ServiceSaysTrue_ShowsSiteInApp()
        {
            using (var servis = QuanolorApi.Baslat(0, Site, true))
            {
                App app = Program.Baslat(servis.Urls.First());
                // Given true, the splash replaces MainPage with a NavigationPage whose current
                // page is the site.
                Assert.IsType<FrmSite>(Assert.IsType<NavigationPage>(app.MainPage).CurrentPage);
            }
        }

        [Fact]
        public void Splash_ServiceSaysFalse_StaysForSystemBrowser()
        {
            using (var servis = QuanolorApi.Baslat(0, Site, false))
            {
                Assert.IsType<FrmBaslangic>(Program.Baslat(servis.Urls.First()).MainPage);
            }
        }

        [Fact]
        public void FrmSite_Appearing_LoadsServiceAddress()
        {
            using (var servis = QuanolorApi.Baslat(0, Site, true))
            {
                var sayfa = (FrmSite)((NavigationPage)Program.Baslat(servis.Urls.First()).MainPage).CurrentPage;
                Assert.Equal(Site, ((UrlWebViewSource)((WebView)sayfa.Content).Source).Url);
            }
        }

        [Fact]
        public void FrmSite_Navigating_CancelsOnlyFullscreenView()
        {
            Xamarin.Forms.Forms.Init();
            var webView = (WebView)new FrmSite().Content;
            // Dokun returns true when the page cancelled the navigation, so only the
            // fullscreen-view link is kept from the WebView.
            Assert.True(Program.Dokun(webView, Site + "page?fullscreen-view=1"));
            Assert.False(Program.Dokun(webView, Site + "page"));
        }

        [Fact]
        public async Task Methods_FallBackOnErrors()
        {
            using (var servis = QuanolorApi.Baslat(0, Site, true))
            {
                // The stub maps only two paths, so this one answers 404 and Quanolor must return
                // its fallback address.
                Methods.ServisAdresi = servis.Urls.First() + "/yok";
                Assert.Equal("https://portal.example/", await new Methods().Quanolor());
            }
            // A null site makes the stub answer JSON null, which must give the same fallback.
            using (var servis = QuanolorApi.Baslat(0, null, false))
            {
                Methods.ServisAdresi = servis.Urls.First();
                Assert.Equal("https://portal.example/", await new Methods().Quanolor());
            }
            // No stub is started at this address, so the call must fail and yield false.
            Methods.ServisAdresi = "http://127.0.0.1:1";
            Assert.False(await new Methods().QuanolorWebviewGoster());
        }
    }
}
