using System.Diagnostics;
using CognitiveDemo;
using Host;
using Newtonsoft.Json;
using Xunit;

public class AppTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so platform services are installed before any
    /// page is made.
    /// </summary>
    public AppTests() => PlatformServices.Install();

    [Fact]
    public void StartShowsThePageAndStartsMobileCenter()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        var app = new App();
        app.SendStart();
        Assert.IsType<CognitiveDemoPage>(app.MainPage);
        Assert.Contains("Mobile Center started: Analytics, Crashes", output.ToString());
    }

    [Fact]
    public async Task AnalyzeShowsEachImagesMetadataOrTheRefusal()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllBytes(Path.Combine(folder, "a.png"), Convert.FromHexString("89504E470D0A1A0A0000000D494844520000000300000002"));
        File.WriteAllBytes(Path.Combine(folder, "b.gif"), Convert.FromHexString("47494638396105000700"));
        // The service runs with the temporary folder as its working directory, where the two image
        // files were written.
        using var vision = Process.Start(new ProcessStartInfo("python3", Path.Combine(AppContext.BaseDirectory, "vision.py"))
            { WorkingDirectory = folder, RedirectStandardOutput = true, RedirectStandardError = true });
        try
        {
            // The first line the service prints is taken as its port.
            var service = "http://127.0.0.1:" + vision.StandardOutput.ReadLine();
            // Endpoint is static, so this points every later page at the local service and must
            // happen before the button is tapped.
            CognitiveDemoPage.Endpoint = service + "/vision/v1.0";
            var page = new App().MainPage;
            await Program.Analyze(page, service + "/a.png");
            Assert.Equal("Width: 3\nHeight: 2\nFormat: Png", Program.Screen(page));
            await Program.Analyze(page, service + "/b.gif");
            Assert.Equal("Width: 5\nHeight: 7\nFormat: Gif", Program.Screen(page));
            // An empty URL yields the refusal text instead of metadata.
            await Program.Analyze(page, "");
            Assert.Equal("The image URL is empty or can't be fetched.", Program.Screen(page));
        }
        finally
        {
            // Runs even when an assertion fails, so the service is stopped either way.
            vision.Kill();
        }
    }

    [Fact]
    public void PageShowsEachPartOfAFullAnswer()
    {
        var page = new CognitiveDemoPage();
        page.BindingContext = JsonConvert.DeserializeObject<CognitiveServicesResult>("""
            {"description": {"captions": [{"text": "a cat on a mat"}]}, "tags": [{"name": "cat"}],
             "categories": [{"name": "animal_cat"}], "faces": [{"age": 30, "gender": "Female"}],
             "adult": {"isAdultContent": true, "isRacyContent": false},
             "color": {"dominantColorForeground": "Black", "dominantColorBackground": "White"},
             "imageType": {"clipArtType": 1, "lineDrawingType": 2},
             "metadata": {"width": 640, "height": 480, "format": "Jpeg"}}
            """);
        // Labels come out in the page's logical tree order with empty ones dropped, so this order
        // follows the page's layout.
        Assert.Equal("""
            a cat on a mat
            Tag: cat
            Category: animal_cat
            Face: Female, age 30
            Adult: True
            Racy: False
            Foreground: Black
            Background: White
            Clip art: 1
            Line drawing: 2
            Width: 640
            Height: 480
            Format: Jpeg
            """, Program.Screen(page));
    }
}
