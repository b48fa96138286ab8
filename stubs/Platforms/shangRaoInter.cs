// Stand-in for the shangRaoInter platform client and the records it uploads; it answers from the one
// store-backed platform (Platforms.Platform), as the server cannot be had.
using System;
using System.Data;
using Platforms;

namespace shangRaoInter
{
    public class srInterface
    {
        public srInterface(string url, string xtlb, string jkxlh) { }

        public DataTable GetVehicleList()
        {
            return Platform.List();
        }

        public void write18W55(sr18W55 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void write18N63(sr18N63 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void write18W58(sr18W58 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }
    }

    public class sr18N63 : Record
    {
        public sr18N63(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string pssj, string jyxm, string zpzl, string zpwz)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, pssj, jyxm, zpzl, zpwz) { }
    }

    public class sr18W55 : Record
    {
        public sr18W55(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm1, string kssj, string jyxm2)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm1, kssj, jyxm2) { }
    }

    public class sr18W58 : Record
    {
        public sr18W58(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm1, string jssj, string jyxm2)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm1, jssj, jyxm2) { }
    }
}
