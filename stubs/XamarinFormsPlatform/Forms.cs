// Stand-in for Xamarin.Forms' Android platform (Forms.Init of Xamarin.Forms.Platform.Android), which
// needs the Android workload. Init makes the calling thread the main thread, as the device's UI thread
// is; Run works off what the pages' awaits post back to it, as the device's looper does, until their
// async work is done. Only what App, its two pages and the WebView reach does anything.
namespace Xamarin.Forms
{
    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using Xamarin.Forms.Internals;

    public static class Forms
    {
        static MainThread mainThread;

        public static void Init()
        {
            mainThread = new MainThread();
            SynchronizationContext.SetSynchronizationContext(mainThread);
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
        }

        public static void Run()
        {
            while (mainThread.Open > 0)
            {
                mainThread.Queue.Take()();
            }
        }

        class MainThread : SynchronizationContext
        {
            public readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
            public int Open;

            public override void Post(SendOrPostCallback d, object state) => Queue.Add(() => d(state));
            public override void OperationStarted() => Open++;
            public override void OperationCompleted() => Open--;
        }

        class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;
            public string RuntimePlatform => Device.Android;
            public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
            public void BeginInvokeOnMainThread(Action action) => action();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public Ticker CreateTicker() => throw new NotSupportedException();
            public string GetHash(string input) => throw new NotSupportedException();
            public string GetMD5Hash(string input) => throw new NotSupportedException();
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();
            public Color GetNamedColor(string name) => throw new NotSupportedException();
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) => throw new NotSupportedException();
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
            public void QuitApplication() => throw new NotSupportedException();
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        }
    }
}
