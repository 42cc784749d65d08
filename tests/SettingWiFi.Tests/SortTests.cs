/*
 * Checks that the Sort by choice under Advanced settings reorders the access-point list. The
 * default is alphabetical, and signal strength puts the stronger RSSI first.
 */
using Xunit;

namespace SettingWiFi.Tests
{
    public class SortTests
    {
        [Fact]
        public void SortByOrdersTheAccessPoints()
        {
            var screen = Screen.Run("6", "4", "2", "1", "3", "6", "4", "1", "1");
            Assert.StartsWith("== Wi-Fi ==\n[1] Alpha\n[2] Zulu\n", screen.Pages[0]);
            Assert.Contains("[4] Sort by | Alphabetical\n", screen.Pages[1]);
            Assert.Equal("== Sort by ==\n[1] Alphabetical\n[2] Signal strength\n", screen.Pages[2]);
            Assert.Contains("[4] Sort by | Signal strength\n", screen.Pages[3]);
            // Zulu at -40 is stronger than Alpha at -70, so it now comes first.
            Assert.StartsWith("== Wi-Fi ==\n[1] Zulu\n[2] Alpha\n", screen.Pages[4]);
            // A scan after the change keeps the order by signal strength.
            Assert.Equal(screen.Pages[4], screen.Pages[5]);
            Assert.Equal(screen.Pages[0], screen.Pages[9]);
        }
    }
}
