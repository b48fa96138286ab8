// Stand-in for the anhuiInter platform client and the records it uploads; it answers from the one
// store-backed platform (Platforms.Platform), as the server cannot be had.
using System;
using System.Data;
using Platforms;

namespace anhuiInter
{
    public class ahInterface
    {
        /// <summary>
        /// url and jkxlh are ignored in this stub, so no server is reached; vehicles and uploads
        /// live in the Platform folder.
        /// </summary>
        public ahInterface(string url, string jkxlh) { }

        /// <summary>
        /// This stub always returns true with code "1", giving this machine's clock as the server
        /// time.
        /// </summary>
        public bool GetSystemDatetime(ref string code, ref string message, ref string serverTime)
        {
            code = "1";
            message = "成功";
            serverTime = Platform.Time().Rows[0]["sj"].ToString();
            return true;
        }

        public bool GetVehicleInf(string hphm, string hpzl, string clsbdh, ref string code, ref string message, ref DataTable vehicle)
        {
            vehicle = Platform.Query(out code, out message, "hphm", hphm, "hpzl", hpzl, "clsbdh", clsbdh);
            return vehicle != null;
        }

        public void writeProjectStart(AhprojectStart model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeCapturePicture(AhcapturePicture model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writetestDetailResult(AhtestDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeZbzlTestDetailResult(ahZbzlDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeProjectFinish(AhprojectFinish model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }
    }

    public class AhcapturePicture : Record
    {
        public AhcapturePicture(string jylsh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string jyxm, string zpzl)
            : base(jylsh, jcxdh, jycs, hpzl, hphm, clsbdh, jyxm, zpzl) { }
    }

    public class AhprojectStart : Record
    {
        public AhprojectStart(string jylsh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string kssj)
            : base(jylsh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, kssj) { }
    }

    public class AhprojectFinish : Record
    {
        public AhprojectFinish(string jylsh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string jssj)
            : base(jylsh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, jssj) { }
    }

    public class AhtestDetailResult : Record
    {
        public AhtestDetailResult(string jylsh, string jcxdh, string jyxm, string jycs, string cwkc, string cwkk, string cwkg, string pd)
            : base(jylsh, jcxdh, jyxm, jycs, cwkc, cwkk, cwkg, pd) { }
    }

    public class ahZbzlDetailResult : Record
    {
        public ahZbzlDetailResult(string jylsh, string jcxdh, string jyxm, string jycs, string zbzl, string zbzlpd)
            : base(jylsh, jcxdh, jyxm, jycs, zbzl, zbzlpd) { }
    }
}
