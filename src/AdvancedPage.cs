/*
 * Shows the advanced Wi-Fi settings page: a notification item with a switch, a Sort by item whose
 * sub-label is bound to the AP source's SortBy property, and an item that opens the certificate
 * search page. Sort by opens a two-button dialog, and either button writes its own text into
 * SortBy and then pops the dialog. All navigation goes through the default navigator of the
 * default window. CreateComponents must run before the page is pushed, since it sets AppBar and
 * Content and stores the AP source the handlers use.
 */
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;

namespace SettingWiFi
{
    internal class AdvancedPage : ContentPage
    {
        private WiFi mWifi;
        private APSource mApSource;

        internal AdvancedPage(WiFi wifi)
        {
            mWifi = wifi;
        }

        /// <summary>
        /// The AP source is the Sort by item's binding context, and is handed on to the
        /// certificate page.
        /// </summary>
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

            var networkNotification = new DefaultLinearItem()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                Text = Resources.IDS_ST_BODY_NETWORK_NOTIFICATION,
                IsSelectable = false,
            };

            networkNotification.Label.HorizontalAlignment = HorizontalAlignment.Begin;
            networkNotification.SubText = Resources.IDS_WIFI_BODY_RECEIVE_NOTIFICATIONS_WHEN_NETWORKS_ARE_AVAILABLE;

            var notificationSwitch = new Switch()
            {
                IsSelected = false,
            };

            networkNotification.Extra = notificationSwitch;
            container.Add(networkNotification);

            var sortBy = new DefaultLinearItem()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                Text = Resources.IDS_WIFI_BODY_SORT_BY,
                IsSelectable = false
            };

            sortBy.Clicked += OnSortByClicked;

            // The sub-label shows the SortBy property of the AP source.
            sortBy.BindingContext = mApSource;
            sortBy.SubLabel.SetBinding(TextLabel.TextProperty, "SortBy");
            sortBy.SubLabel.HorizontalAlignment = HorizontalAlignment.Begin;
            container.Add(sortBy);

            var installCertificate = new DefaultLinearItem()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                Text = Resources.IDS_ST_BODY_INSTALL_CERTIFICATE,
                IsSelectable = false
            };

            installCertificate.Clicked += OnInstallCertificateClicked;
            container.Add(installCertificate);

            AppBar = CreateAppBar(Resources.IDS_WIFI_BODY_ADVANCED_SETTINGS);
            Content = container;
        }

        /// <summary>
        /// Builds the two choices as buttons that share one handler, so the handler tells them
        /// apart only by their text.
        /// </summary>
        private void OnSortByClicked(object sender, ClickedEventArgs ev)
        {
            var alphabetical = new Button()
            {
                Text = Resources.IDS_EMAIL_POP_ALPHABETICAL,
            };
            alphabetical.Clicked += OnSortChoiceClicked;

            var signalStrength = new Button()
            {
                Text = Resources.IDS_WIFI_MBODY_SIGNAL_STRENGTH_KOR_SKT,
            };
            signalStrength.Clicked += OnSortChoiceClicked;

            DialogPage.ShowAlertDialog(Resources.IDS_WIFI_BODY_SORT_BY, null, alphabetical, signalStrength);
        }

        private void OnSortChoiceClicked(object sender, ClickedEventArgs ev)
        {
            // The localized button label itself becomes the SortBy value, so SortBy holds one of
            // these two resource strings.
            mApSource.SortBy = ((Button)sender).Text;
            // Pop removes the dialog pushed by ShowAlertDialog, which brings this page back to the
            // top.
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
        }

        private void OnInstallCertificateClicked(object obj, ClickedEventArgs arg)
        {
            // A new page is built on each click and receives this page's WiFi object and AP
            // source.
            CertificateSearchPage page = new CertificateSearchPage(mWifi);
            page.CreateComponents(mApSource);
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Push(page);
        }

        /// <summary>
        /// Builds an app bar with its own back button. AutoNavigationContent is off, so the bar
        /// supplies no navigation control of its own, and the button takes its look from the
        /// theme's AppBar style. Pressing it pops the top page of the default navigator.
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
