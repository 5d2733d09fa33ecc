// Stand-in for the Mobile Center SDK (analytics and crash reporting), which NuGet doesn't serve
// here: Start only writes a line naming the services it was asked to start.
using System;
using System.Linq;

namespace Microsoft.Azure.Mobile
{
    public static class MobileCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
            Console.WriteLine("Mobile Center started: " + string.Join(", ", services.Select(s => s.Name)));
        }
    }
}

namespace Microsoft.Azure.Mobile.Analytics
{
    public static class Analytics { }
}

namespace Microsoft.Azure.Mobile.Crashes
{
    public static class Crashes { }
}
