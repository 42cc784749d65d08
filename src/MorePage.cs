/*
 * Builds the "Add Wi-Fi network" page: an app bar with a back button above a vertical column of
 * rows. The rows come from two AddNetworkInfoSource collections, and both collections wrap the
 * same AddNetworkItem. Each row shows a title and its current value. Tapping a row opens a rounded
 * dialog that either offers fixed radio choices or lets the user edit the value, and the dialog is
 * given the row's own source. When either source raises CollectionChanged, the whole column is
 * rebuilt from both sources. The constructor only stores the WiFi handle, so CreateComponents must
 * run before the page is shown.
 */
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
        /// WiFi handle passed on to both sources and to each edit dialog.
        /// </summary>
        private WiFi mWifi;
        /// <summary>
        /// Single item shared by both sources and every edit dialog; CreateComponents creates it
        /// with the values None, DHCP and None.
        /// </summary>
        private AddNetworkItem mAddItem;
        /// <summary>
        /// Holds the rows filled by ShowNetworkInfo, which are shown first.
        /// </summary>
        private AddNetworkInfoSource mNetworkSource;
        /// <summary>
        /// Holds the rows filled by ShowAdvancedInfo, which are shown below the network rows.
        /// </summary>
        private AddNetworkInfoSource mAdvancedSource;
        internal MorePage(WiFi wifi)
        {
            mWifi = wifi;
        }

        /// <summary>
        /// Create User Interface
        /// </summary>
        internal void CreateComponents()
        {
            // The bar holds only a title and a back button; the content below is a vertical column
            // of the network rows, then the advanced rows.
            AppBar appBar = new AppBar()
            {
                Title = "Add Wi-Fi network",
            };
            AppBarStyle style = ThemeManager.GetStyle("Tizen.NUI.Components.AppBar") as AppBarStyle;
            Button backButton = new Button(style.BackButton);
            backButton.Clicked += OnBackClicked;
            appBar.NavigationContent = backButton;

            // Two sources over one item, as UpdateInfo clears the source it is handed and refills
            // only its own group.
            mAddItem = new AddNetworkItem(Resources.IDS_ST_BODY_NONE, "DHCP", Resources.IDS_ST_BODY_NONE);
            mNetworkSource = new AddNetworkInfoSource(mWifi, mAddItem);
            mAdvancedSource = new AddNetworkInfoSource(mWifi, mAddItem);
            // The sources are filled before the handlers below are attached, so the first fill
            // does not trigger a rebuild; the first content is built explicitly at the end.
            mNetworkSource.ShowNetworkInfo();
            mAdvancedSource.ShowAdvancedInfo();
            // A change in either source replaces the whole content view and rebuilds the rows for
            // both sources, not just the source that changed.
            mNetworkSource.CollectionChanged += (sender, args) => Content = CreateContent();
            mAdvancedSource.CollectionChanged += (sender, args) => Content = CreateContent();

            AppBar = appBar;
            Content = CreateContent();
        }

        /// <summary>
        /// Returns a new full-size vertical column each time it is called: once at setup and again
        /// on every collection change, each time replacing the previous view and its rows.
        /// </summary>
        private View CreateContent()
        {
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

            // This call order fixes the on-screen order: network rows first, advanced rows after.
            AddRows(content, mNetworkSource);
            AddRows(content, mAdvancedSource);
            return content;
        }

        /// <summary>
        /// Appends one DefaultLinearItem for each entry in source, in enumeration order; an empty
        /// source adds nothing.
        /// </summary>
        private void AddRows(View content, AddNetworkInfoSource source)
        {
            foreach (AddNetworkInfoText info in source)
            {
                var row = new DefaultLinearItem()
                {
                    WidthSpecification = LayoutParamPolicies.MatchParent,
                    Text = info.InfoTitle,
                    SubText = info.InfoValue,
                };
                // Each foreach iteration has its own info variable, so each row's handler refers
                // to its own entry; the title and value are read when the row is tapped, and
                // source tells the dialog which collection it belongs to.
                row.Clicked += (sender, args) => OnRowClicked(info.InfoTitle, info.InfoValue, source);
                content.Add(row);
            }
        }

        /// <summary>
        /// Opens the row's edit dialog. The options are in the order SetSelectedIndex expects.
        /// </summary>
        private void OnRowClicked(string title, string value, AddNetworkInfoSource source)
        {
            var page = new AddNetworkInfoInputPage(mAddItem, source);
            // Titles are matched by string equality against the resource strings. For example, a
            // row titled "Security" gets the four options None, WEP, WPA PSK and WPA2 PSK. A title
            // that matches none of the three gets a text editor seeded with the row's current
            // value.
            if (title == Resources.IDS_ST_BUTTON_SECURITY_ABB)
            {
                page.CreateRadioComponents(title, new string[] { Resources.IDS_ST_BODY_NONE, "WEP", "WPA PSK", "WPA2 PSK" });
            }
            else if (title == Resources.IDS_WIFI_BODY_IP_SETTINGS)
            {
                page.CreateRadioComponents(title, new string[] { "Static", "DHCP" });
            }
            else if (title == Resources.IDS_WIFI_BODY_PROXY)
            {
                page.CreateRadioComponents(title, new string[] { Resources.IDS_ST_BODY_NONE, "Manual" });
            }
            else
            {
                page.CreateComponents(title, value);
            }
            // Shows the dialog over this page; this page itself is not removed.
            RoundedDialogPage.ShowDialog(page);
        }
        private void OnBackClicked(object source, ClickedEventArgs args)
        {
            // Removes the top page of the default window's navigator, which is this page when it
            // is on top.
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
        }
    }
}
