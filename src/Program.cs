/*
 * Starts the app: points Resources at the resource folder, builds one WiFi object shared by the
 * source and the main page, pushes the main page, then starts a scan.
 */
using Tizen.NUI;
using Tizen.NUI.Components;

namespace SettingWiFi
{
    /// <summary>
    /// The start: shows the Wi-Fi page and scans for access points.
    /// </summary>
    internal class Program : NUIApplication
    {
        protected override void OnCreate()
        {
            base.OnCreate();
            // Must run before APSource is built, because its default sort comes from Resources in
            // a field initializer.
            Resources.SetPath(DirectoryInfo.Resource);
            var wifi = new WiFi();
            var apSource = new APSource(wifi);
            var page = new MainPage(wifi);
            page.CreateComponents(apSource);
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Push(page);
            // Starts only after the page has subscribed to the source, so the results reach the
            // rows.
            apSource.Scan();
        }

        static void Main(string[] args)
        {
            new Program().Run(args);
        }
    }
}
