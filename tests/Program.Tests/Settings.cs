using System;
using System.IO;
using System.Windows.Forms;

namespace Program.Tests
{
    /// <summary>
    /// appConfig.ini beside the running program, changed for one test by (section, key, value)
    /// triples and put back as it was afterwards.
    /// </summary>
    internal static class Settings
    {
        internal static void With(Action test, params string[] settings)
        {
            string path = Application.StartupPath + "\\appConfig.ini";
            string file = Path.Combine(Application.StartupPath, "appConfig.ini");
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                for (int i = 0; i + 2 < settings.Length; i += 3)
                    ini.INIIO.WritePrivateProfileString(settings[i], settings[i + 1], settings[i + 2], path);
                test();
            }
            finally
            {
                if (before != null) File.WriteAllBytes(file, before);
                else File.Delete(file);
            }
        }
    }
}
