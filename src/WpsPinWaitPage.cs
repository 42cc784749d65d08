/*
 * Shows the WPS PIN wait dialog: a message holding the PIN to enter on the router, a progress bar
 * and a Cancel button. The timing matches the push-button wait: a one-second timer fills the bar
 * and polls the connection state. The dialog is popped when the state reports connected or after
 * 120 ticks. The countdown starts when CreateComponents runs, not when the dialog is shown.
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
    /// WPS PIN Wait Setting
    /// </summary>
    internal class WpsPinWaitPage : DialogPage
    {
        private WiFi mWifi;
        AP mAp;
        /// <summary>
        /// Set only by checkConnection and never cleared.
        /// </summary>
        private bool isConnected = false;
        internal WpsPinWaitPage(WiFi wifi)
        {
            mWifi = wifi;
        }

        /// <summary>
        /// Create User Interface
        /// </summary>
        /// <param name="ap">Selected AP</param>
        public void CreateComponents(AP ap, string pin)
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
            // Must agree with the 120 ticks below: 120 seconds make 2 minutes.
            string minutes = "2";
            // Fills %1$s with the pin and %2$d with "2". For pin 12345670 the text reads "Enter
            // the 12345670 PIN on your Wi-Fi router. The setup can take up to 2 minutes to
            // complete."
            var linearItem = new DefaultLinearItem()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                Text = Resources.IDS_ST_BODY_ENTER_THE_P1SS_PIN_ON_YOUR_WI_FI_ROUTER_THE_SETUP_CAN_TAKE_UP_TO_P2SD_MINUTES_TO_COMPLETE.Replace("%1$s", pin).Replace("%2$d", minutes),
                IsSelectable = false,
            };
            linearItem.Label.HorizontalAlignment = HorizontalAlignment.Begin;
            // MaxValue 120 equals the starting timeCnt, so the bar fills exactly at timeout.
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
            // Ticks every 1000 ms; Tick returns true to keep firing and false to stop.
            Timer timer = new Timer(1000);
            timer.Tick += (object o, Timer.TickEventArgs e) => {
                timeCnt--;
                progress.CurrentValue++;
                // After tick n, timeCnt is 120 - n; on tick 120 it reaches 0 and the dialog closes
                // without a final connection check.
                if (timeCnt == 0)
                {
                    NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
                    return false;
                }
                else
                {
                    // checkConnection contains no await, so it finishes before isConnected is
                    // read.
                    checkConnection();
                    if(isConnected) 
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
            btnCancel.Clicked += (object s, ClickedEventArgs e) =>
            {
                // The timer is stopped first so that no later tick pops another page.
                timer.Stop();
                NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
            };

            AlertDialog dialog = new AlertDialog();
            dialog.Title = Resources.IDS_WIFI_SK_WPS_PIN;
            dialog.Content = item;
            dialog.Actions = new View[] { btnCancel };
            Content = dialog;
        }
        /// <summary>
        /// Sets isConnected when GetConnectionState equals the "Connected" resource text; otherwise
        /// leaves it unchanged.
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
