/*
 * Shows the connected AP's network info: the Static IP row with its switch, then one row per
 * ApInfoText of an ApInfoSource, and replaces the whole content each time the source raises
 * CollectionChanged. Flipping the switch clears the source and fills it again with the switch's
 * new state and true as the second argument. A row that has an updater opens a dialog with a text
 * field. OK pops the dialog and, if the updater returns true, refills the source with the switch's
 * current state and false. CreateComponents must run before the page is shown, because
 * CreateContent reads the fields it sets.
 */
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace SettingWiFi
{
    /// <summary>
    /// Wi-Fi network info of the connected AP: a Static IP switch, then the rows of an
    /// ApInfoSource. A row with an updater opens a dialog that edits its value.
    /// </summary>
    internal class ApInfoPage : ContentPage
    {
        /// <summary>
        /// Passed to every ApInfoSource this page builds; the page itself only hands it on.
        /// </summary>
        private WiFi mWifi;
        private ApInfoSource mInfoSource;
        private DefaultLinearItem mStaticIpItem;
        private Switch mStaticIpSwitch;

        internal ApInfoPage(WiFi wifi)
        {
            mWifi = wifi;
        }

        internal void CreateComponents(AP ap)
        {
            // A fresh source per call, bound to the AP that was tapped on the main page.
            mInfoSource = new ApInfoSource(mWifi, ap);
            mInfoSource.ShowInfo(false, false);
            // The handler is attached after the first ShowInfo, so that fill causes no rebuild.
            // The content for it is built once, at the end of this method. Every later change
            // rebuilds the whole view, once per event the source raises.
            mInfoSource.CollectionChanged += (sender, args) => Content = CreateContent();

            mStaticIpSwitch = new Switch();
            mStaticIpSwitch.SelectedChanged += (sender, args) =>
            {
                // Clearing first stops the rows of the old mode from staying in the list.
                mInfoSource.Clear();
                mInfoSource.ShowInfo(args.IsSelected, true);
            };
            mStaticIpItem = new DefaultLinearItem()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                Text = Resources.IDS_WIFI_BODY_STATIC_IP,
                Extra = mStaticIpSwitch,
            };

            AppBar = new AppBar()
            {
                Title = Resources.IDS_WIFI_HEADER_WI_FI_NETWORK_INFO_ABB,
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
            // The same row object goes into every rebuilt container, so the switch keeps its state
            // across rebuilds.
            container.Add(mStaticIpItem);

            foreach (ApInfoText info in mInfoSource)
            {
                var item = new DefaultLinearItem()
                {
                    WidthSpecification = LayoutParamPolicies.MatchParent,
                    Text = info.InfoTitle,
                    SubText = info.InfoValue,
                };
                // A row without an updater stays read-only because it gets no Clicked handler.
                if (info.mUpdater != null)
                {
                    item.Clicked += (sender, args) => OnInfoClicked(info);
                }
                container.Add(item);
            }
            return container;
        }

        private void OnInfoClicked(ApInfoText info)
        {
            // The field starts empty and shows the current value only as a hint. OK without typing
            // passes the field's empty text to the updater.
            var field = new TextField()
            {
                WidthSpecification = 600,
                PlaceholderText = info.InfoValue,
            };

            var cancelButton = new Button()
            {
                Text = Resources.IDS_WIFI_SK_CANCEL,
            };
            cancelButton.Clicked += (sender, args) => NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();

            var okButton = new Button()
            {
                Text = Resources.IDS_WIFI_SK2_OK,
            };
            okButton.Clicked += (sender, args) =>
            {
                // The dialog page is popped before the updater runs, so the info page is on top
                // again when the source is refilled.
                NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
                // An accepted value is shown as read back through the AP.
                if (info.mUpdater(field.Text))
                {
                    // On false the rows are left as they were.
                    mInfoSource.Clear();
                    mInfoSource.ShowInfo(mStaticIpSwitch.IsSelected, false);
                }
            };

            var dialog = new AlertDialog()
            {
                Title = info.InfoTitle,
                Content = field,
                Actions = new View[] { cancelButton, okButton },
            };
            DialogPage.ShowDialog(dialog);
        }
    }
}
