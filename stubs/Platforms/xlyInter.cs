// Stand-in for the xlyInter platform client and the records it uploads; it answers from the one
// store-backed platform (Platforms.Platform), as the server cannot be had.
using System;
using System.Data;
using Platforms;

namespace xlyInter
{
    public class xlyInterface
    {
        public xlyInterface(string url, string xtlb, string jkxlh) { }

        public bool GetSystemDatetime(string jyjgbh, ref DateTime serverTime)
        {
            serverTime = DateTime.Now;
            return true;
        }

        public void writeCapturePicture(XlycapturePicture model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeProjectStart(XlyprojectStart model, ref string code, ref string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writetestDetailResult(XlytestDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeZbzlTestDetailResult(XlyZbzlDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeProjectFinish(XlyprojectFinish model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }
    }

    public class XlycapturePicture : Record
    {
        public XlycapturePicture(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string pssj, string jyxm, string zpzl)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, pssj, jyxm, zpzl) { }
    }

    public class XlyprojectStart : Record
    {
        public XlyprojectStart(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string kssj)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, kssj) { }
    }

    public class XlyprojectFinish : Record
    {
        public XlyprojectFinish(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string jssj)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, jssj) { }
    }

    public class XlytestDetailResult : Record
    {
        public XlytestDetailResult(string jylsh, string jyjgbh, string jcxdh, string jyxm, string jycs, string cwkc, string cwkk, string cwkg, string pd)
            : base(jylsh, jyjgbh, jcxdh, jyxm, jycs, cwkc, cwkk, cwkg, pd) { }
    }

    public class XlyZbzlDetailResult : Record
    {
        public XlyZbzlDetailResult(string jylsh, string jyjgbh, string jcxdh, string jyxm, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string zbzl, string zbzlpd)
            : base(jylsh, jyjgbh, jcxdh, jyxm, jycs, hpzl, hphm, clsbdh, gwbh, zbzl, zbzlpd) { }
    }
}
