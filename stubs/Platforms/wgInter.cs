// Stand-in for the wgInter platform client and the records it uploads; it answers from the one
// store-backed platform (Platforms.Platform), as the server cannot be had.
using System;
using System.Data;
using Platforms;

namespace wgInter
{
    public class wgInterface
    {
        public wgInterface(string url, string jyjgbh, string jkxlh) { }

        public DataTable GetVehicleInf(string hphm, string hpzl, ref string code, ref string message)
        {
            return Platform.Query(out code, out message, "hphm", hphm, "hpzl", hpzl);
        }

        public DataTable GetVehicleInfHN(string jylx, string hphm, string hpzl, string clsbdh, string jyjgbh, ref string code, ref string message)
        {
            return Platform.Query(out code, out message, "hphm", hphm, "hpzl", hpzl, "clsbdh", clsbdh);
        }

        public DataTable GetVehicleList()
        {
            return Platform.List();
        }

        public void writeProjectStarthn(wgprojectStart model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeOutlineCapturePicturehn(wgcapturePicture model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeProjectStart(wgprojectStart model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeOutlineCapturePicture(wgcapturePicture model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writetestDetailResulthn(wgtestDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writetestDetailResult(wgtestDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeProjectFinishhn(wgprojectFinish model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeProjectFinish(wgprojectFinish model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }
    }

    public class wgcapturePicture : Record
    {
        public wgcapturePicture(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string pssj, string jyxm, string zpzl, string p)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, pssj, jyxm, zpzl, p) { }
    }

    public class wgprojectStart : Record
    {
        public wgprojectStart(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string kssj)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, kssj) { }
    }

    public class wgprojectFinish : Record
    {
        public wgprojectFinish(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string jssj)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, jssj) { }
    }

    public class wgtestDetailResult : Record
    {
        public wgtestDetailResult(string jylsh, string jyjgbh, string jcxdh, string jyxm, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string cwkc, string cwkk, string cwkg, string pd)
            : base(jylsh, jyjgbh, jcxdh, jyxm, jycs, hpzl, hphm, clsbdh, gwbh, cwkc, cwkk, cwkg, pd) { }
    }
}
