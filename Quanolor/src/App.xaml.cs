/*
 * Sets the splash page as the first screen, then starts OneSignal and asks the user for push
 * notification permission.
 */
namespace Quanolor
{
    using Quanolor.Forms;
    using OneSignalSDK.Xamarin;
    using Xamarin.Forms;

    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            MainPage = new FrmBaslangic();
            // Initialize OneSignal
            OneSignal.Default.Initialize("YOUR-ONESIGNAL-APP-ID");
            // Request push notification permissions and optionally register for push notifications (recommended)
            OneSignal.Default.PromptForPushNotificationsWithUserResponse();
        }

        /// <summary>
        /// The lifecycle hooks are left empty; all startup work happens in the constructor.
        /// </summary>
        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
