/*
 * Drives the settings form end to end. The constructor writes an appConfig.ini with keys in many
 * sections. Each test opens the form, types through Set, presses save buttons through Click, and
 * then reads the file back through a separate configDataIni. Every modal dialog goes through
 * Dialogs.Answering: message box texts become the list that Click returns, and password prompts
 * are answered in Open. The current folder and INIIO.startpath belong to the whole process, so
 * Dispose must put them back or they would carry over into other tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using configIni;
using ini;
using link;
using rod4plus;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The settings program link.exe through its real form. Link takes its folder from the
    /// executable's path in the constructor (INIIO.startpath and configini); here both are pointed
    /// at a temp folder that also becomes the current folder, which the pages' ".\appConfig.ini"
    /// writes use, as when link.exe is started in its own folder.
    /// </summary>
    public class LinkTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "linkTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The field initializers capture these two values before the constructor changes them, so
        /// Dispose can restore them.
        /// </summary>
        readonly string cwd = Environment.CurrentDirectory;
        readonly string startpath = INIIO.startpath;
        Link form;

        public LinkTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            // Written without a byte order mark. The manager password is stored as the MD5 text of
            // 8888, which is what FujianAreaAsksForTheManagerPassword types to get in.
            File.WriteAllText(Path.Combine(dir, "appConfig.ini"), string.Join("\r\n",
                "[background]", "leftLaserSensor=0", "rightLaserSensor=1", "frontLaserSensor=0", "width=4000", "后视镜范围=1800",
                "[measure]", "area=3", "联网模式=1",
                "[stationInf]", "stationName=城北检测站",
                "[sqldata]", "serverIP=127.0.0.1", "name=vehicleContour",
                "[laserdata]", "LEFTXH=0", "LEFTIPORCOM=127.0.0.1", "LEFTPORT=5001", "FRONTXH=2", "FRONTIPORCOM=COM4", "FRONTPORT=921600,N,8,1",
                "[CAMERA]", "frontCameraIP=127.0.0.1", "backPort=8000",
                "[FPGA配置信息]", "串口=COM3", "配置字=115200,E,8,1",
                "[通道设置]", "左轴重=5", "轴距光电=1,0",
                "[整备质量]", "稳定时间=20",
                "[光幕配置信息]", "光幕1光幕光轴数=96",
                "[管理]", "password=" + INIIO.GetMd5Str("8888"), ""), new System.Text.UTF8Encoding(false));
        }

        public void Dispose()
        {
            // form is still null when a test fails before Open, hence the check. The form is
            // disposed before its folder is deleted.
            if (form != null) form.Dispose();
            Environment.CurrentDirectory = cwd;
            INIIO.startpath = startpath;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OpensWithEveryPageShowingTheFile()
        {
            Open();
            Assert.Equal("城北检测站", Text("textBoxStationName"));
            Assert.Equal("127.0.0.1", Text("textBoxServerIP"));
            Assert.Equal("127.0.0.1", Text("textBoxLeftLaserIP"));
            // Several boxes show an item chosen by a number in the file: FRONTXH=2 shows LZR,
            // area=3 shows 湖南 and 联网模式=1 shows 大雷联网.
            Assert.Equal("LZR", Text("comboBoxFrontXh"));
            Assert.Equal("COM4", Text("textBoxFrontLaserIP"));
            Assert.Equal("127.0.0.1", Text("textBoxFrontCameraIP"));
            Assert.Equal("8000", Text("textBoxBackCameraPort"));
            Assert.Equal("COM3", Text("comboBoxComFpga"));
            // The parity letter is the second field of 配置字=115200,E,8,1.
            Assert.Equal("E", Text("comboBoxCHECKFPGA"));
            Assert.Equal("5", Text("comboBoxLlzChanel"));
            Assert.Equal("20", Text("textBoxStableTime"));
            Assert.Equal("4000", Text("textBoxWidth"));
            Assert.Equal("1", Text("comboBoxRightLaserSide"));
            Assert.Equal("湖南", Text("comboBoxArea"));
            Assert.Equal("大雷联网", Text("comboBoxNetMode"));
            Assert.Equal("1800", Text("textBoxGlassesArea"));
            Assert.Equal("96", Text("textBoxGm1Count"));
        }

        [Fact]
        public void StationDatabaseAndLaserPagesSaveWhatIsTyped()
        {
            Open();
            Set("textBoxStationName", "城南检测站");
            Set("textBoxJyjgbh", "4401000001");
            Find<CheckBox>("checkBoxStationIsManu").Checked = true;
            // Each save must show exactly one message box, the success text; none, or a second
            // box, fails the array comparison.
            Assert.Equal(new[] { "保存成功" }, Click("buttonSaveStationInf"));
            Set("textBoxServerIP", "127.0.0.2");
            Set("textBoxDatabasePassword", "vcm100");
            Assert.Equal(new[] { "保存成功" }, Click("buttonDatabaseSave"));
            Set("comboBoxRightXh", "SICK");
            Set("textBoxRightLaserIP", "127.0.0.1");
            Set("textBoxRightLaserPort", "5002");
            Set("textBoxRightKey", "ABC");
            Assert.Equal(new[] { "保存成功" }, Click("buttonRightLaserSave"));
            // A LIDAR_485 laser takes a COM port in the IP box and a serial setting in the port
            // box, and the save accepts both.
            Set("comboBoxLeftXh", "LIDAR_485");
            Set("textBoxLeftLaserIP", "COM7");
            Set("textBoxLeftLaserPort", "9600,E,8,2");
            Assert.Equal(new[] { "保存成功" }, Click("buttonLeftLaserSave"));

            configDataIni config = new configDataIni(dir);
            stationInf station = config.getStationInfIni();
            Assert.Equal("城南检测站", station.StationName);
            Assert.Equal("4401000001", station.Jyjgbh);
            Assert.True(station.isManu);
            Assert.Equal("127.0.0.2", config.getsqldata().SERVERIP);
            Assert.Equal("vcm100", config.getsqldata().PASSWORD);
            LaserInfo right = config.getlaserinfo(LaserPosition.LASERRIGHT);
            Assert.Equal(LASERXH.SICK, right.laserXh);
            Assert.Equal("5002", right.laserPort);
            // The key was typed as ABC and reads back lower-cased.
            Assert.Equal("abc", right.md5key);
            LaserInfo left = config.getlaserinfo(LaserPosition.LASERLEFT);
            Assert.Equal(LASERXH.LIDAR_485, left.laserXh);
            Assert.Equal("COM7", left.laserIpOrCom);
            Assert.Equal("9600,E,8,2", left.laserPort);
        }

        [Fact]
        public void CameraSerialChannelAndWeighingPagesSaveWhatIsTyped()
        {
            Open();
            Set("textBoxFrontCameraIP", "127.0.0.3");
            Set("textBoxBackCameraIP", "127.0.0.4");
            Assert.Equal(new[] { "保存成功" }, Click("buttonFrontCameraSave"));
            Set("textBoxBackCameraUser", "admin");
            Assert.Equal(new[] { "保存成功" }, Click("buttonBackCameraSave"));
            Set("comboBoxComLED", "COM5");
            // Only the baud rate is picked; the read-back at 915 shows N,8,1 filled in for the
            // rest of the serial setting.
            Set("comboBoxBAUDLED", "19200");
            Find<CheckBox>("checkBoxTxq").Checked = true;
            Assert.Equal(new[] { "保存成功" }, Click("buttonComSave"));
            Set("comboBoxZjgd2Chanel", "6");
            Find<ComboBox>("comboBoxZjgd2Effective").SelectedIndex = 1;
            // The box named Distance12 reads back as Zjdistance1 at 920.
            Set("textBoxZjGdDistance12", "1350");
            Assert.Equal(new[] { "保存成功" }, Click("buttonSaveChanel"));
            Set("textBoxStableWeight", "150");
            Find<ComboBox>("comboBoxDBSureStyle").SelectedIndex = 1;
            Set("textBoxWaitZbzlTime", "30");
            Assert.Equal(new[] { "保存成功" }, Click("buttonSaveZbzl"));

            configDataIni config = new configDataIni(dir);
            cameraInfConfig camera = config.getCameraConfigIni();
            Assert.Equal("127.0.0.3", camera.FrontCameraIP);
            Assert.Equal("127.0.0.4", camera.BackCameraIP);
            Assert.Equal("admin", camera.BackLoginName);
            Assert.Equal("COM5", config.getLEDConfigIni().LEDCOM);
            Assert.Equal("19200,N,8,1", config.getLEDConfigIni().LEDSTRING);
            Assert.True(config.getTMQConfigIni().UseTmq);
            CHANELdata chanel = config.getChanelConfigIni();
            Assert.Equal(6, chanel.Zjgd2);
            Assert.Equal(1, chanel.Zjeffectivegd2);
            Assert.Equal(1350, chanel.Zjdistance1);
            // The left axle channel was not touched on the page and keeps the file's 5 after the
            // channel save.
            Assert.Equal(5, chanel.LEFTZZ);
            zbzlConfigData zbzl = config.getZbzlConfigIni();
            Assert.Equal(150, zbzl.StableWeight);
            Assert.Equal(1, zbzl.DbMakesureStyle);
            // The wait time is typed on the weighing page but read back from the background
            // settings.
            Assert.Equal(30, config.getbackgroudConfigIni().WaitZzFinishedTime);
        }

        [Fact]
        public void SystemAndLightCurtainPagesSaveWhatIsTyped()
        {
            Open();
            Set("comboBoxArea", "上海");
            Set("comboBoxNetMode", "安车联网");
            Set("comboBoxReportStyle", "7-Sd");
            Set("comboBoxManual", "允许");
            Set("comboBoxGB1589", "是");
            Find<NumericUpDown>("numericUpDownBACKRED").Value = 10;
            Find<CheckBox>("checkBoxBigAngle").Checked = true;
            Set("textBoxBigAngleK", "0.5");
            Assert.Equal(new[] { "保存成功" }, Click("buttonSaveTestMethod"));
            Set("comboBoxGm2Com", "COM9");
            Set("textBoxGm2Count", "128");
            Find<CheckBox>("checkBoxLaserIsUsed").Checked = true;
            Set("textBoxHighestOfXiao", "1300");
            // button1 saves the light curtain, laser ruler and height fields set just before it.
            Assert.Equal(new[] { "保存成功" }, Click("button1"));

            configDataIni config = new configDataIni(dir);
            backgrounddata back = config.getbackgroudConfigIni();
            // Picking 上海 stores area 4 and 安车联网 stores net mode 3, while 7-Sd stores report style
            // 7.
            Assert.Equal(4, back.Area);
            Assert.Equal(3, back.NetMode);
            Assert.Equal(7, back.ReportStyle);
            Assert.True(back.EnableManual);
            Assert.Equal("Y", back.Gb1589);
            Assert.Equal(10, (int)back.Backred);
            // GlassesLength keeps 1800 from the file's 后视镜范围 even though the system page saved
            // over that section.
            Assert.Equal(1800, back.GlassesLength);
            amendatoryData amend = config.getAmendatoryConfigIni();
            Assert.True(amend.bigangle);
            Assert.Equal(0.5, amend.biganglek, 3);
            Assert.Equal("COM9", config.getGmConfigIni(2).GMCOM);
            Assert.Equal(128, config.getGmConfigIni(2).GzCount);
            // Curtain 1 still reads 96, so saving curtain 2 leaves curtain 1's keys alone.
            Assert.Equal(96, config.getGmConfigIni(1).GzCount);
            Assert.True(config.getLaserConfigIni().LaserRulerIsUsed);
            Assert.Equal(1300, config.getXzjConfigIni().Highest);
        }

        [Fact]
        public void InputsFollowTheirSwitches()
        {
            Open();
            Find<CheckBox>("checkBoxIsContainMcu").Checked = true;
            Assert.False(Find<ComboBox>("comboBoxBAUDMCU").Enabled);
            Find<CheckBox>("checkBoxFilter").Checked = false;
            Assert.False(Find<Panel>("panelFilter").Enabled);
            // Index 5 picks the sensor model that is expected to show panelSick.
            Find<ComboBox>("comboBoxSensorXH").SelectedIndex = 5;
            Find<CheckBox>("checkBoxBigAngle").Checked = true;
            // A control on a tab page that is not selected reports Visible false, so the panels'
            // tab is selected before they are checked.
            form.Controls.OfType<TabControl>().First().SelectedTab = (TabPage)Ancestors(Find<Panel>("panelSick")).First(c => c is TabPage);
            Assert.True(Find<Panel>("panelSick").Visible);
            Assert.True(Find<Panel>("panelBigAngle").Visible);
            Find<NumericUpDown>("numericUpDownFRONTGREEN").Value = 200;
            // The colour panel follows the numeric box at once: green 200, with red and blue at 0.
            Assert.Equal(System.Drawing.Color.FromArgb(0, 200, 0), Find<Panel>("panelFRONTCOLOR").BackColor);
        }

        /// <summary>
        /// Each row gives the model, the address and port typed, and the single message box
        /// expected. RODPLUS takes an IP and a port; LZR takes a COM port and a serial setting, and
        /// lower-case com3 and 7 data bits are refused.
        /// </summary>
        [Theory]
        [InlineData("RODPLUS", "", "2111", "输入非有效的IP地址，正确输入如：192.168.0.161")]
        [InlineData("RODPLUS", "127.0.0.1", "0", "输入非有效的端口号，正确输入如：2111")]
        [InlineData("LZR", "com3", "921600,N,8,1", "输入非有效的COM口，正确输入如：COM10")]
        [InlineData("LZR", "COM3", "921600,N,7,1", "输入非有效的串口配置字，正确输入如：921600,N,8,1")]
        public void LaserSaveRefusesAnInvalidAddress(string xh, string ipOrCom, string port, string message)
        {
            Open();
            Set("comboBoxFrontXh", xh);
            Set("textBoxFrontLaserIP", ipOrCom);
            Set("textBoxFrontLaserPort", port);
            Assert.Equal(new[] { message }, Click("buttonFrontLaserSave"));
            // A refused save must leave the stored front address at the file's COM4.
            Assert.Equal("COM4", new configDataIni(dir).getlaserinfo(LaserPosition.LASERFRONT).laserIpOrCom);
        }

        [Fact]
        public void TestButtonsPingTheAddressTyped()
        {
            // An empty address is no refusal here: Mono's Ping resolves "" to the local host.
            Open();
            Assert.Empty(Click("buttonDatabaseTest"));
            Set("textBoxServerIP", "256.1.1.1");
            Assert.Equal(new[] { "未找到该服务器" }, Click("buttonDatabaseTest"));
            Assert.Equal(new[] { "连接成功" }, Click("buttonLeftLaserTest"));
            Set("textBoxLeftLaserIP", "256.1.1.1");
            Assert.Equal(new[] { "连接失败" }, Click("buttonLeftLaserTest"));
        }

        [Fact]
        public void FujianAreaAsksForTheManagerPassword()
        {
            // Area 9 is written before the form opens, so the password prompt comes up while it is
            // being shown.
            INIIO.WritePrivateProfileString("measure", "area", "9", Path.Combine(dir, "appConfig.ini"));
            // The first prompt gets 1234. The next prompt receives 1234 as the last typed text and
            // is cancelled, and the refused form must not be left visible.
            Open(password => password == null ? "1234" : null);
            Assert.False(form.Visible);

            // Disposed here because the second Open overwrites the field, and Dispose only handles
            // the form that is left.
            form.Dispose();
            Open(password => "8888");
            Assert.True(form.Visible);
            Assert.Equal("福建", Text("comboBoxArea"));
        }

        /// <summary>
        /// Makes and shows the form from the temp folder; enter answers each FrmPwd prompt with
        /// the text to type (given the last typed text), or cancels it when it gives null.
        /// </summary>
        void Open(Func<string, string> enter = null)
        {
            form = new Link();
            // Set after the constructor, which took both from the executable's path, and before
            // Show, so the pages show the temporary file.
            INIIO.startpath = dir;
            typeof(Link).GetField("configini", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new configDataIni(dir));
            // The last text entered, null on the first prompt, so enter can answer a repeated
            // prompt differently.
            string typed = null;
            Dialogs.Answering(() => form.Show(), prompt =>
            {
                string text = enter == null ? null : enter(typed);
                if (text == null)
                {
                    prompt.Close();
                    return;
                }
                typed = text;
                // The box and the button are looked up by name among the prompt's direct controls
                // only.
                prompt.Controls["textBoxPassword"].Text = text;
                ((Button)prompt.Controls["buttonOK"]).PerformClick();
            });
        }

        /// <summary>
        /// Clicks the button on its page and returns the texts of the message boxes it showed.
        /// </summary>
        List<string> Click(string button)
        {
            Button control = Find<Button>(button);
            // The button's tab is selected first, because PerformClick acts only on a control that
            // can be selected, and a control on a hidden tab cannot.
            form.Controls.OfType<TabControl>().First().SelectedTab = (TabPage)Ancestors(control).First(c => c is TabPage);
            return Dialogs.Answering(control.PerformClick, null);
        }

        static IEnumerable<Control> Ancestors(Control control)
        {
            for (Control c = control.Parent; c != null; c = c.Parent)
                yield return c;
        }

        T Find<T>(string name) where T : Control
        {
            // Single makes the test fail on a name that is missing or repeated anywhere in the
            // form.
            return (T)form.Controls.Find(name, true).Single();
        }

        string Text(string name)
        {
            return Find<Control>(name).Text;
        }

        void Set(string name, string text)
        {
            Control control = Find<Control>(name);
            ComboBox combo = control as ComboBox;
            // A drop-down list takes no free text, so it is set by index; the assertion fails when
            // the text is not one of its items.
            if (combo != null && combo.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                combo.SelectedIndex = combo.Items.IndexOf(text);
                Assert.NotEqual(-1, combo.SelectedIndex);
            }
            else
                control.Text = text;
        }
    }
}
