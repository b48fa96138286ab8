/*
 * Defines three records made only of strings, whose constructors copy each argument into the
 * matching property without checks, so null, empty or malformed values are kept as given.
 * daleiCHK02 extends daleiCHK04, so it carries all twenty daleiCHK04 fields plus two of its own
 * and can be passed wherever a daleiCHK04 is expected. daleiCHK03 stands alone and shares only
 * some field names with the other two. Every property keeps a public setter, so any field can be
 * changed after construction.
 */
using System;

namespace zalviTo
{
    /// <summary>
    /// CHK04: the fields hcInterface.writeCHK04/HCwriteCHK04 send, in their order.
    /// </summary>
    public class daleiCHK04
    {
        public string SJLY { get; set; }
        public string JCLSH { get; set; }
        public string CGLSH { get; set; }
        public string JDCXH { get; set; }
        public string WKCLFS { get; set; }
        public string CWKC { get; set; }
        public string CWKK { get; set; }
        public string CWKG { get; set; }
        public string ZJ { get; set; }
        public string HXNBGD { get; set; }
        public string ZBZL { get; set; }
        public string BZ { get; set; }
        public string CLR { get; set; }
        public string CLSJ { get; set; }
        public string DWJGBH { get; set; }
        public string SBBH { get; set; }
        public string SQRXM { get; set; }
        public string CLSBDH { get; set; }
        public string HPZL { get; set; }
        public string HPHM { get; set; }

        /// <summary>
        /// Twenty positional string parameters follow the property order; because they all have one
        /// type, the compiler cannot catch two arguments given in the wrong place, such as hpzl and
        /// hphm swapped.
        /// </summary>
        public daleiCHK04(string sjly, string jclsh, string cglsh, string jdcxh, string wkclfs, string cwkc, string cwkk, string cwkg, string zj, string hxnbgd, string zbzl, string bz, string clr, string clsj, string dwjgbh, string sbbh, string sqrxm, string clsbdh, string hpzl, string hphm)
        {
            this.SJLY = sjly;
            this.JCLSH = jclsh;
            this.CGLSH = cglsh;
            this.JDCXH = jdcxh;
            this.WKCLFS = wkclfs;
            this.CWKC = cwkc;
            this.CWKK = cwkk;
            this.CWKG = cwkg;
            this.ZJ = zj;
            this.HXNBGD = hxnbgd;
            this.ZBZL = zbzl;
            this.BZ = bz;
            this.CLR = clr;
            this.CLSJ = clsj;
            this.DWJGBH = dwjgbh;
            this.SBBH = sbbh;
            this.SQRXM = sqrxm;
            this.CLSBDH = clsbdh;
            this.HPZL = hpzl;
            this.HPHM = hphm;
        }
    }

    /// <summary>
    /// CHK02: the CHK04 fields and the towing vehicle's VIN and kerb mass, as hcInterface.writeCHK02/HCwriteCHK02 send them.
    /// </summary>
    public class daleiCHK02 : daleiCHK04
    {
        public string QYCCLSBDH { get; set; }
        public string QYCZBZL { get; set; }

        /// <summary>
        /// The first twenty arguments go unchanged to the daleiCHK04 constructor, which runs before
        /// the two extra properties are set; only the last two parameters belong to this class.
        /// </summary>
        public daleiCHK02(string sjly, string jclsh, string cglsh, string jdcxh, string wkclfs, string cwkc, string cwkk, string cwkg, string zj, string hxnbgd, string zbzl, string bz, string clr, string clsj, string dwjgbh, string sbbh, string sqrxm, string clsbdh, string hpzl, string hphm, string qycclsbdh, string qyczbzl)
            : base(sjly, jclsh, cglsh, jdcxh, wkclfs, cwkc, cwkk, cwkg, zj, hxnbgd, zbzl, bz, clr, clsj, dwjgbh, sbbh, sqrxm, clsbdh, hpzl, hphm)
        {
            this.QYCCLSBDH = qycclsbdh;
            this.QYCZBZL = qyczbzl;
        }
    }

    /// <summary>
    /// CHK03: the fields hcInterface.writeCHK03/HCwriteCHK03 send; PICBASE64 holds the picture file path.
    /// </summary>
    public class daleiCHK03
    {
        public string JCLSH { get; set; }
        public string ZPLX { get; set; }
        public string JDCXH { get; set; }
        public string CZY { get; set; }
        public string PICBASE64 { get; set; }
        public string CGLSH { get; set; }
        public string CLSBDH { get; set; }
        public string JCZBH { get; set; }

        /// <summary>
        /// The eight arguments are copied in declaration order, and picbase64 is stored exactly as
        /// given, with no reading or encoding done here.
        /// </summary>
        public daleiCHK03(string jclsh, string zplx, string jdcxh, string czy, string picbase64, string cglsh, string clsbdh, string jczbh)
        {
            this.JCLSH = jclsh;
            this.ZPLX = zplx;
            this.JDCXH = jdcxh;
            this.CZY = czy;
            this.PICBASE64 = picbase64;
            this.CGLSH = cglsh;
            this.CLSBDH = clsbdh;
            this.JCZBH = jczbh;
        }
    }
}
