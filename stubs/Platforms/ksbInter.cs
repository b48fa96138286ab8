// Stand-in for the ksbInter platform client and the records it uploads; it answers from the one
// store-backed platform (Platforms.Platform), as the server cannot be had.
using System;
using System.Data;
using Platforms;

namespace ksbInter
{
    public class ksblwInterface
    {
        public ksblwInterface(string url) { }

        public DataTable GetDatetime()
        {
            return Platform.Time();
        }

        public DataTable GetVehicleInf(string hphm, string hpzl, string clsbdh, string jyjgbh, ref string code, ref string message)
        {
            return Platform.Query(out code, out message, "hphm", hphm, "hpzl", hpzl, "clsbdh", clsbdh);
        }

        public void writeProjectStart(KsbprojectStart model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writePicture(KsbcapturePicture model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writetestDetailResult(KsbtestDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeProjectFinish(KsbprojectFinish model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }
    }

    public class KsbcapturePicture : Record
    {
        public KsbcapturePicture(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string jyxm)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, jyxm) { }
    }

    public class KsbprojectStart : Record
    {
        public KsbprojectStart(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string kssj)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, kssj) { }
    }

    public class KsbprojectFinish : Record
    {
        public KsbprojectFinish(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string jssj)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, jssj) { }
    }

    public class KsbtestDetailResult : Record
    {
        public KsbtestDetailResult(string jylsh, string jyjgbh, string jcxdh, string jyxm, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string cwkc, string cwkk, string cwkg, string pd)
            : base(jylsh, jyjgbh, jcxdh, jyxm, jycs, hpzl, hphm, clsbdh, gwbh, cwkc, cwkk, cwkg, pd) { }
    }
}
