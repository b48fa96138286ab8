// Stand-in for the acInter platform client and the records it uploads; it answers from the one
// store-backed platform (Platforms.Platform), as the server cannot be had.
using System;
using System.Data;
using Platforms;

namespace acInter
{
    public class acInterface
    {
        /// <summary>
        /// The three arguments are ignored in this stub, so no server is reached; every instance
        /// answers from and records to the one Platform folder.
        /// </summary>
        public acInterface(string url, string xtlb, string jkxlh) { }

        public DataTable GetSystemDatetime(string jyjgbh)
        {
            return Platform.Time();
        }

        /// <summary>
        /// This stub ignores jyjgbh and matches only hphm, hpzl and clsbdh against vehicles.ini; a
        /// miss, or all three empty, gives null with code "0".
        /// </summary>
        public DataTable GetVehicleInf(string hphm, string hpzl, string clsbdh, string jyjgbh, ref string code, ref string message)
        {
            return Platform.Query(out code, out message, "hphm", hphm, "hpzl", hpzl, "clsbdh", clsbdh);
        }

        public void writeOutlineCapturePicture(AccapturePicture model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeProjectStart(AcprojectStart model, ref string code, ref string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writetestDetailResult(ActestDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeZbzlTestDetailResult(acZbzlDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeProjectFinish(AcprojectFinish model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }
    }

    public class AccapturePicture : Record
    {
        public AccapturePicture(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string pssj, string jyxm, string zpzl)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, pssj, jyxm, zpzl) { }
    }

    public class AcprojectStart : Record
    {
        public AcprojectStart(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string kssj)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, kssj) { }
    }

    public class AcprojectFinish : Record
    {
        public AcprojectFinish(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string jssj)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, jssj) { }
    }

    public class ActestDetailResult : Record
    {
        public ActestDetailResult(string jylsh, string jyjgbh, string jcxdh, string jyxm, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string cwkc, string cwkk, string cwkg, string pd)
            : base(jylsh, jyjgbh, jcxdh, jyxm, jycs, hpzl, hphm, clsbdh, gwbh, cwkc, cwkk, cwkg, pd) { }
    }

    public class acZbzlDetailResult : Record
    {
        public acZbzlDetailResult(string jylsh, string jyjgbh, string jcxdh, string jyxm, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string zbzl, string zbzlpd)
            : base(jylsh, jyjgbh, jcxdh, jyxm, jycs, hpzl, hphm, clsbdh, gwbh, zbzl, zbzlpd) { }
    }
}
