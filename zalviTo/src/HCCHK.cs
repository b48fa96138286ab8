/*
 * Holds two records made only of strings, each filled by a constructor that copies every argument
 * unchanged into the property of the same name. No value is checked, trimmed or converted, so null
 * or empty strings pass straight through. The two types share their first seven fields and differ
 * only in the last one, kssj versus jssj.
 */
using System;

namespace zalviTo
{
    /// <summary>
    /// CHK10: the fields hcInterface.HCwriteCHK10 sends, in their order.
    /// </summary>
    public class HCCHK10
    {
        public string jclsh { get; set; }
        public string jczbh { get; set; }
        public string jcxdh { get; set; }
        public string jycs { get; set; }
        public string hpzl { get; set; }
        public string hphm { get; set; }
        public string clsbdh { get; set; }
        public string kssj { get; set; }

        /// <summary>
        /// Parameters follow the property order, and all are strings, so two swapped arguments
        /// still compile but land in the wrong fields.
        /// </summary>
        public HCCHK10(string jclsh, string jczbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string kssj)
        {
            this.jclsh = jclsh;
            this.jczbh = jczbh;
            this.jcxdh = jcxdh;
            this.jycs = jycs;
            this.hpzl = hpzl;
            this.hphm = hphm;
            this.clsbdh = clsbdh;
            this.kssj = kssj;
        }
    }

    /// <summary>
    /// CHK11: the fields hcInterface.HCwriteCHK11 sends, in their order.
    /// </summary>
    public class HCCHK11
    {
        public string jclsh { get; set; }
        public string jczbh { get; set; }
        public string jcxdh { get; set; }
        public string jycs { get; set; }
        public string hpzl { get; set; }
        public string hphm { get; set; }
        public string clsbdh { get; set; }
        public string jssj { get; set; }

        /// <summary>
        /// Same layout as HCCHK10's constructor, except that the eighth argument goes to jssj
        /// instead of kssj.
        /// </summary>
        public HCCHK11(string jclsh, string jczbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string jssj)
        {
            this.jclsh = jclsh;
            this.jczbh = jczbh;
            this.jcxdh = jcxdh;
            this.jycs = jycs;
            this.hpzl = hpzl;
            this.hphm = hphm;
            this.clsbdh = clsbdh;
            this.jssj = jssj;
        }
    }
}
