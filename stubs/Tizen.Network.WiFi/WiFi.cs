// Stand-in for Tizen.Network.WiFi: the device. The access points in range are read from the file
// named by WIFI_ACCESS_POINTS, else access-points.txt beside the program, one a line:
// ESSID BSSID RSSI WPS IPV4 SUBNET GATEWAY DNS (WPS is `wps` or `-`; # starts a comment).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace Tizen.Network.WiFi
{
    public enum WiFiConnectionState
    {
        Failure,
        Disconnected,
        Association,
        Configuration,
        Connected,
    }

    public interface IAddressInformation
    {
        IPAddress IP { get; set; }
        IPAddress SubnetMask { get; set; }
        IPAddress Gateway { get; set; }
        IPAddress Dns1 { get; set; }
        IPAddress Dns2 { get; set; }
    }

    internal class AddressInformation : IAddressInformation
    {
        public IPAddress IP { get; set; }
        public IPAddress SubnetMask { get; set; }
        public IPAddress Gateway { get; set; }
        public IPAddress Dns1 { get; set; }
        public IPAddress Dns2 { get; set; }
    }

    public abstract class WpsInfo
    {
    }

    public class WpsPbcInfo : WpsInfo
    {
    }

    public class WpsPinInfo : WpsInfo
    {
        public WpsPinInfo(string pin)
        {
            Pin = pin;
        }

        internal string Pin { get; }
    }

    public class WiFiNetwork
    {
        internal WiFiNetwork()
        {
        }

        public string Essid { get; internal set; }
        public string Bssid { get; internal set; }
        public int Rssi { get; internal set; }
        public WiFiConnectionState ConnectionState { get; internal set; } = WiFiConnectionState.Disconnected;
        public IAddressInformation IPv4Setting { get; } = new AddressInformation();
        public IAddressInformation IPv6Setting { get; } = new AddressInformation();
        public string ProxyAddress { get; set; }
    }

    public class WiFiAP
    {
        private string[] mLine;

        internal WiFiAP(string[] line)
        {
            NetworkInformation.Essid = line[0];
            NetworkInformation.Bssid = line[1];
        }

        public WiFiNetwork NetworkInformation { get; } = new WiFiNetwork();

        internal void Update(string[] line)
        {
            mLine = line;
            NetworkInformation.Rssi = int.Parse(line[2]);
        }

        /// <summary>
        /// Connects an AP that supports WPS, by push button or by a PIN whose checksum holds,
        /// taking the addresses the AP hands out; the AP connected before is dropped.
        /// </summary>
        public Task ConnectWpsAsync(WpsInfo info)
        {
            string pin = (info as WpsPinInfo)?.Pin;
            bool accepted = mLine[3] == "wps" && (pin == null || pin.Length == 8 && pin.All(char.IsAsciiDigit)
                && pin.Select((digit, i) => (digit - '0') * (i % 2 == 0 ? 3 : 1)).Sum() % 10 == 0);
            Console.Error.WriteLine($"WiFi device: WPS {pin ?? "button"} on {mLine[0]}: {(accepted ? "connected" : "refused")}");
            if (!accepted)
            {
                return Task.FromException(new InvalidOperationException("WPS connection refused by " + mLine[0]));
            }
            foreach (WiFiAP known in WiFiManager.Known.Values)
            {
                known.NetworkInformation.ConnectionState = WiFiConnectionState.Disconnected;
            }
            NetworkInformation.ConnectionState = WiFiConnectionState.Connected;
            IAddressInformation address = NetworkInformation.IPv4Setting;
            address.IP = IPAddress.Parse(mLine[4]);
            address.SubnetMask = IPAddress.Parse(mLine[5]);
            address.Gateway = IPAddress.Parse(mLine[6]);
            address.Dns1 = IPAddress.Parse(mLine[7]);
            // The task is already complete when it is returned, and a refusal comes back as a
            // faulted task rather than a thrown exception; on Tizen the task completes only when
            // the device has finished connecting.
            return Task.CompletedTask;
        }
    }

    public static class WiFiManager
    {
        internal static Dictionary<string, WiFiAP> Known { get; } = new Dictionary<string, WiFiAP>();
        private static List<WiFiAP> sFound = new List<WiFiAP>();

        /// <summary>
        /// This stub reports only Connected, when some known access point was connected by WPS, or
        /// Disconnected; the Tizen manager also reports the device's Failure, Association and
        /// Configuration states.
        /// </summary>
        public static WiFiConnectionState ConnectionState => Known.Values.Any(ap => ap.NetworkInformation.ConnectionState == WiFiConnectionState.Connected)
            ? WiFiConnectionState.Connected : WiFiConnectionState.Disconnected;

        /// <summary>
        /// Finds the APs in range; an AP found before (same BSSID) keeps what the device knows of it.
        /// </summary>
        public static Task ScanAsync()
        {
            string path = Environment.GetEnvironmentVariable("WIFI_ACCESS_POINTS") ?? Path.Combine(AppContext.BaseDirectory, "access-points.txt");
            sFound = new List<WiFiAP>();
            foreach (string text in File.ReadAllLines(path))
            {
                string[] line = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (line.Length == 0 || line[0].StartsWith('#'))
                {
                    continue;
                }
                if (!Known.TryGetValue(line[1], out WiFiAP ap))
                {
                    ap = Known[line[1]] = new WiFiAP(line);
                }
                ap.Update(line);
                sFound.Add(ap);
            }
            return Task.CompletedTask;
        }

        public static IEnumerable<WiFiAP> GetFoundAPs()
        {
            return sFound;
        }
    }
}
