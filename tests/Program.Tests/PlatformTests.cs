/*
 * Exercises the platform clients against a platform that works from a temporary folder. The
 * constructor makes a fresh folder, points the PLATFORM_DIR environment variable at it and writes
 * one stored vehicle to vehicles.ini. Queries must return that vehicle's fields, and writes must
 * appear in uploads.txt as the called method's name followed by NAME=value lines. Dispose clears
 * the variable and deletes the folder. xUnit builds a new instance for each test, so every test
 * starts with its own folder and an empty upload log.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using vehicleContour;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The platform clients (006 zalviTo.hcInterface, daLeiInter.daleiInterface) against the
    /// stand-in platform in a temporary folder.
    /// </summary>
    public class PlatformTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps test instances from sharing or deleting each other's
        /// files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "platform-" + Guid.NewGuid().ToString("N"));
        readonly zalviTo.hcInterface hc = new zalviTo.hcInterface("http://127.0.0.1/", "01", "");

        public PlatformTests()
        {
            Directory.CreateDirectory(dir);
            // The variable is process-wide, so it is set here and cleared again in Dispose.
            Environment.SetEnvironmentVariable("PLATFORM_DIR", dir);
            // The file is written as UTF-8 because the plate and owner values are Chinese text.
            // The section [1] holds one vehicle, and its zj key is left empty.
            File.WriteAllText(Path.Combine(dir, "vehicles.ini"), "[1]\r\ncglsh=CG001\r\njclsh=JC001\r\nhphm=苏A12345\r\nhpzl=02\r\n"
                + "clsbdh=LSVAB12C345678901\r\ncllx=K33\r\nxh=SVW7182\r\nsyr=张三\r\ncwkc=4800\r\ncwkk=1800\r\ncwkg=1500\r\nzj=\r\n", Encoding.UTF8);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PLATFORM_DIR", null);
            // The delete is recursive, so it also removes the uploads.txt that a write test
            // created.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Reads the whole upload log that writeCHK02 and write18C63 append to. It throws if no
        /// write has happened yet in this folder.
        /// </summary>
        string Uploads()
        {
            return File.ReadAllText(Path.Combine(dir, "uploads.txt"), Encoding.UTF8);
        }

        [Fact]
        public void HcQueryFindsTheStoredVehicleBySerialNumberOrByPlateTypeAndVinTail()
        {
            string code = "", message = "";
            // The first argument, CG001, matches the stored cglsh. Code "1" marks success, and the
            // row also carries the other stored fields such as jclsh and cwkc.
            DataTable bySerial = hc.GetVehicleInfByHc("CG001", "", "", "", "3200000001", "01", ref code, ref message);
            Assert.Equal("1", code);
            Assert.Equal("JC001", bySerial.Rows[0]["jclsh"]);
            Assert.Equal("K33", bySerial.Rows[0]["cllx"]);
            Assert.Equal("4800", bySerial.Rows[0]["cwkc"]);

            // The second route matches on plate type "02", the plate and "8901", which is the last
            // four characters of the stored clsbdh LSVAB12C345678901.
            DataTable byPlate = hc.HCGetVehicleInfByHc("", "02", "苏A12345", "8901", "3200000001", "01", ref code, ref message);
            Assert.Equal("CG001", byPlate.Rows[0]["cglsh"]);
            Assert.Equal("张三", byPlate.Rows[0]["syr"]);
        }

        [Fact]
        public void HcQueryWithoutMatchGivesNoTableAndAFailureCode()
        {
            string code = "", message = "";
            // An unknown plate gives a null table rather than an empty one, with code "0" and a
            // non-empty message.
            Assert.Null(hc.GetVehicleInfByHc("", "02", "苏B99999", "", "3200000001", "01", ref code, ref message));
            Assert.Equal("0", code);
            Assert.NotEqual("", message);
        }

        [Fact]
        public void WriteChk02IsStoredWithItsFields()
        {
            string code, message;
            // The measured sizes 4810/1790/1510 differ from the stored 4800/1800/1500, so the
            // assertions prove that the written values are logged, not the stored ones.
            hc.writeCHK02(new zalviTo.daleiCHK02("J", "JC001", "CG001", "SVW7182", "1", "4810", "1790", "1510", "", "", "1600", "",
                "320101199001011234", "2024-05-01 10:00:00", "3200000001", "01", "", "8901", "02", "苏A12345", "", ""), out code, out message);
            Assert.Equal("1", code);
            string uploads = Uploads();
            Assert.Contains("zalviTo.hcAccessService.CHK02", uploads);
            Assert.Contains("JCLSH=JC001\r\n", uploads);
            // The keys are upper case here, and each field is written on its own CRLF-terminated
            // line in argument order.
            Assert.Contains("CWKC=4810\r\nCWKK=1790\r\nCWKG=1510\r\n", uploads);
            Assert.Contains("HPHM=苏A12345\r\n", uploads);
        }

        [Fact]
        public void Write18C63IsStoredWithItsFields()
        {
            string code, message;
            new daLeiInter.daleiInterface("http://127.0.0.1/").write18C63(new daLeiInter.dalei18C63("JC001", "3200000001", "1", "1",
                "苏A12345", "02", "LSVAB12C345678901", "front.jpg", "2024-05-01 10:00:00", "M1", "0360"), out code, out message);
            Assert.Equal("1", code);
            string uploads = Uploads();
            Assert.Contains("daLeiInter.daleiInterface.write18C63", uploads);
            Assert.Contains("jylsh=JC001\r\n", uploads);
            // This client writes lower-case keys. The four photo fields follow one another in the
            // order they were passed.
            Assert.Contains("zp=front.jpg\r\npssj=2024-05-01 10:00:00\r\njyxm=M1\r\nzpzl=0360\r\n", uploads);
        }

        [Fact]
        public void Form1InNetMode5FetchesTheStoredVehicleBySerialNumber()
        {
            // Form1.backdata is static and is replaced during the form run, so it is kept here and
            // put back afterwards for the tests that follow.
            configIni.backgrounddata backdata = Form1.backdata;
            // The trailing triples set appConfig.ini [measure] 联网模式 to 5 and the two 大雷联网 URLs for
            // the duration of the lambda only.
            Settings.With(() =>
            {
                using (Form1 form = new Form1())
                {
                    // The configuration is loaded through reflection before the search, because
                    // the search handler relies on the settings it reads.
                    Call(form, "initConfigData");
                    // 注册登记检验 looks the vehicle up by the serial number typed in the plate box.
                    ((ComboBox)form.Controls.Find("comboBoxJylb", true)[0]).SelectedIndex = 0;
                    form.Controls.Find("textBoxZhhphm", true)[0].Text = "CG001";
                    // The click handler is invoked directly with a null sender. Its result shows
                    // up as vehicles.ini values (xh, syr, cwkc) in the form's text boxes.
                    Call(form, "buttonSearchZh_Click", null, EventArgs.Empty);
                    Assert.Equal("SVW7182", form.Controls.Find("textBoxPpxh", true)[0].Text);
                    Assert.Equal("张三", form.Controls.Find("textBoxCZ", true)[0].Text);
                    Assert.Equal("4800", form.Controls.Find("textBoxLENGTH", true)[0].Text);
                }
            }, "measure", "联网模式", "5", "大雷联网", "url", "http://127.0.0.1/", "大雷联网", "hcurl", "http://127.0.0.1/");
            Form1.backdata = backdata;
        }

        static void Call(Form1 form, string method, params object[] args)
        {
            // When no arguments are given, null is passed, which is what MethodInfo.Invoke expects
            // for a parameterless method. A wrong method name makes GetMethod return null, and the
            // call then throws.
            typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args.Length == 0 ? null : args);
        }
    }
}
