using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace GuessTheWord.Tests
{
    /// <summary>
    /// Starts the device program as a process with a data folder of its own, types commands and
    /// splits what it prints: part 0 is the start, part n what command n printed.
    /// </summary>
    public class DeviceRun : IDisposable
    {
        public readonly string Data = Directory.CreateTempSubdirectory("guesstheword").FullName;

        public static readonly string[] Star = { "tap S", "tap T", "tap A", "tap R" };

        /// <summary>
        /// Gives the player points before the start, by writing the preferences file.
        /// </summary>
        public DeviceRun WithPoints(int points)
        {
            string prefs = Path.Combine(Data, "shared_prefs", "GuessTheWord.GuessTheWord_preferences.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(prefs));
            File.WriteAllText(prefs, "<map><string name=\"point\">" + points + "</string></map>");
            return this;
        }

        public string[] Play(params string[] commands)
        {
            return PlayWith("", commands);
        }

        public string[] PlayWith(string options, params string[] commands)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Device.dll") + "\" --data \"" + Data + "\" " + options)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (Process device = Process.Start(start))
            {
                foreach (string command in commands)
                    device.StandardInput.WriteLine(command);
                device.StandardInput.Close();
                string output = device.StandardOutput.ReadToEnd();
                device.WaitForExit();
                return Regex.Split(output, "^> .*$", RegexOptions.Multiline);
            }
        }

        /// <summary>
        /// The letter tiles (ids 100 and on) that show, by id.
        /// </summary>
        public static Dictionary<int, string> Tiles(string screen)
        {
            return Regex.Matches(screen, "Button (1\\d\\d) \"(.)\"").ToDictionary(m => int.Parse(m.Groups[1].Value), m => m.Groups[2].Value);
        }

        public static int Count(string screen, string pattern)
        {
            return Regex.Matches(screen, pattern, RegexOptions.Multiline).Count;
        }

        public void Dispose()
        {
            Directory.Delete(Data, true);
        }
    }
}
