/*
 * Shows a Wi-Fi Direct dialog whose content is an empty 200 by 100 view and whose only action is a
 * Cancel button. Cancel pops the top page from the default navigator. The constructor stores the
 * WiFi handle, and CreateComponents stores the AP source before building the dialog.
 */
using Tizen.Network.WiFi;
using SettingCore;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace SettingWiFi
{
    /// <summary>
    /// Wi-Fi Direct View Page Interface Setting
    /// </summary>
    internal class WiFiDirectPage : ContentPage
    {
        private WiFi mWifi;
        private APSource mApSource;
        internal WiFiDirectPage(WiFi wifi)
        {
            mWifi = wifi;
        }

        internal void CreateComponents(APSource apSource)
        {
            mApSource = apSource;

            // Fixed size and no children, so the dialog body is blank space of that size.
            View content = new View()
            {
                Layout = new LinearLayout()
                {
                    LinearOrientation = LinearLayout.Orientation.Vertical,
                },
                WidthSpecification = 200,
                HeightSpecification = 100,
            };
            Button btnCancel = new Button()
            {
                Text = Resources.IDS_WIFI_SK_CANCEL,
                WidthSpecification = 300,
                HeightSpecification = 80,
            };
            // Pops whichever page is on top of the default window's navigator.
            btnCancel.Clicked += (object source, ClickedEventArgs args) => {
                NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
            };

            AlertDialog dialog = new AlertDialog();
            dialog.Title = Resources.IDS_WIFI_BODY_WI_FI_DIRECT_ABB;
            dialog.Content = content;
            dialog.Actions = new View[] {
                btnCancel
            };
            // The dialog becomes the page content, so the page has no content until
            // CreateComponents runs.
            Content = dialog;
        }
    }
}
