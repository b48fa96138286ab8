using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace ini
{
    /// <summary>
    /// INI文件读写、日志和轮廓数据文件。GetPrivateProfileString and WritePrivateProfileString keep
    /// the contract of the Windows profile functions: section and key are found without regard to
    /// case, a missing file, section or key gives the default, and a write creates the file,
    /// section or key as needed and keeps every other line. Files are read and written as UTF-8
    /// without BOM.
    /// </summary>
    public class INIIO
    {
        /// <summary>
        /// 程序目录, without a trailing separator. Logs and contour files go below it.
        /// </summary>
        public static string startpath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        /// <summary>
        /// 是否记录日志: false stops saveLogInf and saveXmlLogInf writing.
        /// </summary>
        public static bool isSaveLog = true;

        private static readonly Encoding iniEncoding = new UTF8Encoding(false);
        private static readonly object fileLock = new object();

        /// <summary>
        /// Copies the value of key in section (or def when there is none) into retVal, cut to
        /// size - 1 characters, and returns the number of characters copied.
        /// </summary>
        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            string value = (def ?? "").TrimEnd(' ');
            lock (fileLock)
            {
                try
                {
                    if (File.Exists(filePath))
                    {
                        List<string> lines = new List<string>(File.ReadAllLines(filePath, iniEncoding));
                        int end;
                        int start = findSection(lines, section, out end);
                        int line = start < 0 ? -1 : findKey(lines, start, end, key);
                        if (line >= 0)
                        {
                            value = lines[line].Substring(lines[line].IndexOf('=') + 1).Trim();
                            if (value.Length > 1 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                                value = value.Substring(1, value.Length - 2);
                        }
                    }
                }
                catch (Exception)
                {
                    // As with the Windows function, an unreadable file gives the default.
                }
            }
            if (value.Length > size - 1)
                value = size > 0 ? value.Substring(0, size - 1) : "";
            retVal.Length = 0;
            retVal.Append(value);
            return value.Length;
        }

        /// <summary>
        /// Sets key in section to val, creating the file, section or key where missing. A null val
        /// removes the key, a null key removes the section. Returns false when the file cannot be
        /// written, e.g. its folder does not exist.
        /// </summary>
        public static bool WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            lock (fileLock)
            {
                try
                {
                    List<string> lines = File.Exists(filePath) ? new List<string>(File.ReadAllLines(filePath, iniEncoding)) : new List<string>();
                    int end;
                    int start = findSection(lines, section, out end);
                    if (key == null)
                    {
                        if (start >= 0) lines.RemoveRange(start, end - start);
                    }
                    else if (start < 0)
                    {
                        if (val != null)
                        {
                            lines.Add("[" + section + "]");
                            lines.Add(key + "=" + val);
                        }
                    }
                    else
                    {
                        int line = findKey(lines, start, end, key);
                        if (line >= 0 && val == null)
                            lines.RemoveAt(line);
                        else if (line >= 0)
                            lines[line] = lines[line].Substring(0, lines[line].IndexOf('=')).Trim() + "=" + val;
                        else if (val != null)
                        {
                            // A new key goes after the section's last non-blank line.
                            while (end > start + 1 && lines[end - 1].Trim() == "") end--;
                            lines.Insert(end, key + "=" + val);
                        }
                    }
                    File.WriteAllText(filePath, string.Join("\r\n", lines) + "\r\n", iniEncoding);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Index of the header line of section (-1 when absent); end is the index after its last line.
        /// </summary>
        private static int findSection(List<string> lines, string section, out int end)
        {
            int start = -1;
            end = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                int close = text.IndexOf(']');
                if (!text.StartsWith("[") || close < 1) continue;
                if (start >= 0)
                {
                    end = i;
                    break;
                }
                if (string.Equals(text.Substring(1, close - 1).Trim(), section.Trim(), StringComparison.OrdinalIgnoreCase))
                    start = i;
            }
            return start;
        }

        /// <summary>
        /// Index of the line holding key between the section header start and end, or -1.
        /// </summary>
        private static int findKey(List<string> lines, int start, int end, string key)
        {
            for (int i = start + 1; i < end; i++)
            {
                int equal = lines[i].IndexOf('=');
                if (equal > 0 && !lines[i].TrimStart().StartsWith(";")
                    && string.Equals(lines[i].Substring(0, equal).Trim(), key.Trim(), StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 记录运行日志: appends a timed line to log\yyyy-MM-dd.log under startpath.
        /// </summary>
        public static void saveLogInf(string message)
        {
            writeLog("log", message);
        }

        /// <summary>
        /// 记录联网XML日志: appends a timed line to xmllog\yyyy-MM-dd.log under startpath.
        /// </summary>
        public static void saveXmlLogInf(string message)
        {
            writeLog("xmllog", message);
        }

        private static readonly object logLock = new object();

        private static void writeLog(string folder, string message)
        {
            if (!isSaveLog) return;
            lock (logLock)
            {
                try
                {
                    string dir = Path.Combine(startpath, folder);
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"), DateTime.Now.ToString("HH:mm:ss.fff") + " " + message + "\r\n", iniEncoding);
                }
                catch (Exception)
                {
                    // A log that cannot be written must not stop a test.
                }
            }
        }

        /// <summary>
        /// 保存轮廓数据: writes the contour, the area and the 2D contour of the test lsh to
        /// contour.log, area.log and 2Darea.log in contour\yyMMdd\lsh under startpath, and sets
        /// filename to the contour file as ".\contour\yyMMdd\lsh\contour.log".
        /// </summary>
        public static void saveContourInf(string contour, string area, string contour2D, string lsh, ref string filename)
        {
            string day = DateTime.Now.ToString("yyMMdd");
            string dir = Path.Combine(startpath, "contour", day, lsh);
            createDir(dir);
            File.WriteAllText(Path.Combine(dir, "contour.log"), contour, iniEncoding);
            File.WriteAllText(Path.Combine(dir, "area.log"), area, iniEncoding);
            File.WriteAllText(Path.Combine(dir, "2Darea.log"), contour2D, iniEncoding);
            filename = ".\\contour\\" + day + "\\" + lsh + "\\contour.log";
        }

        /// <summary>
        /// 32-character lower-case hex MD5 of the UTF-8 text, as stored for passwords.
        /// </summary>
        public static string GetMd5Str(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    hex.Append(b.ToString("x2"));
                return hex.ToString();
            }
        }

        /// <summary>
        /// True when the address answers an ICMP echo within a second.
        /// </summary>
        public static bool ping(string ip)
        {
            try
            {
                using (Ping pinger = new Ping())
                {
                    return pinger.Send(ip, 1000).Status == IPStatus.Success;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the folder, with any missing parents, when it does not exist.
        /// </summary>
        public static void createDir(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Deletes every file and subfolder in dirPath except the file named fileName.
        /// </summary>
        public static void deleteDirExceptFile(string dirPath, string fileName)
        {
            if (!Directory.Exists(dirPath)) return;
            foreach (string file in Directory.GetFiles(dirPath))
            {
                if (!string.Equals(Path.GetFileName(file), fileName, StringComparison.OrdinalIgnoreCase))
                    File.Delete(file);
            }
            foreach (string dir in Directory.GetDirectories(dirPath))
                Directory.Delete(dir, true);
        }
    }
}
