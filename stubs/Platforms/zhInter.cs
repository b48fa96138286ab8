// Stand-in for the zhInter platform client and the records it uploads; it answers from the one
// store-backed platform (Platforms.Platform), as the server cannot be had.
using System;
using System.Data;
using Platforms;

namespace zhInter
{
    public class zhInterface
    {
        public zhInterface(string url, string xtlb, string jkxlh) { }

        public DataTable GetVehicleInf(string hphm, string hpzl, string clsbdh, string jyjgbh, ref string code, ref string message)
        {
            return Platform.Query(out code, out message, "hphm", hphm, "hpzl", hpzl, "clsbdh", clsbdh);
        }

        public DataTable GetVehicleList()
        {
            return Platform.List();
        }

        public void writeProjectStart(ZhprojectStart model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writetestDetailResult(ZhtestDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeProjectFinish(ZhprojectFinish model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }
    }

    public class ZhprojectStart : Record
    {
        public ZhprojectStart(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string kssj)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, kssj) { }
    }

    public class ZhprojectFinish : Record
    {
        public ZhprojectFinish(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string jssj)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, jssj) { }
    }

    public class ZhtestDetailResult : Record
    {
        public ZhtestDetailResult(string jylsh, string jyjgbh, string jcxdh, string jyxm, string jycs, string cwkc, string cwkk, string cwkg, string pd)
            : base(jylsh, jyjgbh, jcxdh, jyxm, jycs, cwkc, cwkk, cwkg, pd) { }
    }
}
