/*
 * Shows a WPS push-button wait dialog with a message, a progress bar and a Cancel button. A
 * one-second timer advances the bar and polls the connection state on each tick. The timer closes
 * the dialog either when the state reports connected or after 120 ticks, which is the two minutes
 * named in the message. The timer starts inside CreateComponents, so the countdown begins when the
 * page is built, before it is shown.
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
    /// WPS Button Wait Setting
    /// </summary>
    internal class WpsButtonWaitPage : DialogPage
    {
        private WiFi mWifi;
        AP mAp;
        /// <summary>
        /// Set only by checkConnection and never cleared; the tick that sets it closes the dialog.
        /// </summary>
        private bool isConnected = false;
        internal WpsButtonWaitPage(WiFi wifi)
        {
            mWifi = wifi;
        }

        /// <summary>
        /// Create User Interface
        /// </summary>
        /// <param name="ap">Selected AP</param>
        public void CreateComponents(AP ap)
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
            // Must stay in step with the 120 ticks below: 120 one-second ticks make 2 minutes.
            string minutes = "2";
            // Replace turns the %d marker into "2".
            var linearItem = new DefaultLinearItem()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                Text = Resources.IDS_WIFI_POP_PRESS_WPS_ON_YOUR_WI_FI_ACCESS_POINT_WITHIN_PD_MINUTES.Replace("%d", minutes),
                IsSelectable = false,
            };
            linearItem.Label.HorizontalAlignment = HorizontalAlignment.Begin;
            // MaxValue 120 matches timeCnt, so the bar is full exactly when the countdown ends.
            Progress progress = new Progress()
            {
                MinValue = 0,
                MaxValue = 120,
                CurrentValue = 0,
                TrackColor = Color.White,
                ProgressColor = Color.Navy,
            };
            item.Add(linearItem);
            item.Add(progress);
            int timeCnt = 120;
            // The interval is in milliseconds; returning true from Tick keeps the timer running,
            // and returning false stops it.
            Timer timer = new Timer(1000);
            timer.Tick += (object o, Timer.TickEventArgs e) => {
                // timeCnt and the bar move together: after tick n, timeCnt is 120 - n and the bar
                // shows n, so tick 120 brings timeCnt to 0.
                timeCnt--;
                progress.CurrentValue++;
                if (timeCnt == 0)
                {
                    // On timeout, the 120th tick pops the dialog without a final connection check.
                    NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
                    return false;
                }
                else
                {
                    // checkConnection contains no await, so it runs to completion before returning
                    // and isConnected is up to date when read below.
                    checkConnection();
                    if (isConnected)
                    {
                        NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
                        return false;
                    }
                    else
                        return true;
                }
            };
            timer.Start();

            Button btnCancel = new Button()
            {
                Text = Resources.IDS_WIFI_SK_CANCEL,
                WidthSpecification = 100,
                HeightSpecification = 60,
            };
            // The timer is stopped before popping, so no later tick pops another page.
            btnCancel.Clicked += (object s, ClickedEventArgs e) =>
            {
                timer.Stop();
                NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
            };

            AlertDialog dialog = new AlertDialog();
            dialog.Title = Resources.IDS_WIFI_BUTTON_WPS_BUTTON;
            dialog.Content = item;
            dialog.Actions = new View[] { btnCancel };
            Content = dialog;
        }
        /// <summary>
        /// Sets isConnected when GetConnectionState equals the "Connected" resource text; otherwise
        /// leaves the flag unchanged.
        /// </summary>
        private async void checkConnection()
        {
            if(mWifi.GetConnectionState().Equals(Resources.IDS_WIFI_SBODY_CONNECTED_M_STATUS))
            {
                isConnected = true;
            }
        }
    }
}
