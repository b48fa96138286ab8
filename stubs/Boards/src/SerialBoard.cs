// Stands in for the serial link of the LED, weighing, axle and barcode boards: what the program
// sends goes to boards.log beside the program, what it reads comes from boards.txt there.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Boards
{
    /// <summary>
    /// boards.txt holds key=value lines (weight, keyandgd, keynumber, chadbuf, barcode); it is
    /// read again whenever it has been saved since the last reading.
    /// </summary>
    public abstract class SerialBoard
    {
        private static readonly string folder = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private static DateTime stamp = DateTime.MinValue;
        /// <summary>
        /// Counts the readings of boards.txt, so a board can tell a newly saved value from one it
        /// has already taken.
        /// </summary>
        protected static int version = 0;

        public bool Init_Comm(string portName, string settings)
        {
            Log("open " + portName + " " + settings);
            return true;
        }

        protected void Log(string text)
        {
            lock (values)
                File.AppendAllText(Path.Combine(folder, "boards.log"), DateTime.Now.ToString("HH:mm:ss.fff ") + GetType().Name + ": " + text + Environment.NewLine);
        }

        protected static string Read(string key)
        {
            string path = Path.Combine(folder, "boards.txt");
            lock (values)
            {
                DateTime time = File.Exists(path) ? File.GetLastWriteTime(path) : DateTime.MinValue;
                if (time != stamp)
                {
                    stamp = time;
                    version++;
                    values.Clear();
                    if (File.Exists(path))
                        foreach (string line in File.ReadAllLines(path))
                            if (line.Contains("="))
                                values[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
                }
                string value;
                return values.TryGetValue(key, out value) ? value : "";
            }
        }

        protected static int Number(string text)
        {
            int value;
            int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }
    }
}
