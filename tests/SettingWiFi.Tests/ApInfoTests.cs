/*
 * Drives the Wi-Fi network info page of the connected access point Zulu, whose addresses come from
 * the access-point file that Screen writes. The first test turns Static IP on, edits the IP
 * address, the proxy address and the port, then turns Static IP off and edits the port again, also
 * on a reopened page. The second test types an address and a port that are refused.
 */
using Xunit;

namespace SettingWiFi.Tests
{
    public class ApInfoTests
    {
        // Connects Zulu by WPS button, scans, and opens its network info.
        private static readonly string[] Connect = { "2", "1", "wait 1", "3", "3", "2" };

        [Fact]
        public void NetworkInfoShowsAndUpdatesTheConnectedAp()
        {
            var screen = Screen.Run(Connect, "3", "4", "1 192.0.2.77", "3", "10", "1 proxy.example", "3", "11", "1 8080", "3", "3",
                "7", "1 9090", "3", "1", "2", "7", "1 3128", "3");
            // With Static IP off, the page shows only the IPv4 address and the MAC address, which
            // matches Zulu's BSSID.
            Assert.Equal("== Wi-Fi network info ==\n[1] <\n[2] Static IP\n[3] off\n[4] IPv4 | 192.0.2.10\n[5] MAC address | 00:00:5e:00:53:01\n", screen.Pages[6]);
            // Turning Static IP on shows the editable rows filled from the stub's IPv4 setting;
            // DNS 2 stays blank because the stub never sets it, and the port reads -1 while no
            // proxy is set.
            Assert.Equal("== Wi-Fi network info ==\n[1] <\n[2] Static IP\n[3] on\n[4] IP address | 192.0.2.10\n[5] Subnet mask | 255.255.255.0\n" +
                "[6] Gateway address | 192.0.2.1\n[7] DNS 1 | 192.0.2.53\n[8] DNS 2\n[9] MAC address | 00:00:5e:00:53:01\n[10] Proxy address\n[11] Proxy port | -1\n", screen.Pages[7]);
            Assert.Contains("[4] IP address | 192.0.2.77\n", screen.Pages[10]);
            Assert.Contains("[10] Proxy address | proxy.example\n[11] Proxy port | 8080\n", screen.Pages[16]);
            Assert.Equal("== Wi-Fi network info ==\n[1] <\n[2] Static IP\n[3] off\n[4] IPv4 | 192.0.2.77\n[5] MAC address | 00:00:5e:00:53:01\n" +
                "[6] Proxy address | proxy.example\n[7] Proxy port | 8080\n", screen.Pages[17]);
            // A second port, and a port on a newly opened page, replace the port and keep the host.
            Assert.Contains("Proxy: proxy.example:9090\n", screen.Log);
            Assert.Contains("[6] Proxy address | proxy.example\n[7] Proxy port | 3128\n", screen.Pages[25]);
        }

        [Fact]
        public void RefusedAddressAndPortLeaveTheRows()
        {
            var screen = Screen.Run(Connect, "3", "4", "1 abc", "3", "11", "1 x8", "3");
            // Pages 8 to 10 are the edit, the typed "abc" and the return, so a refused IP address
            // leaves the page as it was after Static IP was turned on.
            Assert.Equal(screen.Pages[7], screen.Pages[10]);
            Assert.Equal(screen.Pages[7], screen.Pages[13]);
            // A port with a letter in it is refused and logged to standard error, and the row
            // keeps -1.
            Assert.Contains("E/SettingWiFi: UpdateProxyPort: port parsing error", screen.Log);
        }
    }
}
