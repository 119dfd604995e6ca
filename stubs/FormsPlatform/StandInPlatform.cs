// Stand-in for the phone platform that runs Xamarin.Forms (its Android or iOS backend): main-thread
// work runs at once, nothing is drawn, each alert gets the caller's answer, and what nothing calls
// throws NotSupportedException.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsPlatform
{
    public class StandInPlatform : IPlatformServices, ISystemResourcesProvider
    {
        private static readonly object _alertSubscriber = new object();

        /// <summary>
        /// Does what Forms.Init and the renderers do on a phone: makes the app and shows its main
        /// page. Each alert gets the answer that answer chooses.
        /// </summary>
        public static T Start<T>(Func<T> createApp, Func<AlertArguments, bool> answer) where T : Application
        {
            Device.PlatformServices = new StandInPlatform();
            DependencyService.Register<ISystemResourcesProvider, StandInPlatform>();
            MessagingCenter.Unsubscribe<Page, AlertArguments>(_alertSubscriber, Page.AlertSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(_alertSubscriber, Page.AlertSignalName, (page, alert) => alert.SetResult(answer(alert)));
            var app = createApp();
            app.MainPage.IsPlatformEnabled = true;
            return app;
        }

        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => action();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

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
