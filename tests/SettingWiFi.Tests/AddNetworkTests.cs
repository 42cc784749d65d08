/*
 * Checks that the Add Wi-Fi network page and its edit dialogs each write their value back into the
 * page's rows. The script sets a name, then a WPA2 PSK security with a password, then returns
 * security to None, switches IP settings to Static and proxy to Manual, and finally starts a
 * second name edit.
 */
using Xunit;

namespace SettingWiFi.Tests
{
    public class AddNetworkTests
    {
        [Fact]
        public void EditDialogsUpdateTheRows()
        {
            // Each page is printed after one input line, so Pages[n] is the screen after the n-th
            // line and Pages[0] is the screen before any input.
            var screen = Screen.Run("4", "2", "1 MyNet", "3", "3", "4", "5", "3", "5", "4", "1 secret", "3",
                "3", "1", "5", "4", "1", "3", "5", "2", "3", "2", "1 Other", "2");
            Assert.Equal("== Add Wi-Fi network ==\n[1] <\n[2] Network name\n[3] Security | None\n[4] IP settings | DHCP\n[5] Proxy | None\n", screen.Pages[1]);
            Assert.Contains("[2] Network name | MyNet\n[3] Security | None\n", screen.Pages[4]);
            // Choosing WPA2 PSK adds a Password row below Security, which pushes IP settings and
            // Proxy down one place; the row already shows five stars although no password has been
            // typed.
            Assert.Equal("== Add Wi-Fi network ==\n[1] <\n[2] Network name | MyNet\n[3] Security | WPA2 PSK\n[4] Password | *****\n[5] IP settings | DHCP\n[6] Proxy | None\n", screen.Pages[7]);
            Assert.Equal("== Security ==\nNone\n[1] ( )\nWEP\n[2] ( )\nWPA PSK\n[3] ( )\nWPA2 PSK\n[4] (*)\n[5] OK\n", screen.Pages[8]);
            // While the password is typed, the input shows one star per character, six for
            // "secret".
            Assert.Contains("[1] input: ******\n", screen.Pages[11]);
            // Setting security back to None removes the Password row, so the page matches the one
            // seen before any security was chosen.
            Assert.Equal(screen.Pages[4], screen.Pages[15]);
            Assert.Equal("== Add Wi-Fi network ==\n[1] <\n[2] Network name | MyNet\n[3] Security | None\n[4] IP settings | Static\n[5] Proxy | None\n", screen.Pages[18]);
            Assert.Equal("== Add Wi-Fi network ==\n[1] <\n[2] Network name | MyNet\n[3] Security | None\n[4] IP settings | Static\n[5] Proxy | Manual\n", screen.Pages[21]);
            // Typing Other into the name input and leaving it with 2 keeps MyNet, so the page is
            // unchanged.
            Assert.Equal(screen.Pages[21], screen.Pages[24]);
        }
    }
}
