// Stands in for the licence registration (machine number and registration code) that the main
// program checks in Form1.init_register and systemConifg.buttonREG_Click. It always refuses: no
// registration code exists, so the program keeps its 100-use trial. It makes no key.
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace SoftRegister
{
    public class SoftReg
    {
        /// <summary>
        /// This machine's number, shown on the registration page: the MD5 of the host name and
        /// the lowest physical network address, as 16 upper-case hex digits, the same on every
        /// call.
        /// </summary>
        public string GetMNum()
        {
            string mac = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(a => a != "" && a.Trim('0') != "")
                .OrderBy(a => a, StringComparer.Ordinal)
                .FirstOrDefault() ?? "";
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + mac));
                return BitConverter.ToString(hash, 0, 8).Replace("-", "");
            }
        }

        /// <summary>
        /// The registration code the typed code and the stored registry key names are compared
        /// with. There is none: null equals no text box text and no registry key name, so every
        /// registration is refused.
        /// </summary>
        public string GetRNum()
        {
            return null;
        }
    }
}
