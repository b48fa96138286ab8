// Stand-in for the weikeInter platform client and the records it uploads; it answers from the one
// store-backed platform (Platforms.Platform), as the server cannot be had.
using System;
using System.Data;
using Platforms;

namespace weikeInter
{
    public class wkInterface
    {
        public wkInterface(string url, string xtlb, string jkxlh) { }

        public DataTable GetVehicleInf(string hphm, string hpzl, ref string code, ref string message)
        {
            return Platform.Query(out code, out message, "hphm", hphm, "hpzl", hpzl);
        }

        public void writeStart(wkStartAndFinish model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeVideoStart(wkVedioStartAndFinish model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writetestDetailResult(wktestDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeVideoFinish(wkVedioStartAndFinish model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeFinish(wkStartAndFinish model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }
    }

    public class wkStartAndFinish : Record
    {
        public wkStartAndFinish(string jylsh, string jycs, string hpzl, string hphm, string clsbdh, string sj)
            : base(jylsh, jycs, hpzl, hphm, clsbdh, sj) { }
    }

    public class wkVedioStartAndFinish : Record
    {
        public wkVedioStartAndFinish(string jylsh, string jyjgbh, string hpzl, string hphm, string p1, string jyxm, string p2)
            : base(jylsh, jyjgbh, hpzl, hphm, p1, jyxm, p2) { }
    }

    public class wktestDetailResult : Record
    {
        public wktestDetailResult(string jylsh, string jycs, string cwkc, string cwkk, string cwkg, string pd, string cwkcsx, string cwkcxx, string cwkcpd, string cwkksx, string cwkkxx, string cwkkpd, string cwkgsx, string cwkgxx, string cwkgpd)
            : base(jylsh, jycs, cwkc, cwkk, cwkg, pd, cwkcsx, cwkcxx, cwkcpd, cwkksx, cwkkxx, cwkkpd, cwkgsx, cwkgxx, cwkgpd) { }
    }
}
