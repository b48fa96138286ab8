// Stand-in for the gxlzInter platform client and the records it uploads; it answers from the one
// store-backed platform (Platforms.Platform), as the server cannot be had.
using System;
using System.Data;
using Platforms;

namespace gxlzInter
{
    public class gxInter
    {
        /// <summary>
        /// All three arguments are ignored in this stub.
        /// </summary>
        public gxInter(string xtlb, string arg2, string arg3) { }

        /// <summary>
        /// This stub matches on hphm and hpzl only; no match, or both empty, gives null and code
        /// "0".
        /// </summary>
        public DataTable GetVehicleInf(string hphm, string hpzl, ref string code, ref string message)
        {
            return Platform.Query(out code, out message, "hphm", hphm, "hpzl", hpzl);
        }

        public void writeProjectStart(gxprojectStart model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeTestDetails(gxtestDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeZbzlDetails(gxZbzlDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeProjectFinish(gxprojectFinish model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }
    }

    public class gxprojectStart : Record
    {
        public gxprojectStart(string jylsh, string jcxdh, string jycs, string gwbh, string jyxm)
            : base(jylsh, jcxdh, jycs, gwbh, jyxm) { }
    }

    public class gxprojectFinish : Record
    {
        public gxprojectFinish(string jylsh, string jcxdh, string jycs, string gwbh, string jyxm)
            : base(jylsh, jcxdh, jycs, gwbh, jyxm) { }
    }

    public class gxtestDetailResult : Record
    {
        public gxtestDetailResult(string jylsh, string jcxdh, string jyxm, string jycs, string cwkc, string cwkk, string cwkg, string p, string pd, string sbmc, string sbbh)
            : base(jylsh, jcxdh, jyxm, jycs, cwkc, cwkk, cwkg, p, pd, sbmc, sbbh) { }
    }

    public class gxZbzlDetailResult : Record
    {
        public gxZbzlDetailResult(string jylsh, string jcxdh, string jyxm, string jycs, string zbzl, string zbzlpd, string sbmc, string sbbh)
            : base(jylsh, jcxdh, jyxm, jycs, zbzl, zbzlpd, sbmc, sbbh) { }
    }
}
