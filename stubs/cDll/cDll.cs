// Stand-in for cDll, which sends the main program's replies to the controlling station program
// over WM_COPYDATA. That host program is not on these machines, so each reply is appended to
// cDll.log beside the program instead.
using System;
using System.IO;
using System.Text;

namespace ini
{
    public class cDll
    {
        private static readonly object logLock = new object();

        /// <summary>
        /// Appends "time type message" to cDll.log in the program folder.
        /// </summary>
        public static void SendMess(int type, string message)
        {
            lock (logLock)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cDll.log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + type + " " + message + "\r\n", new UTF8Encoding(false));
            }
        }
    }
}
