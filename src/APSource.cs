using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace SettingWiFi
{
    /// <summary>
    /// The access points found by the last scan.
    /// </summary>
    public class APSource : ObservableCollection<AP>
    {
        private WiFi mWifi;
        private string mSortBy = Resources.IDS_EMAIL_POP_ALPHABETICAL;

        public APSource(WiFi wifi)
        {
            mWifi = wifi;
        }

        /// <summary>
        /// The order of the APs, Alphabetical (by ESSID) or Signal strength (strongest first).
        /// </summary>
        public string SortBy
        {
            get => mSortBy;
            set
            {
                mSortBy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SortBy)));
                Fill(this.ToList());
            }
        }

        internal async void Scan()
        {
            Fill(await mWifi.Scan());
        }

        private void Fill(List<AP> aps)
        {
            IEnumerable<AP> sorted = mSortBy == Resources.IDS_WIFI_MBODY_SIGNAL_STRENGTH_KOR_SKT
                ? aps.OrderByDescending(ap => ap.Rssi) : aps.OrderBy(ap => ap.Essid);
            Clear();
            foreach (AP ap in sorted)
            {
                Add(ap);
            }
        }
    }
}
