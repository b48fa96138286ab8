// Stand-in for the daLeiInter platform client and the records it uploads; it answers from the one
// store-backed platform (Platforms.Platform), as the server cannot be had.
using System;
using System.Data;
using Platforms;

namespace daLeiInter
{
    public class daleiInterface
    {
        /// <summary>
        /// url is ignored in this stub; every call answers from or appends to the Platform folder
        /// instead of a server.
        /// </summary>
        public daleiInterface(string url) { }

        public DataTable GetSystemDatetime(string jyjgbh)
        {
            return Platform.Time();
        }

        /// <summary>
        /// This query matches on jylsh, which is looked up as a column of vehicles.ini; a non-empty
        /// jylsh with no such column there matches no vehicle and gives null with code "0".
        /// </summary>
        public DataTable GetVehicleInf(string hphm, string hpzl, string jylsh, ref string code, ref string message)
        {
            return Platform.Query(out code, out message, "hphm", hphm, "hpzl", hpzl, "jylsh", jylsh);
        }

        /// <summary>
        /// This stub returns every row of vehicles.ini, and an empty table when the file is absent.
        /// </summary>
        public DataTable GetVehicleList()
        {
            return Platform.List();
        }

        public void writeTestImage(string jylsh, string hphm, string cpys, string clsbdh, string zp, string zpzl, out string code, out string message)
        {
            Platform.Upload(this, new { jylsh, hphm, cpys, clsbdh, zp, zpzl }, out code, out message);
        }

        public void write18J11(dalei18J11 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        /// <summary>
        /// This stub appends the upload and then sets code to "0", while message stays "成功".
        /// </summary>
        public void write18H05(dalei18H05 model, ref string code, ref string message)
        {
            Platform.Upload(this, model, out code, out message); code = "0";
        }

        public void writeOutlineCapturePicture(capturePicture model, ref string code, ref string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeZbzlCapturePicture(capturePicture model, ref string code, ref string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeProjectStart(projectStart model, ref string code, ref string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writetestDetailResultJx(testDetailResultJx model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writetestDetailResult(testDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writezbzlDetailResult(zbzlDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        /// <summary>
        /// Any object is accepted in this stub: its public properties and fields become the
        /// uploaded lines.
        /// </summary>
        public void writeTestResult(object model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeFwztestDetailResult(fwzTestDetailResult model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void write18C63(dalei18C63 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeProjectFinish(projectFinish model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void write18J12(dalei18J12 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }
    }

    public class capturePicture : Record
    {
        public capturePicture(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string p, string pssj, string jyxm, string zpzl)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, p, pssj, jyxm, zpzl) { }
    }

    public class dalei18H05 : Record
    {
        public dalei18H05(string jylsh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string jyxm, string zpzl)
            : base(jylsh, jcxdh, jycs, hpzl, hphm, clsbdh, jyxm, zpzl) { }
    }

    public class dalei18J11 : Record
    {
        public dalei18J11(string jylsh, string hphm, string hpzl, string clsbdh, string jyxm, string jcxdh, string p)
            : base(jylsh, hphm, hpzl, clsbdh, jyxm, jcxdh, p) { }
    }

    public class projectStart : Record
    {
        public projectStart(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string kssj)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, kssj) { }
    }

    public class dalei18C63 : Record
    {
        public dalei18C63(string jylsh, string jyjgbh, string jcxdh, string jycs, string hphm, string hpzl, string clsbdh, string zp, string pssj, string jyxm, string zpzl)
            : base(jylsh, jyjgbh, jcxdh, jycs, hphm, hpzl, clsbdh, zp, pssj, jyxm, zpzl) { }
    }

    public class dalei18J12 : Record
    {
        public dalei18J12(string jylsh, string hphm, string hpzl, string clsbdh, string jyxm, string jcxdh, string p)
            : base(jylsh, hphm, hpzl, clsbdh, jyxm, jcxdh, p) { }
    }

    public class fwzTestDetailResult : Record
    {
        public fwzTestDetailResult(string jczdm, string jylsh, string hpzl, string cllx, string hphm, string clsbdh, string clpp, string csys, string cwkcbz, string cwkkbz, string cwkgbz, string cwkc, string cwkk, string cwkg, string cwkcpd, string cwkkpd, string cwkgpd, string pd, string zp1, string zp2, string zp3, string zbzl, string qyczbzl, string zbzlpd)
            : base(jczdm, jylsh, hpzl, cllx, hphm, clsbdh, clpp, csys, cwkcbz, cwkkbz, cwkgbz, cwkc, cwkk, cwkg, cwkcpd, cwkkpd, cwkgpd, pd, zp1, zp2, zp3, zbzl, qyczbzl, zbzlpd) { }
    }

    public class projectFinish : Record
    {
        public projectFinish(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string jssj)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, jssj) { }
    }

    public class testDetailResult : Record
    {
        public testDetailResult(string jylsh, string jyjgbh, string jcxdh, string jyxm, string jycs, string cwkc, string cwkk, string cwkg, string pd)
            : base(jylsh, jyjgbh, jcxdh, jyxm, jycs, cwkc, cwkk, cwkg, pd) { }
    }

    public class testDetailResultJx : Record
    {
        public testDetailResultJx(string jylsh, string jyjgbh, string jcxdh, string jyxm, string jycs, string cwkc, string cwkcpd, string cwkk, string cwkkpd, string cwkg, string cwkgpd, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string pd)
            : base(jylsh, jyjgbh, jcxdh, jyxm, jycs, cwkc, cwkcpd, cwkk, cwkkpd, cwkg, cwkgpd, p1, p2, p3, p4, p5, p6, p7, p8, pd) { }
    }

    public class zbzlDetailResult : Record
    {
        public zbzlDetailResult(string jylsh, string jyjgbh, string jcxdh, string jyxm, string jycs, string zbzl, string zbzlpd)
            : base(jylsh, jyjgbh, jcxdh, jyxm, jycs, zbzl, zbzlpd) { }
    }
}
