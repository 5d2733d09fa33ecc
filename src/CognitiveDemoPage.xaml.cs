/*
 * Posts an image URL typed into the page's entry to an image analysis service and makes the parsed
 * answer the page's binding context, from which the page's labels take their text. Endpoint and
 * SubscriptionKey are public and static, so a host or test can point every page at another service
 * before the button is tapped.
 */
using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace CognitiveDemo
{
    public partial class CognitiveDemoPage : ContentPage
    {
        /// <summary>
        /// The Computer Vision service's address and subscription key.
        /// </summary>
        public static string Endpoint = "https://westus.api.cognitive.microsoft.com/vision/v1.0";
        public static string SubscriptionKey = "{Your Computer Vision key here}";

        /// <summary>
        /// One client is shared by every page and every tap.
        /// </summary>
        static readonly HttpClient client = new HttpClient();

        public CognitiveDemoPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sends the entry's URL to the service and shows its answer, or its refusal.
        /// </summary>
        async void OnAnalyzeClicked(object sender, EventArgs e)
        {
            var request = new HttpRequestMessage(HttpMethod.Post,
                Endpoint + "/analyze?visualFeatures=Categories,Tags,Description,Faces,ImageType,Color,Adult");
            request.Headers.Add("Ocp-Apim-Subscription-Key", SubscriptionKey);
            // The request body is a JSON object with a single url field holding the entry's text.
            request.Content = new StringContent(JsonConvert.SerializeObject(new { url = UrlEntry.Text }),
                Encoding.UTF8, "application/json");
            var response = await client.SendAsync(request);
            // The body is parsed whatever the status code, and setting BindingContext raises
            // BindingContextChanged, which Program.Analyze waits on to know the answer is on
            // screen.
            BindingContext = JsonConvert.DeserializeObject<CognitiveServicesResult>(
                await response.Content.ReadAsStringAsync());
        }
    }
}
