/*
 * Turns a finished measurement record into result objects for `carinfinicontrol`. It also supplies
 * the list filters used to clean laser and wheelbase readings, sets up the form's panels and input
 * controls, and answers test-control commands sent over UDP. `init_udp` binds `mySocket` and sets
 * `RunningFlag` before starting `ReceiveHandle` on its own thread. That loop reads XML datagrams,
 * reads and drives the UI through `Invoke`, and replies through `answerClient`,
 * `ConvertXmlToString` and `sendMessageToClient` on the same socket. `Ref_Textbox_Text` and
 * `Ref_demarcatecontour` let worker threads update controls by posting to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rod4plus;
using System.Threading;
using ini;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.IO.Ports;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using System.IO;
using System.Linq;
using SYS_MODEL;
using System.Runtime.InteropServices;
using System.Management;
using configIni;
using daLeiInter;
using System.ComponentModel;
using zhInter;
using zalviTo;
using xinDunInter;
using shangRaoInter;
using weikeInter;
using gxlzInter;
using anhuiInter;
using ksbInter;
using yzxInter;
using bhInter;
using xlyInter;
using System.Drawing.Imaging;
namespace vehicleContour
{
    public partial class Form1 : Form
    {
        #region 变量
        /// <summary>
        /// Builds one `acTestResult` from the record and writes it. Each judgement field is coded
        /// "1" for pass and "0" for fail, and "2" when that item was not tested. In area 3 the
        /// kerb-mass result is written as a separate `acKerbMassTestResult`.
        /// </summary>
        private void saveAcResultToFile(recordModel recordmodel)
        {
            // Defaults to four copies of `YL5`, so indexes 0 to 3 are valid when no ';' is
            // present. When ';' is present, the split must give at least four parts.
            string[] kds = { recordmodel.YL5, recordmodel.YL5, recordmodel.YL5, recordmodel.YL5 };
            // Each run of the digits 1-9 is replaced by what `OutPutMatch` returns for it; the
            // digit 0 never matches.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"([1-9]+)");
            string temp = r.Replace(recordmodel.YL5, OutPutMatch);
            if (temp.Contains(";")) kds = temp.Split(';');
            // Puts a unit before each "或", so "50或2%" becomes "50mm或2%"; the fourth part is a mass
            // and gets "kg" instead.
            kds[0] = kds[0].Replace("或", "mm或");
            kds[1] = kds[1].Replace("或", "mm或");
            kds[2] = kds[2].Replace("或", "mm或");
            kds[3] = kds[3].Replace("或", "kg或");
            acTestResult data = new acTestResult();
            data.长标准 = kds[0];
            data.宽标准 = kds[0];
            data.高标准 = kds[0];
            data.一二轴轴距标准 = kds[2];
            data.二三轴轴距标准 = kds[2];
            data.三四轴轴距标准 = kds[2];
            data.四五轴轴距标准 = kds[2];
            data.整备质量标准 = kds[3];
            if (recordmodel.LWH)
            {
                data.长 = recordmodel.LENGTH;
                data.宽 = recordmodel.WIDTH;
                data.高 = recordmodel.HEIGHT;
                // Takes the text between '(' and '%', so "12(0.5%)" gives "0.5"; without '(' the
                // percentage is left empty.
                data.长百分比 = recordmodel.LENGTHWC.Contains("(") ? recordmodel.LENGTHWC.Split('%')[0].Split('(')[1] : "";
                data.宽百分比 = recordmodel.WIDTHWC.Contains("(") ? recordmodel.WIDTHWC.Split('%')[0].Split('(')[1] : "";
                data.高百分比 = recordmodel.HEIGHTWC.Contains("(") ? recordmodel.HEIGHTWC.Split('%')[0].Split('(')[1] : "";
                // Any verdict other than exactly "合格" is coded "0".
                data.长判定 = recordmodel.LENGTHPD == "合格" ? "1" : "0";
                data.宽判定 = recordmodel.WIDTHPD == "合格" ? "1" : "0";
                data.高判定 = recordmodel.HEIGHTPD == "合格" ? "1" : "0";
            }
            else
            {
                // Length, width and height were not measured, so values stay empty and every
                // judgement is "2".
                data.长 = "";
                data.宽 = "";
                data.高 = "";
                data.长百分比 = "";
                data.宽百分比 = "";
                data.高百分比 = "";
                data.长判定 = "2";
                data.宽判定 = "2";
                data.高判定 = "2";
            }
            if (recordmodel.ZJ)
            {
                // `YL4` holds ';'-separated groups; group 0 lists the wheelbases in axle order,
                // separated by '/'. For example, "3500/1300/0/0;..." gives 3500 for axles 1-2 and
                // 1300 for axles 2-3. Fewer than four '/' parts throw, and nothing in this method
                // catches it.
                data.一二轴轴距 = recordmodel.YL4.Split(';')[0].Split('/')[0];
                data.二三轴轴距 = recordmodel.YL4.Split(';')[0].Split('/')[1];
                data.三四轴轴距 = recordmodel.YL4.Split(';')[0].Split('/')[2];
                data.四五轴轴距 = recordmodel.YL4.Split(';')[0].Split('/')[3];
                data.一二轴轴距判定 = recordmodel.YL4.Split(';')[3].Split('/')[0] == "合格" ? "1" : "0";
                data.二三轴轴距判定 = recordmodel.YL4.Split(';')[3].Split('/')[0] == "合格" ? "1" : "0";
                data.三四轴轴距判定 = recordmodel.YL4.Split(';')[3].Split('/')[0] == "合格" ? "1" : "0";
                data.四五轴轴距判定 = recordmodel.YL4.Split(';')[3].Split('/')[0] == "合格" ? "1" : "0";
            }
            else
            {
                data.一二轴轴距 = "";
                data.二三轴轴距 = "";
                data.三四轴轴距 = "";
                data.四五轴轴距 = "";
                data.一二轴轴距判定 = "2";
                data.二三轴轴距判定 = "2";
                data.三四轴轴距判定 = "2";
                data.四五轴轴距判定 = "2";
            }
            // The kerb-mass handling depends on `backdata.Area`. Area 3 writes its own record,
            // areas 6 and 2 fill fields on `data`, and any other area leaves the mass fields of
            // `data` unset.
            if (recordmodel.ZBZL)
            {
                if (backdata.Area == 3)
                {
                    // A parse failure here is swallowed, so `writeAcTestResult` below still runs.
                    try
                    {
                        acKerbMassTestResult data1 = new acKerbMassTestResult();
                        data1.号牌 = recordmodel.CLHP;
                        data1.号牌种类 = recordmodel.HPZL;
                        data1.整备质量 = recordmodel.ZCZBZL;
                        // `GCZBZL` has the form "difference(percent);verdict", and ";" alone means
                        // no value. Tracing "50(2.5%);合格" gives difference "50", percentage "2.5%"
                        // and verdict "合格", which is passed on as text.
                        data1.整备质量判定 = recordmodel.GCZBZL.Split(';')[1];
                        data1.整备质量差值 = recordmodel.GCZBZL == ";" ? "" : recordmodel.GCZBZL.Split(';')[0].Split('(')[0];
                        data1.整备质量标准 = kds[3];
                        data1.整备质量百分比 = recordmodel.GCZBZL == ";" ? "" : recordmodel.GCZBZL.Split(';')[0].Split('(')[1].Split(')')[0];
                        data1.检验流水号 = recordmodel.CLID;
                        carinfinicontrol.writeAcKerbMassTestResult(data1);
                    }
                    catch
                    {

                    }
                }
                else if (backdata.Area == 6 || backdata.Area == 2)
                {
                    data.整备质量 = recordmodel.ZCZBZL;
                    // Only "不合格" maps to "0"; any other text, including an empty verdict, maps to
                    // "1". The percentage is cut at '%', so "50(2.5%)" gives "2.5".
                    data.整备质量判定结果 = recordmodel.GCZBZL.Split(';')[1] == "不合格" ? "0" : "1";
                    data.整备质量百分比 = recordmodel.GCZBZL == ";" ? "" : recordmodel.GCZBZL.Split(';')[0].Split('(')[1].Split('%')[0];
                }

            }
            else
            {
                data.整备质量 = "";
                data.整备质量判定结果 = "2";
                data.整备质量百分比 = "";
            }
            // Runs whatever the flags are, so a row is written even when nothing was measured.
            carinfinicontrol.writeAcTestResult(data);
        }
        /// <summary>
        /// Pads on the left with spaces up to width b; ("42", 5) gives "   42", and a string
        /// already b long or longer is returned unchanged.
        /// </summary>
        private string addLength(string a, int b)
        {
            while (a.Length < b)
            {
                a = " " + a;
            }
            return a;
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // Logs the exit and clears `widthStart`.
            textBox1.AppendText("退出实时测量\r\n");
            widthStart = false;
        }
        
        /// <summary>
        /// Posts `AppendText` to the UI thread with `BeginInvoke`, so any thread may call this; it
        /// returns before the text appears.
        /// </summary>
        public void Ref_Textbox_Text(System.Windows.Forms.TextBox control, string text)
        {
            this.BeginInvoke(new wt_textboxtext(this.ref_Control_Text), new object[] { control, text });
        }
        public void ref_Control_Text(System.Windows.Forms.TextBox control, string text)
        {
            control.AppendText(text);
        }
        /// <summary>
        /// Same posting for the demarcation image. Any exception from `BeginInvoke`, such as when
        /// the form has no window handle, is ignored.
        /// </summary>
        public void Ref_demarcatecontour(List<LaserPoint> databyte, int edgeX1, int edgeX2, int edgeY1, int edgeY2)
        {
            try
            {
                this.BeginInvoke(new wt_demarcateimage(ref_imagedataDemarcate), new object[] { databyte, edgeX1, edgeX2, edgeY1, edgeY2 });
            }
            catch { }
        }

        /// <summary>
        /// 滤波
        /// </summary>
        private List<bool> filter(List<bool> list, int filterWidth)
        {
            // Majority vote over the window from i-w to i+w-1: 2w samples, where w is
            // `filterWidth`; a tie counts as true. The first w outputs copy list[w] and the last w
            // copy list[Count-w-1], so the result is as long as the input. The list needs more
            // than w elements. For example, with w = 2 and a list of 6, only i = 2 and 3 are
            // voted, using j = 0..3 and 1..4.
            List<bool> result = new List<bool>();
            for (int i = 0; i < filterWidth; i++) result.Add(list[filterWidth]);
            for (int i = filterWidth; i < list.Count() - filterWidth; i++)
            {
                int total = 0;
                int n = 0;
                for (int j = i - filterWidth; j < i + filterWidth; j++)
                {
                    if (list[j]) total++;
                    else n++;
                }
                if (total >= n) result.Add(true);
                else result.Add(false);
            }
            for (int i = list.Count() - filterWidth; i < list.Count(); i++) result.Add(list[list.Count() - filterWidth - 1]);
            // The last element is always forced to false, whatever the vote gave.
            result[list.Count() - 1] = false;
            return result;
        }
        /// <summary>
        /// 丢弃数据
        /// </summary>
        private List<int> filterRemoveSb(List<int> list, double filterXs)
        {
            // Raises every value below the `filterXs` quantile up to that quantile and keeps the
            // order; the input list is not changed. For [5,1,9,3] with 0.5: sorted [1,3,5,9],
            // index 2 gives 5, result [5,5,9,5]. `filterXs` must keep count*filterXs below count,
            // and an empty list throws.
            List<int> temp = new List<int>();
            List<int> templist = new List<int>();
            temp.AddRange(list);
            templist.AddRange(list);
            templist.Sort();
            int count = templist.Count;
            int num = (int)(count * filterXs);
            int yuzhi = templist[num];
            for (int i = 0; i < temp.Count; i++)
            {
                if (temp[i] < yuzhi) temp[i] = yuzhi;
            }
            return temp;
        }
        private List<int> filterZjLength(List<int> list, int filterWidth)
        {
            // Keeps the first value, then keeps a value only when the last kept one exceeds it by
            // more than `filterWidth`. For [1000,950,800,790,500] with 100, the result is
            // [1000,800,500]. An empty list throws.
            List<int> result = new List<int>();
            result.Add(list[0]);
            for (int i = 1; i < list.Count(); i++)
            {
                if ((result.Last() - list[i]) > filterWidth) result.Add(list[i]);
            }
            return result;
        }
        private List<int> filter(List<int> list)
        {
            // Works in place on the caller's list and returns that same list. A value that differs
            // by more than 50 from both neighbours becomes their average, so [100,300,110] turns
            // into [100,105,110]. Replacements feed into the next comparison because the pass is
            // sequential.
            List<int> temp = list;
            for (int i = 1; i < temp.Count() - 1; i++)
            {
                if (Math.Abs(temp[i] - temp[i - 1]) > 50 &&
                    Math.Abs(temp[i] - temp[i + 1]) > 50)
                {
                    temp[i] = (temp[i - 1] + temp[i + 1]) / 2;
                }
            }
            return temp;
        }
        private List<int> filter_height(List<int> list)
        {
            // Same in-place spike pass as `filter`, then any value above 3000 takes its
            // predecessor's value. This cascades through a run of such values; the first element
            // is never checked.
            List<int> temp = list;
            for (int i = 1; i < temp.Count() - 1; i++)
            {
                if (Math.Abs(temp[i] - temp[i - 1]) > 50 &&
                    Math.Abs(temp[i] - temp[i + 1]) > 50)
                {
                    temp[i] = (temp[i - 1] + temp[i + 1]) / 2;
                }
            }
            for (int i = 1; i < temp.Count(); i++)
            {
                if (temp[i] > 3000)
                {
                    temp[i] = temp[i - 1];
                }
            }
            return temp;
        }
        private List<int> filter_getlittlehalf(List<int> list)
        {
            // Sorts the caller's list ascending in place and returns indexes 1 to Count/2-1, which
            // drops the minimum. For six values 1..6 the result is [2,3].
            List<int> temp = new List<int>();
            list.Sort();
            for (int i = 1; i < list.Count() / 2; i++)
            {
                temp.Add(list[i]);
            }
            return temp;
        }
        private List<int> filter_getbighalf(List<int> list)
        {
            // Sorts the caller's list descending in place, skips the largest, and keeps only
            // values above 1000 from the first half.
            List<int> temp = new List<int>();
            list.Sort();
            list.Reverse();
            for (int i = 1; i < list.Count() / 2; i++)
            {
                if (list[i] > 1000) temp.Add(list[i]);
            }
            return temp;
        }
        private List<int> filter_getlbbighalf(List<int> list)
        {
            // Same as `filter_getbighalf` but without the 1000 threshold.
            List<int> temp = new List<int>();
            list.Sort();
            list.Reverse();
            for (int i = 1; i < list.Count() / 2; i++)
            {
                temp.Add(list[i]);
            }
            return temp;
        }
        private int getMinValue(int[] data)
        {
            // Linear scan starting from data[0]; an empty array throws. `getMaxValue` works the
            // same way.
            int dataCount = data.Length;
            int minValue = data[0];
            for (int i = 0; i < dataCount; i++)
            {
                if (data[i] < minValue)
                {
                    minValue = data[i];
                }
            }
            return minValue;
        }
        private int getMaxValue(int[] data)
        {
            int dataCount = data.Length;
            int maxValue = data[0];
            for (int i = 0; i < dataCount; i++)
            {
                if (data[i] > maxValue)
                {
                    maxValue = data[i];
                }
            }
            return maxValue;
        }
        #endregion
        private void init_3Dpanel()
        {
            // `isManu` chooses which 3D view is embedded. `TopLevel` must be false before the form
            // can be added to the panel's controls; after `Show` the setup calls run in a fixed
            // order: vertices, indices, render, camera.
            if (stationinfdata.isManu)
            {
                basicformM = new view3DM();
                basicformM.FormBorderStyle = FormBorderStyle.None;
                basicformM.Dock = DockStyle.Fill;
                basicformM.TopLevel = false;
                this.panel3D.Controls.Add(basicformM);
                basicformM.Show();
                basicformM.VertexDecleration();
                basicformM.IndicesDeclaration();
                basicformM.Render();
                basicformM.SetUpCamera();
            }
            else
            {
                basicform = new view3D();
                basicform.FormBorderStyle = FormBorderStyle.None;
                basicform.Dock = DockStyle.Fill;
                basicform.TopLevel = false;
                this.panel3D.Controls.Add(basicform);
                basicform.Show();
                basicform.VertexDecleration();
                basicform.IndicesDeclaration();
                basicform.Render();
                basicform.SetUpCamera();
            }
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // Balloon tooltips for the toolbar buttons and the radar and weight status labels.
            ToolTip toolTip = new ToolTip();
            toolTip.InitialDelay = 200;
            toolTip.ReshowDelay = 300;
            toolTip.ShowAlways = true;
            toolTip.IsBalloon = true;
            toolTip.SetToolTip(this.buttonReportView, @"报表查询");
            toolTip.SetToolTip(this.buttonRadar, @"雷达标定");
            toolTip.SetToolTip(this.buttonWeight, @"轴重标定");
            toolTip.SetToolTip(this.buttonSystemSetting, @"系统设置");
            toolTip.SetToolTip(this.buttonCreateBackGround, "创建背景");
            toolTip.SetToolTip(this.buttonPrint, "打印报表");
            toolTip.SetToolTip(this.button3Dcontour, "3D轮廓图");
            toolTip.SetToolTip(this.buttonClearL, "轮重清零");
            toolTip.SetToolTip(this.labellh, @"左雷达点数");
            toolTip.SetToolTip(this.labelrh, @"右雷达点数");
            toolTip.SetToolTip(this.labelfh, @"前雷达点数");
            toolTip.SetToolTip(this.labeleftfrequency, @"左雷达频率");
            toolTip.SetToolTip(this.labelrightfrequency, @"右雷达频率");
            toolTip.SetToolTip(this.labelfrontfrequency, @"前雷达频率");
            toolTip.SetToolTip(this.labelweight, @"轮重实时数据");
            // In network mode the login handler is run directly on load.
            if (workModeInNet)
            {
                this.buttonLoginIn_Click(sender, e);
            }
        }

        private void init_widthInf()
        {
            // Without laser width testing the width method is forced to 0.
            if (!backdata.UseLzrTestWidth)
            {
                backdata.WIDTHTESTMETHOD = 0;
            }
            // Offsets of the left and right width references from half the configured width; WIDTH
            // 3000 and WIDTH2LEFT 1600 give 100.
            valueWidthleft2SmallThanWidth = backdata.WIDTH2LEFT - backdata.WIDTH/2;
            valueWidthright2SmallThanWidth = backdata.WIDTH2RIGHT - backdata.WIDTH / 2;
        }

        private void init_logininf()
        {
            if (backdata.GcTestStyle == 0)
                this.labelQYCHP.Text = "牵引车号牌";
            else
                this.labelQYCHP.Text = "牵引车整备质量";
            comboBoxCpys.SelectedIndex = 0;
            comboBoxHpzl.SelectedIndex = 0;
            // The kerb-mass and wheelbase boxes are ticked and enabled only when their setting is
            // "Y".
            this.checkBoxZBZL.Checked = backdata.Zz == "Y";
            this.checkBoxZBZL.Enabled = backdata.Zz == "Y";

            this.checkBoxZJ.Checked = backdata.Zj == "Y";
            this.checkBoxZJ.Enabled = backdata.Zj == "Y";

            this.checkBoxLB.Enabled = true;
            this.checkBoxLB.Checked = false;

            // Runs `init_inf` before the length-width-height box is enabled and ticked.
            this.init_inf();

            this.checkBoxLWH.Enabled = true;
            this.checkBoxLWH.Checked = true;
        }

        #region UDP通讯
        private void init_vehicleListinf()
        {
            // Reads at most 2048 characters of the INI value; entries are separated by ';' and
            // fields by ','. An entry with fewer than five fields is skipped. In
            // "P1,12000,2500,3800,1200" the fields are plate, length, width, height and bar
            // height. A non-numeric field makes `Int32.Parse` throw, which stops the loading.
            StringBuilder str = new StringBuilder();
            str.Length = 2048;
            INIIO.GetPrivateProfileString("vehicleListInf", "vehicleinf", "", str, 2048, Application.StartupPath + "\\configIniVehicleList.dll");
            string temp = str.ToString();
            string[] strlist = temp.Split(';');
            foreach (string data in strlist)
            {
                if (data.Split(',').Count() < 5) continue;
                vehiclelist data1 = new vehiclelist();
                data1.clhp = data.Split(',')[0];
                data1.length = Int32.Parse(data.Split(',')[1]);
                data1.width = Int32.Parse(data.Split(',')[2]);
                data1.height = Int32.Parse(data.Split(',')[3]);
                data1.lbheight = Int32.Parse(data.Split(',')[4]);
                vehiclelistinf.Add(data1);
            }
        }
        private void init_inf()
        {
            // In manufacturing mode the plate label becomes chassis number, and the plate and VIN
            // controls swap positions.
            if (stationinfdata.isManu)
            {
                this.labelCLHPNAME.Text = "底盘号";
                Point pointTemp0 = this.labelCLHPNAME.Location;
                Point pointTemp1 = this.comboBoxCLPH.Location;
                this.labelCLHPNAME.Location = this.labelVIN.Location;
                this.comboBoxCLPH.Location = this.textBoxVIN.Location;
                this.labelVIN.Location = pointTemp0;
                this.textBoxVIN.Location = pointTemp1;
                comboBoxJCLX.SelectedIndex = 1;
            }
            comboBoxCLPH.Text = stationinfdata.PlatePrefix;
            stationid = vcmlogin.getStationID();
            DataTable dt = null;
            dt = vcmlogin.getComBoBoxItemsInf("车辆类型");
            // Vehicle types are added as "ID_MC", only for rows whose Display is "Y";
            // `ReadLicenseString` builds the same form.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["Display"].ToString() == "Y")

                    comboBoxCLLX.Items.Add(dt.Rows[i]["ID"].ToString() + "_" + dt.Rows[i]["MC"].ToString());

            }
            comboBoxCLLX.Text = "H21_中型普通货车";
            comboBoxJCLX.SelectedIndex = 0;

        }
        private void init_udp()
        {
            // The socket is bound and the listener started only for a parsable IP and a port other
            // than -1. `RunningFlag` is set before the thread starts because the loop checks it
            // first. A new `Thread` is foreground by default, so it keeps the process running
            // until `RunningFlag` is cleared.
            udpinf = configdataini.getUdpInfConfigIni();
            udpip = getValidIP(udpinf.Udpip);
            udpport = udpinf.Udpport;
            if (udpip != null && udpport != -1)
            {
                ipLocalPoint = new IPEndPoint(udpip, udpport);
                mySocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                mySocket.Bind(ipLocalPoint);
                RunningFlag = true;
                Thread receiveThread = new Thread(new ThreadStart(ReceiveHandle));
                receiveThread.Start();
            }

        }
        /// <summary>
        /// 获取当前监听IP
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private IPAddress getValidIP(string ip)
        {
            // A failed parse is thrown and caught here only to log it; the caller receives null.
            IPAddress result = null;
            try
            {
                if (!IPAddress.TryParse(ip, out result))
                {
                    throw new ArgumentException("IP无效，不能启动UDP");
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("无效的IP：" + e.ToString());
                textBox1.AppendText("无效的IP：" + e.ToString() + "\n");

                return null;
            }
            return result;
        }
        private void UpdateMsgTextBox(string msg)
        {
            this.textBox1.AppendText(msg + "\n");
        }


        public string ReadACKname(string xmlstring)
        {
            // `DataSet.ReadXml` infers tables from the message. Table 1 row 0 must carry the
            // "Name" column; otherwise an exception goes to the caller. `XmlResolver` is set to
            // null so external resources are not resolved.
            DataSet ds = new DataSet();
            System.IO.StringReader read = new System.IO.StringReader(xmlstring);
            XmlTextReader xmlreader = new XmlTextReader(read);
            xmlreader.XmlResolver = null;
            ds.ReadXml(xmlreader);
            DataTable dt = ds.Tables[1];
            return dt.Rows[0]["Name"].ToString();
        }
        private void ReceiveHandle()
        {
            // Polls `Available` every 200 ms instead of blocking in `Receive`, so a cleared
            // `RunningFlag` ends the loop. The bound socket is wrapped in a `UdpClient` for
            // `Receive`.
            MyInvoke mm = new MyInvoke(UpdateMsgTextBox);
            UdpClient client = new UdpClient { Client = mySocket };
            IPEndPoint ipep = null;
            while (RunningFlag)
            {
                if (mySocket == null || mySocket.Available < 1)
                {
                    Thread.Sleep(200);
                    continue;
                }
                byte[] buffer = client.Receive(ref ipep);
                // Decoded with the system default encoding, while replies are sent as UTF-8.
                string str = System.Text.Encoding.Default.GetString(buffer, 0, buffer.Length);
                textBox1.BeginInvoke(mm, ipep.ToString() + ":" + str);
                // Only datagrams whose trimmed text ends with "/Message>" are parsed; anything
                // else is just shown in `textBox1`.
                bool endwith = str.Trim().EndsWith(@"/Message>");
                if (endwith)
                {
                    INIIO.saveLogInf(str);
                    try
                    {
                    // Any exception while parsing or replying is logged, and the loop goes on to
                    // the next datagram.
                    switch (ReadACKname(str))
                    {
                        case "StartTest"://如果是开始测试
                            // This is a worker thread, so the start button's caption is read
                            // through `Invoke`; the caption stands for the idle or running state.
                            if ((string)this.Invoke(new Func<string>(() => this.shapeButtonStart.Text)) == "开始")
                            {
                                string License; string LicenseType; string cllx;
                                this.ReadLicenseString(str, out License, out LicenseType, out cllx);//得到车牌号码和号牌种类
                                setControlText(this.comboBoxCLPH, License);
                                setControlText(this.comboBoxCLLX, cllx);
                                setControlText(this.comboBoxHpzl, LicenseType);
                                // `Invoke` waits until the button handler has finished, so the "1"
                                // reply is sent only after the test has started.
                                this.Invoke(new Action(() => button8_Click_1(new object(), new EventArgs())));
                                answerClient(ipep, "StartTest", "1", "");
                            }
                            else
                            {
                                answerClient(ipep, "StartTest", "-1", "系统正在检测中");
                            }
                            break;
                        case "StopTest":
                            if ((string)this.Invoke(new Func<string>(() => this.shapeButtonStart.Text)) == "停止")
                            {
                                this.Invoke(new Action(() => button8_Click_1(new object(), new EventArgs())));
                                answerClient(ipep, "StopTest", "1", "");
                            }
                            else
                            {
                                answerClient(ipep, "StopTest", "-1", "系统已停止");
                            }
                            break;
                        // These commands are recognised but get no reply.
                        case "ReadTestStatus":
                            break;
                        case "ReadTestResult":
                            break;
                        case "CreateBackGround":
                            break;
                        case "ReadCapturePicture":
                            break;
                        // Unknown command names get a "-1" reply named "answerMsg".
                        default:
                            answerClient(ipep, "answerMsg", "-1", "未找到该命令");
                            break;
                    }
                    }
                    catch (Exception ex)
                    {
                        INIIO.saveLogInf(ex.Message);
                    }
                }
            }
        }
        public void ReadLicenseString(string xmlstring, out string license, out string licenseType, out string cllx)
        {
            // Reads table 2 row 0 of the inferred `DataSet`. The vehicle type ID is looked up and
            // returned as "ID_name" so it matches the `comboBoxCLLX` items.
            DataSet ds = new DataSet();
            System.IO.StringReader read = new System.IO.StringReader(xmlstring);
            XmlTextReader xmlreader = new XmlTextReader(read);
            xmlreader.XmlResolver = null;
            ds.ReadXml(xmlreader);
            DataTable dt = ds.Tables[2];
            license = dt.Rows[0]["License"].ToString();
            licenseType = dt.Rows[0]["LicenseType"].ToString();
            cllx = dt.Rows[0]["VehicleType"].ToString();
            string temp = vcmlogin.getNameByID(cllx, "车辆类型", "ID");
            cllx = cllx + "_" + temp;
        }
        public void ReadTestControl(string xmlstring, out string outlookID)
        {
            // Reads "OutlookID" from table 0 row 0.
            DataSet ds = new DataSet();
            System.IO.StringReader read = new System.IO.StringReader(xmlstring);
            XmlTextReader xmlreader = new XmlTextReader(read);
            xmlreader.XmlResolver = null;
            ds.ReadXml(xmlreader);
            DataTable dt = ds.Tables[0];
            outlookID = dt.Rows[0]["OutlookID"].ToString();
        }
        /// <summary>
        /// 应答请求
        /// </summary>
        public bool answerClient(IPEndPoint deviceid, string respondname, string result, string errormessage)
        {

            // Builds <Message Device=""><Respond
            // Name=…><Row><Result/><ErrorMessage/></Row></Respond></Message> and sends it. The
            // method always returns true; send errors are not caught here.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlElem = xmlDoc.CreateElement("", "Message", "");
            xmlElem.SetAttribute("Device", "");
            xmlDoc.AppendChild(xmlElem);
            XmlNode rootNode = xmlDoc.SelectSingleNode("Message");     //根节点

            XmlElement childNode1 = xmlDoc.CreateElement("Respond");
            childNode1.SetAttribute("Name", respondname);

            XmlElement childNode2 = xmlDoc.CreateElement("Row");
            XmlElement subchildNode1 = xmlDoc.CreateElement("Result");
            subchildNode1.InnerText = result;
            XmlElement subchildNode2 = xmlDoc.CreateElement("ErrorMessage");
            subchildNode2.InnerText = errormessage;
            childNode2.AppendChild(subchildNode1);
            childNode2.AppendChild(subchildNode2);

            childNode1.AppendChild(childNode2);
            rootNode.AppendChild(childNode1);
            this.sendMessageToClient(deviceid, ConvertXmlToString(xmlDoc));
            return true;
        }
        private static string ConvertXmlToString(XmlDocument xmlDoc)
        {
            // With a null encoding, `XmlTextWriter` writes UTF-8 and leaves the encoding attribute
            // out, which matches the UTF-8 reader below. The stream is rewound because saving
            // leaves it at the end.
            MemoryStream stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(stream, null);
            //写入Xml
            writer.Formatting = System.Xml.Formatting.Indented;
            xmlDoc.Save(writer);

            StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);
            stream.Position = 0;
            string xmlString = sr.ReadToEnd();
            sr.Close();
            stream.Close();
            INIIO.saveLogInf(xmlString);
            return xmlString;
        }
        private void sendMessageToClient(IPEndPoint deviceid, string msgSend)
        {
            // Sends from the bound listening socket, so the reply comes from the port the command
            // was sent to.
            Byte[] sendBytes = System.Text.Encoding.UTF8.GetBytes(msgSend);
            this.mySocket.SendTo(sendBytes, sendBytes.Length, System.Net.Sockets.SocketFlags.None, deviceid);
        }
        /// <summary>
        /// 根据车号查找用户输入信息，若待检车辆中存在则直接填入到输入框中
        /// </summary>
        private void searchInfByPlate(string plate)
        {
            // A `CLID` of "-2" means the plate is not in the waiting list, and then no control is
            // changed.
            carWaitModel data = vcmlogin.getCarInfatWaitList(plate);
            if (data.CLID != "-2")
            {
                this.comboBoxCLPH.Text = data.CLHP;
                this.comboBoxCLLX.Text = data.CLLX;
                this.textBoxCZ.Text = data.CZ;
                this.textBoxWIDTH.Text = data.WIDTHBZ;
                this.textBoxLENGTH.Text = data.LENGTHBZ;
                this.textBoxHEIGHT.Text = data.HEIGHTBZ;
                this.textBoxVIN.Text = data.VIN;
                this.comboBoxHpzl.Text = data.Hpzl;
                this.textBoxPpxh.Text = data.Ppxh;
                this.textBoxFdjh.Text = data.Fdjhm;
                // Counts the non-empty entries among the first five '/'-separated wheelbases, and
                // the count becomes the axle selection index; "3500/1300//" gives 2.
                string[] zjs = data.YL3.Split('/');//轴距
                int test1 = 0;

                for (int i = 0; i < Math.Min(5, zjs.Length); i++)
                {
                    if (zjs[i] != "")
                    {
                        test1++;
                    }
                }


                this.comboBoxZS.SelectedIndex = test1;
                // When `YL3` has fewer than five parts the exception is swallowed, and the text
                // boxes filled before it keep their values.
                try
                {

                    this.textBoxZJ1.Text = data.YL3.Split('/')[0];
                    this.textBoxZJ2.Text = data.YL3.Split('/')[1];
                    this.textBoxZJ3.Text = data.YL3.Split('/')[2];
                    this.textBoxZJ4.Text = data.YL3.Split('/')[3];
                    this.textBoxZJ5.Text = data.YL3.Split('/')[4];
                }
                catch
                {

                }
                this.textBoxZBZL.Text = data.YL4;
            }
        }
        private void init_lwhPanel()
        {
            // The vehicle type text must contain '_', or index 1 throws.
            string cllxname = comboBoxCLLX.Text.Split('_')[1];
            cllxModel cllxsq = vcmlogin.getCllxContentByName(cllxname);
            //消除9.5·2012·更改车辆类型后名之前数据!!!
            this.textBoxWIDTH.Text = "";
            this.textBoxLENGTH.Text = "";
            this.textBoxHEIGHT.Text = "";
            this.textBoxZJ1.Text = "";
            this.textBoxZJ2.Text = "";
            this.textBoxZJ3.Text = "";
            this.textBoxZJ4.Text = "";
            this.textBoxZJ5.Text = "";
            this.textBoxZJTOTAL.Text = "";
            this.textBoxQYCPH.Text = "";

            this.comboBoxZS.SelectedIndex = 1;
            this.comboBoxZS.Enabled = true;



            //车辆类型更改后清除

            Msg(labelLB, panelLB, "-", System.Drawing.Color.Lime);
            Msg(labelhx, panelhx, "-", System.Drawing.Color.Lime);
            Msg(labelZJ, panelZJ, "-", System.Drawing.Color.Lime);
            Msg(labelLength, panelLength, "-", System.Drawing.Color.Lime);
            Msg(labelVehicleWidth, panelVehicleWidth, "-", System.Drawing.Color.Lime);
            Msg(labelVehicleHeight, panelVehicleHeight, "-", System.Drawing.Color.Lime);
            Msg(labelRM, panelRM, "-", System.Drawing.Color.Lime);
            Msg(labelTotalZj, panelTotalZj, "-", System.Drawing.Color.Lime);
            Msg(labelLengthbz, panelLengthbz, "-", System.Drawing.Color.Lime);
            Msg(labelWidthbz, panelLengthbz, "-", System.Drawing.Color.Lime);//缺少
            Msg(labelHeightbz, panelHeightbz, "-", System.Drawing.Color.Lime);//缺少
            Msg(labelRMbz, panelRMbz, "-", System.Drawing.Color.Lime);
            Msg(labelTotalZjbz, panelTotalZjbz, "-", System.Drawing.Color.Lime);
            Msg(labelLenthpd, panelLenthpd, "-", System.Drawing.Color.Lime);
            Msg(labelWidthpd, panelWidthpd, "-", System.Drawing.Color.Lime);
            Msg(labelHeightpd, panelHeightpd, "-", System.Drawing.Color.Lime);
            Msg(labelTotalZjpd, panelTotalZjpd, "-", System.Drawing.Color.Lime);
            Msg(labelRMpd, panelRMpd, "-", System.Drawing.Color.Lime);

        }


    }
    #endregion
}
