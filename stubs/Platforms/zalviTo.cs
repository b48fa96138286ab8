// Stand-in for the hc platform: its web service hcAccessService (which 006 zalviTo.hcInterface
// calls) and the clients hcInterfaceNew and hcInterfaceSc with their upload records. All answer
// from the one store-backed platform (Platforms.Platform).
using System;
using System.Collections.Generic;
using System.Data;
using System.Security;
using System.Text;
using System.Web;
using System.Xml;
using Platforms;

namespace zalviTo
{
    /// <summary>
    /// The hc platform's web service. A request is &lt;root&gt;&lt;QueryCondition&gt; with one element per
    /// field (some URL-encoded); the reply is &lt;root&gt;&lt;head&gt; with code and message, then for a
    /// found vehicle &lt;body&gt; with one ITEM per row, URL-encoded as hcInterface decodes it. CHK01
    /// looks a vehicle up, CHK06 reads the platform's judgement of a test from the same vehicle
    /// row (by cglsh and jclsh), and every other interface is an upload.
    /// </summary>
    public class hcAccessService
    {
        public hcAccessService(string url) { }

        public string QueryService(string jkxlh, string jkid, string xml)
        {
            return Answer(jkid, xml);
        }

        public string WriteService(string jkxlh, string jkid, string xml)
        {
            return Answer(jkid, xml);
        }

        private string Answer(string jkid, string xml)
        {
            XmlDocument request = new XmlDocument();
            request.LoadXml(xml);
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            foreach (XmlNode node in request.SelectSingleNode("root/QueryCondition").ChildNodes)
                fields.Add(new KeyValuePair<string, string>(node.Name,
                    node.InnerText.Contains("%") ? HttpUtility.UrlDecode(node.InnerText, Encoding.UTF8) : node.InnerText));
            string code, message;
            DataTable rows = null;
            if (jkid == "CHK01")
                rows = Platform.Query(out code, out message, "cglsh", Field(fields, "cglsh"), "hpzl", Field(fields, "hpzl"),
                    "hphm", Field(fields, "hphm"), "clsbdh", Field(fields, "clsbdh"));
            else if (jkid == "CHK06")
                rows = Platform.Query(out code, out message, "cglsh", Field(fields, "cglsh"), "jclsh", Field(fields, "jylsh"));
            else
                Platform.Upload(this, fields, out code, out message, jkid);

            StringBuilder reply = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><root><head><code>" + code
                + "</code><message>" + message + "</message></head>");
            if (rows != null)
            {
                reply.Append("<body>");
                foreach (DataRow row in rows.Rows)
                {
                    reply.Append("<ITEM>");
                    foreach (DataColumn column in rows.Columns)
                        reply.Append("<" + column.ColumnName + ">" + SecurityElement.Escape(row[column].ToString()) + "</" + column.ColumnName + ">");
                    reply.Append("</ITEM>");
                }
                reply.Append("</body>");
            }
            return HttpUtility.UrlEncode(reply.Append("</root>").ToString(), Encoding.UTF8);
        }

        private static string Field(List<KeyValuePair<string, string>> fields, string name)
        {
            foreach (KeyValuePair<string, string> field in fields)
                if (string.Equals(field.Key, name, StringComparison.OrdinalIgnoreCase)) return field.Value;
            return "";
        }
    }

    public class hcInterfaceNew
    {
        public hcInterfaceNew(string url, string xtlb, string jkxlh, string cjsqbh, string dwjgdm, string stationName, string yhbz, string yhxm, string zdbs) { }

        public DataTable GetVehicleInfNew(string cglsh, string hpzl, string hphm, string clsbdh, string jyjgbh, ref string code, ref string message)
        {
            return Platform.Query(out code, out message, "cglsh", cglsh, "hpzl", hpzl, "hphm", hphm, "clsbdh", clsbdh);
        }

        public DataTable GetTestResultNew(string jclsh, out string code, out string message)
        {
            return Platform.Query(out code, out message, "jclsh", jclsh);
        }

        public void writeCHK02New(CHK02_new model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeCHK04New(CHK04_new model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeCHK03New(CHK03_new model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }
    }

    public class hcInterfaceSc
    {
        public hcInterfaceSc(string url, string xtlb, string jkxlh, string cjsqbh, string dwjgdm, string stationName, string yhbz, string yhxm, string zdbs) { }

        public DataTable GetVehicleInfBy18J52(string hphm, string hpzl, string clsbdh, string xm, string sfzh, ref string code, ref string message)
        {
            return Platform.Query(out code, out message, "hphm", hphm, "hpzl", hpzl, "clsbdh", clsbdh);
        }

        public void write18C55(HcSc18C55 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writeWk18C81(HcScWk18C81 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void writezbzl18C81(HcScZbzl18C81 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void write18C63(HcSc18C63 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }

        public void write18C58(HcSc18C58 model, out string code, out string message)
        {
            Platform.Upload(this, model, out code, out message);
        }
    }

    public class HcSc18C55 : Record
    {
        public HcSc18C55(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string kssj)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, kssj) { }
    }

    public class CHK02_new : Record
    {
        public CHK02_new(string jylsh, string clpp, string cllx, string clsbdh, string cwkc, string cwkk, string cwkg, string zc, string zbzl, string p1, string p2, string p3, string jdcxh, string syr, string cglsh, string sfzh1, string jcsj, string hpzl, string hphm, string jcxdh, string jylb, string sfzh2, string yhbz)
            : base(jylsh, clpp, cllx, clsbdh, cwkc, cwkk, cwkg, zc, zbzl, p1, p2, p3, jdcxh, syr, cglsh, sfzh1, jcsj, hpzl, hphm, jcxdh, jylb, sfzh2, yhbz) { }
    }

    public class CHK03_new : Record
    {
        public CHK03_new(string jylsh, string zpzl, string jdcxh, string czy, string zp)
            : base(jylsh, zpzl, jdcxh, czy, zp) { }
    }

    public class CHK04_new : Record
    {
        public CHK04_new(string jylsh, string cglsh, string jdcxh, string clsbdh, string hpzl, string hphm, string zbzl, string jyjgbh, string jcxdh, string jcsj)
            : base(jylsh, cglsh, jdcxh, clsbdh, hpzl, hphm, zbzl, jyjgbh, jcxdh, jcsj) { }
    }

    public class HcSc18C58 : Record
    {
        public HcSc18C58(string jylsh, string jyjgbh, string jcxdh, string jycs, string hpzl, string hphm, string clsbdh, string gwbh, string jyxm, string jssj)
            : base(jylsh, jyjgbh, jcxdh, jycs, hpzl, hphm, clsbdh, gwbh, jyxm, jssj) { }
    }

    public class HcSc18C63 : Record
    {
        public HcSc18C63(string jylsh, string jyjgbh, string jcxdh, string jycs, string hphm, string hpzl, string clsbdh, string zp, string pssj, string jyxm, string zpzl)
            : base(jylsh, jyjgbh, jcxdh, jycs, hphm, hpzl, clsbdh, zp, pssj, jyxm, zpzl) { }
    }

    public class HcScWk18C81 : Record
    {
        public HcScWk18C81(string jylsh, string jyjgbh, string jcxdh, string jyxm, string jycs, string cwkc, string cwkk, string cwkg, string pd)
            : base(jylsh, jyjgbh, jcxdh, jyxm, jycs, cwkc, cwkk, cwkg, pd) { }
    }

    public class HcScZbzl18C81 : Record
    {
        public HcScZbzl18C81(string jylsh, string jyjgbh, string jcxdh, string jyxm, string jycs, string zbzl, string zbzlpd)
            : base(jylsh, jyjgbh, jcxdh, jyxm, jycs, zbzl, zbzlpd) { }
    }
}
