/*
 * Prints rendered report pages, sends calibration-item labels to whichever LED display controller
 * is connected, and polls for vehicle registration records left under C:\jcdatatxt. CreateStream
 * collects one file-backed stream per rendered page in m_streams. Print then walks those streams
 * through PrintPage, which draws one page per call and advances the shared m_currentPageIndex.
 * timer2_Tick_1 is the main path: while isReadingFile is set, it looks for the file that matches
 * carinfmode 3 or 4 and builds a carWaitModel from the record. It then validates the record,
 * publishes it to carOnFile and the form's controls, and can start the test at once. A refused
 * record clears isReadingFile and shows a message box, so this handler does no more polling while
 * the flag stays false.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using System.IO;
using System.Media;
using daLeiInter;
using zhInter;
using zalviTo;
using xinDunInter;
using shangRaoInter;
using weikeInter;
using System.Drawing;
using System.Drawing.Imaging;
using gxlzInter;
using anhuiInter;
using ksbInter;
using yzxInter;
using LedControl;
using bhInter;
using System.Drawing.Printing;
using SYS_MODEL;
using configIni;
using ini;
using System.Threading;
using VCM100login;
using System.Runtime.InteropServices;
using System.Management;
using xlyInter;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        #region 二维码打印的变量

        /// <summary>
        /// Opens the file name.fileNameExtension for one rendered page, creating or overwriting it,
        /// and appends the open stream to m_streams so Print and PrintPage can read the pages back
        /// later.
        /// </summary>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream stream = new FileStream(name + "." + fileNameExtension, FileMode.Create);
            // Pages are kept in creation order, and PrintPage prints m_streams[0] first.
            m_streams.Add(stream);
            return stream;
        }
        /// <summary>
        /// Like printReport's Print(respondname, respondID), but it shows a message box instead of
        /// sending a reply.
        /// </summary>
        private void Print()
        {
            // Resets the page cursor first so every run starts at the first stream. When no
            // streams have been rendered, nothing is printed and no message appears.
            m_currentPageIndex = 0;
            if (m_streams == null || m_streams.Count == 0) return;
            PrintDocument printDoc = new PrintDocument();
            // The target printer comes from printerinfdata. IsValid is false when no installed
            // printer has that name, and then only the message box is shown.
            printDoc.PrinterSettings.PrinterName = printerinfdata.PrinterName;
            if (!printDoc.PrinterSettings.IsValid)
            {
                MessageBox.Show("Can't find printer");
            }
            else
            {
                // Print raises PrintPage once per page until a handler leaves HasMorePages false.
                // The handler is attached to a new PrintDocument on each call.
                printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
                printDoc.Print();
            }
        }
        /// <summary>
        /// Draws the page held at m_currentPageIndex and advances the index, so the n-th call
        /// prints m_streams[n-1]. Example: with three streams, calls one and two set HasMorePages
        /// true, and the third sets it false, which ends the job.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Writing the stream left its position at the end, so it is rewound before the
            // Metafile reads it.
            m_streams[m_currentPageIndex].Position = 0;
            Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);
            // Portrait is forced for every page, and the image is stretched to PageBounds, the
            // whole sheet, not to the margin bounds.
            ev.PageSettings.Landscape = false;
            ev.Graphics.DrawImage(pageImage, ev.PageBounds);
            // The page's stream is closed once it is drawn; each later page uses its own stream.
            m_streams[m_currentPageIndex].Close();
            m_currentPageIndex++;
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }
        #endregion
        /// <summary>
        /// Sends the chosen calibration item's label to the LED display. Only the first non-null
        /// controller, in the order ledcontrol, ledOfTongji, ledoffst, ledyw, receives it. Index 0
        /// sends the left-axle label and index 1 the right-axle label. Any other index, including
        /// -1 after the selection is cleared, sends nothing. The handler first blocks the UI thread
        /// for 200 ms.
        /// </summary>
        private void comboBoxDemarcateItems_SelectedIndexChanged(object sender, EventArgs e)//重定义标定项
        {
            Thread.Sleep(200);
            if (ledcontrol != null)
            {
                switch (comboBoxDemarcateItems.SelectedIndex)
                {
                    case 0:
                        ledcontrol.led_display("左轴重　　　　　", (byte)0, (byte)0, (byte)32, (byte)32, 0, 0, 0, 0, 1, 4, 10);//向显示屏发送一个显示请求
                        break;
                    case 1:
                        ledcontrol.led_display("右轴重　　　　　", (byte)0, (byte)0, (byte)32, (byte)32, 0, 0, 0, 0, 1, 4, 10);//向显示屏发送一个显示请求
                        break;
                }
            }
            else if (ledOfTongji != null)
            {
                switch (comboBoxDemarcateItems.SelectedIndex)
                {
                    case 0:
                        // The other three controllers take the text plus one extra argument, and
                        // the same extra value is used for both items.
                        ledOfTongji.writeLed("左轴重　　　　　", (byte)2);//向显示屏发送一个显示请求
                        break;
                    case 1:
                        ledOfTongji.writeLed("右轴重　　　　　", (byte)2);//向显示屏发送一个显示请求
                        break;
                }
            }
            else if (ledoffst != null)
            {
                switch (comboBoxDemarcateItems.SelectedIndex)
                {
                    case 0:
                        ledoffst.writeLed("左轴重      ", "");//向显示屏发送一个显示请求
                        break;
                    case 1:
                        ledoffst.writeLed("右轴重      ", "");//向显示屏发送一个显示请求
                        break;
                }
            }
            else if (ledyw != null)
            {
                switch (comboBoxDemarcateItems.SelectedIndex)
                {
                    case 0:
                        ledyw.writeLed("左轴重      ", 1);//向显示屏发送一个显示请求
                        break;
                    case 1:
                        ledyw.writeLed("右轴重      ", 1);//向显示屏发送一个显示请求
                        break;
                }
            }
        }

        /// <summary>
        /// An empty saveedLsh or the value "-2" means there is no report and only the message box
        /// is shown. Any other value is passed to autoPrint.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (saveedLsh != "" && saveedLsh != "-2") autoPrint(saveedLsh); else MessageBox.Show("没有可打印的报告");
        }
        /// <summary>
        /// Timer poll that turns a registration file into the vehicle waiting to be tested.
        /// carinfmode 3 waits for carinfo.ini and reads it through getCarInfo, whose fields hold
        /// codes and Y flags. carinfmode 4 waits for TestCmd.flag and reads through getAcCarInfo,
        /// whose fields hold names and 是 values. Other modes do nothing. Both paths fill a
        /// carWaitModel the same way, validate it, publish it to carOnFile and the form, and set
        /// isCarInfFromfileOK to say whether a record is loaded.
        /// </summary>
        private void timer2_Tick_1(object sender, EventArgs e)
        {
            try
            {
                // isReadingFile gates the whole poll. Each refusal and the auto-start below clear
                // it, so later ticks skip reading until it is set again.
                if (isReadingFile)
                    if (carinfmode == 3)
                    {
                        if (File.Exists(@"C:\jcdatatxt\carinfo.ini"))
                        {
                            // panel30 flips between SpringGreen and transparent on every polling
                            // tick, whether or not the file is found, so the panel blinks while
                            // polling runs.
                            if (panel30.BackColor == Color.SpringGreen) panel30.BackColor = Color.Transparent; else panel30.BackColor = Color.SpringGreen;

                            // The record is read only after the file has been seen on several
                            // ticks. fileexist goes 0→1 and then 1→2, each time with an early
                            // return. At 2 it is reset to 0 and processing goes on, so starting
                            // from 0 the third tick that finds the file does the work. The counter
                            // is not reset on ticks where the file is missing.
                            if (fileexist < 2)
                            {
                                fileexist++;
                                return;
                            }
                            else
                            {
                                fileexist = 0;
                            }
                            // carinfoini is a shared field; it is overwritten here and read field
                            // by field below. The car list combo is emptied whenever a file record
                            // is processed.
                            carinfoini = carinfinicontrol.getCarInfo();
                            comboBoxCarList.Items.Clear();

                            //加入车辆参检队列
                            bool LWHbool = false;//判断是否外廓标志位
                            // When a dimension arrives as "first|second", the second value is kept
                            // in these strings and may later fill the GB1589 text boxes.
                            string ChangeHouString = "", kuanHouString = "", gaoHouString = "";//若是过跨车，给长度、宽度和高度赋值，分别存长度和宽度的第二组数据
                            int numOfZhou = 1;
                            // isCarInfOk becomes true only when all three dimensions carry a
                            // second value. It then chooses between filling the GB1589 boxes
                            // directly and calling init_gb1589xz.
                            bool isCarInfOk = false;
                            // Every received record is logged by plate before validation, so
                            // refused records appear in the log too.
                            ini.INIIO.saveLogInf("接收到车辆注册信息" + carinfoini.Plate);
                            carWaitModel w = new carWaitModel();
                            w.STATIONID = stationid;
                            // The vehicle type code is looked up for its display name. CLLX is
                            // built as code_name, and the part after the underscore is what
                            // labelCllx shows.
                            string name = vcmlogin.getNameByID(carinfoini.VehicleType, "车辆类型", "ID");
                            cllxModel leixing = vcmlogin.getCllxContentByName(name);

                            w.CLLX = carinfoini.VehicleType + "_" + name;
                            w.CLID = carinfoini.OutlookID;
                            w.CLHP = carinfoini.Plate;
                            w.Hpzl = carinfoini.Hpzl;
                            // Turns the two-digit plate type code into its label with the code in
                            // brackets; for example "02" becomes 小型汽车(02). A code that is not
                            // listed is kept as it came.
                            switch (carinfoini.Hpzl)
                            {
                                #region
                                case "01":
                                    w.Hpzl = "大型汽车(01)";
                                    break;
                                case "02":
                                    w.Hpzl = "小型汽车(02)";
                                    break;
                                case "03":
                                    w.Hpzl = "使馆汽车(03)";
                                    break;
                                case "04":
                                    w.Hpzl = "领馆汽车(04)";
                                    break;
                                case "05":
                                    w.Hpzl = "境外汽车(05)";
                                    break;
                                case "06":
                                    w.Hpzl = "外籍汽车(06)";
                                    break;
                                case "07":
                                    w.Hpzl = "两三轮摩托车(07)";
                                    break;
                                case "08":
                                    w.Hpzl = "轻便摩托车(08)";
                                    break;
                                case "09":
                                    w.Hpzl = "使馆摩托车(09)";
                                    break;
                                case "10":
                                    w.Hpzl = "领馆摩托车(10)";
                                    break;
                                case "11":
                                    w.Hpzl = "境外摩托车(11)";
                                    break;
                                case "12":
                                    w.Hpzl = "外籍摩托车(12)";
                                    break;
                                case "13":
                                    w.Hpzl = "低速车(13)";
                                    break;
                                case "14":
                                    w.Hpzl = "拖拉机(14)";
                                    break;
                                case "15":
                                    w.Hpzl = "挂车(15)";
                                    break;
                                case "16":
                                    w.Hpzl = "教练汽车(16)";
                                    break;
                                case "17":
                                    w.Hpzl = "教练摩托车(17)";
                                    break;
                                case "18":
                                    w.Hpzl = "试验汽车(18)";
                                    break;
                                case "19":
                                    w.Hpzl = "试验摩托车(19)";
                                    break;
                                case "20":
                                    w.Hpzl = "临时入境汽车(20)";
                                    break;
                                case "21":
                                    w.Hpzl = "临时入境摩托车(21)";
                                    break;
                                case "22":
                                    w.Hpzl = "临时行驶车(22)";
                                    break;
                                case "23":
                                    w.Hpzl = "警用汽车(23)";
                                    break;
                                case "24":
                                    w.Hpzl = "警用摩托(24)";
                                    break;
                                case "25":
                                    w.Hpzl = "原农机号牌(25)";
                                    break;
                                case "51":
                                    w.Hpzl = "大型新能源汽车(51)";
                                    break;
                                case "52":
                                    w.Hpzl = "小型新能源汽车(52)";
                                    break;
                                #endregion
                                default:
                                    w.Hpzl = carinfoini.Hpzl;
                                    break;
                            }
                            w.Fdjhm = carinfoini.Fdjhm;
                            w.Ppxh = carinfoini.Ppxh;
                            w.Jccs = carinfoini.Jccs;
                            // A record with an empty OutlookID is refused before anything else is
                            // checked.
                            if (w.CLID == "")
                            {
                                isReadingFile = false;
                                MessageBox.Show("检测到外观检测号为空，该车不能参检");
                                writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "外观检测号为空，该车不能参检");
                                return;
                            }
                            w.YL7 = "";
                            // CLLX values starting with B or G get tractor handling. With
                            // GcTestStyle 0, the tractor plate is appended to CLHP as (plate牵),
                            // and the tractor must already have a detection record or the vehicle
                            // is refused. With any other style, CLHP is left as it is and the
                            // tractor plate goes into YL7.
                            if (w.CLLX.StartsWith("B") || w.CLLX.StartsWith("G"))
                            {
                                if (backdata.GcTestStyle == 0)
                                {
                                    w.CLHP = w.CLHP + "(" + carinfoini.TractorPlate + "牵)";
                                    recordModel rm = vcmlogin.getCarInfatDetectList(carinfoini.TractorPlate);
                                    // A CLID of "-2" in the returned record is the not-found
                                    // result. The rejection reports the plate with the tractor
                                    // suffix already added.
                                    if (rm.CLID == "-2")
                                    {
                                        isReadingFile = false;
                                        MessageBox.Show("未找到所用牵引车检测数据，该车不能参检");
                                        writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "未找到所用牵引车检测数据，该车不能参检");
                                        return;
                                    }
                                }
                                else w.YL7 = carinfoini.TractorPlate;
                            }
                            else w.CLHP = w.CLHP;
                            w.VIN = carinfoini.Vin;
                            w.CPYS = vcmlogin.getNameByID(carinfoini.PlateColor, "车牌颜色", "ID");
                            w.CZ = carinfoini.Owner;
                            // Flags count as set only for the value "Y". LB and ZJ are honoured
                            // only when LWH is on; without it both are forced false whatever the
                            // file says. ZBZL follows MassIsTest on its own.
                            w.LWH = carinfoini.LwhIsTest == "Y";
                            if (w.LWH)
                            {
                                w.LB = carinfoini.HeaderIsTest == "Y";
                                w.ZJ = carinfoini.ZjIsTest == "Y";
                            }
                            else
                            {
                                w.LB = false;
                                w.ZJ = false;
                            }
                            w.ZBZL = carinfoini.MassIsTest == "Y";
                            int zsa = 0;
                            // An empty TotalMass gives 1000. A non-numeric one throws here,
                            // outside the inner try, so the outer catch only clears
                            // isCarInfFromfileOK and shows no message.
                            if (carinfoini.TotalMass != "")
                                zsa = int.Parse(carinfoini.TotalMass);
                            else
                                zsa = 1000;
                            int szzspeed = 0;
                            try
                            {
                                #region//数据验证及初始赋值
                                // At least one of LWH, LB, ZJ and ZBZL must be set. Since LB and
                                // ZJ follow LWH, this comes down to LWH or ZBZL.
                                if (!w.LWH && !w.LB && !w.ZJ && !w.ZBZL)
                                {
                                    isReadingFile = false;
                                    MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                    writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "没有选择任意一项检测项，该车不能参检");
                                    return;
                                }
                                string ChangString = "", kuanString = "", gaoString = "";
                                if (w.LWH)
                                {
                                    #region
                                    // Each dimension may hold two values separated by '|'.
                                    // Example: Length "12000|11980" gives ChangString "12000" and
                                    // ChangeHouString "11980", while "12000" alone leaves the
                                    // second value empty. Anything after a second '|' is ignored.
                                    if (carinfoini.Length.Contains("|"))
                                    {
                                        ChangString = carinfoini.Length.Split(new char[] { '|' })[0];
                                        ChangeHouString = carinfoini.Length.Split(new char[] { '|' })[1];
                                    }
                                    else
                                    {
                                        ChangString = carinfoini.Length;
                                        ChangeHouString = "";
                                    }
                                    if (carinfoini.Width.Contains("|"))
                                    {
                                        kuanString = carinfoini.Width.Split(new char[] { '|' })[0];
                                        kuanHouString = carinfoini.Width.Split(new char[] { '|' })[1];
                                    }
                                    else
                                    {
                                        kuanString = carinfoini.Width;
                                        kuanHouString = "";
                                    }
                                    if (carinfoini.Height.Contains("|"))
                                    {
                                        gaoString = carinfoini.Height.Split(new char[] { '|' })[0];
                                        gaoHouString = carinfoini.Height.Split(new char[] { '|' })[1];
                                    }
                                    else
                                    {
                                        gaoString = carinfoini.Height;
                                        gaoHouString = "";
                                    }
                                    // An empty dimension is allowed and stored as "". A non-empty
                                    // one must parse as an int, or the outer catch refuses the
                                    // record with the format message, and it must not be 0.
                                    if (ChangString != "")
                                    {
                                        int zsb = int.Parse(ChangString);
                                        if (zsb == 0)
                                        {
                                            isReadingFile = false;
                                            MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                            writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中长度为0，该车不能参检");
                                            return;
                                        }
                                        w.LENGTHBZ = ChangString;
                                        // The length also sets checkBoxBlackCar: 5500 checks it
                                        // and 5501 clears it. An empty length leaves the box as it
                                        // was.
                                        if (zsb <= 5500)
                                        {
                                            checkBoxBlackCar.Checked = true;
                                        }
                                        else checkBoxBlackCar.Checked = false;
                                    }
                                    else w.LENGTHBZ = "";
                                    if (kuanString != "")
                                    {
                                        int zsb = int.Parse(kuanString);
                                        if (zsb == 0)
                                        {
                                            isReadingFile = false;
                                            MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                            writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中宽度为0，该车不能参检");
                                            return;
                                        }
                                        w.WIDTHBZ = kuanString;
                                    }
                                    else w.WIDTHBZ = "";
                                    if (gaoString != "")
                                    {
                                        int zsb = int.Parse(gaoString);
                                        if (zsb == 0)
                                        {
                                            isReadingFile = false;
                                            MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                            writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中高度为0，该车不能参检");
                                            return;
                                        }
                                        w.HEIGHTBZ = gaoString;
                                    }
                                    else w.HEIGHTBZ = "";
                                    // Example: "12000|11980", "2550|2540" and "3800" leave
                                    // gaoHouString empty, so isCarInfOk is false and init_gb1589xz
                                    // is called later.
                                    if (ChangeHouString == "" || kuanHouString == "" || gaoHouString == "") isCarInfOk = false;
                                    else isCarInfOk = true;
                                    #endregion
                                    // With LB on, HeaderHeight is required. An empty value or 0
                                    // refuses the vehicle, and a non-number goes to the
                                    // format-error catch.
                                    if (w.LB)
                                    {
                                        if (carinfoini.HeaderHeight == "")//栏板高
                                        {
                                            isReadingFile = false;
                                            MessageBox.Show("检测到车辆信息中栏板高度为空，该车不能参检");
                                            writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中栏板高度为空，该车不能参检");
                                            return;
                                        }
                                        int zsb = int.Parse(carinfoini.HeaderHeight);
                                        if (zsb == 0)
                                        {
                                            isReadingFile = false;
                                            MessageBox.Show("检测到车辆信息中栏板高度为0，该车不能参检");
                                            writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中栏板高度为0，该车不能参检");
                                            return;
                                        }
                                        w.LBBZ = carinfoini.HeaderHeight;
                                    }
                                    else
                                        w.LBBZ = "";
                                    // YL3 joins Zj1 to Zj4, each followed by a slash. numOfZhou
                                    // starts at 1, and each non-empty Zj2, Zj3 and Zj4 adds one;
                                    // Zj1 is not counted. Example: Zj1 "3800", Zj2 "1350" and the
                                    // others empty give "3800/1350///" and zs 2.
                                    w.YL3 = carinfoini.Zj1 + "/" + carinfoini.Zj2 + "/" + carinfoini.Zj3 + "/" + carinfoini.Zj4 + "/";
                                    if (carinfoini.Zj2 != "") numOfZhou++;
                                    if (carinfoini.Zj3 != "") numOfZhou++;
                                    if (carinfoini.Zj4 != "") numOfZhou++;
                                    w.zs = numOfZhou;
                                    w.HXLENGTHBZ = carinfoini.VanLength;
                                    w.HXWIDTHBZ = carinfoini.VanWidth;
                                    w.HXHEIGHTBZ = carinfoini.VanHeight;
                                }
                                else
                                {
                                    // Without LWH, every size standard is blank, YL3 is four empty
                                    // slots "////", and zs stays 1.
                                    w.LENGTHBZ = "";
                                    w.WIDTHBZ = "";
                                    w.HEIGHTBZ = "";
                                    w.LBBZ = "";
                                    w.HXLENGTHBZ = "";
                                    w.HXWIDTHBZ = "";
                                    w.HXHEIGHTBZ = "";
                                    w.YL3 = "////";
                                    w.zs = numOfZhou;
                                }
                                // With ZBZL on, Mass must be present, numeric and non-zero; it is
                                // stored in YL4.
                                if (w.ZBZL)
                                {
                                    if (carinfoini.Mass != "")
                                    {
                                        int zsb = int.Parse(carinfoini.Mass);
                                        if (zsb == 0)
                                        {
                                            isReadingFile = false;
                                            MessageBox.Show("检测到车辆信息中整备质量为0，该车不能参检");
                                            writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中整备质量为0，该车不能参检");
                                            return;
                                        }
                                        w.YL4 = carinfoini.Mass;
                                        // Under TestMethod 4, ActrualMass is also required. Its
                                        // own try shows a specific message for a non-numeric value
                                        // instead of the general format message.
                                        if (zbzlconfigdata.TestMethod == 4)
                                        {
                                            try
                                            {
                                                zsb = int.Parse(carinfoini.ActrualMass);
                                                if (zsb == 0)
                                                {
                                                    isReadingFile = false;
                                                    MessageBox.Show("检测到车辆信息中整备质量为0，该车不能参检");
                                                    return;
                                                }
                                                w.AtctrualMass = carinfoini.ActrualMass;
                                            }
                                            catch
                                            {
                                                isReadingFile = false;
                                                MessageBox.Show("检测到车辆信息中实测整备质量格式有误，该车不能参检");
                                                writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中实测整备质量格式有误，该车不能参检");
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        isReadingFile = false;
                                        MessageBox.Show("检测到车辆信息中整备质量为空，该车不能参检");
                                        writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中整备质量为空，该车不能参检");
                                        return;
                                    }
                                }
                                else
                                {
                                    w.YL4 = "";
                                }
                                // The check boxes mirror the accepted flags. Under netmode_新力源联网
                                // only checkBoxLWH is set, and the other three keep their current
                                // state.
                                checkBoxLWH.Checked = w.LWH;
                                if (backdata.NetMode != netmode_新力源联网)
                                {
                                    checkBoxZJ.Checked = w.ZJ;//轴距
                                    checkBoxLB.Checked = w.LB;//栏板
                                    checkBoxZBZL.Checked = w.ZBZL;//整备质量
                                }
                                #endregion
                            }
                            catch
                            {
                                isReadingFile = false;
                                MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中数据格式有误，该车不能参检");
                                return;
                            }
                            // DLSJ records when the record was accepted. YL1 keeps TestType only
                            // when it is "0" or "1"; any other value, empty included, becomes "0".
                            w.DLSJ = DateTime.Now;
                            w.YL1 = (carinfoini.TestType == "0" || carinfoini.TestType == "1") ? carinfoini.TestType : "0";
                            w.YL6 = carinfoini.TotalMass;
                            w.YL8 = "";
                            w.YL5 = "20000/3000/4200";//检测速度、额定载质量系数，轴荷限值
                            // The tolerances and UseXz are copied straight from the file record.
                            w.UseXz = carinfoini.UseXz;
                            w.lengthWc = carinfoini.lengthWc;
                            w.widthWc = carinfoini.widthWc;
                            w.heightWc = carinfoini.heightWc;
                            w.zbzlWc = carinfoini.zbzlWc;
                            w.lbWc = carinfoini.lbWc;
                            // carOnFile must be assigned before the Msg call below, which reads
                            // carOnFile.UseXz to colour the plate red when true and yellow
                            // otherwise.
                            carOnFile = w;
                            showCarInf(w);
                            // When all three dimensions had second values, those values fill the
                            // GB1589 boxes; otherwise init_gb1589xz is called with the model.
                            if (isCarInfOk)
                            {
                                textBoxGB1589LENGTH.Text = ChangeHouString;
                                textBoxGB1589WIDTH.Text = kuanHouString;
                                textBoxGB1589HEIGHT.Text = gaoHouString;
                            }
                            else
                            {
                                init_gb1589xz(w);
                            }
                            Msg(labelPlate, panelplate, w.CLHP, carOnFile.UseXz ? Color.Red : Color.Yellow);
                            // Shows the text after the first underscore in CLLX, which is the type
                            // name from the lookup above.
                            Msg(labelCllx, panelCLLX, w.CLLX.Split(new char[] { '_' })[1], Color.Yellow);
                            // Auto-start needs Autostarttest and labelPlate's text equal to this
                            // plate. isReadingFile is cleared before button8_Click_1 is called
                            // with the timer's arguments, so later ticks do not read the file
                            // again.
                            if (backdata.Autostarttest && labelPlate.Text == w.CLHP)
                            {
                                isReadingFile = false;
                                button8_Click_1(sender, e);
                            }
                            // isCarInfFromfileOK is set only after the whole record has been
                            // accepted.
                            isCarInfFromfileOK = true;
                        }
                        else
                        {
                            // When the file is absent, the display falls back to the placeholder
                            // plate and type texts, and no record counts as loaded.
                            comboBoxCarList.Items.Clear();
                            if (panel30.BackColor == Color.SpringGreen) panel30.BackColor = Color.Transparent; else panel30.BackColor = Color.SpringGreen;
                            Msg(labelPlate, panelplate, "车辆号牌", Color.Yellow);
                            Msg(labelCllx, panelCLLX, "车辆类型", Color.Yellow);
                            isCarInfFromfileOK = false;
                        }
                    }
                    else if (carinfmode == 4)
                    {
                        // Mode 4 uses the same three-tick wait as mode 3, triggered by
                        // TestCmd.flag, and reads its record through getAcCarInfo into the shared
                        // accarinfoini.
                        if (File.Exists(@"C:\jcdatatxt\TestCmd.flag"))
                        {
                            if (panel30.BackColor == Color.SpringGreen) panel30.BackColor = Color.Transparent; else panel30.BackColor = Color.SpringGreen;
                            if (fileexist < 2)
                            {
                                fileexist++;
                                return;
                            }
                            else
                            {
                                fileexist = 0;
                            }
                            accarinfoini = carinfinicontrol.getAcCarInfo();
                            comboBoxCarList.Items.Clear();
                            int numOfZhou = 1;
                            bool isCarInfOk = true;
                            ini.INIIO.saveLogInf("接收到车辆注册信息" + accarinfoini.车牌号码);
                            carWaitModel w = new carWaitModel();
                            w.STATIONID = stationid;
                            // This record carries the type name, so the lookup runs the other way:
                            // getIDByName finds the code, and CLLX gets the same code_name shape
                            // as in mode 3.
                            string name = vcmlogin.getIDByName(accarinfoini.车辆类型, "车辆类型", "ID");
                            cllxModel leixing = vcmlogin.getCllxContentByName(accarinfoini.车辆类型);

                            w.CLLX = name + "_" + accarinfoini.车辆类型;
                            w.CLID = accarinfoini.检验流水号;
                            w.CLHP = accarinfoini.车牌号码;
                            w.Hpzl = accarinfoini.号牌种类;
                            // Plate types arrive as names and are mapped to the same name(code)
                            // labels that mode 3 produces; for example 小型汽车 becomes 小型汽车(02). A
                            // name that is not listed is kept unchanged.
                            switch (accarinfoini.号牌种类)
                            {
                                #region
                                case "大型汽车":
                                    w.Hpzl = "大型汽车(01)";
                                    break;
                                case "小型汽车":
                                    w.Hpzl = "小型汽车(02)";
                                    break;
                                case "使馆汽车":
                                    w.Hpzl = "使馆汽车(03)";
                                    break;
                                case "领馆汽车":
                                    w.Hpzl = "领馆汽车(04)";
                                    break;
                                case "境外汽车":
                                    w.Hpzl = "境外汽车(05)";
                                    break;
                                case "外籍汽车":
                                    w.Hpzl = "外籍汽车(06)";
                                    break;
                                case "两三轮摩托车":
                                    w.Hpzl = "两三轮摩托车(07)";
                                    break;
                                case "轻便摩托车":
                                    w.Hpzl = "轻便摩托车(08)";
                                    break;
                                case "使馆摩托车":
                                    w.Hpzl = "使馆摩托车(09)";
                                    break;
                                case "领馆摩托车":
                                    w.Hpzl = "领馆摩托车(10)";
                                    break;
                                case "境外摩托车":
                                    w.Hpzl = "境外摩托车(11)";
                                    break;
                                case "外籍摩托车":
                                    w.Hpzl = "外籍摩托车(12)";
                                    break;
                                case "低速车":
                                    w.Hpzl = "低速车(13)";
                                    break;
                                case "拖拉机":
                                    w.Hpzl = "拖拉机(14)";
                                    break;
                                case "挂车":
                                    w.Hpzl = "挂车(15)";
                                    break;
                                case "教练汽车":
                                    w.Hpzl = "教练汽车(16)";
                                    break;
                                case "教练摩托车":
                                    w.Hpzl = "教练摩托车(17)";
                                    break;
                                case "试验汽车":
                                    w.Hpzl = "试验汽车(18)";
                                    break;
                                case "试验摩托车":
                                    w.Hpzl = "试验摩托车(19)";
                                    break;
                                case "临时入境汽车":
                                    w.Hpzl = "临时入境汽车(20)";
                                    break;
                                case "临时入境摩托车":
                                    w.Hpzl = "临时入境摩托车(21)";
                                    break;
                                case "临时行驶车":
                                    w.Hpzl = "临时行驶车(22)";
                                    break;
                                case "警用汽车":
                                    w.Hpzl = "警用汽车(23)";
                                    break;
                                case "警用摩托":
                                    w.Hpzl = "警用摩托(24)";
                                    break;
                                case "原农机号牌":
                                    w.Hpzl = "原农机号牌(25)";
                                    break;
                                case "大型新能源汽车":
                                    w.Hpzl = "大型新能源汽车(51)";
                                    break;
                                case "小型新能源汽车":
                                    w.Hpzl = "小型新能源汽车(52)";
                                    break;
                                #endregion
                                default:
                                    w.Hpzl = accarinfoini.号牌种类;
                                    break;
                            }
                            w.Fdjhm = accarinfoini.发动机号;
                            w.Ppxh = accarinfoini.厂牌型号;
                            w.Jccs = accarinfoini.检测次数;
                            // Unlike mode 3, an empty 检验流水号 does not refuse the vehicle. CLID is
                            // built from the plate followed by today's date as yyyyMMdd, and the
                            // generated value is logged.
                            if (w.CLID == "")
                            {
                                w.CLID = w.CLHP + DateTime.Now.ToString("yyyyMMdd");
                                ini.INIIO.saveLogInf("检测到外观检测号为空,生成随机检验号：" + w.CLID);
                            }
                            w.YL7 = "";
                            // Tractor handling is the same as in mode 3, with 牵引车车牌号码 as the
                            // tractor plate.
                            if (w.CLLX.StartsWith("B") || w.CLLX.StartsWith("G"))
                            {
                                if (backdata.GcTestStyle == 0)
                                {
                                    w.CLHP = w.CLHP + "(" + accarinfoini.牵引车车牌号码 + "牵)";
                                    recordModel rm = vcmlogin.getCarInfatDetectList(accarinfoini.牵引车车牌号码);
                                    if (rm.CLID == "-2")
                                    {
                                        isReadingFile = false;
                                        MessageBox.Show("未找到所用牵引车检测数据，该车不能参检");
                                        writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "未找到所用牵引车检测数据，该车不能参检");
                                        return;
                                    }
                                }
                                else w.YL7 = accarinfoini.牵引车车牌号码;
                            }
                            else
                            {
                                w.CLHP = w.CLHP;
                            }
                            // CPYS is left empty in this mode. LWH and ZBZL need the value 是. ZJ
                            // is on whenever 车轴数 is non-empty, and LB whenever 栏板高度 is neither
                            // empty nor "0"; neither depends on LWH.
                            w.VIN = accarinfoini.底盘号码;
                            w.CPYS = "";
                            w.CZ = accarinfoini.车主单位;
                            w.LWH = accarinfoini.是否外廓尺寸 == "是";
                            w.ZBZL = accarinfoini.是否整备质量 == "是";
                            if (accarinfoini.车轴数 != "")
                                w.ZJ = true;
                            else
                                w.ZJ = false;
                            if (accarinfoini.栏板高度 != "" && accarinfoini.栏板高度 != "0")
                                w.LB = true;
                            else
                                w.LB = false;
                            int zsa = 0;
                            zsa = 1000;
                            int szzspeed = 0;
                            try
                            {
                                #region//数据验证及初始赋值
                                // Because LB and ZJ are not tied to LWH here, any one of the four
                                // flags lets the record through.
                                if (!w.LWH && !w.LB && !w.ZJ && !w.ZBZL)
                                {
                                    isReadingFile = false;
                                    MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                    writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "没有选择任意一项检测项，该车不能参检");
                                    return;
                                }
                                // The three factory dimensions are parsed with no emptiness check,
                                // so an empty or non-numeric value ends in the outer catch with
                                // the format message. Zero is refused, and no '|' second value is
                                // read in this mode.
                                if (w.LWH)
                                {
                                    int zsb = int.Parse(accarinfoini.出厂长);
                                    if (zsb == 0)
                                    {
                                        isReadingFile = false;
                                        MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                        writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中长度为0，该车不能参检");
                                        return;
                                    }
                                    w.LENGTHBZ = accarinfoini.出厂长;
                                    zsb = int.Parse(accarinfoini.出厂宽);
                                    if (zsb == 0)
                                    {
                                        isReadingFile = false;
                                        MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                        writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中宽度为0，该车不能参检");
                                        return;
                                    }
                                    w.WIDTHBZ = accarinfoini.出厂宽;
                                    zsb = int.Parse(accarinfoini.出厂高);
                                    if (zsb == 0)
                                    {
                                        isReadingFile = false;
                                        MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                        writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中高度为0，该车不能参检");
                                        return;
                                    }
                                    w.HEIGHTBZ = accarinfoini.出厂高;
                                    if (w.LB)
                                    {
                                        // 栏板高度 is stored only when LWH is also on. When LB is set,
                                        // it is already known to be non-empty and not "0".
                                        w.LBBZ = accarinfoini.栏板高度;
                                    }
                                    else
                                        w.LBBZ = "";
                                    // YL3 has the same layout and axle count as in mode 3,
                                    // starting from 一二轴轴距. Only the three later spacings add to
                                    // numOfZhou.
                                    w.YL3 = accarinfoini.一二轴轴距 + "/" + accarinfoini.二三轴轴距 + "/" + accarinfoini.三四轴轴距 + "/" + accarinfoini.四五轴轴距 + "/";
                                    if (accarinfoini.二三轴轴距 != "") numOfZhou++;
                                    if (accarinfoini.三四轴轴距 != "") numOfZhou++;
                                    if (accarinfoini.四五轴轴距 != "") numOfZhou++;
                                    w.zs = numOfZhou;
                                    w.HXLENGTHBZ = accarinfoini.货箱出厂长;
                                    w.HXWIDTHBZ = accarinfoini.货箱出厂宽;
                                    w.HXHEIGHTBZ = accarinfoini.货箱出厂高;
                                }
                                else
                                {
                                    w.LENGTHBZ = "";
                                    w.WIDTHBZ = "";
                                    w.HEIGHTBZ = "";
                                    w.LBBZ = "";
                                    w.HXLENGTHBZ = "";
                                    w.HXWIDTHBZ = "";
                                    w.HXHEIGHTBZ = "";
                                    w.YL3 = "////";
                                    w.zs = numOfZhou;
                                }
                                if (w.ZBZL)
                                {
                                    // Mass checks match mode 3 but without the TestMethod 4
                                    // branch: 出厂重量 must be present, numeric and non-zero.
                                    if (accarinfoini.出厂重量 != "")
                                    {
                                        int zsb = int.Parse(accarinfoini.出厂重量);
                                        if (zsb == 0)
                                        {
                                            isReadingFile = false;
                                            MessageBox.Show("检测到车辆信息中整备质量为0，该车不能参检");
                                            writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中整备质量为0，该车不能参检");
                                            return;
                                        }
                                        w.YL4 = accarinfoini.出厂重量;
                                    }
                                    else
                                    {
                                        isReadingFile = false;
                                        MessageBox.Show("检测到车辆信息中整备质量为空，该车不能参检");
                                        writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中整备质量为空，该车不能参检");
                                        return;
                                    }
                                }
                                else
                                {
                                    w.YL4 = "";
                                }
                                // All four check boxes are set in this mode, whatever the network
                                // mode.
                                checkBoxLWH.Checked = w.LWH;
                                checkBoxZJ.Checked = w.ZJ;//轴距
                                checkBoxLB.Checked = w.LB;//栏板
                                checkBoxZBZL.Checked = w.ZBZL;//整备质量
                                #endregion
                            }
                            catch
                            {
                                isReadingFile = false;
                                MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                writeStatusFile(w.CLID, w.CLHP, w.Hpzl, "-1", "车辆信息中数据格式有误，该车不能参检");
                                return;
                            }
                            w.DLSJ = DateTime.Now;
                            // YL1 is "1" only when 是否新车 is 是. YL6 is fixed at "2000", UseXz is
                            // false so the plate shows yellow, and every tolerance is fixed at
                            // 200.
                            w.YL1 = accarinfoini.是否新车 == "是" ? "1" : "0";
                            w.YL6 = "2000";
                            w.YL8 = "";
                            w.YL5 = "20000/3000/4200";//检测速度、额定载质量系数，轴荷限值
                            w.UseXz = false;
                            w.lengthWc = 200;
                            w.widthWc = 200;
                            w.heightWc = 200;
                            w.zbzlWc = 200;
                            w.lbWc = 200;
                            // This mode always calls init_gb1589xz. carOnFile is assigned after
                            // showCarInf but still before Msg reads UseXz.
                            showCarInf(w);
                            init_gb1589xz(w);
                            carOnFile = w;
                            Msg(labelPlate, panelplate, w.CLHP, carOnFile.UseXz ? Color.Red : Color.Yellow);
                            Msg(labelCllx, panelCLLX, w.CLLX.Split(new char[] { '_' })[1], Color.Yellow);
                            // Auto-start follows the same rule as in mode 3.
                            if (backdata.Autostarttest && labelPlate.Text == w.CLHP)
                            {
                                isReadingFile = false;
                                button8_Click_1(sender, e);
                            }
                            isCarInfFromfileOK = true;
                        }
                        else
                        {
                            // Same idle display as in mode 3 when TestCmd.flag is absent.
                            comboBoxCarList.Items.Clear();
                            if (panel30.BackColor == Color.SpringGreen) panel30.BackColor = Color.Transparent; else panel30.BackColor = Color.SpringGreen;
                            Msg(labelPlate, panelplate, "车辆号牌", Color.Yellow);
                            Msg(labelCllx, panelCLLX, "车辆类型", Color.Yellow);
                            isCarInfFromfileOK = false;
                        }
                    }
            }
            catch
            {
                // Any exception not handled above only marks that no record is loaded.
                // isReadingFile keeps its value, so the next tick tries again.
                isCarInfFromfileOK = false;
            }
        }
    }
}
