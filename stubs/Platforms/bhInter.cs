// Stand-in for the bhInter platform client and the records it uploads; it answers from the one
// store-backed platform (Platforms.Platform), as the server cannot be had.
using System;
using System.Data;
using Platforms;

namespace bhInter
{
    public class bhInterface
    {
        /// <summary>
        /// All three arguments are ignored in this stub.
        /// </summary>
        public bhInterface(string jkxlh, string jcxdh, string url) { }

        /// <summary>
        /// This stub always returns true with code 1 and this machine's clock, and reaches no
        /// server.
        /// </summary>
        public bool getSystemTime(ref int code, ref string message, ref DateTime serverTime)
        {
            code = 1;
            message = "成功";
            serverTime = DateTime.Now;
            return true;
        }

        public void writeProjectstart(string jylsh, string jyxm, string gc, out int code, out string message)
        {
            string c;
            Platform.Upload(this, new { jylsh, jyxm, gc }, out c, out message);
            code = int.Parse(c);
        }

        public void writeM1Result(string jylsh, string jyxm, string jycs, string cwkc, string cwkk, string cwkg, string yl5, string pdjg, out int code, out string message)
        {
            string c;
            Platform.Upload(this, new { jylsh, jyxm, jycs, cwkc, cwkk, cwkg, yl5, pdjg }, out c, out message);
            code = int.Parse(c);
        }

        public void writeZ1Result(string jylsh, string jyxm, string jycs, string zbzl, string qyczbzl, string zbzlpd, out int code, out string message)
        {
            string c;
            Platform.Upload(this, new { jylsh, jyxm, jycs, zbzl, qyczbzl, zbzlpd }, out c, out message);
            code = int.Parse(c);
        }

        public void writePicture(string jylsh, string jycs, string zpzl, string zp, out int code, out string message)
        {
            string c;
            Platform.Upload(this, new { jylsh, jycs, zpzl, zp }, out c, out message);
            code = int.Parse(c);
        }

        public void writeProjectfinish(string jylsh, string jyxm, string gc, out int code, out string message)
        {
            string c;
            Platform.Upload(this, new { jylsh, jyxm, gc }, out c, out message);
            code = int.Parse(c);
        }
    }
}
