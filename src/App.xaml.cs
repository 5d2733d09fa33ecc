/*
 * Builds the Xamarin.Forms application. The constructor loads the App.xaml markup and shows
 * CognitiveDemoPage as the first screen, and OnStart starts Mobile Center with its Analytics and
 * Crashes services.
 */
using Microsoft.Azure.Mobile;
using Microsoft.Azure.Mobile.Analytics;
using Microsoft.Azure.Mobile.Crashes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CognitiveDemo
{
    public partial class App : Application
    {
        public App()
        {
            // Loads the XAML markup before the first page is built and assigned to MainPage.
            InitializeComponent();

            MainPage = new CognitiveDemoPage();
        }

        protected override void OnStart()
        {
            // Handle when your app starts
            MobileCenter.Start("android={Your Android App secret here};" +
                   "uwp={Your UWP App secret here};" +
                   "ios={Your iOS App secret here}",
            typeof(Analytics), typeof(Crashes));
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
