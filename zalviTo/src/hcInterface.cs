/*
 * Builds XML request documents from query values or model objects, sends each one through an
 * hcAccessService client under an interface code such as CHK01 or CHK10, and turns the URL-decoded
 * XML reply into a result code, a message and, for queries, a DataTable. Every request takes the
 * same path: a root element wraps one QueryCondition element, and selected values are URL-encoded
 * as UTF-8. The document is then serialized and logged in ConvertXmlToString and sent with the
 * stored Jkxlh. The reply is logged and parsed by one of the Read methods, which read the head
 * block first. Most operations come in two forms that differ only in upper-case or lower-case
 * element names. Photo uploads first replace a file path with that file's Base64 content through
 * PushTxt.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Web.Services;
using System.Web;

using ini;

namespace zalviTo
{
    /// <summary>
    /// Each instance holds one service client plus the values given to its constructor; no method
    /// changes these fields, so calls on one instance do not affect each other's state.
    /// </summary>
    public class hcInterface
    {
        private string Xtlb = "";
        /// <summary>
        /// Passed as the first argument of every QueryService and WriteService call, so all
        /// requests made through one instance carry the same value.
        /// </summary>
        private string Jkxlh = "";
        /// <summary>
        /// The only constructor always sets this, so the instance methods call it without a null
        /// check; every request in this class goes through this one client.
        /// </summary>
        hcAccessService outlineservice = null;

        //增加一个构造函数
        public hcInterface(string url, string xtlb, string jkxlh)
        {
            // The URL is passed unchanged to hcAccessService; this constructor does no checking of
            // its own.
            outlineservice = new hcAccessService(url);
            Xtlb = xtlb;
            Jkxlh = jkxlh;
        }
        /// <summary>
        /// 按UTF-8进行URL编码
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public static string encodeUTF8(string xmlDoc)
        {

            System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
            string utf8str = "";
            try
            {
                // Encodes with UTF-8 bytes: ASCII letters and digits stay as they are, a space
                // becomes "+", and each non-ASCII character becomes one %XX group per UTF-8 byte,
                // so a typical Chinese character turns into three groups.
                utf8str = HttpUtility.UrlEncode(xmlDoc, utf8);
            }
            catch { }

            // If encoding throws, the empty initial value is returned, so the caller puts an empty
            // element into the request instead of failing.
            return utf8str;
        }

        /// <summary>
        /// 把xml文档转换为字符串
        /// </summary>
        /// <param name="xmlDoc">xml文档</param>
        /// <returns>字符串</returns>
        static string ConvertXmlToString(XmlDocument xmlDoc)
        {
            // The document is written into an in-memory stream and read back as text, so the
            // returned string carries the writer's XML declaration and indented layout.
            MemoryStream stream = new MemoryStream();
            // With a null encoding, XmlTextWriter writes UTF-8 and leaves the encoding attribute
            // out of the declaration; the Replace below adds it.
            XmlTextWriter writer = new XmlTextWriter(stream, null);
            // Indented output puts each QueryCondition child on its own line, and that whitespace
            // is part of the payload the receiver gets.
            writer.Formatting = Formatting.Indented;
            xmlDoc.Save(writer);
            StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);
            // Writing left the position at the end of the stream; without moving it back to 0,
            // ReadToEnd would return an empty string.
            stream.Position = 0;
            string xmlString = sr.ReadToEnd();
            sr.Close();
            stream.Close();
            // Inserts encoding="utf-8" after the version in the declaration; text without that
            // exact substring passes through unchanged.
            string xmlString2 = xmlString.Replace("xml version=\"1.0\"", "xml version=\"1.0\" encoding=\"utf-8\"");

            // Every outgoing request is logged here before it is sent, including any Base64 image
            // content it holds.
            INIIO.saveXmlLogInf("SEND:\r\n" + xmlString2);

            return xmlString2;
        }

        /// <summary>
        /// 推送图片文字信息转Base64
        /// </summary>
        /// <param name="url">路径</param>
        /// <param name="filelength">文件大小</param>
        /// <returns>Base64格式字符串</returns>
        public string PushTxt(string url, out int filelength)
        {
            filelength = 0;
            // The file is opened read-only and closed by using on every exit. A missing or locked
            // file throws here, outside the try, so that exception reaches the caller instead of
            // becoming an empty string.
            using (FileStream s = new FileStream(url, FileMode.Open, FileAccess.Read))
            {
                // Reported to the caller as the file's byte size; it stays set even if the read
                // below fails.
                filelength = (int)s.Length;
                // An empty file gives an empty string with filelength 0. A read failure also gives
                // an empty string but leaves the real size, so the size is the only way to tell
                // the two apart.
                if (filelength <= 0) return "";
                try
                {
                    // The buffer is sized to the whole file and filled by a single Read call
                    // starting at offset 0.
                    byte[] imagebyte = new byte[filelength];
                    BinaryReader binaryreader = new BinaryReader(s);
                    binaryreader.Read(imagebyte, 0, filelength);
                    // Base64 needs 4 characters for every 3 bytes, rounded up, so a 30,000-byte
                    // image becomes a 40,000-character string.
                    return Convert.ToBase64String(imagebyte);
                }
                catch { return ""; }
            }
        }

        /// <summary>
        /// 推送图片文字信息转Base64
        /// </summary>
        /// <param name="url">路径</param>
        /// <returns>Base64格式字符串</returns>
        public string PushTxt(string url)
        {
            // Same conversion as the overload above but without reporting the size; the CHK03
            // requests use this form to fill the picture element.
            using (FileStream s = new FileStream(url, FileMode.Open, FileAccess.Read))
            {
                int filelength = (int)s.Length;
                // A zero-length file and a read exception inside the try both return an empty
                // string, so either one leaves the image element empty.
                if (filelength <= 0) return "";
                try
                {
                    byte[] imagebyte = new byte[filelength];
                    BinaryReader binaryreader = new BinaryReader(s);
                    binaryreader.Read(imagebyte, 0, filelength);
                    return Convert.ToBase64String(imagebyte);
                }
                catch { return ""; }
            }
        }

        /// <summary>
        /// 获取车辆登记信息
        /// </summary>
        /// <param name="CGLSH"></param>
        /// <param name="HPZL"></param>
        /// <param name="HPHM"></param>
        /// <param name="CLSBDH"></param>
        /// <param name="JCZBH"></param>
        /// <param name="SBBH"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public DataTable GetVehicleInfByHc(string CGLSH, string HPZL, string HPHM,
                    string CLSBDH, string JCZBH, string SBBH, ref string code, ref string message)
        {
            try
            {
                // Every request here uses the layout
                // <root><QueryCondition>…</QueryCondition></root>, with the children in the order
                // they are appended.
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("", "root", "");
                doc.AppendChild(root);

                // Finds the root element just appended so that QueryCondition can be attached
                // under it.
                XmlNode xroot = doc.SelectSingleNode("root");
                XmlElement xelemeroot = doc.CreateElement("QueryCondition");

                XmlElement xCGLSH = doc.CreateElement("CGLSH");
                xCGLSH.InnerText = CGLSH;
                XmlElement xHPZL = doc.CreateElement("HPZL");
                xHPZL.InnerText = HPZL;
                XmlElement xHPHM = doc.CreateElement("HPHM");
                // Only the plate number is URL-encoded; the other values go in as given, and
                // XmlDocument escapes markup characters when the document is saved.
                xHPHM.InnerText = encodeUTF8(HPHM);
                XmlElement xCLSBDH = doc.CreateElement("CLSBDH");
                xCLSBDH.InnerText = CLSBDH;
                XmlElement xJCZBH = doc.CreateElement("JCZBH");
                xJCZBH.InnerText = JCZBH;
                XmlElement xSBBH = doc.CreateElement("SBBH");
                xSBBH.InnerText = SBBH;

                // The append order fixes the order of the child elements in the request.
                xelemeroot.AppendChild(xCGLSH);
                xelemeroot.AppendChild(xHPZL);
                xelemeroot.AppendChild(xHPHM);
                xelemeroot.AppendChild(xCLSBDH);
                xelemeroot.AppendChild(xJCZBH);
                xelemeroot.AppendChild(xSBBH);

                xroot.AppendChild(xelemeroot);

                // CHK01 goes through QueryService. Decoding applies to the whole reply, so %XX
                // sequences and "+" signs anywhere in it are converted before parsing.
                string retxml = HttpUtility.UrlDecode
                    (outlineservice.QueryService(Jkxlh, "CHK01", ConvertXmlToString(doc)));

                // The decoded reply is logged before parsing, so a reply that later fails to parse
                // is still on record.
                INIIO.saveXmlLogInf(retxml);

                // The reader sets code and message from the head block and returns the body rows
                // only when code is "1". Otherwise it returns null along with the server's code
                // and message.
                return ReadVehicleInfDatatable(retxml, out code, out message);
            }
            catch (Exception ex)
            {
                // A failure in building, sending or parsing reports code "0" with the exception
                // text, logs it and returns null.
                code = "0";
                message = ex.Message;
                INIIO.saveXmlLogInf("发送CHK01时发生异常:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取车辆登记信息（小写节点名）
        /// </summary>
        /// <param name="CGLSH"></param>
        /// <param name="HPZL"></param>
        /// <param name="HPHM"></param>
        /// <param name="CLSBDH"></param>
        /// <param name="JCZBH"></param>
        /// <param name="SBBH"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public DataTable HCGetVehicleInfByHc(string CGLSH, string HPZL, string HPHM,
                    string CLSBDH, string JCZBH, string SBBH, ref string code, ref string message)
        {
            try
            {
                // Same request as GetVehicleInfByHc except for lower-case element names. XML names
                // are case-sensitive, so the two forms produce different documents.
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("", "root", "");
                doc.AppendChild(root);

                XmlNode xroot = doc.SelectSingleNode("root");
                XmlElement xelemeroot = doc.CreateElement("QueryCondition");

                XmlElement xCGLSH = doc.CreateElement("cglsh");
                xCGLSH.InnerText = CGLSH;
                XmlElement xHPZL = doc.CreateElement("hpzl");
                xHPZL.InnerText = HPZL;
                XmlElement xHPHM = doc.CreateElement("hphm");
                xHPHM.InnerText = encodeUTF8(HPHM);
                XmlElement xCLSBDH = doc.CreateElement("clsbdh");
                xCLSBDH.InnerText = CLSBDH;
                XmlElement xJCZBH = doc.CreateElement("jczbh");
                xJCZBH.InnerText = JCZBH;
                XmlElement xSBBH = doc.CreateElement("sbbh");
                xSBBH.InnerText = SBBH;

                xelemeroot.AppendChild(xCGLSH);
                xelemeroot.AppendChild(xHPZL);
                xelemeroot.AppendChild(xHPHM);
                xelemeroot.AppendChild(xCLSBDH);
                xelemeroot.AppendChild(xJCZBH);
                xelemeroot.AppendChild(xSBBH);

                xroot.AppendChild(xelemeroot);

                // Same CHK01 code and QueryService path as the upper-case form, with the same
                // logging and failure handling.
                string retxml = HttpUtility.UrlDecode
                    (outlineservice.QueryService(Jkxlh, "CHK01", ConvertXmlToString(doc)));

                INIIO.saveXmlLogInf(retxml);

                return ReadVehicleInfDatatable(retxml, out code, out message);
            }
            catch (Exception ex)
            {
                code = "0";
                message = ex.Message;
                INIIO.saveXmlLogInf("发送CHK01时发生异常:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取车辆个性化要求化验项目
        /// </summary>
        /// <param name="CGLSH"></param>
        /// <param name="JYLSH"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public DataTable GetTestResultByHc(string CGLSH, string JYLSH, out string code, out string message)
        {
            // Unlike the CHK01 methods, this has no try/catch: a failed call or a parse error
            // throws to the caller instead of returning code "0".
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("", "root", "");
            doc.AppendChild(root);

            XmlNode xroot = doc.SelectSingleNode("root");
            XmlElement xelemeroot = doc.CreateElement("QueryCondition");

            XmlElement xCGLSH = doc.CreateElement("CGLSH");
            xCGLSH.InnerText = CGLSH;
            XmlElement xJYLSH = doc.CreateElement("JYLSH");
            xJYLSH.InnerText = JYLSH;

            xelemeroot.AppendChild(xCGLSH);
            xelemeroot.AppendChild(xJYLSH);

            xroot.AppendChild(xelemeroot);

            // CHK06 goes through WriteService rather than QueryService, even though the reply
            // carries data rows.
            string retxml = HttpUtility.UrlDecode
                (outlineservice.WriteService(Jkxlh, "CHK06", ConvertXmlToString(doc)));

            INIIO.saveXmlLogInf(retxml);
            return ReadTestResult(retxml, out code, out message);
        }

        /// <summary>
        /// 获取车辆个性化要求化验项目（小写节点名）
        /// </summary>
        /// <param name="CGLSH"></param>
        /// <param name="JYLSH"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public DataTable HCGetTestResultByHc(string CGLSH, string JYLSH, out string code, out string message)
        {
            // Lower-case counterpart of GetTestResultByHc; it also lets exceptions propagate to
            // the caller.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("", "root", "");
            doc.AppendChild(root);

            XmlNode xroot = doc.SelectSingleNode("root");
            XmlElement xelemeroot = doc.CreateElement("QueryCondition");

            XmlElement xCGLSH = doc.CreateElement("cglsh");
            xCGLSH.InnerText = CGLSH;
            XmlElement xJYLSH = doc.CreateElement("jylsh");
            xJYLSH.InnerText = JYLSH;

            xelemeroot.AppendChild(xCGLSH);
            xelemeroot.AppendChild(xJYLSH);

            xroot.AppendChild(xelemeroot);

            string retxml = HttpUtility.UrlDecode
                (outlineservice.WriteService(Jkxlh, "CHK06", ConvertXmlToString(doc)));

            INIIO.saveXmlLogInf(retxml);

            return ReadTestResult(retxml, out code, out message);
        }

        /// <summary>
        /// 上传签字单
        /// </summary>
        /// <param name="model"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        public void writeCHK02(daleiCHK02 model, out string code, out string message)
        {
            try
            {
                // Sends twenty-two model fields under one QueryCondition, in the order they are
                // appended below.
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("", "root", "");
                doc.AppendChild(root);

                XmlNode xroot = doc.SelectSingleNode("root");
                XmlElement xelemeroot = doc.CreateElement("QueryCondition");

                XmlElement xSJLY = doc.CreateElement("SJLY");
                xSJLY.InnerText = model.SJLY;
                XmlElement xJCLSH = doc.CreateElement("JCLSH");
                // JCLSH and HPHM are the only values URL-encoded in this request; every other
                // model value is placed as given.
                xJCLSH.InnerText = encodeUTF8(model.JCLSH);
                XmlElement xCGLSH = doc.CreateElement("CGLSH");
                xCGLSH.InnerText = model.CGLSH;
                XmlElement xJDCXH = doc.CreateElement("JDCXH");
                xJDCXH.InnerText = model.JDCXH;
                XmlElement xWKCLFS = doc.CreateElement("WKCLFS");
                xWKCLFS.InnerText = model.WKCLFS;
                XmlElement xCWKC = doc.CreateElement("CWKC");
                xCWKC.InnerText = model.CWKC;
                XmlElement xCWKK = doc.CreateElement("CWKK");
                xCWKK.InnerText = model.CWKK;
                XmlElement xCWKG = doc.CreateElement("CWKG");
                xCWKG.InnerText = model.CWKG;
                XmlElement xZJ = doc.CreateElement("ZJ");
                xZJ.InnerText = model.ZJ;
                XmlElement xHXNBGD = doc.CreateElement("HXNBGD");
                xHXNBGD.InnerText = model.HXNBGD;
                XmlElement xZBZL = doc.CreateElement("ZBZL");
                xZBZL.InnerText = model.ZBZL;
                XmlElement xBZ = doc.CreateElement("BZ");
                xBZ.InnerText = model.BZ;
                XmlElement xCLR = doc.CreateElement("CLR");
                xCLR.InnerText = model.CLR;
                XmlElement xCLSJ = doc.CreateElement("CLSJ");
                xCLSJ.InnerText = model.CLSJ;
                XmlElement xDWJGBH = doc.CreateElement("DWJGBH");
                xDWJGBH.InnerText = model.DWJGBH;
                XmlElement xSBBH = doc.CreateElement("SBBH");
                xSBBH.InnerText = model.SBBH;
                XmlElement xSQRXM = doc.CreateElement("SQRXM");
                xSQRXM.InnerText = model.SQRXM;
                XmlElement xCLSBDH = doc.CreateElement("CLSBDH");
                xCLSBDH.InnerText = model.CLSBDH;
                XmlElement xHPZL = doc.CreateElement("HPZL");
                xHPZL.InnerText = model.HPZL;
                XmlElement xHPHM = doc.CreateElement("HPHM");
                xHPHM.InnerText = encodeUTF8(model.HPHM);
                XmlElement xQYCCLSBDH = doc.CreateElement("QYCCLSBDH");
                xQYCCLSBDH.InnerText = model.QYCCLSBDH;
                XmlElement xQYCZBZL = doc.CreateElement("QYCZBZL");
                xQYCZBZL.InnerText = model.QYCZBZL;

                xelemeroot.AppendChild(xSJLY);
                xelemeroot.AppendChild(xJCLSH);
                xelemeroot.AppendChild(xCGLSH);
                xelemeroot.AppendChild(xJDCXH);
                xelemeroot.AppendChild(xWKCLFS);
                xelemeroot.AppendChild(xCWKC);
                xelemeroot.AppendChild(xCWKK);
                xelemeroot.AppendChild(xCWKG);
                xelemeroot.AppendChild(xZJ);
                xelemeroot.AppendChild(xHXNBGD);
                xelemeroot.AppendChild(xZBZL);
                xelemeroot.AppendChild(xBZ);
                xelemeroot.AppendChild(xCLR);
                xelemeroot.AppendChild(xCLSJ);
                xelemeroot.AppendChild(xDWJGBH);
                xelemeroot.AppendChild(xSBBH);
                xelemeroot.AppendChild(xSQRXM);
                xelemeroot.AppendChild(xCLSBDH);
                xelemeroot.AppendChild(xHPZL);
                xelemeroot.AppendChild(xHPHM);
                xelemeroot.AppendChild(xQYCCLSBDH);
                xelemeroot.AppendChild(xQYCZBZL);

                xroot.AppendChild(xelemeroot);

                // Sent as CHK02 through WriteService; only the reply's head block is read, because
                // this operation returns no table.
                string retxml = HttpUtility.UrlDecode
                    (outlineservice.WriteService(Jkxlh, "CHK02", ConvertXmlToString(doc)));

                INIIO.saveXmlLogInf(retxml);
                // ReadACKString sets code and message. It throws if the reply lacks a head table
                // or row, and the catch below turns that into code "0".
                ReadACKString(retxml, out code, out message);
            }
            catch (Exception ex)
            {
                // The out parameters are also filled on the failure path; unlike the CHK01
                // methods, the exception is not logged.
                code = "0";
                message = ex.Message;
            }
        }

        /// <summary>
        /// 上传签字单（小写节点名）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        public void HCwriteCHK02(daleiCHK02 model, out string code, out string message)
        {
            try
            {
                // Lower-case counterpart of writeCHK02, with the same twenty-two fields, order,
                // encoding and failure handling.
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("", "root", "");
                doc.AppendChild(root);

                XmlNode xroot = doc.SelectSingleNode("root");
                XmlElement xelemeroot = doc.CreateElement("QueryCondition");

                XmlElement xSJLY = doc.CreateElement("sjly");
                xSJLY.InnerText = model.SJLY;
                XmlElement xJCLSH = doc.CreateElement("jclsh");
                xJCLSH.InnerText = encodeUTF8(model.JCLSH);
                XmlElement xCGLSH = doc.CreateElement("cglsh");
                xCGLSH.InnerText = model.CGLSH;
                XmlElement xJDCXH = doc.CreateElement("jdcxh");
                xJDCXH.InnerText = model.JDCXH;
                XmlElement xWKCLFS = doc.CreateElement("wkclfs");
                xWKCLFS.InnerText = model.WKCLFS;
                XmlElement xCWKC = doc.CreateElement("cwkc");
                xCWKC.InnerText = model.CWKC;
                XmlElement xCWKK = doc.CreateElement("cwkk");
                xCWKK.InnerText = model.CWKK;
                XmlElement xCWKG = doc.CreateElement("cwkg");
                xCWKG.InnerText = model.CWKG;
                XmlElement xZJ = doc.CreateElement("zj");
                xZJ.InnerText = model.ZJ;
                XmlElement xHXNBGD = doc.CreateElement("hxnbgd");
                xHXNBGD.InnerText = model.HXNBGD;
                XmlElement xZBZL = doc.CreateElement("zbzl");
                xZBZL.InnerText = model.ZBZL;
                XmlElement xBZ = doc.CreateElement("bz");
                xBZ.InnerText = model.BZ;
                XmlElement xCLR = doc.CreateElement("clr");
                xCLR.InnerText = model.CLR;
                XmlElement xCLSJ = doc.CreateElement("clsj");
                xCLSJ.InnerText = model.CLSJ;
                XmlElement xDWJGBH = doc.CreateElement("dwjgbh");
                xDWJGBH.InnerText = model.DWJGBH;
                XmlElement xSBBH = doc.CreateElement("sbbh");
                xSBBH.InnerText = model.SBBH;
                XmlElement xSQRXM = doc.CreateElement("sqrxm");
                xSQRXM.InnerText = model.SQRXM;
                XmlElement xCLSBDH = doc.CreateElement("clsbdh");
                xCLSBDH.InnerText = model.CLSBDH;
                XmlElement xHPZL = doc.CreateElement("hpzl");
                xHPZL.InnerText = model.HPZL;
                XmlElement xHPHM = doc.CreateElement("hphm");
                xHPHM.InnerText = encodeUTF8(model.HPHM);
                XmlElement xQYCCLSBDH = doc.CreateElement("qycclsbdh");
                xQYCCLSBDH.InnerText = model.QYCCLSBDH;
                XmlElement xQYCZBZL = doc.CreateElement("qyczbzl");
                xQYCZBZL.InnerText = model.QYCZBZL;

                xelemeroot.AppendChild(xSJLY);
                xelemeroot.AppendChild(xJCLSH);
                xelemeroot.AppendChild(xCGLSH);
                xelemeroot.AppendChild(xJDCXH);
                xelemeroot.AppendChild(xWKCLFS);
                xelemeroot.AppendChild(xCWKC);
                xelemeroot.AppendChild(xCWKK);
                xelemeroot.AppendChild(xCWKG);
                xelemeroot.AppendChild(xZJ);
                xelemeroot.AppendChild(xHXNBGD);
                xelemeroot.AppendChild(xZBZL);
                xelemeroot.AppendChild(xBZ);
                xelemeroot.AppendChild(xCLR);
                xelemeroot.AppendChild(xCLSJ);
                xelemeroot.AppendChild(xDWJGBH);
                xelemeroot.AppendChild(xSBBH);
                xelemeroot.AppendChild(xSQRXM);
                xelemeroot.AppendChild(xCLSBDH);
                xelemeroot.AppendChild(xHPZL);
                xelemeroot.AppendChild(xHPHM);
                xelemeroot.AppendChild(xQYCCLSBDH);
                xelemeroot.AppendChild(xQYCZBZL);

                xroot.AppendChild(xelemeroot);

                string retxml = HttpUtility.UrlDecode
                    (outlineservice.WriteService(Jkxlh, "CHK02", ConvertXmlToString(doc)));

                INIIO.saveXmlLogInf(retxml);
                ReadACKString(retxml, out code, out message);
            }
            catch (Exception ex)
            {
                code = "0";
                message = ex.Message;
            }
        }

        /// <summary>
        /// 车辆无法检测情况推送处理
        /// </summary>
        /// <param name="model"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        public void writeCHK04(daleiCHK04 model, out string code, out string message)
        {
            try
            {
                // Carries the first twenty fields of the CHK02 request, without the two QYC
                // fields.
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("", "root", "");
                doc.AppendChild(root);

                XmlNode xroot = doc.SelectSingleNode("root");
                XmlElement xelemeroot = doc.CreateElement("QueryCondition");

                XmlElement xSJLY = doc.CreateElement("SJLY");
                xSJLY.InnerText = model.SJLY;
                XmlElement xJCLSH = doc.CreateElement("JCLSH");
                // Here JCLSH is placed as given; HPHM is the only URL-encoded value, unlike in the
                // CHK02 request.
                xJCLSH.InnerText = model.JCLSH;
                XmlElement xCGLSH = doc.CreateElement("CGLSH");
                xCGLSH.InnerText = model.CGLSH;
                XmlElement xJDCXH = doc.CreateElement("JDCXH");
                xJDCXH.InnerText = model.JDCXH;
                XmlElement xWKCLFS = doc.CreateElement("WKCLFS");
                xWKCLFS.InnerText = model.WKCLFS;
                XmlElement xCWKC = doc.CreateElement("CWKC");
                xCWKC.InnerText = model.CWKC;
                XmlElement xCWKK = doc.CreateElement("CWKK");
                xCWKK.InnerText = model.CWKK;
                XmlElement xCWKG = doc.CreateElement("CWKG");
                xCWKG.InnerText = model.CWKG;
                XmlElement xZJ = doc.CreateElement("ZJ");
                xZJ.InnerText = model.ZJ;
                XmlElement xHXNBGD = doc.CreateElement("HXNBGD");
                xHXNBGD.InnerText = model.HXNBGD;
                XmlElement xZBZL = doc.CreateElement("ZBZL");
                xZBZL.InnerText = model.ZBZL;
                XmlElement xBZ = doc.CreateElement("BZ");
                xBZ.InnerText = model.BZ;
                XmlElement xCLR = doc.CreateElement("CLR");
                xCLR.InnerText = model.CLR;
                XmlElement xCLSJ = doc.CreateElement("CLSJ");
                xCLSJ.InnerText = model.CLSJ;
                XmlElement xDWJGBH = doc.CreateElement("DWJGBH");
                xDWJGBH.InnerText = model.DWJGBH;
                XmlElement xSBBH = doc.CreateElement("SBBH");
                xSBBH.InnerText = model.SBBH;
                XmlElement xSQRXM = doc.CreateElement("SQRXM");
                xSQRXM.InnerText = model.SQRXM;
                XmlElement xCLSBDH = doc.CreateElement("CLSBDH");
                xCLSBDH.InnerText = model.CLSBDH;
                XmlElement xHPZL = doc.CreateElement("HPZL");
                xHPZL.InnerText = model.HPZL;
                XmlElement xHPHM = doc.CreateElement("HPHM");
                xHPHM.InnerText = encodeUTF8(model.HPHM);

                xelemeroot.AppendChild(xSJLY);
                xelemeroot.AppendChild(xJCLSH);
                xelemeroot.AppendChild(xCGLSH);
                xelemeroot.AppendChild(xJDCXH);
                xelemeroot.AppendChild(xWKCLFS);
                xelemeroot.AppendChild(xCWKC);
                xelemeroot.AppendChild(xCWKK);
                xelemeroot.AppendChild(xCWKG);
                xelemeroot.AppendChild(xZJ);
                xelemeroot.AppendChild(xHXNBGD);
                xelemeroot.AppendChild(xZBZL);
                xelemeroot.AppendChild(xBZ);
                xelemeroot.AppendChild(xCLR);
                xelemeroot.AppendChild(xCLSJ);
                xelemeroot.AppendChild(xDWJGBH);
                xelemeroot.AppendChild(xSBBH);
                xelemeroot.AppendChild(xSQRXM);
                xelemeroot.AppendChild(xCLSBDH);
                xelemeroot.AppendChild(xHPZL);
                xelemeroot.AppendChild(xHPHM);

                xroot.AppendChild(xelemeroot);

                // Sent as CHK04 through WriteService; the reply is handled the same way as for
                // CHK02.
                string retxml = HttpUtility.UrlDecode
                    (outlineservice.WriteService(Jkxlh, "CHK04", ConvertXmlToString(doc)));

                INIIO.saveXmlLogInf(retxml);
                ReadACKString(retxml, out code, out message);
            }
            catch (Exception ex)
            {
                code = "0";
                message = ex.Message;
            }
        }

        /// <summary>
        /// 车辆无法检测情况推送处理（小写节点名）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        public void HCwriteCHK04(daleiCHK04 model, out string code, out string message)
        {
            try
            {
                // Lower-case counterpart of writeCHK04; the field set and encoding match it.
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("", "root", "");
                doc.AppendChild(root);

                XmlNode xroot = doc.SelectSingleNode("root");
                XmlElement xelemeroot = doc.CreateElement("QueryCondition");

                XmlElement xSJLY = doc.CreateElement("sjly");
                xSJLY.InnerText = model.SJLY;
                XmlElement xJCLSH = doc.CreateElement("jclsh");
                xJCLSH.InnerText = model.JCLSH;
                XmlElement xCGLSH = doc.CreateElement("cglsh");
                xCGLSH.InnerText = model.CGLSH;
                XmlElement xJDCXH = doc.CreateElement("jdcxh");
                xJDCXH.InnerText = model.JDCXH;
                XmlElement xWKCLFS = doc.CreateElement("wkclfs");
                xWKCLFS.InnerText = model.WKCLFS;
                XmlElement xCWKC = doc.CreateElement("cwkc");
                xCWKC.InnerText = model.CWKC;
                XmlElement xCWKK = doc.CreateElement("cwkk");
                xCWKK.InnerText = model.CWKK;
                XmlElement xCWKG = doc.CreateElement("cwkg");
                xCWKG.InnerText = model.CWKG;
                XmlElement xZJ = doc.CreateElement("zj");
                xZJ.InnerText = model.ZJ;
                XmlElement xHXNBGD = doc.CreateElement("hxnbgd");
                xHXNBGD.InnerText = model.HXNBGD;
                XmlElement xZBZL = doc.CreateElement("zbzl");
                xZBZL.InnerText = model.ZBZL;
                XmlElement xBZ = doc.CreateElement("bz");
                xBZ.InnerText = model.BZ;
                XmlElement xCLR = doc.CreateElement("clr");
                xCLR.InnerText = model.CLR;
                XmlElement xCLSJ = doc.CreateElement("clsj");
                xCLSJ.InnerText = model.CLSJ;
                XmlElement xDWJGBH = doc.CreateElement("dwjgbh");
                xDWJGBH.InnerText = model.DWJGBH;
                XmlElement xSBBH = doc.CreateElement("sbbh");
                xSBBH.InnerText = model.SBBH;
                XmlElement xSQRXM = doc.CreateElement("sqrxm");
                xSQRXM.InnerText = model.SQRXM;
                XmlElement xCLSBDH = doc.CreateElement("clsbdh");
                xCLSBDH.InnerText = model.CLSBDH;
                XmlElement xHPZL = doc.CreateElement("hpzl");
                xHPZL.InnerText = model.HPZL;
                XmlElement xHPHM = doc.CreateElement("hphm");
                xHPHM.InnerText = encodeUTF8(model.HPHM);

                xelemeroot.AppendChild(xSJLY);
                xelemeroot.AppendChild(xJCLSH);
                xelemeroot.AppendChild(xCGLSH);
                xelemeroot.AppendChild(xJDCXH);
                xelemeroot.AppendChild(xWKCLFS);
                xelemeroot.AppendChild(xCWKC);
                xelemeroot.AppendChild(xCWKK);
                xelemeroot.AppendChild(xCWKG);
                xelemeroot.AppendChild(xZJ);
                xelemeroot.AppendChild(xHXNBGD);
                xelemeroot.AppendChild(xZBZL);
                xelemeroot.AppendChild(xBZ);
                xelemeroot.AppendChild(xCLR);
                xelemeroot.AppendChild(xCLSJ);
                xelemeroot.AppendChild(xDWJGBH);
                xelemeroot.AppendChild(xSBBH);
                xelemeroot.AppendChild(xSQRXM);
                xelemeroot.AppendChild(xCLSBDH);
                xelemeroot.AppendChild(xHPZL);
                xelemeroot.AppendChild(xHPHM);

                xroot.AppendChild(xelemeroot);

                string retxml = HttpUtility.UrlDecode
                    (outlineservice.WriteService(Jkxlh, "CHK04", ConvertXmlToString(doc)));

                INIIO.saveXmlLogInf(retxml);
                ReadACKString(retxml, out code, out message);
            }
            catch (Exception ex)
            {
                code = "0";
                message = ex.Message;
            }
        }

        /// <summary>
        /// 推送机动车图片信息及检查人员照片
        /// </summary>
        /// <param name="model"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        public void writeCHK03(daleiCHK03 model, out string code, out string message)
        {
            try
            {
                // The photo request carries eight fields, with the image content placed in
                // PICBASE64.
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("", "root", "");
                doc.AppendChild(root);

                XmlNode xroot = doc.SelectSingleNode("root");
                XmlElement xelemeroot = doc.CreateElement("QueryCondition");

                XmlElement xJCLSH = doc.CreateElement("JCLSH");
                xJCLSH.InnerText = model.JCLSH;
                XmlElement xZPLX = doc.CreateElement("ZPLX");
                xZPLX.InnerText = model.ZPLX;
                XmlElement xJDCXH = doc.CreateElement("JDCXH");
                xJDCXH.InnerText = model.JDCXH;
                XmlElement xCZY = doc.CreateElement("CZY");
                // The CZY value is the only URL-encoded field in this request.
                xCZY.InnerText = encodeUTF8(model.CZY);
                XmlElement xPICBASE64 = doc.CreateElement("PICBASE64");
                // model.PICBASE64 holds a file path, not Base64. A non-empty path is replaced by
                // the file's Base64 content, and an empty one leaves the element empty. A null
                // value passes this test, and opening a null path throws, which ends in the catch
                // as code "0".
                if (model.PICBASE64 != "") xPICBASE64.InnerText = PushTxt(model.PICBASE64);
                XmlElement xCGLSH = doc.CreateElement("CGLSH");
                xCGLSH.InnerText = model.CGLSH;
                XmlElement xCLSBDH = doc.CreateElement("CLSBDH");
                xCLSBDH.InnerText = model.CLSBDH;
                XmlElement xJCZBH = doc.CreateElement("JCZBH");
                xJCZBH.InnerText = model.JCZBH;

                xelemeroot.AppendChild(xJCLSH);
                xelemeroot.AppendChild(xZPLX);
                xelemeroot.AppendChild(xJDCXH);
                xelemeroot.AppendChild(xCZY);
                // The element is appended even when empty, so the request always contains a
                // PICBASE64 node.
                xelemeroot.AppendChild(xPICBASE64);
                xelemeroot.AppendChild(xCGLSH);
                xelemeroot.AppendChild(xCLSBDH);
                xelemeroot.AppendChild(xJCZBH);

                xroot.AppendChild(xelemeroot);

                // Sent as CHK03; the full Base64 image also goes into the request log through
                // ConvertXmlToString.
                string retxml = HttpUtility.UrlDecode
                    (outlineservice.WriteService(Jkxlh, "CHK03", ConvertXmlToString(doc)));

                INIIO.saveXmlLogInf(retxml);
                ReadACKString(retxml, out code, out message);
            }
            catch (Exception ex)
            {
                // A missing image file also ends here, because PushTxt opens the file outside its
                // own try.
                code = "0";
                message = ex.Message;
            }
        }

        /// <summary>
        /// 推送机动车图片信息及检查人员照片（小写节点名）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        public void HCwriteCHK03(daleiCHK03 model, out string code, out string message)
        {
            try
            {
                // Lower-case counterpart of writeCHK03; picbase64 is filled the same way from a
                // file path.
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("", "root", "");
                doc.AppendChild(root);

                XmlNode xroot = doc.SelectSingleNode("root");
                XmlElement xelemeroot = doc.CreateElement("QueryCondition");

                XmlElement xJCLSH = doc.CreateElement("jclsh");
                xJCLSH.InnerText = model.JCLSH;
                XmlElement xZPLX = doc.CreateElement("zplx");
                xZPLX.InnerText = model.ZPLX;
                XmlElement xJDCXH = doc.CreateElement("jdcxh");
                xJDCXH.InnerText = model.JDCXH;
                XmlElement xCZY = doc.CreateElement("czy");
                xCZY.InnerText = encodeUTF8(model.CZY);
                XmlElement xPICBASE64 = doc.CreateElement("picbase64");
                if (model.PICBASE64 != "") xPICBASE64.InnerText = PushTxt(model.PICBASE64);
                XmlElement xCGLSH = doc.CreateElement("cglsh");
                xCGLSH.InnerText = model.CGLSH;
                XmlElement xCLSBDH = doc.CreateElement("clsbdh");
                xCLSBDH.InnerText = model.CLSBDH;
                XmlElement xJCZBH = doc.CreateElement("jczbh");
                xJCZBH.InnerText = model.JCZBH;

                xelemeroot.AppendChild(xJCLSH);
                xelemeroot.AppendChild(xZPLX);
                xelemeroot.AppendChild(xJDCXH);
                xelemeroot.AppendChild(xCZY);
                xelemeroot.AppendChild(xPICBASE64);
                xelemeroot.AppendChild(xCGLSH);
                xelemeroot.AppendChild(xCLSBDH);
                xelemeroot.AppendChild(xJCZBH);

                xroot.AppendChild(xelemeroot);

                string retxml = HttpUtility.UrlDecode
                    (outlineservice.WriteService(Jkxlh, "CHK03", ConvertXmlToString(doc)));

                INIIO.saveXmlLogInf(retxml);
                ReadACKString(retxml, out code, out message);
            }
            catch (Exception ex)
            {
                code = "0";
                message = ex.Message;
            }
        }

        /// <summary>
        /// 登录检测线
        /// </summary>
        /// <param name="model"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        public void HCwriteCHK10(HCCHK10 model, ref string code, ref string message)
        {
            try
            {
                // Here code and message are ref parameters, so the caller must initialize them.
                // Every path through this method overwrites both.
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("", "root", "");
                doc.AppendChild(root);

                XmlNode xroot = doc.SelectSingleNode("root");
                XmlElement xelemeroot = doc.CreateElement("QueryCondition");

                XmlElement xJCLSH = doc.CreateElement("jclsh");
                xJCLSH.InnerText = model.jclsh;
                XmlElement xJCZBH = doc.CreateElement("jczbh");
                // jczbh is URL-encoded while hphm is placed as given, the reverse of the plate
                // handling in the CHK01 to CHK04 requests.
                xJCZBH.InnerText = encodeUTF8(model.jczbh);
                XmlElement xJCXDH = doc.CreateElement("jcxdh");
                xJCXDH.InnerText = model.jcxdh;
                XmlElement xJYCS = doc.CreateElement("jycs");
                xJYCS.InnerText = model.jycs;
                XmlElement xHPZL = doc.CreateElement("hpzl");
                xHPZL.InnerText =model.hpzl;
                XmlElement xHPHM = doc.CreateElement("hphm");
                xHPHM.InnerText = model.hphm;
                XmlElement xCLSBDH = doc.CreateElement("clsbdh");
                xCLSBDH.InnerText = model.clsbdh;
                XmlElement xKSSJ = doc.CreateElement("kssj");
                xKSSJ.InnerText = model.kssj;

                xelemeroot.AppendChild(xJCLSH);
                xelemeroot.AppendChild(xJCZBH);
                xelemeroot.AppendChild(xJCXDH);
                xelemeroot.AppendChild(xJYCS);
                xelemeroot.AppendChild(xHPZL);
                xelemeroot.AppendChild(xHPHM);
                xelemeroot.AppendChild(xCLSBDH);
                xelemeroot.AppendChild(xKSSJ);

                xroot.AppendChild(xelemeroot);

                // Sent as CHK10 through WriteService; the reply's head block gives the result.
                string retxml = HttpUtility.UrlDecode
                    (outlineservice.WriteService(Jkxlh, "CHK10", ConvertXmlToString(doc)));

                INIIO.saveXmlLogInf(retxml);
                ReadACKString(retxml, out code, out message);
            }
            catch (Exception ex)
            {
                code = "0";
                message = ex.Message;
            }
        }

        /// <summary>
        /// 推送检测线检测结束接口
        /// </summary>
        /// <param name="model"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        public void HCwriteCHK11(HCCHK11 model, out string code, out string message)
        {
            try
            {
                // Same eight-field layout as CHK10, except that jssj takes the last position where
                // CHK10 has kssj.
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("", "root", "");
                doc.AppendChild(root);

                XmlNode xroot = doc.SelectSingleNode("root");
                XmlElement xelemeroot = doc.CreateElement("QueryCondition");

                XmlElement xJCLSH = doc.CreateElement("jclsh");
                xJCLSH.InnerText = model.jclsh;
                XmlElement xJCZBH = doc.CreateElement("jczbh");
                xJCZBH.InnerText = encodeUTF8(model.jczbh);
                XmlElement xJCXDH = doc.CreateElement("jcxdh");
                xJCXDH.InnerText = model.jcxdh;
                XmlElement xJYCS = doc.CreateElement("jycs");
                xJYCS.InnerText = model.jycs;
                XmlElement xHPZL = doc.CreateElement("hpzl");
                xHPZL.InnerText = model.hpzl;
                XmlElement xHPHM = doc.CreateElement("hphm");
                xHPHM.InnerText = model.hphm;
                XmlElement xCLSBDH = doc.CreateElement("clsbdh");
                xCLSBDH.InnerText = model.clsbdh;
                XmlElement xJSSJ = doc.CreateElement("jssj");
                xJSSJ.InnerText = model.jssj;

                xelemeroot.AppendChild(xJCLSH);
                xelemeroot.AppendChild(xJCZBH);
                xelemeroot.AppendChild(xJCXDH);
                xelemeroot.AppendChild(xJYCS);
                xelemeroot.AppendChild(xHPZL);
                xelemeroot.AppendChild(xHPHM);
                xelemeroot.AppendChild(xCLSBDH);
                xelemeroot.AppendChild(xJSSJ);

                xroot.AppendChild(xelemeroot);

                // Sent as CHK11. Reply handling and failure reporting match HCwriteCHK10, but code
                // and message are out parameters here.
                string retxml = HttpUtility.UrlDecode
                    (outlineservice.WriteService(Jkxlh, "CHK11", ConvertXmlToString(doc)));

                INIIO.saveXmlLogInf(retxml);
                ReadACKString(retxml, out code, out message);
            }
            catch (Exception ex)
            {
                code = "0";
                message = ex.Message;
            }
        }

        /// <summary>
        /// 读取返回XML中head部分的返回代码和返回信息
        /// </summary>
        /// <param name="xmlstring">xml字符串</param>
        /// <param name="result">返回代码</param>
        /// <param name="info">返回信息</param>
        public void ReadACKString(string xmlstring, out string result, out string info)
        {
            //读取返回数据。
            DataSet dsCarInfo = new DataSet();
            // The reply is parsed directly with an XmlTextReader, not through XmlToData as in the
            // readers below.
            StringReader Sr = new StringReader(xmlstring);
            XmlTextReader Xr = new XmlTextReader(Sr);
            // A null resolver stops the reader from fetching external DTDs or entities that the
            // reply names.
            Xr.XmlResolver = null;
            // ReadXml infers tables from the element structure, so a head element with code and
            // message children becomes a table named head with those columns.
            dsCarInfo.ReadXml(Xr);
            // If the reply has no head element, this lookup returns null and the next line throws;
            // the calling write methods catch that and report code "0".
            DataTable table = dsCarInfo.Tables["head"];
            // Only the first head row is read, and any further rows are ignored.
            result = table.Rows[0]["code"].ToString();
            info = table.Rows[0]["message"].ToString();
        }

        /// <summary>
        /// 读取返回的BODY部分XML
        /// </summary>
        /// <param name="xmlinf"></param>
        /// <returns></returns>
        public string GetbodyInfo(string xmlinf)
        {
            // AppendLine adds a line break after the text; the tag search below runs on this copy.
            StringBuilder sbxmlstring = new StringBuilder();
            sbxmlstring.AppendLine(xmlinf);
            // The match is plain and case-sensitive text: the first "<body>" and the first
            // "</body>" are used, and a body tag with attributes does not match.
            int startnum = sbxmlstring.ToString().IndexOf("<body>");
            int endnum = sbxmlstring.ToString().IndexOf("</body>");
            // Adding 7, the length of "</body>", keeps the closing tag: with "<body>" at 10 and
            // "</body>" at 40, the result is the 37 characters from index 10 to 46. If "<body>" is
            // absent, the start is -1 and Substring throws ArgumentOutOfRangeException.
            return sbxmlstring.ToString().Substring(startnum, endnum - startnum + 7);
        }

        /// <summary>
        /// 读取待检信息
        /// </summary>
        /// <param name="xmlstring"></param>
        /// <returns></returns>
        public DataTable ReadVehicleListDatatable(string xmlstring)
        {
            // The empty DataSet is replaced at once by the one XmlToData builds from the full
            // reply.
            DataSet vshead = new DataSet();
            vshead = XmlToData.CXmlToDataSet(xmlstring);
            // Needs a head table with at least one row and with code and message columns;
            // otherwise this throws to the caller, since there is no try/catch.
            string codestring = vshead.Tables["head"].Rows[0]["code"].ToString();
            string messagestring = vshead.Tables["head"].Rows[0]["message"].ToString();
            // Code and message are echoed to the console on every call, whatever their values.
            Console.Write(codestring + "\r\n");
            Console.Write(messagestring + "\r\n");

            // Only the string "1" counts as success; any other code, "0" included, returns null.
            if (codestring == "1")
            {
                string body = GetbodyInfo(xmlstring);
                // Only the body section, tags included, is handed to XmlToData to build the
                // returned table.
                return XmlToData.CXmlToDatatTable(body);
            }
            else
                return null;
        }

        /// <summary>
        /// 读取车辆信息
        /// </summary>
        /// <param name="xmlstring"></param>
        /// <returns></returns>
        public DataTable ReadVehicleInfDatatable(string xmlstring, out string code, out string message)
        {
            // Parses the same way as ReadVehicleListDatatable but returns the head code and
            // message through out parameters, so callers can report them when the table is null.
            DataSet vshead = new DataSet();
            vshead = XmlToData.CXmlToDataSet(xmlstring);
            code = vshead.Tables["head"].Rows[0]["code"].ToString();
            message = vshead.Tables["head"].Rows[0]["message"].ToString();
            Console.Write(code + "\r\n");
            Console.Write(message + "\r\n");

            // On code "1" the body is cut out as text by GetbodyInfo and converted separately,
            // instead of taking a table from the DataSet parsed above.
            if (code == "1")
            {
                string body = GetbodyInfo(xmlstring);
                return XmlToData.CXmlToDatatTable(body);
            }
            else
                return null;
        }

        /// <summary>
        /// 读取化验项目
        /// </summary>
        /// <param name="xmlstring"></param>
        /// <returns></returns>
        public DataTable ReadTestResult(string xmlstring,out string code,out string message)
        {
            // The head values and the result table are both taken from this one parsed DataSet.
            DataSet vshead = new DataSet();
            vshead = XmlToData.CXmlToDataSet(xmlstring);
            code = vshead.Tables["head"].Rows[0]["code"].ToString();
            message = vshead.Tables["head"].Rows[0]["message"].ToString();
            Console.Write(code + "\r\n");
            Console.Write(message + "\r\n");

            // Any code other than "1" returns null, even when the reply contains ITEM rows.
            if (code == "1")
            {
                // DataTableCollection returns null for a name it lacks, so a reply with code "1"
                // but no ITEM elements also yields null; callers must check for null even on
                // success.
                return vshead.Tables["ITEM"];
            }
            else
                return null;

        }

    }
}
