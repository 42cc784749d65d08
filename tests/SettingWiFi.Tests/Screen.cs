using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace SettingWiFi.Tests
{
    /// <summary>
    /// Runs the built program on a script of input lines and an access-point file, as a person
    /// at the text screen would.
    /// </summary>
    internal class Screen
    {
        internal const string AccessPoints =
            "Zulu 00:00:5e:00:53:01 -40 wps 192.0.2.10 255.255.255.0 192.0.2.1 192.0.2.53\n" +
            "Alpha 00:00:5e:00:53:02 -70 - 198.51.100.20 255.255.255.0 198.51.100.1 198.51.100.53\n";

        private Screen(string output, string log)
        {
            Pages = output.Split("----\n", StringSplitOptions.RemoveEmptyEntries);
            Log = log;
        }

        /// <summary>
        /// Each page as printed, one after each input line, the first at the start.
        /// </summary>
        internal string[] Pages { get; }

        internal string Log { get; }

        internal static Screen Run(string[] start, params string[] lines)
        {
            return Run(start.Concat(lines).ToArray());
        }

        internal static Screen Run(params string[] lines)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, AccessPoints);
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "SettingWiFi.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.Environment["WIFI_ACCESS_POINTS"] = file;
            using Process program = Process.Start(start);
            var log = program.StandardError.ReadToEndAsync();
            program.StandardInput.Write(string.Concat(lines.Select(line => line + "\n")));
            program.StandardInput.Close();
            string output = program.StandardOutput.ReadToEnd();
            program.WaitForExit();
            File.Delete(file);
            return new Screen(output, log.Result);
        }
    }
}
