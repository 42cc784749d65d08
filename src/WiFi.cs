/*
 * Wraps the Tizen Wi-Fi manager for scanning, reporting connection state, connecting by WPS and
 * writing an access point's IPv4 and proxy settings. Scan waits for a device scan, then wraps each
 * found access point in an AP, which reads its values live. Each address update parses the text
 * through UpdateAddress and writes only when parsing succeeds.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Tizen.Network.WiFi;

namespace SettingWiFi
{
    /// <summary>
    /// The program's access to the Wi-Fi device.
    /// </summary>
    public class WiFi
    {
        public async Task<List<AP>> Scan()
        {
            // Awaiting the scan first means the found list is read only after the scan has
            // finished.
            await WiFiManager.ScanAsync();
            var aps = new List<AP>();
            foreach (WiFiAP ap in WiFiManager.GetFoundAPs())
            {
                aps.Add(new AP(ap));
            }
            return aps;
        }

        /// <summary>
        /// The display text of the connection state; the WPS wait pages compare it with the
        /// Connected text.
        /// </summary>
        public string GetConnectionState()
        {
            if (WiFiManager.ConnectionState == WiFiConnectionState.Connected)
            {
                return Resources.IDS_WIFI_SBODY_CONNECTED_M_STATUS;
            }
            // Any other state returns the enum member's name rather than a resource text.
            return WiFiManager.ConnectionState.ToString();
        }

        /// <summary>
        /// Seven random digits followed by their WPS checksum digit.
        /// </summary>
        public string GenerateWpsPinNumber()
        {
            // The range is 0 to 9,999,999; the "D7" format pads short values, so 42 becomes
            // "0000042".
            int pin = Random.Shared.Next(10000000);
            int accum = 0;
            // Digits are taken from the lowest up, with weights alternating 3 and 1. For 1234567
            // this gives 21+6+15+4+9+2+3 = 60. The loop stops when rest reaches 0, and leading
            // zeros would add nothing anyway.
            for (int rest = pin, weight = 3; rest > 0; rest /= 10, weight = 4 - weight)
            {
                accum += rest % 10 * weight;
            }
            // The outer % 10 turns a result of 10 into 0, so 1234567 becomes "12345670".
            return pin.ToString("D7") + (10 - accum % 10) % 10;
        }

        /// <summary>
        /// Connects by push button when pin is null, else by PIN. A failure is logged, as the
        /// callers do not wait for the result.
        /// </summary>
        public async Task ConnectWps(AP ap, string pin)
        {
            try
            {
                if (pin == null)
                {
                    await ap.WiFiAP.ConnectWpsAsync(new WpsPbcInfo());
                }
                else
                {
                    await ap.WiFiAP.ConnectWpsAsync(new WpsPinInfo(pin));
                }
            }
            catch (Exception e)
            {
                // The exception is swallowed here, so the returned task still completes normally.
                Logger.Error("WPS connection failed: " + e.Message);
            }
        }

        public bool UpdateIPAddress(AP ap, string ip)
        {
            return UpdateAddress(ip, address => ap.WiFiAP.NetworkInformation.IPv4Setting.IP = address);
        }

        public bool UpdateSubnetMask(AP ap, string mask)
        {
            return UpdateAddress(mask, address => ap.WiFiAP.NetworkInformation.IPv4Setting.SubnetMask = address);
        }

        public bool UpdateGatewayAddress(AP ap, string gateway)
        {
            return UpdateAddress(gateway, address => ap.WiFiAP.NetworkInformation.IPv4Setting.Gateway = address);
        }

        public bool UpdateDns1(AP ap, string dns)
        {
            return UpdateAddress(dns, address => ap.WiFiAP.NetworkInformation.IPv4Setting.Dns1 = address);
        }

        public bool UpdateDns2(AP ap, string dns)
        {
            return UpdateAddress(dns, address => ap.WiFiAP.NetworkInformation.IPv4Setting.Dns2 = address);
        }

        public void UpdateProxy(AP ap, string proxy)
        {
            // The text is stored as given; AP reads it back by splitting on ':'.
            ap.WiFiAP.NetworkInformation.ProxyAddress = proxy;
        }

        private bool UpdateAddress(string text, Action<IPAddress> write)
        {
            // Both IPv4 and IPv6 forms parse, and null or empty text fails, which returns false
            // without writing.
            if (!IPAddress.TryParse(text, out IPAddress address))
            {
                Logger.Error("not an IP address: " + text);
                return false;
            }
            write(address);
            return true;
        }
    }
}
