/*
 * Shows a fixed page saying no certificates were found and that installed ones will be listed
 * there, under an app bar with a back button. CreateComponents stores the AP source and builds the
 * two labels and the app bar. It must run before the page is pushed, since it sets AppBar and
 * Content.
 */
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;

namespace SettingWiFi
{
    internal class CertificateSearchPage : ContentPage
    {
        private WiFi mWifi;
        private APSource mApSource;

        internal CertificateSearchPage(WiFi wifi)
        {
            mWifi = wifi;
        }

        internal void CreateComponents(APSource apSource)
        {
            mApSource = apSource;
            var container = new View()
            {
                Layout = new LinearLayout()
                {
                    LinearOrientation = LinearLayout.Orientation.Vertical,
                    HorizontalAlignment = HorizontalAlignment.Center
                },
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = LayoutParamPolicies.MatchParent,
            };

            var noCertText = new TextLabel(Resources.IDS_WIFI_NO_CERTIFICATE_FOUND);
            var installText = new TextLabel(Resources.IDS_WIFI_AFTER_YOU_INSTALL_THEY_WILL_BE_SHOWN_HERE);
            container.Add(noCertText);
            container.Add(installText);

            AppBar = CreateAppBar(Resources.IDS_WIFI_CERTIFICATE_SEARCH_RESULTS);
            Content = container;
        }

        /// <summary>
        /// AutoNavigationContent is off, so the themed back button built here is the bar's
        /// navigation control. Pressing it pops the top page of the default navigator, which
        /// returns to the page that pushed this one.
        /// </summary>
        protected virtual AppBar CreateAppBar(string title)
        {
            var appbar = new AppBar()
            {
                Title = title,
                AutoNavigationContent = false,
            };

            var appBarStyle = (AppBarStyle)ThemeManager.GetStyle("Tizen.NUI.Components.AppBar");
            var back = new Button(appBarStyle.BackButton);
            back.Clicked += (o, e) => NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
            appbar.NavigationContent = back;

            return appbar;
        }
    }
}
