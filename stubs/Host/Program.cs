// Stand-in for the phone platform (Android, iOS, UWP) that loads the app, which isn't to be had
// here: it installs plain platform services, starts the app, prints the page's labels as a screen
// shows them, and for each URL given types it into the page's entry and taps its button.
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public class PlatformServices : IPlatformServices, ISystemResourcesProvider
    {
        public static void Install()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, PlatformServices>();
        }

        public bool IsInvokeRequired => false;
        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        public string RuntimePlatform => "Host";
        public void BeginInvokeOnMainThread(Action action) => action();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public Xamarin.Forms.Color GetNamedColor(string name) => Xamarin.Forms.Color.Default;
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
    }

    public static class Program
    {
        public static async Task Main(string[] args)
        {
            PlatformServices.Install();
            var endpoint = Environment.GetEnvironmentVariable("VISION_ENDPOINT");
            if (endpoint != null)
                CognitiveDemo.CognitiveDemoPage.Endpoint = endpoint;
            var app = new CognitiveDemo.App();
            app.SendStart();
            Console.WriteLine(Screen(app.MainPage));
            foreach (var url in args)
            {
                await Analyze(app.MainPage, url);
                Console.WriteLine("\n" + Screen(app.MainPage));
            }
        }

        /// <summary>
        /// Types the URL into the page's entry, taps its button and waits until the answer is shown.
        /// </summary>
        public static Task Analyze(Page page, string url)
        {
            var shown = new TaskCompletionSource();
            EventHandler handler = null;
            handler = (sender, e) => { page.BindingContextChanged -= handler; shown.SetResult(); };
            page.BindingContextChanged += handler;
            Elements(page).OfType<Entry>().Single().Text = url;
            ((IButtonController)Elements(page).OfType<Button>().Single()).SendClicked();
            return shown.Task;
        }

        /// <summary>
        /// The text of each label on the page that shows any, one a line.
        /// </summary>
        public static string Screen(Page page) =>
            string.Join("\n", Elements(page).OfType<Label>().Select(label => label.Text).Where(text => !string.IsNullOrEmpty(text)));

        static IEnumerable<Element> Elements(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Elements));
    }
}
