using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ini;
using Microsoft.Win32;
using SYS_MODEL;
using vehicleContour;
using Xunit;

namespace Program.Tests.MainProgram
{
    /// <summary>
    /// The main window as Program.Main makes it, driven through its own buttons, against the
    /// MariaDB that vehicleContour/sql/start-db.sh starts. Form1 reads appConfig.ini beside
    /// the running program (bin/): the test points its lasers at ports 15111-15113 and puts the
    /// file back afterwards. Each login counts a use of the 100-use trial in the registry
    /// (HKLM\SOFTWARE\LWH25B UseTimes, Mono keeps it in /etc/mono/registry); the test starts
    /// this machine's counter at 0 and puts its value back afterwards.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        const int laserPort = 15111;
        readonly string settings = Path.Combine(Application.StartupPath, "appConfig.ini");
        readonly byte[] settingsBefore;
        readonly RegistryKey trial;
        readonly object usesBefore;
        static readonly string[] trialDialogs = { "您现在使用的是试用版，可以免费试用100次！", "您已经使用了0次！" };
        Form1 form;
        Process scanner;

        public Form1Tests()
        {
            settingsBefore = File.ReadAllBytes(settings);
            string[] positions = { "LEFT", "RIGHT", "FRONT" };
            for (int i = 0; i < 3; i++)
                INIIO.WritePrivateProfileString("laserdata", positions[i] + "PORT", (laserPort + i).ToString(), settings);
            bool bit64 = SoftRegister.WindowsHelper.GetWindowsBits() == SoftRegister.WindowsHelper.WindowsBits.Bit64;
            trial = Registry.LocalMachine.CreateSubKey(bit64 ? "SOFTWARE\\Wow6432Node\\LWH25B" : "SOFTWARE\\LWH25B");
            usesBefore = trial.GetValue("UseTimes");
            trial.SetValue("UseTimes", 0);
        }

        public void Dispose()
        {
            if (form != null) form.Close();
            if (scanner != null && !scanner.HasExited) scanner.Kill();
            File.WriteAllBytes(settings, settingsBefore);
            if (usesBefore != null) trial.SetValue("UseTimes", usesBefore);
            else trial.DeleteValue("UseTimes", false);
            trial.Close();
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndLetsTheSeededUserInOnATrialUse()
        {
            Open();
            Assert.Equal(new[] { "用户名不存在或输入密码错误,请检查" }, LogIn("admin", "wrong"));
            Assert.True(Find<Panel>("panelLogin").Visible);
            Assert.False(Find<Panel>("panelTest").Visible);

            Assert.Equal(trialDialogs, LogIn("admin", "admin"));
            Assert.Equal(1, trial.GetValue("UseTimes"));
            Assert.False(Find<Panel>("panelLogin").Visible);
            Assert.True(Find<Panel>("panelTest").Visible);
            Assert.Equal("admin", Text("labelUserName"));
        }

        /// <summary>After the 100th use a login asks to register; answered otherwise than yes, the program closes.</summary>
        [Fact]
        public void LoginAfterTheLastTrialUseClosesTheProgram()
        {
            trial.SetValue("UseTimes", 100);
            Open();
            Assert.Equal(new[] { "您现在使用的是试用版，可以免费试用100次！", "您已经使用了100次！", "试用次数已到！是否进行注册？" }, LogIn("admin", "admin"));
            Assert.Equal(100, trial.GetValue("UseTimes"));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void MeasuresAVehicleDrivenThroughTheLasersJudgesAndSavesIt()
        {
            // 6000 x 2500 x 3000 mm at 20 km/h, 3 s between passes; the length standard 5000 is out
            // of the shipped in-use limit (±100 mm or ±2 %).
            scanner = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Application.StartupPath, "LaserScanner.exe") + "\" 6000 2500 3000 20 3 " + laserPort)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            Assert.StartsWith("lasers on", scanner.StandardOutput.ReadLine());
            scanner.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
            OpenLoggedIn();
            Assert.Contains("创建测试背景环境", Text("textBox1"));
            Assert.Contains("左侧激光开启成功", Text("textBox1"));
            Assert.Contains("右侧激光开启成功", Text("textBox1"));
            Assert.Contains("前方激光开启成功", Text("textBox1"));

            string plate = "京T" + DateTime.Now.ToString("HHmmss");
            Type("comboBoxCLPH", plate);
            Type("textBoxLENGTH", "5000");
            Type("textBoxWIDTH", "2500");
            Type("textBoxHEIGHT", "3000");
            Type("textBoxZZL", "18000");
            Type("textBoxQYCPH", "T00001");
            Assert.Empty(Click("shapeButtonStart"));
            Assert.Equal("停止", Text("shapeButtonStart"));
            Pump(() => Text("textBox1").Contains("测量结果保存"));

            recordModel record = Form1.vcmlogin.getCarInfatDetectList(plate);
            try
            {
                Assert.Contains(plate + "(T00001牵)测量结果保存成功", Text("textBox1"));
                // The width reads 20 mm over: the program's big-angle correction ([补偿参数] bigangle,
                // on by default) takes 10 mm off each flank point seen steeper than 5:1.
                Assert.Equal(new[] { "6000", "2520", "3000" }, new[] { Text("labelLength"), Text("labelVehicleWidth"), Text("labelVehicleHeight") });
                Assert.Equal(new[] { "×", "√", "√" }, new[] { Text("labelLenthpd"), Text("labelWidthpd"), Text("labelHeightpd") });
                Assert.Equal("保存完毕，不合格", Text("labelts2"));
                Assert.Equal("开始", Text("shapeButtonStart"));
                Assert.Equal(new[] { "6000", "2520", "3000", "不合格" }, new[] { record.LENGTH, record.WIDTH, record.HEIGHT, record.PDJG });
                Assert.Equal(new[] { "不合格", "合格", "合格" }, new[] { record.LENGTHPD, record.WIDTHPD, record.HEIGHTPD });
            }
            finally
            {
                Form1.vcmlogin.deleteCarDetectbyCLID(record.CLID);
                Form1.vcmlogin.deleteImagebyLSH(record.LSH);
            }
        }

        /// <summary>
        /// A local vehicle needs its total mass and, as the tractor box is never made read-only,
        /// the plate of the tractor that pulls it; each refusal names what is missing and nothing
        /// starts.
        /// </summary>
        [Fact]
        public void StartRefusesAnEmptyTractorPlateOrTotalMass()
        {
            OpenLoggedIn();
            Type("comboBoxCLPH", "京T00002");
            Assert.Equal(new[] { "挂车必须填写检测时提供动力的牵引车牌号" }, Click("shapeButtonStart"));
            Type("textBoxQYCPH", "T00001");
            Assert.Equal(new[] { "总质量不能为空" }, Click("shapeButtonStart"));
            Assert.Equal("开始", Text("shapeButtonStart"));
            Assert.DoesNotContain("检测项目", Text("textBox1"));
        }

        /// <summary>
        /// With no laser answering, the front distance reads 0, so a started test waits for the
        /// vehicle to back out behind the red line; 停止 ends it.
        /// </summary>
        [Fact]
        public void StopEndsAStartedMeasurement()
        {
            OpenLoggedIn();
            Type("textBoxZZL", "18000");
            Type("textBoxQYCPH", "T00001");
            Click("shapeButtonStart");
            Assert.Equal("停止", Text("shapeButtonStart"));
            Pump(() => Text("labelts2").Contains("红线外"));
            Click("shapeButtonStart");
            Pump(() => Text("labelts2") == "检测中止");
            Assert.Equal("开始", Text("shapeButtonStart"));
        }

        /// <summary>清空 readies the entry for the next vehicle: the plate prefix, the default type, the rest empty.</summary>
        [Fact]
        public void ClearEmptiesTheEntryForTheNextVehicle()
        {
            OpenLoggedIn();
            Type("comboBoxCLPH", "京T00003");
            Find<ComboBox>("comboBoxCLLX").SelectedIndex = 0;
            Type("textBoxLENGTH", "6000");
            Type("textBoxQYCPH", "T00001");
            Click("buttonNext");
            Assert.Equal(new[] { "京", "H21_中型普通货车", "", "" }, new[] { Text("comboBoxCLPH"), Text("comboBoxCLLX"), Text("textBoxLENGTH"), Text("textBoxQYCPH") });
        }

        /// <summary>
        /// 雷达校准 opens behind the manager password ([管理] password, empty as shipped) and saves
        /// the station's width and start length; the red line follows 1000 mm beyond the latter.
        /// </summary>
        [Fact]
        public void RadarCalibrationOpensBehindTheManagerPasswordAndSavesTheStation()
        {
            OpenLoggedIn();
            Dialogs.Answering(Find<Button>("buttonRadar").PerformClick, prompt => prompt.Close());
            Assert.False(Find<Panel>("panel5").Visible);
            Dialogs.Answering(Find<Button>("buttonRadar").PerformClick, prompt => ((Button)prompt.Controls["buttonOK"]).PerformClick());
            Assert.True(Find<Panel>("panel5").Visible);

            Find<NumericUpDown>("numericUpDownbackwidth").Value = 4100;
            Find<NumericUpDown>("numericUpDownbacklength").Value = 19000;
            Click("buttonSaveBackdata");
            configIni.backgrounddata back = new configIni.configDataIni(Application.StartupPath).getbackgroudConfigIni();
            Assert.Equal(new[] { 4100, 19000, 20000 }, new[] { back.WIDTH, back.STARTLENGTH, back.STARTDISTANCE });
        }

        /// <summary>
        /// A wheel whose photocell pulse straddles the position cut has only one edge kept; both
        /// wheelbase methods pair the edges of whole pulses only.
        /// </summary>
        [Fact]
        public void WheelbasesPairTheEdgesOfWholeWheelPulsesWhenAPulseStraddlesTheCut()
        {
            OpenLoggedIn();
            // 200 samples 100 mm apart from 20000 mm down; four wheels block the photocell from
            // 18000, 14000, 10000 and 5000 mm for 2000 mm each: spacings 4000, 4000 and 5000.
            List<int> lengths = Enumerable.Range(0, 200).Select(i => 20000 - 100 * i).ToList();
            Field("carTested").SetValue(form, new carWaitModel { CLHP = "京T00004" });
            Field("zj1ProcessData").SetValue(form, lengths.Select(l => new[] { 18000, 14000, 10000, 5000 }.Any(w => l <= w && l > w - 2000)).ToList());
            Func<string, bool, int, List<int>> wheelbases = (method, trailer, at) => (List<int>)typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { lengths, 1, trailer, !trailer, at + Form1.xzjdata.DistanceBetweenGmAndGd, 0 });
            // The tractor's wheels lie beyond the cut, here inside the third wheel.
            Assert.Equal(new[] { 4000 }, wheelbases("caculateZjMultiSingle", false, 9000));
            // The trailer's lie before it, here inside the second wheel.
            Assert.Equal(new[] { 5000 }, wheelbases("caculateZjMultiSingleWithoutXiao", true, 13000));
        }

        /// <summary>
        /// Program.Main starts Form1 with no arguments. The test runner's own command line would
        /// make it start as the station program's (network mode, logged in by itself), so that
        /// start is put back to the local one before the window is shown.
        /// </summary>
        void Open()
        {
            form = new Form1();
            form.workModeInNet = false;
            form.WindowState = FormWindowState.Normal;
            form.Show();
        }

        /// <summary>Opens the window and logs in as the seeded user, which shows the trial's dialogs and nothing else.</summary>
        void OpenLoggedIn()
        {
            Open();
            Assert.Equal(trialDialogs, LogIn("admin", "admin"));
        }

        List<string> LogIn(string user, string password)
        {
            Type("textBoxUserName", user);
            Type("textBoxPassword", password);
            return Click("buttonLoginIn");
        }

        List<string> Click(string button)
        {
            return Dialogs.Answering(Find<Button>(button).PerformClick, null);
        }

        /// <summary>Lets the window run (timers, lasers, results) until done holds, at most a minute.</summary>
        static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 60, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static FieldInfo Field(string name)
        {
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        string Text(string name)
        {
            return Find<Control>(name).Text;
        }

        void Type(string name, string text)
        {
            Find<Control>(name).Text = text;
        }
    }
}
