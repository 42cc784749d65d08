/*
 * Checks the first Wi-Fi page and that the Wi-Fi Direct page and Advanced settings each lead back
 * to it.
 */
using Xunit;

namespace SettingWiFi.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartListsTheAccessPointsAndTheMenu()
        {
            var screen = Screen.Run();
            // With no access point connected, no row carries a state, and the two access points
            // are listed alphabetically before the four menu rows.
            Assert.Equal("== Wi-Fi ==\n[1] Alpha\n[2] Zulu\n[3] Scan\n[4] Add Wi-Fi network\n[5] Wi-Fi Direct\n[6] Advanced settings\n", screen.Pages[0]);
        }

        [Fact]
        public void WiFiDirectCancelReturnsToTheWiFiPage()
        {
            var screen = Screen.Run("5", "1");
            Assert.Equal("== Wi-Fi Direct ==\n[1] Cancel\n", screen.Pages[1]);
            Assert.Equal(screen.Pages[0], screen.Pages[2]);
        }

        [Fact]
        public void AdvancedSettingsSwitchCertificatePageAndBackButtons()
        {
            // 6 opens Advanced settings, 3 flips the switch from off to on, 5 opens the empty
            // certificate page, and the two 1 inputs step back twice to the Wi-Fi page.
            var screen = Screen.Run("6", "3", "5", "1", "1");
            Assert.Contains("[3] off\n", screen.Pages[1]);
            Assert.Contains("[3] on\n", screen.Pages[2]);
            Assert.Equal("== Certificate Search Results ==\n[1] <\nNo certificate found.\nAfter you install, they will be shown here.\n", screen.Pages[3]);
            Assert.StartsWith("== Advanced settings ==", screen.Pages[4]);
            Assert.Equal(screen.Pages[0], screen.Pages[5]);
        }
    }
}
