using System;
using System.Runtime.CompilerServices;

namespace SettingWiFi
{
    /// <summary>
    /// Writes log lines, tagged with the calling member, to standard error.
    /// </summary>
    internal static class Logger
    {
        public static void Debug(string message = "", [CallerMemberName] string caller = "")
        {
            Console.Error.WriteLine($"D/SettingWiFi: {caller}: {message}");
        }

        public static void Error(string message, [CallerMemberName] string caller = "")
        {
            Console.Error.WriteLine($"E/SettingWiFi: {caller}: {message}");
        }
    }
}
