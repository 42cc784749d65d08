/*
 * Holds the rows of the add-network form as an observable list of title and value pairs read from
 * one shared AddNetworkItem. ShowNetworkInfo and ShowAdvancedInfo only append, so the caller
 * clears the list before calling them. Each row copies the item's value at the time of the call,
 * and later changes to the item reach the list only through another Show call.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Tizen.NUI.Components;

namespace SettingWiFi
{
    public class AddNetworkInfoSource : ObservableCollection<AddNetworkInfoText>
    {
        private WiFi mWifi;
        private AddNetworkItem mNetworkItem;

        public AddNetworkInfoSource(WiFi wifi, AddNetworkItem item)
        {
            mWifi = wifi;
            mNetworkItem = item;
        }

        internal void ShowNetworkInfo()
        {
            Logger.Debug("ShowNetworkInfo");
            this.Add(new AddNetworkInfoText(Resources.IDS_WIFI_BODY_NETWORK_NAME,
                mNetworkItem.NetworkName, null));
            this.Add(new AddNetworkInfoText(Resources.IDS_ST_BUTTON_SECURITY_ABB,
                mNetworkItem.SecurityType, null));
            // The password row appears for any security type other than the "none" resource
            // string. It always shows a fixed mask, never the stored password.
            if (mNetworkItem.SecurityType != Resources.IDS_ST_BODY_NONE)
            {
                this.Add(new AddNetworkInfoText(Resources.IDS_WIFI_HEADER_PASSWORD,
                    "*****", null));
            }
        }

        internal void ShowAdvancedInfo()
        {
            Logger.Debug("ShowAdvancedInfo");
            this.Add(new AddNetworkInfoText(Resources.IDS_WIFI_BODY_IP_SETTINGS,
                mNetworkItem.IPSettings, null));
            this.Add(new AddNetworkInfoText(Resources.IDS_WIFI_BODY_PROXY,
                mNetworkItem.ProxyType, null));
        }
    }

    /// <summary>
    /// Plain property bag. The parameterless constructor leaves every property null, and the
    /// three-argument one leaves NetworkName and Password null.
    /// </summary>
    public class AddNetworkItem
    {
        public AddNetworkItem()
        {
            Logger.Debug();
        }

        public AddNetworkItem(string security, string ip, string proxy)
        {
            SecurityType = security;
            IPSettings = ip;
            ProxyType = proxy;
        }

        public string NetworkName { get; set; }

        public string SecurityType { get; set; }

        public string IPSettings { get; set; }

        public string Password { get; set; }

        public string ProxyType { get; set; }
    }

    public class AddNetworkInfoText : INotifyPropertyChanged
    {
        private string mInfoTitle;
        private string mInfoValue;
        /// <summary>
        /// Every row built in this file passes null here.
        /// </summary>
        public Predicate<string> mUpdater;

        public event PropertyChangedEventHandler PropertyChanged;

        public AddNetworkInfoText(string title, string value, Predicate<string> updater)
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
            // Raises PropertyChanged on every assignment, including one that keeps the same value.
            set
            {
                mInfoTitle = value;
                OnPropertyChanged(nameof(InfoTitle));
            }
        }

        public string InfoValue
        {
            get => mInfoValue;
            set
            {
                mInfoValue = value;
                OnPropertyChanged(nameof(InfoValue));
            }
        }
    }
}
