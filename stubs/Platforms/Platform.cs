// Stand-in for the supervision platforms' servers, shared by every platform client stand-in
// (daLeiInter, zhInter, acInter, ... and zalviTo's hcAccessService). The servers cannot be had,
// so one folder plays the platform: vehicle queries answer from the vehicles a tester writes to
// vehicles.ini there, and every upload is appended, field by field, to uploads.txt there.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace Platforms
{
    public static class Platform
    {
        private static readonly object fileLock = new object();
        private static readonly Encoding utf8 = new UTF8Encoding(false);

        /// <summary>
        /// The platform folder: PLATFORM_DIR when set, else "platform" beside the program.
        /// </summary>
        public static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("PLATFORM_DIR");
                return string.IsNullOrEmpty(dir) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "platform") : dir;
            }
        }

        /// <summary>
        /// Appends one upload to uploads.txt: "[time] Client.method", then one "name=value" line per
        /// field and an empty line. The platform accepts it with code "1".
        /// </summary>
        public static void Upload(object client, object data, out string code, out string message, [CallerMemberName] string method = "")
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " + client.GetType().FullName + "." + method + "\r\n");
            foreach (KeyValuePair<string, string> field in Fields(data))
                sb.Append(field.Key + "=" + field.Value + "\r\n");
            lock (fileLock)
            {
                Directory.CreateDirectory(Folder);
                File.AppendAllText(Path.Combine(Folder, "uploads.txt"), sb.Append("\r\n").ToString(), utf8);
            }
            code = "1";
            message = "成功";
        }

        private static IEnumerable<KeyValuePair<string, string>> Fields(object data)
        {
            Record record = data as Record;
            if (record != null) return record.Fields();
            IEnumerable<KeyValuePair<string, string>> pairs = data as IEnumerable<KeyValuePair<string, string>>;
            if (pairs != null) return pairs;
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            foreach (PropertyInfo p in data.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.GetIndexParameters().Length == 0) fields.Add(new KeyValuePair<string, string>(p.Name, Convert.ToString(p.GetValue(data, null))));
            foreach (FieldInfo f in data.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                fields.Add(new KeyValuePair<string, string>(f.Name, Convert.ToString(f.GetValue(data))));
            return fields;
        }

        /// <summary>
        /// All vehicle rows of vehicles.ini (UTF-8): each vehicle starts with a [label] line and
        /// has one "column=value" line per field; a column a vehicle lacks is empty. No file gives
        /// an empty table.
        /// </summary>
        public static DataTable List()
        {
            DataTable table = new DataTable("ITEM");
            string file = Path.Combine(Folder, "vehicles.ini");
            if (!File.Exists(file)) return table;
            string[] lines;
            lock (fileLock) lines = File.ReadAllLines(file, Encoding.UTF8);
            DataRow row = null;
            foreach (string text in lines)
            {
                string line = text.Trim();
                if (line.StartsWith("["))
                {
                    row = table.NewRow();
                    table.Rows.Add(row);
                }
                else if (row != null && line.Contains("="))
                {
                    string name = line.Substring(0, line.IndexOf('=')).Trim();
                    if (!table.Columns.Contains(name)) table.Columns.Add(name);
                    row[name] = line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
            foreach (DataRow r in table.Rows)
                foreach (DataColumn c in table.Columns)
                    if (r.IsNull(c)) r[c] = "";
            return table;
        }

        /// <summary>
        /// The vehicle rows matching every non-empty key (pairs of column and value; letters match
        /// in either case, and clsbdh also by its last characters, since clients may send only the
        /// last four). A query with no key, or that no row matches, gets code "0" and no table, as
        /// the platform answers a vehicle it does not hold.
        /// </summary>
        public static DataTable Query(out string code, out string message, params string[] keys)
        {
            DataTable all = List();
            DataTable found = all.Clone();
            bool anyKey = false;
            for (int k = 1; k < keys.Length; k += 2) anyKey |= !string.IsNullOrEmpty(keys[k]);
            foreach (DataRow row in all.Rows)
            {
                bool match = anyKey;
                for (int k = 0; k + 1 < keys.Length && match; k += 2)
                {
                    if (string.IsNullOrEmpty(keys[k + 1])) continue;
                    if (!all.Columns.Contains(keys[k])) { match = false; break; }
                    string value = row[keys[k]].ToString();
                    match = keys[k] == "clsbdh" ? value.EndsWith(keys[k + 1], StringComparison.OrdinalIgnoreCase)
                        : string.Equals(value, keys[k + 1], StringComparison.OrdinalIgnoreCase);
                }
                if (match) found.ImportRow(row);
            }
            code = found.Rows.Count > 0 ? "1" : "0";
            message = found.Rows.Count > 0 ? "成功" : "未找到车辆信息";
            return found.Rows.Count > 0 ? found : null;
        }

        /// <summary>
        /// The platform time (this machine's) as a one-row table with column sj.
        /// </summary>
        public static DataTable Time()
        {
            DataTable table = new DataTable("ITEM");
            table.Columns.Add("sj");
            table.Rows.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return table;
        }
    }

    /// <summary>
    /// A record that a client uploads. Its constructor's parameter names are its field names.
    /// </summary>
    public abstract class Record
    {
        private readonly string[] values;

        protected Record(params string[] values)
        {
            this.values = values;
        }

        internal IEnumerable<KeyValuePair<string, string>> Fields()
        {
            ParameterInfo[] names = GetType().GetConstructors()[0].GetParameters();
            for (int i = 0; i < values.Length; i++)
                yield return new KeyValuePair<string, string>(names[i].Name, values[i]);
        }
    }
}
