using Tizen.Network.WiFi;
using SettingCore;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace SettingWiFi
{
    /// <summary>
    /// More Page Setting
    /// </summary>
    internal class MorePage : ContentPage
    {
        /// <summary>
        /// The Wi-Fi handle is kept from construction so the page can be built with the same
        /// instance as the rest of the app.
        /// </summary>
        private WiFi mWifi;
        internal MorePage(WiFi wifi)
        {
            mWifi = wifi;
        }

        /// <summary>
        /// Create User Interface
        /// </summary>
        internal void CreateComponents()
        {
            // The bar holds only a title and a back button; the content below is an empty vertical
            // column that fills the page.
            AppBar appBar = new AppBar()
            {
                Title = "Add Wi-Fi network",
            };
            // The back button takes the theme's AppBar back-button style so it matches other
            // pages. The cast yields null if the theme returns another style type, and the next
            // line would then throw.
            AppBarStyle style = ThemeManager.GetStyle("Tizen.NUI.Components.AppBar") as AppBarStyle;
            Button backButton = new Button(style.BackButton);
            backButton.Clicked += OnBackClicked;
            appBar.NavigationContent = backButton;

            View content = new View()
            {
                Layout = new LinearLayout()
                {
                    LinearOrientation = LinearLayout.Orientation.Vertical,
                    HorizontalAlignment = HorizontalAlignment.Center,
                },
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = LayoutParamPolicies.MatchParent,
            };

            AppBar = appBar;
            Content = content;
        }
        private void OnBackClicked(object source, ClickedEventArgs args)
        {
            // Back pops this page off the default window's navigator, which returns to whichever
            // page pushed it.
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
        }
    }
}
