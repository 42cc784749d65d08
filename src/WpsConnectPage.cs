/*
 * Lets the user pick a WPS method for an AP: push-button or PIN, each in its own row, plus Cancel.
 * Picking a method starts the WPS connection without waiting for it to finish and opens the
 * matching wait dialog over this page. The WiFi handle and the AP given to CreateComponents are
 * passed on to the wait pages and to ConnectWps. CreateComponents must run before either method
 * button is clicked, because both handlers use mAp.
 */
using System;
using Tizen.Network.WiFi;
using SettingCore;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace SettingWiFi
{
    /// <summary>
    /// WPS Connect Page Setting
    /// </summary>
    internal class WpsConnectPage : DialogPage
    {
        private WiFi mWifi;
        /// <summary>
        /// Set by CreateComponents; used by both connect calls and passed to both wait pages.
        /// </summary>
        AP mAp;
        internal WpsConnectPage(WiFi wifi)
        {
            mWifi = wifi;
        }

        /// <summary>
        /// Create User Interface
        /// </summary>
        /// <param name="ap">Selected AP info</param>
        internal void CreateComponents(AP ap)
        {
            mAp = ap;
            RecyclerViewItem item = new RecyclerViewItem()
            {
                Layout = new LinearLayout()
                {
                    LinearOrientation = LinearLayout.Orientation.Vertical,
                },
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = LayoutParamPolicies.WrapContent,
            };
            var linearItemButton = new DefaultLinearItem()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
            };
            linearItemButton.Label.HorizontalAlignment = HorizontalAlignment.Begin;

            var linearItemPin = new DefaultLinearItem()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
            };
            linearItemPin.Label.HorizontalAlignment = HorizontalAlignment.Begin;

            Button btnWpsButton = new Button()
            {
                Text = Resources.IDS_WIFI_BUTTON_WPS_BUTTON,
                BackgroundColor = Color.Silver,
                WidthSpecification = 600,
            };
            btnWpsButton.Clicked += OnButtonMethodClicked;

            Button btnWpsPin = new Button()
            {
                Text = Resources.IDS_WIFI_SK_WPS_PIN,
                BackgroundColor = Color.Silver,
                WidthSpecification = 600,
            };
            btnWpsPin.Clicked += OnPinMethodClicked;

            Button btnCancel = new Button()
            {
                Text = Resources.IDS_WIFI_SK_CANCEL,
            };
            btnCancel.Clicked += OnCancelClicked;

            linearItemButton.Add(btnWpsButton);
            linearItemPin.Add(btnWpsPin);

            item.Add(linearItemButton);
            item.Add(linearItemPin);

            AlertDialog dialog = new AlertDialog();
            dialog.Title = Resources.IDS_WIFI_HEADER_SELECT_WPS_METHOD_ABB;
            dialog.Content = item;
            dialog.Actions = new View[] { btnCancel };
            Content = dialog;

        }
        /// <summary>
        /// Pops the top page of the default navigator.
        /// </summary>
        private void OnCancelClicked(object source, ClickedEventArgs args)
        {
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
        }

        private void OnButtonMethodClicked(object source, ClickedEventArgs args)
        {
            // The wait page starts its 120-second timer inside CreateComponents, before the
            // connect call and before the page is shown.
            WpsButtonWaitPage page = new WpsButtonWaitPage(mWifi);
            page.CreateComponents(mAp);
            // The async void call returns at its first await, so the dialog appears while
            // ConnectWps is still pending.
            ConnectWpsPbc();
            RoundedDialogPage.ShowDialog(page);
        }

        private void OnPinMethodClicked(object source, ClickedEventArgs args)
        {
            // The PIN is generated first so that the same value goes to ConnectWps and is shown to
            // the user by the wait page.
            string pin = mWifi.GenerateWpsPinNumber();
            // Logs only that a PIN was generated, not its value.
            Logger.Debug("Generated WPS Pin number");
            ConnectWpsPin(pin);

            WpsPinWaitPage page = new WpsPinWaitPage(mWifi);
            page.CreateComponents(mAp, pin);
            RoundedDialogPage.ShowDialog(page);
        }
        /// <summary>
        /// Passes null for the PIN, whereas the PIN path passes the generated PIN.
        /// </summary>
        private async void ConnectWpsPbc()
        {
            await mWifi.ConnectWps(mAp, null);
        }
        private async void ConnectWpsPin(string pin)
        {
            await mWifi.ConnectWps(mAp, pin);
        }
    }
}
