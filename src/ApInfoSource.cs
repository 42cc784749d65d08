/*
 * Builds the list of details for one access point as title and value rows, each optionally
 * carrying an updater that writes a new value through the WiFi object. ShowInfo picks a static
 * layout, where the IP, mask, gateway, DNS and proxy rows carry updaters, or a dynamic one, where
 * only the proxy rows do and some rows appear only when the access point has a value. Rows are
 * only appended, so a second ShowInfo call adds duplicates unless the list is cleared first. The
 * proxy updaters share mProxyAddress, and UpdateProxyPort finishes by calling UpdateProxyAddress.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace SettingWiFi
{
    public class ApInfoSource : ObservableCollection<ApInfoText>
    {
        private WiFi mWifi;
        private AP mAp;
        /// <summary>
        /// Last proxy string handed to UpdateProxyAddress; it starts empty.
        /// </summary>
        private string mProxyAddress = "";

        public ApInfoSource(WiFi wifi, AP ap)
        {
            mWifi = wifi;
            mAp = ap;
        }

        internal void ShowInfo(bool isStaticIpConfig, bool isConfigChanged)
        {
            if (isStaticIpConfig)
            {
                ShowStaticInfo(isConfigChanged);
            }
            else
            {
                ShowDynamicInfo(isConfigChanged);
            }
        }

        private void ShowDynamicInfo(bool isConfigChanged)
        {
            this.Add(new ApInfoText(Resources.IDS_ST_BODY_IPV4,
                mAp.IPv4, null));
            // The null-conditional comparison is false for a null IPv6 as well as for an empty
            // one, so the row is skipped in both cases.
            if (mAp.IPv6?.Length > 0)
            {
                this.Add(new ApInfoText(Resources.IDS_ST_BODY_IPV6,
                    mAp.IPv6, null));
            }

            this.Add(new ApInfoText(Resources.IDS_WIFI_BODY_MAC_ADDRESS,
                mAp.Bssid, null));

            if (mAp.ProxyAddress?.Length > 0)
            {
                this.Add(new ApInfoText(Resources.IDS_ST_SBODY_PROXY_ADDRESS,
                    mAp.ProxyAddress, UpdateProxyAddress));
            }

            // A negative port hides the row, while zero still shows it.
            if (mAp.ProxyPort >= 0)
            {
                this.Add(new ApInfoText(Resources.IDS_ST_SBODY_PROXY_PORT,
                    mAp.ProxyPort.ToString(), UpdateProxyPort));
            }
        }

        /// <summary>
        /// Lists every row whatever its value, so null fields still get rows; only the MAC address
        /// row has no updater.
        /// </summary>
        private void ShowStaticInfo(bool isConfigChanged)
        {
            this.Add(new ApInfoText(Resources.IDS_WIFI_BODY_IP_ADDRESS,
                mAp.IPv4, UpdateIPAddress));
            this.Add(new ApInfoText(Resources.IDS_WIFI_BODY_SUBNET_MASK,
                mAp.SubnetMask, UpdateSubnetMask));
            this.Add(new ApInfoText(Resources.IDS_WIFI_BODY_GATEWAY_ADDRESS,
                mAp.GatewayAddress, UpdateGatewayAddress));
            this.Add(new ApInfoText(Resources.IDS_WIFI_BODY_DNS_1,
                mAp.Dns1, UpdateDns1));
            this.Add(new ApInfoText(Resources.IDS_WIFI_BODY_DNS_2,
                mAp.Dns2, UpdateDns2));

            this.Add(new ApInfoText(Resources.IDS_WIFI_BODY_MAC_ADDRESS,
                mAp.Bssid, null));
            this.Add(new ApInfoText(Resources.IDS_ST_SBODY_PROXY_ADDRESS,
                mAp.ProxyAddress, UpdateProxyAddress));
            this.Add(new ApInfoText(Resources.IDS_ST_SBODY_PROXY_PORT,
                mAp.ProxyPort.ToString(), UpdateProxyPort));
        }

        /// <summary>
        /// Items is the list the collection wraps, so callers see later additions, but changes made
        /// through it raise no CollectionChanged events.
        /// </summary>
        internal IList<ApInfoText> GetItemList()
        {
            return Items;
        }

        /// <summary>
        /// This forwarder and the four below it return the WiFi object's result unchanged, and that
        /// result is what the row's updater predicate reports.
        /// </summary>
        public bool UpdateIPAddress(string ip)
        {
            return mWifi.UpdateIPAddress(mAp, ip);
        }

        public bool UpdateSubnetMask(string mask)
        {
            return mWifi.UpdateSubnetMask(mAp, mask);
        }

        public bool UpdateGatewayAddress(string address)
        {
            return mWifi.UpdateGatewayAddress(mAp, address);
        }

        public bool UpdateDns1(string address)
        {
            return mWifi.UpdateDns1(mAp, address);
        }

        public bool UpdateDns2(string address)
        {
            return mWifi.UpdateDns2(mAp, address);
        }

        /// <summary>
        /// Stores the address and applies it as the proxy. Returns true in every case.
        /// </summary>
        public bool UpdateProxyAddress(string address)
        {
            Logger.Debug("UpdateProxyAddress " + address);
            mProxyAddress = address;
            mWifi.UpdateProxy(mAp, mProxyAddress);
            return true;
        }

        /// <summary>
        /// Text that int.TryParse cannot read, such as "abc", returns false without touching the
        /// proxy. On success the raw text, not the parsed number, is appended to the access point's
        /// proxy address: an address "proxy" and port "8080" give "proxy:8080", which is then
        /// applied through UpdateProxyAddress.
        /// </summary>
        public bool UpdateProxyPort(string port)
        {
            if (!int.TryParse(port, out int portInt))
            {
                Logger.Error("port parsing error");
                return false;
            }
            mProxyAddress = mAp.ProxyAddress + ":" + port;
            Logger.Debug("Proxy: " + mProxyAddress);
            return UpdateProxyAddress(mProxyAddress);
        }
    }

    public class ApInfoText : INotifyPropertyChanged
    {
        private string mInfoTitle;
        private string mInfoValue;
        /// <summary>
        /// Null for read-only rows such as the MAC address; otherwise one of the ApInfoSource
        /// update methods.
        /// </summary>
        public Predicate<string> mUpdater;

        public event PropertyChangedEventHandler PropertyChanged;

        public ApInfoText(string title, string value, Predicate<string> updater)
        {
            InfoTitle = title;
            InfoValue = value;
            mUpdater = updater;
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public string InfoTitle
        {
            get => mInfoTitle;
            set
            {
                mInfoTitle = value;
                OnPropertyChanged(nameof(InfoTitle));
            }
        }

        public string InfoValue
        {
            get => mInfoValue;
            // Raises PropertyChanged on every assignment, even when the value does not change.
            set
            {
                mInfoValue = value;
                OnPropertyChanged(nameof(InfoValue));
            }
        }
    }
}
