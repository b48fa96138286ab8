// Stand-in for the yzx platform client yzxInterface; the server cannot be had, so it answers from
// the one store-backed platform (Platforms.Platform).
using System;
using System.Data;
using System.IO;
using Platforms;

namespace yzxInter
{
    public class yzxInterface
    {
        // Field positions of the get_vehinfor reply "code-f0|f1|…" as the program reads them;
        // positions it does not read stay empty.
        private static readonly string[] vehicleFields = { "hphm", "hpzl", "clsbdh", "", "clxh", "zbzl", "cwkc", "cwkk", "cwkg", "",
            "cllx", "", "", "", "zs", "", "", "", "", "", "jylb" };

        public bool InitWebService(string url, ref string error)
        {
            Directory.CreateDirectory(Platform.Folder);
            error = "";
            return true;
        }

        /// <summary>
        /// get_vehinfor looks up the vehicle whose clsbdh is the first value; every other command
        /// uploads its values. The reply is "code-" followed by the vehicle's fields or the message.
        /// </summary>
        public string SendInfo(string command, string[] values, out string code)
        {
            string message;
            if (command != "get_vehinfor")
            {
                Platform.Upload(this, new { command, values = string.Join("|", values) }, out code, out message);
                return code + "-" + message;
            }
            DataTable vehicle = Platform.Query(out code, out message, "clsbdh", values[0]);
            if (vehicle == null) return code + "-" + message;
            string[] fields = new string[vehicleFields.Length];
            for (int i = 0; i < fields.Length; i++)
                fields[i] = vehicle.Columns.Contains(vehicleFields[i]) ? vehicle.Rows[0][vehicleFields[i]].ToString() : "";
            return code + "-" + string.Join("|", fields);
        }
    }
}
