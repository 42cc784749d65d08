using Tizen.Network.WiFi;

namespace SettingWiFi
{
    /// <summary>
    /// An access point. Every value is read from the device's AP when asked for, so a row built
    /// after an update shows the new value.
    /// </summary>
    public class AP
    {
        internal AP(WiFiAP ap)
        {
            WiFiAP = ap;
        }

        internal WiFiAP WiFiAP { get; }

        private WiFiNetwork Network => WiFiAP.NetworkInformation;

        public string Essid => Network.Essid;

        public string Bssid => Network.Bssid;

        public int Rssi => Network.Rssi;

        public bool IsConnected => Network.ConnectionState == WiFiConnectionState.Connected;

        public string IPv4 => Network.IPv4Setting.IP?.ToString();

        public string IPv6 => Network.IPv6Setting.IP?.ToString();

        public string SubnetMask => Network.IPv4Setting.SubnetMask?.ToString();

        public string GatewayAddress => Network.IPv4Setting.Gateway?.ToString();

        public string Dns1 => Network.IPv4Setting.Dns1?.ToString();

        public string Dns2 => Network.IPv4Setting.Dns2?.ToString();

        /// <summary>
        /// The host part of the network's "host:port" proxy setting.
        /// </summary>
        public string ProxyAddress => Network.ProxyAddress?.Split(':')[0];

        /// <summary>
        /// The port part of the network's "host:port" proxy setting, or -1 without a port.
        /// </summary>
        public int ProxyPort
        {
            get
            {
                string[] parts = Network.ProxyAddress?.Split(':');
                return parts?.Length > 1 && int.TryParse(parts[parts.Length - 1], out int port) ? port : -1;
            }
        }
    }
}
