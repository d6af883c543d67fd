// Stand-in for the OneSignal push SDK (OneSignalSDK.Xamarin), which NuGet does not serve here. It
// reaches no push service and asks no user: no permission is granted.
namespace OneSignalSDK.Xamarin
{
    using System.Threading.Tasks;

    public class OneSignal
    {
        public static OneSignal Default { get; } = new OneSignal();

        public void Initialize(string appId)
        {
        }

        public Task<bool> PromptForPushNotificationsWithUserResponse()
        {
            return Task.FromResult(false);
        }
    }
}
