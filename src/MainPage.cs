/*
 * Builds the first page: one row per AP in the APSource, in the source's order, with a connected
 * note under the connected one, followed by Scan, add-network, Wi-Fi Direct and advanced-settings
 * rows. The content is rebuilt from the source on every CollectionChanged. APSource's Fill clears
 * the source and then adds each AP, so one fill of 3 APs triggers 4 rebuilds, and only the last
 * one shows all three. Tapping an AP opens ApInfoPage if it is connected, or WpsConnectPage as a
 * rounded dialog if not. The other rows push pages that share the same WiFi object.
 */
using System;
using SettingCore;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace SettingWiFi
{
    /// <summary>
    /// The first page: the access points found, then the menu rows.
    /// </summary>
    internal class MainPage : ContentPage
    {
        /// <summary>
        /// The one WiFi object from Program, handed to every page opened from here.
        /// </summary>
        private WiFi mWifi;
        private APSource mApSource;

        internal MainPage(WiFi wifi)
        {
            mWifi = wifi;
        }

        internal void CreateComponents(APSource apSource)
        {
            // Must be set before CreateContent runs, because CreateContent enumerates it.
            mApSource = apSource;
            // The rows are built again whenever a scan or a sort changes the source.
            mApSource.CollectionChanged += (sender, args) => Content = CreateContent();
            AppBar = new AppBar()
            {
                Title = Resources.IDS_WIFI_BODY_WI_FI,
            };
            Content = CreateContent();
        }

        private View CreateContent()
        {
            var container = new View()
            {
                Layout = new LinearLayout()
                {
                    LinearOrientation = LinearLayout.Orientation.Vertical,
                },
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = LayoutParamPolicies.MatchParent,
            };

            // The order is whatever APSource's SortBy left: by ESSID, or strongest RSSI first.
            foreach (AP ap in mApSource)
            {
                // Each iteration captures its own ap, so each row opens its own access point.
                var apItem = CreateItem(ap.Essid, (sender, args) => OnApClicked(ap));
                // IsConnected is read from the device as the row is built. A null SubText prints
                // the ESSID alone.
                apItem.SubText = ap.IsConnected ? Resources.IDS_WIFI_SBODY_CONNECTED_M_STATUS : null;
                container.Add(apItem);
            }

            // Scan is async void, so the tap returns at once, and the rows change only when the
            // results refill the source.
            container.Add(CreateItem(Resources.IDS_WIFI_BUTTON_SCAN, (sender, args) => mApSource.Scan()));
            container.Add(CreateItem(Resources.IDS_ST_BODY_ADD_WI_FI_NETWORK, OnAddNetworkClicked));
            container.Add(CreateItem(Resources.IDS_WIFI_BODY_WI_FI_DIRECT_ABB, OnWiFiDirectClicked));
            container.Add(CreateItem(Resources.IDS_WIFI_BODY_ADVANCED_SETTINGS, OnAdvancedClicked));
            return container;
        }

        private DefaultLinearItem CreateItem(string text, EventHandler<ClickedEventArgs> onClicked)
        {
            var item = new DefaultLinearItem()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                Text = text,
            };
            // Rows are left-aligned so the AP names line up with the menu rows.
            item.Label.HorizontalAlignment = HorizontalAlignment.Begin;
            item.Clicked += onClicked;
            return item;
        }

        /// <summary>
        /// The connected AP opens its network info; any other AP offers a WPS connection.
        /// </summary>
        private void OnApClicked(AP ap)
        {
            // Checked again at tap time, because the state shown in the row can be older than the
            // device's.
            if (ap.IsConnected)
            {
                ApInfoPage infoPage = new ApInfoPage(mWifi);
                infoPage.CreateComponents(ap);
                NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Push(infoPage);
                // Without this return, the connected AP would also open the WPS dialog.
                return;
            }
            WpsConnectPage page = new WpsConnectPage(mWifi);
            page.CreateComponents(ap);
            // Shown as a dialog over the main page rather than as a full page.
            RoundedDialogPage.ShowDialog(page);
        }

        private void OnAddNetworkClicked(object source, ClickedEventArgs args)
        {
            MorePage page = new MorePage(mWifi);
            page.CreateComponents();
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Push(page);
        }

        private void OnWiFiDirectClicked(object source, ClickedEventArgs args)
        {
            WiFiDirectPage page = new WiFiDirectPage(mWifi);
            // Wi-Fi Direct and Advanced get the shared source, so changes they make to it show up
            // in this page's rows.
            page.CreateComponents(mApSource);
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Push(page);
        }

        private void OnAdvancedClicked(object source, ClickedEventArgs args)
        {
            AdvancedPage page = new AdvancedPage(mWifi);
            page.CreateComponents(mApSource);
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Push(page);
        }
    }
}
