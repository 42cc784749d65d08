/*
 * Checks the WPS dialogs against the stub device, which accepts only an access point marked wps in
 * the access-point file, here Zulu but not Alpha. The button and PIN dialogs close on the tick
 * after the device answers, and a refused attempt keeps the button dialog open for its full 120
 * seconds.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace SettingWiFi.Tests
{
    public class WpsTests
    {
        [Fact]
        public void WpsButtonConnectsAndTheWaitDialogClosesAtTheNextTick()
        {
            // 2 picks Zulu and 1 picks the button; after one tick the dialog returns to the method
            // list, 3 cancels it, and the final 3 scans, after which Zulu shows as Connected.
            var screen = Screen.Run("2", "1", "wait 1", "3", "3");
            Assert.Equal("== Select WPS method ==\n[1] WPS button\n[2] WPS PIN\n[3] Cancel\n", screen.Pages[1]);
            Assert.Equal("== WPS button ==\n[1] Press WPS on your Wi-Fi access point within 2 minutes.\n0/120\n[2] Cancel\n", screen.Pages[2]);
            Assert.Equal(screen.Pages[1], screen.Pages[3]);
            Assert.StartsWith("== Wi-Fi ==\n[1] Alpha\n[2] Zulu | Connected\n", screen.Pages[5]);
        }

        [Fact]
        public void WpsPinShowsThePinTheDeviceGot()
        {
            var screen = Screen.Run("2", "2", "wait 1");
            // The PIN is not fixed, so the test reads the one the dialog shows and then checks
            // that the stub received that same PIN.
            string pin = Regex.Match(screen.Pages[2], @"Enter the (\d{8}) PIN on your Wi-Fi router\. The setup can take up to 2 minutes to complete\.").Groups[1].Value;
            Assert.Contains($"WiFi device: WPS {pin} on Zulu: connected", screen.Log);
            // The digits in even positions count three times and the others once, and the sum must
            // end in 0; for 12345670 that gives 3+2+9+4+15+6+21+0 = 60.
            Assert.Equal(0, pin.Select((digit, i) => (digit - '0') * (i % 2 == 0 ? 3 : 1)).Sum() % 10);
            Assert.StartsWith("== Select WPS method ==", screen.Pages[3]);
        }

        [Fact]
        public void FailedConnectionWaitsTheFullTwoMinutesAndCancelStopsTheTimer()
        {
            // 1 picks Alpha, which the stub refuses, so the button dialog counts up to 119/120 and
            // closes only at 120; it is then opened again and cancelled with 2, and the last 120
            // seconds leave the screen unchanged.
            var screen = Screen.Run("1", "1", "wait 119", "wait 1", "1", "2", "wait 120");
            Assert.Contains("E/SettingWiFi: ConnectWps: WPS connection failed", screen.Log);
            Assert.Equal("== WPS button ==\n[1] Press WPS on your Wi-Fi access point within 2 minutes.\n119/120\n[2] Cancel\n", screen.Pages[3]);
            Assert.StartsWith("== Select WPS method ==", screen.Pages[4]);
            Assert.StartsWith("== Select WPS method ==", screen.Pages[6]);
            Assert.Equal(screen.Pages[6], screen.Pages[7]);
        }
    }
}
