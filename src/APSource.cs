using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SettingWiFi
{
    /// <summary>
    /// The access points found by the last scan.
    /// </summary>
    public class APSource : ObservableCollection<AP>
    {
        private WiFi mWifi;

        public APSource(WiFi wifi)
        {
            mWifi = wifi;
        }

        internal async void Scan()
        {
            List<AP> aps = await mWifi.Scan();
            Clear();
            foreach (AP ap in aps)
            {
                Add(ap);
            }
        }
    }
}
