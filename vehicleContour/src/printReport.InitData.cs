/*
 * Loads a vehicle contour scan file into point clouds, scales them to fit 500 by 300 pixel images,
 * builds reason text for the report, prints stored metafile pages, and reads a mass record over
 * OLE DB. init_data drives the image path. It has readDataFileStream parse the header and rows
 * into the flat databuffer lists as x, y, z triples and scale them in place. It then copies those
 * triples into the float[n,3] arrays and calls ref_imagedataLeft or ref_imagedataLeftLsmc, chosen
 * by fileSensorXH, to paint img1, img2 and img3. Printing needs CreateStream to have filled
 * m_streams before Print runs, and PrintPage then draws and closes one stream per page in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Emgu.CV.Structure;
using Emgu.CV;
using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using ini;
using System.Data.OleDb;
using System.Data;


namespace vehicleContour
{
    public partial class printReport
    {

        /// <summary>
        /// Every stream made by CreateStream is appended here. Print treats each entry as one page,
        /// in list order, and PrintPage closes each one after drawing it.
        /// </summary>
        private List<Stream> m_streams;
        /// <summary>
        /// Print resets this to 0, and PrintPage advances it after each drawn page. It is always
        /// used as an index into m_streams.
        /// </summary>
        private int m_currentPageIndex;//记录页面的索引
        //数据点的格式为x，y，z(无)
        float[,] arrayleft;
        /// <summary>
        /// Each row is one point already scaled to image pixels by readDataFileStream, copied by
        /// init_data from the matching databuffer list. Column 2 becomes the image column, column 1
        /// the row in side views, and column 0 the row in top views.
        /// </summary>
        float[,] arrayright;
        /// <summary>
        /// The Top pair is refilled only when fileSensorXH is not 4, and the Height pair only when
        /// it is 4. The pair not refilled keeps whatever an earlier load left in it.
        /// </summary>
        float[,] arrayleftTop;
        float[,] arrayrightTop;
        float[,] arrayleftHeight;//项目四，左点云高度数据
        float[,] arrayrightHeight;//项目四，右点云高度数据
        /// <summary>
        /// Each count is the matching databuffer length divided by 3 (integer division), which is
        /// the row count of the matching array. The drawing loops stop at it.
        /// </summary>
        int vertexarraycountLeft;//数据量
        int vertexarraycountRight;
        int vertexarraycountLeftTop;//上部数据量
        int vertexarraycountRightTop;
        int vertexarraycountLeftHeight;//项目四，高度数据量
        int vertexarraycountRightHeight;

        /// <summary>
        /// Rebuilt by every successful init_data call, each as 500 columns by 300 rows.
        /// </summary>
        public Image<Bgr, byte> img1;//左侧图像
        public Image<Bgr, byte> img2;//右侧图像
        public Image<Bgr, byte> img3;//项目13和38用的图像

        /// <summary>
        /// Builds the file path from name and fileNameExtension only. The stream is recorded in
        /// m_streams so that Print can later replay it as a page.
        /// </summary>
        private System.IO.Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            // FileMode.Create overwrites any existing file with the same name.
            Stream stream = new FileStream(name + "." + fileNameExtension, FileMode.Create);
            m_streams.Add(stream);
            return stream;
        }

        /// <summary>
        /// Turns the item tags found in prereason into three comma-separated label lists. Items 1
        /// to 19 go into l_reason, 20 to 35 into w_reason, and 36 into h_reason. Labels appear in
        /// item-number order, not in the order of the text. Items not mentioned give empty strings.
        /// </summary>
        private void createreason(string prereason, out string l_reason, out string w_reason, out string h_reason)
        {
            l_reason = "";
            w_reason = "";
            h_reason = "";
            // The lookahead (?![0-9]) stops "项目1" from matching inside "项目12". For example,
            // "项目1,项目12" yields "刮水器和洗涤器,排气管".
            for (int i = 1; i <= 19; i++)
            {
                if (Regex.IsMatch(prereason, "项目" + i.ToString() + "(?![0-9])"))
                {
                    switch (i)
                    {
                        // Item 1 is the first value the loop can reach, so assigning here is the
                        // same as appending to the empty string.
                        case 1:
                            l_reason = "刮水器和洗涤器,";
                            break;
                        case 2:
                            l_reason += "外部标识,";
                            break;
                        case 3:
                            l_reason += "灯光信号装置,";
                            break;
                        case 4:
                            l_reason += "防撞胶块,";
                            break;
                        case 5:
                            l_reason += "遮阳装置,";
                            break;
                        case 6:
                            l_reason += "海关密封装置,";
                            break;
                        case 7:
                            l_reason += "防护装置,";
                            break;
                        case 8:
                            l_reason += "锁止装置,";
                            break;
                        case 9:
                            l_reason += "踏步爬梯,";
                            break;
                        case 10:
                            l_reason += "标志板,";
                            break;
                        case 11:
                            l_reason += "挂接、拖曳装置,";
                            break;
                        case 12:
                            l_reason += "排气管,";
                            break;
                        case 13:
                            l_reason += "进气管,";
                            break;
                        case 14:
                            l_reason += "怜机、工具箱框等,";
                            break;
                        case 15:
                            l_reason += "间距视野装置,";
                            break;
                        case 16:
                            l_reason += "集电装置,";
                            break;
                        case 17:
                            l_reason += "导流装置,";
                            break;
                        case 18:
                            l_reason += "尾板,";
                            break;
                        case 19:
                            l_reason += "尾梯,";
                            break;
                        default:
                            break;
                    }
                }
            }
            // Drops the trailing comma that each appended label carries.
            if (l_reason.Length > 0) l_reason = l_reason.Remove(l_reason.Length - 1, 1);
            // This range uses a plain Contains with no digit lookahead, unlike the loop above.
            for (int i = 20; i <= 35; i++)
            {
                if (prereason.Contains("项目" + i.ToString()))
                {
                    switch (i)
                    {
                        // Item 20 is the first in this range, so assigning is the same as
                        // appending.
                        case 20:
                            w_reason = "外部标识,";
                            break;
                        case 21:
                            w_reason += "灯光信号装置,";
                            break;
                        case 22:
                            w_reason += "海关密封装置,";
                            break;
                        case 23:
                            w_reason += "防撞胶块,";
                            break;
                        case 24:
                            w_reason += "防护装置,";
                            break;
                        case 25:
                            w_reason += "局部流水槽,";
                            break;
                        case 26:
                            w_reason += "防飞溅系统,";
                            break;
                        case 27:
                            w_reason += "踏步爬梯,";
                            break;
                        case 28:
                            w_reason += "锁止装置,";
                            break;
                        case 29:
                            w_reason += "轮胎信号装置,";
                            break;
                        case 30:
                            w_reason += "轮胎压力指示器,";
                            break;
                        case 31:
                            w_reason += "轮胎壁变形部分,";
                            break;
                        case 32:
                            w_reason += "倒车辅助装置,";
                            break;
                        case 33:
                            w_reason += "排气管,";
                            break;
                        case 34:
                            w_reason += "间距视野装置,";
                            break;
                        case 35:
                            w_reason += "校车指示牌,";
                            break;
                        default:
                            break;
                    }
                }
            }
            if (w_reason.Length > 0) w_reason = w_reason.Remove(w_reason.Length - 1, 1);
            // Item 36 is the only item checked for h_reason, so h_reason holds one fixed label or
            // stays empty.
            if (prereason.Contains("项目36")) h_reason = "天线软质部分";

            // Limits each list to 39 characters by cutting back to the last comma inside the first
            // 39 characters, so only whole labels remain.
            if (l_reason.Length > 39) l_reason = l_reason.Substring(0, 39).Substring(0, l_reason.Substring(0, 39).LastIndexOf(","));
            if (w_reason.Length > 39) w_reason = w_reason.Substring(0, 39).Substring(0, w_reason.Substring(0, 39).LastIndexOf(","));
        }



        /// <summary>
        /// Sends every stream in m_streams to the printer named in Form1.printerinfdata, one page
        /// per stream. With no streams it returns without creating a print job.
        /// </summary>
        private void Print()
        {
            m_currentPageIndex = 0;
            if (m_streams == null || m_streams.Count == 0)
                return;
            PrintDocument printDoc = new PrintDocument();
            // Setting PrinterName selects that printer for the job instead of the default one.
            printDoc.PrinterSettings.PrinterName = Form1.printerinfdata.PrinterName;

            printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
            // PrintDocument.Print raises PrintPage once per page, for as long as the handler sets
            // HasMorePages to true.
            printDoc.Print();
        }
        /// <summary>
        /// Draws the stream at m_currentPageIndex as an enhanced metafile stretched over the whole
        /// page, then moves to the next stream.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {

            try
            {

                // The stream was left positioned at its end after writing, so it must be rewound
                // before Metafile can read it.
                m_streams[m_currentPageIndex].Position = 0;
                Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);

                ev.PageSettings.Landscape = false;
                // PageBounds covers the full sheet, so the image is scaled to the paper size and
                // does not keep its own aspect ratio.
                ev.Graphics.DrawImage(pageImage, ev.PageBounds);

                // The stream is closed once drawn, so a second Print call over the same list
                // cannot read it again.
                m_streams[m_currentPageIndex].Close();
                m_currentPageIndex++;

                // Pages continue until the index passes the last stream. For example, 3 streams
                // give pages 0, 1 and 2.
                ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
            }
            catch (Exception ex)
            {
                // HasMorePages is not set on this path and stays false, so the job ends after the
                // failing page.
                MessageBox.Show("打印过程发生异常" + ex.Message);
                m_streams[m_currentPageIndex].Close();
            }

        }

        /// <summary>
        /// Only the exact text "1" is true. "0", an empty string and anything else are false.
        /// </summary>
        private bool stringToBool(string s)
        {
            return s == "1";
        }
        /// <summary>
        /// Parses the scan file into the databuffer lists, then rescales every point in place to
        /// image pixels: x and y to about 150 ± offset, and length to about 0..500. It also sets
        /// width, leftheight, rightheight, startlength, leftbeforeright and fileSensorXH. The row
        /// format and scaling depend on fileSensorXH, which is 4 or anything else.
        /// </summary>
        private void readDataFileStream(string filename)
        {
            int k = 0;
            int lightleft = 180;
            int lightright = 180;
            FileStream fs = new FileStream(filename, FileMode.Open);
            //定位到文件的开始处 
            fs.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(fs);
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            string allstr = "";
            // Defaults to 1 so that files without a sensor field, or with no header, take the
            // non-4 branch.
            fileSensorXH = 1;

            // All six buffers are emptied, so data from a previous file never mixes with this one.
            // The buffers not used by the chosen branch stay empty.
            databufferLeft.Clear();
            databufferRight.Clear();
            databufferLeftTop.Clear();
            databufferRightTop.Clear();
            databufferLeftHeight.Clear();
            databufferRightHeight.Clear();
            //读取第一行
            string str = sr.ReadLine();
            // A header line is recognised only by the word "background". Without it, the first
            // line is treated as a data row.
            if (str.Contains("background"))
            {
                // Header fields are ';'-separated "key:value" pairs, read by position only. Fields
                // 1 to 5 are required, and a missing or non-numeric one throws out of this method.
                width = int.Parse(str.Split(';')[1].Split(':')[1]);
                leftheight = int.Parse(str.Split(';')[2].Split(':')[1]);
                rightheight = int.Parse(str.Split(';')[3].Split(':')[1]);
                startlength = int.Parse(str.Split(';')[4].Split(':')[1]);
                leftbeforeright = int.Parse(str.Split(';')[5].Split(':')[1]);

                try
                {
                    // Fields 6 and 7 are optional and fall back to 1 and 0 when absent or
                    // unparsable.
                    fileSensorXH = int.Parse(str.Split(';')[6].Split(':')[1]);
                }
                catch
                {
                    fileSensorXH = 1;
                }
                try
                {
                    k = int.Parse(str.Split(';')[7].Split(':')[1]);
                }
                catch
                {
                    k = 0;
                }

                // lightleft and lightright are read only from headers of at least 18 fields, and
                // any parse error leaves them at 180.
                if (str.Split(';').Count() >= 18)
                {
                    try
                    {
                        lightleft = int.Parse(str.Split(';')[8].Split(':')[1]);
                        lightright = int.Parse(str.Split(';')[9].Split(':')[1]);
                    }
                    catch
                    { }
                }
                // Moves past the header, so that str holds the first data row for the loops below.
                str = sr.ReadLine();
            }
            else
            {
                // These defaults stand in for a missing header. leftbeforeright is not assigned
                // here and keeps its previous value.
                width = 4500;
                leftheight = 4500;
                rightheight = 4500;
                startlength = 18000;
            }
            // In this format each row carries on/off flags per sensor element instead of measured
            // coordinates. Positions are rebuilt from the element index at a fixed 20-unit pitch.
            if (fileSensorXH == 4)
            {
                int widthccd = 20;
                int highthccd = 20;
                List<float> lenghtList = new List<float>();
                List<float> lenghtListHeight = new List<float>();
                do
                {
                    // Row layout: "key:value|left flags|right flags|left height flags|right height
                    // flags", with each flag list space-separated.
                    string[] fields = str.Split('|');
                    string currdataStr = fields[0];
                    // The length position is startlength minus the row value. For example, 18000 -
                    // 3000 = 15000.
                    float currdata = startlength - int.Parse(currdataStr.Split(':')[1]);

                    // Removing the last character drops the trailing separator, so that Split
                    // gives no empty final entry.
                    string[] lefttriggerStr = fields[1].Remove(fields[1].Length - 1).Split(' ');
                    string[] righttriggerStr = fields[2].Remove(fields[2].Length - 1).Split(' ');
                    string[] leftheightriggerStr = fields[3].Remove(fields[3].Length - 1).Split(' ');
                    string[] rightheightriggerStr = fields[4].Remove(fields[4].Length - 1).Split(' ');
                    int leftcount = lefttriggerStr.Count();
                    int rightcount = righttriggerStr.Count();
                    int leftHeightcount = leftheightriggerStr.Count();
                    int rightHeightcount = rightheightriggerStr.Count();
                    bool[] leftArray = new bool[leftcount];
                    bool[] rightArray = new bool[rightcount];
                    bool[] leftArrayHeight = new bool[leftHeightcount];
                    bool[] rightArrayHeight = new bool[rightHeightcount];
                    leftArray = Array.ConvertAll<string, bool>(lefttriggerStr, new Converter<string, bool>(stringToBool));
                    rightArray = Array.ConvertAll<string, bool>(righttriggerStr, new Converter<string, bool>(stringToBool));
                    leftArrayHeight = Array.ConvertAll<string, bool>(leftheightriggerStr, new Converter<string, bool>(stringToBool));
                    rightArrayHeight = Array.ConvertAll<string, bool>(rightheightriggerStr, new Converter<string, bool>(stringToBool));
                    bool leftlenghtadd = false;
                    bool rightlenghtadd = false;
                    int leftadd = 0;
                    int rightadd = 0;

                    // The element index maps to x = width/2 - (leftcount-1-j)*20. With width 4500
                    // and 100 flags, j=99 gives 2250 and j=0 gives 270. leftadd ends as the x of
                    // the last triggered element.
                    for (int j = 0; j < leftcount; j++)
                    {
                        if (leftArray[j])
                        {
                            leftlenghtadd = true;
                            int x = width / 2 - (leftcount - 1 - j) * widthccd;
                            databufferLeft.Add(x);
                            databufferLeft.Add(0);
                            databufferLeft.Add(currdata);
                            leftadd = x;
                        }

                        // The right flags are read with the left index and left count. The right
                        // field therefore needs at least leftcount entries, and its x uses the
                        // left formula.
                        if (rightArray[j])
                        {
                            leftlenghtadd = true;
                            int x = width / 2 - (leftcount - 1 - j) * widthccd;
                            databufferRight.Add(x);
                            databufferRight.Add(0);
                            databufferRight.Add(currdata);
                            rightadd = x;
                        }
                    }

                    // Only rows with at least one triggered element enter lenghtList, so rows with
                    // no triggers do not widen the length range.
                    if (leftlenghtadd)
                    {
                        lenghtList.Add(currdata);
                        if (leftadd > 0)
                        {
                            // Fills points from 0 up to the last triggered x in steps of 20. For
                            // example, leftadd 270 adds x = 0, 20, ..., 260, which is 14 points.
                            for (int j = 0; j < leftadd; j += 20)
                            {
                                databufferLeft.Add(j);
                                databufferLeft.Add(0);
                                databufferLeft.Add(currdata);
                            }
                        }
                        if (rightadd > 0)
                        {
                            for (int j = 0; j < rightadd; j += 20)
                            {
                                databufferRight.Add(j);
                                databufferRight.Add(0);
                                databufferRight.Add(currdata);
                            }
                        }
                    }

                    // Height flags map to y = base height + j*20 with x fixed at 0.
                    // rightArrayHeight is read with the left count, so it needs at least as many
                    // entries.
                    for (int j = 0; j < leftHeightcount; j++)
                    {
                        if (leftArrayHeight[j])
                        {
                            rightlenghtadd = true;
                            int x = leftheight + j * highthccd;
                            databufferLeftHeight.Add(0);
                            databufferLeftHeight.Add(x);
                            databufferLeftHeight.Add(currdata);
                        }

                        // Right height points are added to databufferLeftHeight as well, so
                        // databufferRightHeight stays empty in this format.
                        if (rightArrayHeight[j])
                        {
                            rightlenghtadd = true;
                            int x = rightheight + j * highthccd;
                            databufferLeftHeight.Add(0);
                            databufferLeftHeight.Add(x);
                            databufferLeftHeight.Add(currdata);
                        }
                    }
                    if (rightlenghtadd)
                        lenghtListHeight.Add(currdata);

                    str = sr.ReadLine();
                } while (str != null && str != "");


                //归一化
                //第一步，找长度最大值，最小值
                double lenoflenght = lenghtList.Max() - lenghtList.Min();
                // Both lists need at least one entry. If no row triggered a flag, or no row
                // triggered a height flag, Max throws InvalidOperationException.
                double lenoflenghtHeight = lenghtListHeight.Max() - lenghtListHeight.Min();
                double maxLenght = lenghtList.Max();
                double maxLenghtHeight = lenghtListHeight.Max();
                //第二步，根据最大值最小值计算放大倍数
                //该放大倍数计算方法，把车辆长度和高度都控制在显示界面上，从三个值域中选择最小值作为放大倍数
                //第一个值域：显示界面宽度除以车辆长度
                double rxRate = 500 / lenoflenght;
                //第二个值域：显示界面的高度除以车辆的高度，使车辆在视图界面中，显示的尽量大
                double ryRate = 60.0 / 1000;
                //第三个值域：视图界面中，实际车辆的宽度不能超过显示界面宽度
                double rwRate = 300.0 / (Form1.backdata.WIDTH * 1.0);
                // Takes the smallest of the three candidate scales so that length and width both
                // fit. For example, span 10000 gives 0.05, against 0.06 and 300/2500 = 0.12, so
                // the rate is 0.05.
                double rate = rxRate;
                if (ryRate < rate) rate = ryRate;
                if (rwRate < rate) rate = rwRate;
                //第三步，根据公式计算坐标
                //****************************左点云********************


                for (int i = 0; i < databufferLeft.Count(); i += 3)
                {
                    // Left points are placed right of x = 150, while right points below are
                    // mirrored to the left of it.
                    databufferLeft[i] = (float)(150 + databufferLeft[i] * rate);
                    // Height is centred on vehicleheight/2 around row 150, and the subtraction
                    // makes larger heights move up in the image.
                    databufferLeft[i + 1] = (float)(150 - (databufferLeft[i + 1] - vehicleheight / 2) * rate);//车辆的高度
                    // Length is centred at column 250. With span 10000 and rate 0.05, the maximum
                    // length maps to 0 and the minimum to 500. leftbeforeright shifts only the
                    // left side.
                    databufferLeft[i + 2] = (float)(250 + (maxLenght - databufferLeft[i + 2] - lenoflenght / 2 + leftbeforeright) * rate);

                }

                //****************************右点云********************


                for (int i = 0; i < databufferRight.Count(); i += 3)
                {
                    databufferRight[i] = (float)(150 - databufferRight[i] * rate);
                    databufferRight[i + 1] = (float)(150 - (databufferRight[i + 1] - vehicleheight / 2) * rate);
                    databufferRight[i + 2] = (float)(250 + (maxLenght - databufferRight[i + 2] - lenoflenght / 2) * rate);

                }

                ///------------------------高度部分----------------------
                rxRate = 500.0 / lenoflenghtHeight;
                // The height cloud gets its own rate from its own length span, recomputed the same
                // way as above.
                ryRate = 60.0 / 1000;
                rwRate = 300.0 / (Form1.backdata.WIDTH * 1.0);
                rate = rxRate;
                if (ryRate < rate) rate = ryRate;
                if (rwRate < rate) rate = rwRate;
                for (int i = 0; i < databufferLeftHeight.Count(); i += 3)
                {
                    databufferLeftHeight[i] = (float)(150 + databufferLeftHeight[i] * rate);
                    databufferLeftHeight[i + 1] = (float)(150 - (databufferLeftHeight[i + 1] - vehicleheight / 2) * rate);//车辆的高度
                    databufferLeftHeight[i + 2] = (float)(250 + (maxLenghtHeight - databufferLeftHeight[i + 2] - lenoflenghtHeight / 2 + leftbeforeright) * rate);
                }
            }
            else
            {
                // In this format each row carries measured coordinate lists, and a point is kept
                // only if its converted x is inside the window.
                List<float> lenghtList = new List<float>(); ;
                while (true)
                {
                    // Row layout: "key:value;left x;left y;right x;right y", with each list
                    // comma-separated.
                    string[] fields = str.Split(';');
                    string currdataStr = fields[0];
                    // Unlike the flag format, the row value is used directly as the length,
                    // without subtracting from startlength.
                    float currdata = int.Parse(currdataStr.Split(':')[1]);

                    string[] leftxStr = fields[1].Split(',');
                    string[] leftyStr = fields[2].Split(',');
                    string[] rightxStr = fields[3].Split(',');
                    string[] rightyStr = fields[4].Split(',');

                    float[] leftdatax = new float[leftxStr.Count()];
                    float[] leftdatay = new float[leftyStr.Count()];
                    float[] rightdatax = new float[rightxStr.Count()];
                    float[] rightdatay = new float[rightyStr.Count()];
                    // The converters turn raw readings into offsets from the centre line (x) and
                    // from the base height (y). Empty entries become 0.
                    leftdatax = Array.ConvertAll<string, float>(leftxStr, new Converter<string, float>(stringTofloatLX));
                    leftdatay = Array.ConvertAll<string, float>(leftyStr, new Converter<string, float>(stringTofloatLY));
                    rightdatax = Array.ConvertAll<string, float>(rightxStr, new Converter<string, float>(stringTofloatRX));
                    rightdatay = Array.ConvertAll<string, float>(rightyStr, new Converter<string, float>(stringTofloatRY));


                    // Every row enters lenghtList here, even rows whose points are all filtered
                    // out below.
                    lenghtList.Add(currdata);
                    // These overwrite the header values with the per-row list sizes. The y lists
                    // are read with the same index, so they need at least as many entries as the x
                    // lists.
                    lightleft = leftxStr.Count();
                    lightright = rightxStr.Count();
                    for (int i = 0; i <= lightleft - 1; i++)
                    {
                        // Keeps 0 < x < width/2 - 200. With width 4500 that is 0 to 2050, so empty
                        // entries (0) and readings at or past the centre line are dropped.
                        if (leftdatax[i] < width / 2 - 200 && leftdatax[i] > 0)
                        {
                            databufferLeft.Add(leftdatax[i]);
                            databufferLeft.Add(leftdatay[i]);
                            databufferLeft.Add(currdata);
                            // Points more than 100 above the base also go to the Top buffer, which
                            // feeds the top-view image.
                            if (leftdatay[i] > 100)
                            {
                                databufferLeftTop.Add(leftdatax[i]);
                                databufferLeftTop.Add(leftdatay[i]);
                                databufferLeftTop.Add(currdata);
                            }

                        }
                    }
                    for (int i = 0; i <= lightright - 1; i++)
                    {
                        if (rightdatax[i] > 0 && rightdatax[i] < width / 2 - 200)
                        {
                            databufferRight.Add(rightdatax[i]);
                            databufferRight.Add(rightdatay[i]);
                            databufferRight.Add(currdata);
                            if (rightdatay[i] > 100)
                            {
                                databufferRightTop.Add(rightdatax[i]);
                                databufferRightTop.Add(rightdatay[i]);
                                databufferRightTop.Add(currdata);
                            }
                        }
                    }
                    str = sr.ReadLine();
                    if (str == null || str == "")
                    {
                        break;
                    }
                }

                //归一化
                //第一步，找长度最大值，最小值
                double lenoflenght = lenghtList.Max() - lenghtList.Min();
                // An empty data section leaves lenghtList empty, and Max throws
                // InvalidOperationException.
                double maxLenght = lenghtList.Max();
                //第二步，根据最大值最小值计算放大倍数
                //该放大倍数计算方法，把车辆长度和高度都控制在显示界面上，从三个值域中选择最小值作为放大倍数
                //第一个值域：显示界面宽度除以车辆长度
                double rxRate = 500 / lenoflenght;
                //第二个值域：显示界面的高度除以车辆的高度，使车辆在视图界面中，显示的尽量大
                double ryRate = 300.0 / (leftheight + 200.0);
                //第三个值域：视图界面中，实际车辆的宽度不能超过显示界面宽度
                double rwRate = 300.0 / (Form1.backdata.WIDTH * 1.0);
                double rate = rxRate;
                if (ryRate < rate) rate = ryRate;
                if (rwRate < rate) rate = rwRate;
                //第三步，根据公式计算坐标
                //****************************左点云********************
                for (int i = 0; i < databufferLeft.Count(); i += 3)
                {
                    // The same mapping as in the flag format: x about 150, y centred on
                    // vehicleheight/2, length centred at 250.
                    databufferLeft[i] = (float)(150 + databufferLeft[i] * rate);
                    databufferLeft[i + 1] = (float)(150 - (databufferLeft[i + 1] - vehicleheight / 2) * rate);//车辆的高度
                    databufferLeft[i + 2] = (float)(250 + (maxLenght - databufferLeft[i + 2] - lenoflenght / 2 + leftbeforeright) * rate);
                }

                //****************************右点云********************
                for (int i = 0; i < databufferRight.Count(); i += 3)
                {
                    databufferRight[i] = (float)(150 - databufferRight[i] * rate);
                    databufferRight[i + 1] = (float)(150 - (databufferRight[i + 1] - vehicleheight / 2) * rate);
                    databufferRight[i + 2] = (float)(250 + (maxLenght - databufferRight[i + 2] - lenoflenght / 2) * rate);
                }

                //***************左上点云数据
                for (int i = 0; i < databufferLeftTop.Count(); i += 3)
                {
                    // The Top buffers use the same rate and offsets as the full clouds, so both
                    // views line up in length.
                    databufferLeftTop[i] = (float)(150 + databufferLeftTop[i] * rate);
                    databufferLeftTop[i + 1] = (float)(150 - (databufferLeftTop[i + 1] - vehicleheight / 2) * rate);//车辆的高度
                    databufferLeftTop[i + 2] = (float)(250 + (maxLenght - databufferLeftTop[i + 2] - lenoflenght / 2 + leftbeforeright) * rate);
                }

                //********************右上点云数据*********
                for (int i = 0; i < databufferRightTop.Count(); i += 3)
                {
                    databufferRightTop[i] = (float)(150 - databufferRightTop[i] * rate);
                    databufferRightTop[i + 1] = (float)(150 - (databufferRightTop[i + 1] - vehicleheight / 2) * rate);
                    databufferRightTop[i + 2] = (float)(250 + (maxLenght - databufferRightTop[i + 2] - lenoflenght / 2) * rate);
                }



            }

            // The stream is closed only on this normal path, and a parse exception above leaves it
            // open.
            sr.Close();
            sr.Dispose();
            fs.Close();
            fs.Dispose();

            System.Console.Write(allstr);
        }

        /// <summary>
        /// Converts a left x reading to its distance from the centre line (width/2 - value). An
        /// empty string gives 0, which the caller's x &gt; 0 filter drops.
        /// </summary>
        public float stringTofloatLX(string s)
        {
            if (s != "")
                return width / 2 - int.Parse(s);
            else
                return 0;
        }

        /// <summary>
        /// Converts a left y reading to its height above the left base (leftheight - value). An
        /// empty string gives 0.
        /// </summary>
        public float stringTofloatLY(string s)
        {
            if (s != "")
                return leftheight - int.Parse(s);
            else
                return 0;
        }

        /// <summary>
        /// The same centre-line conversion as stringTofloatLX, applied to right readings.
        /// </summary>
        public float stringTofloatRX(string s)
        {
            if (s != "")
                return width / 2 - int.Parse(s);
            else
                return 0;
        }
        /// <summary>
        /// Converts a right y reading using rightheight as the base. An empty string gives 0.
        /// </summary>
        public float stringTofloatRY(string s)
        {
            if (s != "")
                return rightheight - int.Parse(s);
            else
                return 0;
        }

        /// <summary>
        /// Loads filename and rebuilds the arrays and images. It returns false without touching any
        /// state when the file does not exist. Exceptions from parsing propagate to the caller.
        /// </summary>
        public bool init_data(string filename)
        {
            if (File.Exists(filename))
            {
                readDataFileStream(filename);
                // fileSensorXH was just set by readDataFileStream, so the branch always matches
                // the file's own header.
                if (fileSensorXH == 4)
                {
                    // Count/3 drops any incomplete trailing triple. Each buffer is built in
                    // threes, so none remains.
                    vertexarraycountLeft = databufferLeft.Count / 3;
                    vertexarraycountRight = databufferRight.Count / 3;
                    arrayleft = new float[vertexarraycountLeft, 3];
                    arrayright = new float[vertexarraycountRight, 3];

                    vertexarraycountLeftHeight = databufferLeftHeight.Count / 3;
                    vertexarraycountRightHeight = databufferRightHeight.Count / 3;
                    arrayleftHeight = new float[vertexarraycountLeftHeight, 3];
                    arrayrightHeight = new float[vertexarraycountRightHeight, 3];
                    for (int i = 0; i < vertexarraycountLeft; i++)
                    {
                        arrayleft[i, 0] = databufferLeft[i * 3 + 0];
                        arrayleft[i, 1] = databufferLeft[i * 3 + 1];
                        arrayleft[i, 2] = databufferLeft[i * 3 + 2];
                    }
                    for (int i = 0; i < vertexarraycountRight; i++)
                    {
                        arrayright[i, 0] = databufferRight[i * 3 + 0];
                        arrayright[i, 1] = databufferRight[i * 3 + 1];
                        arrayright[i, 2] = databufferRight[i * 3 + 2];
                    }
                    for (int i = 0; i < vertexarraycountLeftHeight; i++)
                    {
                        arrayleftHeight[i, 0] = databufferLeftHeight[i * 3 + 0];
                        arrayleftHeight[i, 1] = databufferLeftHeight[i * 3 + 1];
                        arrayleftHeight[i, 2] = databufferLeftHeight[i * 3 + 2];
                    }
                    for (int i = 0; i < vertexarraycountRightHeight; i++)
                    {
                        arrayrightHeight[i, 0] = databufferRightHeight[i * 3 + 0];
                        arrayrightHeight[i, 1] = databufferRightHeight[i * 3 + 1];
                        arrayrightHeight[i, 2] = databufferRightHeight[i * 3 + 2];
                    }
                    // In this format img1 shows the height cloud, and img2 shows left and right as
                    // a top view.
                    ref_imagedataLeftLsmc();
                }
                else
                {
                    vertexarraycountLeft = databufferLeft.Count / 3;
                    vertexarraycountRight = databufferRight.Count / 3;
                    vertexarraycountLeftTop = databufferLeftTop.Count / 3;
                    vertexarraycountRightTop = databufferRightTop.Count / 3;
                    arrayleft = new float[vertexarraycountLeft, 3];
                    arrayright = new float[vertexarraycountRight, 3];
                    arrayleftTop = new float[vertexarraycountLeftTop, 3];
                    arrayrightTop = new float[vertexarraycountRightTop, 3];

                    for (int i = 0; i < vertexarraycountLeft; i++)
                    {
                        arrayleft[i, 0] = databufferLeft[i * 3 + 0];
                        arrayleft[i, 1] = databufferLeft[i * 3 + 1];
                        arrayleft[i, 2] = databufferLeft[i * 3 + 2];
                    }
                    for (int i = 0; i < vertexarraycountRight; i++)
                    {
                        arrayright[i, 0] = databufferRight[i * 3 + 0];
                        arrayright[i, 1] = databufferRight[i * 3 + 1];
                        arrayright[i, 2] = databufferRight[i * 3 + 2];
                    }

                    for (int i = 0; i < vertexarraycountLeftTop; i++)
                    {
                        arrayleftTop[i, 0] = databufferLeftTop[i * 3 + 0];
                        arrayleftTop[i, 1] = databufferLeftTop[i * 3 + 1];
                        arrayleftTop[i, 2] = databufferLeftTop[i * 3 + 2];
                    }

                    for (int i = 0; i < vertexarraycountRightTop; i++)
                    {
                        arrayrightTop[i, 0] = databufferRightTop[i * 3 + 0];
                        arrayrightTop[i, 1] = databufferRightTop[i * 3 + 1];
                        arrayrightTop[i, 2] = databufferRightTop[i * 3 + 2];
                    }
                    // In this format img1 shows the side view, and img2 shows the top points.
                    ref_imagedataLeft();
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Paints the non-4 format: img1 plots both clouds with row = y and column = length, and
        /// img2 plots the Top clouds with row = x. Colours come from Form1.backdata.
        /// </summary>
        public void ref_imagedataLeft()
        {
            img1 = null;
            img2 = null;

            // The Emgu Image constructor takes width then height, while the indexer below takes
            // row then column.
            img1 = new Image<Bgr, Byte>(500, 300, new Bgr(Form1.backdata.Backblue, Form1.backdata.Backgreen, Form1.backdata.Backred)); //"Image"创建一个500 * 300大小的单色图像 
            int j;
            int i;
            for (int k = 0; k < vertexarraycountLeft; k++)
            {
                try
                {
                    j = (int)(arrayleft[k, 2]);
                    i = (int)(arrayleft[k, 1]);
                    // Row 0 and column 0 are excluded along with out-of-range points, so those
                    // edge pixels are never drawn.
                    if (j > 0 && j < 500 && i > 0 && i < 300)
                    {
                        img1[i, j] = new Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                    }
                }
                catch (SystemException ex)
                {
                }
            }

            for (int k = 0; k < vertexarraycountRight; k++)
            {
                try
                {
                    j = (int)(arrayright[k, 2]);
                    i = (int)(arrayright[k, 1]);

                    if (j > 0 && j < 500 && i > 0 && i < 300)
                    {
                        img1[i, j] = new Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                    }
                }
                catch (SystemException ex)
                {
                }
            }

            img2 = new Image<Bgr, Byte>(500, 300, new Bgr(Form1.backdata.Backblue, Form1.backdata.Backgreen, Form1.backdata.Backred)); //"Image"创建一个500 * 300大小的单色图像 
            for (int k = 0; k < vertexarraycountLeftTop; k++)
            {
                try
                {
                    j = (int)(arrayleftTop[k, 2]);
                    // Column 0 (the scaled x) is used as the row, which turns this into a view
                    // from above.
                    i = (int)(arrayleftTop[k, 0]);

                    if (j > 0 && j < 500 && i > 0 && i < 300)
                    {
                        img2[i, j] = new Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                    }
                }
                catch (SystemException ex)
                {
                }
            }

            // The right Top points below are drawn into img2, so img3 stays filled with the
            // background colour.
            img3 = new Image<Bgr, Byte>(500, 300, new Bgr(Form1.backdata.Backblue, Form1.backdata.Backgreen, Form1.backdata.Backred)); //"Image"创建一个500 * 300大小的单色图像 
            for (int k = 0; k < vertexarraycountRightTop; k++)
            {
                try
                {
                    j = (int)(arrayrightTop[k, 2]);
                    i = (int)(arrayrightTop[k, 0]);

                    if (j > 0 && j < 500 && i > 0 && i < 300)
                    {
                        img2[i, j] = new Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                    }
                }
                catch (SystemException ex)
                {
                }
            }
        }
        /// <summary>
        /// Paints the flag format in white on black: img1 gets the height cloud as a side view, and
        /// img2 gets the left and right clouds as a top view.
        /// </summary>
        public void ref_imagedataLeftLsmc()
        {
            img1 = null;
            img2 = null;
            img1 = new Image<Bgr, Byte>(500, 300, new Bgr(0, 0, 0)); //"Image"创建一个500 * 300大小的单色图像 
            int j;
            int i;
            for (int k = 0; k < vertexarraycountLeftHeight; k++)
            {
                try
                {
                    j = (int)(arrayleftHeight[k, 2]);
                    // Height points use column 1 (height) as the row, so img1 is a side view.
                    i = (int)(arrayleftHeight[k, 1]);
                    if (j > 0 && j < 500 && i > 0 && i < 300)
                    {
                        img1[i, j] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException ex)
                {
                }
            }

            img2 = new Image<Bgr, Byte>(500, 300, new Bgr(0, 0, 0)); //"Image"创建一个500 * 300大小的单色图像 
            for (int k = 0; k < vertexarraycountLeft; k++)
            {
                try
                {
                    j = (int)(arrayleft[k, 2]);
                    i = (int)(arrayleft[k, 0]);

                    if (j > 0 && j < 500 && i > 0 && i < 300)
                    {
                        img2[i, j] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException ex)
                {
                }
            }

            for (int k = 0; k < vertexarraycountRight; k++)
            {
                try
                {
                    j = (int)(arrayright[k, 2]);
                    i = (int)(arrayright[k, 0]);

                    if (j > 0 && j < 500 && i > 0 && i < 300)
                    {
                        img2[i, j] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException ex)
                {
                }
            }
            // The loop after this line writes into img2 again, so img3 stays all black.
            img3 = new Image<Bgr, Byte>(500, 300, new Bgr(0, 0, 0)); //"Image"创建一个500 * 300大小的单色图像 
            for (int k = 0; k < vertexarraycountRight; k++)
            {
                try
                {
                    j = (int)(arrayright[k, 2]);
                    i = (int)(arrayright[k, 0]);

                    if (j > 0 && j < 500 && i > 0 && i < 300)
                    {
                        img2[i, j] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException ex)
                {
                }
            }
        }

        /// <summary>
        /// Looks up the record whose jclsh equals jylsh and returns it through dazbzldata. code is
        /// "1" when found, "0" when no row matches, and "-1" on any error, with msg set. dazbzldata
        /// is always a new object, left blank unless a row was found.
        /// </summary>
        private void readZbzlFromDl(string jylsh, out string code, out string msg, out dazbzlinf dazbzldata)
        {
            code = "";
            msg = "";
            dazbzldata = new dazbzlinf();
            try
            {
                OleDbConnection oleConn = new OleDbConnection();
                string dataconn = "";
                // The connection settings come from a .udl data link file in the application's
                // startup folder.
                string localpath = Application.StartupPath + "\\大雷整备质量数据库.udl";
                System.IO.StreamReader sr = new System.IO.StreamReader(localpath, Encoding.Default);
                // A .udl file keeps its connection string on the third line, so the first two
                // lines are read and discarded.
                for (int i = 0; i < 3; i++)
                {
                    dataconn = sr.ReadLine();
                }
                oleConn.ConnectionString = dataconn;
                oleConn.Open();

                try
                {
                    ini.INIIO.saveLogInf("连接数据库成功");
                    // OleDb matches '?' placeholders by position, so the parameter name added
                    // below does not matter, only its order.
                    string strSelectSql = "select * from vw_interface_18R06 where jclsh = ?";
                    OleDbDataAdapter oldaAdapter = new OleDbDataAdapter(strSelectSql, oleConn);
                    // A null jylsh is sent as an empty string, which matches no record unless one
                    // has an empty jclsh.
                    oldaAdapter.SelectCommand.Parameters.AddWithValue("@jclsh", jylsh ?? "");
                    DataSet objDst = new DataSet();
                    oldaAdapter.Fill(objDst, "整备质量");
                    DataTable dadt = objDst.Tables["整备质量"];
                    if (dadt != null)
                    {
                        if (dadt.Rows.Count > 0)
                        {
                            // Only the first row is used if several match.
                            code = "1";
                            msg = "";
                            dazbzldata.jylsh = dadt.Rows[0]["jclsh"].ToString();
                            dazbzldata.hpzl = dadt.Rows[0]["hpzl"].ToString();
                            dazbzldata.cllx = dadt.Rows[0]["cllx"].ToString();
                            dazbzldata.hphm = dadt.Rows[0]["hphm"].ToString();
                            dazbzldata.clsbdh = dadt.Rows[0]["clsbdh"].ToString();
                            dazbzldata.cpxh = dadt.Rows[0]["cpxh"].ToString();
                            dazbzldata.csys = dadt.Rows[0]["csys"].ToString();
                            dazbzldata.zbzl = dadt.Rows[0]["zbzl"].ToString();
                            dazbzldata.clzbzl = dadt.Rows[0]["clzbzl"].ToString();
                            dazbzldata.zbzlxz = dadt.Rows[0]["zbzlxz"].ToString();
                            // A stored "0" means 未检 and "1" means 合格. Every other value, including
                            // an empty one, becomes 不合格.
                            dazbzldata.zbzlpd = dadt.Rows[0]["zbzlpd"].ToString() == "0" ? "未检" : (dadt.Rows[0]["zbzlpd"].ToString() == "1" ? "合格" : "不合格");
                        }
                        else
                        {
                            code = "0";
                        }
                    }
                    else
                        code = "0";

                }
                catch (Exception e)
                {
                    ini.INIIO.saveLogInf("读取大雷数据库发生异常:" + e.Message);
                    // Errors inside the query are caught here, so the Close below still runs.
                    code = "-1";
                    msg = e.Message;
                }
                oleConn.Close();
            }
            catch (Exception e)
            {
                ini.INIIO.saveLogInf("链接到大雷数据库失败:" + e.Message);
                // Reaching this point means the .udl file could not be read or the connection
                // could not be opened.
                code = "-1";
                msg = e.Message;
            }
        }

    }
}
