// Stand-in for the xinDunInter platform client and the records it uploads; it answers from the one
// store-backed platform (Platforms.Platform), as the server cannot be had.
using System;
using System.Data;
using Platforms;

namespace xinDunInter
{
    public class xdInterface
    {
        public xdInterface(string url, string xtlb, string jkxlh) { }

        public DataTable GetVehicleInfBy18J52(string hphm, string hpzl, string clsbdh, string xm, string sfzh, ref string code, ref string message)
        {
            return Platform.Query(out code, out message, "hphm", hphm, "hpzl", hpzl, "clsbdh", clsbdh);
        }

        public void write18J11(xd18J11 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void write18J16(xd18J16 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void write18C63(xd18C63 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void write18J12(xd18J12 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }
    }

    public class xd18J11 : Record
    {
        public xd18J11(string jylsh, string hphm, string hpzl, string clsbdh, string jyxm, string jcxdh, string p)
            : base(jylsh, hphm, hpzl, clsbdh, jyxm, jcxdh, p) { }
    }

    public class xd18C63 : Record
    {
        public xd18C63(string jylsh, string jyjgbh, string jcxdh, string jycs, string hphm, string hpzl, string clsbdh, string zp, string pssj, string jyxm, string zpzl)
            : base(jylsh, jyjgbh, jcxdh, jycs, hphm, hpzl, clsbdh, zp, pssj, jyxm, zpzl) { }
    }

    public class xd18J12 : Record
    {
        public xd18J12(string jylsh, string hphm, string hpzl, string clsbdh, string jyxm, string jcxdh, string p)
            : base(jylsh, hphm, hpzl, clsbdh, jyxm, jcxdh, p) { }
    }

    public class xd18J16 : Record
    {
        public xd18J16(string jylsh, string jyjgbh, string jcxdh, string jyxm, string jycs, string cwkc, string cwkcpd, string cwkk, string cwkkpd, string cwkg, string cwkgpd, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string pd)
            : base(jylsh, jyjgbh, jcxdh, jyxm, jycs, cwkc, cwkcpd, cwkk, cwkkpd, cwkg, cwkgpd, p1, p2, p3, p4, p5, p6, p7, p8, pd) { }
    }
}
